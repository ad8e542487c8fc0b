using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

/// <summary>
/// Healer unit that walks right and stops at anything on its short probe ahead. About once per
/// second it heals every ally on a segment reaching 1.5 units each side by "luongmauhoisun",
/// through the ally's own heal method, which stops at that ally's stored health.
/// </summary>
public class sunflower : MonoBehaviour
{
    public static sunflower instance;
    private SkeletonAnimation SkeSun;
    private Rigidbody2D rigi2d;
    private bool isAtk;
    public float health;
    private float timedelay, timewaiting;
    private bool isdie;

    private void Awake()
    {
        instance = this;
        health = PlayerPrefs.GetFloat("hpsun");
    }

    void Start()
    {
        timewaiting = 1f;
        timedelay = 0;
        isAtk = false;
        isdie = false;
        rigi2d = GetComponent<Rigidbody2D>();
        SkeSun = GetComponent<SkeletonAnimation>();
    }

    void FixedUpdate()
    {
        if (isAtk == false)
        {
            if (isdie == false)
            {
                SkeSun.loop = true;
                SkeSun.AnimationName = "move";
                rigi2d.velocity = new Vector2(0.4f, 0);
            }
            else
            {
                Destroy(rigi2d);
                Destroy(gameObject.GetComponent<BoxCollider2D>());
            }
        }
        timedelay += Time.deltaTime;
        if (timedelay > timewaiting && isdie == false)
        {
            timedelay = 0;
            // check do xa: anything from 1 to 1.2 units ahead stops it.
            Vector3 pos = new Vector3(transform.position.x + 1, transform.position.y + 0.5f);
            Vector3 pos2 = new Vector3(transform.position.x + 1.2f, transform.position.y + 0.5f);
            isAtk = Physics2D.LinecastAll(pos, pos2).Length > 0;
            if (isAtk == true)
            {
                rigi2d.velocity = Vector2.zero;
                SkeSun.loop = false;
                SkeSun.AnimationName = "atk";
            }
            HoiMauDongDoi(PlayerPrefs.GetFloat("luongmauhoisun"));
        }
    }

    /// <summary>
    /// Heals each ally whose collider lies on the segment, itself left out.
    /// </summary>
    void HoiMauDongDoi(float value)
    {
        Vector3 pos = new Vector3(transform.position.x - 1.5f, transform.position.y + 0.5f);
        Vector3 pos2 = new Vector3(transform.position.x + 1.5f, transform.position.y + 0.5f);
        RaycastHit2D[] hit2D = Physics2D.LinecastAll(pos, pos2);
        Debug.DrawLine(pos, pos2, Color.green);
        for (int i = 0; i < hit2D.Length; i++)
        {
            GameObject ally = hit2D[i].collider.gameObject;
            if (ally == gameObject) continue;
            if (ally.tag == "general") ally.GetComponent<general>().HoiMauGen(value);
            if (ally.tag == "gunner") ally.GetComponent<gunner>().HoiMauGun(value);
            if (ally.tag == "butcher") ally.GetComponent<butcher>().HoiMauButcher(value);
            if (ally.tag == "bomb") ally.GetComponent<bomb>().HoiMauBomb(value);
            if (ally.tag == "tanker") ally.GetComponent<tankerpotato>().HoiMauTanker(value);
            if (ally.tag == "sunflower") ally.GetComponent<sunflower>().HoiMauSunFlower(value);
        }
    }

    /// <summary>
    /// On death it frees its slot, plays "die" once and is removed after 0.8 s.
    /// </summary>
    public void TruMauSunFlower(float value)
    {
        health -= value;
        if (health <= 0 && isdie == false)
        {
            GameSceneControl.instance.setSoluongplayer(1);
            isdie = true;
            isAtk = false;
            SkeSun.loop = false;
            SkeSun.AnimationName = "die";
            Destroy(gameObject, 0.8f);
            health = 0;
        }
    }

    /// <summary>
    /// Heals up to "hpsun".
    /// </summary>
    public void HoiMauSunFlower(float value)
    {
        health += value;
        if (health >= PlayerPrefs.GetFloat("hpsun"))
        {
            health = PlayerPrefs.GetFloat("hpsun");
        }
    }
}
