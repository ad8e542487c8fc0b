/*
 * Runs a level-select scene in a Unity game. Awake coerces saved flags to 0 or 1 and sets the
 * audio toggle buttons. Start then hides each numbered lock overlay up to the saved "levelUnlock"
 * and builds default Gamemanager records for every flag still at 0. Level buttons save their
 * number under "levelSelect" and load "scenedemo", and a pager steps dem between map pages 1 and
 * 5. The upgrade panel spends the balance under "soluongkimcuongmuagen" to raise stats and prices
 * held in PlayerPrefs, and each successful upgrade sets the flags that Start checks on the next
 * visit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectLevel : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Awake; if several SelectLevel objects exist, the one whose Awake
    /// runs last is the one stored here.
    /// </summary>
    public static SelectLevel instance;
    /// <summary>
    /// Lock overlays for levels 2 to 50. Start hides unlockN when the saved "levelUnlock" is at
    /// least N. No field exists for level 1, so it never has an overlay here.
    /// </summary>
    public GameObject unlock2, unlock3, unlock4, unlock5, unlock6, unlock7, unlock8, unlock9, unlock10;
    public GameObject unlock11, unlock12, unlock13, unlock14, unlock15, unlock16, unlock17, unlock18, unlock19, unlock20;
    public GameObject unlock21, unlock22, unlock23, unlock24, unlock25, unlock26, unlock27, unlock28, unlock29, unlock30;
    public GameObject unlock31, unlock32, unlock33, unlock34, unlock35, unlock36, unlock37, unlock38, unlock39, unlock40;
    public GameObject unlock41, unlock42, unlock43, unlock44, unlock45, unlock46, unlock47, unlock48, unlock49, unlock50;

    /// Map level select
    public GameObject MapLv1, MapLv2, MapLv3, MapLv4, MapLv5;
    /// --------

    public GameObject imgBossMaplvl1, imgBossMaplvl2, imgBossMaplvl3, imgBossMaplvl4, imgBossMaplvl5;
    /// <summary>
    /// These drive the map pager in NextLevel and PreviewLevel. They are separate from btnNext and
    /// btnPreview further down, which page panel1 and panel2; C# names are case-sensitive, so the
    /// two pairs are different fields.
    /// </summary>
    public GameObject BtnPreview, BtnNext;
    /// <summary>
    /// Map page index, set to 1 in Start. NextLevel and PreviewLevel keep it in the range 1 to 5
    /// and show MapLvN and imgBossMaplvlN for the current value.
    /// </summary>
    public int dem;

    public GameObject btnXemQC;
    /// <summary>
    /// Prefab spawned at one of the pos transforms on each successful upgrade and destroyed 0.8
    /// seconds later.
    /// </summary>
    public GameObject effectUpgrade;
    /// <summary>
    /// The upgrade methods index this array from 0 to 5, in the order Gen, Gun, But, Bomb, Tanker,
    /// Flower, so it needs at least six entries or an upgrade throws IndexOutOfRangeException.
    /// </summary>
    public Transform[] pos;
    // Text upgrade
    public Text txtPowGen, txtHpGen, txtSpdGen;
    public Text txtPowGun, txtHpGun, txtSpdGun;
    public Text txtPowBut, txtHpBut, txtSpdBut;
    public Text txtPowBomb, txtHpBomb, txtSpdBomb;
    public Text txtPowTanker, txtHpTanker, txtSpdTanker;
    public Text txtPowSunFlower, txtHpSunFlower, txtLuongHoiMauSunFlower;
    public Text txtKcUpGen, txtKcUpGun, txtKcUpBut, txtKcUpBomb, txtKcUpTanker, txtKcUpFlower;

    /// <summary>
    /// Start assigns each of these records only while its matching PlayerPrefs flag is 0; when the
    /// flag is 1, this class leaves the field unchanged.
    /// </summary>
    public Gamemanager.general gen;
    public Gamemanager.gunner gun;
    public Gamemanager.butcher but;
    public Gamemanager.onionbomb bomb;
    public Gamemanager.tanker tanker;
    public Gamemanager.sun sunflower;
    public Gamemanager.KimCuongUpGrade KcUpGrade;
    public Gamemanager.InforUI inforUI;

    // END (Text upgrade)
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panelUpgrade;
    public GameObject btnNext;
    public GameObject btnPreview;
    public GameObject popUpXemQC;
    /// <summary>
    /// Shows the saved balance; only Start writes it, so it reflects the balance at scene load.
    /// </summary>
    public Text txtGems;
    /// <summary>
    /// Shown by the upgrade methods when the balance is below the price; delayActive hides it again
    /// after 0.7 seconds.
    /// </summary>
    public Text dailogGems;
    //------
    // Setting
    public GameObject btnSoundOn;
    /// <summary>
    /// The sound and music buttons come in On/Off pairs. Awake and the four audio methods keep
    /// exactly one button of each pair active.
    /// </summary>
    public GameObject btnSoundOff;
    public GameObject btnMusicOn;
    public GameObject btnMusicOff;
    public GameObject btnClose;
    public GameObject panelSetting;
    /// <summary>
    /// Setting hides this button while panelSetting is open, and CloseSettingMussic shows it again.
    /// </summary>
    public GameObject btnQuit;
    public GameObject btnYes;
    public GameObject btnNo;
    public GameObject imgQuit;
    /// <summary>
    /// Quit confirmation panel; ShowQuit opens it, NQiut closes it and YQiut starts the exit
    /// coroutine.
    /// </summary>
    public GameObject panelQiut;
    //------
    public void Awake()
    {
        // Assigned first so that other objects reading SelectLevel.instance during this scene see
        // this component.
        instance = this;
        // Each pair of ifs coerces the stored flag to 0 or 1. A missing key reads as 0 and gets
        // written as 0, a stored 2 becomes 0, and a stored 1 is rewritten as 1. Start relies on
        // every flag being exactly 0 or 1.
        if (PlayerPrefs.GetInt("daxemQC") != 1)
        {
            PlayerPrefs.SetInt("daxemQC", 0);
        }
        if (PlayerPrefs.GetInt("daxemQC") == 1)
        {
            PlayerPrefs.SetInt("daxemQC", 1);
        }
        // Nang cap
        if (PlayerPrefs.GetInt("daUpGen") != 1)
        {
            PlayerPrefs.SetInt("daUpGen", 0);
        }
        // Same coercion for each unit flag. Start rebuilds a unit's default record only while its
        // flag is 0, and the matching Upgrade method sets it to 1.
        if (PlayerPrefs.GetInt("daUpGen") == 1)
        {
            PlayerPrefs.SetInt("daUpGen", 1);
        }
        if (PlayerPrefs.GetInt("daUpGun") != 1)
        {
            PlayerPrefs.SetInt("daUpGun", 0);
        }
        if (PlayerPrefs.GetInt("daUpGun") == 1)
        {
            PlayerPrefs.SetInt("daUpGun", 1);
        }
        if (PlayerPrefs.GetInt("daUpBut") != 1)
        {
            PlayerPrefs.SetInt("daUpBut", 0);
        }
        if (PlayerPrefs.GetInt("daUpBut") == 1)
        {
            PlayerPrefs.SetInt("daUpBut", 1);
        }
        if (PlayerPrefs.GetInt("daUpBomb") != 1)
        {
            PlayerPrefs.SetInt("daUpBomb", 0);
        }
        if (PlayerPrefs.GetInt("daUpBomb") == 1)
        {
            PlayerPrefs.SetInt("daUpBomb", 1);
        }
        if (PlayerPrefs.GetInt("daUpTanker") != 1)
        {
            PlayerPrefs.SetInt("daUpTanker", 0);
        }
        if (PlayerPrefs.GetInt("daUpTanker") == 1)
        {
            PlayerPrefs.SetInt("daUpTanker", 1);
        }
        if (PlayerPrefs.GetInt("daUpFlower") != 1)
        {
            PlayerPrefs.SetInt("daUpFlower", 0);
        }
        if (PlayerPrefs.GetInt("daUpFlower") == 1)
        {
            PlayerPrefs.SetInt("daUpFlower", 1);
        }
        // This flag gates the KcUpGrade record in Start. Every successful upgrade method sets it
        // to 1.
        if (PlayerPrefs.GetInt("daUpSoTienUp") != 1)
        {
            PlayerPrefs.SetInt("daUpSoTienUp", 0);
        }
        if (PlayerPrefs.GetInt("daUpSoTienUp") == 1)
        {
            PlayerPrefs.SetInt("daUpSoTienUp", 1);
        }
        // Coerced here like the others, but Start writes 0 to this key on every scene start
        // regardless.
        if (PlayerPrefs.GetInt("xemQC") != 1)
        {
            PlayerPrefs.SetInt("xemQC", 0);
        }
        if (PlayerPrefs.GetInt("xemQC") == 1)
        {
            PlayerPrefs.SetInt("xemQC", 1);
        }
        // End
        if (AudioManager.instance.checkM == 0)
        {
            // checkM 0 shows the On button and 1 shows the Off button; any other value leaves both
            // as the scene set them. The read of AudioManager.instance above throws if that
            // instance is not yet assigned when this Awake runs.
            btnMusicOff.SetActive(false);
            btnMusicOn.SetActive(true);
        }
        if (AudioManager.instance.checkM == 1)
        {
            btnMusicOff.SetActive(true);
            btnMusicOn.SetActive(false);
        }
        if (AudioManager.instance.checkS == 0)
        {
            // Same mapping for sound, using checkS.
            btnSoundOff.SetActive(false);
            btnSoundOn.SetActive(true);
        }
        if (AudioManager.instance.checkS == 1)
        {
            btnSoundOff.SetActive(true);
            btnSoundOn.SetActive(false);
        }
    }
    // Use this for initialization
    void Start()
    {
        // Restores normal time scale. The coroutines in this class wait with WaitForSeconds, which
        // uses scaled time, so they would never finish if a previous scene had left timeScale at
        // 0.
        Time.timeScale = 1;
        // Awake has already coerced the flag, so the default record is built only when no Gen
        // upgrade has been saved yet.
        if (PlayerPrefs.GetInt("daUpGen") == 0)
        {
            gen = new Gamemanager.general(40, 1, 100);
        }

        if (PlayerPrefs.GetInt("daUpGun") == 0)
        {
            gun = new Gamemanager.gunner(5, 1, 40);

        }

        if (PlayerPrefs.GetInt("daUpBut") == 0)
        {
            but = new Gamemanager.butcher(15, 1, 20);
        }
        if (PlayerPrefs.GetInt("daUpBomb") == 0)
        {
            bomb = new Gamemanager.onionbomb(10, 1, 40);
        }
        if (PlayerPrefs.GetInt("daUpTanker") == 0)
        {
            tanker = new Gamemanager.tanker(0, 1, 40);
        }
        if (PlayerPrefs.GetInt("daUpFlower") == 0)
        {
            sunflower = new Gamemanager.sun(0, 1, 40, 15);
        }
        if (PlayerPrefs.GetInt("daUpSoTienUp") == 0)
        {
            // Rebuilt only while "daUpSoTienUp" is 0; any upgrade below sets that flag to 1, so
            // after the first upgrade this record is no longer reset here.
            KcUpGrade = new Gamemanager.KimCuongUpGrade(300, 100, 100, 50, 50, 50);
        }

        if (PlayerPrefs.GetInt("daxemQC") == 0)
        {
            // Gated by "daxemQC", which every successful upgrade also sets to 1.
            inforUI = new Gamemanager.InforUI(300, 150, 100, 50, 50, 50, 800, 800, 0, 150, 150);
        }
        // Reset on every scene start, so any value set during a previous visit does not carry
        // over.
        PlayerPrefs.SetInt("xemQC", 0);
        // GetFloat returns 0 for a missing key, so a fresh install shows "0". Concatenating with
        // "" uses the float's default ToString formatting.
        txtGems.text = "" + PlayerPrefs.GetFloat("soluongkimcuongmuagen");
        
        // The pager starts on page 1, so the first NextLevel call moves to page 2.
        dem = 1;
        Debug.Log("level select : " + PlayerPrefs.GetInt("levelSelect"));
        Debug.Log("level unlock : " + PlayerPrefs.GetInt("levelUnlock"));
        Time.timeScale = 1;
        // Each check is independent and cumulative. For example, a levelUnlock of 3 hides unlock2
        // and unlock3 and leaves 4 to 50 visible; 0 or 1 hides none; any value of 50 or more hides
        // all 49 overlays.
        if (PlayerPrefs.GetInt("levelUnlock") >= 2)
        {
            unlock2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 3)
        {
            unlock3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 4)
        {
            unlock4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 5)
        {
            unlock5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 6)
        {
            unlock6.SetActive(false);
        }

        if (PlayerPrefs.GetInt("levelUnlock") >= 7)
        {
            unlock7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 8)
        {
            unlock8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 9)
        {
            unlock9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 10)
        {
            unlock10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 11)
        {
            unlock11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 12)
        {
            unlock12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 13)
        {
            unlock13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 14)
        {
            unlock14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 15)
        {
            unlock15.SetActive(false);
        }

        if (PlayerPrefs.GetInt("levelUnlock") >= 16)
        {
            unlock16.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 17)
        {
            unlock17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 18)
        {
            unlock18.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 19)
        {
            unlock19.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 20)
        {
            unlock20.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 21)
        {
            unlock21.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 22)
        {
            unlock22.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 23)
        {
            unlock23.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 24)
        {
            unlock24.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 25)
        {
            unlock25.SetActive(false);
        }


        if (PlayerPrefs.GetInt("levelUnlock") >= 26)
        {
            unlock26.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 27)
        {
            unlock27.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 28)
        {
            unlock28.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 29)
        {
            unlock29.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 30)
        {
            unlock30.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 31)
        {
            unlock31.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 32)
        {
            unlock32.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 33)
        {
            unlock33.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 34)
        {
            unlock34.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 35)
        {
            unlock35.SetActive(false);
        }


        if (PlayerPrefs.GetInt("levelUnlock") >= 36)
        {
            unlock36.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 37)
        {
            unlock37.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 38)
        {
            unlock38.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 39)
        {
            unlock39.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 40)
        {
            unlock40.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 41)
        {
            unlock41.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 42)
        {
            unlock42.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 43)
        {
            unlock43.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 44)
        {
            unlock44.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 45)
        {
            unlock45.SetActive(false);
        }

        if (PlayerPrefs.GetInt("levelUnlock") >= 46)
        {
            unlock46.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 47)
        {
            unlock47.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 48)
        {
            unlock48.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 49)
        {
            unlock49.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelUnlock") >= 50)
        {
            unlock50.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ShowPopUpXemQC()
    {
        // Shows the popup only; the ad request itself happens in XemQc.
        popUpXemQC.SetActive(true);
    }

    public void ClosePopUpXemQC()
    {
        popUpXemQC.SetActive(false);
    }

    // Xem quang cao
    public void XemQc()
    {
        // Forwards to the shared ControlAdRewardVideo instance. This method does not change the
        // balance, the flags or the popup itself.
        ControlAdRewardVideo.instance.Watch();
    }

    public void BackHome()
    {
        // Loads by scene name, so the name must match a scene in the build list.
        SceneManager.LoadScene("Main");
    }

    public void NextPanel()
    {
        // Two-page panel toggle: NextPanel shows panel2 and offers only the back button, and
        // PreviewPanel restores panel1 and the forward button.
        btnNext.SetActive(false);
        btnPreview.SetActive(true);

        panel1.SetActive(false);
        panel2.SetActive(true);
    }
    public void PreviewPanel()
    {
        btnNext.SetActive(true);
        btnPreview.SetActive(false);
        panel1.SetActive(true);
        panel2.SetActive(false);
    }
    public void Close()
    {
        // The panel is hidden and then the "MapSelect" scene is loaded. The load replaces this
        // scene, so the panel state is not kept.
        panelUpgrade.SetActive(false);
        SceneManager.LoadScene("MapSelect");
    }
    public void MissionDeff()
    {
        // Loads the game scene without writing "levelSelect", so that key keeps whatever value was
        // last saved.
        SceneManager.LoadScene("scenedemo");
    }

    public void showPanelUpgrade()
    {
        // All labels are re-read from PlayerPrefs each time the panel opens, so values written by
        // the upgrade methods appear on every later visit. Missing keys display as 0.
        panelUpgrade.SetActive(true);
        // get value text panel
        txtHpGen.text = "" + PlayerPrefs.GetFloat("hpgen");
        txtPowGen.text = "" + PlayerPrefs.GetFloat("powgen");
        txtSpdGen.text = "" + PlayerPrefs.GetFloat("spdgen");
        //-----------------------------
        txtHpGun.text = "" + PlayerPrefs.GetFloat("gunhp");
        txtPowGun.text = "" + PlayerPrefs.GetFloat("gunpow");
        txtSpdGun.text = "" + PlayerPrefs.GetFloat("gunspd");
        //-----------------------------
        txtHpBut.text = "" + PlayerPrefs.GetFloat("buthp");
        txtPowBut.text = "" + PlayerPrefs.GetFloat("butpow");
        txtSpdBut.text = "" + PlayerPrefs.GetFloat("butspd");
        //-----------------------------------
        txtHpTanker.text = "" + PlayerPrefs.GetFloat("hptanker");
        txtPowTanker.text = "" + PlayerPrefs.GetFloat("powtanker");
        txtSpdTanker.text = "" + PlayerPrefs.GetFloat("spdtanker");
        //-----------------------------------
        txtHpBomb.text = "" + PlayerPrefs.GetFloat("hpbomb");
        txtPowBomb.text = "" + PlayerPrefs.GetFloat("powbomb");
        txtSpdBomb.text = "" + PlayerPrefs.GetFloat("spdbomb");
        //-----------------------------------
        txtHpSunFlower.text = "" + PlayerPrefs.GetFloat("hpsun");
        // The sunflower power label shows "spdsun" and the heal label shows "luongmauhoisun".
        txtPowSunFlower.text = "" + PlayerPrefs.GetFloat("spdsun");
        txtLuongHoiMauSunFlower.text = "" + PlayerPrefs.GetFloat("luongmauhoisun");

        txtKcUpGen.text = "" + PlayerPrefs.GetFloat("kcupgradegen");
        txtKcUpGun.text = "" + PlayerPrefs.GetFloat("kcupgradegun");
        txtKcUpBut.text = "" + PlayerPrefs.GetFloat("kcupgradebut");
        txtKcUpBomb.text = "" + PlayerPrefs.GetFloat("kcupgradebomb");
        txtKcUpTanker.text = "" + PlayerPrefs.GetFloat("kcupgradetanker");
        txtKcUpFlower.text = "" + PlayerPrefs.GetFloat("kcupgradeflower");
    }
    public void UpgradeGen()
    {

        // The price is read from PlayerPrefs, so it grows with each upgrade. Example: a balance of
        // 500 and a price of 300 pass the check; hp rises by 20 and pow by 40, the balance drops
        // to 200 and the price becomes 450. A second attempt at 200 against 450 opens the dialog
        // instead.
        if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") >= PlayerPrefs.GetFloat("kcupgradegen"))
        {
            float hp = PlayerPrefs.GetFloat("hpgen");
            float pow = PlayerPrefs.GetFloat("powgen");

            PlayerPrefs.SetFloat("hpgen", hp + 20);
            PlayerPrefs.SetFloat("powgen", pow + 40);
            txtHpGen.text = "" + PlayerPrefs.GetFloat("hpgen");
            txtPowGen.text = "" + PlayerPrefs.GetFloat("powgen");
            // Speed is shown but this upgrade does not change "spdgen".
            txtSpdGen.text = "" + PlayerPrefs.GetFloat("spdgen");
            // Spawned at pos[0], the Gen slot, and destroyed after 0.8 seconds.
            GameObject a = Instantiate(effectUpgrade, pos[0].position, effectUpgrade.transform.rotation);
            Destroy(a, 0.8f);

            // The guard above ensures the balance is at least the price, so the difference is zero
            // or more. The clamp stores 0 when they are equal.
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", PlayerPrefs.GetFloat("soluongkimcuongmuagen") - PlayerPrefs.GetFloat("kcupgradegen"));
            if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") <= 0)
            {
                PlayerPrefs.SetFloat("soluongkimcuongmuagen", 0);
            }
            // The price increase happens after the subtraction, so the old price is the one
            // charged.
            PlayerPrefs.SetFloat("kcupgradegen", PlayerPrefs.GetFloat("kcupgradegen") + 150);
            txtKcUpGen.text = "" + PlayerPrefs.GetFloat("kcupgradegen");


            // These three flags stop Start from rebuilding the default Gen, KcUpGrade and inforUI
            // records on later visits.
            PlayerPrefs.SetInt("daUpSoTienUp", 1);
            PlayerPrefs.SetInt("daxemQC", 1);
            PlayerPrefs.SetInt("daUpGen", 1);
        }
        else
        {
            // Insufficient balance: the dialog is shown and then hidden after 0.7 seconds by
            // delayActive. No PlayerPrefs value is changed on this path.
            dailogGems.gameObject.SetActive(true);
            StartCoroutine(delayActive());
            return;
        }

    }
    public void UpgradeGun()
    {

        // Gun upgrade adds 15 hp and 10 pow, spawns its effect at pos[1] and raises the price by
        // 100.
        if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") >= PlayerPrefs.GetFloat("kcupgradegun"))
        {
            float hp = PlayerPrefs.GetFloat("gunhp");
            float pow = PlayerPrefs.GetFloat("gunpow");
            PlayerPrefs.SetFloat("gunhp", hp + 15);
            PlayerPrefs.SetFloat("gunpow", pow + 10);
            txtHpGun.text = "" + PlayerPrefs.GetFloat("gunhp");
            txtPowGun.text = "" + PlayerPrefs.GetFloat("gunpow");


            GameObject a = Instantiate(effectUpgrade, pos[1].position, effectUpgrade.transform.rotation);
            Destroy(a, 0.8f);

            // The flags are written before the balance is charged here. All writes happen in this
            // same call, so the stored result is the same as in the other upgrade methods.
            PlayerPrefs.SetInt("daUpSoTienUp", 1);
            PlayerPrefs.SetInt("daxemQC", 1);

            PlayerPrefs.SetInt("daUpGun", 1);

            Debug.Log("kcupgradegun : " + PlayerPrefs.GetFloat("kcupgradegun"));
            // Example: a balance of 150 against a price of 150 gives k = 0. The balance is stored
            // as 0 and the price becomes 250, then the clamp below writes 0 again.
            float k = PlayerPrefs.GetFloat("soluongkimcuongmuagen") - PlayerPrefs.GetFloat("kcupgradegun");
            Debug.Log("k : " + k);
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", k);
            PlayerPrefs.SetFloat("kcupgradegun", PlayerPrefs.GetFloat("kcupgradegun") + 100);
            // The label shows the new price before the clamp runs; the clamp affects only the
            // balance.
            txtKcUpGun.text = "" + PlayerPrefs.GetFloat("kcupgradegun");
            if (k <= 0)
            {
                PlayerPrefs.SetFloat("soluongkimcuongmuagen", 0);
            }

        }
        else
        {



            dailogGems.gameObject.SetActive(true);
            StartCoroutine(delayActive());
            return;
        }

    }
    public void UpgradeBut()
    {

        // Butcher upgrade adds 20 hp and 10 pow, shows the unchanged speed, spawns at pos[2] and
        // raises the price by 100.
        if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") >= PlayerPrefs.GetFloat("kcupgradebut"))
        {
            float hp = PlayerPrefs.GetFloat("buthp");
            float pow = PlayerPrefs.GetFloat("butpow");
            PlayerPrefs.SetFloat("buthp", hp + 20);
            PlayerPrefs.SetFloat("butpow", pow + 10);

            txtHpBut.text = "" + PlayerPrefs.GetFloat("buthp");
            txtPowBut.text = "" + PlayerPrefs.GetFloat("butpow");
            txtSpdBut.text = "" + PlayerPrefs.GetFloat("butspd");
            GameObject a = Instantiate(effectUpgrade, pos[2].position, effectUpgrade.transform.rotation);
            Destroy(a, 0.8f);

            // Charged at the old price, then clamped; the guard keeps the result at zero or more.
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", PlayerPrefs.GetFloat("soluongkimcuongmuagen") - PlayerPrefs.GetFloat("kcupgradebut"));
            if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") <= 0)
            {
                PlayerPrefs.SetFloat("soluongkimcuongmuagen", 0);
            }
            PlayerPrefs.SetFloat("kcupgradebut", PlayerPrefs.GetFloat("kcupgradebut") + 100);
            txtKcUpBut.text = "" + PlayerPrefs.GetFloat("kcupgradebut");

            PlayerPrefs.SetInt("daUpBut", 1);
            PlayerPrefs.SetInt("daUpSoTienUp", 1);
            PlayerPrefs.SetInt("daxemQC", 1);

            PlayerPrefs.SetInt("daUpBut", 1);
        }
        else
        {

            dailogGems.gameObject.SetActive(true);
            StartCoroutine(delayActive());
            return;
        }

    }
    public void UpgradeBomb()
    {
        // Bomb upgrade changes only "powbomb" (+10). Example: a balance of 120 and a price of 50
        // leave 70, and the next price is 100.
        if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") >= PlayerPrefs.GetFloat("kcupgradebomb"))
        {
            float pow = PlayerPrefs.GetFloat("powbomb");
            PlayerPrefs.SetFloat("powbomb", pow + 10);

            txtPowBomb.text = "" + PlayerPrefs.GetFloat("powbomb");

            // Spawned at pos[3], the Bomb slot.
            GameObject a = Instantiate(effectUpgrade, pos[3].position, effectUpgrade.transform.rotation); Destroy(a, 0.8f);

            PlayerPrefs.SetFloat("soluongkimcuongmuagen", PlayerPrefs.GetFloat("soluongkimcuongmuagen") - PlayerPrefs.GetFloat("kcupgradebomb"));
            if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") <= 0)
            {
                PlayerPrefs.SetFloat("soluongkimcuongmuagen", 0);
            }


            // The price grows by 50 per bomb upgrade, less than the Gen step of 150.
            PlayerPrefs.SetFloat("kcupgradebomb", PlayerPrefs.GetFloat("kcupgradebomb") + 50);
            txtKcUpBomb.text = "" + PlayerPrefs.GetFloat("kcupgradebomb");

            PlayerPrefs.SetInt("daUpSoTienUp", 1);
            PlayerPrefs.SetInt("daxemQC", 1);
            PlayerPrefs.SetInt("daUpBomb", 1);
        }
        else
        {

            dailogGems.gameObject.SetActive(true);
            StartCoroutine(delayActive());
            return;
        }

    }
    /// <summary>
    /// Tanker upgrades only HP, +10 each; cost grows by 50.
    /// </summary>
    public void UpgradeTanker()
    {
        if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") >= PlayerPrefs.GetFloat("kcupgradetanker"))
        {
            float hp = PlayerPrefs.GetFloat("hptanker");
            PlayerPrefs.SetFloat("hptanker", hp + 10);

            txtHpTanker.text = "" + PlayerPrefs.GetFloat("hptanker");

            // Spawned at pos[4], the Tanker slot.
            GameObject a = Instantiate(effectUpgrade, pos[4].position, effectUpgrade.transform.rotation); Destroy(a, 0.8f);

            // Charged at the current price before that price is raised, as in the other upgrades.
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", PlayerPrefs.GetFloat("soluongkimcuongmuagen") - PlayerPrefs.GetFloat("kcupgradetanker"));
            if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") <= 0)
            {
                PlayerPrefs.SetFloat("soluongkimcuongmuagen", 0);
            }


            PlayerPrefs.SetFloat("kcupgradetanker", PlayerPrefs.GetFloat("kcupgradetanker") + 50);
            txtKcUpTanker.text = "" + PlayerPrefs.GetFloat("kcupgradetanker");

            PlayerPrefs.SetInt("daUpTanker", 1);
            PlayerPrefs.SetInt("daUpSoTienUp", 1);
            PlayerPrefs.SetInt("daxemQC", 1);
            PlayerPrefs.SetInt("daUpTanker", 1);
        }
        else
        {

            dailogGems.gameObject.SetActive(true);
            StartCoroutine(delayActive());
            return;
        }

    }
    public void UpgradeFlower()
    {
        // Flower upgrade raises only "luongmauhoisun" by 10, the value showPanelUpgrade puts in
        // the heal label. Its price grows by 50 and its effect spawns at pos[5].
        if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") >= PlayerPrefs.GetFloat("kcupgradeflower"))
        {

            // ---------------------------------------
            float heal = PlayerPrefs.GetFloat("luongmauhoisun");
            PlayerPrefs.SetFloat("luongmauhoisun", heal + 10);

            txtLuongHoiMauSunFlower.text = "" + PlayerPrefs.GetFloat("luongmauhoisun");
            GameObject a = Instantiate(effectUpgrade, pos[5].position, effectUpgrade.transform.rotation); Destroy(a, 0.8f);
            // Example: a balance of 90 and a price of 50 leave 40, and the next price is 100,
            // which 40 no longer covers.
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", PlayerPrefs.GetFloat("soluongkimcuongmuagen") - PlayerPrefs.GetFloat("kcupgradeflower"));
            if (PlayerPrefs.GetFloat("soluongkimcuongmuagen") <= 0)
            {
                PlayerPrefs.SetFloat("soluongkimcuongmuagen", 0);
            }


            PlayerPrefs.SetFloat("kcupgradeflower", PlayerPrefs.GetFloat("kcupgradeflower") + 50);
            txtKcUpFlower.text = "" + PlayerPrefs.GetFloat("kcupgradeflower");

            // Setting "daUpFlower" to 1 stops Start from rebuilding the default sun record with
            // its fixed constructor values.
            PlayerPrefs.SetInt("daUpFlower", 1);
            PlayerPrefs.SetInt("daUpSoTienUp", 1);
            PlayerPrefs.SetInt("daxemQC", 1);
            PlayerPrefs.SetInt("daUpFlower", 1);
        }
        else
        {

            dailogGems.gameObject.SetActive(true);
            StartCoroutine(delayActive());
            return;
        }

    }
    //----------------------------------
    // Setting
    public void Setting()
    {
        // The quit button is hidden while settings are open, so the quit panel cannot be opened
        // from behind the settings panel.
        panelSetting.SetActive(true);
        btnQuit.SetActive(false);

    }
    public void CloseSettingMussic()
    {
        // Reverses Setting: the panel is closed and the quit button is shown again.
        panelSetting.SetActive(false);
        btnQuit.SetActive(true);

    }
    public void OffSound()
    {
        // Volume 0 is passed to the shared AudioManager, and the buttons are set here directly. On
        // the next scene load, Awake sets them from checkS instead.
        AudioManager.instance.ChangeValueSound(0.0f);
        btnSoundOff.SetActive(true);
        btnSoundOn.SetActive(false);
        Debug.Log("offsound");
    }
    public void OnSound()
    {
        // Full volume is 1.0; the button pair is flipped so that only the On button shows.
        AudioManager.instance.ChangeValueSound(1.0f);
        btnSoundOff.SetActive(false);
        btnSoundOn.SetActive(true);
        Debug.Log("onsound");
    }
    public void OffMusic()
    {
        // Same pattern for music through ChangeValueMusic. The music buttons are independent of
        // the sound buttons.
        AudioManager.instance.ChangeValueMusic(0.0f);
        btnMusicOff.SetActive(true);
        btnMusicOn.SetActive(false);
        Debug.Log("offmusic");
    }
    public void OnMusic()
    {
        // Restores music volume to 1.0 and shows the On button.
        AudioManager.instance.ChangeValueMusic(1.0f);
        btnMusicOff.SetActive(false);
        btnMusicOn.SetActive(true);
        Debug.Log("onmusic");
    }
    //===================================
    public void ShowQuit()
    {
        // Only opens the confirmation; YQiut or NQiut resolves it.
        panelQiut.SetActive(true);
    }
    public void YQiut()
    {
        // Quitting runs as a coroutine so that the ad call gets a short delay before the
        // application closes.
        StartCoroutine(qiutgame());
    }
    IEnumerator qiutgame()
    {

        // Any exception from the ad call is swallowed so that quitting still goes ahead. C# does
        // not allow yield return inside a try block that has a catch clause, so the wait comes
        // after the try.
        try
        {
            MyAdvertisement.ShowFullWhenExit();

        }
        catch { }
        // A 0.75-second wait in scaled time, which relies on Start having set timeScale to 1.
        // Application.Quit has no effect in the Unity Editor.
        yield return new WaitForSeconds(0.75f);
        Application.Quit();
    }
    public void NQiut()
    {
        // Closes the confirmation without starting the exit coroutine.
        panelQiut.SetActive(false);
    }
    IEnumerator delayActive()
    {
        // Each failed upgrade starts its own copy of this coroutine, so after rapid taps the first
        // copy to finish hides the dialog.
        yield return new WaitForSeconds(0.7f);
        dailogGems.gameObject.SetActive(false);
    }
    //-----------------------------------------------------

    //Map level select
    public void NextLevel()
    {
        // dem is incremented first and then exactly one page block can match. Example: dem 4
        // becomes 5, which shows MapLv5 and its boss image and hides BtnNext. At dem 5 the call
        // makes it 6; no block matches, and the clamp below puts it back to 5 with the display
        // unchanged.
        dem = dem + 1;
        if (dem == 1)
        {

            dem = 1;
            // On page 1 only the forward button shows; pages 2 to 4 show both buttons, and page 5
            // shows only the back button.
            BtnPreview.SetActive(false);
            BtnNext.SetActive(true);
            MapLv1.SetActive(true);
            MapLv2.SetActive(false);
            MapLv3.SetActive(false);
            MapLv4.SetActive(false);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(true);
            imgBossMaplvl2.SetActive(false);
            imgBossMaplvl3.SetActive(false);
            imgBossMaplvl4.SetActive(false);
            imgBossMaplvl5.SetActive(false);
        }
        if (dem == 2)
        {

            dem = 2;
            BtnPreview.SetActive(true);
            BtnNext.SetActive(true);
            MapLv1.SetActive(false);
            MapLv2.SetActive(true);
            MapLv3.SetActive(false);
            MapLv4.SetActive(false);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(false);
            imgBossMaplvl2.SetActive(true);
            imgBossMaplvl3.SetActive(false);
            imgBossMaplvl4.SetActive(false);
            imgBossMaplvl5.SetActive(false);
        }
        if (dem == 3)
        {

            dem = 3;
            BtnPreview.SetActive(true);
            BtnNext.SetActive(true);
            MapLv1.SetActive(false);
            MapLv2.SetActive(false);
            MapLv3.SetActive(true);
            MapLv4.SetActive(false);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(false);
            imgBossMaplvl2.SetActive(false);
            imgBossMaplvl3.SetActive(true);
            imgBossMaplvl4.SetActive(false);
            imgBossMaplvl5.SetActive(false);
        }
        if (dem == 4)
        {

            dem = 4;
            BtnPreview.SetActive(true);
            BtnNext.SetActive(true);
            MapLv1.SetActive(false);
            MapLv2.SetActive(false);
            MapLv3.SetActive(false);
            MapLv4.SetActive(true);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(false);
            imgBossMaplvl2.SetActive(false);
            imgBossMaplvl3.SetActive(false);
            imgBossMaplvl4.SetActive(true);
            imgBossMaplvl5.SetActive(false);
        }
        if (dem == 5)
        {

            dem = 5;
            BtnPreview.SetActive(true);
            BtnNext.SetActive(false);
            MapLv1.SetActive(false);
            MapLv2.SetActive(false);
            MapLv3.SetActive(false);
            MapLv4.SetActive(false);
            MapLv5.SetActive(true);

            imgBossMaplvl1.SetActive(false);
            imgBossMaplvl2.SetActive(false);
            imgBossMaplvl3.SetActive(false);
            imgBossMaplvl4.SetActive(false);
            imgBossMaplvl5.SetActive(true);
        }
        // Keeps dem at the last page so that a later PreviewLevel steps to 4 rather than 5.
        if (dem > 5)
        {
            dem = 5;
        }
    }
    public void PreviewLevel()
    {
        // Decrement, then clamp at 1. Example: dem 2 becomes 1, which shows MapLv1 and hides
        // BtnPreview; at dem 1 the call leaves it at 1 and redraws page 1.
        dem = dem - 1;
        if (dem < 1)
        {
            dem = 1;
        }
        // No page-5 block is needed here, because with dem kept at most 5 the decrement yields at
        // most 4.
        if (dem == 1)
        {

            dem = 1;
            BtnPreview.SetActive(false);
            BtnNext.SetActive(true);
            MapLv1.SetActive(true);
            MapLv2.SetActive(false);
            MapLv3.SetActive(false);
            MapLv4.SetActive(false);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(true);
            imgBossMaplvl2.SetActive(false);
            imgBossMaplvl3.SetActive(false);
            imgBossMaplvl4.SetActive(false);
            imgBossMaplvl5.SetActive(false);
        }
        if (dem == 2)
        {

            dem = 2;
            BtnPreview.SetActive(true);
            BtnNext.SetActive(true);
            MapLv1.SetActive(false);
            MapLv2.SetActive(true);
            MapLv3.SetActive(false);
            MapLv4.SetActive(false);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(false);
            imgBossMaplvl2.SetActive(true);
            imgBossMaplvl3.SetActive(false);
            imgBossMaplvl4.SetActive(false);
            imgBossMaplvl5.SetActive(false);
        }
        if (dem == 3)
        {

            dem = 3;
            BtnPreview.SetActive(true);
            BtnNext.SetActive(true);
            MapLv1.SetActive(false);
            MapLv2.SetActive(false);
            MapLv3.SetActive(true);
            MapLv4.SetActive(false);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(false);
            imgBossMaplvl2.SetActive(false);
            imgBossMaplvl3.SetActive(true);
            imgBossMaplvl4.SetActive(false);
            imgBossMaplvl5.SetActive(false);
        }
        if (dem == 4)
        {

            dem = 4;
            BtnPreview.SetActive(true);
            BtnNext.SetActive(true);
            MapLv1.SetActive(false);
            MapLv2.SetActive(false);
            MapLv3.SetActive(false);
            MapLv4.SetActive(true);
            MapLv5.SetActive(false);
            imgBossMaplvl1.SetActive(false);
            imgBossMaplvl2.SetActive(false);
            imgBossMaplvl3.SetActive(false);
            imgBossMaplvl4.SetActive(true);
            imgBossMaplvl5.SetActive(false);
        }
    }
    //-------
    public void NextStage1()
    {
        // The chosen level is stored before the scene loads.
        PlayerPrefs.SetInt("levelSelect", 1);

        // Raises a missing or zero "levelUnlock" to 1. Example: 0 becomes 1, while 7 is left as 7.
        // Only this stage method writes that key.
        if (PlayerPrefs.GetInt("levelUnlock") <= 1)
        {
            PlayerPrefs.SetInt("levelUnlock", 1);
        }
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage2()
    {
        // Stages 2 to 50 share one pattern: save the level number under "levelSelect" and load
        // "scenedemo", with no change to "levelUnlock". Each button must call the method whose
        // number matches its level.
        PlayerPrefs.SetInt("levelSelect", 2);
        Debug.Log("@@");
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage3()
    {
        PlayerPrefs.SetInt("levelSelect", 3);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage4()
    {
        PlayerPrefs.SetInt("levelSelect", 4);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage5()
    {
        PlayerPrefs.SetInt("levelSelect", 5);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage6()
    {
        PlayerPrefs.SetInt("levelSelect", 6);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage7()
    {
        PlayerPrefs.SetInt("levelSelect", 7);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage8()
    {
        PlayerPrefs.SetInt("levelSelect", 8);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage9()
    {
        PlayerPrefs.SetInt("levelSelect", 9);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage10()
    {
        PlayerPrefs.SetInt("levelSelect", 10);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage11()
    {
        PlayerPrefs.SetInt("levelSelect", 11);
        Debug.Log("@@");
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage12()
    {
        PlayerPrefs.SetInt("levelSelect", 12);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage13()
    {
        PlayerPrefs.SetInt("levelSelect", 13);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage14()
    {
        PlayerPrefs.SetInt("levelSelect", 14);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage15()
    {
        PlayerPrefs.SetInt("levelSelect", 15);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage16()
    {
        PlayerPrefs.SetInt("levelSelect", 16);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage17()
    {
        PlayerPrefs.SetInt("levelSelect", 17);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage18()
    {
        PlayerPrefs.SetInt("levelSelect", 18);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage19()
    {
        PlayerPrefs.SetInt("levelSelect", 19);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage20()
    {
        PlayerPrefs.SetInt("levelSelect", 20);
        Debug.Log("@@");
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage21()
    {
        PlayerPrefs.SetInt("levelSelect", 21);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage22()
    {
        PlayerPrefs.SetInt("levelSelect", 22);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage23()
    {
        PlayerPrefs.SetInt("levelSelect", 23);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage24()
    {
        PlayerPrefs.SetInt("levelSelect", 24);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage25()
    {
        PlayerPrefs.SetInt("levelSelect", 25);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage26()
    {
        PlayerPrefs.SetInt("levelSelect", 26);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage27()
    {
        PlayerPrefs.SetInt("levelSelect", 27);
        Debug.Log("@@");
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage28()
    {
        PlayerPrefs.SetInt("levelSelect", 28);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage29()
    {
        PlayerPrefs.SetInt("levelSelect", 29);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage30()
    {
        PlayerPrefs.SetInt("levelSelect", 30);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage31()
    {
        PlayerPrefs.SetInt("levelSelect", 31);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage32()
    {
        PlayerPrefs.SetInt("levelSelect", 32);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage33()
    {
        PlayerPrefs.SetInt("levelSelect", 33);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage34()
    {
        PlayerPrefs.SetInt("levelSelect", 34);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage35()
    {
        PlayerPrefs.SetInt("levelSelect", 35);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage36()
    {
        PlayerPrefs.SetInt("levelSelect", 36);
        Debug.Log("@@");
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage37()
    {
        PlayerPrefs.SetInt("levelSelect", 37);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage38()
    {
        PlayerPrefs.SetInt("levelSelect", 38);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage39()
    {
        PlayerPrefs.SetInt("levelSelect", 39);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage40()
    {
        PlayerPrefs.SetInt("levelSelect", 40);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage41()
    {
        PlayerPrefs.SetInt("levelSelect", 41);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage42()
    {
        PlayerPrefs.SetInt("levelSelect", 42);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage43()
    {
        PlayerPrefs.SetInt("levelSelect", 43);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage44()
    {
        PlayerPrefs.SetInt("levelSelect", 44);
        SceneManager.LoadScene("scenedemo");
    }

    public void NextStage45()
    {
        PlayerPrefs.SetInt("levelSelect", 45);
        Debug.Log("@@");
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage46()
    {
        PlayerPrefs.SetInt("levelSelect", 46);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage47()
    {
        PlayerPrefs.SetInt("levelSelect", 47);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage48()
    {
        PlayerPrefs.SetInt("levelSelect", 48);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage49()
    {
        PlayerPrefs.SetInt("levelSelect", 49);
        SceneManager.LoadScene("scenedemo");
    }
    public void NextStage50()
    {
        // Highest stage; the value matches the last lock overlay, unlock50.
        PlayerPrefs.SetInt("levelSelect", 50);
        SceneManager.LoadScene("scenedemo");
    }
}
