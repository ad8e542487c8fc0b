using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

/// <summary>
/// Ranged unit that walks right and probes the lane ahead about once per second. While an enemy is
/// on the probe it stands and fires a bullet from posFire each beat; an empty probe lets it walk on.
/// Bullets deal "gunpow" where they land. Listed enemy bullets cost it health.
/// </summary>
public class gunner : MonoBehaviour
{
    public static gunner instance;
    private SkeletonAnimation SkeGun;
    private Rigidbody2D rigi2d;
    private bool isFight, checkFight;
    private bool isAtk, checkAtk;
    public float dame;
    public float health;
    private float timedelay, timewaiting;
    private bool isdie;
    public GameObject bullet;
    public Transform posFire;

    private void Awake()
    {
        instance = this;
        dame = PlayerPrefs.GetFloat("gunpow");
        health = PlayerPrefs.GetFloat("gunhp");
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
        rigi2d = GetComponent<Rigidbody2D>();
        SkeGun = GetComponent<SkeletonAnimation>();
    }

    void FixedUpdate()
    {
        if (isAtk == false && isFight == false && checkFight == false)
        {
            if (isdie == false)
            {
                SkeGun.loop = true;
                SkeGun.AnimationName = "move";
                rigi2d.velocity = new Vector2(0.4f, 0);
            }
            else
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && checkAtk == true)
        {
            timedelay = 0;
            // check do xa: the probe reaches from 1 to 3 units ahead, half a unit up.
            Vector3 pos = new Vector3(transform.position.x + 1, transform.position.y + 0.5f);
            Vector3 pos2 = new Vector3(transform.position.x + 3, transform.position.y + 0.5f);
            RaycastHit2D[] hit2D = Physics2D.LinecastAll(pos, pos2);
            Debug.DrawLine(pos, pos2);
            if (hit2D.Length > 0)
            {
                // Any hit stops walking; only an enemy tag starts firing.
                isAtk = true;
                for (int i = 0; i < hit2D.Length; i++)
                {
                    if (System.Array.IndexOf(enemyClass.tags, hit2D[i].collider.gameObject.tag) >= 0)
                    {
                        isFight = true;
                        checkFight = true;
                    }
                }
            }
            else
            {
                isFight = false;
                checkFight = false;
                isAtk = false;
            }
            if (checkFight == true && isFight == true)
            {
                checkFight = false;
                isFight = false;
                checkAtk = false;
                rigi2d.velocity = Vector2.zero;
                StartCoroutine(delaytoAtk());
            }
        }
    }

    /// <summary>
    /// The shot leaves 0.1 s after the probe, and the next probe comes a second later.
    /// </summary>
    IEnumerator delaytoAtk()
    {
        yield return new WaitForSeconds(0.1f);
        SkeGun.loop = false;
        SkeGun.AnimationName = "atk";
        rigi2d.velocity = Vector2.zero;
        Instantiate(bullet, posFire.position, bullet.transform.rotation);
        yield return new WaitForSeconds(1);
        if (isdie == false)
        {
            isAtk = false;
            checkAtk = true;
        }
    }

    /// <summary>
    /// On death it frees its slot, plays "die" once and is removed after 0.8 s.
    /// </summary>
    public void TruMauGun(float value)
    {
        health -= value;
        if (health <= 0 && isdie == false)
        {
            GameSceneControl.instance.setSoluongplayer(1);
            isdie = true;
            checkAtk = false;
            isAtk = false;
            SkeGun.loop = false;
            SkeGun.AnimationName = "die";
            Destroy(gameObject, 0.8f);
            health = 0;
        }
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "bulletKingzombie")
        {
            TruMauGun(PlayerPrefs.GetFloat("powkingzombie"));
            Destroy(collider.gameObject);
        }
        if (collider.gameObject.tag == "bulletslime")
        {
            TruMauGun(PlayerPrefs.GetFloat("powslime"));
            Destroy(collider.gameObject);
        }
    }

    /// <summary>
    /// Heals up to "gunhp".
    /// </summary>
    public void HoiMauGun(float value)
    {
        health += value;
        if (health >= PlayerPrefs.GetFloat("gunhp"))
        {
            health = PlayerPrefs.GetFloat("gunhp");
        }
    }
}
