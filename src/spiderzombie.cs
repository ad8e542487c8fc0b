/*
 * Drives a left-walking enemy that stops to fight whatever stands just ahead of it, and dies when
 * bullets or other damage drain its health. FixedUpdate moves it and, about once a second while
 * checkAtk is set, casts a short ray to pick a target and store its kind in idplayer. A hit clears
 * checkAtk, sets isAtk and starts delaytoAtk, which halts walking and probing until it ends.
 * delaytoAtk strikes the target repeatedly, then restores checkAtk and clears isAtk so FixedUpdate
 * walks and probes again. OnTriggerEnter2D and TruMauMiniBoss lower health and run the death
 * sequence, and the isdie flag tells a running strike loop to stop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spiderzombie : MonoBehaviour {
    /// <summary>
    /// Each Awake overwrites this, so with several spiders in a scene it refers to the one awakened
    /// last.
    /// </summary>
    public static spiderzombie instance;
    SkeletonAnimation Skespiderzombie;
    Rigidbody2D rigi2d;
    /// <summary>
    /// Flags that FixedUpdate and delaytoAtk share as a small state machine: checkAtk allows
    /// probing, isFight and checkFight mark a fresh hit, and isAtk blocks walking while a fight
    /// runs.
    /// </summary>
    public bool isFight, checkFight, isAtk, checkAtk;
    public float dame, health;
    float timedelay, timewaiting;
    bool checkdie, isdie;
    bool checkHit;
    bool checkmove;
    GameObject player;
    /// <summary>
    /// Kind of the current target: 0 to 5 for the six tags matched in FixedUpdate, or -1 when the
    /// hit collider has none of them.
    /// </summary>
    int idplayer;
    /// <summary>
    /// Strikes left in the current fight; it is -1 between fights, which keeps the strike loop from
    /// running.
    /// </summary>
    int solan;
    float healthplayer;
    // Use this for initialization

    private void Awake() {
        instance = this;
        // Stats are set in Awake, before Start runs, so they are in place before the first
        // FixedUpdate probe.
        Gamemanager.spiderzombie spider = new Gamemanager.spiderzombie(1.0f, 1.0f, 4.0f);
        dame = spider.getpowSpiderzombie();
        health = spider.gethpSpiderzombie();
    }
    void Start () {
        // Probing waits until timedelay passes one second, so starting it at zero delays the first
        // probe by that second.
        timewaiting = 1f;
        timedelay = 0f;

        isFight = false;
        checkFight = false;
        isAtk = false;
        // checkAtk starts true so FixedUpdate may probe once the first second has passed, and
        // isAtk starts false so the spider walks at once.
        checkAtk = true;
        isdie = false;
        checkdie = false;
        checkHit = false;
        checkmove = true;

        rigi2d = GetComponent<Rigidbody2D>();
        Skespiderzombie = GetComponent<SkeletonAnimation>();
        idplayer = 0;
        solan = -1;
        healthplayer = -1.0f;
}
	
	void FixedUpdate () {
        // Walking is allowed only while no fight is running or pending; during delaytoAtk isAtk
        // stays true, so the zero velocity set at the start of the fight holds.
        if (!isAtk && !isFight && !checkFight)
        {
            if (!isFight && !isdie)
            {
                if (!checkFight)
                {
                    Skespiderzombie.loop = true;
                    Skespiderzombie.AnimationName = "move";
                    // Moves left at 0.4 units per second, reapplied every physics step while
                    // walking.
                    rigi2d.velocity = new Vector2(-0.4f, 0.0f);
                }
            }
            if (isdie)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        // Inside FixedUpdate, Time.deltaTime gives the fixed step, so with a 0.02 s step the probe
        // fires after about 50 steps.
        timedelay = timedelay + Time.deltaTime;

        if (timedelay > timewaiting && checkAtk)
            {
                timedelay = 0.0f;
                // The ray starts one unit left of the pivot and half a unit up, and only 0.2 units
                // of it are tested, so only a unit standing directly in front is found.
                Vector3 pointer = new Vector3((transform.position.x - 1.0f), (transform.position.y + 0.5f));
            RaycastHit2D hit = Physics2D.Raycast(pointer, Vector3.left, 0.2f);
            Debug.DrawRay(pointer, Vector2.left, Color.white);
                if (hit.collider != null)
                {
                player = hit.collider.gameObject;
                // The tag decides which component delaytoAtk reads health from and calls for
                // damage.
                if (hit.collider.gameObject.tag == playerClass.generals)
                {
                    idplayer = 0;
                }
                else if (hit.collider.gameObject.tag == playerClass.gunners)
                {
                    idplayer = 1;
                }
                else if (hit.collider.gameObject.tag == playerClass.butchers)
                {
                    idplayer = 2;
                }
                else if (hit.collider.gameObject.tag == playerClass.bombs)
                {
                    idplayer = 3;
                }
                else if (hit.collider.gameObject.tag == playerClass.tankers)
                {
                    idplayer = 4;
                }
                else if (hit.collider.gameObject.tag == playerClass.sunflowers)
                {
                    idplayer = 5;
                } else
                    {
                    // Any other collider still counts as a hit, but with -1 the switches in
                    // delaytoAtk match nothing, no strike is made, and the reset at its end runs
                    // at once.
                    idplayer = -1;
                }
                isFight = true;
                    checkFight = true;
                }
                else
                {
                    // No collider ahead: the flags stay clear and the spider keeps walking.
                    isFight = false;
                    checkFight = false;
                }
                // A fresh hit is turned into one attack: the pair is cleared so it cannot start a
                // second coroutine, and isAtk stops walking.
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
                    checkAtk = false;
                    // checkAtk is cleared so no new probe starts a second coroutine while this one
                    // runs; the velocity is zeroed afterwards, so the spider also stands still for
                    // this step when the coroutine finished at once.
                    StartCoroutine(delaytoAtk());
                rigi2d.velocity = Vector2.zero;
                }
            }
        } 
	
    IEnumerator delaytoAtk()
    {
        switch (idplayer)
        {
            // The number of strikes is the target's current health divided by dame, rounded up.
            // With health 10 and dame 4, solan is 3, and a target with less health than dame
            // gets 1 strike.
            case 0:solan = (int)System.Math.Ceiling(player.gameObject.GetComponent<general>().health / dame);
                healthplayer = player.gameObject.GetComponent<general>().health;

                break;
            case 1:solan = (int)System.Math.Ceiling(player.gameObject.GetComponent<gunner>().health / dame);
                healthplayer = player.gameObject.GetComponent<gunner>().health;

                break;
            case 2:solan = (int)System.Math.Ceiling(player.gameObject.GetComponent<butcher>().health / dame);
                healthplayer = player.gameObject.GetComponent<butcher>().health;
                break;
            case 3:solan = (int)System.Math.Ceiling(player.gameObject.GetComponent<bomb>().health / dame);
                healthplayer = player.gameObject.GetComponent<bomb>().health;
                break;
            case 4:solan = (int)System.Math.Ceiling(player.gameObject.GetComponent<tankerpotato>().health / dame);
                healthplayer = player.gameObject.GetComponent<tankerpotato>().health;
                break;
            case 5:solan = (int)System.Math.Ceiling(player.gameObject.GetComponent<sunflower>().health / dame);
                healthplayer = player.gameObject.GetComponent<sunflower>().health;
                break;

        }
        Debug.Log("so lan attack " + solan);
        // Each strike takes 1.3 seconds: 0.8 before the attack animation and 0.5 after it before
        // damage lands. Disabling the component on death stops FixedUpdate but not this coroutine,
        // so the isdie checks after each wait are what end it.
        while (solan > 0)
        {
            yield return new WaitForSeconds(0.8f);
            if (isdie) yield break;
            Skespiderzombie.AnimationName = "atk";
            yield return new WaitForSeconds(0.5f);
            if (isdie) yield break;
            // The count drops before damage lands; a target at zero health ends the loop early
            // even if strikes remain, as when another unit also hit it.
            solan--;
             if (player != null)
                {
                  switch(idplayer) { 
                        case 0:
                            player.GetComponent<general>().TruMauGen(dame);
                            Debug.Log("Mau general " + player.GetComponent<general>().health);
                            if(player.GetComponent<general>().health <= 0.0f)
                            {
                                solan = 0;
                            }

                            break;
                        case 1:
                           player.GetComponent<gunner>().TruMauGun(dame);
                            Debug.Log("Mau gunner " + player.GetComponent<gunner>().health);
                            if (player.GetComponent<gunner>().health <= 0.0f)
                            {
                                solan = 0;
                            }
                            break;
                        case 2:
                            player.GetComponent<butcher>().TruMauButcher(dame);
                            Debug.Log("Mau butcher " + player.GetComponent<butcher>().health);
                            if (player.GetComponent<butcher>().health <= 0.0f)
                            {
                                solan = 0;
                            }
                            break;
                        case 3:
                            player.GetComponent<bomb>().TruMauBomb(dame);
                            Debug.Log("Mau bomb " + player.GetComponent<bomb>().health);
                            if (player.GetComponent<bomb>().health <= 0.0f)
                            {
                                solan = 0;
                            }
                            break;
                        case 4:
                            player.GetComponent<tankerpotato>().TruMauTanker(dame);
                            Debug.Log("Mau tanker " + player.GetComponent<tankerpotato>().health);
                            if (player.GetComponent<tankerpotato>().health <= 0.0f)
                            {
                                solan = 0;
                            }
                            break;
                        case 5:
                            player.GetComponent<sunflower>().TruMauSunFlower(dame);
                            Debug.Log("Mau flower " + player.GetComponent<sunflower>().health);
                            if (player.GetComponent<sunflower>().health <= 0.0f)
                            {
                                solan = 0;
                            }
                            break;
                            
                    }
                    
                    } else if(player == null)
                    {
                    healthplayer = 0.0f;
                        idplayer = 0;
                        solan = -1;
                    }

            // The spider's own health is checked after every strike; if it is spent, the loop ends
            // with the same death sequence as TruMauMiniBoss.
            if (health <= 0.0f)
            {
                solan = 0;
                gameObject.GetComponent<spiderzombie>().enabled = false;
                isAtk = false;
                checkAtk = false;
                isdie = true;
                Skespiderzombie.loop = false;
                Skespiderzombie.AnimationName = "die";
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                Destroy(gameObject, 2f);
                health = 0.0f;
                break;
            }
        }
        // Back to the walking state: clearing isAtk lets FixedUpdate move again, and setting
        // checkAtk lets it probe once timedelay passes the second.
        isFight = false;
        checkFight = false;
        isAtk = false;
        checkAtk = true;
        idplayer = 0;
        solan = -1;
        healthplayer = -1.0f;
        idplayer = 0;
    }


    public void OnTriggerEnter2D(Collider2D collider)
    {
        // A bullet costs the stored gun power, which PlayerPrefs returns as 0 when the key is
        // absent, and the bullet is removed so it hits only once.
        if(collider.gameObject.tag == "bullet")
        {
            TruMauMiniBoss(PlayerPrefs.GetFloat("gunpow"));
            Destroy(collider.gameObject);
        }
    }
    /// <summary>
    /// Public entry for damage from other objects. At zero or below, the spider is disabled, plays
    /// its non-looping die animation, loses its body and collider so nothing more hits it, and is
    /// destroyed two seconds later, with health clamped to 0.
    /// </summary>
    public void TruMauMiniBoss(float value)
    {
        health = health - value;
        if (health <= 0.0f)
        {
            gameObject.GetComponent<spiderzombie>().enabled = false;
            isAtk = false;
            checkAtk = false;
            isdie = true;
            Skespiderzombie.loop = false;
            Skespiderzombie.AnimationName = "die";
            Destroy(rigi2d);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            Destroy(gameObject, 2f);
            health = 0.0f;
        }
    }
}
