/*
 * Drives a melee zombie that stands still and, once a second, probes two short horizontal segments
 * to its left, at two heights, for tagged defenders. A tagged hit picks a target and an id from 1
 * to 7, pauses probing and runs delaytoAtk, which plays the attack, deals damage after a delay and
 * turns probing back on. Damage and health come from PlayerPrefs in Awake. Bullets entering its
 * trigger cost health equal to the saved gun power, and death plays an animation and removes the
 * object 1 s later. The boolean fields form a small state machine shared by FixedUpdate, the
 * coroutine and TruMauQuai.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class brutalzombie : MonoBehaviour
{

    /// <summary>
    /// Set in Awake. Each spawned zombie overwrites it, so it refers to the latest one.
    /// </summary>
    public static brutalzombie instance;

    SkeletonAnimation Skebrutal;

    Rigidbody2D rigi2d;

    /// <summary>
    /// isFight and checkFight record that a tagged target was found in the current probe, and
    /// FixedUpdate turns them into checkHit at once.
    /// </summary>
    bool isFight;

    bool checkFight;

    /// <summary>
    /// Keeps the idle branch from running while anything is in range or an attack is underway.
    /// </summary>
    bool isAtk;

    /// <summary>
    /// Allows probing. It is cleared while delaytoAtk runs and after death.
    /// </summary>
    bool checkAtk;

    public float dame;

    public float health;

    /// <summary>
    /// Seconds since the last probe, compared with timewaiting (1 s).
    /// </summary>
    float timedelay;

    float timewaiting;

    bool checkdie;

    bool isdie;

    bool checkHit;

    bool checkmove;

    GameObject player;

    /// <summary>
    /// The kind of target, taken from its tag: general 1, gunner 2, butcher 3, bomb 4, tanker 5,
    /// sunflower 6, home 7.
    /// </summary>
    int idplayer;

    int solan;

    float healthplayer;

    void Awake()
    {
        instance = this;
        // Read on every spawn, so values saved under these keys apply to each new zombie.
        dame = PlayerPrefs.GetFloat("powbrutalzombie");
        health = PlayerPrefs.GetFloat("hpbrutalzombie");
    }

    void Start()
    {
        checkLineCast1 = false;
        checkLineCast2 = false;
        timewaiting = 1f;
        timedelay = 0;
        isFight = false;
        checkFight = false;
        isAtk = false;
        checkAtk = true;
        isdie = false;
        checkdie = false;
        checkHit = false;
        checkmove = true;
        rigi2d = GetComponent<Rigidbody2D>();
        Skebrutal = GetComponent<SkeletonAnimation>();
        healthplayer = 0;
    }

    /// <summary>
    /// Mark which segment's hits are being read. Both are cleared when a probe finds nothing or an
    /// attack ends.
    /// </summary>
    bool checkLineCast1;

    bool checkLineCast2;

    void FixedUpdate()
    {

        // A living zombie loops "stand" and is held still. A dead one loses its Rigidbody2D and
        // BoxCollider2D here.
        if (!isAtk && !isFight && !checkFight)
        {
            if (!isdie)
            {
                Skebrutal.loop = true;
                Skebrutal.AnimationName = "stand";
                rigi2d.velocity = Vector2.zero;
            }
            else if (isdie)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        // Time.deltaTime is the fixed step here. timedelay keeps growing while checkAtk is false,
        // so after an attack of about 1.1 s the next probe runs on the first step that checkAtk is
        // back on.
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk)
        {
            timedelay = 0;

            // The lower segment runs from x − 2.6 to x − 3.5 at y + 0.5, and the upper one covers
            // the same span at y + 1.5.
            Vector3 start1 = new Vector3(transform.position.x - 2.6f, transform.position.y + 0.5f);

            Vector3 end1 = new Vector3(transform.position.x - 3.5f, transform.position.y + 0.5f);

            RaycastHit2D[] hit1 = Physics2D.LinecastAll(start1, end1);

            Vector3 start2 = new Vector3(transform.position.x - 2.6f, transform.position.y + 1.5f);

            Vector3 end2 = new Vector3(transform.position.x - 3.5f, transform.position.y + 1.5f);

            RaycastHit2D[] hit2 = Physics2D.LinecastAll(start2, end2);

            Debug.DrawLine(start1, end1, Color.green);

            Debug.DrawLine(start2, end2, Color.green);

            // A hit on either segment is read here. Only when both are empty is the fight state
            // reset.
            if (hit1.Length > 0 || hit2.Length > 0)
            {
                checkLineCast1 = true;
                checkLineCast2 = false;
                if (checkLineCast1 && !checkLineCast2)
                {
                    // Any collider, tagged or not, sets isAtk. This keeps the idle branch from
                    // running until a check finds both segments empty.
                    isAtk = true;
                    // Scans every collider on the lower segment. If several tagged ones are hit,
                    // the last in the array becomes the target.
                    for (int i = 0; i < hit1.Length; i++)
                    {
                        if (hit1[i].collider.gameObject.tag == "general")
                        {
                            Debug.Log(hit1[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit1[i].collider.gameObject;
                            idplayer = 1;
                        }
                        if (hit1[i].collider.gameObject.tag == "gunner")
                        {
                            Debug.Log(hit1[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit1[i].collider.gameObject;
                            idplayer = 2;
                        }
                        if (hit1[i].collider.gameObject.tag == "butcher")
                        {
                            Debug.Log(hit1[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit1[i].collider.gameObject;
                            idplayer = 3;
                        }
                        if (hit1[i].collider.gameObject.tag == "bomb")
                        {
                            Debug.Log(hit1[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit1[i].collider.gameObject;
                            idplayer = 4;
                        }
                        if (hit1[i].collider.gameObject.tag == "tanker")
                        {
                            Debug.Log(hit1[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit1[i].collider.gameObject;
                            idplayer = 5;
                        }
                        if (hit1[i].collider.gameObject.tag == "sunflower")
                        {
                            Debug.Log(hit1[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit1[i].collider.gameObject;
                            idplayer = 6;
                        }
                        if (hit1[i].collider.gameObject.tag == "home")
                        {
                            Debug.Log(hit1[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hit1[i].collider.gameObject;
                            idplayer = 7;
                        }
                    }
                }
                // The upper segment is read after the lower one, so a tagged collider there
                // replaces the target taken from hit1.
                if (hit2.Length > 0)
                {
                    checkLineCast1 = false;
                    checkLineCast2 = true;
                    if (checkLineCast2 && !checkLineCast1)
                    {
                        isAtk = true;
                        for (int i = 0; i < hit2.Length; i++)
                        {
                            if (hit2[i].collider.gameObject.tag == "general")
                            {
                                Debug.Log(hit2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[i].collider.gameObject;
                                idplayer = 1;
                            }
                            if (hit2[i].collider.gameObject.tag == "gunner")
                            {
                                Debug.Log(hit2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[i].collider.gameObject;
                                idplayer = 2;
                            }
                            if (hit2[i].collider.gameObject.tag == "butcher")
                            {
                                Debug.Log(hit2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[i].collider.gameObject;
                                idplayer = 3;
                            }
                            if (hit2[i].collider.gameObject.tag == "bomb")
                            {
                                Debug.Log(hit2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[i].collider.gameObject;
                                idplayer = 4;
                            }
                            if (hit2[i].collider.gameObject.tag == "tanker")
                            {
                                Debug.Log(hit2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[i].collider.gameObject;
                                idplayer = 5;
                            }
                            if (hit2[i].collider.gameObject.tag == "sunflower")
                            {
                                Debug.Log(hit2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[i].collider.gameObject;
                                idplayer = 6;
                            }
                            if (hit2[i].collider.gameObject.tag == "home")
                            {
                                Debug.Log(hit2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hit2[i].collider.gameObject;
                                idplayer = 7;
                            }

                        }
                    }

                }
            }
            else
            {
                // With nothing in range, all fight state is cleared, so the idle branch runs from
                // the next step.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkLineCast2 = false;
                checkLineCast1 = false;
            }
            // A found target becomes one pending hit.
            if (checkFight && isFight)
            {
                checkFight = false;
                isFight = false;
                checkHit = true;
                isAtk = true;
            }
            // Stops probing and movement until delaytoAtk sets checkAtk again.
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
    /// 0.1 s wind-up, then the "atk" animation, and damage 1 s later to whatever player still
    /// exists, since the target may be destroyed during the wait. Ids 4 and 5 only clear isAtk, and
    /// id 7 takes no damage here. A zombie that died during a wait stops there.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        Skebrutal.loop = false;
        Skebrutal.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(1f);
        if (isdie) yield break;
        if (idplayer == 1 && player != null)
        {
            player.GetComponent<general>().TruMauGen(dame);
        }
        if (idplayer == 2 && player != null)
        {
            player.GetComponent<gunner>().TruMauGun(dame);
        }
        if (idplayer == 3 && player != null)
        {
            player.GetComponent<butcher>().TruMauButcher(dame);
        }
        if (idplayer == 4 && player != null)
        {
            isAtk = false;
        }
        if (idplayer == 5 && player != null)
        {
            isAtk = false;
        }
        if (idplayer == 6 && player != null)
        {
            player.GetComponent<sunflower>().TruMauSunFlower(dame);
        }
        yield return new WaitForSeconds(0f);
        if (isdie) yield break;
        // Clears the attack flags and both segment marks and turns probing back on, so the next
        // probe starts fresh.
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2 = false;
        checkLineCast1 = false;
    }

    /// <summary>
    /// On death isdie is set and checkAtk cleared, so no new checks or idle pose run and
    /// FixedUpdate removes the body and collider. The object lives 1 s more for the "die"
    /// animation, and health is clamped at 0.
    /// </summary>
    public void TruMauQuai(float value)
    {
        health = health - value;
        if (health <= 0)
        {
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0;
            rigi2d.velocity = Vector2.zero;
            Skebrutal.loop = false;
            Skebrutal.AnimationName = "die";
            Destroy(gameObject, 1f);
        }
    }

    /// <summary>
    /// A bullet-tagged collider is destroyed, and the zombie takes the gun power saved in
    /// PlayerPrefs.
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
