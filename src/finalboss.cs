/*
 * Controls a boss enemy that holds still and checks two short lines to its left once per second
 * for tagged targets, then attacks the last one found. FixedUpdate runs the scan timer. On a
 * detection it disables scanning and starts delaytoAtk, which plays the attack clip, damages the
 * target component chosen by idplayer, and re-enables scanning unless the boss has died. Health
 * and damage are loaded from PlayerPrefs in Awake. Each bullet entering the trigger is destroyed
 * and lowers health through TruMauQuai, which plays the die clip and removes the object after 1 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class finalboss : MonoBehaviour
{
    /// <summary>
    /// Overwritten by each boss's Awake, so only the last one awakened is reachable through it.
    /// </summary>
    public static finalboss instance;
    /// <summary>
    /// Spine skeleton; its AnimationName and loop switch between the movement, atk and die clips.
    /// </summary>
    private SkeletonAnimation Skefinalboss;
    private Rigidbody2D rigi2d;
    /// <summary>
    /// Raised together when a scan finds a tagged collider, then converted into checkHit in the
    /// same step.
    /// </summary>
    private bool isFight, checkFight;
    /// <summary>
    /// isAtk keeps the idle branch off; checkAtk gates scanning and is false for the whole attack.
    /// </summary>
    private bool isAtk, checkAtk;
    public float dame, health;
    private float timedelay, timewaiting;
    private bool checkdie, isdie, checkHit, checkmove;
    private GameObject player;
    /// <summary>
    /// idplayer records which tag matched, 1 for general up to 7 for home. delaytoAtk uses it to
    /// pick the damage call.
    /// </summary>
    private int idplayer, solan;
    private float healthplayer;
    private bool checkLineCast1, checkLineCast2;

    private void Awake()
    {
        instance = this;
        // A missing PlayerPrefs key yields 0, which means no damage and death on the first hit of
        // zero or more.
        dame = PlayerPrefs.GetFloat("powfinalboss");
        health = PlayerPrefs.GetFloat("hpfinalboss");
    }

    // Use this for initialization
    void Start()
    {
        checkLineCast1 = false;
        checkLineCast2 = false;
        // One scan per second of physics time.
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
        Skefinalboss = GetComponent<SkeletonAnimation>();
        healthplayer = 0;
    }

    void FixedUpdate()
    {
        // Idle branch: runs only while no attack or detected target is pending.
        if (isAtk == false && isFight == false && checkFight == false)
        {
            if (isdie == false)
            {
                // The movement clip loops in place, because velocity is zeroed every step.
                Skefinalboss.loop = true;
                Skefinalboss.AnimationName = "movement";
                rigi2d.velocity = Vector2.zero;
            }
            else if (isdie == true)
            {
                // After death the rigidbody and box collider are removed instead of playing the
                // idle clip.
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());

            }
        }
        // The timer keeps running through attacks. An attack takes about 1.1 s, so a scan follows
        // on the first step after the flags reset.
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk == true)
        {
            timedelay = 0;
            // Lower probe from 2.6 to 3.5 units left, 0.5 above the pivot. At (0, 0) it tests from
            // (-2.6, 0.5) to (-3.5, 0.5).
            Vector3 posLeft = new Vector3(transform.position.x - 2.6f, transform.position.y + 0.5f);
            Vector3 posLeft1 = new Vector3(transform.position.x - 3.5f, transform.position.y + 0.5f);
            RaycastHit2D[] hitleft = Physics2D.LinecastAll(posLeft, posLeft1);
            // Upper probe at 1.5 above the pivot, examined only when the lower probe also hits.
            Vector3 posLeft2 = new Vector3(transform.position.x - 2.6f, transform.position.y + 1.5f);
            Vector3 posLeft3 = new Vector3(transform.position.x - 3.5f, transform.position.y + 1.5f);
            RaycastHit2D[] hitLeft = Physics2D.LinecastAll(posLeft2, posLeft3);
            Debug.DrawLine(posLeft, posLeft1, Color.green);
            Debug.DrawLine(posLeft2, posLeft3, Color.green);
            // Any collider enters this branch, tagged or not; an empty lower line clears every
            // fight flag in the else branch.
            if (hitleft.Length > 0)
            {
                checkLineCast1 = true;
                checkLineCast2 = false;
                if (checkLineCast1 == true && checkLineCast2 == false)
                {
                    // Raised even for untagged hits. In that case no attack starts, but the idle
                    // clip stays off until the lower line is empty.
                    isAtk = true;
                    // Each hit is tested against all seven tags, and the last match in the array
                    // becomes player.
                    for (int i = 0; i < hitleft.Length; i++)
                    {
                        if (hitleft[i].collider.gameObject.tag == "general")
                        {
                            Debug.Log(hitleft[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitleft[i].collider.gameObject;
                            idplayer = 1;
                        }
                        if (hitleft[i].collider.gameObject.tag == "gunner")
                        {
                            Debug.Log(hitleft[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitleft[i].collider.gameObject;
                            idplayer = 2;
                        }
                        if (hitleft[i].collider.gameObject.tag == "butcher")
                        {
                            Debug.Log(hitleft[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitleft[i].collider.gameObject;
                            idplayer = 3;
                        }
                        if (hitleft[i].collider.gameObject.tag == "bomb")
                        {
                            Debug.Log(hitleft[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitleft[i].collider.gameObject;
                            idplayer = 4;
                        }
                        if (hitleft[i].collider.gameObject.tag == "tanker")
                        {
                            Debug.Log(hitleft[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitleft[i].collider.gameObject;
                            idplayer = 5;
                        }
                        if (hitleft[i].collider.gameObject.tag == "sunflower")
                        {
                            Debug.Log(hitleft[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitleft[i].collider.gameObject;
                            idplayer = 6;
                        }
                        if (hitleft[i].collider.gameObject.tag == "home")
                        {
                            Debug.Log(hitleft[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitleft[i].collider.gameObject;
                            idplayer = 7;
                        }
                    }
                }
                // Upper-line matches are processed last, so they override the lower line's player
                // and idplayer.
                if (hitLeft.Length > 0)
                {
                    checkLineCast1 = false;
                    checkLineCast2 = true;
                    if (checkLineCast2 == true && checkLineCast1 == false)
                    {
                        isAtk = true;
                        for (int i = 0; i < hitLeft.Length; i++)
                        {
                            if (hitLeft[i].collider.gameObject.tag == "general")
                            {
                                Debug.Log(hitLeft[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hitLeft[i].collider.gameObject;
                                idplayer = 1;
                            }
                            if (hitLeft[i].collider.gameObject.tag == "gunner")
                            {
                                Debug.Log(hitLeft[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hitLeft[i].collider.gameObject;
                                idplayer = 2;
                            }
                            if (hitLeft[i].collider.gameObject.tag == "butcher")
                            {
                                Debug.Log(hitLeft[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hitLeft[i].collider.gameObject;
                                idplayer = 3;
                            }
                            if (hitLeft[i].collider.gameObject.tag == "bomb")
                            {
                                Debug.Log(hitLeft[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hitLeft[i].collider.gameObject;
                                idplayer = 4;
                            }
                            if (hitLeft[i].collider.gameObject.tag == "tanker")
                            {
                                Debug.Log(hitLeft[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hitLeft[i].collider.gameObject;
                                idplayer = 5;
                            }
                            if (hitLeft[i].collider.gameObject.tag == "sunflower")
                            {
                                Debug.Log(hitLeft[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hitLeft[i].collider.gameObject;
                                idplayer = 6;
                            }
                            if (hitLeft[i].collider.gameObject.tag == "home")
                            {
                                Debug.Log(hitLeft[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hitLeft[i].collider.gameObject;
                                idplayer = 7;
                            }
                        }
                    }
                }
            }
            else
            {
                // Nothing in reach: all fight state resets, and the idle clip resumes on the next
                // step.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkLineCast2 = false;
                checkLineCast1 = false;
            }
            // A detected target becomes a pending hit, while isAtk keeps the idle branch off.
            if (checkFight == true && isFight == true)
            {
                checkFight = false;
                isFight = false;
                checkHit = true;
                isAtk = true;
            }
            // Clearing checkAtk first means no new scan, and so no second attack, can start until
            // the coroutine resets it.
            if (checkHit == true)
            {
                checkHit = false;
                checkAtk = false;
                rigi2d.velocity = Vector2.zero;
                StartCoroutine(delaytoAtk());
            }
        }
    }
    /// <summary>
    /// Attack sequence: 0.1 s wait, attack animation, damage 1 s later, then the flags are reset so
    /// scanning resumes, unless the boss has died.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        Skefinalboss.loop = false;
        Skefinalboss.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(1);
        // A target destroyed during the 1 s wait compares equal to null under Unity's check, so it
        // takes no damage.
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
        // Targets coded 4 and 5 take no damage; only isAtk is cleared, which the reset below
        // repeats.
        if (idplayer == 4 && player != null)
        {
            isAtk = false;
        }
        if (idplayer == 5 && player != null)
        {
            isAtk = false;
        }
        if (idplayer == 6)
        {
        }
        if (idplayer == 7)
        {
        }
        yield return new WaitForSeconds(0);
        // If the boss died mid-attack, checkAtk stays false and scanning never resumes.
        if (isdie) yield break;
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2 = false;
        checkLineCast1 = false;
    }
    //nếu trúng đạn thì bị trừ máu các kiểu
    public void TruMauQuai(float value)
    {
        // Example: health 50 taking 20 per hit goes to 30 and 10, then -10. That value is clamped
        // to 0, and the boss dies on the third hit.
        health -= value;
        if (health <= 0)
        {
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0;
            rigi2d.velocity = Vector2.zero;
            Skefinalboss.loop = false;
            Skefinalboss.AnimationName = "die";
            // The 1 s delay lets the die clip play; until then isdie makes the idle branch remove
            // the rigidbody and box collider.
            Destroy(gameObject, 1);
        }
    }
    /// <summary>
    /// Runs once when a collider enters the trigger, so each bullet counts once before it is
    /// destroyed. The damage is read from PlayerPrefs "gunpow" on every hit.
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
