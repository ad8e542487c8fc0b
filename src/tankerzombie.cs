/*
 * Drives an enemy that walks left and, while checkAtk is set, probes a short segment ahead every
 * 0.2 s. On finding a tagged defender it halts and enters a stance through delaytoDef instead of
 * striking. Starting health comes from a Gamemanager.tankerzombie value built in Awake. Bullets
 * lower health through TruMauTanker, and HoiMauTanker restores it up to the stored hptanker
 * ceiling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tankerzombie : MonoBehaviour {
	/// <summary>
	/// Each Awake overwrites it, so it refers to the most recently woken tanker.
	/// </summary>
	public static tankerzombie instance;
	SkeletonAnimation  Sketankerzombie;
	private Rigidbody2D rigi2d;
	private bool isFight;
	private bool checkFight;
	private bool isAtk;
	private bool checkAtk;
	public float dame;
	public float health;
	private float timedelay;
	private float timewaiting;
	private bool checkdie;
	private bool isdie;
	private bool checkHit;
	private bool checkmove;
	GameObject player;
	private int solan;
	private int idplayer;
	private float healthenemy;
	void Awake() {
		instance = this;
		Gamemanager.tankerzombie tanker = new Gamemanager.tankerzombie (0f, 1f, 4f);
		this.health = tanker.gethpTankerzombie ();
	}
	// Use this for initialization
	void Start () {
		this.timewaiting = 0.2f;
		this.timedelay = 0;
		this.isFight = false;
		this.checkFight = false;
		this.isAtk = false;
		this.checkAtk = true;
		this.isdie = false;
		this.checkdie = false;
		this.checkHit = false;
		this.checkmove = true;
		rigi2d = this.GetComponent<Rigidbody2D>();
		Sketankerzombie = this.GetComponent<SkeletonAnimation>();
		this.solan = 0;
		this.idplayer = 0;
	}
	void FixedUpdate()
	{
		// Walking is re-applied only while no probe result is pending; after death this gate leads
		// to the removal branch.
		if (!isAtk && !isFight && !checkFight)
		{
			if (!isdie)
			{
				
				Sketankerzombie.loop = true;
				Sketankerzombie.AnimationName = "move";
				rigi2d.velocity = new Vector2(-0.4f, 0);
			}
			else
			{
				if (isdie == true)
				{
					Destroy(rigi2d);
					Destroy(this.gameObject.GetComponent<BoxCollider2D>());
				}
			}
		}
		// Time.deltaTime here is the fixed step; the accumulator limits probes to about one per
		// 0.2 s.
		this.timedelay += Time.deltaTime;

		if (this.timedelay > this.timewaiting && checkAtk)
		{
			this.timedelay = 0f;
			// A tanker at (5, 0) probes from (4, 0.5) to (3.7, 0.5), a 0.3-unit segment.
			Vector3 top = new Vector3(transform.position.x - 1f, transform.position.y + 0.5f);
			Vector3 bot = new Vector3(transform.position.x - 1.3f, transform.position.y + 0.5f);
			RaycastHit2D [] results = Physics2D.LinecastAll(top, bot);
			Debug.DrawLine(top, bot, Color.green);
			if (results.Length > 0)
			{
				// Later tagged hits overwrite player and idplayer, so the last tagged entry in the
				// array is the one the stance reads.
				for (int i = 0; i < results.Length; i++)
				{
					// Set for any hit, tagged or not, so an untagged collider still stops the walk
					// until an empty probe.
					isAtk = true;
					if (results[i].collider.gameObject.tag == "general")
					{
						isFight = true;
						checkFight = true;
						player = results[i].collider.gameObject;
						idplayer = 1;
					}
					if (results[i].collider.gameObject.tag == "gunner")
					{
						isFight = true;
						checkFight = true;
						player = results[i].collider.gameObject;
						idplayer = 2;
					}	
					if (results[i].collider.gameObject.tag == "butcher")
					{
						isFight = true;
						checkFight = true;
						player = results[i].collider.gameObject;
						idplayer = 3;
					}
					if (results[i].collider.gameObject.tag == "bomb")
					{
						isFight = true;
						checkFight = true;
						player = results[i].collider.gameObject;
						idplayer = 4;
					}	
					if (results[i].collider.gameObject.tag == "tanker")
					{
						isFight = true;
						checkFight = true;
						player = results[i].collider.gameObject;
						idplayer = 5;
					}	
					if (results[i].collider.gameObject.tag == "sunflower")
					{
						isFight = true;
						checkFight = true;
						player = results[i].collider.gameObject;
						idplayer = 6;
					}	
					if (results[i].collider.gameObject.tag == "home")
					{
						isFight = true;
						checkFight = true;
						player = results[i].collider.gameObject;
						idplayer = 7;
					}								
				}
			}
			else
			{
				isFight = false;
				checkFight = false;
				isAtk = false;
			}
			// Turns a found target into a pending stance; isAtk stays set so the walk does not
			// resume meanwhile.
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
				// With checkAtk clear the probe is idle, so a second delaytoDef cannot start until
				// this one re-arms.
				checkAtk = false; 
				rigi2d.velocity = Vector2.zero; 
				StartCoroutine(delaytoDef());
			}
		}
	}
	/// <summary>
	/// Half a second into the stance, damage equal to the defender's dame is applied to itself, for
	/// defenders 1 to 4 only; after 1 s the probe is re-armed. A tanker that has died stops.
	/// </summary>
	IEnumerator delaytoDef()
	{
		yield return new WaitForSeconds(0.1f);
		if (isdie) yield break;
		rigi2d.velocity = Vector2.zero;
		Sketankerzombie.loop = false;
		Sketankerzombie.AnimationName = "stance";
		yield return new WaitForSeconds(0.5f);
		// The defender's dame is read when the stance lands; a target destroyed by then is skipped
		// through the null check.
		if (idplayer == 1 && player!=null)
		{
			TruMauTanker(player.GetComponent<general>().dame);
		}
		if (idplayer == 2 && player!=null)
		{
			TruMauTanker(player.GetComponent<gunner>().dame);
		}
		if (idplayer == 3 && player!=null)
		{
			TruMauTanker(player.GetComponent<butcher>().dame);
		}
		if (idplayer == 4 && player!=null)
		{
			TruMauTanker(player.GetComponent<bomb>().dame);
		}
		if (idplayer == 5)
		{
		}
		if (idplayer == 6)
		{
		}
		if (idplayer == 7 )
		{
		}
		// Only a living tanker re-arms.
		yield return new WaitForSeconds(1f);
		if (isdie) yield break;
		// The flags stay set until here, so a living tanker stands still for the whole 1.6 s
		// cycle.
		checkFight = false;
		isFight = false; 
		isAtk = false; 
		checkAtk = true;
	}
	 public void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "bullet")
		{
			// A bullet is consumed on contact and deals the gunpow value read on each hit.
			Destroy (collider.gameObject);
			this.TruMauTanker (PlayerPrefs.GetFloat ("gunpow"));
		}
	}
	/// <summary>
	/// Death removes the Rigidbody2D right away, so FixedUpdate must stay clear of rigi2d
	/// afterwards; with isAtk clear the next physics step removes the collider.
	/// </summary>
	public void TruMauTanker(float value)
	{
		health -= value;
		Debug.Log ("mau tanker : " + health);
		if (health <= 0) 
		{
			isdie = true;
			isAtk = false;
			checkAtk = false;
			Sketankerzombie.loop = false;
			Sketankerzombie.AnimationName = "die";
			Destroy (rigi2d);
			Destroy(gameObject,1f);
			health = 0;
		}
	}
	public void HoiMauTanker(float value)
	{
		// Heals first, then clamps: with hptanker at 10, health 8 healed by 5 ends at 10.
		health += value;
		if (health >= PlayerPrefs.GetFloat ("hptanker"))
		{
			health = PlayerPrefs.GetFloat ("hptanker");
		}
	}
}
