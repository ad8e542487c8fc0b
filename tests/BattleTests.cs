/*
 * Each test begins in MapSelect, waits briefly and enters a stage through Battle. It then advances
 * game time with "wait" steps and presses buttons with "click" steps, both passed to Do. It checks
 * saved PlayerPrefs values, on-screen text from Screen, and objects found through Named, One and
 * All. Enemy waves are switched on only where a test asks for them.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Battle set-up and income, buying units, enemy waves, pause and exit.</summary>
public class BattleTests
{
    [Fact]
    public void BattleSetsEnemyStatsForTheTierAndPaysIncome()
    {
        Start("MapSelect");
        Do("wait 0.02");
        Battle(1);
        Do("wait 0.2");
        // Stage 1 is expected to store spider power 10, spider hp 20 and tanker zombie hp 60
        // before any enemy appears.
        Assert.Equal((10f, 20f), (PlayerPrefs.GetFloat("powspider"), PlayerPrefs.GetFloat("hpspider")));
        Assert.Equal(60f, PlayerPrefs.GetFloat("hptankerzombie"));
        Assert.Contains("txtnumKC \"150\"", Screen());
        // Gems read 150 at 0.2 s, 650 at 3.6 s and 1150 at 7.2 s, so income of 500 has been paid
        // once and then twice.
        Do("wait 3.4");
        Assert.Contains("txtnumKC \"650\"", Screen());
        Do("wait 3.6");
        Assert.Contains("txtnumKC \"1150\"", Screen());
    }

    [Theory]
    [InlineData(5, "fourarmzombie(Clone)", 20f, "pow4armszombie")]
    [InlineData(50, "finalboss(Clone)", 140f, "powfinalboss")]
    public void BossLevelsPlaceTheirBossWithItsStats(int stage, string boss, float power, string powerKey)
    {
        Start("MapSelect");
        Do("wait 0.02");
        Battle(stage);
        Do("wait 0.4");
        // The boss is absent 0.4 s after entering and present by 0.6 s, which pins down when it is
        // placed.
        Assert.DoesNotContain(boss, Screen());
        Do("wait 0.2");
        GameObject placed = Named(boss);
        // x is allowed a 0.1 range, while y must be exactly -3.
        Assert.InRange(placed.transform.position.x, 6.9f, 7f);
        Assert.Equal(-3f, placed.transform.position.y);
        Assert.Equal(power, PlayerPrefs.GetFloat(powerKey));
    }

    [Fact]
    public void BuyingAButcherTakesItsPriceSpawnsItAndLocksTheButtonForItsCooldown()
    {
        Start("MapSelect");
        Do("wait 0.02");
        GameSceneControl game = Battle();
        // The second click buys nothing, because the button is locked after the first purchase.
        // Gems fall from 150 to 50, a price of 100.
        Do("click GameSceneControl.InstallButcher", "click GameSceneControl.InstallButcher");
        Assert.Single(All<butcher>());
        Assert.Contains("txtnumKC \"50\"", Screen());
        Assert.Contains("txtnumPlayer \"1\"", Screen());
        Assert.True(Named("imgWaitResetButcher").activeSelf);
        Assert.False(Named("imgCreateButcher").GetComponent<UnityEngine.UI.Image>().raycastTarget);

        // The cooldown ends between 7 s and 7.2 s after buying.
        Do("wait 7");
        Assert.False(game.ischoosebutcher);
        Do("wait 0.2");
        Assert.True(game.ischoosebutcher);
        Assert.False(Named("imgWaitResetButcher").activeSelf);
        Assert.True(Named("imgCreateButcher").GetComponent<UnityEngine.UI.Image>().raycastTarget);
        // From x = -7 at 0.4 units a second for 7.2 s, the expected x is -7 + 2.88 = -4.12,
        // compared to one decimal place.
        Assert.Equal(-7f + 0.4f * 7.2f, One<butcher>().transform.position.x, 1);
    }

    [Theory]
    [InlineData("InstallGunner", 150f, 150f, 9f)]
    [InlineData("InstallBomb", 100f, 50f, 6f)]
    [InlineData("InstallTanker", 100f, 50f, 5f)]
    [InlineData("InstallSunFlower", 100f, 50f, 4f)]
    public void EachUnitNeedsItsGemsTakesItsPriceAndHasItsCooldown(string install, float need, float price, float cooldown)
    {
        Start("MapSelect");
        Do("wait 0.02");
        GameSceneControl game = Battle();
        // With one gem fewer than needed, a click buys nothing and takes nothing.
        game.numKC = need - 1;
        Do("click GameSceneControl." + install);
        Assert.Equal((0f, need - 1), (game.numPlayer, game.numKC));

        // With exactly the needed gems, one unit is bought and its price is taken. For the gunner,
        // 150 - 150 leaves 0.
        game.numKC = need;
        Do("click GameSceneControl." + install);
        Assert.Equal((1f, need - price), (game.numPlayer, game.numKC));
        game.numKC = 1000;
        // A click right after a purchase is refused. At cooldown - 0.1 s the count is still 1. At
        // cooldown + 0.2 s a click buys again; for the gunner that is 8.9 s, then 9.2 s.
        Do("click GameSceneControl." + install, "wait " + (cooldown - 0.1f));
        Assert.Equal(1f, game.numPlayer);
        Do("wait 0.3", "click GameSceneControl." + install);
        Assert.Equal(2f, game.numPlayer);
    }

    [Fact]
    public void GeneralIsPaidFromItsOwnSavedPool()
    {
        Start("MapSelect");
        Do("wait 0.02");
        PlayerPrefs.SetFloat("soluongkimcuongmuagen", 450);
        GameSceneControl game = Battle();
        Assert.Contains("txtnumKCbuyGen \"450\"", Screen());
        // Gems are set to 0 so that the purchase can only come from the saved general pool. The
        // pool falls from 450 to 150, a price of 300.
        game.numKC = 0;
        // This seed draws start point 0 (y 0) for the spawn effect: the general stands where it flashed.
        UnityEngine.Random.InitState(3);
        Do("click GameSceneControl.InstallGeneral");
        Assert.Equal(new Vector3(-7, 0).ToString(), Named("effectInstall(Clone)").transform.position.ToString());
        Assert.Equal(new Vector3(-7, 0).ToString(), One<general>().transform.position.ToString());
        Assert.Equal(150f, PlayerPrefs.GetFloat("soluongkimcuongmuagen"));
        Assert.Contains("txtnumKCbuyGen \"150\"", Screen());

        // A click 18.2 s later adds no second general and leaves the pool at 150.
        Do("wait 18.2", "click GameSceneControl.InstallGeneral");
        Assert.Single(All<general>());
        Assert.Equal(150f, game.numKCbuyGeneral);
    }

    [Fact]
    public void UnitCountStopsAtThirty()
    {
        Start("MapSelect");
        Do("wait 0.02");
        GameSceneControl game = Battle();
        game.numKC = 10000;
        game.numPlayer = 29;
        // From 29 units, the gunner clicked first makes 30. The bomb, tanker and butcher clicks
        // that follow are all refused.
        Do("click GameSceneControl.InstallGunner", "click GameSceneControl.InstallBomb", "click GameSceneControl.InstallTanker",
            "click GameSceneControl.InstallButcher");
        Assert.Equal(30f, game.numPlayer);
        Assert.Single(All<gunner>());
        Assert.Empty(All<butcher>());
        Assert.Empty(All<bomb>());
        Assert.Empty(All<tankerpotato>());
        Assert.Contains("txtnumPlayer \"30\"", Screen());
    }

    [Fact]
    public void EnemiesComeInWavesUntilTheEnemyBaseIsFirstHit()
    {
        string[] ordinary = { "spider", "slamzombie", "brutaldog", "demonhand", "epiczombie", "tankerzombie", "zombiebomber",
            "spidertoxin", "superiorzombie", "toxindog", "doubleinfection", "spiderbigzombie", "slimechariot", "spiderzombie" };
        Start("MapSelect");
        Do("wait 0.02");
        GameSceneControl game = Battle(1, waves: true);
        // No enemy exists at 2 s. One exists by 3.2 s, on one of the two lanes y 0 or y -3. By
        // 12.8 s there are 4 to 6.
        Do("wait 2");
        Assert.Empty(Enemies());
        Do("wait 1.2");
        GameObject first = Assert.Single(Enemies());
        Assert.Contains(first.transform.position.y, new[] { 0f, -3f });
        Do("wait 9.6");
        Assert.InRange(Enemies().Count(), 4, 6);

        // One hit on the enemy base sets khoaInstall. Over the next 10 s the ordinary enemy count
        // does not grow.
        homeenemy.instance.TruMauHomeEnemy(1);
        Do("wait 0.04");
        Assert.True(game.khoaInstall);
        int count = Enemies().Count();
        Do("wait 10");
        Assert.True(Enemies().Count() <= count);

        // Only clones of the ordinary enemies are counted, found by their "(Clone)" names, so
        // bosses and the player's units are left out.
        System.Collections.Generic.IEnumerable<GameObject> Enemies() =>
            Engine.Objects.Where(go => ordinary.Any(name => go.name == name + "(Clone)"));
    }

    [Fact]
    public void PauseStopsTimeAndExitGoesBackToTheMapThroughLoading()
    {
        Start("MapSelect");
        Do("wait 0.02");
        GameSceneControl game = Battle();
        // The butcher walks for 1 s before the pause, so its x is a position after it has started
        // moving.
        Do("click GameSceneControl.InstallButcher", "wait 1", "click GameSceneControl.Setting");
        float x = One<butcher>().transform.position.x;
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Named("panelPause").activeSelf);
        // While timeScale is 0, 10 s of waiting moves nothing, pays no income (gems stay 50) and
        // does not end the butcher cooldown.
        Do("wait 10");
        Assert.Equal(x, One<butcher>().transform.position.x);
        Assert.Equal(50f, game.numKC);
        Assert.False(game.ischoosebutcher);

        Do("click GameSceneControl.CloseSetting", "wait 1");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Named("panelPause").activeSelf);
        Assert.True(One<butcher>().transform.position.x > x);

        // Exit goes first to the loading scene and reaches MapSelect by 5.2 s later.
        Do("click GameSceneControl.Exit", "wait 0.02");
        Assert.Equal("LoadingMapSlecet", Engine.ActiveScene);
        Do("wait 5.2");
        Assert.Equal("MapSelect", Engine.ActiveScene);
    }
}
