/*
 * Drives a unit that walks left, checks a short strip ahead of it at two heights about once per
 * second, and, when it meets a tagged target, stops, plays a one-shot attack animation and deals
 * damage once per cycle before walking on. FixedUpdate adds to a timer and runs the check each
 * time the timer passes timewaiting. A confirmed target clears checkAtk and starts delaytoAtk,
 * which applies the hit, then clears the attack flags and sets checkAtk so walking and checking
 * resume. TruMauQuai, reached from bullet triggers, lowers health and at zero sets isdie, plays
 * the die animation and removes the unit after 1 s. Damage and health come from PlayerPrefs in
 * Awake.
 */
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
public class doubleinfection : MonoBehaviour {
    /// <summary>
    /// Every Awake overwrites this, so with several of these units alive it refers to the one that
    /// woke most recently.
    /// </summary>
    public static doubleinfection instance;
    SkeletonAnimation Skedoubleinfection;
    Rigidbody2D rigi2d;
    bool isFight;
    bool checkFight;
    bool isAtk;
    bool checkAtk;
    /// <summary>
    /// Loaded from PlayerPrefs in Awake, which replaces any inspector value; a missing key gives 0.
    /// </summary>
    public float dame;
    public float health;
    /// <summary>
    /// Seconds since the last check. It keeps counting while an attack runs and is zeroed only when
    /// a check happens.
    /// </summary>
    float timedelay;
    /// <summary>
    /// Seconds that must pass between checks; Start sets it to 1.
    /// </summary>
    float timewaiting;
    bool checkdie;
    bool isdie;
    bool checkHit;
    bool checkmove;
    GameObject player;
    /// <summary>
    /// Code for the target's tag (1 general, 2 gunner, 3 butcher, 4 bomb, 5 tanker, 6 sunflower, 7
    /// home); delaytoAtk uses it to pick which damage call to make.
    /// </summary>
    int idplayer;
    int solan;
    float healthplayer;

   bool checkLineCast1;
    bool checkLineCast2;
   private void Awake(){
        instance=this;
        Gamemanager.doubleinfection stats = new Gamemanager.doubleinfection(1f, 1f, 100f);
        // PlayerPrefs.GetFloat returns 0 for a missing key, so without saved values both damage
        // and health start at 0.
        dame = PlayerPrefs.GetFloat("powdoubleinfection");
        health = PlayerPrefs.GetFloat("hpdoubleinfection");
      
    }
    void Start(){
        checkLineCast1=false;
        checkLineCast2=false;
       timewaiting=1f;
        timedelay = 0;
        isFight = false;
        checkFight = false;
        isAtk = false;
        checkAtk = true;
        isdie = false;
        checkdie = false;
        checkHit = false;
        checkmove = true;
        rigi2d = this.GetComponent<Rigidbody2D>();
        Skedoubleinfection = this.GetComponent<SkeletonAnimation>();
        healthplayer = 0;
        
    }

    private void FixedUpdate()
    {
        // These flags come from the previous step. After delaytoAtk clears them, this block
        // restores the looping move animation in place of the one-shot attack animation.
        if ( !isAtk && !isFight && !checkFight)
        {
            if (!isdie)
            {
                Skedoubleinfection.loop = true;
                Skedoubleinfection.AnimationName = "move";
                // Set again on every walking step, which holds a steady leftward speed of 0.4
                // units per second.
                rigi2d.velocity = new Vector2(-0.4f, 0f);
            }
            else if (isdie)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }

        }
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so this counts physics time.
        // With a 0.02 s step, it passes 1 after about 50 steps.
        timedelay += Time.deltaTime;
        // The timer keeps growing while checkAtk is false, so an attack cycle of about 1.1 s
        // leaves it above 1. The first step after delaytoAtk re-enables checking therefore checks
        // at once.
        if(timedelay >timewaiting && checkAtk==true){
                timedelay=0;


                // Lower segment: 0.4 units long, from 1.4 to 1.8 units left of the pivot, 0.2
                // units up. For a unit at (3, 0) it runs from (1.6, 0.2) to (1.2, 0.2).
                Vector3 Start = new Vector3(this.transform.position.x-1.4f, this.transform.position.y + 0.2f);
                Vector3 target = new Vector3(this.transform.position.x - 1.8f, this.transform.position.y + 0.2f);
                RaycastHit2D[] hits = Physics2D.LinecastAll(Start, target);

                 // Upper segment over the same x range at 1.5 units up, so colliders that only
                 // reach the higher band are also caught.
                 Vector3 Start1 = new Vector3(this.transform.position.x-1.4f, this.transform.position.y + 1.5f);
                Vector3 target1= new Vector3(this.transform.position.x - 1.8f, this.transform.position.y +1.5f);
                RaycastHit2D[] hits2= Physics2D.LinecastAll(Start1, target1);

                Debug.DrawLine(Start, target, Color.green);
                Debug.DrawLine(Start1,target1,Color.green);

                    // Any collider on either segment sets isAtk, even one without a listed tag.
                    // With no listed tag, the walking block stays off until a later check, at
                    // least a second away, finds nothing.
                    if (hits.Length>0 || hits2.Length>0)
                {
                        checkLineCast1=true;
                        checkLineCast2=false;
                    // The two assignments just above make this test pass every time.
                    if(checkLineCast1==true&&checkLineCast2==false){
                        isAtk=true;
                        // Each listed tag overwrites player and idplayer, so the last tagged
                        // collider in the hit array becomes the target.
                        for (int i = 0; i < hits.Length; i++)
                        {
                            if (hits[i].collider.gameObject.tag == "general")
                            {
                                Debug.Log(hits[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits[i].collider.gameObject;
                                idplayer = 1;
                            }
                            if (hits[i].collider.gameObject.tag == "gunner")
                            {
                                Debug.Log(hits[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits[i].collider.gameObject;
                                idplayer = 2;
                            }
                            if (hits[i].collider.gameObject.tag == "butcher")
                            {
                                Debug.Log(hits[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits[i].collider.gameObject;
                                idplayer = 3;
                            }
                            if (hits[i].collider.gameObject.tag == "bomb")
                            {
                                Debug.Log(hits[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits[i].collider.gameObject;
                                idplayer = 4;
                            }if (hits[i].collider.gameObject.tag == "tanker")
                            {
                                Debug.Log(hits[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits[i].collider.gameObject;
                                idplayer = 5;
                            }
                            if (hits[i].collider.gameObject.tag == "sunflower")
                            {
                                Debug.Log(hits[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits[i].collider.gameObject;
                                idplayer = 6;
                            }if (hits[i].collider.gameObject.tag == "home")
                            {
                                Debug.Log(hits[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits[i].collider.gameObject;
                                idplayer = 7;
                            }
               
                        }
            }

          
                        // This runs after the lower loop, so a tagged collider on the upper
                        // segment replaces any target the lower segment chose.
                        if (hits2.Length>0)
                {
                        checkLineCast1=false;
                        checkLineCast2=true;
                        if(checkLineCast2==true && checkLineCast1==false){
                        isAtk=true;
               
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
                                player = hits2[i].collider.gameObject;
                                idplayer = 2;
                            }
                            if (hits2[i].collider.gameObject.tag == "butcher")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject;
                                idplayer = 3;
                            }
                            if (hits2[i].collider.gameObject.tag == "bomb")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject;
                                idplayer = 4;
                            }if (hits2[i].collider.gameObject.tag == "tanker")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject;
                                idplayer = 5;
                            }
                            if (hits2[i].collider.gameObject.tag == "sunflower")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject;
                                idplayer = 6;
                            }
                            if (hits2[i].collider.gameObject.tag == "home")
                            {
                                Debug.Log(hits2[i].collider.gameObject.tag);
                                isFight = true;
                                checkFight = true;
                                player = hits2[i].collider.gameObject;
                                idplayer = 7;
                            }
                        }
            }
          }
                }
            else
            {
                    // Nothing on either segment: all attack state is cleared, so the walk resumes
                    // on the next step.
                    isFight = false;
                    checkFight = false;
                    isAtk = false;
                    checkHit = false;
                    checkLineCast2=false;
                    checkLineCast1=false;
            }
                // Turns a found target into a single attack request and clears the fight flags;
                // after this, only isAtk keeps the walking block off.
                if (checkFight == true && isFight == true)
                {
                    checkFight = false;
                    isFight = false;
                    checkHit = true;
                    isAtk = true;
                }
                // Fires once per found target, because clearing checkAtk stops further checks
                // until delaytoAtk sets it again.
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
    /// Plays the non-looping attack animation, waits 1 s, applies damage once, then re-enables
    /// probing; it stops at once if the enemy has died during a wait.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        // With looping off, the attack animation plays once; FixedUpdate switches back to the
        // looping move animation after the flags are cleared.
        Skedoubleinfection.loop = false;
        Skedoubleinfection.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        yield return new WaitForSeconds(1f);
        if (isdie) yield break;
        // player != null uses Unity's overloaded equality, so a target destroyed during the 1 s
        // wait is skipped. Ids 4 and 5 deal no damage and only clear isAtk; id 6 does nothing.
        if(idplayer==1&&player!=null){
            player.GetComponent<general>().TruMauGen(dame);
        }
        if(idplayer==2&&player!=null){
            player.GetComponent<gunner>().TruMauGun(dame);
        }
        if(idplayer==3&&player!=null){
            player.GetComponent<butcher>().TruMauButcher(dame);
        }
        if(idplayer==4&&player!=null){
            isAtk=false;
        }
        if(idplayer==5&&player!=null){
            isAtk=false;
        }
        if(idplayer==6){
        
        }
        if(idplayer==7&&player!=null){
            player.GetComponent<home>().TruMauHome(dame);
        }
        // The zero wait resumes on the next frame. Clearing the flags then lets the unit walk, and
        // because timedelay is already past 1, a new check runs on the next physics step.
        yield return new WaitForSeconds(0f);
        if (isdie) yield break;
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2=false;
        checkLineCast1=false;
    }

    /// <summary>
    /// Health is reduced before the test and clamped afterwards. For example, health 30 hit for 50
    /// gives -20, which becomes 0 and triggers death.
    /// </summary>
    public void TruMauQuai(float value)
    {
        health = health - value;
      
        if (health <= 0)
        {
            // isdie makes FixedUpdate remove the body and collider, and makes delaytoAtk stop at
            // its next check.
            isdie = true;
            isAtk = false;
            checkAtk = false;
            health = 0f;
            rigi2d.velocity = Vector2.zero;
            Skedoubleinfection.loop=false;
            // The die animation gets 1 s to play before the object is removed.
            Skedoubleinfection.AnimationName="die";
            Destroy(gameObject,1f);

        }

    }



    public void OnTriggerEnter2D(Collider2D collider)
    {
        // Each bullet entering the trigger is destroyed and deals the saved gunpow value; a
        // missing key gives 0 damage.
        if (collider.gameObject.tag == "bullet")
        {
            Destroy(collider.gameObject);
            TruMauQuai(PlayerPrefs.GetFloat("gunpow"));
        }
    }

}//End
