using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

/// <summary>
/// Melee unit summoned with general gems: it walks right, probes a short segment ahead about once
/// per second and strikes the enemy found as butcher does, with its own power and health.
/// </summary>
public class general : MonoBehaviour
{
    public static general instance;
    private SkeletonAnimation SkeGen;
    private Rigidbody2D rigi2d;
    private bool isFight, checkFight;
    private bool isAtk, checkAtk;
    public float dame;
    public float health;
    private float timedelay, timewaiting;
    private bool checkdie, isdie;
    private bool checkHit, checkmove;
    private GameObject enemy, boss;
    private int idenemy,solan;
    private float healthenemy;
    public GameObject effectVacham;
    public Transform poseffect;

    private void Awake()
    {
        instance = this;
        dame = PlayerPrefs.GetFloat("powgen");
        health = PlayerPrefs.GetFloat("hpgen");
    }

    void Start()
    {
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
        SkeGen = GetComponent<SkeletonAnimation>();
        idenemy = 0;
        solan = 0;
        healthenemy = 0;
    }

    void FixedUpdate()
    {
        if (isAtk == false && isFight == false && checkFight == false)
        {
            if (isdie == false)
            {
                SkeGen.loop = true;
                SkeGen.AnimationName = "move";
                rigi2d.velocity = new Vector2(0.4f, 0);
            }
            else if(isdie == true)
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting)
        {
            if (checkAtk == true)
            {
                timedelay = 0;
                Vector3 pos = new Vector3(transform.position.x + 1, transform.position.y + 0.5f);
                Vector3 pos2 = new Vector3(transform.position.x + 1.2f, transform.position.y + 0.5f);
                RaycastHit2D[] hit2D = Physics2D.LinecastAll(pos, pos2);
                Debug.DrawLine(pos, pos2);
                if (hit2D.Length > 0)
                {
                    isAtk = true;
                    for (int i = 0; i < hit2D.Length; i++)
                    {
                        if (hit2D[i].collider.gameObject.tag == "zombie")
                        {
                            enemy = hit2D[i].collider.gameObject;
                            isFight = true;
                            checkFight = true;
                            idenemy = 3;
                        }
                        if (hit2D[i].collider.gameObject.tag == "brutaldog")
                        {
                            enemy = hit2D[i].collider.gameObject;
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
                        if (hit2D[i].collider.gameObject.tag == "enemy")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 18;
                            enemy = hit2D[i].collider.gameObject;
                        }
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
                        if (hit2D[i].collider.gameObject.tag == "zombiebomber")
                        {
                            isFight = true;
                            checkFight = true;
                            idenemy = 23;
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
                    isFight = false;
                    checkFight = false;
                    isAtk = false;
                    checkHit = false;
                    checkAtk = true;
                }
                if (checkFight == true && isFight == true)
                {
                    checkFight = false;
                    isFight = false;
                    checkHit = true;
                    isAtk = true;
                }
                if (checkHit == true)
                {
                    checkHit = false;
                    checkAtk = false;
                    rigi2d.velocity = Vector2.zero;
                    StartCoroutine(delaytoAtk());
                }
            }
        }
    }

    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        SkeGen.loop = false;
        SkeGen.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        GameObject objVacham = Instantiate(effectVacham, poseffect.position, effectVacham.transform.rotation);
        Destroy(objVacham, 0.2f);
        yield return new WaitForSeconds(1);
        if (idenemy == 3)
        {
            if (enemy != null) enemy.GetComponent<spider>().TruMauQuai(dame);
        }
        if (idenemy == 4)
        {

            if (enemy != null) enemy.GetComponent<brutaldog>().TruMauQuai(dame);
        }
        if (idenemy == 5)
        {
            if (enemy != null) enemy.GetComponent<fourarmzombie>().TruMauQuai(dame);
        }
        if (idenemy == 6)
        {
            if (enemy != null) enemy.GetComponent<doubleinfection>().TruMauQuai(dame);
        }
        if (idenemy == 7)
        {
            if (enemy != null) enemy.GetComponent<doublezombie>().TruMauQuai(dame);
        }
        if (idenemy == 8)
        {
            if (enemy != null) enemy.GetComponent<heavilyinfectedheadess2>().TruMauQuai(dame);
        }
        if (idenemy == 9)
        {
            if (enemy != null) enemy.GetComponent<slimechariot>().TruMauQuai(dame);
        }
        if (idenemy == 10)
        {
            if (enemy != null) enemy.GetComponent<spiderzombie>().TruMauMiniBoss(dame);
        }
        if (idenemy == 11)
        {
            if (enemy != null) enemy.GetComponent<spiderbigzombie>().TruMauQuai(dame);
        }
        if (idenemy == 12)
        {
            if (enemy != null) enemy.GetComponent<wardog>().TruMauQuai(dame);
        }
        if (idenemy == 13)
        {
            if (enemy != null) enemy.GetComponent<brutalzombie>().TruMauQuai(dame);
        }
        if (idenemy == 14)
        {
            if (enemy != null) enemy.GetComponent<dragon>().TruMauQuai(dame);
        }
        if (idenemy == 15)
        {
            if (enemy != null) enemy.GetComponent<kingzombie>().TruMauMiniBoss(dame);
        }
        if (idenemy == 16)
        {
            if (enemy != null) enemy.GetComponent<slime>().TruMauQuai(dame);
        }
        if (idenemy == 17)
        {
            if (enemy != null) enemy.GetComponent<finalboss>().TruMauQuai(dame);
        }
        if (idenemy == 18)
        {
            if (enemy != null) enemy.GetComponent<homeenemy>().TruMauHomeEnemy(dame);
        }
        if (idenemy == 19)
        {
            if (enemy != null) enemy.GetComponent<slamzombie>().TruMauQuai(dame);
        }
        if (idenemy == 20)
        {
            if (enemy != null) enemy.GetComponent<demonhand>().TruMauQuai(dame);
        }
        if (idenemy == 21)
        {
            if (enemy != null) enemy.GetComponent<epiczombie>().TruMauQuai(dame);
        }
        if (idenemy == 22)
        {
        }
        if (idenemy == 23)
        {

        }
        if (idenemy == 25)
        {
            if (enemy != null) enemy.GetComponent<doubleinfection>().TruMauQuai(dame);
        }
        yield return new WaitForSeconds(0f);
        checkFight = false;
        isFight = false;
        isAtk = false;
        checkAtk = true;
    }

    /// <summary>
    /// On death it frees its slot, plays "die" once and is removed after 0.8 s.
    /// </summary>
    public void TruMauGen(float value)
    {
        health -= value;
        if (health <= 0)
        {
            GameSceneControl.instance.setSoluongplayer(1);
            isdie = true;
            checkAtk = false;
            isAtk = false;
            SkeGen.loop = false;
            SkeGen.AnimationName = "die";
            Destroy(gameObject,0.8f);
            health = 0;
        }
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        if(collider.gameObject.tag == "bulletKingzombie")
        {
            TruMauGen(PlayerPrefs.GetFloat("powkingzombie"));
            Destroy(collider.gameObject);
        }
        if(collider.gameObject.tag == "bulletslime")
        {
            TruMauGen(PlayerPrefs.GetFloat("powslime"));
            Destroy(collider.gameObject);
        }
    }

    /// <summary>
    /// Heals up to "hpgen".
    /// </summary>
    public void HoiMauGen(float value)
    {
        Debug.Log("mau general " + health);
        health += value;
        if (health >= PlayerPrefs.GetFloat("hpgen"))
        {
            health = PlayerPrefs.GetFloat("hpgen");
        }
    }
}
