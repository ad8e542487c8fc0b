/*
 * Battle tests drive the game through Play's helpers. Level1 opens the map screen, lets it run one
 * frame, applies the test's stored stats, then enters stage 1 with waves locked, so only the units
 * and enemies a test places take part. Units come from install clicks or direct instantiation, and
 * enemies from the scene's own lists. Each test then advances time with wait commands and checks
 * animation names, health, base health, the player slot count, removed objects and the stored
 * PlayerPrefs. Unity's overloaded == reports a destroyed object as null, which is how removal is
 * checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Units and enemies meet in the lanes, fight, die, and one base falls.</summary>
public class FightTests
{
    /// <summary>A level 1 battle with no waves: spider 10 power and 20 health.</summary>
    static GameSceneControl Level1(System.Action saved = null)
    {
        // The map screen's first frame seeds the default stats, so the callback must run after
        // this wait or the seeding would overwrite the values it sets.
        Start("MapSelect");
        Do("wait 0.02");
        saved?.Invoke();
        // Battle waits two frames after the stage click, and the further 0.2 s lets the battle
        // scene run before the test places anything.
        GameSceneControl game = Battle();
        Do("wait 0.2");
        return game;
    }

    [Fact]
    public void GeneralWalksToASpiderAndKillsItWithOneBlow()
    {
        // The gem balance is raised before the battle starts, and the test then expects the
        // install click to yield exactly one general.
        Level1(() => PlayerPrefs.SetFloat("soluongkimcuongmuagen", 300));
        Do("click GameSceneControl.InstallGeneral");
        general unit = One<general>();
        // Placed at x -4.5 in the general's own lane so the two walk into each other.
        spider enemy = Enemy(1, -4.5f, unit.transform.position.y).GetComponent<spider>();
        Do("wait 3.5");
        // At 3.5 s the spider is dying but still present; one second later it is gone, so death
        // plays its animation before the object is removed.
        Assert.Equal("die", enemy.GetComponent<SkeletonAnimation>().AnimationName);
        Do("wait 1");
        Assert.True(enemy == null);
        Assert.True(unit != null);
    }

    /// <summary>Fires the slime boss's shot at a butcher from where it stands.</summary>
    static void SlimeShotAtButcher(GameSceneControl game, butcher unit) =>
        Object.Instantiate(game.Boss[3].GetComponent<slime>().bulletSlime, unit.transform.position, Quaternion.identity)
            .GetComponent<bulletslime>().player = unit.gameObject;

    [Fact]
    public void ButcherHitTwiceByItsDeathFreesItsSlotOnce()
    {
        // With buthp 5 and powslime 5, one shot takes all of the butcher's health, so the second
        // shot lands on a unit that is already dying.
        GameSceneControl game = Level1(() => { PlayerPrefs.SetFloat("buthp", 5); PlayerPrefs.SetFloat("powslime", 5); });
        Do("click GameSceneControl.InstallButcher");
        butcher unit = One<butcher>();
        SlimeShotAtButcher(game, unit);
        SlimeShotAtButcher(game, unit);
        Do("wait 1");
        Assert.True(unit == null);
        // The count returns to 0 rather than -1, so the second hit on the dying butcher does not
        // lower the slot count again.
        Assert.Equal(0f, game.numPlayer);
    }

    [Fact]
    public void ButcherKilledMidStrikeKeepsItsDieAnimationUntilRemoved()
    {
        // powslime 100 makes one shot enough to kill the butcher.
        GameSceneControl game = Level1(() => PlayerPrefs.SetFloat("powslime", 100));
        butcher unit = Object.Instantiate(game.butcher, new Vector3(6.5f, 0), Quaternion.identity).GetComponent<butcher>();
        SkeletonAnimation look = unit.GetComponent<SkeletonAnimation>();
        // Polls in 0.02 s steps, for at most 200 frames (4 s), until the butcher begins a strike.
        for (int frame = 0; frame < 200 && look.AnimationName != "atk"; frame++) Do("wait 0.02");
        // Waiting 0.5 s puts the kill in the middle of the strike.
        Do("wait 0.5");
        SlimeShotAtButcher(game, unit);
        Do("wait 0.1");
        Assert.Equal("die", look.AnimationName);
        // Over 40 frames (0.8 s), any frame where the butcher still exists and shows atk counts as
        // a resumed strike.
        bool struck = false;
        for (int frame = 0; frame < 40; frame++)
        {
            Do("wait 0.02");
            struck |= unit != null && look.AnimationName == "atk";
        }
        Assert.False(struck);
    }

    [Fact]
    public void SpiderzombieKillsTheSunflowerItFindsNotAnotherOne()
    {
        // hpsun 2.5 is the health each sunflower starts with.
        GameSceneControl game = Level1(() => PlayerPrefs.SetFloat("hpsun", 2.5f));
        sunflower found = Object.Instantiate(game.flower, new Vector3(-5, 0), Quaternion.identity).GetComponent<sunflower>();
        // A second flower at y -3 sits off the zombie's lane.
        sunflower other = Object.Instantiate(game.flower, new Vector3(-5, -3), Quaternion.identity).GetComponent<sunflower>();
        Enemy(14, -2, 0);
        Do("wait 8");
        Assert.True(found == null);
        // The untouched flower keeps its full 2.5, so the zombie damages only the flower it found.
        Assert.Equal(2.5f, other.health);
    }

    [Fact]
    public void SpiderzombieShotDeadMidFightStrikesNoMore()
    {
        GameSceneControl game = Level1();
        sunflower flower = Object.Instantiate(game.flower, new Vector3(-5, 0), Quaternion.identity).GetComponent<sunflower>();
        GameObject enemy = Enemy(14, -2, 0);
        // The flower starts at 40, so the loop stops at the first strike that lands, within 300
        // frames (6 s).
        for (int frame = 0; frame < 300 && flower.health == 40f; frame++) Do("wait 0.02");
        // A gunner bullet spawned on the zombie kills it at default gun power, right after its
        // first strike.
        Object.Instantiate(game.gunner.GetComponent<gunner>().bullet, enemy.transform.position, Quaternion.identity);
        Do("wait 0.1");
        Assert.Equal("die", enemy.GetComponent<SkeletonAnimation>().AnimationName);
        Do("wait 1");
        // The die animation still shows one second later, so the zombie does not switch back to
        // attacking while it is dead.
        Assert.Equal("die", enemy.GetComponent<SkeletonAnimation>().AnimationName);
        Do("wait 1");
        Assert.True(enemy == null);
        // 40 - 39 = 1, so only the strike that ended the polling landed and nothing more hit after
        // the zombie was shot.
        Assert.Equal(39f, flower.health);
    }

    [Fact]
    public void ZombiebomberBlowsUpAtTheBaseAndDamagesIt()
    {
        Level1();
        // The zombiebomber starts at x -6, close enough to reach the base within 6 s.
        GameObject enemy = Enemy(7, -6, 0);
        Do("wait 6");
        Assert.True(enemy == null);
        // The base starts at 800, and the blast takes 10 while the bomber removes itself.
        Assert.Equal(800f - 10f, home.instance.healthHome);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    public void EnemyWalksOnWithoutStrikingOnceItsTargetIsGone(int index)
    {
        // hpsun 10 lets the flower die within the first 4 s.
        GameSceneControl game = Level1(() => PlayerPrefs.SetFloat("hpsun", 10));
        sunflower flower = Object.Instantiate(game.flower, new Vector3(-5, 0), Quaternion.identity).GetComponent<sunflower>();
        GameObject enemy = Enemy(index, -2, 0);
        Do("wait 4");
        Assert.True(flower == null);
        float x = enemy.transform.position.x;
        bool struck = false;
        // 100 frames of 0.02 s give 2 s of walking with no atk frame allowed.
        for (int frame = 0; frame < 100; frame++)
        {
            Do("wait 0.02");
            struck |= enemy.GetComponent<SkeletonAnimation>().AnimationName == "atk";
        }
        Assert.False(struck);
        // Moving 0.8 left in 2 s means the enemy walks at 0.4 units per second; precision 1
        // compares to one decimal place.
        Assert.Equal(x - 0.8f, enemy.transform.position.x, 1);
    }

    [Fact]
    public void ButcherStrikesTheEnemyItsProbeFindsAndSlimeShotsHurtIt()
    {
        // butpow 20 and buthp 40 let the butcher kill the epiczombie and survive.
        GameSceneControl game = Level1(() => { PlayerPrefs.SetFloat("butpow", 20); PlayerPrefs.SetFloat("buthp", 40); });
        Do("click GameSceneControl.InstallButcher");
        butcher unit = One<butcher>();
        float lane = unit.transform.position.y;
        epiczombie enemy = Enemy(5, -4, lane).GetComponent<epiczombie>();
        Do("wait 2.3");
        Assert.Equal("atk", unit.GetComponent<SkeletonAnimation>().AnimationName);
        Do("wait 2");
        Assert.True(enemy == null);

        // Set after the battle has loaded, so this value is the one the shot below uses when it
        // hits.
        PlayerPrefs.SetFloat("powslime", 5);
        GameObject shot = Object.Instantiate(game.Boss[3].GetComponent<slime>().bulletSlime, unit.transform.position, Quaternion.identity);
        shot.GetComponent<bulletslime>().player = unit.gameObject;
        Do("wait 0.1");
        // The shot is removed when it hits.
        Assert.True(shot == null);
        // 15 + 5 = 20 before the shot, so of its 40 health the butcher lost 20 to the epiczombie
        // and 5 to the shot.
        Assert.Equal(15f, unit.health);
    }

    [Fact]
    public void GunnerStopsAndItsBulletsKillAnEnemyAhead()
    {
        Level1();
        Do("click GameSceneControl.InstallGunner");
        gunner unit = One<gunner>();
        float lane = unit.transform.position.y;
        spider enemy = Enemy(1, -3, lane).GetComponent<spider>();
        // 1.5 s later the gunner has stopped in its attack animation and at least one bullet is in
        // flight.
        Do("wait 1.5");
        Assert.Equal("atk", unit.GetComponent<SkeletonAnimation>().AnimationName);
        Assert.NotEmpty(All<bullet>());
        Do("wait 5");
        Assert.True(enemy == null);
        Assert.True(unit != null);
    }

    /// <summary>Each enemy at 1 health (slimechariot and spiderbigzombie store 1 themselves) takes two 0.5 bullets to die.</summary>
    [Theory]
    [InlineData(false, 13, "")]
    [InlineData(false, 12, "")]
    [InlineData(true, 4, "hpfinalboss")]
    [InlineData(true, 3, "hpslime")]
    [InlineData(true, 1, "hpdragon")]
    public void BulletTakesOnlyItsPowerFromTheEnemysHealth(bool boss, int index, string hpKey)
    {
        // gunpow 0.5 makes each bullet take half of the enemy's 1 health.
        GameSceneControl game = Level1(() => PlayerPrefs.SetFloat("gunpow", 0.5f));
        // Set after the battle loads but before the enemy is spawned, so the boss takes this
        // health when it is created.
        if (hpKey != "") PlayerPrefs.SetFloat(hpKey, 1);
        GameObject enemy = Object.Instantiate(boss ? game.Boss[index] : game.enemy[index], new Vector3(2, 0), Quaternion.identity);
        GameObject bulletPrefab = game.gunner.GetComponent<gunner>().bullet;
        for (int shot = 0; shot < 2; shot++)
        {
            // Checked before each shot: after the first bullet 1 - 0.5 = 0.5 remains and the enemy
            // must still be alive.
            Assert.NotEqual("die", enemy.GetComponent<SkeletonAnimation>().AnimationName);
            Object.Instantiate(bulletPrefab, enemy.transform.position, Quaternion.identity);
            Do("wait 0.1");
        }
        // The second bullet brings health to 0, so the enemy dies on exactly the second hit.
        Assert.Equal("die", enemy.GetComponent<SkeletonAnimation>().AnimationName);
        Do("wait 1");
        Assert.True(enemy == null);
    }

    [Fact]
    public void BombWalksOverTheLaneAndDropsOnAnEnemyOnce()
    {
        // powbomb 20 equals the spider's health, so one drop kills it.
        GameSceneControl game = Level1(() => PlayerPrefs.SetFloat("powbomb", 20));
        Do("click GameSceneControl.InstallBomb");
        bomb unit = One<bomb>();
        spider enemy = Enemy(1, -4, 0).GetComponent<spider>();
        Do("wait 6");
        Assert.True(enemy == null);
        Assert.True(unit == null);
        // The bomb is removed after its single drop and its slot is freed, bringing the count back
        // to 0.
        Assert.Equal(0f, game.numPlayer);
        // No bomb object of any kind remains, so there was no second drop.
        Assert.Empty(All<bomb>());
    }

    [Fact]
    public void TankerHoldsTheLaneTakingTheEnemysBlowsUntilItFalls()
    {
        GameSceneControl game = Level1();
        Do("click GameSceneControl.InstallTanker");
        tankerpotato unit = One<tankerpotato>();
        float lane = unit.transform.position.y;
        spider enemy = Enemy(1, -4, lane).GetComponent<spider>();
        Do("wait 3");
        // By 3 s the spider has reached the tanker; its x here is where the tanker holds it.
        float held = enemy.transform.position.x;
        Assert.Equal("stance", unit.GetComponent<SkeletonAnimation>().AnimationName);
        Do("wait 2");
        // The spider has not moved in 2 s, so the tanker blocks it while taking blows.
        Assert.Equal(held, enemy.transform.position.x);
        Assert.True(unit.health < 40f);
        Do("wait 4");
        Assert.True(unit == null);
        // The fallen tanker's slot is freed.
        Assert.Equal(0f, game.numPlayer);
        Do("wait 2");
        // With the tanker gone, the spider walks on to the left.
        Assert.True(enemy.transform.position.x < held);
    }

    [Fact]
    public void DoublebombBossOfLevel15BlowsUpAtTheBaseAndHurtsIt()
    {
        Start("MapSelect");
        Do("wait 0.02");
        // Level 15 spawns its doublebomb boss even with the waves locked.
        Battle(15);
        Do("wait 1");
        doublebomb boss = One<doublebomb>();
        // dame is the boss's blast damage, which is then seen on the base.
        Assert.Equal(40f, boss.dame);
        Do("wait 40");
        Assert.True(boss == null);
        // 800 - 40: the boss removes itself and takes exactly its dame from the base.
        Assert.Equal(800f - 40f, home.instance.healthHome);
    }

    [Fact]
    public void DoubleinfectionStopsAndStrikesABombFlyingAtItsUpperProbe()
    {
        Level1();
        Do("click GameSceneControl.InstallBomb");
        bomb flying = One<bomb>();
        // An installed bomb flies at y 1.5, above lane 0, so only a probe higher than the ground
        // lane can meet it.
        Assert.Equal(1.5f, flying.transform.position.y);
        SkeletonAnimation enemy = Enemy(11, -1, 0).GetComponent<SkeletonAnimation>();
        bool struck = false;
        // Stops early once the bomb is gone; otherwise it polls for at most 400 frames (8 s).
        for (int frame = 0; frame < 400 && flying != null; frame++)
        {
            Do("wait 0.02");
            struck |= enemy.AnimationName == "atk";
        }
        Assert.True(struck);
    }

    [Fact]
    public void DoubleinfectionShotDeadMidStrikeLeavesTheBaseUnhurt()
    {
        Level1();
        // Placed at x -6 so it reaches the base and begins a strike.
        GameObject enemy = Enemy(11, -6, 0);
        SkeletonAnimation look = enemy.GetComponent<SkeletonAnimation>();
        for (int frame = 0; frame < 400 && look.AnimationName != "atk"; frame++)
            Do("wait 0.02");
        Assert.Equal("atk", look.AnimationName);
        // gunpow 200 makes one bullet kill it mid-strike.
        PlayerPrefs.SetFloat("gunpow", 200);
        Object.Instantiate(GameSceneControl.instance.gunner.GetComponent<gunner>().bullet, enemy.transform.position, Quaternion.identity);
        Do("wait 0.9");
        Assert.Equal("die", look.AnimationName);
        Do("wait 0.2");
        Assert.True(enemy == null);
        // The base keeps all 800, so the strike in progress never landed.
        Assert.Equal(800f, home.instance.healthHome);
    }

    [Fact]
    public void SunflowerHealsAHurtUnitUpToItsStoredHealth()
    {
        GameSceneControl game = Level1();
        // A butcher at x -5 with a flower just behind it at x -6.5.
        butcher hurt = Object.Instantiate(game.butcher, new Vector3(-5, 0), Quaternion.identity).GetComponent<butcher>();
        Object.Instantiate(game.flower, new Vector3(-6.5f, 0), Quaternion.identity);
        hurt.health = 2;
        Do("wait 1.1");
        // One heal of 15 takes 2 to 17.
        Assert.Equal(17f, hurt.health);
        Do("wait 1");
        // The next heal would reach 32 but stops at 20, the butcher's stored health.
        Assert.Equal(20f, hurt.health);
    }

    [Fact]
    public void SpiderzombieStrikesTheTankerAndBrutaldogStrikesTheSunflower()
    {
        GameSceneControl game = Level1();
        // The tanker and the spiderzombie share lane 0, while the flower and enemy 3 share lane
        // -3.
        Object.Instantiate(game.tanker, new Vector3(-5, 0), Quaternion.identity);
        spiderzombie striker = Enemy(14, -2, 0).GetComponent<spiderzombie>();
        sunflower flower = Object.Instantiate(game.flower, new Vector3(-5, -3), Quaternion.identity).GetComponent<sunflower>();
        Enemy(3, -2, -3);
        bool struck = false;
        // 300 frames give 6 s for both fights.
        for (int frame = 0; frame < 300; frame++)
        {
            Do("wait 0.02");
            struck |= striker.GetComponent<SkeletonAnimation>().AnimationName == "atk";
        }
        Assert.True(struck);
        Assert.True(flower.health < 40f);
    }

    [Fact]
    public void SlimeBossFiresItsShotAtAUnitInRange()
    {
        Start("MapSelect");
        Do("wait 0.02");
        // Stage 40 fields the slime boss, reached through the same map clicks.
        GameSceneControl game = Battle(40);
        Do("wait 0.6");
        Assert.Equal(120f, One<slime>().dame);
        // The gunner at (2.5, -3) is in the boss's range.
        gunner target = Object.Instantiate(game.gunner, new Vector3(2.5f, -3), Quaternion.identity).GetComponent<gunner>();
        bool fired = false;
        for (int frame = 0; frame < 200 && !fired; frame++)
        {
            Do("wait 0.02");
            // Each frame checks for any slime shot aimed at this gunner, and the loop stops as
            // soon as one is found.
            fired = All<bulletslime>().Any(shot => shot.player == target.gameObject);
        }
        Assert.True(fired);
    }

    /// <summary>A boss (or miniboss) from the scene's own lists, placed at x 0 in lane 0.</summary>
    static GameObject Boss(GameSceneControl game, bool boss, int index) =>
        Object.Instantiate((boss ? game.Boss : game.miniBoss)[index], Vector3.zero, Quaternion.identity);

    /// <summary>The boss's saved stats (power 5), and a butcher that deals nothing and has 100 health.</summary>
    static void BossAndButcherStats(string stats, float health)
    {
        // Keys are built from the prefix and the stats name, for example "pow" + "kingzombie".
        PlayerPrefs.SetFloat("pow" + stats, 5);
        PlayerPrefs.SetFloat("hp" + stats, health);
        PlayerPrefs.SetFloat("butpow", 0);
        PlayerPrefs.SetFloat("buthp", 100);
    }

    /// <summary>The bosses and minibosses (in the scene's lists, and their stat keys) that strike what their probes meet.</summary>
    public static TheoryData<bool, int, string> Strikers => new TheoryData<bool, int, string>
    {
        { false, 2, "doublezombie" }, { false, 3, "heavilyinfectedheadess2" }, { false, 4, "wardog" },
        { true, 0, "brutalzombie" }, { true, 2, "kingzombie" },
    };

    [Theory]
    [InlineData(false, 0, "4armszombie")]
    [InlineData(false, 2, "doublezombie")]
    [InlineData(false, 3, "heavilyinfectedheadess2")]
    [InlineData(false, 4, "wardog")]
    [InlineData(true, 0, "brutalzombie")]
    [InlineData(true, 2, "kingzombie")]
    public void BossKilledMidStrikeStaysDeadStrikesNoMoreAndLetsBulletsPass(bool boss, int index, string stats)
    {
        GameSceneControl game = Level1(() =>
        {
            // With 10 health, one bullet at gunpow 10 kills the boss, and the butcher's 0 power
            // means only the bullet can hurt it.
            BossAndButcherStats(stats, 10);
            PlayerPrefs.SetFloat("gunpow", 10);
        });
        // The butcher at x -3 stands in the path of a boss spawned at x 0.
        butcher unit = Object.Instantiate(game.butcher, new Vector3(-3, 0), Quaternion.identity).GetComponent<butcher>();
        GameObject enemy = Boss(game, boss, index);
        SkeletonAnimation look = enemy.GetComponent<SkeletonAnimation>();
        // AnimationName may be null before the first animation is set, hence ?. and != true; any
        // name starting with atk counts as a strike.
        for (int frame = 0; frame < 300 && look.AnimationName?.StartsWith("atk") != true; frame++)
            Do("wait 0.02");
        Assert.StartsWith("atk", look.AnimationName);
        // 0.7 s into the strike, so the kill lands mid-strike.
        Do("wait 0.7");
        GameObject bulletPrefab = game.gunner.GetComponent<gunner>().bullet;
        Object.Instantiate(bulletPrefab, enemy.transform.position, Quaternion.identity);
        Do("wait 0.02");
        Assert.Equal("die", look.AnimationName);
        // Taken after the boss's death, so any later change would come from a strike made while
        // dead.
        float health = unit.health;
        Do("wait 0.5");
        GameObject later = Object.Instantiate(bulletPrefab, enemy.transform.position, Quaternion.identity);
        Do("wait 0.1");
        Assert.Equal("die", look.AnimationName);
        Assert.Equal(health, unit.health);
        // The later bullet still exists after 0.1 s, so the dead boss no longer takes hits.
        Assert.True(later != null);
    }

    [Theory]
    [MemberData(nameof(Strikers))]
    public void BossStrikesASunflowerInItsWay(bool boss, int index, string stats)
    {
        // The boss gets 100 health so it survives long enough to strike.
        GameSceneControl game = Level1(() => BossAndButcherStats(stats, 100));
        sunflower flower = Object.Instantiate(game.flower, new Vector3(-3, 0), Quaternion.identity).GetComponent<sunflower>();
        float health = flower.health;
        Boss(game, boss, index);
        Do("wait 6");
        Assert.True(flower.health < health);
    }

    [Theory]
    [MemberData(nameof(Strikers))]
    public void BossStrikesATargetOnlyItsUpperProbeMeets(bool boss, int index, string stats)
    {
        GameSceneControl game = Level1(() => BossAndButcherStats(stats, 100));
        // At y 1 the butcher is above the boss's lane 0, where only the upper probe can meet it.
        butcher tall = Object.Instantiate(game.butcher, new Vector3(-3, 1), Quaternion.identity).GetComponent<butcher>();
        Boss(game, boss, index);
        Do("wait 6");
        Assert.True(tall.health < 100f);
    }

    [Theory]
    [InlineData(1, "zombie")]
    [InlineData(2, "bodyslamzombie")]
    [InlineData(4, "demonhand")]
    [InlineData(5, "epiczombie")]
    public void EnemyWalksToTheBaseStrikesItAndDiesToBullets(int index, string tag)
    {
        Level1();
        // Starts at x -6, near enough to reach the base within 6 s.
        GameObject enemy = Enemy(index, -6, 0);
        Assert.Equal(tag, enemy.tag);
        Do("wait 6");
        // Two strikes of 10 take 800 to 780; precision 0 compares whole numbers.
        Assert.Equal(800f - 2 * 10f, home.instance.healthHome, 0);
        // 780 / 800 = 0.975, which `show` prints as 0.98.
        Assert.Contains("imgHome fill 0.98", Screen());

        // Three bullets at gunpow 8 deal 24 in total.
        PlayerPrefs.SetFloat("gunpow", 8);
        for (int shot = 0; shot < 3; shot++)
            Object.Instantiate(GameSceneControl.instance.gunner.GetComponent<gunner>().bullet, enemy.transform.position, Quaternion.identity);
        Do("wait 0.1");
        Assert.Equal("die", enemy.GetComponent<SkeletonAnimation>().AnimationName);
        Do("wait 1");
        Assert.True(enemy == null);
    }

    [Fact]
    public void EnemiesBringThePlayersBaseDownToALossThatKeepsProgress()
    {
        // With the spider's power of 10, 25 base health survives two strikes and falls on the
        // third (25, 15, 5, then below 0).
        GameSceneControl game = Level1(() => PlayerPrefs.SetFloat("healthhome", 25));
        Enemy(1, -6, 0);
        Do("wait 6");
        Assert.False(Named("imgLose").activeSelf);
        Do("wait 2");
        Assert.True(Named("imgLose").activeSelf);
        Assert.Contains("imgHome fill 0.00", Screen());
        // The loss turns the sound volume down to 0.
        Assert.Equal(0f, AudioManager.instance.sound.volume);
        Do("wait 2");
        Assert.Equal("LoadingMapSlecet", Engine.ActiveScene);
        // A loss leaves the unlock level, the stored base health and the gem balance as they were.
        Assert.Equal((1, 25f, 150f), (PlayerPrefs.GetInt("levelUnlock"), PlayerPrefs.GetFloat("healthhome"), PlayerPrefs.GetFloat("soluongkimcuongmuagen")));
        Do("wait 5.2");
        Assert.Equal("MapSelect", Engine.ActiveScene);
        // Level 2 is still locked, so its overlay shows.
        Assert.True(Named("unlock2").activeSelf);
    }

    [Fact]
    public void UnitsBringTheEnemyBaseDownToAWinThatUnlocksTheNextLevelOnce()
    {
        GameSceneControl game = Level1(() => PlayerPrefs.SetFloat("healthenemy", 30));
        // healthenemy 30 is what the single butcher must wear down.
        Do("click GameSceneControl.InstallButcher", "wait 35");
        Assert.False(Named("imgWin").activeSelf);
        Do("wait 5");
        Assert.True(Named("imgWin").activeSelf);
        Assert.Contains("imgHomeenemy fill 0.00", Screen());
        Assert.Equal(2, PlayerPrefs.GetInt("levelUnlock"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelSelect"));
        // Winning level 1 stores 1100 for the player's base and 330 for the enemy base.
        Assert.Equal((1100f, 330f), (PlayerPrefs.GetFloat("healthhome"), PlayerPrefs.GetFloat("healthenemy")));
        Assert.Equal(200f, PlayerPrefs.GetFloat("soluongkimcuongmuagen"));

        // Extra damage to a base that has already fallen.
        homeenemy.instance.TruMauHomeEnemy(15);
        Do("wait 1.9");
        // The level stays at 2, so the second fall does not unlock another level.
        Assert.Equal(2, PlayerPrefs.GetInt("levelUnlock"));
        Assert.Equal("LoadingMapSlecet", Engine.ActiveScene);
        Do("wait 5.2");
        Assert.Equal("MapSelect", Engine.ActiveScene);
        // Level 2 is open now, so its overlay is hidden.
        Assert.False(Named("unlock2").activeSelf);
    }

    [Fact]
    public void AUnitThatDiesFreesItsSlot()
    {
        GameSceneControl game = Level1();
        // powspider 100 lets the spider kill the butcher quickly.
        PlayerPrefs.SetFloat("powspider", 100);
        // With the count at 29, the butcher brings it to 30, where the gunner install below is
        // refused.
        game.numPlayer = 29;
        Do("click GameSceneControl.InstallButcher");
        butcher unit = One<butcher>();
        Enemy(1, -3, unit.transform.position.y);
        Do("click GameSceneControl.InstallGunner");
        Assert.Empty(All<gunner>());
        Do("wait 8");
        Assert.True(unit == null);
        // The dead butcher freed its slot, taking the count back to 29, so the next install
        // succeeds.
        Assert.Equal(29f, game.numPlayer);
        Do("click GameSceneControl.InstallGunner");
        Assert.Single(All<gunner>());
    }
}
