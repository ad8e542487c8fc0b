/*
 * Keeps one globally reachable Gamemanager component and defines many nested plain classes that
 * each hold a small group of float stats in Unity's PlayerPrefs under fixed string keys.
 * Constructing any nested class writes its arguments to its keys and overwrites whatever was
 * stored there. Its set methods then add a delta to the stored number, and its get methods read
 * the number back, returning 0 for a key that was never written. State lives in PlayerPrefs rather
 * than in the objects, so every object of a class reads and changes the same values. The public
 * fields keep only the numbers passed to the constructor.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// The only runtime state of the component itself is the static instance reference; the nested
/// classes are ordinary C# types, created with new as Gamemanager.gunner and so on, and none of
/// them reads instance.
/// </summary>
public class Gamemanager : MonoBehaviour {

	/// <summary>
	/// Static handle that other scripts can use to reach this component without searching the
	/// scene; it stays null until a Gamemanager's Awake has run, so a script reading it from its
	/// own Awake may see null, depending on execution order.
	/// </summary>
	public static Gamemanager instance;
    /// <summary>
    /// Awake runs before any Start in the scene, which lets other scripts read instance safely from
    /// their Start methods onward.
    /// </summary>
    void Awake(){
		// Plain assignment with no check for an existing value: if a scene holds two Gamemanager
		// components, instance refers to whichever ran Awake last.
		instance = this; 
    }
	// Use this for initialization
	void Start () {
        
    }
	// Update is called once per frame
	void Update () {
        
    }

    public void WinGame()
    {
    }

    public void LoseGame()
    {
    }

    public void NextLvl()
    {
    }

    //Config tất cả các chỉ số kim cương
    public class KimCuongUpGrade
    {
        /// <summary>
        /// The six fields hold only the constructor arguments; the set methods change the
        /// PlayerPrefs copies and not these fields, so after any set call a field and its getter
        /// can differ, and the getter has the current number.
        /// </summary>
        public float kcUpgradeGen; //số lượng kim cương người chơi gen được per min
        public float kcUpgradeGun; //số lượng kim cương tăng được từ gun per min
        public float kcUpgradeBut; //số lượng kim cương tăng từ butter per min
        public float kcUpgradeBomb; // số lượng kim cương tăng từ bomb per min
        public float kcUpgradeTanker; // số lượng kim cương tăng từ tanker per min
        public float kcUpgradeFlower; // số lượng kim cương tăng từ flover per min
        /// <summary>
        /// Seeds all six kcupgrade keys from the arguments, one key per field, and replaces any
        /// saved values; a second KimCuongUpGrade, even with the same numbers, resets whatever the
        /// setters added in between. Example: kcupgradegun has grown to 7 through set calls, and
        /// then new KimCuongUpGrade(1, 2, 0, 0, 0, 0) makes getUpgradeGun() return 2.
        /// </summary>
        public KimCuongUpGrade(float UpGen, float UpGun, float UpBut, float UpBomb, float UpTanker, float UpFlower)
        {
            // The explicit this. is not required here, because the parameter names UpGen and the
            // others differ from the field names.
            this.kcUpgradeGen = UpGen;
            this.kcUpgradeGun = UpGun;
            this.kcUpgradeBut = UpBut;
            this.kcUpgradeBomb = UpBomb;
            this.kcUpgradeTanker = UpTanker;
            this.kcUpgradeFlower = UpFlower;
            // The writes go to Unity's in-memory preference store at once; they reach disk when
            // Unity flushes preferences, for example on a normal quit or a PlayerPrefs.Save call.
            PlayerPrefs.SetFloat("kcupgradegen", kcUpgradeGen);
            PlayerPrefs.SetFloat("kcupgradegun", kcUpgradeGun);
            PlayerPrefs.SetFloat("kcupgradebut", kcUpgradeBut);
            PlayerPrefs.SetFloat("kcupgradebomb", kcUpgradeBomb);
            PlayerPrefs.SetFloat("kcupgradetanker", kcUpgradeTanker);
            PlayerPrefs.SetFloat("kcupgradeflower", kcUpgradeFlower);
        }
        /// <summary>
        /// Adds rather than assigns: the method reads kcupgradegen, adds value and writes the sum
        /// back. A stored 3 plus setUpgradeGen(2) gives 5, and a negative value lowers the number.
        /// If the key was never written, the read yields 0, so the result equals value.
        /// </summary>
        public void setUpgradeGen(float value)
        {
            PlayerPrefs.SetFloat("kcupgradegen", PlayerPrefs.GetFloat("kcupgradegen") + value);
        }
        /// <summary>
        /// Reads from PlayerPrefs on every call instead of returning kcUpgradeGen, so the result
        /// reflects every set call since construction, including calls made through a different
        /// KimCuongUpGrade object.
        /// </summary>
        public float getUpgradeGen()
        {
            return PlayerPrefs.GetFloat("kcupgradegen");
        }
        /// <summary>
        /// Same increment rule as setUpgradeGen, on the kcupgradegun key only; the other five
        /// upgrade keys are untouched.
        /// </summary>
        public void setUpgradeGun(float value)
        {
            PlayerPrefs.SetFloat("kcupgradegun", PlayerPrefs.GetFloat("kcupgradegun") + value);
        }
        public float getUpgradeGun()
        {
            return PlayerPrefs.GetFloat("kcupgradegun");
        }
        public void setUpgradeBut(float value)
        {
            PlayerPrefs.SetFloat("kcupgradebut", PlayerPrefs.GetFloat("kcupgradebut") + value);
        }
        public float getUpgradeBut()
        {
            return PlayerPrefs.GetFloat("kcupgradebut");
        }
        public void setUpgradeBomb(float value)
        {
            PlayerPrefs.SetFloat("kcupgradebomb", PlayerPrefs.GetFloat("kcupgradebomb") + value);
        }
        public float getUpgradeBomb()
        {
            return PlayerPrefs.GetFloat("kcupgradebomb");
        }
        /// <summary>
        /// Deltas stack across calls: with kcupgradetanker at 1.5, calling setUpgradeTanker(0.5f)
        /// twice leaves 2.5.
        /// </summary>
        public void setUpgradeTanker(float value)
        {
            PlayerPrefs.SetFloat("kcupgradetanker", PlayerPrefs.GetFloat("kcupgradetanker") + value);
        }
        public float getUpgradeTanker()
        {
            return PlayerPrefs.GetFloat("kcupgradetanker");
        }
        /// <summary>
        /// Pairs with getUpgradeFlower through the kcupgradeflower key: with 6 stored,
        /// setUpgradeFower(4) makes getUpgradeFlower return 10.
        /// </summary>
        public void setUpgradeFower(float value)
        {
            PlayerPrefs.SetFloat("kcupgradeflower", PlayerPrefs.GetFloat("kcupgradeflower") + value);
        }
        public float getUpgradeFlower()
        {
            return PlayerPrefs.GetFloat("kcupgradeflower");
        }
    }
    // Config UI
    public class InforUI
    {

        /// <summary>
        /// The kc-prefixed keys written for these fields (kcgen, kcgun and so on) are different
        /// strings from KimCuongUpGrade's kcupgrade keys, so the two classes never overwrite each
        /// other's numbers.
        /// </summary>
        public float kimcuongGen;
        public float kimcuongGun;
        public float kimcuongBut;
        public float kimcuongBomb;
        public float kimcuongTanker;
        public float kimcuongFlower;
        public float healthHome;
        /// <summary>
        /// healthHome and healthEnemy are adjacent float parameters in the constructor, so the call
        /// site must keep them in that order.
        /// </summary>
        public float healthEnemy;
        public float soluongPlayer;
        public float tongsokimcuong;
        public float soluongkimcuongmuaGeneral;

        /// <summary>
        /// Takes eleven floats in field order and writes each one to its own key. Because every
        /// parameter has the same type, swapping two arguments, such as healthhome and healthenemy,
        /// still compiles and stores each value under the other key. Construction replaces all
        /// eleven stored values at once.
        /// </summary>
        public InforUI(float kcGen, float kcGun, float kcBut, float kcBomb, float kcTanker, float kcFlower,
                        float healthhome, float healthenemy, float numplayer, float numkc, float kcbuyGeneral)
        {
            this.kimcuongGen = kcGen;
            this.kimcuongGun = kcGun;
            this.kimcuongBut = kcBut;
            this.kimcuongBomb = kcBomb;
            this.kimcuongTanker = kcTanker;
            this.kimcuongFlower = kcFlower;
            this.healthHome = healthhome;
            this.healthEnemy = healthenemy;
            this.soluongPlayer = numplayer;
            this.tongsokimcuong = numkc;
            this.soluongkimcuongmuaGeneral = kcbuyGeneral;
            // As with the other classes, these writes reset the counters; an InforUI built only to
            // read values would first overwrite them with its arguments.
            PlayerPrefs.SetFloat("kcgen", kimcuongGen);
            PlayerPrefs.SetFloat("kcgun", kimcuongGun);
            PlayerPrefs.SetFloat("kcbut", kimcuongBut);
            PlayerPrefs.SetFloat("kcbomb", kimcuongBomb);
            PlayerPrefs.SetFloat("kctanker", kimcuongTanker);
            PlayerPrefs.SetFloat("kcflower", kimcuongFlower);
            PlayerPrefs.SetFloat("healthhome", healthHome);
            PlayerPrefs.SetFloat("healthenemy", healthEnemy);
            PlayerPrefs.SetFloat("soluongplayer", soluongPlayer);
            PlayerPrefs.SetFloat("tongsokimcuong", tongsokimcuong);
            // The key is soluongkimcuongmuagen, which is shorter than the field name
            // soluongkimcuongmuaGeneral; any code that reads PlayerPrefs directly has to use this
            // exact key string.
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", soluongkimcuongmuaGeneral);
        }
        /// <summary>
        /// Spending is done with a negative delta: 50 stored and setKCGen(-20) leaves 30. Nothing
        /// here compares the result with zero, so setKCGen(-60) on 50 stores -10.
        /// </summary>
        public void setKCGen(float value)
        {
            PlayerPrefs.SetFloat("kcgen", PlayerPrefs.GetFloat("kcgen") + value);
        }
        /// <summary>
        /// Returns 0 for a key that has never been written, for example on a first run before any
        /// InforUI was constructed.
        /// </summary>
        public float getKCGen()
        {
            return PlayerPrefs.GetFloat("kcgen");
        }
        /// <summary>
        /// Works on kcgun only; the separate kcupgradegun key in KimCuongUpGrade is not read or
        /// changed here.
        /// </summary>
        public void setKCGun(float value)
        {
            PlayerPrefs.SetFloat("kcgun", PlayerPrefs.GetFloat("kcgun") + value);
        }
        public float getKCGun()
        {
            return PlayerPrefs.GetFloat("kcgun");
            
        }
        public void setKCBut(float value)
        {
            PlayerPrefs.SetFloat("kcbut", PlayerPrefs.GetFloat("kcbut") + value);
        }
        public float getKCBut()
        {
            return PlayerPrefs.GetFloat("kcbut");
        }
        public void setKCBomb(float value)
        {
            PlayerPrefs.SetFloat("kcbomb", PlayerPrefs.GetFloat("kcbomb") + value);
        }
        public float getKCBomb()
        {
            return PlayerPrefs.GetFloat("kcbomb");
        }
        public void setKCTanker(float value)
        {
            PlayerPrefs.SetFloat("kctanker", PlayerPrefs.GetFloat("kctanker") + value);
        }
        public float getKCTanker()
        {
            return PlayerPrefs.GetFloat("kctanker");
        }
        public void setKCFlower(float value)
        {
            PlayerPrefs.SetFloat("kcflower", PlayerPrefs.GetFloat("kcflower") + value);
        }
        public float getKCFlower()
        {
            return PlayerPrefs.GetFloat("kcflower");
        }
        /// <summary>
        /// Damage is applied as a negative delta: healthhome at 100 and setHealthHome(-35) gives
        /// 65, then setHealthHome(-70) gives -5, because no clamping takes place.
        /// </summary>
        public void setHealthHome(float value)
        {
            PlayerPrefs.SetFloat("healthhome", PlayerPrefs.GetFloat("healthhome") + value);
        }
        public float getHealthHome()
        {
            return PlayerPrefs.GetFloat("healthhome");
        }
        /// <summary>
        /// Same additive rule as setHealthHome, on the separate healthenemy key, so home and enemy
        /// health change independently.
        /// </summary>
        public void setHealthEnemy(float value)
        {
            PlayerPrefs.SetFloat("healthenemy", PlayerPrefs.GetFloat("healthenemy") + value);
        }
        public float getHealthEnemy()
        {
            return PlayerPrefs.GetFloat("healthenemy");
        }
        /// <summary>
        /// The count is a float like every other value here, so adding 1 per call stays exact only
        /// up to 16777216; above that, float spacing makes a +1 have no effect.
        /// </summary>
        public void setSoluongPlayer(float value)
        {
            PlayerPrefs.SetFloat("soluongplayer", PlayerPrefs.GetFloat("soluongplayer") + value);
        }
        public float getSoluongPlayer()
        {
            return PlayerPrefs.GetFloat("soluongplayer");
        }
        /// <summary>
        /// Calls compose in sequence: with 20 stored, setTongsokimcuong(10) followed by
        /// setTongsokimcuong(-4) leaves 26, and a call with 0 rewrites the same number.
        /// </summary>
        public void setTongsokimcuong(float value)
        {
            PlayerPrefs.SetFloat("tongsokimcuong", PlayerPrefs.GetFloat("tongsokimcuong") + value);
        }
        /// <summary>
        /// Uses the GetFloat overload that has no default argument, so a fresh install or cleared
        /// preferences reads as 0 rather than failing.
        /// </summary>
        public float getTongsokimcuong()
        {
            return PlayerPrefs.GetFloat("tongsokimcuong");
        }
        /// <summary>
        /// Adjusts the number the constructor seeded from kcbuyGeneral, stored under
        /// soluongkimcuongmuagen.
        /// </summary>
        public void setSoluongkimcuongmuaGen(float value)
        {
            PlayerPrefs.SetFloat("soluongkimcuongmuagen", PlayerPrefs.GetFloat("soluongkimcuongmuagen") + value);
        }
        public float getSoluongkimcuongmuaGen()
        {
            return PlayerPrefs.GetFloat("soluongkimcuongmuagen");
        }
    }
    /// <summary>
    /// Three stats for one unit type under the keys gunpow, gunspd and gunhp. These keys put the
    /// unit name first, while most classes below put the stat first (powbomb, powgen), so code that
    /// reads PlayerPrefs directly must follow each class's own pattern.
    /// </summary>
    public class gunner
    {
        public float powgun;
        public float spdgun;
        public float hpgun;
        /// <summary>
        /// Every construction rewrites all three keys, so creating a gunner just to read stats
        /// discards earlier upgrades; to read current values without resetting them, call the
        /// getters on an existing object.
        /// </summary>
        public gunner(float pow, float spd, float hp)
        {
            this.powgun = pow;
            this.spdgun = spd;
            this.hpgun = hp;
            PlayerPrefs.SetFloat("gunpow", powgun);
            PlayerPrefs.SetFloat("gunspd", spdgun);
            PlayerPrefs.SetFloat("gunhp", hpgun);
        }
        /// <summary>
        /// Worked case: new gunner(10, 1.5f, 100), then setpowGun(5) twice, makes getpowGun()
        /// return 20, while powgun still holds 10.
        /// </summary>
        public void setpowGun(float value)
        {
            PlayerPrefs.SetFloat("gunpow", PlayerPrefs.GetFloat("gunpow") + value);
        }
        public float getpowGun()
        {
            return PlayerPrefs.GetFloat("gunpow");
        }
        /// <summary>
        /// value is a delta and not a target: with 1.5 stored, setspdGun(2) gives 3.5, not 2.
        /// </summary>
        public void setspdGun(float value)
        {
            PlayerPrefs.SetFloat("gunspd", PlayerPrefs.GetFloat("gunspd") + value);
        }
        public float getspdGun()
        {
            return PlayerPrefs.GetFloat("gunspd");
        }
        /// <summary>
        /// Passing 0 leaves gunhp as it was; passing the negative of the stored number brings it to
        /// exactly 0.
        /// </summary>
        public void sethpGun(float value)
        {
            PlayerPrefs.SetFloat("gunhp", PlayerPrefs.GetFloat("gunhp") + value);
        }
        public float gethpGun()
        {
            return PlayerPrefs.GetFloat("gunhp");
        }
    }
    /// <summary>
    /// Same seed, add and read scheme as gunner, with keys butpow, butspd and buthp; within this
    /// file only butcher's methods touch these keys.
    /// </summary>
    public class butcher
    {
        public float powbut;
        public float spdbut;
        public float hpbut;
        /// <summary>
        /// Fields are assigned without this., which works the same way because the parameters pow,
        /// spd and hp do not shadow the field names.
        /// </summary>
        public butcher(float pow, float spd, float hp)
        {
            powbut = pow;
            spdbut = spd;
            hpbut = hp;
            PlayerPrefs.SetFloat("butpow", powbut);
            PlayerPrefs.SetFloat("butspd", spdbut);
            PlayerPrefs.SetFloat("buthp", hpbut);
        }
        /// <summary>
        /// Read-modify-write on butpow: GetFloat supplies the old number, or 0 if the key is
        /// absent, and SetFloat stores the old number plus value.
        /// </summary>
        public void setpowBut(float value)
        {
            PlayerPrefs.SetFloat("butpow", PlayerPrefs.GetFloat("butpow") + value);
        }
        public float getpowBut()
        {
            return PlayerPrefs.GetFloat("butpow");
        }
        public void setspdBut(float value)
        {
            PlayerPrefs.SetFloat("butspd", PlayerPrefs.GetFloat("butspd") + value);
        }
        public float getspdBut()
        {
            return PlayerPrefs.GetFloat("butspd");
        }
        /// <summary>
        /// Example: buthp at 80, sethpBut(-80) stores 0, and a further sethpBut(-10) stores -10.
        /// </summary>
        public void sethpBut(float value)
        {
            PlayerPrefs.SetFloat("buthp", PlayerPrefs.GetFloat("buthp") + value);
        }
        public float gethpBut()
        {
            return PlayerPrefs.GetFloat("buthp");
        }
    }
    /// <summary>
    /// Stat-first keys powbomb, spdbomb and hpbomb; these differ from KimCuongUpGrade's
    /// kcupgradebomb and InforUI's kcbomb, so changing one leaves the others as they were.
    /// </summary>
    public class onionbomb
    {
        public float powbomb;
        public float spdbomb;
        public float hpbomb;
        /// <summary>
        /// Writes the three bomb stats in the order pow, spd, hp; a later onionbomb construction
        /// replaces all three together.
        /// </summary>
        public onionbomb(float pow, float spd, float hp)
        {
            powbomb = pow;
            spdbomb = spd;
            hpbomb = hp;
            PlayerPrefs.SetFloat("powbomb", powbomb);
            PlayerPrefs.SetFloat("spdbomb", spdbomb);
            PlayerPrefs.SetFloat("hpbomb", hpbomb);
        }
        public void setpowBomb(float value)
        {
            PlayerPrefs.SetFloat("powbomb", PlayerPrefs.GetFloat("powbomb") + value);
        }
        public float getpowBomb()
        {
            return PlayerPrefs.GetFloat("powbomb");
        }
        /// <summary>
        /// Speed changes stack: setspdBomb(0.25f) called four times on a stored 1 leaves 2.
        /// </summary>
        public void setspdBomb(float value)
        {
            PlayerPrefs.SetFloat("spdbomb", PlayerPrefs.GetFloat("spdbomb") + value);
        }
        public float getspdBomb()
        {
            return PlayerPrefs.GetFloat("spdbomb");
        }
        public void sethpBomb(float value)
        {
            PlayerPrefs.SetFloat("hpbomb", PlayerPrefs.GetFloat("hpbomb") + value);
        }
        public float gethpBomb()
        {
            return PlayerPrefs.GetFloat("hpbomb");
        }
    }
    /// <summary>
    /// Keys powgen, spdgen and hpgen. These strings differ from kcgen, kcupgradegen and
    /// soluongkimcuongmuagen, so the general stats and those counters are stored independently.
    /// </summary>
    public class general
    {
        public float powgen;
        public float spdgen;
        public float hpgen;
        public general(float pow, float spd, float hp)
        {
            powgen = pow;
            spdgen = spd;
            hpgen = hp;
            PlayerPrefs.SetFloat("powgen", powgen);
            PlayerPrefs.SetFloat("spdgen", spdgen);
            PlayerPrefs.SetFloat("hpgen", hpgen);
        }
        /// <summary>
        /// Before any general constructor has run, the read returns 0, so setpowGenral(12) on a
        /// fresh store leaves exactly 12.
        /// </summary>
        public void setpowGenral(float value)
        {
            PlayerPrefs.SetFloat("powgen", PlayerPrefs.GetFloat("powgen") + value);
        }
        public float getpowGenral()
        {
            return PlayerPrefs.GetFloat("powgen");
        }
        public void setspdGenral(float value)
        {
            PlayerPrefs.SetFloat("spdgen", PlayerPrefs.GetFloat("spdgen") + value);
        }
        public float getspdGenral()
        {
            return PlayerPrefs.GetFloat("spdgen");
        }
        /// <summary>
        /// A negative delta lowers hpgen; with 40 stored, sethpGenral(-15) leaves 25 for
        /// gethpGenral to return.
        /// </summary>
        public void sethpGenral(float value)
        {
            PlayerPrefs.SetFloat("hpgen", PlayerPrefs.GetFloat("hpgen") + value);
        }
        public float gethpGenral()
        {
            return PlayerPrefs.GetFloat("hpgen");
        }
    }
    /// <summary>
    /// Unlike the other unit classes, sun has a fourth stat, luongmauhoisun, stored under a key of
    /// the same name; it follows the same rule of seeding in the constructor, adding in the setter
    /// and reading in the getter.
    /// </summary>
    public class sun
    {
        public float powsun;
        public float spdsun;
        public float hpsun;
        public float luongmauhoisun;
        /// <summary>
        /// Parameter order is pow, spd, hp, luongmauhoi; all four are floats, so new sun(5, 1, 50,
        /// 2) stores 50 under hpsun and 2 under luongmauhoisun.
        /// </summary>
        public sun(float pow, float spd, float hp, float luongmauhoi)
        {
            powsun = pow;
            spdsun = spd;
            hpsun = hp;
            luongmauhoisun = luongmauhoi;
            PlayerPrefs.SetFloat("powsun", powsun);
            PlayerPrefs.SetFloat("spdsun", spdsun);
            PlayerPrefs.SetFloat("hpsun", hpsun);
            PlayerPrefs.SetFloat("luongmauhoisun", luongmauhoisun);
        }
        public void setpowSun(float value)
        {
            PlayerPrefs.SetFloat("powsun", PlayerPrefs.GetFloat("powsun") + value);
        }
        public float getpowSun()
        {
            return PlayerPrefs.GetFloat("powsun");
        }
        public void setspdSun(float value)
        {
            PlayerPrefs.SetFloat("spdsun", PlayerPrefs.GetFloat("spdsun") + value);
        }
        public float getspdSun()
        {
            return PlayerPrefs.GetFloat("spdsun");
        }
        public void sethpSun(float value)
        {
            PlayerPrefs.SetFloat("hpsun", PlayerPrefs.GetFloat("hpsun") + value);
        }
        public float gethpSun()
        {
            return PlayerPrefs.GetFloat("hpsun");
        }
        /// <summary>
        /// Pairs with getluonghoimauSun through the luongmauhoisun key: with 2 stored,
        /// setluonghomauSun(1.5f) makes the getter return 3.5.
        /// </summary>
        public void setluonghomauSun(float value)
        {
            PlayerPrefs.SetFloat("luongmauhoisun", PlayerPrefs.GetFloat("luongmauhoisun") + value);
        }
        public float getluonghoimauSun()
        {
            return PlayerPrefs.GetFloat("luongmauhoisun");
        }
    }
    /// <summary>
    /// Keys powtanker, spdtanker and hptanker; tankerzombie uses powtankerzombie and so on, and
    /// because PlayerPrefs matches whole key strings, the shared beginning does not make the two
    /// sets overlap.
    /// </summary>
    public class tanker
    {
        public float powtanker;
        public float spdtanker;
        public float hptanker;
        /// <summary>
        /// Creating a tanker resets all three tanker stats, even if only one of them needs a new
        /// value.
        /// </summary>
        public tanker(float pow, float spd, float hp)
        {
            powtanker = pow;
            spdtanker = spd;
            hptanker = hp;
            PlayerPrefs.SetFloat("powtanker", powtanker);
            PlayerPrefs.SetFloat("spdtanker", spdtanker);
            PlayerPrefs.SetFloat("hptanker", hptanker);
        }
        public void setpowTanker(float value)
        {
            PlayerPrefs.SetFloat("powtanker", PlayerPrefs.GetFloat("powtanker") + value);
        }
        public float getpowTanker()
        {
            return PlayerPrefs.GetFloat("powtanker");
        }
        /// <summary>
        /// With spdtanker at 2, setspdTanker(-0.5f) leaves 1.5, and getspdTanker returns 1.5 from
        /// then on, until another call or construction changes it.
        /// </summary>
        public void setspdTanker(float value)
        {
            PlayerPrefs.SetFloat("spdtanker", PlayerPrefs.GetFloat("spdtanker") + value);
        }
        public float getspdTanker()
        {
            return PlayerPrefs.GetFloat("spdtanker");
        }
        public void sethpTanker(float value)
        {
            PlayerPrefs.SetFloat("hptanker", PlayerPrefs.GetFloat("hptanker") + value);
        }
        public float gethpTanker()
        {
            return PlayerPrefs.GetFloat("hptanker");
        }
    }
    /// <summary>
    /// Keys are powspider, spdspider and hpspider. spidertoxin, spiderzombie and spiderbigzombie
    /// each use their own full names, so all four spider classes keep separate values.
    /// </summary>
    public class spiderenemy
    {
        public float powspider;
        public float spdspider;
        public float hpspider;
        public spiderenemy(float pow, float spd, float hp)
        {
            powspider = pow;
            spdspider = spd;
            hpspider = hp;
            PlayerPrefs.SetFloat("powspider", powspider);
            PlayerPrefs.SetFloat("spdspider", spdspider);
            PlayerPrefs.SetFloat("hpspider", hpspider);
        }
        /// <summary>
        /// Adds value to powspider; a sequence of +3, -1 and +2 on a stored 10 ends at 14.
        /// </summary>
        public void setpowSpider(float value)
        {
            PlayerPrefs.SetFloat("powspider", PlayerPrefs.GetFloat("powspider") + value);
        }
        public float getpowSpider()
        {
            return PlayerPrefs.GetFloat("powspider");
        }
        public void setspdSpider(float value)
        {
            PlayerPrefs.SetFloat("spdspider", PlayerPrefs.GetFloat("spdspider") + value);
        }
        public float getspdSpider()
        {
            return PlayerPrefs.GetFloat("spdspider");
        }
        public void sethpSpider(float value)
        {
            PlayerPrefs.SetFloat("hpspider", PlayerPrefs.GetFloat("hpspider") + value);
        }
        public float gethpSpider()
        {
            return PlayerPrefs.GetFloat("hpspider");
        }
    }
    /// <summary>
    /// The pow and spd keys put the class name after the stat, while the hp key is spelled
    /// hpsbodyslamzombie. The constructor, sethpBodyslamzombie and gethpBodyslamzombie all use that
    /// same string, so they stay consistent with each other, and outside code must use it exactly.
    /// </summary>
    public class bodyslamzombie
    {
        public float powbodyslamzombie;
        public float spdbodyslamzombie;
        public float hpbodyslamzombie;
        public bodyslamzombie(float pow, float spd, float hp)
        {
            powbodyslamzombie = pow;
            spdbodyslamzombie = spd;
            hpbodyslamzombie = hp;
            PlayerPrefs.SetFloat("powbodyslamzombie", powbodyslamzombie);
            PlayerPrefs.SetFloat("spdbodyslamzombie", spdbodyslamzombie);
            PlayerPrefs.SetFloat("hpsbodyslamzombie", hpbodyslamzombie);
        }
        /// <summary>
        /// Same additive update as the other setters: stored 6 and setpowBodyslamzombie(2) gives 8.
        /// </summary>
        public void setpowBodyslamzombie(float value)
        {
            PlayerPrefs.SetFloat("powbodyslamzombie", PlayerPrefs.GetFloat("powbodyslamzombie") + value);
        }
        public float getpowBodyslamzombie()
        {
            return PlayerPrefs.GetFloat("powbodyslamzombie");
        }
        public void setspdBodyslamzombie(float value)
        {
            PlayerPrefs.SetFloat("spdbodyslamzombie", PlayerPrefs.GetFloat("spdbodyslamzombie") + value);
        }
        public float getspdBodyslamzombie()
        {
            return PlayerPrefs.GetFloat("spdbodyslamzombie");
        }
        public void sethpBodyslamzombie(float value)
        {
            PlayerPrefs.SetFloat("hpsbodyslamzombie", PlayerPrefs.GetFloat("hpsbodyslamzombie") + value);
        }
        public float gethpBodyslamzombie()
        {
            return PlayerPrefs.GetFloat("hpsbodyslamzombie");
        }
    }
    /// <summary>
    /// Keys powbrutaldog, spdbrutaldog and hpbrutaldog; the plain dog class stores under powdog and
    /// so on, so upgrading one dog type leaves the other unchanged.
    /// </summary>
    public class brutaldog
    {
        public float powbrutaldog;
        public float spdbrutaldog;
        public float hpbrutaldog;
        /// <summary>
        /// The three constructor writes happen in sequence, so in a single frame a reader running
        /// between them cannot occur; all of this runs on the calling thread.
        /// </summary>
        public brutaldog(float pow, float spd, float hp)
        {
            powbrutaldog = pow;
            spdbrutaldog = spd;
            hpbrutaldog = hp;
            PlayerPrefs.SetFloat("powbrutaldog", powbrutaldog);
            PlayerPrefs.SetFloat("spdbrutaldog", spdbrutaldog);
            PlayerPrefs.SetFloat("hpbrutaldog", hpbrutaldog);
        }
        public void setpowBrutaldog(float value)
        {
            PlayerPrefs.SetFloat("powbrutaldog", PlayerPrefs.GetFloat("powbrutaldog") + value);
        }
        public float getpowBrutaldog()
        {
            return PlayerPrefs.GetFloat("powbrutaldog");
        }
        public void setspdBrutaldog(float value)
        {
            PlayerPrefs.SetFloat("spdbrutaldog", PlayerPrefs.GetFloat("spdbrutaldog") + value);
        }
        public float getspdBrutaldog()
        {
            return PlayerPrefs.GetFloat("spdbrutaldog");
        }
        /// <summary>
        /// Example: hpbrutaldog at 120 and sethpBrutaldog(30) gives 150, while hpbrutaldog the
        /// field keeps 120.
        /// </summary>
        public void sethpBrutaldog(float value)
        {
            PlayerPrefs.SetFloat("hpbrutaldog", PlayerPrefs.GetFloat("hpbrutaldog") + value);
        }
        public float gethpBrutaldog()
        {
            return PlayerPrefs.GetFloat("hpbrutaldog");
        }
    }
    /// <summary>
    /// Stored values live in Unity's preference store and outlast this object; a later run reads
    /// the same numbers through the getters without constructing demonhand again.
    /// </summary>
    public class demonhand
    {
        public float powdemonhand;
        public float spddemonhand;
        public float hpdemonhand;
        /// <summary>
        /// Construction only writes the values to the in-memory preference store; they reach disk
        /// on a normal quit or a PlayerPrefs.Save call, so values written just before a crash may
        /// not be on disk.
        /// </summary>
        public demonhand(float pow, float spd, float hp)
        {
            powdemonhand = pow;
            spddemonhand = spd;
            hpdemonhand = hp;
            PlayerPrefs.SetFloat("powdemonhand", powdemonhand);
            PlayerPrefs.SetFloat("spddemonhand", spddemonhand);
            PlayerPrefs.SetFloat("hpdemonhand", hpdemonhand);
        }
        /// <summary>
        /// The setter is the only way shown to change powdemonhand without resetting the other two
        /// stats.
        /// </summary>
        public void setpowDemonhand(float value)
        {
            PlayerPrefs.SetFloat("powdemonhand", PlayerPrefs.GetFloat("powdemonhand") + value);
        }
        public float getpowDemonhand()
        {
            return PlayerPrefs.GetFloat("powdemonhand");
        }
        public void setspdDemonhand(float value)
        {
            PlayerPrefs.SetFloat("spddemonhand", PlayerPrefs.GetFloat("spddemonhand") + value);
        }
        public float getspdDemonhand()
        {
            return PlayerPrefs.GetFloat("spddemonhand");
        }
        public void sethpDemonhand(float value)
        {
            PlayerPrefs.SetFloat("hpdemonhand", PlayerPrefs.GetFloat("hpdemonhand") + value);
        }
        public float gethpDemonhand()
        {
            return PlayerPrefs.GetFloat("hpdemonhand");
        }
    }
    /// <summary>
    /// The hp field is spelled hpddog, but the key that the constructor seeds and that sethpDog and
    /// gethpDog use is hpdog; code outside this class must use the key string hpdog.
    /// </summary>
    public class dog
    {
        public float powdog;
        public float spddog;
        public float hpddog;
        public dog(float pow, float spd, float hp)
        {
            powdog = pow;
            spddog = spd;
            hpddog = hp;
            PlayerPrefs.SetFloat("powdog", powdog);
            PlayerPrefs.SetFloat("spddog", spddog);
            PlayerPrefs.SetFloat("hpdog", hpddog);
        }
        /// <summary>
        /// Read plus delta, then write: with powdog at 0 because it was never seeded, setpowDog(7)
        /// stores 7.
        /// </summary>
        public void setpowDog(float value)
        {
            PlayerPrefs.SetFloat("powdog", PlayerPrefs.GetFloat("powdog") + value);
        }
        public float getpowDog()
        {
            return PlayerPrefs.GetFloat("powdog");
        }
        public void setspdDog(float value)
        {
            PlayerPrefs.SetFloat("spddog", PlayerPrefs.GetFloat("spddog") + value);
        }
        public float getspdDog()
        {
            return PlayerPrefs.GetFloat("spddog");
        }
        public void sethpDog(float value)
        {
            PlayerPrefs.SetFloat("hpdog", PlayerPrefs.GetFloat("hpdog") + value);
        }
        public float gethpDog()
        {
            return PlayerPrefs.GetFloat("hpdog");
        }
    }
    /// <summary>
    /// Sharing across objects: two doublebombzombie objects created one after the other both report
    /// what the second constructor wrote, and a setter called on either changes what both getters
    /// return.
    /// </summary>
    public class doublebombzombie
    {
        public float powdoublebombzombie;
        public float spddoublebombzombie;
        public float hpdoublebombzombie;
        public doublebombzombie(float pow, float spd, float hp)
        {
            powdoublebombzombie = pow;
            spddoublebombzombie = spd;
            hpdoublebombzombie = hp;
            PlayerPrefs.SetFloat("powdoublebombzombie", powdoublebombzombie);
            PlayerPrefs.SetFloat("spddoublebombzombie", spddoublebombzombie);
            PlayerPrefs.SetFloat("hpdoublebombzombie", hpdoublebombzombie);
        }
        /// <summary>
        /// Adds value to powdoublebombzombie; this key is different from doublebomb's powdoublebomb
        /// key.
        /// </summary>
        public void setpowDoublebombzombie(float value)
        {
            PlayerPrefs.SetFloat("powdoublebombzombie", PlayerPrefs.GetFloat("powdoublebombzombie") + value);
        }
        public float getpowDoublebombzombie()
        {
            return PlayerPrefs.GetFloat("powdoublebombzombie");
        }
        public void setspdDoublebombzombie(float value)
        {
            PlayerPrefs.SetFloat("spddoublebombzombie", PlayerPrefs.GetFloat("spddoublebombzombie") + value);
        }
        public float getspdDoublebombzombie()
        {
            return PlayerPrefs.GetFloat("spddoublebombzombie");
        }
        public void sethpDoublebombzombie(float value)
        {
            PlayerPrefs.SetFloat("hpdoublebombzombie", PlayerPrefs.GetFloat("hpdoublebombzombie") + value);
        }
        public float gethpDoublebombzombie()
        {
            return PlayerPrefs.GetFloat("hpdoublebombzombie");
        }
    }
    /// <summary>
    /// A setter given a delta larger than the stored number makes the stat negative: spd 3 with
    /// setspdDoubledevilarm(-5) stores -2, so any floor has to be applied by the caller.
    /// </summary>
    public class doubledevilarm
    {
        public float powdoubledevilarm;
        public float spddoubledevilarm;
        public float hpdoubledevilarm;
        public doubledevilarm(float pow, float spd, float hp)
        {
            powdoubledevilarm = pow;
            spddoubledevilarm = spd;
            hpdoubledevilarm = hp;
            PlayerPrefs.SetFloat("powdoubledevilarm", powdoubledevilarm);
            PlayerPrefs.SetFloat("spddoubledevilarm", spddoubledevilarm);
            PlayerPrefs.SetFloat("hpdoubledevilarm", hpdoubledevilarm);
        }
        /// <summary>
        /// Increments powdoubledevilarm; quatadevilarm keeps its own powquatadevilarm key, so the
        /// two devil-arm types change independently.
        /// </summary>
        public void setpowDoubledevilarm(float value)
        {
            PlayerPrefs.SetFloat("powdoubledevilarm", PlayerPrefs.GetFloat("powdoubledevilarm") + value);
        }
        public float getpowDoubledevilarm()
        {
            return PlayerPrefs.GetFloat("powdoubledevilarm");
        }
        public void setspdDoubledevilarm(float value)
        {
            PlayerPrefs.SetFloat("spddoubledevilarm", PlayerPrefs.GetFloat("spddoubledevilarm") + value);
        }
        public float getspdDoubledevilarm()
        {
            return PlayerPrefs.GetFloat("spddoubledevilarm");
        }
        public void sethpDoubledevilarm(float value)
        {
            PlayerPrefs.SetFloat("hpdoubledevilarm", PlayerPrefs.GetFloat("hpdoubledevilarm") + value);
        }
        public float gethpDoubledevilarm()
        {
            return PlayerPrefs.GetFloat("hpdoubledevilarm");
        }
    }
    /// <summary>
    /// NaN or infinity passed in is stored as it is, and once NaN is stored every later set keeps
    /// it NaN, because NaN plus any number is NaN.
    /// </summary>
    public class elitezombie
    {
        public float powelitezombie;
        public float spdelitezombie;
        public float hpelitezombie;
        public elitezombie(float pow, float spd, float hp)
        {
            powelitezombie = pow;
            spdelitezombie = spd;
            hpelitezombie = hp;
            PlayerPrefs.SetFloat("powelitezombie", powelitezombie);
            PlayerPrefs.SetFloat("spdelitezombie", spdelitezombie);
            PlayerPrefs.SetFloat("hpelitezombie", hpelitezombie);
        }
        /// <summary>
        /// With powelitezombie at 9, setpowElitezombie(1) makes getpowElitezombie return 10, while
        /// powelitezombie the field stays 9.
        /// </summary>
        public void setpowElitezombie(float value)
        {
            PlayerPrefs.SetFloat("powelitezombie", PlayerPrefs.GetFloat("powelitezombie") + value);
        }
        public float getpowElitezombie()
        {
            return PlayerPrefs.GetFloat("powelitezombie");
        }
        public void setspdElitezombie(float value)
        {
            PlayerPrefs.SetFloat("spdelitezombie", PlayerPrefs.GetFloat("spdelitezombie") + value);
        }
        public float getspdElitezombie()
        {
            return PlayerPrefs.GetFloat("spdelitezombie");
        }
        public void sethpElitezombie(float value)
        {
            PlayerPrefs.SetFloat("hpelitezombie", PlayerPrefs.GetFloat("hpelitezombie") + value);
        }
        public float gethpElitezombie()
        {
            return PlayerPrefs.GetFloat("hpelitezombie");
        }
    }
    /// <summary>
    /// Keys powepiczombie, spdepiczombie and hpepiczombie follow the stat-then-class-name pattern.
    /// </summary>
    public class epiczombie
    {
        public float powepiczombie;
        public float spdepiczombie;
        public float hpepiczombie;
        /// <summary>
        /// Construction is the only way here to set an absolute number; to put powepiczombie at
        /// exactly 40 without a new object, a caller can pass 40 minus getpowEpiczombie() to
        /// setpowEpiczombie.
        /// </summary>
        public epiczombie(float pow, float spd, float hp)
        {
            powepiczombie = pow;
            spdepiczombie = spd;
            hpepiczombie = hp;
            PlayerPrefs.SetFloat("powepiczombie", powepiczombie);
            PlayerPrefs.SetFloat("spdepiczombie", spdepiczombie);
            PlayerPrefs.SetFloat("hpepiczombie", hpepiczombie);
        }
        public void setpowEpiczombie(float value)
        {
            PlayerPrefs.SetFloat("powepiczombie", PlayerPrefs.GetFloat("powepiczombie") + value);
        }
        public float getpowEpiczombie()
        {
            return PlayerPrefs.GetFloat("powepiczombie");
        }
        public void setspdEpiczombie(float value)
        {
            PlayerPrefs.SetFloat("spdepiczombie", PlayerPrefs.GetFloat("spdepiczombie") + value);
        }
        public float getspdEpiczombie()
        {
            return PlayerPrefs.GetFloat("spdepiczombie");
        }
        public void sethpEpiczombie(float value)
        {
            PlayerPrefs.SetFloat("hpepiczombie", PlayerPrefs.GetFloat("hpepiczombie") + value);
        }
        public float gethpEpiczombie()
        {
            return PlayerPrefs.GetFloat("hpepiczombie");
        }
    }
    /// <summary>
    /// Each get call queries PlayerPrefs again instead of caching, so reading a stat every frame
    /// costs a lookup each time; the public fields are cheaper to read but hold only the
    /// constructor values.
    /// </summary>
    public class inferiorzombie
    {
        public float powinferiorzombie;
        public float spdinferiorzombie;
        public float hpinferiorzombie;
        public inferiorzombie(float pow, float spd, float hp)
        {
            powinferiorzombie = pow;
            spdinferiorzombie = spd;
            hpinferiorzombie = hp;
            PlayerPrefs.SetFloat("powinferiorzombie", powinferiorzombie);
            PlayerPrefs.SetFloat("spdinferiorzombie", spdinferiorzombie);
            PlayerPrefs.SetFloat("hpinferiorzombie", hpinferiorzombie);
        }
        /// <summary>
        /// The update happens in two calls, a GetFloat then a SetFloat, on the same key
        /// powinferiorzombie.
        /// </summary>
        public void setpowInferiorzombie(float value)
        {
            PlayerPrefs.SetFloat("powinferiorzombie", PlayerPrefs.GetFloat("powinferiorzombie") + value);
        }
        public float getpowInferiorzombie()
        {
            return PlayerPrefs.GetFloat("powinferiorzombie");
        }
        public void setspdInferiorzombie(float value)
        {
            PlayerPrefs.SetFloat("spdinferiorzombie", PlayerPrefs.GetFloat("spdinferiorzombie") + value);
        }
        public float getspdInferiorzombie()
        {
            return PlayerPrefs.GetFloat("spdinferiorzombie");
        }
        public void sethpInferiorzombie(float value)
        {
            PlayerPrefs.SetFloat("hpinferiorzombie", PlayerPrefs.GetFloat("hpinferiorzombie") + value);
        }
        public float gethpInferiorzombie()
        {
            return PlayerPrefs.GetFloat("hpinferiorzombie");
        }
    }
    /// <summary>
    /// Trace: new lesserzombie(4, 2, 30) stores 4, 2 and 30; sethpLesserzombie(-12) then reads 30
    /// and writes 18; gethpLesserzombie() returns 18, while hplesserzombie remains 30.
    /// </summary>
    public class lesserzombie
    {
        public float powlesserzombie;
        public float spdlesserzombie;
        public float hplesserzombie;
        public lesserzombie(float pow, float spd, float hp)
        {
            powlesserzombie = pow;
            spdlesserzombie = spd;
            hplesserzombie = hp;
            PlayerPrefs.SetFloat("powlesserzombie", powlesserzombie);
            PlayerPrefs.SetFloat("spdlesserzombie", spdlesserzombie);
            PlayerPrefs.SetFloat("hplesserzombie", hplesserzombie);
        }
        /// <summary>
        /// Starts from 0 on a fresh store, so calling setpowLesserzombie before the constructor and
        /// then constructing leaves the constructor's value, not the sum.
        /// </summary>
        public void setpowLesserzombie(float value)
        {
            PlayerPrefs.SetFloat("powlesserzombie", PlayerPrefs.GetFloat("powlesserzombie") + value);
        }
        public float getpowLesserzombie()
        {
            return PlayerPrefs.GetFloat("powlesserzombie");
        }
        public void setspdLesserzombie(float value)
        {
            PlayerPrefs.SetFloat("spdlesserzombie", PlayerPrefs.GetFloat("spdlesserzombie") + value);
        }
        public float getspdLesserzombie()
        {
            return PlayerPrefs.GetFloat("spdlesserzombie");
        }
        public void sethpLesserzombie(float value)
        {
            PlayerPrefs.SetFloat("hplesserzombie", PlayerPrefs.GetFloat("hplesserzombie") + value);
        }
        public float gethpLesserzombie()
        {
            return PlayerPrefs.GetFloat("hplesserzombie");
        }
    }
    /// <summary>
    /// Keys powquatadevilarm, spdquatadevilarm and hpquatadevilarm are separate from
    /// doubledevilarm's, so the constructor here leaves those values alone.
    /// </summary>
    public class quatadevilarm
    {
        public float powquatadevilarm;
        public float spdquatadevilarm;
        public float hpquatadevilarm;
        public quatadevilarm(float pow, float spd, float hp)
        {
            powquatadevilarm = pow;
            spdquatadevilarm = spd;
            hpquatadevilarm = hp;
            PlayerPrefs.SetFloat("powquatadevilarm", powquatadevilarm);
            PlayerPrefs.SetFloat("spdquatadevilarm", spdquatadevilarm);
            PlayerPrefs.SetFloat("hpquatadevilarm", hpquatadevilarm);
        }
        /// <summary>
        /// With 5 stored, setpowQuatadevilarm(2.5f) gives 7.5; fractional deltas are kept because
        /// the storage type is float.
        /// </summary>
        public void setpowQuatadevilarm(float value)
        {
            PlayerPrefs.SetFloat("powquatadevilarm", PlayerPrefs.GetFloat("powquatadevilarm") + value);
        }
        public float getpowQuatadevilarm()
        {
            return PlayerPrefs.GetFloat("powquatadevilarm");
        }
        public void setspdQuatadevilarm(float value)
        {
            PlayerPrefs.SetFloat("spdquatadevilarm", PlayerPrefs.GetFloat("spdquatadevilarm") + value);
        }
        public float getspdQuatadevilarm()
        {
            return PlayerPrefs.GetFloat("spdquatadevilarm");
        }
        public void sethpQuatadevilarm(float value)
        {
            PlayerPrefs.SetFloat("hpquatadevilarm", PlayerPrefs.GetFloat("hpquatadevilarm") + value);
        }
        public float gethpQuatadevilarm()
        {
            return PlayerPrefs.GetFloat("hpquatadevilarm");
        }
    }
    /// <summary>
    /// Keys powspidertoxin, spdspidertoxin and hpspidertoxin; constructing this class does not
    /// affect spiderenemy's powspider group.
    /// </summary>
    public class spidertoxin
    {
        public float powspidertoxin;
        public float spdspidertoxin;
        public float hpspidertoxin;
        public spidertoxin(float pow, float spd, float hp)
        {
            powspidertoxin = pow;
            spdspidertoxin = spd;
            hpspidertoxin = hp;
            PlayerPrefs.SetFloat("powspidertoxin", powspidertoxin);
            PlayerPrefs.SetFloat("spdspidertoxin", spdspidertoxin);
            PlayerPrefs.SetFloat("hpspidertoxin", hpspidertoxin);
        }
        /// <summary>
        /// Setter deltas are applied in call order; because each call is an addition, the final
        /// number is the same in any order, e.g. +2 then -1 or -1 then +2 on 10 both end at 11.
        /// </summary>
        public void setpowSpidertoxin(float value)
        {
            PlayerPrefs.SetFloat("powspidertoxin", PlayerPrefs.GetFloat("powspidertoxin") + value);
        }
        public float getpowSpidertoxin()
        {
            return PlayerPrefs.GetFloat("powspidertoxin");
        }
        public void setspdSpidertoxin(float value)
        {
            PlayerPrefs.SetFloat("spdspidertoxin", PlayerPrefs.GetFloat("spdspidertoxin") + value);
        }
        public float getspdSpidertoxin()
        {
            return PlayerPrefs.GetFloat("spdspidertoxin");
        }
        public void sethpSpidertoxin(float value)
        {
            PlayerPrefs.SetFloat("hpspidertoxin", PlayerPrefs.GetFloat("hpspidertoxin") + value);
        }
        public float gethpSpidertoxin()
        {
            return PlayerPrefs.GetFloat("hpspidertoxin");
        }
    }
    /// <summary>
    /// Setter arguments are not range checked: 0 leaves a stat unchanged, and very large deltas can
    /// push the float to infinity, e.g. adding 3e38 twice to 0 goes past float's maximum of about
    /// 3.4e38.
    /// </summary>
    public class superiorzombie
    {
        public float powsuperiorzombie;
        public float spdsuperiorzombie;
        public float hpsuperiorzombie;
        public superiorzombie(float pow, float spd, float hp)
        {
            powsuperiorzombie = pow;
            spdsuperiorzombie = spd;
            hpsuperiorzombie = hp;
            PlayerPrefs.SetFloat("powsuperiorzombie", powsuperiorzombie);
            PlayerPrefs.SetFloat("spdsuperiorzombie", spdsuperiorzombie);
            PlayerPrefs.SetFloat("hpsuperiorzombie", hpsuperiorzombie);
        }
        /// <summary>
        /// Increments powsuperiorzombie; to double it, a caller passes the current
        /// getpowSuperiorzombie() value as the delta.
        /// </summary>
        public void setpowSuperiorzombie(float value)
        {
            PlayerPrefs.SetFloat("powsuperiorzombie", PlayerPrefs.GetFloat("powsuperiorzombie") + value);
        }
        public float getpowSuperiorzombie()
        {
            return PlayerPrefs.GetFloat("powsuperiorzombie");
        }
        public void setspdSuperiorzombie(float value)
        {
            PlayerPrefs.SetFloat("spdsuperiorzombie", PlayerPrefs.GetFloat("spdsuperiorzombie") + value);
        }
        public float getspdSuperiorzombie()
        {
            return PlayerPrefs.GetFloat("spdsuperiorzombie");
        }
        public void sethpSuperiorzombie(float value)
        {
            PlayerPrefs.SetFloat("hpsuperiorzombie", PlayerPrefs.GetFloat("hpsuperiorzombie") + value);
        }
        public float gethpSuperiorzombie()
        {
            return PlayerPrefs.GetFloat("hpsuperiorzombie");
        }
    }
    /// <summary>
    /// Keys powtankerzombie, spdtankerzombie and hptankerzombie, independent of tanker's keys
    /// despite the shared start.
    /// </summary>
    public class tankerzombie
    {
        public float powtankerzombie;
        public float spdtankerzombie;
        public float hptankerzombie;
        public tankerzombie(float pow, float spd, float hp)
        {
            powtankerzombie = pow;
            spdtankerzombie = spd;
            hptankerzombie = hp;
            PlayerPrefs.SetFloat("powtankerzombie", powtankerzombie);
            PlayerPrefs.SetFloat("spdtankerzombie", spdtankerzombie);
            PlayerPrefs.SetFloat("hptankerzombie", hptankerzombie);
        }
        public void setpowTankerzombie(float value)
        {
            PlayerPrefs.SetFloat("powtankerzombie", PlayerPrefs.GetFloat("powtankerzombie") + value);
        }
        public float getpowTankerzombie()
        {
            return PlayerPrefs.GetFloat("powtankerzombie");
        }
        public void setspdTankerzombie(float value)
        {
            PlayerPrefs.SetFloat("spdtankerzombie", PlayerPrefs.GetFloat("spdtankerzombie") + value);
        }
        public float getspdTankerzombie()
        {
            return PlayerPrefs.GetFloat("spdtankerzombie");
        }
        /// <summary>
        /// With hptankerzombie at 200, sethpTankerzombie(-50) gives 150, and the constructor
        /// argument stored in hptankerzombie the field is still 200.
        /// </summary>
        public void sethpTankerzombie(float value)
        {
            PlayerPrefs.SetFloat("hptankerzombie", PlayerPrefs.GetFloat("hptankerzombie") + value);
        }
        public float gethpTankerzombie()
        {
            return PlayerPrefs.GetFloat("hptankerzombie");
        }
    }
    /// <summary>
    /// Keys powtoxindog, spdtoxindog and hptoxindog, separate from both dog and brutaldog.
    /// </summary>
    public class toxindog
    {
        public float powtoxindog;
        public float spdtoxindog;
        public float hptoxindog;
        public toxindog(float pow, float spd, float hp)
        {
            powtoxindog = pow;
            spdtoxindog = spd;
            hptoxindog = hp;
            PlayerPrefs.SetFloat("powtoxindog", powtoxindog);
            PlayerPrefs.SetFloat("spdtoxindog", spdtoxindog);
            PlayerPrefs.SetFloat("hptoxindog", hptoxindog);
        }
        public void setpowToxindog(float value)
        {
            PlayerPrefs.SetFloat("powtoxindog", PlayerPrefs.GetFloat("powtoxindog") + value);
        }
        public float getpowToxindog()
        {
            return PlayerPrefs.GetFloat("powtoxindog");
        }
        public void setspdToxindog(float value)
        {
            PlayerPrefs.SetFloat("spdtoxindog", PlayerPrefs.GetFloat("spdtoxindog") + value);
        }
        public float getspdToxindog()
        {
            return PlayerPrefs.GetFloat("spdtoxindog");
        }
        /// <summary>
        /// This method shares its name with dog.sethpDog but adds to hptoxindog, so the call
        /// affects whichever class it is invoked on; gethpToxindog reads the result.
        /// </summary>
        public void sethpDog(float value)
        {
            PlayerPrefs.SetFloat("hptoxindog", PlayerPrefs.GetFloat("hptoxindog") + value);
        }
        public float gethpToxindog()
        {
            return PlayerPrefs.GetFloat("hptoxindog");
        }
    }
    /// <summary>
    /// Keys powzombiebomber, spdzombiebomber and hpzombiebomber, seeded together by the constructor
    /// below.
    /// </summary>
    public class zombiebomber
    {
        public float powzombiebomber;
        public float spdzombiebomber;
        public float hpzombiebomber;
        public zombiebomber(float pow, float spd, float hp)
        {
            powzombiebomber = pow;
            spdzombiebomber = spd;
            hpzombiebomber = hp;
            PlayerPrefs.SetFloat("powzombiebomber", powzombiebomber);
            PlayerPrefs.SetFloat("spdzombiebomber", spdzombiebomber);
            PlayerPrefs.SetFloat("hpzombiebomber", hpzombiebomber);
        }
        /// <summary>
        /// Adds to powzombiebomber; calling it on a zombiebomber created earlier and on one created
        /// later changes the same stored number.
        /// </summary>
        public void setpowZombiebomber(float value)
        {
            PlayerPrefs.SetFloat("powzombiebomber", PlayerPrefs.GetFloat("powzombiebomber") + value);
        }
        public float getpowZombiebomber()
        {
            return PlayerPrefs.GetFloat("powzombiebomber");
        }
        public void setspdZombiebomber(float value)
        {
            PlayerPrefs.SetFloat("spdzombiebomber", PlayerPrefs.GetFloat("spdzombiebomber") + value);
        }
        public float getspdZombiebomber()
        {
            return PlayerPrefs.GetFloat("spdzombiebomber");
        }
        public void sethpZombiebomber(float value)
        {
            PlayerPrefs.SetFloat("hpzombiebomber", PlayerPrefs.GetFloat("hpzombiebomber") + value);
        }
        public float gethpZombiebomber()
        {
            return PlayerPrefs.GetFloat("hpzombiebomber");
        }
    }
    /// <summary>
    /// Field and key names use the digit 4 (pow4armszombie) while the class and method names spell
    /// out four; external code that reads PlayerPrefs must use the digit form.
    /// </summary>
    public class fourarmszombie
    {
        public float pow4armszombie;
        public float spd4armszombie;
        public float hp4armszombie;
        public fourarmszombie(float pow, float spd, float hp)
        {
            pow4armszombie = pow;
            spd4armszombie = spd;
            hp4armszombie = hp;
            PlayerPrefs.SetFloat("pow4armszombie", pow4armszombie);
            PlayerPrefs.SetFloat("spd4armszombie", spd4armszombie);
            PlayerPrefs.SetFloat("hp4armszombie", hp4armszombie);
        }
        /// <summary>
        /// Example: pow4armszombie at 12 and setpowFourarmszombie(3) gives 15 through
        /// getpowFourarmszombie.
        /// </summary>
        public void setpowFourarmszombie(float value)
        {
            PlayerPrefs.SetFloat("pow4armszombie", PlayerPrefs.GetFloat("pow4armszombie") + value);
        }
        public float getpowFourarmszombie()
        {
            return PlayerPrefs.GetFloat("pow4armszombie");
        }
        public void setspdFourarmszombie(float value)
        {
            PlayerPrefs.SetFloat("spd4armszombie", PlayerPrefs.GetFloat("spd4armszombie") + value);
        }
        public float getspdFourarmszombie()
        {
            return PlayerPrefs.GetFloat("spd4armszombie");
        }
        public void sethpFourarmszombie(float value)
        {
            PlayerPrefs.SetFloat("hp4armszombie", PlayerPrefs.GetFloat("hp4armszombie") + value);
        }
        public float gethpFourarmszombie()
        {
            return PlayerPrefs.GetFloat("hp4armszombie");
        }
    }
    /// <summary>
    /// Keys powchaos, spdchaos and hpchaos follow the stat-then-name pattern used by most unit
    /// classes here.
    /// </summary>
    public class chaos
    {
        public float powchaos;
        public float spdchaos;
        public float hpchaos;
        public chaos(float pow, float spd, float hp)
        {
            powchaos = pow;
            spdchaos = spd;
            hpchaos = hp;
            PlayerPrefs.SetFloat("powchaos", powchaos);
            PlayerPrefs.SetFloat("spdchaos", spdchaos);
            PlayerPrefs.SetFloat("hpchaos", hpchaos);
        }
        public void setpowChaos(float value)
        {
            PlayerPrefs.SetFloat("powchaos", PlayerPrefs.GetFloat("powchaos") + value);
        }
        public float getpowChaos()
        {
            return PlayerPrefs.GetFloat("powchaos");
        }
        public void setspdChaos(float value)
        {
            PlayerPrefs.SetFloat("spdchaos", PlayerPrefs.GetFloat("spdchaos") + value);
        }
        public float getspdChaos()
        {
            return PlayerPrefs.GetFloat("spdchaos");
        }
        /// <summary>
        /// A delta of minus the current value drives hpchaos to exactly 0, e.g.
        /// sethpChaos(-gethpChaos()).
        /// </summary>
        public void sethpChaos(float value)
        {
            PlayerPrefs.SetFloat("hpchaos", PlayerPrefs.GetFloat("hpchaos") + value);
        }
        public float gethpChaos()
        {
            return PlayerPrefs.GetFloat("hpchaos");
        }
    }
    /// <summary>
    /// Keys powdoublebomb and so on; doublebombzombie's keys extend this text with zombie, but
    /// PlayerPrefs matches whole strings, so the two sets stay apart.
    /// </summary>
    public class doublebomb
    {
        public float powdoublebomb;
        public float spddoublebomb;
        public float hpdoublebomb;
        public doublebomb(float pow, float spd, float hp)
        {
            powdoublebomb = pow;
            spddoublebomb = spd;
            hpdoublebomb = hp;
            PlayerPrefs.SetFloat("powdoublebomb", powdoublebomb);
            PlayerPrefs.SetFloat("spddoublebomb", spddoublebomb);
            PlayerPrefs.SetFloat("hpdoublebomb", hpdoublebomb);
        }
        /// <summary>
        /// With powdoublebomb unset, the read returns 0 and setpowDoublebomb(5) stores 5.
        /// </summary>
        public void setpowDoublebomb(float value)
        {
            PlayerPrefs.SetFloat("powdoublebomb", PlayerPrefs.GetFloat("powdoublebomb") + value);
        }
        public float getpowDoublebomb()
        {
            return PlayerPrefs.GetFloat("powdoublebomb");
        }
        public void setspdDoublebomb(float value)
        {
            PlayerPrefs.SetFloat("spddoublebomb", PlayerPrefs.GetFloat("spddoublebomb") + value);
        }
        public float getspdDoublebomb()
        {
            return PlayerPrefs.GetFloat("spddoublebomb");
        }
        public void sethpDoublebomb(float value)
        {
            PlayerPrefs.SetFloat("hpdoublebomb", PlayerPrefs.GetFloat("hpdoublebomb") + value);
        }
        public float gethpDoublebomb()
        {
            return PlayerPrefs.GetFloat("hpdoublebomb");
        }
    }
    /// <summary>
    /// Keys powdoubleinfection, spddoubleinfection and hpdoubleinfection, each touched by exactly
    /// one setter and one getter besides the constructor.
    /// </summary>
    public class doubleinfection
    {
        public float powdoubleinfection;
        public float spddoubleinfection;
        public float hpdoubleinfection;
        public doubleinfection(float pow, float spd, float hp)
        {
            powdoubleinfection = pow;
            spddoubleinfection = spd;
            hpdoubleinfection = hp;
            PlayerPrefs.SetFloat("powdoubleinfection", powdoubleinfection);
            PlayerPrefs.SetFloat("spddoubleinfection", spddoubleinfection);
            PlayerPrefs.SetFloat("hpdoubleinfection", hpdoubleinfection);
        }
        public void setpowDoubleinfection(float value)
        {
            PlayerPrefs.SetFloat("powdoubleinfection", PlayerPrefs.GetFloat("powdoubleinfection") + value);
        }
        public float getpowDoubleinfection()
        {
            return PlayerPrefs.GetFloat("powdoubleinfection");
        }
        /// <summary>
        /// Additive on spddoubleinfection: 1.2 stored plus 0.3 gives a float near 1.5, and repeated
        /// small steps can accumulate rounding error.
        /// </summary>
        public void setspdDoubleinfection(float value)
        {
            PlayerPrefs.SetFloat("spddoubleinfection", PlayerPrefs.GetFloat("spddoubleinfection") + value);
        }
        public float getspdDoubleinfection()
        {
            return PlayerPrefs.GetFloat("spddoubleinfection");
        }
        public void sethpDoubleinfection(float value)
        {
            PlayerPrefs.SetFloat("hpdoubleinfection", PlayerPrefs.GetFloat("hpdoubleinfection") + value);
        }
        public float gethpDoubleinfection()
        {
            return PlayerPrefs.GetFloat("hpdoubleinfection");
        }
    }
    /// <summary>
    /// Keys powdoublezombie, spddoublezombie and hpdoublezombie; constructing doublezombie leaves
    /// doublebombzombie's keys alone.
    /// </summary>
    public class doublezombie
    {
        public float powdoublezombie;
        public float spddoublezombie;
        public float hpdoublezombie;
        public doublezombie(float pow, float spd, float hp)
        {
            powdoublezombie = pow;
            spddoublezombie = spd;
            hpdoublezombie = hp;
            PlayerPrefs.SetFloat("powdoublezombie", powdoublezombie);
            PlayerPrefs.SetFloat("spddoublezombie", spddoublezombie);
            PlayerPrefs.SetFloat("hpdoublezombie", hpdoublezombie);
        }
        public void setpowDoublezombie(float value)
        {
            PlayerPrefs.SetFloat("powdoublezombie", PlayerPrefs.GetFloat("powdoublezombie") + value);
        }
        public float getpowDoublezombie()
        {
            return PlayerPrefs.GetFloat("powdoublezombie");
        }
        public void setspdDoublezombie(float value)
        {
            PlayerPrefs.SetFloat("spddoublezombie", PlayerPrefs.GetFloat("spddoublezombie") + value);
        }
        public float getspdDoublezombie()
        {
            return PlayerPrefs.GetFloat("spddoublezombie");
        }
        public void sethpDoublezombie(float value)
        {
            PlayerPrefs.SetFloat("hpdoublezombie", PlayerPrefs.GetFloat("hpdoublezombie") + value);
        }
        public float gethpDoublezombie()
        {
            return PlayerPrefs.GetFloat("hpdoublezombie");
        }
    }
    /// <summary>
    /// Keys repeat the class name exactly, including the trailing 2, after the pow, spd or hp
    /// prefix.
    /// </summary>
    public class heavilyinfectedheadess2
    {
        public float powheavilyinfectedheadess2;
        public float spdheavilyinfectedheadess2;
        public float hpheavilyinfectedheadess2;
        public heavilyinfectedheadess2(float pow, float spd, float hp)
        {
            powheavilyinfectedheadess2 = pow;
            spdheavilyinfectedheadess2 = spd;
            hpheavilyinfectedheadess2 = hp;
            PlayerPrefs.SetFloat("powheavilyinfectedheadess2", powheavilyinfectedheadess2);
            PlayerPrefs.SetFloat("spdheavilyinfectedheadess2", spdheavilyinfectedheadess2);
            PlayerPrefs.SetFloat("hpheavilyinfectedheadess2", hpheavilyinfectedheadess2);
        }
        /// <summary>
        /// Increments powheavilyinfectedheadess2 by value; the matching getter returns the sum.
        /// </summary>
        public void setpowHeavilyinfectedheadess2(float value)
        {
            PlayerPrefs.SetFloat("powheavilyinfectedheadess2", PlayerPrefs.GetFloat("powheavilyinfectedheadess2") + value);
        }
        public float getpowHeavilyinfectedheadess2()
        {
            return PlayerPrefs.GetFloat("powheavilyinfectedheadess2");
        }
        public void setspdHeavilyinfectedheadess2(float value)
        {
            PlayerPrefs.SetFloat("spdheavilyinfectedheadess2", PlayerPrefs.GetFloat("spdheavilyinfectedheadess2") + value);
        }
        public float getspdHeavilyinfectedheadess2()
        {
            return PlayerPrefs.GetFloat("spdheavilyinfectedheadess2");
        }
        public void sethpHeavilyinfectedheadess2(float value)
        {
            PlayerPrefs.SetFloat("hpheavilyinfectedheadess2", PlayerPrefs.GetFloat("hpheavilyinfectedheadess2") + value);
        }
        public float gethpHeavilyinfectedheadess2()
        {
            return PlayerPrefs.GetFloat("hpheavilyinfectedheadess2");
        }
    }
    /// <summary>
    /// The power field and key carry an extra c (powcslimechariot), while the spd and hp keys do
    /// not; every method for each stat uses the matching key, so the class reads back what it
    /// writes.
    /// </summary>
    public class slimechariot
    {
        public float powcslimechariot;
        public float spdslimechariot;
        public float hpslimechariot;
        public slimechariot(float pow, float spd, float hp)
        {
            powcslimechariot = pow;
            spdslimechariot = spd;
            hpslimechariot = hp;
            PlayerPrefs.SetFloat("powcslimechariot", powcslimechariot);
            PlayerPrefs.SetFloat("spdslimechariot", spdslimechariot);
            PlayerPrefs.SetFloat("hpslimechariot", hpslimechariot);
        }
        /// <summary>
        /// Example: powcslimechariot at 8 and setpowSlimechariot(-3) leaves 5.
        /// </summary>
        public void setpowSlimechariot(float value)
        {
            PlayerPrefs.SetFloat("powcslimechariot", PlayerPrefs.GetFloat("powcslimechariot") + value);
        }
        public float getpowSlimechariot()
        {
            return PlayerPrefs.GetFloat("powcslimechariot");
        }
        public void setspdSlimechariot(float value)
        {
            PlayerPrefs.SetFloat("spdslimechariot", PlayerPrefs.GetFloat("spdslimechariot") + value);
        }
        public float getspdSlimechariot()
        {
            return PlayerPrefs.GetFloat("spdslimechariot");
        }
        public void sethpSlimechariot(float value)
        {
            PlayerPrefs.SetFloat("hpslimechariot", PlayerPrefs.GetFloat("hpslimechariot") + value);
        }
        public float gethpSlimechariot()
        {
            return PlayerPrefs.GetFloat("hpslimechariot");
        }
    }
    /// <summary>
    /// Keys powspiderzombie, spdspiderzombie and hpspiderzombie, separate from spiderbigzombie's
    /// keys, which contain the extra word big.
    /// </summary>
    public class spiderzombie
    {
        public float powspiderzombie;
        public float spdspiderzombie;
        public float hpspiderzombie;
        public spiderzombie(float pow, float spd, float hp)
        {
            powspiderzombie = pow;
            spdspiderzombie = spd;
            hpspiderzombie = hp;
            PlayerPrefs.SetFloat("powspiderzombie", powspiderzombie);
            PlayerPrefs.SetFloat("spdspiderzombie", spdspiderzombie);
            PlayerPrefs.SetFloat("hpspiderzombie", hpspiderzombie);
        }
        public void setpowSpiderzombie(float value)
        {
            PlayerPrefs.SetFloat("powspiderzombie", PlayerPrefs.GetFloat("powspiderzombie") + value);
        }
        public float getpowSpiderzombie()
        {
            return PlayerPrefs.GetFloat("powspiderzombie");
        }
        public void setspdSpiderzombie(float value)
        {
            PlayerPrefs.SetFloat("spdspiderzombie", PlayerPrefs.GetFloat("spdspiderzombie") + value);
        }
        public float getspdSpiderzombie()
        {
            return PlayerPrefs.GetFloat("spdspiderzombie");
        }
        public void sethpSpiderzombie(float value)
        {
            PlayerPrefs.SetFloat("hpspiderzombie", PlayerPrefs.GetFloat("hpspiderzombie") + value);
        }
        public float gethpSpiderzombie()
        {
            return PlayerPrefs.GetFloat("hpspiderzombie");
        }
    }
    /// <summary>
    /// Keys powspiderbigzombie, spdspiderbigzombie and hpspiderbigzombie; construction resets all
    /// three at once.
    /// </summary>
    public class spiderbigzombie
    {
        public float powspiderbigzombie;
        public float spdspiderbigzombie;
        public float hpspiderbigzombie;
        public spiderbigzombie(float pow, float spd, float hp)
        {
            powspiderbigzombie = pow;
            spdspiderbigzombie = spd;
            hpspiderbigzombie = hp;
            PlayerPrefs.SetFloat("powspiderbigzombie", powspiderbigzombie);
            PlayerPrefs.SetFloat("spdspiderbigzombie", spdspiderbigzombie);
            PlayerPrefs.SetFloat("hpspiderbigzombie", hpspiderbigzombie);
        }
        public void setpowSpiderbigzombie(float value)
        {
            PlayerPrefs.SetFloat("powspiderbigzombie", PlayerPrefs.GetFloat("powspiderbigzombie") + value);
        }
        public float getpowSpiderbigzombie()
        {
            return PlayerPrefs.GetFloat("powspiderbigzombie");
        }
        public void setspdSpiderbigzombie(float value)
        {
            PlayerPrefs.SetFloat("spdspiderbigzombie", PlayerPrefs.GetFloat("spdspiderbigzombie") + value);
        }
        public float getspdSpiderbigzombie()
        {
            return PlayerPrefs.GetFloat("spdspiderbigzombie");
        }
        /// <summary>
        /// With 300 stored, sethpSpiderbigzombie(-300) stores 0, and another negative call takes it
        /// below zero.
        /// </summary>
        public void sethpSpiderbigzombie(float value)
        {
            PlayerPrefs.SetFloat("hpspiderbigzombie", PlayerPrefs.GetFloat("hpspiderbigzombie") + value);
        }
        public float gethpSpiderbigzombie()
        {
            return PlayerPrefs.GetFloat("hpspiderbigzombie");
        }
    }
    /// <summary>
    /// Keys powwardog, spdwardog and hpwardog, independent of the other dog classes.
    /// </summary>
    public class wardog
    {
        public float powwardog;
        public float spdwardog;
        public float hpwardog;
        public wardog(float pow, float spd, float hp)
        {
            powwardog = pow;
            spdwardog = spd;
            hpwardog = hp;
            PlayerPrefs.SetFloat("powwardog", powwardog);
            PlayerPrefs.SetFloat("spdwardog", spdwardog);
            PlayerPrefs.SetFloat("hpwardog", hpwardog);
        }
        /// <summary>
        /// The new value is always the old one plus value; there is no way through this method to
        /// replace the number outright.
        /// </summary>
        public void setpowWardog(float value)
        {
            PlayerPrefs.SetFloat("powwardog", PlayerPrefs.GetFloat("powwardog") + value);
        }
        public float getpowWardog()
        {
            return PlayerPrefs.GetFloat("powwardog");
        }
        public void setspdWardog(float value)
        {
            PlayerPrefs.SetFloat("spdwardog", PlayerPrefs.GetFloat("spdwardog") + value);
        }
        public float getspdWardog()
        {
            return PlayerPrefs.GetFloat("spdwardog");
        }
        public void sethpWardog(float value)
        {
            PlayerPrefs.SetFloat("hpwardog", PlayerPrefs.GetFloat("hpwardog") + value);
        }
        public float gethpWardog()
        {
            return PlayerPrefs.GetFloat("hpwardog");
        }
    }
    /// <summary>
    /// Keys powbrutalzombie, spdbrutalzombie and hpbrutalzombie, distinct from brutaldog's.
    /// </summary>
    public class brutalzombie
    {
        public float powbrutalzombie;
        public float spdbrutalzombie;
        public float hpbrutalzombie;
        public brutalzombie(float pow, float spd, float hp)
        {
            powbrutalzombie = pow;
            spdbrutalzombie = spd;
            hpbrutalzombie = hp;
            PlayerPrefs.SetFloat("powbrutalzombie", powbrutalzombie);
            PlayerPrefs.SetFloat("spdbrutalzombie", spdbrutalzombie);
            PlayerPrefs.SetFloat("hpbrutalzombie", hpbrutalzombie);
        }
        /// <summary>
        /// With powbrutalzombie unset, the read returns 0 and setpowBrutalzombie(6) stores 6.
        /// </summary>
        public void setpowBrutalzombie(float value)
        {
            PlayerPrefs.SetFloat("powbrutalzombie", PlayerPrefs.GetFloat("powbrutalzombie") + value);
        }
        public float getpowBrutalzombie()
        {
            return PlayerPrefs.GetFloat("powbrutalzombie");
        }
        public void setspdBrutalzombie(float value)
        {
            PlayerPrefs.SetFloat("spdbrutalzombie", PlayerPrefs.GetFloat("spdbrutalzombie") + value);
        }
        public float getspdBrutalzombie()
        {
            return PlayerPrefs.GetFloat("spdbrutalzombie");
        }
        public void sethpBrutalzombie(float value)
        {
            PlayerPrefs.SetFloat("hpbrutalzombie", PlayerPrefs.GetFloat("hpbrutalzombie") + value);
        }
        public float gethpBrutalzombie()
        {
            return PlayerPrefs.GetFloat("hpbrutalzombie");
        }
    }
    /// <summary>
    /// Keys powdragon, spddragon and hpdragon; constructing a dragon overwrites all three.
    /// </summary>
    public class dragon
    {
        public float powdragon;
        public float spddragon;
        public float hpdragon;
        public dragon(float pow, float spd, float hp)
        {
            powdragon = pow;
            spddragon = spd;
            hpdragon = hp;
            PlayerPrefs.SetFloat("powdragon", powdragon);
            PlayerPrefs.SetFloat("spddragon", spddragon);
            PlayerPrefs.SetFloat("hpdragon", hpdragon);
        }
        public void setpowDragon(float value)
        {
            PlayerPrefs.SetFloat("powdragon", PlayerPrefs.GetFloat("powdragon") + value);
        }
        public float getpowDragon()
        {
            return PlayerPrefs.GetFloat("powdragon");
        }
        public void setspdDragon(float value)
        {
            PlayerPrefs.SetFloat("spddragon", PlayerPrefs.GetFloat("spddragon") + value);
        }
        public float getspdDragon()
        {
            return PlayerPrefs.GetFloat("spddragon");
        }
        /// <summary>
        /// Example: hpdragon at 500, then sethpDragon(-125) twice gives 250.
        /// </summary>
        public void sethpDragon(float value)
        {
            PlayerPrefs.SetFloat("hpdragon", PlayerPrefs.GetFloat("hpdragon") + value);
        }
        public float gethpDragon()
        {
            return PlayerPrefs.GetFloat("hpdragon");
        }
    }
    /// <summary>
    /// Keys powfinalboss, spdfinalboss and hpfinalboss, following the same stat-first pattern.
    /// </summary>
    public class finalboss
    {
        public float powfinalboss;
        public float spdfinalboss;
        public float hpfinalboss;
        public finalboss(float pow, float spd, float hp)
        {
            powfinalboss = pow;
            spdfinalboss = spd;
            hpfinalboss = hp;
            PlayerPrefs.SetFloat("powfinalboss", powfinalboss);
            PlayerPrefs.SetFloat("spdfinalboss", spdfinalboss);
            PlayerPrefs.SetFloat("hpfinalboss", hpfinalboss);
        }
        /// <summary>
        /// Increments powfinalboss; with 50 stored, setpowFinalboss(10) gives 60.
        /// </summary>
        public void setpowFinalboss(float value)
        {
            PlayerPrefs.SetFloat("powfinalboss", PlayerPrefs.GetFloat("powfinalboss") + value);
        }
        public float getpowFinalboss()
        {
            return PlayerPrefs.GetFloat("powfinalboss");
        }
        public void setspdFinalboss(float value)
        {
            PlayerPrefs.SetFloat("spdfinalboss", PlayerPrefs.GetFloat("spdfinalboss") + value);
        }
        public float getspdFinalboss()
        {
            return PlayerPrefs.GetFloat("spdfinalboss");
        }
        public void sethpFinalboss(float value)
        {
            PlayerPrefs.SetFloat("hpfinalboss", PlayerPrefs.GetFloat("hpfinalboss") + value);
        }
        public float gethpFinalboss()
        {
            return PlayerPrefs.GetFloat("hpfinalboss");
        }
    }
    /// <summary>
    /// Keys powkingzombie, spdkingzombie and hpkingzombie; separate from every other zombie class's
    /// keys.
    /// </summary>
    public class kingzombie
    {
        public float powkingzombie;
        public float spdkingzombie;
        public float hpkingzombie;
        public kingzombie(float pow, float spd, float hp)
        {
            powkingzombie = pow;
            spdkingzombie = spd;
            hpkingzombie = hp;
            PlayerPrefs.SetFloat("powkingzombie", powkingzombie);
            PlayerPrefs.SetFloat("spdkingzombie", spdkingzombie);
            PlayerPrefs.SetFloat("hpkingzombie", hpkingzombie);
        }
        /// <summary>
        /// Deltas can be fractional: 20 stored plus 0.5 gives 20.5 in powkingzombie.
        /// </summary>
        public void setpowKingzombie(float value)
        {
            PlayerPrefs.SetFloat("powkingzombie", PlayerPrefs.GetFloat("powkingzombie") + value);
        }
        public float getpowKingzombie()
        {
            return PlayerPrefs.GetFloat("powkingzombie");
        }
        public void setspdKingzombie(float value)
        {
            PlayerPrefs.SetFloat("spdkingzombie", PlayerPrefs.GetFloat("spdkingzombie") + value);
        }
        public float getspdKingzombie()
        {
            return PlayerPrefs.GetFloat("spdkingzombie");
        }
        public void sethpKingzombie(float value)
        {
            PlayerPrefs.SetFloat("hpkingzombie", PlayerPrefs.GetFloat("hpkingzombie") + value);
        }
        public float gethpKingzombie()
        {
            return PlayerPrefs.GetFloat("hpkingzombie");
        }
    }
    /// <summary>
    /// The keys powslime, spdslime and hpslime appear inside slimechariot's key names but are
    /// different full strings, so the two classes stay independent.
    /// </summary>
    public class slime
    {
        public float powslime;
        public float spdslime;
        public float hpslime;
        public slime(float pow, float spd, float hp)
        {
            powslime = pow;
            spdslime = spd;
            hpslime = hp;
            PlayerPrefs.SetFloat("powslime", powslime);
            PlayerPrefs.SetFloat("spdslime", spdslime);
            PlayerPrefs.SetFloat("hpslime", hpslime);
        }
        public void setpowSlime(float value)
        {
            PlayerPrefs.SetFloat("powslime", PlayerPrefs.GetFloat("powslime") + value);
        }
        public float getpowSlime()
        {
            return PlayerPrefs.GetFloat("powslime");
        }
        public void setspdSlime(float value)
        {
            PlayerPrefs.SetFloat("spdslime", PlayerPrefs.GetFloat("spdslime") + value);
        }
        public float getspdSlime()
        {
            return PlayerPrefs.GetFloat("spdslime");
        }
        /// <summary>
        /// With hpslime at 15, sethpSlime(-15) stores 0, and gethpSlime then returns 0, the same
        /// result as for a key that was never written.
        /// </summary>
        public void sethpSlime(float value)
        {
            PlayerPrefs.SetFloat("hpslime", PlayerPrefs.GetFloat("hpslime") + value);
        }
        public float gethpSlime()
        {
            return PlayerPrefs.GetFloat("hpslime");
        }
    }


}
