/*
 * Drives one enemy unit that walks left, probes ahead once a second for tagged defenders, attacks
 * the last match it finds, and dies when bullets drain its health. FixedUpdate moves the unit and
 * runs two line probes at different heights. When a probe locks a target, FixedUpdate hands it to
 * the delaytoAtk coroutine, which deals damage and then re-arms probing. The two share the flags
 * isAtk, isFight, checkFight, checkAtk and checkHit: isAtk and the fight flags hold the unit
 * still, and checkAtk decides whether another probe may run. TruMauQuai is the damage entry point,
 * fed by OnTriggerEnter2D for bullets and public to other callers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class heavilyinfectedheadess2 : MonoBehaviour
{
    /// <summary>
    /// Holds whichever instance ran Awake last, so with several of these units in a scene it
    /// reaches only the most recent one.
    /// </summary>
    public static heavilyinfectedheadess2 instance;
    
    SkeletonAnimation Skeheavily;
    Rigidbody2D rigi2d;
    bool isFight;
    bool checkFight; 
    bool isAtk;
    bool checkAtk;
    /// <summary>
    /// dame is the damage dealt per hit and health is the remaining hit points; both are read from
    /// PlayerPrefs in Awake. GetFloat gives 0 for a missing key, so an unset health key leaves the
    /// unit at 0, and its first non-negative hit kills it.
    /// </summary>
    public float dame;
    public float health;
    /// <summary>
    /// timedelay accumulates physics time, and a probe runs once it exceeds timewaiting (1 s),
    /// after which it goes back to 0.
    /// </summary>
    float timedelay;
    float timewaiting;
    bool checkdie;
    bool isdie;
    bool checkHit;
    bool checkmove;
    GameObject player;
    /// <summary>
    /// Tag code of the locked target, from 1 to 7 in the order general, gunner, butcher, bomb,
    /// tanker, sunflower, home. delaytoAtk branches on it to pick the damage call.
    /// </summary>
    int idplayer;
    int solan;
    float healthplayer;
    /// <summary>
    /// These record which probe line last entered its scan block. They are cleared whenever a probe
    /// finds nothing or an attack finishes.
    /// </summary>
    private bool checkLineCast1;
    private bool checkLineCast2;

    /// <summary>
    /// Awake runs before Start, so dame and health are loaded before any FixedUpdate or bullet hit
    /// uses them.
    /// </summary>
    private void Awake()
    {
        instance = this;
        
        dame = PlayerPrefs.GetFloat("powheavilyinfectedheadess2");
        health = PlayerPrefs.GetFloat("hpheavilyinfectedheadess2");

    }

    void Start()
    {
        checkLineCast1 = false;
        checkLineCast2 = false;
        timewaiting = 1f;
        timedelay = 0f;
        isFight = false;
        checkFight = false;
        isAtk = false;
        checkAtk = true;

        isdie = false;
        checkdie = false;
        checkHit = false;
        checkmove = true;
        // The Rigidbody2D and SkeletonAnimation must sit on this same GameObject, because
        // FixedUpdate and TruMauQuai use them without null checks.
        rigi2d = GetComponent<Rigidbody2D>();

        Skeheavily = GetComponent<SkeletonAnimation>();

        healthplayer = 0f;
    }

    /// <summary>
    /// Each physics step either walks or, if the unit is dead, strips its body, and then it may run
    /// the timed probe. Example: with a 0.02 s step, timedelay passes 1 at around the 51st step, so
    /// probes run roughly once a second while checkAtk stays true.
    /// </summary>
    private void FixedUpdate()

    {
        // The unit walks only when all three fight flags are false, so any pending or running
        // attack freezes it in place.
        if (!isAtk && (!isFight) && (!checkFight))
        {

            if (!isdie)
            {
                Skeheavily.loop = true;
                Skeheavily.AnimationName = "move";
                // Velocity is reapplied on every step, which gives a constant leftward drift of
                // 0.4 units per second.
                rigi2d.velocity = new Vector2(-0.4f, 0f);
            }
            else if (isdie)
            {
                // A dead unit loses its Rigidbody2D and BoxCollider2D, so nothing collides with or
                // pushes it during the 1 s delayed destroy that TruMauQuai scheduled.
                Destroy(rigi2d);
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
            }
        }

        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk)
        {

            timedelay = 0;
            // Both probes are horizontal segments from 2 to 2.5 units left of the unit. One sits
            // 0.2 above the pivot and the other 1.5 above it, covering a low band and a high band
            // of the lane ahead.
            Vector3 LineCast = new Vector2(transform.position.x - 2f, transform.position.y + 0.2f);
            Vector3 LineCast1 = new Vector2(transform.position.x - 2.5f, transform.position.y + 0.2f);
            // LinecastAll returns every collider the segment crosses, not only the first, so
            // overlapping objects all reach the tag loop.
            RaycastHit2D[] hit = Physics2D.LinecastAll(LineCast, LineCast1);

            Vector3 LineCast2 = new Vector2(transform.position.x - 2f, transform.position.y + 1.5f);
            Vector3 LineCast21 = new Vector2(transform.position.x - 2.5f, transform.position.y + 1.5f);
            RaycastHit2D[] hit2 = Physics2D.LinecastAll(LineCast2, LineCast21);

            // These lines appear only in the editor's Scene view and have no effect on play.
            Debug.DrawLine(LineCast, LineCast1, Color.green);
            Debug.DrawLine(LineCast2, LineCast21, Color.green);
            // A hit on either probe enters this branch, so a target only the upper probe meets
            // counts too.
            if (hit.Length > 0 || hit2.Length > 0)
            {
                // Both flags are assigned just before the test, so this first scan block runs
                // whenever either probe hit anything.
                checkLineCast1 = true;
                checkLineCast2 = false;
                if (checkLineCast1 && !checkLineCast2)
                {
                    // Any collider on either segment sets isAtk, even an untagged one. That halts
                    // walking until a later empty probe clears it.
                    isAtk = true;
                    // Tags are tested in a fixed order and the loop keeps the last match. Example:
                    // a gunner and then a home on the segment leave player set to the home, with
                    // idplayer 7.
                    for (int i = 0; i < hit.Length; i++)
                    {
                        if (hit[i].collider.gameObject.tag == "general")
                        {
                            Debug.Log(hit[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit[i].collider.gameObject;
                            idplayer = 1;
                        }
                        if (hit[i].collider.gameObject.tag == "gunner")
                        {
                            Debug.Log(hit[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit[i].collider.gameObject;
                            idplayer = 2;
                        }
                        if (hit[i].collider.gameObject.tag == "butcher")
                        {
                            Debug.Log(hit[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit[i].collider.gameObject;
                            idplayer = 3;
                        }

                        if (hit[i].collider.gameObject.tag == "bomb")
                        {
                            Debug.Log(hit[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit[i].collider.gameObject;
                            idplayer = 4;
                        }

                        if (hit[i].collider.gameObject.tag == "tanker")
                        {
                            Debug.Log(hit[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit[i].collider.gameObject;
                            idplayer = 5;
                        }

                        if (hit[i].collider.gameObject.tag == "sunflower")
                        {
                            Debug.Log(hit[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit[i].collider.gameObject;
                            idplayer = 6;
                        }
                        if (hit[i].collider.gameObject.tag == "home")
                        {
                            Debug.Log(hit[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit[i].collider.gameObject;
                            idplayer = 7;
                        }
                    }
                }
                // The upper probe is scanned after the lower one, so a tagged collider on it
                // overrides any target the lower segment chose.
                if (hit2.Length > 0)
                {
                    checkLineCast1 = false;
                    checkLineCast2 = true;
                    if (checkLineCast2 && !checkLineCast1)
                    {
                        isAtk = true;
                        for (int j = 0; j < hit2.Length; j++)
                        {
                            if (hit2[j].collider.gameObject.tag == "general")
                            {
                                Debug.Log(hit2[j].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[j].collider.gameObject;
                                idplayer = 1;
                            }
                            if (hit2[j].collider.gameObject.tag == "gunner")
                            {
                                Debug.Log(hit2[j].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[j].collider.gameObject;
                                idplayer = 2;
                            }
                            if (hit2[j].collider.gameObject.tag == "butcher")
                            {
                                Debug.Log(hit2[j].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[j].collider.gameObject;
                                idplayer = 3;
                            }

                            if (hit2[j].collider.gameObject.tag == "bomb")
                            {
                                Debug.Log(hit2[j].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[j].collider.gameObject;
                                idplayer = 4;
                            }

                            if (hit2[j].collider.gameObject.tag == "tanker")
                            {
                                Debug.Log(hit2[j].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[j].collider.gameObject;
                                idplayer = 5;
                            }

                            if (hit2[j].collider.gameObject.tag == "sunflower")
                            {
                                Debug.Log(hit2[j].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[j].collider.gameObject;
                                idplayer = 6;
                            }
                            if (hit2[j].collider.gameObject.tag == "home")
                            {
                                Debug.Log(hit2[j].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[j].collider.gameObject;
                                idplayer = 7;
                            }
                        }
                      
                    }
                }
            }
            else
            {
                // Two empty probes clear every fight flag, so the next FixedUpdate resumes
                // walking.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkLineCast2 = false;
                checkLineCast1 = false;

            }

            // A tagged match turns the scan flags into one pending attack. isFight and checkFight
            // drop back to false, checkHit arms the launch below, and isAtk keeps the unit
            // stopped.
            if (checkFight && isFight)
            {

                checkFight = false;
                isFight = false;
                checkHit = true;
                isAtk = true;

            }
            // Clearing checkAtk blocks further probes until delaytoAtk restores it. checkHit is
            // only set inside the probe block, so only one attack coroutine runs at a time.
            if (checkHit)
            {
                checkHit = false;
                checkAtk = false;

                rigi2d.velocity = Vector2.zero;
                StartCoroutine(delaytoAtk());
            }
        }

    }

  
    /// <summary>
    /// The attack waits 0.1 s, plays "atk" once, then applies damage 1 s later. The total is about
    /// 1.1 s from detection to damage. An enemy that died during a wait stops there.
    /// </summary>
    private IEnumerator delaytoAtk()
    {

        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        Skeheavily.loop = false;
        Skeheavily.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(1f);
        if (isdie) yield break;

        // Exactly one branch matches idplayer. The target must carry the component that matches
        // its tag, because GetComponent's result is used without a check.
        if (idplayer == 1)
        {
            // Unity's overloaded null comparison treats a destroyed object as null, so a target
            // destroyed during the roughly 1.1 s wait is skipped.
            if (player != null)
            {
                player.GetComponent<general>().TruMauGen(dame);
            }
        }

        if (idplayer == 2)
        {
            if (player != null)
            {
                player.GetComponent<gunner>().TruMauGun(dame);
            }
        }

        if (idplayer == 3)
        {
            if (player != null)
            {
                player.GetComponent<butcher>().TruMauButcher(dame);
            }
        }

        // Bomb and tanker targets take no damage here. These two branches only clear isAtk, which
        // the reset at the end also clears.
        if (idplayer == 4)
        {
            if (player != null)
            {
                isAtk = false;
            }
        }

        if (idplayer == 5)
        {
            if (player != null)
            {
                isAtk = false;
            }
        }

        if (idplayer == 6)
        {
            if (player != null)
            {
                player.GetComponent<sunflower>().TruMauSunFlower(dame);
            }
        }

        if (idplayer == 7)
        {
            if (player != null)
            {
                player.GetComponent<home>().TruMauHome(dame);
            }
        }
        // A zero-length wait yields once more before the flags are reset.
        yield return new WaitForSeconds(0f);
        if (isdie) yield break;

        // Restoring checkAtk re-enables probing. Because timedelay kept growing through the
        // attack, it is already past 1, so the next probe runs on the very next FixedUpdate.
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2 = false;
        checkLineCast1 = false;

    }

    /// <summary>
    /// Applies damage. At or below zero, health is clamped to 0. isdie stops movement and lets
    /// FixedUpdate remove the body and collider, checkAtk stops probing, and destruction is delayed
    /// 1 s so "die" can play.
    /// </summary>
    public void TruMauQuai(float value)
    {
        // A negative value raises health, and health has no upper cap.
        health -= value;
        // Further lethal hits before FixedUpdate removes the collider run this block again,
        // replaying "die" and scheduling another destroy.
        if (health <= 0)
        {
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0;
            rigi2d.velocity = Vector2.zero;
            Skeheavily.loop = false;
            Skeheavily.AnimationName = "die";
            Destroy(gameObject, 1f);
        }
    }

    /// <summary>
    /// Any trigger tagged bullet is destroyed, and its damage is the single value stored under the
    /// gunpow key, not a value carried by the bullet.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "bullet")
        {
            Destroy(collider.gameObject);
            TruMauQuai(PlayerPrefs.GetFloat("gunpow"));
        }
    }


}
