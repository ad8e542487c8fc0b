/*
 * Drives a drop-attack unit that walks right until a vertical line cast finds a tagged enemy, then
 * falls on it, deals one hit and removes itself. FixedUpdate moves the unit and also runs the scan
 * about once a second. The scan turns a matching tag into an enemy reference and a numeric id, and
 * delaytoAtk uses that id to pick the enemy component and damage call. The flags isFight,
 * checkFight, checkHit, isAtk and checkAtk hand the decision from scan to attack within one
 * physics step. Damage and health are read from PlayerPrefs, and TruMauBomb and HoiMauBomb let
 * other code hurt or heal the unit.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class bomb : MonoBehaviour
{
    /// <summary>
    /// Assigned without a check in Awake, so when several bombs exist it refers to whichever one
    /// ran Awake last.
    /// </summary>
    public static bomb instance;
    private SkeletonAnimation SkeBomb;
    private Rigidbody2D rigi2d;
    private bool isFight, checkFight;
    private bool isAtk,checkAtk;
    public float dame;
    public float health;
    /// <summary>
    /// timedelay counts physics time up to timewaiting (1 s, set in Start) and is reset only when a
    /// scan actually runs.
    /// </summary>
    private float timedelay,timewaiting;
    private bool checkdie, isdie;
    private bool checkHit, checkmove;
    private GameObject enemy;
    public GameObject effectnobomb;
    /// <summary>
    /// Numeric code the scan derives from the enemy's tag; delaytoAtk reads it to pick which
    /// component to damage.
    /// </summary>
    private int idenemy;
    private float healthenemy;
    private void Awake()
    {
        instance = this;
        // These replace any Inspector values. PlayerPrefs.GetFloat returns 0 for a missing key, so
        // without saved "powbomb" and "hpbomb" the unit deals no damage, and any TruMauBomb call
        // with a non-negative value kills it.
        dame = PlayerPrefs.GetFloat("powbomb");
        health = PlayerPrefs.GetFloat("hpbomb");
    }
    void Start()
    {
        // Only checkAtk starts true, which arms the first scan; every other flag starts false so
        // the walk block runs from the first physics step.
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
        SkeBomb = GetComponent<SkeletonAnimation>();
        idenemy = 0;
        healthenemy = 0;
    }

    void FixedUpdate()
    {
        // Walking runs only while no attack is pending or underway. Once the scan or TruMauBomb
        // sets isAtk, this block stops writing velocity, which lets gravity take over after the
        // drop starts.
        if (isAtk == false&&isFight ==false&&checkFight==false)
        {
            SkeBomb.loop = true;
            SkeBomb.AnimationName = "move";
            // The velocity is rewritten every step, so forces and collisions cannot change the
            // walking speed of 0.4 units per second to the right.
            rigi2d.velocity = new Vector2(0.4f, 0);
        }
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the one-second
        // threshold is measured in physics time.
        timedelay += Time.deltaTime;
        if(timedelay > timewaiting)
        {
            // checkAtk is cleared when an attack starts, and nothing after Start sets it true
            // again, so each bomb attacks at most once.
            if(checkAtk== true)
            {
                timedelay = 0;
                // check do xa
                Vector3 pos = new Vector3(transform.position.x, transform.position.y + 2);
                Vector3 pos2 = new Vector3(transform.position.x, transform.position.y - 1.5f);
                RaycastHit2D[] hit2D = Physics2D.LinecastAll(pos,pos2);
                Debug.DrawLine(pos, pos2, Color.green);
                // check ghi hit dc
                if (hit2D.Length > 0)
                {
                    // Every hit is tested against every tag, and a later match overwrites enemy
                    // and idenemy, so with several tagged colliders on the line the last one in
                    // the array becomes the target.
                    for (int i = 0; i < hit2D.Length; i++)
                    {
                        // Tag "zombie" maps to id 3, which delaytoAtk handles through the spider
                        // component.
                        if (hit2D[i].collider.gameObject.tag == "zombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            Debug.Log(hit2D[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            idenemy = 3;
                        }
                        if (hit2D[i].collider.gameObject.tag == "brutaldog")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            Debug.Log(hit2D[i].collider.gameObject.tag);
                            isFight = true;
                            checkFight = true;
                            idenemy = 4;
                        }
                        if (hit2D[i].collider.gameObject.tag == "fourarmzombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 5;
                        }
                        // A collider tagged doubleinfection also matches the check further down,
                        // which replaces 6 with 25 in the same pass.
                        if (hit2D[i].collider.gameObject.tag == "doubleinfection")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 6;
                        }
                        if (hit2D[i].collider.gameObject.tag == "doublezombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 7;
                        }
                        if (hit2D[i].collider.gameObject.tag == "heavilyinfectedheadess2")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 8;
                        }
                        if (hit2D[i].collider.gameObject.tag == "slimechariot")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 9;
                        }
                        // Ids 10 (spiderzombie) and 15 (kingzombie) take damage through
                        // TruMauMiniBoss instead of TruMauQuai.
                        if (hit2D[i].collider.gameObject.tag == "spiderzombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 10;
                        }
                        if (hit2D[i].collider.gameObject.tag == "spiderbigzombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 11;
                        }
                        if (hit2D[i].collider.gameObject.tag == "wardog")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 12;
                        }
                        if (hit2D[i].collider.gameObject.tag == "brutalzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 13;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "dragon")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 14;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "kingzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 15;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "slime")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 16;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "finalboss")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 17;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        // Tag "enemy" maps to id 18, handled through homeenemy's TruMauHomeEnemy.
                        if (hit2D[i].collider.gameObject.tag == "enemy")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 18;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        // Tag "bodyslamzombie" maps to the slamzombie component.
                        if (hit2D[i].collider.gameObject.tag == "bodyslamzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 19;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "demonhand")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 20;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "epiczombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 21;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "tankerzombie")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 22;
                            enemy = hit2D[i].collider.gameObject;
                        }
                        if (hit2D[i].collider.gameObject.tag == "doubleinfection")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 25;
                            enemy = hit2D[i].collider.gameObject;
                        }
                    }
                }
                else
                {
                    // The flags are cleared only when the line hits nothing; if it hits only
                    // untagged colliders they keep their previous values.
                    isFight = false;
                    checkFight = false;
                }
                // check check atk
                if (checkFight == true && isFight == true)
                {
                    checkFight = false;
                    isFight = false;
                    checkHit = true;
                    isAtk = true;
                }
                // check do set hit
                if (checkHit == true)
                {
                    checkHit = false;
                    checkAtk = false;
                    // StartCoroutine runs delaytoAtk up to its first yield immediately, and that
                    // yield is the final wait, so the drop setup, effect, sound and damage all
                    // happen in this physics step.
                    StartCoroutine(delaytoAtk());
                }
            }
        }
    }

    /// <summary>
    /// Turns the unit into a falling body and applies its single hit. Zero velocity, a Dynamic body
    /// and gravity scale 5 make it drop, since the walk block no longer overrides velocity. The
    /// effect appears at the enemy's position for 0.8 s, while the unit is destroyed after 0.6 s.
    /// idenemy then picks the component and damage method, and each branch that deals damage also
    /// calls setSoluongplayer(1).
    /// </summary>
    IEnumerator delaytoAtk() {
        SkeBomb.AnimationName = "drop";
        rigi2d.velocity = Vector2.zero;
        rigi2d.bodyType = RigidbodyType2D.Dynamic;
        rigi2d.gravityScale = 5;
        // The position comes from the enemy found by the scan in this same physics step, so the
        // effect is placed where the target stood when it was detected.
        Vector3 posEnemy = enemy.gameObject.transform.position;
        StartCoroutine(noBom(posEnemy));
        GameObject objNobom = Instantiate(effectnobomb, posEnemy, effectnobomb.transform.rotation);
        AudioManager.instance.PlaySound(AudioSound.No);
        Destroy(objNobom, 0.8f);
        // Destroy with a delay only schedules removal, so the damage branches below still run in
        // full.
        Destroy(this.gameObject,0.6f);

        if (idenemy == 3)
        {
            // The null test uses Unity's overloaded equality, so a destroyed target is skipped;
            // the counter call after it runs either way.
            if(enemy != null) enemy.GetComponent<spider>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 4)
        {
            if (enemy != null) enemy.GetComponent<brutaldog>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 5)
        {
            if (enemy != null) enemy.GetComponent<fourarmzombie>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 6)
        {
            if (enemy != null) enemy.GetComponent<doubleinfection>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 7)
        {
            if (enemy != null) enemy.GetComponent<doublezombie>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 8)
        {
            if (enemy != null) enemy.GetComponent<heavilyinfectedheadess2>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 9)
        {
            if (enemy != null) enemy.GetComponent<slimechariot>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 10)
        {
            if (enemy != null) enemy.GetComponent<spiderzombie>().TruMauMiniBoss(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 11)
        {
            if (enemy != null) enemy.GetComponent<spiderbigzombie>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 12)
        {
            if (enemy != null) enemy.GetComponent<wardog>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 13)
        {
            if (enemy != null) enemy.GetComponent<brutalzombie>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 14)
        {
            if (enemy != null) enemy.GetComponent<dragon>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 15)
        {
            if (enemy != null) enemy.GetComponent<kingzombie>().TruMauMiniBoss(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 16)
        {
            if (enemy != null) enemy.GetComponent<slime>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 17)
        {
            if (enemy != null) enemy.GetComponent<finalboss>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 18)
        {
            if (enemy != null) enemy.GetComponent<homeenemy>().TruMauHomeEnemy(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 19)
        {
            if (enemy != null) enemy.GetComponent<slamzombie>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 20)
        {
            if (enemy != null) enemy.GetComponent<demonhand>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 21)
        {
            if (enemy != null) enemy.GetComponent<epiczombie>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        if (idenemy == 22)
        {

        }
        if (idenemy == 25)
        {
            if (enemy != null) enemy.GetComponent<doubleinfection>().TruMauQuai(dame);
            GameSceneControl.instance.setSoluongplayer(1);
        }
        yield return new WaitForSeconds(0.5f);
    }
   
    IEnumerator noBom(Vector3 pos) {
        yield return new WaitForSeconds(0.7f);
    }
  
    /// <summary>
    /// Death clears checkAtk so no new scan starts and sets isAtk so the walk block stops. It
    /// removes the rigidbody and box collider so nothing moves or hits the body, and destroys the
    /// object after 1 s. Health is pinned at 0.
    /// </summary>
    public void TruMauBomb(float value)
    {
        health -= value;
        if (health <= 0)
        {
            checkAtk = false;
            isAtk = true;
            SkeBomb.loop = false;
            Destroy(rigi2d);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            Destroy(gameObject,1f);
            health = 0;
        }
    }

    public void HoiMauBomb(float value)
    {
        // Healing is capped at the stored "hpbomb" maximum, which is read again on each call; with
        // a maximum of 100, health 90 healed by 20 reaches 110 and is cut back to 100.
        health += value;
        if (health >= PlayerPrefs.GetFloat("hpbomb"))
        {
            health = PlayerPrefs.GetFloat("hpbomb");
        }
    }
    public void OnTriggerEnter2D(Collider2D collider)
    {
        // Projectiles tagged bulletKingzombie are destroyed on contact; this handler does not
        // lower the unit's health.
        if (collider.gameObject.tag == "bulletKingzombie")
        {
            Destroy(collider.gameObject);
        }
    }
}
