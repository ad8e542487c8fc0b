/*
 * Runs a stationary ranged boss that holds its stand animation while idle and, once more than a
 * second has passed since the last probe, casts two short segments ahead at two heights. A tagged
 * hit on either segment stores a target and an id, stops probing and starts delaytoAtk. delaytoAtk
 * launches CreateBullet for a projectile, later deals direct damage for some target kinds, and
 * then re-arms probing. Bullets entering the trigger lower health through TruMauMiniBoss. When
 * health reaches zero, TruMauMiniBoss plays the die animation, disables this component, and
 * removes the body and collider at once and the object a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kingzombie : MonoBehaviour
{
    /// <summary>
    /// Each Awake overwrites this, so with several bosses it refers to the last one awakened.
    /// </summary>
    public static kingzombie instance;
    private SkeletonAnimation Skeking;
    private Rigidbody2D rigi2d;
    /// <summary>
    /// Spawn point and prefab for the projectile; both must be assigned for CreateBullet to create
    /// a shot.
    /// </summary>
    public Transform posFire;
    public GameObject bulletKing;
    private bool isFight;
    private bool checkFight;
    /// <summary>
    /// Keeps the stand branch off. It is set by any probe hit and during an attack, and cleared by
    /// two empty probes, the end of an attack or death.
    /// </summary>
    private bool isAtk;
    /// <summary>
    /// Gates probing. It is cleared while an attack runs or after death, and set again at the end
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
    /// Target kind by tag, 1 to 7, read by delaytoAtk to choose which damage call to make.
    /// </summary>
    private int idplayer;
    private int solan;
    private float healthplayer;
    /// <summary>
    /// These mark which probe's results are being scanned. Each is set just before its own loop,
    /// and both are cleared by an empty pair of probes or at the end of an attack.
    /// </summary>
    private bool checkLineCast1;
    private bool checkLineCast2;

    private void Awake()
    {
        instance = this;
        // Stats are read from saved preferences, and an absent key yields 0.
        dame = PlayerPrefs.GetFloat("powkingzombie");
        health = PlayerPrefs.GetFloat("hpkingzombie");
    }
    void Start()
    {
        checkLineCast1 = false;
        checkLineCast2 = false;
        // timedelay must be strictly greater than this one second before a probe runs.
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
        Skeking = GetComponent<SkeletonAnimation>();
        healthplayer = 0;
    }
    void FixedUpdate()
    {
        // While nothing is pending, the boss is held in place and its stand loop is re-applied
        // every physics step.
        if (!isAtk && !isFight && !checkFight)
        {
            if (!isdie)
            {
                Skeking.loop = true;
                Skeking.AnimationName = "stand";
                rigi2d.velocity = Vector2.zero;
            }
            else if (isdie)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        // timedelay keeps counting while checkAtk is false. An attack lasts about 1.1 s, so at
        // re-arming it already exceeds 1 and the next probe runs on the very next physics step.
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk)
        {
            timedelay = 0;
            // The lower segment spans 2.6 to 3.5 units left of the boss at 0.5 up; the upper one
            // covers the same span 1.5 up, so taller targets in that range are seen too.
            Vector3 vecToLeft = new Vector3(transform.position.x - 2.6f, transform.position.y + 0.5f);
            Vector3 vecToLeft1 = new Vector3(transform.position.x - 3.5f, transform.position.y + 0.5f);
            RaycastHit2D[] hitinfo = Physics2D.LinecastAll(vecToLeft, vecToLeft1);

            Vector3 vecToLeftMid3 = new Vector3(transform.position.x - 2.6f, transform.position.y + 1.5f);
            Vector3 vecToLeftMid4 = new Vector3(transform.position.x - 3.5f, transform.position.y + 1.5f);
            RaycastHit2D[] testMid3 = Physics2D.LinecastAll(vecToLeftMid3, vecToLeftMid4);

            Debug.DrawLine(vecToLeft, vecToLeft1, Color.green);
            Debug.DrawLine(vecToLeftMid3, vecToLeftMid4, Color.green);
            // A hit on either probe enters this branch, so a target reached only by the upper
            // segment is acted on too.
            if (hitinfo.Length > 0 || testMid3.Length > 0)
            {
                checkLineCast1 = true;
                checkLineCast2 = false;
                // Both flags were set just above, so this test passes whenever either probe
                // reported anything, and the lower segment's hits are always scanned first.
                if (checkLineCast1 && !checkLineCast2)
                {
                    // Set on any hit on either probe, tagged or not, which keeps the idle branch off
                    // until a later probe comes back empty.
                    isAtk = true;
                    for (int i = 0; i < hitinfo.Length; i++)
                    {
                        // With several tagged hits, the last match in the array is the one left in
                        // player and idplayer.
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
                // For example, a general on the lower segment and a sunflower on the upper one
                // leave idplayer at 6.
                if (testMid3.Length > 0)
                {
                    checkLineCast1 = false;
                    checkLineCast2 = true;
                    if (checkLineCast2 && !checkLineCast1)
                    {
                        // Any upper hit keeps the stand branch off, even when the lower segment
                        // was empty.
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
                // Two empty probes clear every flag, and the idle branch takes over on the
                // next physics step.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkLineCast2 = false;
                checkLineCast1 = false;
            }
            // The paired fight flags are turned into checkHit in the same step, so they are never
            // left set for the next FixedUpdate.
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
                // Clearing checkAtk stops all probing until delaytoAtk finishes, so attacks never
                // overlap.
                checkAtk = false;
                rigi2d.velocity = Vector2.zero;
                // The coroutine is started only here, once per tagged hit.
                StartCoroutine(delaytoAtk());
            }
        }
    }
    /// <summary>
    /// Timeline after the trigger: at 0.1 s the projectile coroutine starts and the animation
    /// begins, at 0.2 s the projectile spawns, and at 1.1 s direct damage is applied. Unity's null
    /// check is also true for destroyed objects, so a target lost meanwhile takes no damage. A
    /// boss that died during a wait stops there and fires nothing.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        StartCoroutine(CreateBullet());
        Skeking.loop = false;
        Skeking.AnimationName = "atk2";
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
        // Ids 4, 5 and 7 take no direct damage here, so the projectile is the only effect on them.
        // The sunflower, which the projectile does not hurt, takes direct damage.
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
        if (idplayer == 7)
        {

        }
        yield return new WaitForSeconds(0);
        // All fight state is cleared and probing is re-armed. If the next probe finds nothing, the
        // boss falls back to the stand loop; if it finds a tagged target, a new attack starts.
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2 = false;
        checkLineCast1 = false;
    }
    /// <summary>
    /// Runs alongside delaytoAtk and, after its own 0.1 s wait, drops out if the boss died in that
    /// time.
    /// </summary>
    IEnumerator CreateBullet()
    {
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        // The shot uses the prefab's rotation at posFire and receives the target stored by the
        // latest probe along with this boss's object.
        GameObject objbullet = Instantiate(bulletKing, posFire.position, bulletKing.transform.rotation);
        objbullet.GetComponent<bulletKing>().player = player;
        objbullet.GetComponent<bulletKing>().Kingzombie = this.gameObject;
    }
    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "bullet")
        {//boss hp giam khi trung dan
            // Damage, the saved "gunpow" value, is applied before the bullet is destroyed.
            TruMauMiniBoss(PlayerPrefs.GetFloat("gunpow"));
            Destroy(collider.gameObject);
        }
    }
    public void TruMauMiniBoss(float value)
    {
        health -= value;
        // Death starts on the hit that brings health to zero or below; for example, health 10 hit
        // for 12 gives -2, the die sequence runs, and health is then set to 0.
        if (health <= 0)
        {
            Debug.Log("@@");
            Skeking.loop = false;
            Skeking.AnimationName = "die";
            // Disabling this component stops FixedUpdate and so all further probing. Coroutines
            // already started are not stopped by this; they stop on isdie.
            gameObject.GetComponent<kingzombie>().enabled = false;
            isAtk = false;
            checkAtk = false;
            isdie = true;
            // Removing the body and collider at once means the boss no longer collides while the
            // die animation plays for the second before the object is destroyed.
            Destroy(rigi2d);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            Destroy(gameObject, 1f);
            health = 0;
        }
    }
}
