/*
 * Runs a stationary enemy that checks two short horizontal lines to its left for tagged targets
 * and, when it finds one, plays an attack with two fire effects and then calls the damage method
 * on the target. FixedUpdate drives a 0.2 s scan timer. It turns a detection into the delaytoAtk
 * coroutine and blocks further scans through checkAtk until that coroutine resets the flags.
 * Damage and health are loaded from PlayerPrefs in Awake. Bullets touching the trigger lower
 * health through TruMauQuai, which plays the die clip and removes the object after 1 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class dragon : MonoBehaviour
{
    /// <summary>
    /// Each dragon's Awake overwrites this, so with several dragons in a scene only the last one
    /// awakened is reachable through it.
    /// </summary>
    public static dragon instance;
    /// <summary>
    /// Spine skeleton; its AnimationName and loop switch between the move, atk and die clips.
    /// </summary>
    private SkeletonAnimation Skedragon;
    private Rigidbody2D rigi2d;
    /// <summary>
    /// isFight and checkFight are raised together when a scan finds a tagged collider, and are
    /// turned into checkHit later in the same FixedUpdate.
    /// </summary>
    private bool isFight,checkFight;
    /// <summary>
    /// isAtk keeps the idle branch off while an attack is pending; checkAtk gates scanning and
    /// stays false from the start of an attack until delaytoAtk finishes.
    /// </summary>
    private bool isAtk, checkAtk;
    /// <summary>
    /// dame is passed to the target's damage method once per attack; health is only lowered by
    /// TruMauQuai.
    /// </summary>
    public float dame,health;
    /// <summary>
    /// timedelay accumulates physics time, and a scan runs once it exceeds timewaiting.
    /// </summary>
    private float timedelay,timewaiting;
    /// <summary>
    /// isdie switches the idle branch to removing physics components and stops delaytoAtk from
    /// re-enabling scans; checkHit marks that an attack should start.
    /// </summary>
    private bool checkdie,isdie,checkHit,checkmove;
    /// <summary>
    /// Target chosen by the latest scan. It is read again after the attack delay, and by then it
    /// may already be destroyed.
    /// </summary>
    private GameObject player;
    /// <summary>
    /// idplayer codes the matched tag, 1 for general up to 7 for home, in the order the tags are
    /// tested.
    /// </summary>
    private int idplayer,solan;
    private float healthplayer;
    private bool checkLineCast1,checkLineCast2;
    /// <summary>
    /// Prefab cloned twice per attack, once at pos1 and once at pos2. Each clone is destroyed after
    /// 1 s.
    /// </summary>
    public GameObject effectFireDragon;
    public Transform pos1,pos2;

    private void Awake()
    {
        instance = this;
        // PlayerPrefs.GetFloat returns 0 for a missing key. Without saved values the dragon
        // therefore deals no damage, and any hit of zero or more leaves health at or below 0 and
        // kills it.
        dame = PlayerPrefs.GetFloat("powdragon");
        health = PlayerPrefs.GetFloat("hpdragon");
    }

    // Use this for initialization
    void Start()
    {
        checkLineCast1 = false;
        checkLineCast2 = false;
        timewaiting = 0.2f;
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
        Skedragon = GetComponent<SkeletonAnimation>();
        healthplayer = 0;
    }

    void FixedUpdate()
    {
        // Idle branch: runs only when no attack or detected target is pending.
        if(isAtk==false && isFight == false && checkFight==false)
        {
            if (isdie == false)
            {
                // Re-assigned on every physics step while idle. The move clip loops, but velocity
                // is held at zero, so the dragon stays in place.
                Skedragon.loop = true;
                Skedragon.AnimationName = "move";
                rigi2d.velocity = Vector2.zero;
            }
            else if (isdie == true)
            {
                // Once isdie is set, this branch removes the rigidbody and box collider instead of
                // playing the idle clip.
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        // The timer advances every step, even during an attack. An attack lasts about 1.2 s, so by
        // the time delaytoAtk sets checkAtk back to true, timedelay is already past 0.2 and the
        // next scan runs on the very next step.
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk == true)
        {
            timedelay = 0;
            //xác nhận người chơi trước mặt thì Quái tấn công
            Vector3 posLeft = new Vector3(transform.position.x - 3f, transform.position.y + 0.5f);
            Vector3 posLeft1 = new Vector3(transform.position.x - 4f, transform.position.y + 0.5f);
            RaycastHit2D[] hitleft = Physics2D.LinecastAll(posLeft, posLeft1);
            // Upper probe covers the same x range 1.8 above the pivot. It is only examined when
            // the lower probe also hits something.
            Vector3 posLeft2 = new Vector3(transform.position.x - 3f, transform.position.y + 1.8f);
            Vector3 posLeft3 = new Vector3(transform.position.x - 4f, transform.position.y + 1.8f);
            RaycastHit2D[] hitLeft = Physics2D.LinecastAll(posLeft2, posLeft3);
            Debug.DrawLine(posLeft, posLeft1, Color.green);
            Debug.DrawLine(posLeft2, posLeft3, Color.green);
            // Any collider on the lower line enters this branch, tagged or not. With no hit at
            // all, the else branch clears every fight flag.
            if (hitleft.Length > 0)
            {
                checkLineCast1 = true;
                checkLineCast2 = false;
                // Both flags are assigned just above, so this block runs whenever the lower line
                // hits.
                if (checkLineCast1 == true && checkLineCast2 == false)
                {
                    // isAtk is raised even when no collider carries a target tag. In that case no
                    // attack starts, and the idle branch stays off until a later scan finds the
                    // lower line empty.
                    isAtk = true;
                    // Every hit is tested against all seven tags. When several targets lie on the
                    // line, the last matching one in the array becomes player.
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
                // Matches on the upper line are processed after the lower line's, so they
                // overwrite player and idplayer.
                if (hitLeft.Length > 0)
                {
                    checkLineCast1 = false;
                    checkLineCast2 = true;
                    if (checkLineCast2 == true && checkLineCast1 == false)
                    {
                        isAtk = true;
                        for (int i = 0; i < hitLeft.Length; i++)
                        {
                            if(hitLeft[i].collider.gameObject.tag == "general")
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
                // Nothing on the lower line: fight state resets, and the idle clip resumes on the
                // next step.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkLineCast2 = false;
                checkLineCast1 = false;
            }
            // A target found in this scan becomes a pending hit. isAtk stays true to keep the idle
            // branch off.
            if (checkFight == true && isFight == true)
            {
                checkFight = false;
                isFight = false;
                checkHit = true;
                isAtk = true;
            }
            // checkAtk is cleared before the coroutine starts. Scans are the only place the
            // coroutine is started, so a second attack cannot overlap this one.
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
    /// Attack sequence: 0.2 s wait, attack animation and fire effects, then damage 1 s later, then
    /// the flags are reset so scanning resumes, unless the dragon has died.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.2f);
        Skedragon.loop = false;
        Skedragon.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        // Both clones take the prefab's own rotation, not the dragon's.
        GameObject effect = Instantiate<GameObject>(effectFireDragon, pos1.position, effectFireDragon.transform.rotation);
        Destroy(effect, 1f);
        GameObject effect2 = Instantiate<GameObject>(effectFireDragon, pos2.position, effectFireDragon.transform.rotation);
        Destroy(effect2, 1f);
        yield return new WaitForSeconds(1);
            // Unity's overloaded null check treats a destroyed object as null, so a target removed
            // during the 1 s wait takes no damage.
            if (player != null)
            {
                // The component is chosen from the target's current tag, not from idplayer. Only
                // general, gunner and butcher targets take damage here.
                if (player.gameObject.tag == "general" && player != null)
                {
                    player.GetComponent<general>().TruMauGen(dame);
                }
                if (player.gameObject.tag == "gunner" && player != null)
                {
                    player.GetComponent<gunner>().TruMauGun(dame);
                }
                if (player.gameObject.tag == "butcher" && player != null)
                {
                    player.GetComponent<butcher>().TruMauButcher(dame);
                }
                // A bomb target takes no damage; only isAtk is cleared, and the reset below clears
                // it again.
                if (idplayer == 4 && player != null)
                {
                    isAtk = false;
                }
                if (player.gameObject.tag == "tanker" && player != null)
                {
                }
                if (idplayer == 6)
                {
                }
                if (idplayer == 7)
                {
                }
            }
        yield return new WaitForSeconds(0);
        // A dragon that died during the attack stops here. checkAtk stays false, so it never scans
        // again.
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
        // Example: health 100 taking 30 per hit goes to 70, 40 and 10, then to -20. That value is
        // clamped to 0 and triggers death on the fourth hit.
        health -= value;
        if (health <= 0)
        {
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0;
            rigi2d.velocity = Vector2.zero;
            Skedragon.loop = false;
            Skedragon.AnimationName = "die";
            // The object is removed 1 s after the die animation starts; meanwhile isdie turns the
            // idle branch into the body and collider clean-up, and checkAtk blocks new scans.
            Destroy(gameObject, 1);
        }
    }
    /// <summary>
    /// Called while a collider overlaps the trigger. A bullet is destroyed, and the current
    /// "gunpow" value from PlayerPrefs is subtracted from health.
    /// </summary>
    public void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "bullet")
        {
            Destroy(collider.gameObject);
            TruMauQuai(PlayerPrefs.GetFloat("gunpow"));
        }
    }
}
