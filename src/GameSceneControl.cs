/*
 * Runs one battle scene: it spawns the player's units when their buttons are pressed, adds
 * currency over time, spawns enemies on a repeating timer and places a boss on every fifth level.
 * It ends the battle with a win or loss screen and then returns to the map scene. Awake loads
 * currency and counters from PlayerPrefs and starts the level-setup and boss coroutines, and Start
 * resets the per-battle flags and starts the enemy loop. Each unit type follows the same path: an
 * Install method checks currency and the unit cap, a create coroutine spends, spawns and counts
 * down a cooldown overlay, and a ReTurn coroutine makes the button usable again. The fields numKC,
 * numPlayer and the ischoose flags are shared between Update, these coroutines and
 * setSoluongplayer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameSceneControl : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it holds the most recently awakened controller and gives other components a
    /// static route to this scene's object.
    /// </summary>
    public static GameSceneControl instance;

	/// <summary>
	/// Each imgWaitReset image is the cooldown overlay of one unit button. It is shown when that
	/// unit spawns, its fillAmount counts down from 1 to 0, and the matching ReTurn coroutine hides
	/// it again.
	/// </summary>
	public Image imgWaitResetButcher;
    /// <summary>
    /// Each imgCreate image is the clickable face of a unit button. Its raycastTarget is switched
    /// off during the cooldown so clicks pass through it, and the ReTurn coroutine switches it back
    /// on.
    /// </summary>
    public Image imgCreateButcher;

    public Image imgWaitResetGunner;
    public Image imgCreateGunner;

    public Image imgWaitResetGeneral;
    public Image imgCreateGeneral;

    public Image imgWaitResetBomb;
    public Image imgCreateBomb;

    public Image imgWaitResetTanker;
    public Image imgCreateTanker;


     public Image imgWaitResetSunFlower;
    public Image imgCreateSunFlower;


    /// <summary>
    /// Unit prefabs spawned by the create coroutines. Butcher's rotation is also the spawn rotation
    /// for the general, gunner, tanker and flower units; only the bomb uses its own prefab
    /// rotation.
    /// </summary>
    public GameObject butcher;
    public GameObject bomb;
    public GameObject general;
    public GameObject gunner;
    public GameObject tanker;
    public GameObject flower;

    /// <summary>
    /// Spawn points for player units. The create coroutines pick index 0 or 1 at random, so at
    /// least two entries are needed.
    /// </summary>
    public Transform[] posStartPlayer;


    /// <summary>
    /// Ready flags, one per unit type; true means that unit can spawn. A create coroutine clears
    /// its flag before its first yield, so a second press during the cooldown does nothing and
    /// charges nothing.
    /// </summary>
    public bool ischoosebutcher;
    public bool ischoosegunner;
    public bool ischoosegeneral;
    public bool ischoosebomb;
    public bool ischoosetanker;
    public bool ischoosesunflower;

    public Text txtGen;
    public Text txtGun;
    public Text txtBut;
    public Text txtBomb;
    public Text txtTanker;
    public Text txtFlower;
     public Text txtnumPlayer;

	/// <summary>
	/// txtnumKC mirrors numKC, and txtnumKCbuyGen mirrors numKCbuyGeneral; every change to either
	/// field is followed by a text update.
	/// </summary>
	public Text txtnumKC;
	public Text txtnumKCbuyGen;
	/// <summary>
	/// Main currency for every unit except the general. Awake loads it from the tongsokimcuong key,
	/// and Update raises it by 500 every timewaiting seconds; this class does not write it back to
	/// PlayerPrefs.
	/// </summary>
	public float numKC;
	/// <summary>
	/// Separate currency used only by the general. Each purchase writes the new value back to the
	/// soluongkimcuongmuagen key at once.
	/// </summary>
	public float numKCbuyGeneral;
	/// <summary>
	/// Count of player units as this class tracks it: raised by each spawn, clamped at
	/// soluongplayer and lowered by setSoluongplayer.
	/// </summary>
	public float numPlayer;
	/// <summary>
	/// Seconds accumulated since the last currency payout; Update compares it with timewaiting,
	/// which Start sets to 3.5.
	/// </summary>
	float delaytime;
	float timewaiting;
    public GameObject imgWin;
    public GameObject imgLose;
    /// <summary>
    /// Enemy and boss spawn points. InstallEnemy uses index 0 or 1, and createMiniBoss always uses
    /// index 1.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// Enemy prefabs. InstallEnemy picks indexes 1 to 14, so the array needs at least 15 entries.
    /// </summary>
    public GameObject[] enemy;
    public GameObject miniBoss1;
    public GameObject miniBoss2;
    public GameObject miniBoss3m;
    public GameObject miniBoss4;
    public GameObject miniBoss5;

    public GameObject Boss1;
    public GameObject Boss2;
    public GameObject Boss3;
    public GameObject Boss4;
    public GameObject Boss5;

    /// <summary>
    /// effectInstall is used for the general and the level-5 and level-10 bosses. effectInstall2 is
    /// used for every other spawn. Each spawned effect is destroyed after 0.7 s or 1 s.
    /// </summary>
    public GameObject effectInstall;
    public GameObject effectInstall2;
    public GameObject effectNoBomb;
    public GameObject effectFireDragon;

	//khoa lenh install enemy
	public bool khoaInstallEnemy;
	public bool khoaInstall;
	/// <summary>
	/// Update polls checkWin, clears it and starts Win, so setting it once ends the battle once.
	/// </summary>
	public bool checkWin;
	public bool checkLoss;

    public GameObject panelPause;

    /// <summary>
    /// Boss prefabs by tier. createMiniBoss uses miniBoss[0..4] on levels 5, 15, 25, 35 and 45, and
    /// Boss[0..4] on levels 10, 20, 30, 40 and 50, so each array is indexed up to 4.
    /// </summary>
    public GameObject[] miniBoss;
    public Transform[] posMiniBoss;
    public GameObject[] Boss;
    public Transform[] posBoss;

    /// <summary>
    /// Cap on numPlayer. Start sets it to 30, overriding any Inspector value. The Install gates and
    /// the clamps in the create coroutines all compare against it.
    /// </summary>
    public int soluongplayer;
    /// <summary>
    /// Spawn point used only for the bomb unit. The bomb's install effect still appears at a random
    /// posStartPlayer point.
    /// </summary>
    public Transform posBomb;

    private void Awake()
    {
        // Assigned in Awake, which Unity runs before any Start in the scene, so Start methods of
        // other components can already read the static reference.
        instance = this;
         // Both coroutines wait before reading the level keys: 0.1 s in KhoiTaoQuaivaPlayer and
         // 0.5 s in createMiniBoss.
         StartCoroutine(KhoiTaoQuaivaPlayer());
         StartCoroutine(createMiniBoss());

       
          // These texts are display-only values read straight from PlayerPrefs; a missing key
          // reads as 0.
          txtGen.text = "" + PlayerPrefs.GetFloat("kcgen");
        txtGun.text = "" + PlayerPrefs.GetFloat("kcgun");
        txtBomb.text = "" + PlayerPrefs.GetFloat("kcbomb");
        txtBut.text = "" + PlayerPrefs.GetFloat("kcbut");
        txtTanker.text = "" + PlayerPrefs.GetFloat("kctanker");
        txtFlower.text = "" + PlayerPrefs.GetFloat("kcflower");
         txtnumPlayer.text = "" + PlayerPrefs.GetFloat("soluongplayer");

         txtnumKCbuyGen.text = "" + PlayerPrefs.GetFloat("soluongkimcuongmuagen");
         txtnumKC.text = "" + PlayerPrefs.GetFloat("tongsokimcuong");
         
         // The working values come from the same keys as the texts above, so display and state
         // agree when the battle opens.
         numKC =  PlayerPrefs.GetFloat("tongsokimcuong");
         numKCbuyGeneral =  PlayerPrefs.GetFloat("soluongkimcuongmuagen");
        numPlayer = PlayerPrefs.GetFloat("soluongplayer");
    }

    // Start is called before the first frame update
    void Start()
    {
        
		// Time.timeScale persists across scene loads. Setting sets it to 0, and Exit loads another
		// scene without restoring it, so the battle sets it back to 1 here.
		Time.timeScale = 1;
       
         // This overrides the serialized value. With 30 as the cap, the Install gates accept a
         // spawn while numPlayer is 29 or less.
         soluongplayer = 30;
		// Every unit starts ready, so each button works on the first frame.
		ischoosebutcher = true;
		ischoosegunner = true;
		ischoosebomb = true;
		ischoosegeneral = true;
		ischoosetanker = true;
        ischoosesunflower = true;
        // Currency payout period in seconds, read by Update.
        timewaiting = 3.5f;
        // Clearing both lock flags lets InstallEnemy spawn from the start of the battle. Clearing
        // the result flags keeps a stale request from ending the battle early.
        khoaInstallEnemy = false;
        khoaInstall = false;
        checkWin = false;
        checkLoss = false;
        // The loop starts a fresh copy of itself each cycle and keeps running until the scene
        // unloads; see createEnemy for its timing.
        StartCoroutine(createEnemy());
       
    }

    // Update is called once per frame
    void Update()
    {
		// Time.deltaTime is scaled time, so no currency accrues while Setting has paused the game.
		delaytime += Time.deltaTime;
		if (delaytime > timewaiting)
		{
			// Resetting to 0 drops the overshoot. At 60 fps the threshold is crossed on the first
			// frame past 3.5 s, and the extra fraction of a frame is discarded, so payouts land
			// slightly later than every 3.5 s.
			delaytime = 0;
			numKC += 500;
            txtnumKC.text = "" + numKC;
		}
        // Moves the one-shot request into the lasting khoaInstall lock. Clearing the request means
        // this block runs once per request.
        if (khoaInstallEnemy == true)
        {
            khoaInstallEnemy = false;
            khoaInstall = true;
            Debug.Log("Khoa install enemy");
        }
        // Clearing the flag before starting Win keeps the next frame from starting Win a second
        // time.
        if(checkWin == true)
        {
            checkWin = false;
            StartCoroutine(Win());
        }
    }
    //tao tuong
    public void InstallGeneral()
    {
        // The general is paid from numKCbuyGeneral, not numKC. The gate requires 300 of it and a
        // free slot under the cap. If the general is still cooling down, createGeneral returns
        // without charging.
        if(numKCbuyGeneral >= 300 && numPlayer < soluongplayer)
        {
            StartCoroutine(createGeneral());
        }
        else
        {
            return;
        }
    }

    public IEnumerator createGeneral()
    {
        // Only a ready general spawns. Otherwise the coroutine ends at once and nothing is charged
        // or counted.
        if (ischoosegeneral == true)
        {
            numKCbuyGeneral -= 300;
            // The key is saved at once, so the spend persists even if the battle is left before it
            // ends.
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", numKCbuyGeneral);
            txtnumKCbuyGen.text = "" + numKCbuyGeneral;
            numPlayer += 1f;
            // Keeps the unit count at soluongplayer (30) or below, matching the gate in the Install
            // methods.
            if(numPlayer>=soluongplayer){
                numPlayer = soluongplayer;
            }
            txtnumPlayer.text = "" + numPlayer;
            // The coroutine runs without pausing up to its first yield, so clearing the flag here
            // blocks a second purchase in the same frame.
            ischoosegeneral = false;
            imgWaitResetGeneral.gameObject.SetActive(true);
            Debug.Log("tao butcher");
            // Random.RandomRange with int arguments excludes the upper bound, so k is 0 or 1. The
            // same k places both the effect and the unit.
            int k = Random.RandomRange(0, 2);
            
            // The effect uses the effectInstall prefab with effectInstall2's rotation and is
            // destroyed after 0.7 s.
            GameObject effectInstallQuai = Instantiate(effectInstall, posStartPlayer[k].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai,0.7f);

            GameObject objGeneral = Instantiate(general, posStartPlayer[k].position, butcher.transform.rotation);
            // With raycasts disabled, the button ignores clicks until ReTurnGeneral restores them.
            imgCreateGeneral.raycastTarget = false;
            // The cooldown is 180 ticks of 0.1 s, about 18 s. fillAmount reads 179/180 ≈ 0.994
            // after the first tick and 0 after the last. WaitForSeconds uses scaled time, so the
            // countdown halts while the game is paused.
            float dem = 180;
            float time = 180;
            while(dem>0){
                dem--;
                imgWaitResetGeneral.fillAmount = dem / time;
                yield return new WaitForSeconds(0.1f);
            }
            // The loop exits only with dem at 0, so this branch is always taken and hands over to
            // ReTurnGeneral.
            if(dem<=0)
            {
                dem = 0;
                StartCoroutine(ReTurnGeneral());
            }
        }
    }
     /// <summary>
     /// Ends the cooldown after one more 0.1 s. It marks the general ready, hides the overlay and
     /// makes the button clickable again.
     /// </summary>
     public IEnumerator ReTurnGeneral()
    {
        yield return new WaitForSeconds(0.1f);
        ischoosegeneral = true;
		imgWaitResetGeneral.gameObject.SetActive(false);
        imgCreateGeneral.raycastTarget = true;
    }

	//tao gunner
	   public void InstallGunner()
    {
        // The gate checks the 150 that createGunner deducts, so numKC never goes negative.
        if(numKC>=150 && numPlayer < soluongplayer)
        {
            // StartCoroutine runs createGunner at once up to its first yield, so the charge
            // happens in this same call, right after the gate.
            StartCoroutine(createGunner());
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// Same path as createGeneral, but it charges 150 from numKC and uses a 90-tick cooldown.
    /// </summary>
    public IEnumerator createGunner()
    {
        if (ischoosegunner == true)
        {
            numKC -= 150;
            txtnumKC.text = "" + numKC;
            numPlayer += 1f;
            if(numPlayer>=soluongplayer){
                numPlayer = soluongplayer;
            }
            txtnumPlayer.text = "" + numPlayer;
            ischoosegunner = false;
            imgWaitResetGunner.gameObject.SetActive(true);
            int k = Random.RandomRange(0, 2);
            
            // Unlike the general, the gunner's effect uses the effectInstall2 prefab.
            GameObject effectInstallQuai = Instantiate(effectInstall2, posStartPlayer[k].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai,0.7f);

            GameObject objGunner = Instantiate(gunner, posStartPlayer[k].position, butcher.transform.rotation);
            imgCreateGunner.raycastTarget = false;
            // 90 ticks of 0.1 s is about 9 s; after 45 ticks the overlay reads 45/90 = 0.5.
            float dem = 90;
            float time = 90;
            while(dem>0){
                dem--;
                imgWaitResetGunner.fillAmount = dem / time;
                yield return new WaitForSeconds(0.1f);
            }
            if(dem<=0)
            {
                dem = 0;
                StartCoroutine(ReTurnGunner());
            }
        }
    }
     /// <summary>
     /// Restores the gunner's ready flag, overlay and button raycasts after a final 0.1 s.
     /// </summary>
     public IEnumerator ReTurnGunner()
    {
        yield return new WaitForSeconds(0.1f);
        ischoosegunner = true;
		imgWaitResetGunner.gameObject.SetActive(false);
        imgCreateGunner.raycastTarget = true;
    }

	//tao butcher
	 public void InstallButcher()
    {
        // The gate and the charge are both 100, so a successful purchase leaves numKC at 0 or
        // more; with 130 available, the player ends at 30.
        if(numKC>=100 && numPlayer < soluongplayer)
        {
            StartCoroutine(createButcher());
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// Butcher cooldown is 70 ticks, about 7 s.
    /// </summary>
    public IEnumerator createButcher()
    {
        if (ischoosebutcher == true)
        {
            // The charge runs before the first yield, in the same call as the gate check.
            numKC -= 100;
            txtnumKC.text = "" + numKC;

            numPlayer += 1f;
            if(numPlayer>=soluongplayer){
                numPlayer = soluongplayer;
            }
            txtnumPlayer.text = "" + numPlayer;

            ischoosebutcher = false;
            imgWaitResetButcher.gameObject.SetActive(true);
            int k = Random.RandomRange(0, 2);
            
            GameObject effectInstallQuai = Instantiate(effectInstall2, posStartPlayer[k].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai,0.7f);

            GameObject objBut = Instantiate(butcher, posStartPlayer[k].position, butcher.transform.rotation);
            imgCreateButcher.raycastTarget = false;
            // After 35 of the 70 ticks, fillAmount reads 35/70 = 0.5.
            float dem = 70;
            float time = 70;
            while(dem>0){
                dem--;
                imgWaitResetButcher.fillAmount = dem / time;
                yield return new WaitForSeconds(0.1f);
            }
            if(dem<=0)
            {
                dem = 0;
                StartCoroutine(ReTurnButcher());
            }
        }
    }
     /// <summary>
     /// Restores the butcher's ready flag, overlay and button raycasts after a final 0.1 s.
     /// </summary>
     public IEnumerator ReTurnButcher()
    {
        yield return new WaitForSeconds(0.1f);
        ischoosebutcher = true;
		imgWaitResetButcher.gameObject.SetActive(false);
        imgCreateButcher.raycastTarget = true;
    }

    //bomb
     public void InstallBomb()
    {
        // The gate requires 100 in numKC, while createBomb charges 50; with 120 available, the
        // player ends at 70.
        if(numKC>=100 && numPlayer < soluongplayer)
        {
            StartCoroutine(createBomb());
        }
        else
        {
            return;
        }
    }

    public IEnumerator createBomb()
    {
        // A press during the cooldown passes the gate but stops here, so nothing is charged.
        if   (ischoosebomb == true)
        {
            numKC -= 50;
            txtnumKC.text = "" + numKC;
            numPlayer += 1f;
            if(numPlayer>=soluongplayer){
                numPlayer = soluongplayer;
            }
            txtnumPlayer.text = "" + numPlayer;
            ischoosebomb = false;
            imgWaitResetBomb.gameObject.SetActive(true);
            int k = Random.RandomRange(0, 2);
            
            GameObject effectInstallQuai = Instantiate(effectInstall2, posStartPlayer[k].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai,0.7f);

            // The bomb unit spawns at posBomb with its own prefab rotation, while its effect uses
            // the random posStartPlayer point k.
            GameObject objBomb = Instantiate(bomb, posBomb.position, bomb.transform.rotation);
            imgCreateBomb.raycastTarget = false;
            // 60 ticks of 0.1 s, about 6 s.
            float dem = 60;
            float time = 60;
            while(dem>0){
                dem--;
                imgWaitResetBomb.fillAmount = dem / time;
                yield return new WaitForSeconds(0.1f);
            }
            if(dem<=0)
            {
                dem = 0;
                StartCoroutine(ReTurnBomb());
            }
        }
    }
     /// <summary>
     /// Restores the bomb's ready flag, overlay and button raycasts after a final 0.1 s.
     /// </summary>
     public IEnumerator ReTurnBomb()
    {
        yield return new WaitForSeconds(0.1f);
        ischoosebomb = true;
		imgWaitResetBomb.gameObject.SetActive(false);
        imgCreateBomb.raycastTarget = true;
    }


    //tankerzombie
     public void InstallTanker()
    {
        // Same 100 gate and 50 charge as the bomb.
        if(numKC>=100 && numPlayer < soluongplayer)
        {
            StartCoroutine(createTanker());
        }
        else
        {
            return;
        }
    }

    public IEnumerator createTanker()
    {
        if (ischoosetanker == true)
        {
            numKC -= 50;
            txtnumKC.text = "" + numKC;
            numPlayer += 1f;
            if(numPlayer>=soluongplayer){
                numPlayer = soluongplayer;
            }
            txtnumPlayer.text = "" + numPlayer;
            ischoosetanker = false;
            imgWaitResetTanker.gameObject.SetActive(true);
            int k = Random.RandomRange(0, 2);
            
            GameObject effectInstallQuai = Instantiate(effectInstall2, posStartPlayer[k].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai,0.7f);

            GameObject objTanker = Instantiate(tanker, posStartPlayer[k].position, butcher.transform.rotation);
            imgCreateTanker.raycastTarget = false;
            // 50 ticks of 0.1 s, about 5 s.
            float dem = 50;
            float time = 50;
            while(dem>0){
                dem--;
                imgWaitResetTanker.fillAmount = dem / time;
                yield return new WaitForSeconds(0.1f);
            }
            if(dem<=0)
            {
                dem = 0;
                StartCoroutine(ReTurnTanker());
            }
        }
    }
     /// <summary>
     /// Restores the tanker's ready flag, overlay and button raycasts after a final 0.1 s.
     /// </summary>
     public IEnumerator ReTurnTanker()
    {
        yield return new WaitForSeconds(0.1f);
        ischoosetanker = true;
		imgWaitResetTanker.gameObject.SetActive(false);
        imgCreateTanker.raycastTarget = true;
    }




    //sunflowerzombie
     public void InstallSunFlower()
    {
        // Same 100 gate and 50 charge as the bomb and tanker.
        if(numKC >=100 && numPlayer < soluongplayer)
        {
            StartCoroutine(createSunFlower());
        }
        else
        {
            return;
        }
    }

    public IEnumerator createSunFlower()
    {
        if (ischoosesunflower == true)
        {
            numKC -= 50;
            txtnumKC.text = "" + numKC;
            numPlayer += 1f;
            if(numPlayer>=soluongplayer){
                numPlayer = soluongplayer;
            }
            txtnumPlayer.text = "" + numPlayer;
            ischoosesunflower = false;
            imgWaitResetSunFlower.gameObject.SetActive(true);
            int k = Random.RandomRange(0, 2);
            
            GameObject effectInstallQuai = Instantiate(effectInstall2, posStartPlayer[k].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai,0.7f);

            GameObject objFlower = Instantiate(flower, posStartPlayer[k].position, butcher.transform.rotation);
            imgCreateSunFlower.raycastTarget = false;
            // 40 ticks of 0.1 s, about 4 s, the shortest cooldown in this class.
            float dem = 40;
            float time = 40;
            while(dem>0){
                dem--;
                imgWaitResetSunFlower.fillAmount = dem / time;
                yield return new WaitForSeconds(0.1f);
            }
            if(dem<=0)
            {
                dem = 0;
                StartCoroutine(ReTurnSunFlower());
            }
        }
    }
     /// <summary>
     /// Restores the sunflower's ready flag, overlay and button raycasts after a final 0.1 s.
     /// </summary>
     public IEnumerator ReTurnSunFlower()
    {
        yield return new WaitForSeconds(0.1f);
        ischoosesunflower = true;
		imgWaitResetSunFlower.gameObject.SetActive(false);
        imgCreateSunFlower.raycastTarget = true;
    }



    /// <summary>
    /// Applies level progress, plays the win sound, shows the win panel and an ad, and returns to
    /// the map scene after about 2 s in total: 1.5 s here plus 0.5 s in returnMapSelect.
    /// </summary>
    public IEnumerator Win()
    {
        Debug.Log("level unlock truoc khi win : " + PlayerPrefs.GetInt("levelUnlock"));
        // Progress advances only when the played level is the newest unlocked one or beyond. With
        // levelUnlock 3 and levelSelect 3, levelUnlock becomes 4 and levelSelect follows it to 4.
        // Replaying level 2 with levelUnlock 3 leaves both unchanged.
        if (PlayerPrefs.GetInt("levelSelect") > PlayerPrefs.GetInt("levelUnlock") || PlayerPrefs.GetInt("levelSelect") == PlayerPrefs.GetInt("levelUnlock"))
        {
            PlayerPrefs.SetInt("levelUnlock", (PlayerPrefs.GetInt("levelUnlock") + 1));
            // This reads levelUnlock after the line above has raised it, so levelSelect receives
            // the new value.
            PlayerPrefs.SetInt("levelSelect", (PlayerPrefs.GetInt("levelUnlock")));
            // Both health keys grow by 300 for each newly cleared level.
            PlayerPrefs.SetFloat("healthhome", (PlayerPrefs.GetFloat("healthhome") + 300));
            PlayerPrefs.SetFloat("healthenemy", (PlayerPrefs.GetFloat("healthenemy") + 300));
            PlayerPrefs.SetInt("daxemQC", 1);
        }

        Debug.Log("level unlock sau khi win : " + PlayerPrefs.GetInt("levelUnlock"));

        // Once daxemQC is 1, this bonus of 50 is paid on every later win, replays included. The
        // numKCbuyGeneral field is not updated here; the next Awake picks up the new key value.
        if (PlayerPrefs.GetInt("daxemQC") == 1)
        {
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", (PlayerPrefs.GetFloat("soluongkimcuongmuagen") + 50));
        }
        AudioManager.instance.PlaySound(AudioSound.win);
        AudioManager.instance.ChangeValueSound(0);
        imgWin.gameObject.SetActive(true);
        //show qc
        try
        {
            // Any exception from the ad call is swallowed, so the wait and the return to the map
            // scene still happen.
            MyAdvertisement.ShowFullNormal();
        }
        catch
        {

        }
        yield return new WaitForSeconds(1.5f);
        StartCoroutine(returnMapSelect());
    }

    /// <summary>
    /// Shared by Win and Loss. LoadScene by name succeeds only if a scene with exactly this name is
    /// included in the build.
    /// </summary>
    IEnumerator returnMapSelect()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("LoadingMapSlecet");
    }

    /// <summary>
    /// Same end sequence as Win, but it changes no PlayerPrefs keys, so a lost level keeps the
    /// saved progress.
    /// </summary>
    public IEnumerator Loss()
    {
        AudioManager.instance.PlaySound(AudioSound.die);
        AudioManager.instance.ChangeValueSound(0);
        imgLose.gameObject.SetActive(true);
        //show qc
        try
        {
            MyAdvertisement.ShowFullNormal();
        }
        catch
        {

        }
        yield return new WaitForSeconds(1.5f);
        StartCoroutine(returnMapSelect());
    }
     public void CloseSetting()
    {
        // Restoring normal time resumes Update's currency timer and every WaitForSeconds wait in
        // this class.
        Time.timeScale = 1f;
        panelPause.SetActive(false);
    }

    public void Setting()
    {
        // With timeScale at 0, scaled time stops. Currency income, cooldowns, the enemy loop and
        // the end-of-battle delays all halt until CloseSetting runs.
        Time.timeScale = 0f;
        panelPause.SetActive(true);
    }
    public void Exit()
    {
        // Leaves without a result and without restoring timeScale; Start sets it back to 1 when
        // this battle scene loads again.
        SceneManager.LoadScene("LoadingMapSlecet");

    }
    IEnumerator createEnemy()
    {
          // One cycle of the spawn loop: a 0.2 s wait, then 6 to 9 steps of 0.3 s, a spawn request
          // and another 0.3 s. With 6 steps a cycle takes 2.3 s, and with 9 it takes 3.2 s.
          yield return new WaitForSeconds(0.2f);
        float delay = 0;
        // With int arguments the upper bound is excluded, so time is 6 to 9; it is stored as a
        // float.
        float time = Random.RandomRange(6, 10);
        while (delay < time)
        {
            delay++;
            yield return new WaitForSeconds(0.3f);
        }
        // The loop exits only with delay at or above time, so this branch is always taken.
        if (delay >= time)
        {
            delay = 0;
            time = 0;
            // InstallEnemy runs as its own coroutine, so its 0.1 s wait does not hold up this
            // loop. Once khoaInstall is set it spawns nothing, but the loop keeps cycling.
            StartCoroutine(InstallEnemy());
            yield return new WaitForSeconds(0.3f);
            //tiep tuc
            StartCoroutine(createEnemy());
        }
    }
    IEnumerator createMiniBoss()
    {
        // Waits 0.5 s, then spawns at pos[1] the boss for every milestone that matches levelUnlock
        // or levelSelect. The checks are independent, so levelUnlock 10 with levelSelect 5 spawns
        // both miniBoss[0] and Boss[0].
        yield return new WaitForSeconds(0.5f);
        if (PlayerPrefs.GetInt("levelUnlock") == 5 || PlayerPrefs.GetInt("levelSelect") == 5)
        {
          

            // Levels 5 and 10 use effectInstall destroyed after 1 s; the later milestones use
            // effectInstall2 destroyed after 0.7 s.
            GameObject objBoss = Instantiate(miniBoss[0], pos[1].position, miniBoss[0].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall, pos[1].position, effectInstall.transform.rotation);
            Destroy(effectInstallQuai, 1f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 10 || PlayerPrefs.GetInt("levelSelect") == 10)
        {

            GameObject objBoss = Instantiate(Boss[0], pos[1].position, Boss[0].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall, pos[1].position, effectInstall.transform.rotation);
            Destroy(effectInstallQuai, 1f);
        }

        if (PlayerPrefs.GetInt("levelUnlock") == 15 || PlayerPrefs.GetInt("levelSelect") == 15)
        {

            GameObject objBoss = Instantiate(miniBoss[1], pos[1].position, miniBoss[1].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 20 || PlayerPrefs.GetInt("levelSelect") == 20)
        {

            GameObject objBoss = Instantiate(Boss[1], pos[1].position, Boss[1].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 25 || PlayerPrefs.GetInt("levelSelect") == 25)
        {

            GameObject objBoss = Instantiate(miniBoss[2], pos[1].position, miniBoss[2].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 30 || PlayerPrefs.GetInt("levelSelect") == 30)
        {

            GameObject objBoss = Instantiate(Boss[2], pos[1].position, Boss[2].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 35 || PlayerPrefs.GetInt("levelSelect") == 35)
        {

            GameObject objBoss = Instantiate(miniBoss[3], pos[1].position, miniBoss[3].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 40 || PlayerPrefs.GetInt("levelSelect") == 40)
        {

            GameObject objBoss = Instantiate(Boss[3], pos[1].position, Boss[3].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 45 || PlayerPrefs.GetInt("levelSelect") == 45)
        {

            GameObject objBoss = Instantiate(miniBoss[4], pos[1].position, miniBoss[4].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 50 || PlayerPrefs.GetInt("levelSelect") == 50)
        {

            GameObject objBoss = Instantiate(Boss[4], pos[1].position, Boss[4].transform.rotation);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[1].position, effectInstall2.transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
        }
    }

    // tao quai
    public IEnumerator InstallEnemy()
    {
        // The lock is checked before the 0.1 s wait, so a lock set during that wait does not stop
        // the spawn already in progress.
        if (khoaInstall == false)
        {
            // Both upper bounds are excluded: k is 0 or 1 and picks the spawn point, and k1 is 1
            // to 14 and picks the enemy prefab.
            int k = Random.Range(0, 2);
            int k1 = Random.Range(1, 15);
            yield return new WaitForSeconds(0.1f);
            GameObject effectInstallQuai = Instantiate(effectInstall2, pos[k].position, effectInstall2.transform.rotation);
            GameObject objenemy = Instantiate(enemy[k1], pos[k].position, enemy[k1].transform.rotation);
            Destroy(effectInstallQuai, 0.7f);
            k = -1;
        }
    }
    // khoi tao level
    public IEnumerator KhoiTaoQuaivaPlayer()
    {
        // After 0.1 s, builds one set of Gamemanager objects for the band that levelUnlock falls
        // in. The constructor arguments rise from band to band. It also builds one boss-type
        // object whenever levelUnlock or levelSelect equals a multiple of 5 up to 50.
        yield return new WaitForSeconds(0.1f);
        // levelUnlock 0, which GetInt returns when the key is missing, matches no band; only a
        // milestone in levelSelect can then build anything.
        if (PlayerPrefs.GetInt("levelUnlock") < 5 && PlayerPrefs.GetInt("levelUnlock") >= 1)
        {
            // In this band every type gets (10f, 1, 20) except the tanker, which gets (0f, 1, 60).
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(10f, 1, 20);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(10f, 1, 20);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(10f, 1, 20);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(10f, 1, 20);
            Gamemanager.dog dg = new Gamemanager.dog(10f, 1, 20);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(10f, 1, 20);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(10f, 1, 20);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(10f, 1, 20);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(10f, 1, 20);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(10f, 1, 20);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(10f, 1, 20);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(10f, 1, 20);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(10f, 1, 20);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(10f, 1, 20);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(0f, 1, 60);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(10f, 1, 20);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(10f, 1, 20);
        }
        // Milestone checks use levelUnlock or levelSelect, while the bands use levelUnlock alone.
        // With levelUnlock 12 and levelSelect 5, both the 11–14 band and the level-5 object are
        // built.
        if (PlayerPrefs.GetInt("levelUnlock") == 5 || PlayerPrefs.GetInt("levelSelect") == 5)
        {
            Gamemanager.fourarmszombie foz = new Gamemanager.fourarmszombie(20f, 1, 500);
        }
        // The bands leave out the milestone levels 5, 10 and so on up to 45, so a milestone level
        // builds only its boss object unless levelSelect adds another.
        if (PlayerPrefs.GetInt("levelUnlock") > 5 && PlayerPrefs.GetInt("levelUnlock") < 10)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(20f, 1, 40);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(20f, 1, 40);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(20f, 1, 40);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(20f, 1, 40);
            Gamemanager.dog dg = new Gamemanager.dog(20f, 1, 40);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(20f, 1, 40);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(20f, 1, 40);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(20f, 1, 40);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(20f, 1, 40);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(20f, 1, 40);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(20f, 1, 40);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(20f, 1, 40);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(20f, 1, 40);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(20f, 1, 40);
            // In the 6–9 band the tanker again differs from the rest, with (0f, 1, 80).
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(0f, 1, 80);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(20f, 1, 40);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(20f, 1, 40);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 10 || PlayerPrefs.GetInt("levelSelect") == 10)
        {
            Gamemanager.brutalzombie brz = new Gamemanager.brutalzombie(40f, 1, 800);
        }
        if (PlayerPrefs.GetInt("levelUnlock") > 10 && PlayerPrefs.GetInt("levelUnlock") < 15)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(25f, 1, 45);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(25f, 1, 45);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(25f, 1, 45);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(25f, 1, 45);
            Gamemanager.dog dg = new Gamemanager.dog(25f, 1, 45);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(25f, 1, 45);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(25f, 1, 45);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(25f, 1, 45);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(25f, 1, 45);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(25f, 1, 45);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(25f, 1, 45);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(25f, 1, 45);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(25f, 1, 45);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(25f, 1, 45);
            // From level 11 on, the tanker gets the same arguments as every other type in its
            // band.
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(25f, 1, 45);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(25f, 1, 45);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(25f, 1, 45);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 15 || PlayerPrefs.GetInt("levelSelect") == 15)
        {
            Gamemanager.doublebomb dbom = new Gamemanager.doublebomb(40f, 1, 600);
        }
        if (PlayerPrefs.GetInt("levelUnlock") > 15 && PlayerPrefs.GetInt("levelUnlock") < 20)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(30f, 1, 50);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(30f, 1, 50);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(30f, 1, 50);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(30f, 1, 50);
            Gamemanager.dog dg = new Gamemanager.dog(30f, 1, 50);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(30f, 1, 50);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(30f, 1, 50);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(30f, 1, 50);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(30f, 1, 50);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(30f, 1, 50);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(30f, 1, 50);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(30f, 1, 50);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(30f, 1, 50);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(30f, 1, 50);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(30f, 1, 50);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(30f, 1, 50);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(30f, 1, 50);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 20 || PlayerPrefs.GetInt("levelSelect") == 20)
        {
            Gamemanager.dragon drg = new Gamemanager.dragon(60f, 1, 900);
        }
        // Levels 21–24 reuse the 16–19 arguments (30f, 1, 50).
        if (PlayerPrefs.GetInt("levelUnlock") > 20 && PlayerPrefs.GetInt("levelUnlock") < 25)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(30f, 1, 50);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(30f, 1, 50);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(30f, 1, 50);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(30f, 1, 50);
            Gamemanager.dog dg = new Gamemanager.dog(30f, 1, 50);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(30f, 1, 50);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(30f, 1, 50);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(30f, 1, 50);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(30f, 1, 50);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(30f, 1, 50);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(30f, 1, 50);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(30f, 1, 50);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(30f, 1, 50);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(30f, 1, 50);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(30f, 1, 50);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(30f, 1, 50);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(30f, 1, 50);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 25 || PlayerPrefs.GetInt("levelSelect") == 25)
        {
            Gamemanager.doublezombie dzom = new Gamemanager.doublezombie(60f, 1, 700);
        }
        if (PlayerPrefs.GetInt("levelUnlock") > 25 && PlayerPrefs.GetInt("levelUnlock") < 30)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(50f, 1, 100);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(50f, 1, 100);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(50f, 1, 100);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(50f, 1, 100);
            Gamemanager.dog dg = new Gamemanager.dog(50f, 1, 100);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(50f, 1, 100);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(50f, 1, 100);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(50f, 1, 100);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(50f, 1, 100);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(50f, 1, 100);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(50f, 1, 100);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(50f, 1, 100);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(50f, 1, 100);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(50f, 1, 100);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(50f, 1, 100);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(50f, 1, 100);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(50f, 1, 100);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 30 || PlayerPrefs.GetInt("levelSelect") == 30)
        {
            Gamemanager.kingzombie kzom = new Gamemanager.kingzombie(100f, 1, 1000);
        }
        if (PlayerPrefs.GetInt("levelUnlock") > 30 && PlayerPrefs.GetInt("levelUnlock") < 35)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(60f, 1, 120);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(60f, 1, 120);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(60f, 1, 120);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(60f, 1, 120);
            Gamemanager.dog dg = new Gamemanager.dog(60f, 1, 120);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(60f, 1, 120);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(60f, 1, 120);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(60f, 1, 120);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(60f, 1, 120);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(60f, 1, 120);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(60f, 1, 120);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(60f, 1, 120);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(60f, 1, 120);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(60f, 1, 120);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(60f, 1, 120);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(60f, 1, 120);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(60f, 1, 120);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 35 || PlayerPrefs.GetInt("levelSelect") == 35)
        {
            Gamemanager.heavilyinfectedheadess2 hif = new Gamemanager.heavilyinfectedheadess2(100f, 1, 800);
        }
        if (PlayerPrefs.GetInt("levelUnlock") > 35 && PlayerPrefs.GetInt("levelUnlock") < 40)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(65f, 1, 120);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(65f, 1, 120);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(65f, 1, 120);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(65f, 1, 120);
            Gamemanager.dog dg = new Gamemanager.dog(65f, 1, 120);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(65f, 1, 120);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(65f, 1, 120);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(65f, 1, 120);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(65f, 1, 120);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(65f, 1, 120);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(65f, 1, 120);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(65f, 1, 120);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(65f, 1, 120);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(65f, 1, 120);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(65f, 1, 120);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(65f, 1, 120);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(65f, 1, 120);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 40 || PlayerPrefs.GetInt("levelSelect") == 40)
        {
            Gamemanager.slime slm = new Gamemanager.slime(120f, 1, 600);
        }
        if (PlayerPrefs.GetInt("levelUnlock") > 40 && PlayerPrefs.GetInt("levelUnlock") < 45)
        {
            // Levels 41–44 and the last band 46–50 share the arguments (80f, 1, 120).
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(80f, 1, 120);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(80f, 1, 120);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(80f, 1, 120);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(80f, 1, 120);
            Gamemanager.dog dg = new Gamemanager.dog(80f, 1, 120);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(80f, 1, 120);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(80f, 1, 120);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(80f, 1, 120);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(80f, 1, 120);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(80f, 1, 120);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(80f, 1, 120);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(80f, 1, 120);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(80f, 1, 120);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(80f, 1, 120);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(80f, 1, 120);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(80f, 1, 120);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(80f, 1, 120);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 45 || PlayerPrefs.GetInt("levelSelect") == 45)
        {
            Gamemanager.wardog wdg = new Gamemanager.wardog(120f, 1, 1000);
        }
        // This band includes 50, so level 50 builds both this set and the final boss below.
        if (PlayerPrefs.GetInt("levelUnlock") > 45 && PlayerPrefs.GetInt("levelUnlock") <= 50)
        {
            Gamemanager.spiderenemy sp = new Gamemanager.spiderenemy(80f, 1, 120);
            Gamemanager.bodyslamzombie bd = new Gamemanager.bodyslamzombie(80f, 1, 120);
            Gamemanager.brutaldog brd = new Gamemanager.brutaldog(80f, 1, 120);
            Gamemanager.demonhand dh = new Gamemanager.demonhand(80f, 1, 120);
            Gamemanager.dog dg = new Gamemanager.dog(80f, 1, 120);
            Gamemanager.doublebombzombie dbom = new Gamemanager.doublebombzombie(80f, 1, 120);
            Gamemanager.doubledevilarm ddarm = new Gamemanager.doubledevilarm(80f, 1, 120);
            Gamemanager.elitezombie ez = new Gamemanager.elitezombie(80f, 1, 120);
            Gamemanager.epiczombie epz = new Gamemanager.epiczombie(80f, 1, 120);
            Gamemanager.inferiorzombie izom = new Gamemanager.inferiorzombie(80f, 1, 120);
            Gamemanager.lesserzombie lzom = new Gamemanager.lesserzombie(80f, 1, 120);
            Gamemanager.quatadevilarm qdarm = new Gamemanager.quatadevilarm(80f, 1, 120);
            Gamemanager.spidertoxin st = new Gamemanager.spidertoxin(80f, 1, 120);
            Gamemanager.superiorzombie szom = new Gamemanager.superiorzombie(80f, 1, 120);
            Gamemanager.tankerzombie tzom = new Gamemanager.tankerzombie(80f, 1, 120);
            Gamemanager.toxindog tdg = new Gamemanager.toxindog(80f, 1, 120);
            Gamemanager.zombiebomber zbom = new Gamemanager.zombiebomber(80f, 1, 120);
        }
        if (PlayerPrefs.GetInt("levelUnlock") == 50 || PlayerPrefs.GetInt("levelSelect") == 50)
        {
            Gamemanager.finalboss fnal = new Gamemanager.finalboss(140f, 1, 2000);
        }
    }


		// gia mang sl khi player chet
	public void setSoluongplayer(int value)
	{
        // Frees one slot under the soluongplayer cap, so the Install gates accept a new spawn. The
        // field itself is not clamped: from 0 it drops to -1.
        numPlayer-=1f;
		// The text is floored at 0 for display only; for numPlayer at -1 it shows 0.
		if(numPlayer <=0 )
		{
			txtnumPlayer.text = ""+0;
		}
		else
		{
			txtnumPlayer.text = numPlayer + "";
		}
	}
}
