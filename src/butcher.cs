/*
 * Runs a melee unit that walks right and probes a short segment just ahead of it about once a
 * second. On finding a tagged enemy it stops, hits it after a delay and resumes. FixedUpdate walks
 * and scans, and a matching tag yields an enemy reference and numeric id that delaytoAtk turns
 * into a damage call. The flags isAtk, isFight, checkFight, checkHit and checkAtk pass the attack
 * from scan to coroutine and back, and isdie, set by TruMauButcher, ends both. Damage, health and
 * the healing cap come from PlayerPrefs, as does the damage of projectiles that hit it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

public class butcher : MonoBehaviour
{
    /// <summary>
    /// Only the first butcher to run Awake claims this. Unity's overloaded null test also treats a
    /// destroyed holder as null, so a later butcher's Awake takes over once that one is gone.
    /// </summary>
    public static butcher instance;
    private SkeletonAnimation SkeBut;
    private Rigidbody2D rigi2d;
    private bool isFight, checkFight;
    private bool isAtk, checkAtk;
    public float dame;
    public float health;
    /// <summary>
    /// timedelay counts physics time toward timewaiting (1 s) and is reset only when a scan runs.
    /// </summary>
    private float timedelay, timewaiting;
    private bool checkdie, isdie;
    private bool checkHit, checkmove;
    private GameObject enemy, boss;
    /// <summary>
    /// idenemy is set by the scan from the target's tag and read by delaytoAtk after its waits.
    /// </summary>
    private int idenemy,solan;
    private float healthenemy;
    public GameObject effectVacham;
    /// <summary>
    /// poseffect marks where the impact effect spawns, independent of the target's position.
    /// </summary>
    public Transform poseffect;

    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        // These overwrite any Inspector values. PlayerPrefs.GetFloat gives 0 for a missing key, so
        // without saved "butpow" and "buthp" the unit deals no damage and the first hit kills it.
        dame = PlayerPrefs.GetFloat("butpow");
        health = PlayerPrefs.GetFloat("buthp");
    }

    // Start is called before the first frame update
    void Start()
    {
        timewaiting = 1f;
        timedelay = 0;
        isFight = false;
        checkFight = false;
        isAtk = false;
        // Only checkAtk starts true, which arms the first scan; the other flags start false so the
        // walk block runs from the first physics step.
        checkAtk = true;
        isdie = false;
        checkdie = false;
        checkHit = false;
        checkmove = true;
        rigi2d = GetComponent<Rigidbody2D>();
        SkeBut = GetComponent<SkeletonAnimation>();
        idenemy = 0;
        solan = 0;
        healthenemy = 0;
    }

    void FixedUpdate()
    {
        // The walk block runs whenever no attack is pending. TruMauButcher leaves isAtk false on
        // death, so the block keeps running but takes the isdie branch, which removes the
        // rigidbody and collider so the body stops moving and colliding while "die" plays.
        if (isAtk == false && isFight == false && checkFight == false)
        {
            if (isdie == false)
            {
                SkeBut.loop = true;
                SkeBut.AnimationName = "move";
                // Rewritten every step, so the walking speed stays at 0.4 units per second to the
                // right whatever forces act on the body.
                rigi2d.velocity = new Vector2(0.4f, 0);
            }
            else if(isdie == true)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        // timedelay keeps growing while checkAtk is false, so when an attack ends and re-arms
        // checkAtk, the next physics step scans at once rather than after another second.
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting)
        {
            if (checkAtk == true)
            {
                timedelay = 0;
                // check do xa
                Vector3 pos = new Vector3(transform.position.x + 1, transform.position.y + 0.5f);
                Vector3 pos2 = new Vector3(transform.position.x + 1.2f, transform.position.y + 0.5f);
                RaycastHit2D[] hit2D = Physics2D.LinecastAll(pos, pos2);
                Debug.DrawLine(pos, pos2);
                // check ghi hit dc
                if (hit2D.Length > 0)
                {
                    // Any collider on the segment sets isAtk, tagged or not. That keeps the walk
                    // block from running until a scan finds the segment empty, and the velocity it
                    // last wrote is left as is.
                    isAtk = true;
                    for (int i = 0; i < hit2D.Length; i++)
                    {
                        // Tag "zombie" maps to id 3, which delaytoAtk handles through the spider
                        // component. Every hit is tested against every tag, so with several
                        // matches the last one in the array wins.
                        if (hit2D[i].collider.gameObject.tag == "zombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 3;
                        }
                        if (hit2D[i].collider.gameObject.tag == "brutaldog")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 4;
                        }
                        if (hit2D[i].collider.gameObject.tag == "fourarmzombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 5;
                        }
                        // A doubleinfection collider also matches the check further down, which
                        // changes id 6 to 25 in the same pass.
                        if (hit2D[i].collider.gameObject.tag == "doubleinfection")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 6;
                        }
                        if (hit2D[i].collider.gameObject.tag == "doublezombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 7;
                        }
                        if (hit2D[i].collider.gameObject.tag == "heavilyinfectedheadess2")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 8;
                        }
                        if (hit2D[i].collider.gameObject.tag == "slimechariot")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 9;
                        }
                        // Ids 10 (spiderzombie) and 15 (kingzombie) are later damaged through
                        // TruMauMiniBoss, id 18 (tag "enemy") through homeenemy, and id 19
                        // (bodyslamzombie) through slamzombie.
                        if (hit2D[i].collider.gameObject.tag == "spiderzombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 10;
                        }
                        if (hit2D[i].collider.gameObject.tag == "spiderbigzombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 11;
                        }
                        if (hit2D[i].collider.gameObject.tag == "wardog")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 12;
                        }
                        if (hit2D[i].collider.gameObject.tag == "brutalzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 13;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "dragon")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 14;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "kingzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 15;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "slime")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 16;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "finalboss")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 17;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "enemy")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 18;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "bodyslamzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 19;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "demonhand")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 20;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "epiczombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 21;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "tankerzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 22;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "zombiebomber")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 23;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "doubleinfection")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 25;
                            enemy = hit2D[i].collider.gameObject;
                        }
                    }
                }
                else
                {
                    // Only an empty segment resets every attack flag and re-arms checkAtk, so
                    // walking resumes on the next step.
                    isFight = false;
                    checkFight = false;
                    isAtk = false;
                    checkHit = false;
                    checkAtk = true;
                }
                // check check atk
                if (checkFight == true && isFight == true)
                {
                    checkFight = false;
                    isFight = false;
                    checkHit = true;
                    isAtk = true;
                }
                // check do set hit
                if (checkHit == true)
                {
                    checkHit = false;
                    checkAtk = false;
                    // Velocity is zeroed here because the walk block, which set it, has stopped
                    // running.
                    rigi2d.velocity = Vector2.zero;
                    // The coroutine yields at once on its 0.1 s wait, so the attack plays out over
                    // later frames while the cleared checkAtk blocks new scans.
                    StartCoroutine(delaytoAtk());
                }
            }
        }
    }

    /// <summary>
    /// The 0.1 s wait comes before "atk" starts, and the impact effect shows at poseffect for 0.2
    /// s. Damage is applied after a further 1 s to the stored enemy, wherever it now is. A
    /// destroyed target is skipped. A butcher that has died stops here and scans no more.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        // loop is turned off so "atk" plays once; the walk block sets it back to true when walking
        // resumes.
        SkeBut.loop = false;
        SkeBut.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        GameObject objVacham = Instantiate(effectVacham, poseffect.position, effectVacham.transform.rotation);
        Destroy(objVacham, 0.2f);
        yield return new WaitForSeconds(1);
        // enemy and idenemy still hold the scan's values here, since no scan can run while
        // checkAtk is false. Unlike the bomb's hit, these branches do not call setSoluongplayer.
        if (idenemy == 3)
        {
            if (enemy != null) enemy.GetComponent<spider>().TruMauQuai(dame);
        }
        if (idenemy == 4)
        {

            if (enemy != null) enemy.GetComponent<brutaldog>().TruMauQuai(dame);
        }
        if (idenemy == 5)
        {
            if (enemy != null) enemy.GetComponent<fourarmzombie>().TruMauQuai(dame);
        }
        if (idenemy == 6)
        {
            if (enemy != null) enemy.GetComponent<doubleinfection>().TruMauQuai(dame);
        }
        if (idenemy == 7)
        {
            if (enemy != null) enemy.GetComponent<doublezombie>().TruMauQuai(dame);
        }
        if (idenemy == 8)
        {
            if (enemy != null) enemy.GetComponent<heavilyinfectedheadess2>().TruMauQuai(dame);
        }
        if (idenemy == 9)
        {
            if (enemy != null) enemy.GetComponent<slimechariot>().TruMauQuai(dame);
        }
        if (idenemy == 10)
        {
            if (enemy != null) enemy.GetComponent<spiderzombie>().TruMauMiniBoss(dame);
        }
        if (idenemy == 11)
        {
            if (enemy != null) enemy.GetComponent<spiderbigzombie>().TruMauQuai(dame);
        }
        if (idenemy == 12)
        {
            if (enemy != null) enemy.GetComponent<wardog>().TruMauQuai(dame);
        }
        if (idenemy == 13)
        {
            if (enemy != null) enemy.GetComponent<brutalzombie>().TruMauQuai(dame);
        }
        if (idenemy == 14)
        {
            if (enemy != null) enemy.GetComponent<dragon>().TruMauQuai(dame);
        }
        if (idenemy == 15)
        {
            if (enemy != null) enemy.GetComponent<kingzombie>().TruMauMiniBoss(dame);
        }
        if (idenemy == 16)
        {
            if (enemy != null) enemy.GetComponent<slime>().TruMauQuai(dame);
        }
        if (idenemy == 17)
        {
            if (enemy != null) enemy.GetComponent<finalboss>().TruMauQuai(dame);
        }
        if (idenemy == 18)
        {
            if (enemy != null) enemy.GetComponent<homeenemy>().TruMauHomeEnemy(dame);
        }
        if (idenemy == 19)
        {
            if (enemy != null) enemy.GetComponent<slamzombie>().TruMauQuai(dame);
        }
        if (idenemy == 20)
        {
            if (enemy != null) enemy.GetComponent<demonhand>().TruMauQuai(dame);
        }
        if (idenemy == 21)
        {
            if (enemy != null) enemy.GetComponent<epiczombie>().TruMauQuai(dame);
        }
        if (idenemy == 22)
        {
        }
        if (idenemy == 23)
        {

        }
        if (idenemy == 25)
        {
            if (enemy != null) enemy.GetComponent<doubleinfection>().TruMauQuai(dame);
        }
        // A zero-second wait still resumes on a later frame, so the flags are reset one frame
        // after the hit, and only for a living butcher.
        yield return new WaitForSeconds(0f);
        if (isdie) yield break;
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
    }

    /// <summary>
    /// On the first hit that ends it, it calls setSoluongplayer(1), stops scanning, and plays "die"
    /// once. It is destroyed after 0.8 s so the animation can run, and health is set to 0.
    /// </summary>
    public void TruMauButcher(float value)
    {
        health -= value;
        // isdie makes the death steps run once, so a second lethal hit does not call
        // setSoluongplayer again.
        if (health <= 0 && isdie == false)
        {
            // setSoluongplayer(1) is called when the butcher dies, whereas the bomb calls it when
            // it attacks.
            GameSceneControl.instance.setSoluongplayer(1);
            isdie = true;
            checkAtk = false;
            isAtk = false;
            SkeBut.loop = false;
            SkeBut.AnimationName = "die";
            Destroy(gameObject,0.8f);
            health = 0;
        }
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        // A kingzombie projectile deals the stored "powkingzombie" value and is destroyed on
        // contact.
        if(collider.gameObject.tag == "bulletKingzombie")
        {
            TruMauButcher(PlayerPrefs.GetFloat("powkingzombie"));
            Destroy(collider.gameObject);
        }
        // A slime projectile works the same way with "powslime". Both go through TruMauButcher, so
        // either can trigger death.
        if(collider.gameObject.tag == "bulletslime")
        {
            TruMauButcher(PlayerPrefs.GetFloat("powslime"));
            Destroy(collider.gameObject);
        }
    }

    public void HoiMauButcher(float value)
    {
        // The log shows health before this heal is added.
        Debug.Log("mau butcher " + health);
        health += value;
        // Healing is capped at the stored "buthp" maximum, which is read again on each call; with
        // a maximum of 100, health 95 healed by 10 reaches 105 and is cut back to 100.
        if (health >= PlayerPrefs.GetFloat("buthp"))
        {
            health = PlayerPrefs.GetFloat("buthp");
        }
    }
}
