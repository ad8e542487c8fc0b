/*
 * Menu tests start the program at Main, MapSelect or a loading scene, with any PlayerPrefs set in
 * the callback before the first scene loads. They press menu buttons with click commands and check
 * PlayerPrefs, which named objects are active, the `show` text, the active scene and the quit
 * request. Restart saves PlayerPrefs to a file, rebuilds the engine and reloads them, which lets
 * the audio flags and the gift budget be checked across a restart. Waits set the loading bars, the
 * ad timers and the gift refills.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Main menu, loading screens, map and level select, upgrades, settings and the ad gifts.</summary>
public class MenuTests
{
    [Fact]
    public void MainMenuNormalisesFlagsAndAudioLastsAcrossScenesAndRestarts()
    {
        // The flags are stored before Main loads, so its first frame has values to overwrite.
        Start("Main", () => { PlayerPrefs.SetInt("daUpGen", 5); PlayerPrefs.SetInt("xemQC", 1); });
        Do("wait 0.02");
        // Main forces daUpGen to 0 but keeps xemQC at 1.
        Assert.Equal(0, PlayerPrefs.GetInt("daUpGen"));
        Assert.Equal(1, PlayerPrefs.GetInt("xemQC"));
        Assert.Equal(0, PlayerPrefs.GetInt("daUpBomb"));
        // HasKey shows that Main stored a 0, rather than 0 being the default for a missing key.
        Assert.True(PlayerPrefs.HasKey("daUpBomb"));

        Do("click Menu.Setting");
        Assert.True(Named("panelSetting").activeSelf);
        Assert.False(Named("btnQuit").activeSelf);
        // Turning sound and music off sets checkS and checkM to 1, where 1 means off.
        Do("click Menu.OffSound", "click Menu.OffMusic", "click Menu.Close");
        Assert.False(Named("panelSetting").activeSelf);
        Assert.True(Named("btnSoundOff").activeSelf);
        Assert.False(Named("btnMusicOn").activeSelf);
        AudioManager audio = AudioManager.instance;
        Assert.Equal((1, 1), (audio.checkM, audio.checkS));
        Assert.Equal(0f, audio.music.volume);

        Do("click Menu.GoMapSelect", "wait 0.02");
        Assert.Equal("MapSelect", Engine.ActiveScene);
        // The audio manager carries over from Main to MapSelect, and no second copy is created.
        Assert.Same(audio, AudioManager.instance);
        Assert.Single(All<AudioManager>());
        Assert.True(Named("btnMusicOff").activeSelf);

        // Restart saves PlayerPrefs and rebuilds the engine, so music still being off shows checkM
        // was stored.
        Restart("Main");
        Do("wait 0.02", "click Menu.OnSound");
        Assert.Equal((1, 0), (AudioManager.instance.checkM, AudioManager.instance.checkS));
        Assert.True(Named("btnMusicOff").activeSelf);
        Assert.False(Named("btnSoundOff").activeSelf);
        Do("click Menu.Quit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void LoadingScreensFillTheBarWhileSlidingThenOpenTheirScene()
    {
        // At 2.5 s the bar is about half full while obj is still sliding toward posEnd.
        Start("LoadingMapSlecet");
        Do("wait 2.5");
        float fill = Named("loading").GetComponent<UnityEngine.UI.Image>().fillAmount;
        Assert.InRange(fill, 0.46f, 0.54f);
        Assert.InRange(Named("obj").transform.position.x, 0f, 0.5f);
        Do("wait 2.3");
        // By 4.8 s obj has reached posEnd but the scene has not changed yet; it changes within the
        // next 0.3 s.
        Assert.Equal("LoadingMapSlecet", Engine.ActiveScene);
        Assert.Equal(Named("posEnd").transform.position.x, Named("obj").transform.position.x);
        Do("wait 0.3");
        Assert.Equal("MapSelect", Engine.ActiveScene);

        Start("Loading");
        Do("wait 5.2");
        Assert.Equal("scenedemo", Engine.ActiveScene);
    }

    [Fact]
    public void MapSelectSeedsStatsUnlocksOverlaysPagesMapsAndStartsAStage()
    {
        // levelUnlock 7 is stored before the map loads, so the overlays use it.
        Start("MapSelect", () => PlayerPrefs.SetInt("levelUnlock", 7));
        Do("wait 0.02");
        // The first frame seeds the default stats, the upgrade cost and the gem total.
        Assert.Equal(40f, PlayerPrefs.GetFloat("powgen"));
        Assert.Equal(300f, PlayerPrefs.GetFloat("kcupgradegen"));
        Assert.Equal(150f, PlayerPrefs.GetFloat("tongsokimcuong"));
        Assert.Contains("txtGems \"150\"", Screen());
        Assert.False(Named("unlock7").activeSelf);
        // Levels up to 7 show no lock overlay; 8 and higher stay locked.
        Assert.True(Named("unlock8").activeSelf);
        Assert.True(Named("unlock50").activeSelf);

        // Each NextLevel shows the next map page, so two clicks show MapLv3.
        Do("click SelectLevel.NextLevel", "click SelectLevel.NextLevel");
        Assert.True(Named("MapLv3").activeSelf);
        Assert.False(Named("MapLv1").activeSelf);
        Do("click SelectLevel.NextLevel", "click SelectLevel.NextLevel", "click SelectLevel.NextLevel");
        Assert.True(Named("MapLv5").activeSelf);
        // After five clicks MapLv5 is shown and the next button is hidden.
        Assert.False(Named("BtnNext").activeSelf);
        Do("click SelectLevel.PreviewLevel");
        Assert.True(Named("MapLv4").activeSelf);

        // NextStage3 stores levelSelect 3 and opens the battle without changing levelUnlock.
        Do("click SelectLevel.NextStage3", "wait 0.02");
        Assert.Equal("scenedemo", Engine.ActiveScene);
        Assert.Equal(3, PlayerPrefs.GetInt("levelSelect"));
        Assert.Equal(7, PlayerPrefs.GetInt("levelUnlock"));
    }

    [Fact]
    public void UpgradeSpendsGemsRaisesStatsAndCostOrFlashesTheGemsDialog()
    {
        Start("MapSelect");
        Do("wait 0.02", "click SelectLevel.showPanelUpgrade");
        Assert.True(Named("panelUpgrade").activeSelf);
        Assert.Contains("txtKcUpGen \"300\"", Screen());

        // The seeded balance is below the 300 cost, so the gems dialog opens and hpgen stays at
        // 100.
        Do("click SelectLevel.UpgradeGen");
        Assert.True(Named("dailogGems").activeSelf);
        Assert.Equal(100f, PlayerPrefs.GetFloat("hpgen"));
        // The dialog hides itself within 0.72 s.
        Do("wait 0.72");
        Assert.False(Named("dailogGems").activeSelf);

        PlayerPrefs.SetFloat("soluongkimcuongmuagen", 1000);
        Do("click SelectLevel.UpgradeGen");
        // A paid upgrade raises hpgen from 100 to 120 and powgen from 40 to 80.
        Assert.Equal((120f, 80f), (PlayerPrefs.GetFloat("hpgen"), PlayerPrefs.GetFloat("powgen")));
        // 1000 - 300 = 700, and the next cost rises from 300 to 450.
        Assert.Equal(700f, PlayerPrefs.GetFloat("soluongkimcuongmuagen"));
        Assert.Contains("txtKcUpGen \"450\"", Screen());
        Assert.Contains("txtHpGen \"120\"", Screen());
        Do("click SelectLevel.NextPanel");
        Assert.True(Named("panel2").activeSelf);

        // A later visit keeps the upgraded stats instead of seeding them again.
        Do("click SelectLevel.Close", "wait 0.02");
        Assert.Equal(120f, PlayerPrefs.GetFloat("hpgen"));
        Assert.Equal(700f, PlayerPrefs.GetFloat("soluongkimcuongmuagen"));
    }

    [Theory]
    [InlineData("UpgradeGun", "kcupgradegun", 100, 200, "gunpow", 15, "txtPowGun")]
    [InlineData("UpgradeBut", "kcupgradebut", 100, 200, "butpow", 25, "txtPowBut")]
    [InlineData("UpgradeBomb", "kcupgradebomb", 50, 100, "powbomb", 20, "txtPowBomb")]
    [InlineData("UpgradeTanker", "kcupgradetanker", 50, 100, "hptanker", 50, "txtHpTanker")]
    [InlineData("UpgradeFlower", "kcupgradeflower", 50, 100, "luongmauhoisun", 25, "txtLuongHoiMauSunFlower")]
    public void EachUpgradeChargesItsOwnCostOnlyWhenAffordable(string upgrade, string costKey, float cost, float nextCost, string statKey, float raised, string label)
    {
        Start("MapSelect");
        Do("wait 0.02", "click SelectLevel.showPanelUpgrade");
        // One gem short of the cost, so the click below must change nothing.
        PlayerPrefs.SetFloat("soluongkimcuongmuagen", cost - 1);
        float before = PlayerPrefs.GetFloat(statKey);
        Assert.Contains($"{label} \"{before}\"", Screen());
        Do("click SelectLevel." + upgrade);
        Assert.Equal(before, PlayerPrefs.GetFloat(statKey));
        Assert.Equal(cost - 1, PlayerPrefs.GetFloat("soluongkimcuongmuagen"));

        PlayerPrefs.SetFloat("soluongkimcuongmuagen", cost);
        // Exactly the cost is enough; the balance drops to 0 and the cost doubles.
        Do("click SelectLevel." + upgrade);
        Assert.Equal(raised, PlayerPrefs.GetFloat(statKey));
        Assert.Equal(0f, PlayerPrefs.GetFloat("soluongkimcuongmuagen"));
        Assert.Equal(nextCost, PlayerPrefs.GetFloat(costKey));
        Assert.Contains($"{label} \"{raised}\"", Screen());
        // Each label the upgrade wrote shows the same stat when the panel is opened again.
        string shown = Screen();
        Do("click SelectLevel.showPanelUpgrade");
        Assert.Equal(shown, Screen());
    }

    [Fact]
    public void MapSettingsReachAudioAndQuitShowsTheExitAdThenQuits()
    {
        Start("MapSelect");
        Do("wait 0.02", "click SelectLevel.Setting");
        Assert.True(Named("panelSetting").activeSelf);
        Do("click SelectLevel.OffMusic", "click SelectLevel.OffSound");
        Assert.Equal((1, 1), (AudioManager.instance.checkM, AudioManager.instance.checkS));
        Do("click SelectLevel.OnMusic", "click SelectLevel.CloseSettingMussic");
        // OnMusic clears checkM back to 0, while checkS stays as OffSound left it.
        Assert.Equal(0, AudioManager.instance.checkM);
        Assert.True(Named("btnMusicOn").activeSelf);
        Assert.False(Named("panelSetting").activeSelf);

        Do("click SelectLevel.ShowQuit", "click SelectLevel.NQiut");
        Assert.False(Named("panelQiut").activeSelf);
        // The quit request arrives between 0.7 s and 0.8 s after YQiut, once the exit ad step has
        // run.
        Do("click SelectLevel.YQiut", "wait 0.7");
        Assert.False(Engine.QuitRequested);
        Do("wait 0.1");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void WatchingTheAdFromThePopupSetsTheRewardedFlag()
    {
        // xemQC 1 stored before the map loads; the map screen resets it to 0.
        Start("MapSelect", () => PlayerPrefs.SetInt("xemQC", 1));
        Do("wait 0.02");
        Assert.Equal(0, PlayerPrefs.GetInt("xemQC"));
        Do("click SelectLevel.ShowPopUpXemQC");
        Assert.True(Named("popUpXemQC").activeSelf);
        Do("click SelectLevel.XemQc");
        Assert.Equal(1, PlayerPrefs.GetInt("xemQC"));
        Do("click SelectLevel.ClosePopUpXemQC");
        Assert.False(Named("popUpXemQC").activeSelf);
    }

    [Fact]
    public void DiamondGiftOffersDiamondsOnceAnAdIsReadyAndClaimingPaysThem()
    {
        Start("Main");
        // Straight after start there is no gift ready, so the dialog stays shut and the effect is
        // hidden.
        Do("wait 0.02", "click ManagerQC.btnShowDialogQC");
        Assert.False(Named("DialogQC").activeSelf);
        Assert.False(Named("effect").activeSelf);

        // After 30.1 s one gift becomes ready and the day budget falls by one, from 3 to 2.
        Do("wait 30.1");
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("NumberQC"), PlayerPrefs.GetInt("NumberQCDay")));
        Assert.True(Named("Gift").GetComponent<Animator>().GetBool("isQC"));
        Assert.True(Named("effect").activeSelf);

        Do("click ManagerQC.btnShowDialogQC");
        Assert.True(Named("DialogQC").activeSelf);
        int offered = int.Parse(Named("txtReciveDiamond").GetComponent<UnityEngine.UI.Text>().text);
        // The offer is a random count of 1 to 3 diamonds.
        Assert.InRange(offered, 1, 3);
        Do("click ManagerQC.btnYesWatchQC");
        Assert.False(Named("DialogQC").activeSelf);
        Assert.True(Named("DialogReciveKC").activeSelf);

        Do("click ManagerQC.btnReciveDiamond");
        // The gem balance equals the offer, so it started at 0 and claiming adds exactly the
        // offer.
        Assert.Equal(offered, PlayerPrefs.GetFloat("soluongkimcuongmuagen"));
        Assert.Equal(0, PlayerPrefs.GetInt("NumberQC"));
        Assert.False(Named("effect").activeSelf);
        Assert.False(Named("DialogReciveKC").activeSelf);
    }

    [Fact]
    public void AdBudgetRefillsOnePerWaitSurvivesARestartAndStopsWhenSpent()
    {
        Start("Main");
        // HelperDiamond makes a gift ready at once, spending one from the day budget.
        Do("wait 0.02", "click ManagerQC.HelperDiamond");
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("NumberQC"), PlayerPrefs.GetInt("NumberQCDay")));
        Assert.True(Named("effect").activeSelf);
        Do("wait 10.1");
        Restart("Main");
        Do("wait 0.02");
        Assert.True(Named("effect").activeSelf);
        // 10.1 s before the restart plus 20.1 s after it add up to just over the 30 s refill, so
        // the timer counts across the restart.
        Do("wait 20.1");
        Assert.Equal((2, 1), (PlayerPrefs.GetInt("NumberQC"), PlayerPrefs.GetInt("NumberQCDay")));
        Do("wait 30");
        Assert.Equal((3, 0), (PlayerPrefs.GetInt("NumberQC"), PlayerPrefs.GetInt("NumberQCDay")));
        Do("wait 40");
        // With the day budget at 0, no further gift is added.
        Assert.Equal(3, PlayerPrefs.GetInt("NumberQC"));

        Do("click ManagerQC.btnShowDialogQC", "click ManagerQC.btnNoWatch");
        Assert.False(Named("DialogQC").activeSelf);
        // Declining the dialog leaves the ready count unchanged.
        Assert.Equal(3, PlayerPrefs.GetInt("NumberQC"));
    }
}
