/*
 * Drives a unit that walks left, checks a short strip just ahead of it at two heights, and, when
 * it meets a tagged target, stops, spawns a burst effect, deals one hit of damage and removes
 * itself. FixedUpdate holds both the walk and the check. A confirmed target sets checkHit and
 * clears checkAtk, which starts the delaytoAtk coroutine and keeps the check off until that
 * coroutine resets the flags. TruMauQuai, reached from bullet triggers, lowers health and at zero
 * sets isdie; the coroutine tests isdie after each wait, and FixedUpdate then strips the physics
 * body. Damage and health are read from PlayerPrefs in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class doublebomb : MonoBehaviour{

    /// <summary>
    /// Every Awake overwrites this, so with several of these units alive it refers to the one that
    /// woke most recently.
    /// </summary>
    public static doublebomb instance;
    SkeletonAnimation Skedoublebomb;
    Rigidbody2D rigi2d;
    /// <summary>
    /// Prefab spawned at the unit's position for both the attack burst and the death burst; each
    /// copy is destroyed after a short delay.
    /// </summary>
    public GameObject effectNoBom;
    bool isFight;
    bool checkFight;
    /// <summary>
    /// While true, the walking block in FixedUpdate is skipped. It is set when the check sees any
    /// collider and kept through the attack, then cleared when the check finds nothing or the
    /// attack finishes.
    /// </summary>
    bool isAtk;
    /// <summary>
    /// Gates the check. It is true from Start, false from the moment an attack starts until
    /// delaytoAtk resets it, and false for good after death.
    /// </summary>
    bool checkAtk;
    public float dame;
    public float health;
    float timedelay;
    float timewaiting;
    bool checkdie;
    bool isdie;
    /// <summary>
    /// One-step handoff from a confirmed target to starting the attack coroutine.
    /// </summary>
    bool checkHit;
    bool checkmove;
    /// <summary>
    /// The last tagged collider the check found; delaytoAtk damages it after its delay.
    /// </summary>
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
        instance = this;
        // PlayerPrefs.GetFloat returns 0 for a missing key, and it replaces any inspector value,
        // so without saved values the unit starts with 0 damage and 0 health.
        dame = PlayerPrefs.GetFloat("powdoublebomb");
        health = PlayerPrefs.GetFloat("hpdoublebomb");
       
    }
    void Start(){
        checkLineCast1=false;
        checkLineCast2=false;

        timewaiting=1f;
        timedelay = 0;
        isFight = false;
        checkFight = false;
        isAtk = false;
        // The check is active from the first physics step.
        checkAtk = true;
        isdie = false;
        checkdie = false;
        checkHit = false;
        checkmove = true;
        rigi2d = this.GetComponent<Rigidbody2D>();
        Skedoublebomb = this.GetComponent<SkeletonAnimation>();
        healthplayer = 0;
        
    }

    private void FixedUpdate()
    {
        // These flags come from the previous step, so a target found by this step's check stops
        // the walk from the next step on.
        if ( !isAtk && !isFight && !checkFight)
        {
          
            if (!isdie)
            {
                Skedoublebomb.loop = true;
                Skedoublebomb.AnimationName = "move";
                // Set again on every walking step, which holds a steady leftward speed of 0.4
                // units per second.
                rigi2d.velocity = new Vector2(-0.4f, 0f);
            }
            else if (isdie)
            {
                // A dead unit loses its body and collider, so bullets pass it while it goes.
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }

        }
       

        
        // Runs on every physics step while checkAtk is true, with no timer between checks.
        if(checkAtk==true){
                timedelay=0;
                // Lower segment: 0.5 units long, from 1 to 1.5 units left of the pivot, 0.2 units
                // up. For a unit at (3, 0) it runs from (2, 0.2) to (1.5, 0.2).
                Vector3 Start = new Vector3(this.transform.position.x-1, this.transform.position.y + 0.2f);
                Vector3 target = new Vector3(this.transform.position.x - 1.5f, this.transform.position.y + 0.2f);
                RaycastHit2D[] hits = Physics2D.LinecastAll(Start, target);

                 // Upper segment over the same x range at 1.5 units up, so colliders that only
                 // reach the higher band are also caught.
                 Vector3 Start1 = new Vector3(this.transform.position.x-1, this.transform.position.y + 1.5f);
                Vector3 target1= new Vector3(this.transform.position.x - 1.5f, this.transform.position.y +1.5f);
                RaycastHit2D[] hits2= Physics2D.LinecastAll(Start1, target1);

                // Draws both segments in the Scene view for debugging; gameplay does not depend on
                // it.
                Debug.DrawLine(Start, target, Color.green);
                Debug.DrawLine(Start1,target1,Color.green);
            // Any collider on either segment sets isAtk and halts the walk, even one without a
            // listed tag. Only a listed tag leads to an actual attack.
            if (hits.Length>0 || hits2.Length>0){
                    checkLineCast1=true;
                    checkLineCast2=false;
                // The two assignments just above make this test pass every time.
                if(checkLineCast1==true &&checkLineCast2==false){
                    isAtk=true;
                       // Each listed tag overwrites player and idplayer, so when several tagged
                       // colliders lie on the segment, the last one in the hit array becomes the
                       // target.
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
                            }if (hits[i].collider.gameObject.tag == "sunflower")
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
                        if (hits2.Length>0){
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
                                }if (hits2[i].collider.gameObject.tag == "sunflower")
                                {
                                    Debug.Log(hits2[i].collider.gameObject.tag);
                                    isFight = true;
                                    checkFight = true;
                                    player = hits2[i].collider.gameObject;
                                    idplayer = 6;
                                }if (hits2[i].collider.gameObject.tag == "home")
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
                // Fires once per found target, because clearing checkAtk here stops further checks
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
    /// After 0.1 s spawns the burst and schedules this object's removal 0.5 s later; the damage
    /// lands 0.4 s into the burst, before the removal. It stops at once if the unit has died
    /// during a wait.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        if (isdie) yield break;
        GameObject objNobom = Instantiate(effectNoBom, this.transform.position, effectNoBom.transform.rotation);
        Destroy(objNobom,0.5f);
        Destroy(gameObject,0.5f);
        yield return new WaitForSeconds(0.4f);
        if (isdie) yield break;
        // player != null uses Unity's overloaded equality, so a target destroyed during the 0.4 s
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
        yield return new WaitForSeconds(0f);
        if (isdie) yield break;
        // The removal scheduled earlier still stands, so walking and checking can resume only for
        // the short time left before the object goes.
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
        checkLineCast2=false;
        checkLineCast1=false;
    }

    /// <summary>
    /// Health is reduced before the test and clamped afterwards. For example, health 30 hit for 50
    /// gives -20, which becomes 0 and triggers death; a hit arriving while health is already 0
    /// takes the death branch again.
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
            // Clearing checkAtk stops the check from starting a new attack during the half second
            // before removal.
            checkAtk = false;
            health = 0f;
            rigi2d.velocity = Vector2.zero;
            
            // The death burst lives 0.8 s, longer than the 0.5 s left to this unit, so it stays
            // visible after the unit is gone.
            GameObject objNobomDie = Instantiate(effectNoBom, this.transform.position, effectNoBom.transform.rotation);
            Destroy(objNobomDie,0.8f);
            Destroy(gameObject,0.5f);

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
