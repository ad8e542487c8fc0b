/*
 * Drives a left-walking enemy that halts at units or the home ahead of it and strikes them once
 * per probe until they are gone or it dies. FixedUpdate walks it and, about once a second while
 * checkAtk is set, casts two short horizontal lines, one near its feet and one higher. A tagged
 * collider on either line sets player and idplayer, clears checkAtk and starts delaytoAtk.
 * delaytoAtk waits, plays the attack, deals damage by idplayer, then restores checkAtk and clears
 * isAtk so the next probe decides whether to keep fighting or walk on. OnTriggerEnter2D and
 * TruMauQuai lower health and, at zero, set isdie, which both the walk and the coroutine check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class wardog : MonoBehaviour {
    /// <summary>
    /// Each Awake overwrites this, so with several dogs it refers to the one awakened last.
    /// </summary>
    public static wardog instance;
    SkeletonAnimation Skewardog;
    Rigidbody2D rigi2d;
    /// <summary>
    /// Shared between FixedUpdate and delaytoAtk: checkAtk gates probing, isFight and checkFight
    /// mark that a tagged target was found, and isAtk stops walking.
    /// </summary>
    bool isFight, checkFight, isAtk, checkAtk;
    public float dame, health;
    float timedelay, timewaiting;
    bool checkdie, isdie;
    bool checkHit;
    bool checkmove;
    GameObject player;
    /// <summary>
    /// Values 1 to 7 name the kind of target the probe found, the home included; delaytoAtk picks
    /// the damage call by it.
    /// </summary>
    int idplayer;
    int solan;
    float healthplayer;
    /// <summary>
    /// These mark which line's hits are being scanned; they are set just before each scan and
    /// cleared after each fight or empty probe.
    /// </summary>
    bool checkLineCast1, checkLineCast2;
	// Use this for initialization

    private void Awake()
    {
        instance = this;
        // PlayerPrefs.GetFloat returns 0 for a missing key, so a dog with no stored values deals
        // no damage and dies from its first bullet, since 0 minus any gun power is at most 0.
        dame = PlayerPrefs.GetFloat("powwardog");
        health = PlayerPrefs.GetFloat("hpwardog");
    }
    void Start () {
        checkLineCast1 = false;
        checkLineCast2 = false;
        // One second between probes; starting timedelay at zero puts the first probe a second
        // after Start.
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

        rigi2d = GetComponent<Rigidbody2D>();
        Skewardog = GetComponent<SkeletonAnimation>();
        healthplayer = 0.0f;
    }
	
	void FixedUpdate () {
        // Walking runs only while no target is pending or being fought.
        if (!isAtk && !isFight && !checkFight)
        {
            if (!isFight && !isdie)

            {
                
                    Skewardog.loop = true;
                    Skewardog.AnimationName = "move";
                    // 0.4 units per second to the left, reapplied each physics step while walking.
                    rigi2d.velocity = new Vector2(-0.4f, 0.0f);
                
            }
            if (isdie)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                
            }
        }
        // In FixedUpdate Time.deltaTime is the fixed step, so the sum passes one second after
        // about 50 steps at a 0.02 s step.
        timedelay = timedelay + Time.deltaTime;

        if (timedelay > timewaiting && checkAtk)
        {
            timedelay = 0.0f;
            // Both lines run from 1.4 to 1.8 units left of the pivot, at heights 0.2 and 1.5, so a
            // target is found only inside that 0.4-unit band, low or high.
            Vector3 pointer = new Vector3((transform.position.x - 1.4f), (transform.position.y + 0.2f));
            Vector3 pointer2 = new Vector3((transform.position.x - 1.8f), (transform.position.y + 0.2f));
            RaycastHit2D[] hits = Physics2D.LinecastAll(pointer,pointer2);

            Vector3 pointer3 = new Vector3((transform.position.x - 1.4f), (transform.position.y + 1.5f));
            Vector3 pointer4 = new Vector3((transform.position.x - 1.8f), (transform.position.y + 1.5f)); 
            RaycastHit2D[] hits2 = Physics2D.LinecastAll(pointer3, pointer4);
            Debug.DrawLine(pointer, pointer2, Color.green);
            Debug.DrawLine(pointer3, pointer4, Color.green);
            
                // Any collider on either line sets isAtk, even when no tag below matches, so
                // the unit stops walking. Without a match checkHit stays false and checkAtk stays
                // true, and the next probe can clear it.
                if (hits.Length > 0 || hits2.Length > 0)
                {
                checkLineCast1 = true;
                checkLineCast2 = false;
                if (checkLineCast1 && !checkLineCast2)
                {
                    isAtk = true;
                    // This runs even when only the upper line hit; then hits is empty and the loop
                    // does nothing.
                    for (int i = 0; i < hits.Length; i++)
                    {
                        // Each match overwrites player and idplayer, so when several tagged
                        // colliders lie on the line, the last one in the array is attacked.
                        if (hits[i].collider.gameObject.tag == "general")
                        {
                            Debug.Log(hits[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits[i].collider.gameObject; idplayer = 1;
                        }
                        if (hits[i].collider.gameObject.tag == "gunner")
                        {
                            Debug.Log(hits[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits[i].collider.gameObject; idplayer = 2;
                        }
                        if (hits[i].collider.gameObject.tag == "butcher")
                        {
                            Debug.Log(hits[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits[i].collider.gameObject; idplayer = 3;
                        }
                        if (hits[i].collider.gameObject.tag == "bomb")
                        {
                            Debug.Log(hits[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits[i].collider.gameObject; idplayer = 4;
                        }
                        if (hits[i].collider.gameObject.tag == "tanker")
                        {
                            Debug.Log(hits[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits[i].collider.gameObject; idplayer = 5;
                        }
                        if (hits[i].collider.gameObject.tag == "sunflower")
                        {
                            Debug.Log(hits[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits[i].collider.gameObject; idplayer = 6;
                        }
                        if (hits[i].collider.gameObject.tag == "home")
                        {
                            Debug.Log(hits[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits[i].collider.gameObject; idplayer = 7;
                        }
                    }
                }
                
                // The upper line is scanned after the lower, so a tagged collider there replaces
                // any choice made from the lower line; a gunner low and a sunflower high gives
                // idplayer 6.
                if (hits2.Length > 0)
                {
                    checkLineCast1 = false;
                    checkLineCast2 = true;
                    if (checkLineCast2 && !checkLineCast1)
                    {
                        isAtk = true;
                        for (int i = 0; i < hits2.Length; i++)
                        {
                            if (hits2[i].collider.gameObject.tag == "general")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject;
                                idplayer = 1;
                            }
                            if (hits2[i].collider.gameObject.tag == "gunner")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject; idplayer = 2;
                            }
                            if (hits2[i].collider.gameObject.tag == "butcher")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject; idplayer = 3;
                            }
                            if (hits2[i].collider.gameObject.tag == "bomb")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject; idplayer = 4;
                            }
                            if (hits2[i].collider.gameObject.tag == "tanker")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject; idplayer = 5;
                            }
                            if (hits2[i].collider.gameObject.tag == "sunflower")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject; idplayer = 6;
                            }
                        if (hits2[i].collider.gameObject.tag == "home")
                        {
                            Debug.Log(hits2[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hits2[i].collider.gameObject; idplayer = 7;
                        }
                    }
                    }
                }
            } else
                {
                // Nothing on either line: all flags clear, so the next FixedUpdate walks again.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkLineCast2 = false;
                checkLineCast1 = false;
            }
            // A tagged hit becomes one strike: the pair is cleared, checkHit starts the coroutine
            // below, and isAtk holds the dog still.
            if (checkFight && isFight)
            {
                checkFight = false;
                isFight = false;
                checkHit = true;

                isAtk = true;
            }
            if (checkHit)
            {
                checkHit = false;
                // Clearing checkAtk stops further probes until the strike finishes, and zeroing
                // the velocity makes the dog stand while it waits.
                checkAtk = false;
                rigi2d.velocity = Vector2.zero;
                StartCoroutine(delaytoAtk());
            }
        }


    }
    IEnumerator delaytoAtk()
    {
        // Only one strike is made per probe: 0.1 seconds, then the attack animation, then one
        // second before the damage lands. A dog that died during a wait stops there.
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        Skewardog.loop = false;
        Skewardog.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(1f);
        if (isdie) yield break;
        // Damage goes to the component that matches idplayer; a target destroyed during the wait
        // compares equal to null and is skipped.
        if (idplayer == 1&&player!=null)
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
        // Ids 4 and 5 deal no damage here; only isAtk is cleared.
        if(idplayer == 4 && player != null)
        {
            isAtk = false;
        }
        if(idplayer == 5 && player != null)
        {
            isAtk = false;
        }
        if (idplayer == 6 && player != null)
        {
            player.GetComponent<sunflower>().TruMauSunFlower(dame);
        }
        if (idplayer == 7&&player!=null)
        {
            player.GetComponent<home>().TruMauHome(dame);
        }
        // A zero wait still suspends the coroutine until a later frame before the state is reset.
        yield return new WaitForSeconds(0);
        if (isdie) yield break;
        // timedelay kept counting through the 1.1 s of waits, so the next FixedUpdate probes at
        // once. If the target is still there, the walk velocity set at the top of that step is
        // zeroed again by the probe, and the dog strikes again without moving.
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2 = false;
        checkLineCast1 = false;
    }
    public void TruMauQuai(float value)
    {
        // Death stops probing through checkAtk and sets isdie so the walk never restarts; the
        // next FixedUpdate removes the body and collider, so bullets pass during the one second
        // before removal.
        health = health - value;
        if (health <= 0.0f)
        {
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0.0f;
            rigi2d.velocity = Vector2.zero;
            Skewardog.loop = false;
            Skewardog.AnimationName = "die";
            Destroy(gameObject, 1f);
        }
    }
    /// <summary>
    /// The bullet is destroyed before damage is applied, so it counts once; the damage is the
    /// stored gun power, or 0 when that key is absent.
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
