using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static singletons and PlayerPrefs, as in one running program: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program afresh at a scene and plays it with the start's own commands.</summary>
static class Play
{
    public static void Start(string scene, System.Action saved = null)
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
        saved?.Invoke();
        Scenes.Register();
        Engine.LoadScene(scene);
    }

    /// <summary>Ends the program as the start does (PlayerPrefs saved to its file) and starts it again.</summary>
    public static void Restart(string scene)
    {
        string file = Path.GetTempFileName();
        try
        {
            PlayerPrefs.File = file;
            PlayerPrefs.Save();
            Engine.Reset();
            PlayerPrefs.Load();
        }
        finally
        {
            PlayerPrefs.File = null;
            File.Delete(file);
        }
        Scenes.Register();
        Engine.LoadScene(scene);
    }

    /// <summary>Runs the start's commands: `click Type.Method`, `wait SECONDS`, `show`.</summary>
    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Player.Execute(command, TextWriter.Null);
    }

    /// <summary>What `show` prints.</summary>
    public static string Screen()
    {
        var text = new StringWriter();
        Player.Show(text);
        return text.ToString();
    }

    public static IEnumerable<T> All<T>() where T : Component =>
        Engine.Objects.Select(go => go.GetComponent<T>()).Where(c => c != null);

    public static T One<T>() where T : Component => All<T>().Single();

    public static GameObject Named(string name) => Engine.Objects.Single(go => go.name == name);

    /// <summary>
    /// The first-visit map screen, then a stage: the battle of that level, with the random enemy
    /// waves locked off unless asked for.
    /// </summary>
    public static GameSceneControl Battle(int stage = 1, bool waves = false)
    {
        Do("click SelectLevel.NextStage" + stage, "wait 0.02", "wait 0.02");
        Assert.Equal("scenedemo", Engine.ActiveScene);
        GameSceneControl game = GameSceneControl.instance;
        game.khoaInstall = !waves;
        return game;
    }

    /// <summary>An enemy from the scene's own list, placed as InstallEnemy places one.</summary>
    public static GameObject Enemy(int index, float x, float y) =>
        Object.Instantiate(GameSceneControl.instance.enemy[index], new Vector3(x, y), Quaternion.identity);
}
