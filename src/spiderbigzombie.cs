/*
 * Drives one enemy unit that walks left at constant speed, checks a short line ahead once a second
 * for tagged defenders, and attacks the last match. The unit dies when bullets bring its health to
 * 0. FixedUpdate handles walking and probing and starts delaytoAtk when a target is locked. That
 * coroutine stops the unit, plays the attack, deals damage and then re-enables probing through the
 * shared flags checkAtk and isAtk. TruMauQuai is the damage entry point and is fed by
 * OnTriggerEnter2D for bullets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spiderbigzombie : MonoBehaviour
{
    /// <summary>
    /// Assigned in every Awake, so it points at the last unit of this type to wake.
    /// </summary>
    public static spiderbigzombie instance;

    SkeletonAnimation Skespiderbig;
    Rigidbody2D rigi2d;
    bool isFight;
    bool checkFight;
    bool isAtk;
    bool checkAtk;
    public float dame;
    public float health;
    float timedelay;
    float timewaiting;
    bool checkdie;
    bool isdie;
    bool checkHit;
    bool checkmove;
    GameObject player;
    int idplayer;
    int solan;
    float healthplayer;

    private void Awake()
    {
        instance = this;
        // Damage and hit points come from a new Gamemanager.spiderbigzombie object before Start
        // runs.
        Gamemanager.spiderbigzombie save = new Gamemanager.spiderbigzombie(1, 1, 1);
        dame = save.getpowSpiderbigzombie();
        health = save.gethpSpiderbigzombie();

    }

    void Start()
    {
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

        Skespiderbig = GetComponent<SkeletonAnimation>();

        healthplayer = 0f;
    }

    private void FixedUpdate()

    {
        // The unit walks only while no fight flag is set. After death the same branch removes the
        // Rigidbody2D and BoxCollider2D, so the body stops interacting during its 1 s delayed
        // destroy.
        if (!isAtk && (!isFight) && (!checkFight))
        {

            if (!isdie)
            {
                Skespiderbig.loop = true;
                Skespiderbig.AnimationName = "move";
                rigi2d.velocity = new Vector2(-0.4f, 0f);
            }
            else if (isdie)
            {
                Destroy(rigi2d);
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
            }
        }

        timedelay += Time.deltaTime;
        // checkAtk gates the probe, so probes are suspended while delaytoAtk runs. timedelay keeps
        // growing meanwhile, which lets a probe fire on the first step after the attack ends.
        if (timedelay > timewaiting && checkAtk)
        {

            timedelay = 0;
            // A single segment from 1 to 1.5 units left of the unit, 0.5 above its pivot, detects
            // what stands directly ahead.
            Vector3 LineCast = new Vector2(transform.position.x - 1f, transform.position.y + 0.5f);
            Vector3 LineCast1 = new Vector2(transform.position.x - 1.5f, transform.position.y + 0.5f);

            RaycastHit2D[] hit = Physics2D.LinecastAll(LineCast, LineCast1);

            Debug.DrawLine(LineCast, LineCast1, Color.green);
            if (hit.Length > 0)
            {
                // An untagged collider still sets isAtk and holds the unit still, and a later
                // empty probe clears it again. Among tagged hits, the last one in hit order
                // becomes the target.
                isAtk = true;
                for (int i = 0; i < hit.Length; i++)
                {
                    if (hit[i].collider.gameObject.tag == "general")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hit[i].collider.gameObject;
                        idplayer = 1;
                    }
                    if (hit[i].collider.gameObject.tag == "gunner")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hit[i].collider.gameObject;
                        idplayer = 2;
                    }
                    if (hit[i].collider.gameObject.tag == "butcher")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hit[i].collider.gameObject;
                        idplayer = 3;
                    }

                    if (hit[i].collider.gameObject.tag == "bomb")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hit[i].collider.gameObject;
                        idplayer = 4;
                    }

                    if (hit[i].collider.gameObject.tag == "tanker")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hit[i].collider.gameObject;
                        idplayer = 5;
                    }

                    if (hit[i].collider.gameObject.tag == "sunflower")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hit[i].collider.gameObject;
                        idplayer = 6;
                    }
                    if (hit[i].collider.gameObject.tag == "home")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hit[i].collider.gameObject;
                        idplayer = 7;
                    }
                }
            }
            else
            {
                // An empty probe clears every fight flag, so the next FixedUpdate resumes walking.
                isFight = false;
                checkFight = false;
                isAtk = false;
                checkHit = false;
                checkAtk = true;

            }

            // A tagged match turns into one pending attack: checkHit triggers the launch below,
            // and isAtk keeps the unit stopped.
            if (checkFight && isFight)
            {

                checkFight = false;
                isFight = false;
                checkHit = true;
                isAtk = true;

            }
            // Clearing checkAtk keeps any new probe from running until the coroutine sets it
            // again.
            if (checkHit)
            {
                checkHit = false;
                checkAtk = false;

                rigi2d.velocity = Vector2.zero;
                StartCoroutine(delaytoAtk());
            }
        }

    }


    private IEnumerator delaytoAtk()
    {

        // Damage lands about 1.1 s after detection: a 0.1 s pause, the "atk" animation once, then
        // a 1 s wait.
        yield return new WaitForSeconds(0.1f);
        Skespiderbig.loop = false;
        Skespiderbig.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(1f);

        // The tag code decides which component's damage method is called. Destroyed targets
        // compare equal to null in Unity and are skipped. A bomb (4) has no branch, and a tanker
        // (5) takes no damage.
        if (idplayer == 1)
        {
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

        if (idplayer == 5)
        {
            if (player == null)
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
        // The reset runs only while health is above 0, so a unit killed mid-attack does not walk
        // or probe again before it is destroyed.
        if (health > 0)
        {
            checkFight = false;
            isFight = false;
            isAtk = false;
            checkAtk = true;
            checkHit = true;
        }
    }

    /// <summary>
    /// Health drops by value. At 0 or below it is clamped to 0, and the unit stops, plays "die"
    /// once and is destroyed after 1 s; isdie lets FixedUpdate remove its body first.
    /// </summary>
    public void TruMauQuai(float value)
    {
        health -= value;
        if (health <= 0)
        {
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0;
            rigi2d.velocity = Vector2.zero;
            Skespiderbig.loop = false;
            Skespiderbig.AnimationName = "die";
            Destroy(gameObject, 1f);
        }
    }

    /// <summary>
    /// A bullet trigger destroys the bullet and applies the PlayerPrefs gunpow value, which is the
    /// same for every bullet.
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
