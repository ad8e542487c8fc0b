/*
 * Runs a stationary ranged enemy that holds its stand animation while idle and probes ahead no
 * more than once per second with two short segments at two heights. The lower segment decides
 * whether a fight starts, and the upper one is read only when the lower one reported something. A
 * tagged hit stores a target and an id, stops probing and starts delaytoAtk. delaytoAtk spawns a
 * shot through CreateBullet, deals direct damage to ids 1 to 3, and re-arms probing unless the
 * slime died. Bullets entering the trigger go through TruMauQuai, which at zero health plays the
 * die animation and schedules the object's removal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class slime : MonoBehaviour
{
    /// <summary>
    /// Each Awake overwrites this, so with several slimes it refers to the last one awakened.
    /// </summary>
    public static slime instance;
    private SkeletonAnimation Skeslime;
    private Rigidbody2D rigi2d;
    /// <summary>
    /// Spawn point and prefab for the shot; both must be assigned for CreateBullet to work.
    /// </summary>
    public Transform posfire;
    public GameObject bulletSlime;
    private bool isFight;
    private bool checkFight;
    /// <summary>
    /// Keeps the stand branch off. It is set by any probe hit and during an attack, and cleared by
    /// an empty lower probe, the end of an attack or death.
    /// </summary>
    private bool isAtk;
    /// <summary>
    /// Gates probing. It is cleared while an attack runs and after death, and set again at the end
    /// of delaytoAtk.
    /// </summary>
    private bool checkAtk;
    public float dame;
    public float health;
    private float timedelay;
    private float timewaiting;
    private bool checkdie;
    private bool isdie;
    private bool checkHit;
    private bool checkmove;
    private GameObject player;
    /// <summary>
    /// Target kind by tag, 1 to 7, used by delaytoAtk to pick the damage call.
    /// </summary>
    private int idplayer;
    private int solan;
    private float healthplayer;
    /// <summary>
    /// These mark which segment's results are being scanned. Each is set right before its own loop,
    /// and both are cleared when the lower probe is empty or an attack ends.
    /// </summary>
    private bool checkLineCast1;
    private bool checkLineCast2;

    private void Awake()
    {
        instance = this;
        // Stats come from saved preferences, and an absent key yields 0.
        dame = PlayerPrefs.GetFloat("powslime");
        health = PlayerPrefs.GetFloat("hpslime");
    }
    void Start()
    {
        checkLineCast1 = false;
        checkLineCast2 = false;
        // A probe runs only once timedelay is strictly greater than this one second.
        timewaiting = 1;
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
        Skeslime = GetComponent<SkeletonAnimation>();
        healthplayer = 0;
    }
    void FixedUpdate()
    {
        // With nothing pending, the slime is held still and its stand loop is re-applied every
        // physics step.
        if (!isAtk && !isFight && !checkFight)
        {
            if (!isdie)
            {
                Skeslime.loop = true;
                Skeslime.AnimationName = "stand";
                rigi2d.velocity = Vector2.zero;
            }
            else if (isdie)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        // timedelay keeps counting while checkAtk is false. An attack lasts about 1.1 s, so after
        // re-arming the next probe runs on the following physics step.
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk)
        {
            timedelay = 0;
            // The lower segment spans 2.6 to 3.5 units left of the slime at 0.5 up, and the upper
            // one covers the same span at 1.5 up.
            Vector3 vecToLeft = new Vector3(transform.position.x - 2.6f, transform.position.y + 0.5f);
            Vector3 vecToLeft1 = new Vector3(transform.position.x - 3.5f, transform.position.y + 0.5f);
            RaycastHit2D[] hitinfo = Physics2D.LinecastAll(vecToLeft, vecToLeft1);

            Vector3 vecToLeftMid3 = new Vector3(transform.position.x - 2.6f, transform.position.y + 1.5f);
            Vector3 vecToLeftMid4 = new Vector3(transform.position.x - 3.5f, transform.position.y + 1.5f);
            RaycastHit2D[] testMid3 = Physics2D.LinecastAll(vecToLeftMid3, vecToLeftMid4);

            Debug.DrawLine(vecToLeft, vecToLeft1, Color.green);
            Debug.DrawLine(vecToLeftMid3, vecToLeftMid4, Color.green);
            // Only the lower segment opens this branch. A target crossing just the upper segment
            // leaves hitinfo empty, so the else below clears every flag and no attack starts.
            if (hitinfo.Length > 0)
            {
                checkLineCast1 = true;
                checkLineCast2 = false;
                // Both flags were set just above, so this test passes whenever the lower probe hit
                // something.
                if (checkLineCast1 && !checkLineCast2)
                {
                    isAtk = true;
                    for (int i = 0; i < hitinfo.Length; i++)
                    {
                        // With several tagged hits, the last match in the array ends up in player
                        // and idplayer.
                        if (hitinfo[i].collider.gameObject.tag == "general")
                        {
                            Debug.Log(hitinfo[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitinfo[i].collider.gameObject;
                            idplayer = 1;
                        }
                        if (hitinfo[i].collider.gameObject.tag == "gunner")
                        {
                            Debug.Log(hitinfo[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitinfo[i].collider.gameObject;
                            idplayer = 2;
                        }
                        if (hitinfo[i].collider.gameObject.tag == "butcher")
                        {
                            Debug.Log(hitinfo[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitinfo[i].collider.gameObject;
                            idplayer = 3;
                        }
                        if (hitinfo[i].collider.gameObject.tag == "bomb")
                        {
                            Debug.Log(hitinfo[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitinfo[i].collider.gameObject;
                            idplayer = 4;
                        }
                        if (hitinfo[i].collider.gameObject.tag == "tanker")
                        {
                            Debug.Log(hitinfo[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitinfo[i].collider.gameObject;
                            idplayer = 5;
                        }
                        if (hitinfo[i].collider.gameObject.tag == "sunflower")
                        {
                            Debug.Log(hitinfo[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitinfo[i].collider.gameObject;
                            idplayer = 6;
                        }
                        if (hitinfo[i].collider.gameObject.tag == "home")
                        {
                            Debug.Log(hitinfo[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            player = hitinfo[i].collider.gameObject;
                            idplayer = 7;
                        }
                    }
                }
                // The upper segment is scanned after the lower one, so its tagged hits override.
                // For example, a gunner below and a home above leave idplayer at 7.
                if (testMid3.Length > 0)
                {
                    checkLineCast1 = false;
                    checkLineCast2 = true;
                    if (checkLineCast2 && !checkLineCast1)
                    {
                        isAtk = true;
                        for (int i = 0; i < testMid3.Length; i++)
                        {
                            if (testMid3[i].collider.gameObject.tag == "general")
                            {
                                Debug.Log(testMid3[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = testMid3[i].collider.gameObject;
                                idplayer = 1;
                            }
                            if (testMid3[i].collider.gameObject.tag == "gunner")
                            {
                                Debug.Log(testMid3[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = testMid3[i].collider.gameObject;
                                idplayer = 2;
                            }
                            if (testMid3[i].collider.gameObject.tag == "butcher")
                            {
                                Debug.Log(testMid3[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = testMid3[i].collider.gameObject;
                                idplayer = 3;
                            }
                            if (testMid3[i].collider.gameObject.tag == "bomb")
                            {
                                Debug.Log(testMid3[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = testMid3[i].collider.gameObject;
                                idplayer = 4;
                            }
                            if (testMid3[i].collider.gameObject.tag == "tanker")
                            {
                                Debug.Log(testMid3[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = testMid3[i].collider.gameObject;
                                idplayer = 5;
                            }
                            if (testMid3[i].collider.gameObject.tag == "sunflower")
                            {
                                Debug.Log(testMid3[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = testMid3[i].collider.gameObject;
                                idplayer = 6;
                            }
                            if (testMid3[i].collider.gameObject.tag == "home")
                            {
                                Debug.Log(testMid3[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = testMid3[i].collider.gameObject;
                                idplayer = 7;
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty lower probe resets all fight state, whatever the upper segment
                // contains.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkLineCast2 = false;
                checkLineCast1 = false;
            }
            // The paired fight flags become checkHit in the same step and are cleared, so the next
            // FixedUpdate never sees them set.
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
                // Clearing checkAtk stops probing until delaytoAtk finishes, so only one attack
                // runs at a time.
                checkAtk = false;
                rigi2d.velocity = Vector2.zero;
                StartCoroutine(delaytoAtk());
            }
        }
    }
    /// <summary>
    /// Damage lands 1.1 s after the trigger: 0.1 s to start the animation, then 1 s. A target
    /// destroyed in that time compares equal to null and is skipped; a slime that died meanwhile
    /// deals none and does not probe again.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        // Started before the animation, so the shot appears after a further 0.1 s, 0.2 s after the
        // trigger.
        StartCoroutine(CreateBullet());
        Skeslime.loop = false;
        Skeslime.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(1);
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
        // Ids 4 to 7 take no direct damage from this attack.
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
        if (isdie) yield break;
        // Clears all fight state and re-arms probing, so the next probe decides between a new
        // attack and the stand loop.
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2 = false;
        checkLineCast1 = false;
    }
    /// <summary>
    /// Spawns the slime's shot at posfire 0.1 s after the attack starts and hands it the target.
    /// </summary>
    IEnumerator CreateBullet()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject objbullet = Instantiate(bulletSlime, posfire.position, bulletSlime.transform.rotation);
        // The shot also receives this slime's object along with the target stored by the latest
        // probe.
        objbullet.GetComponent<bulletslime>().player = player;
        objbullet.GetComponent<bulletslime>().slime = this.gameObject;
    }
    public void TruMauQuai(float value)
    {
        // For example, health 8 hit for 10 gives -2, which triggers death and is then reset to 0.
        health -= value;
        // isdie turns the idle branch into the body and collider clean-up, and checkAtk false stops
        // probing while the die animation plays.
        if (health <= 0)
        {
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0;
            rigi2d.velocity = Vector2.zero;
            Skeslime.loop = false;
            Skeslime.AnimationName = "die";
            Destroy(gameObject, 1f);
        }
    }
    public void OnTriggerEnter2D(Collider2D collider)
    {
        // The bullet is destroyed first, and the damage dealt is the saved "gunpow" value.
        if(collider.gameObject.tag == "bullet")
        {
            Destroy(collider.gameObject);
            TruMauQuai(PlayerPrefs.GetFloat("gunpow"));
        }
    }
}
