/*
 * Drives a melee enemy that walks left at a fixed speed and attacks whatever stands just in front
 * of it. FixedUpdate keeps the walk going while no fight is pending. Every 0.2 s while checkAtk is
 * set, it casts a short line ahead; a tagged hit stores the target and an id, then starts
 * delaytoAtk. That coroutine plays the attack, damages the target through the component matching
 * the id for most ids, and re-arms probing if the dog still lives. TruMauQuai lowers health,
 * including from bullets entering the trigger, and starts the one-time death sequence when health
 * reaches zero.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class brutaldog : MonoBehaviour
{
    /// <summary>
    /// Every Awake overwrites this, so with several dogs alive it refers to the one that awoke
    /// last.
    /// </summary>
    public static brutaldog instance;
    private SkeletonAnimation Skebrudog;
    private Rigidbody2D rigi2d;
    /// <summary>
    /// isFight and checkFight are always set and cleared together by a tagged probe hit.
    /// </summary>
    private bool isFight;
    private bool checkFight;
    /// <summary>
    /// Keeps the walk branch off. It is set by any probe hit and during an attack, and cleared by
    /// an empty probe, the end of an attack or death.
    /// </summary>
    private bool isAtk;
    /// <summary>
    /// Gates probing. It is cleared when an attack starts or on death, and set again by delaytoAtk.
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
    /// Target kind from its tag, 1 to 7, which delaytoAtk uses to pick the component that takes
    /// damage.
    /// </summary>
    private int idplayer;
    private int solan;
    private float healthplayer;

    private void Awake()
    {
        instance = this;
        // Both stats come from saved preferences, and an absent key yields 0.
        dame = PlayerPrefs.GetFloat("powbrutaldog");
        health = PlayerPrefs.GetFloat("hpbrutaldog");
    }
    void Start()
    {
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
        Skebrudog = GetComponent<SkeletonAnimation>();
        healthplayer = 0;
    }
    void FixedUpdate()
    {
        // Runs every physics step, so the leftward speed of 0.4 is re-applied as soon as an attack
        // ends and all three flags are clear; a dead dog instead loses its body and collider here.
        if (!isAtk && !isFight && !checkFight)
        {
            if (!isdie)
            {
                Skebrudog.loop = true;
                Skebrudog.AnimationName = "move";
                rigi2d.velocity = new Vector2(-0.4f, 0);
            }
            else if (isdie)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        // timedelay keeps growing while checkAtk is false. After an attack of about 0.6 s it
        // already exceeds 0.2, so the next probe runs on the first physics step after re-arming.
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk)
        {
            timedelay = 0;
            // The probe covers only the band 1 to 1.2 units left of the dog, half a unit up, so
            // only colliders crossing that span are reported.
            Vector3 vecToLeft = new Vector3(transform.position.x - 1f, transform.position.y + 0.5f);
            Vector3 vecToLeft1 = new Vector3(transform.position.x - 1.2f, transform.position.y + 0.5f);
            RaycastHit2D[] hitinfo = Physics2D.LinecastAll(vecToLeft, vecToLeft1);
            Debug.DrawLine(vecToLeft, vecToLeft1, Color.green);
            if (hitinfo.Length > 0)
            {
                for (int i = 0; i < hitinfo.Length; i++)
                {
                    // Any hit, tagged or not, keeps the walk branch off. Only the seven tags below
                    // choose a target, and with several tagged hits the last match in the array
                    // sets player and idplayer.
                    isAtk = true;
                    if (hitinfo[i].collider.gameObject.tag == "general")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hitinfo[i].collider.gameObject;
                        idplayer = 1;
                    }
                    if (hitinfo[i].collider.gameObject.tag == "gunner")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hitinfo[i].collider.gameObject;
                        idplayer = 2;
                    }
                    if (hitinfo[i].collider.gameObject.tag == "butcher")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hitinfo[i].collider.gameObject;
                        idplayer = 3;
                    }
                    if (hitinfo[i].collider.gameObject.tag == "bomb")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hitinfo[i].collider.gameObject;
                        idplayer = 4;
                    }
                    if (hitinfo[i].collider.gameObject.tag == "tanker")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hitinfo[i].collider.gameObject;
                        idplayer = 5;
                    }
                    if (hitinfo[i].collider.gameObject.tag == "sunflower")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hitinfo[i].collider.gameObject;
                        idplayer = 6;
                    }
                    if (hitinfo[i].collider.gameObject.tag == "home")
                    {
                        isFight = true;
                        checkFight = true;
                        player = hitinfo[i].collider.gameObject;
                        idplayer = 7;
                    }
                }
            }
            else
            {
                // A probe that hits nothing frees the dog to walk on the next physics step.
                isFight = false;
                checkFight = false;
                isAtk = false;
            }
            // The fight flags are turned into checkHit in the same step, so the next FixedUpdate
            // never sees them set.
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
                // With checkAtk cleared no further probe runs until delaytoAtk finishes, so only
                // one attack is in flight at a time.
                checkAtk = false;
                rigi2d.velocity = Vector2.zero;
                StartCoroutine(delaytoAtk());
            }
        }
    }
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        Skebrudog.loop = false;
        Skebrudog.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(0.5f);
        // A target destroyed during the 0.6 s before this point compares equal to null and is
        // skipped.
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
        if (idplayer == 4)
        {

        }
        if (idplayer == 5 && player == null)
        {
            isAtk = false;
        }
        if (idplayer == 6 && player != null)
        {
            player.GetComponent<sunflower>().TruMauSunFlower(dame);
        }
        if (idplayer == 7 && player != null)
        {
            player.GetComponent<home>().TruMauHome(dame);
        }
        yield return new WaitForSeconds(0);
        // Only a living dog re-arms; the next probe decides whether it attacks again.
        if (health > 0)
        {
            checkFight = false;
            isFight = false;
            isAtk = false;
            checkAtk = true;
        }
    }
    
    
    public void TruMauQuai(float value)
    {
        health -= value;
        // The !isdie test runs the death sequence only on the first hit that takes health to zero
        // or below; for example, health 5 hit for 7 gives -2, the dog dies, and health is then set
        // to 0.
        if (health <= 0 && !isdie)
        {
            isdie = true;
            // isdie keeps the idle branch from resuming the walk; with isAtk clear the next physics
            // step removes the body and collider while the die animation plays.
            isAtk = false;
            checkAtk = false;
            health = 0;
            rigi2d.velocity = Vector2.zero;
            Skebrudog.loop = false;
            Skebrudog.AnimationName = "DIE";
            
            Destroy(gameObject, 1f);
        }
    }
    public void OnTriggerEnter2D(Collider2D collider)
    {
        // The bullet is removed first, and the damage it deals is the saved "gunpow" value.
        if (collider.gameObject.tag == "bullet")
        {
            Destroy(collider.gameObject);
            TruMauQuai(PlayerPrefs.GetFloat("gunpow"));
        }
    }
}
