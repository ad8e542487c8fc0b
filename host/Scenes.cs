using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the editor's scene files would hold them: each creates its
/// objects with their scripts and sets the fields the inspector would set. A field for art, a
/// sound or plain UI gets a blank placeholder named after the field; dialogs, panels and the win
/// and lose images start hidden. Prefabs are templates: only Instantiate makes live copies.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["Main"] = MainMenu;
        Engine.Scenes["MapSelect"] = MapSelect;
        Engine.Scenes["LoadingMapSlecet"] = () => LoadingBar<LoadingMap>();
        Engine.Scenes["Loading"] = () => LoadingBar<Loading>();
        Engine.Scenes["scenedemo"] = Battle;
    }

    static void MainMenu()
    {
        Audio();
        Fill(Script<Menu>("Menu"));
        Hide("panelSetting");
        ManagerQC qc = Script<ManagerQC>("ManagerQC");
        Set(qc, "numberQC", 0);
        Set(qc, "numberQCDay", 3);
        Set(qc, "timeWait", 30);
        GameObject gift = Placeholder("Gift");
        gift.AddComponent<Animator>();
        Set(qc, "Gift", gift);
        Fill(qc);
        Hide("DialogQC", "DialogReciveKC", "effect");
    }

    static void MapSelect()
    {
        Audio();
        SelectLevel select = Script<SelectLevel>("SelectLevel");
        select.pos = Points(6, i => new Vector3(-5 + 2 * i, -2));
        select.effectUpgrade = Engine.Prefab("effectUpgrade");
        Fill(select);
        Hide("MapLv2", "MapLv3", "MapLv4", "MapLv5", "imgBossMaplvl2", "imgBossMaplvl3", "imgBossMaplvl4", "imgBossMaplvl5",
            "BtnPreview", "panel2", "panelUpgrade", "btnPreview", "popUpXemQC", "dailogGems", "panelSetting", "panelQiut");
        Script<ControlAdRewardVideo>("ControlAdRewardVideo");
    }

    static void LoadingBar<T>() where T : MonoBehaviour
    {
        T bar = Script<T>(typeof(T).Name);
        Fill(bar);
        ((GameObject)Get(bar, "obj")).transform.position = new Vector3(-4, -3);
        ((Transform)Get(bar, "posEnd")).position = new Vector3(4, -3);
        Get<Image>(bar, "loading").fillAmount = 0f;
    }

    /// <summary>
    /// Two lanes, at y 0 and -3: the player's base at the left, the enemy base at the right, units
    /// entering at x -7 and enemies at x 7.
    /// </summary>
    static void Battle()
    {
        Audio();
        GameSceneControl game = Script<GameSceneControl>("GameSceneControl");
        game.posStartPlayer = Points(2, i => new Vector3(-7, -3 * i));
        game.pos = Points(2, i => new Vector3(7, -3 * i));
        game.posBomb = Placeholder("posBomb").transform;
        game.posBomb.position = new Vector3(-7, 1.5f);
        foreach (string effect in new[] { "effectInstall", "effectInstall2", "effectNoBomb", "effectFireDragon" })
            Set(game, effect, Engine.Prefab(effect));

        GameObject bulletPrefab = Shot<bullet>("bullet", "bullet");
        bulletPrefab.GetComponent<bullet>().speed = 5;
        game.butcher = Unit<butcher>("butcher", "butcher");
        game.bomb = Unit<bomb>("bomb", "bomb");
        game.general = Unit<general>("general", "general");
        game.gunner = Unit<gunner>("gunner", "gunner");
        game.gunner.GetComponent<gunner>().bullet = bulletPrefab;
        game.tanker = Unit<tankerpotato>("tanker", "tanker");
        game.flower = Unit<sunflower>("sunflower", "sunflower");

        game.enemy = new GameObject[]
        {
            null,
            Unit<spider>("spider", "zombie"),
            Unit<slamzombie>("slamzombie", "bodyslamzombie"),
            Unit<brutaldog>("brutaldog", "brutaldog"),
            Unit<demonhand>("demonhand", "demonhand"),
            Unit<epiczombie>("epiczombie", "epiczombie"),
            Unit<tankerzombie>("tankerzombie", "tankerzombie"),
            Unit<zombiebomber>("zombiebomber", "zombiebomber"),
            Walker<spidertoxin>("spidertoxin"),
            Walker<superiorzombie>("superiorzombie"),
            Walker<toxindog>("toxindog"),
            Unit<doubleinfection>("doubleinfection", "doubleinfection"),
            Unit<spiderbigzombie>("spiderbigzombie", "spiderbigzombie"),
            Unit<slimechariot>("slimechariot", "slimechariot"),
            Unit<spiderzombie>("spiderzombie", "spiderzombie"),
        };
        game.miniBoss = new[]
        {
            Boss<fourarmzombie>("fourarmzombie", "fourarmzombie", 1.3f),
            Boss<doublebomb>("doublebomb", "doublebomb"),
            Boss<doublezombie>("doublezombie", "doublezombie"),
            Boss<heavilyinfectedheadess2>("heavilyinfectedheadess2", "heavilyinfectedheadess2"),
            Boss<wardog>("wardog", "wardog"),
        };
        game.Boss = new[]
        {
            Boss<brutalzombie>("brutalzombie", "brutalzombie"),
            Boss<dragon>("dragon", "dragon"),
            Boss<kingzombie>("kingzombie", "kingzombie"),
            Boss<slime>("slime", "slime"),
            Boss<finalboss>("finalboss", "finalboss"),
        };
        game.Boss[2].GetComponent<kingzombie>().bulletKing = Shot<bulletKing>("bulletKing", "bulletKingzombie");
        game.Boss[3].GetComponent<slime>().bulletSlime = Shot<bulletslime>("bulletSlime", "bulletslime");
        game.miniBoss1 = game.miniBoss[0]; game.miniBoss2 = game.miniBoss[1]; game.miniBoss3m = game.miniBoss[2];
        game.miniBoss4 = game.miniBoss[3]; game.miniBoss5 = game.miniBoss[4];
        game.Boss1 = game.Boss[0]; game.Boss2 = game.Boss[1]; game.Boss3 = game.Boss[2]; game.Boss4 = game.Boss[3]; game.Boss5 = game.Boss[4];
        game.posMiniBoss = new Transform[0];
        game.posBoss = new Transform[0];
        Fill(game);
        Hide("imgWaitResetButcher", "imgWaitResetGunner", "imgWaitResetGeneral", "imgWaitResetBomb", "imgWaitResetTanker",
            "imgWaitResetSunFlower", "imgWin", "imgLose", "panelPause");

        Fill(Base<home>("home", "home", -9));
        Fill(Base<homeenemy>("homeenemy", "enemy", 9));
    }

    // ---- building blocks ----

    /// <summary>The music and sound player every scene carries; a copy kept from an earlier scene makes this one go.</summary>
    static void Audio()
    {
        AudioManager audio = Script<AudioManager>("AudioManager");
        audio.music = audio.gameObject.AddComponent<AudioSource>();
        audio.sound = audio.gameObject.AddComponent<AudioSource>();
        audio.music.clip = new AudioClip("music");
        audio.clips = Array.ConvertAll(Enum.GetNames(typeof(AudioSound)), n => new AudioClip(n));
    }

    static T Script<T>(string name) where T : MonoBehaviour => new GameObject(name).AddComponent<T>();

    static GameObject Placeholder(string name) => new GameObject(name);

    static Transform[] Points(int count, Func<int, Vector3> at)
    {
        var points = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            points[i] = Placeholder("point").transform;
            points[i].position = at(i);
        }
        return points;
    }

    static void Hide(params string[] names)
    {
        foreach (GameObject go in Engine.Objects)
            if (Array.IndexOf(names, go.name) >= 0) go.SetActive(false);
    }

    /// <summary>A lane fighter's prefab: body, box, skeleton and its script, its fields filled.</summary>
    static GameObject Unit<T>(string name, string tag, float width = 1, float height = 1, float offsetX = 0) where T : MonoBehaviour
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.tag = tag;
        Rigidbody2D body = prefab.AddComponent<Rigidbody2D>();
        body.bodyType = RigidbodyType2D.Kinematic;
        BoxCollider2D box = prefab.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.offset = new Vector2(offsetX, height / 2 - 0.1f);
        prefab.AddComponent<SkeletonAnimation>();
        Fill(prefab.AddComponent<T>());
        return prefab;
    }

    /// <summary>
    /// The walkers that stop at any collider within a short ray from their own position: their box
    /// sits just right of that position so the ray does not start inside it.
    /// </summary>
    static GameObject Walker<T>(string name) where T : MonoBehaviour => Unit<T>(name, "Untagged", 1, 1, 0.55f);

    /// <summary>
    /// A boss is placed where enemies enter: its box stops short of their probes, which start 1 unit
    /// left, and of its own (the fourarmzombie's start 0.7 left, so its box is narrower).
    /// </summary>
    static GameObject Boss<T>(string name, string tag, float width = 1.9f) where T : MonoBehaviour => Unit<T>(name, tag, width, 2);

    /// <summary>A projectile's prefab: a small trigger box at the height the probes look.</summary>
    static GameObject Shot<T>(string name, string tag) where T : MonoBehaviour
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.tag = tag;
        BoxCollider2D box = prefab.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(0.3f, 0.3f);
        box.offset = new Vector2(0, 0.5f);
        prefab.AddComponent<T>();
        return prefab;
    }

    /// <summary>A base: a box spanning both lanes, with its health bar.</summary>
    static T Base<T>(string name, string tag, float x) where T : MonoBehaviour
    {
        T script = Script<T>(name);
        script.gameObject.tag = tag;
        script.transform.position = new Vector3(x, -1.5f);
        script.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1, 6);
        return script;
    }

    /// <summary>
    /// Gives every empty inspector field a blank placeholder named after it. On a prefab a point
    /// is the prefab itself and an object is another prefab (an effect).
    /// </summary>
    static void Fill(MonoBehaviour script)
    {
        bool prefab = IsTemplate(script);
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(script) != null) continue;
            object value = null;
            if (f.FieldType == typeof(GameObject)) value = prefab ? Engine.Prefab(f.Name) : Placeholder(f.Name);
            else if (f.FieldType == typeof(Transform)) value = prefab ? script.transform : Placeholder(f.Name).transform;
            else if (f.FieldType == typeof(Text)) value = Placeholder(f.Name).AddComponent<Text>();
            else if (f.FieldType == typeof(Image)) value = Placeholder(f.Name).AddComponent<Image>();
            if (value != null) f.SetValue(script, value);
        }
    }

    static bool IsTemplate(MonoBehaviour script)
    {
        foreach (GameObject go in Engine.Objects) if (go == script.gameObject) return false;
        return true;
    }

    static object Get(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);

    static T Get<T>(object target, string field) => (T)Get(target, field);

    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
}
