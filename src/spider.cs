/*
 * Drives an enemy that walks left until a short probe ahead meets a tagged defender, then halts,
 * plays an attack and damages that defender. FixedUpdate walks it and runs the probe while
 * checkAtk is set. A found target starts delaytoAtk, which keeps checkAtk clear until the strike
 * ends. Damage and health come from PlayerPrefs, and bullets lower health through TruMauQuai.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spider : MonoBehaviour {
	/// <summary>
	/// Only set while it is null, so later spiders leave the first one's entry in place.
	/// </summary>
	public static spider instance;
	SkeletonAnimation SkeSpi;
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
	private int idplayer;

	private int solan;

	void Awake() {
		if(instance == null) {
			instance = this;
		}
		// GetFloat yields 0 for a missing key, so without a stored hpspider the first positive hit
		// kills.
		this.dame = PlayerPrefs.GetFloat ("powspider");
		this.health = PlayerPrefs.GetFloat ("hpspider");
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
		SkeSpi = this.GetComponent<SkeletonAnimation>();
	}

	void FixedUpdate()
	{
		// Walking is re-applied each step only while nothing is pending; after death the same gate
		// removes the body and collider.
		if (!isAtk && !isFight && !checkFight)
		{
			if (!isdie)
			{
				SkeSpi.loop = true;
				SkeSpi.AnimationName = "animation";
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
		// Inside FixedUpdate Time.deltaTime is the fixed step, so the probe runs about every 0.2 s
		// rather than every step.
		this.timedelay += Time.deltaTime;

		if (this.timedelay > this.timewaiting && checkAtk)
		{
			this.timedelay = 0f;
			// A spider at (5, 0) probes from (4, 0.5) to (3.8, 0.5).
			Vector3 top = new Vector3(transform.position.x - 1f, transform.position.y + 0.5f);
			Vector3 bot = new Vector3(transform.position.x - 1.2f, transform.position.y + 0.5f);
			RaycastHit2D [] results = Physics2D.LinecastAll(top, bot);
			Debug.DrawLine(top, bot, Color.green);
			if (results.Length > 0)
			{
				// Any collider on the segment halts the walk, even an untagged one; the next empty
				// probe clears it.
				isAtk = true;
				// The loop does not break, so with several tagged hits the last one in the array
				// becomes the target.
				for (int i = 0; i < results.Length; i++)
				{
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

			// Both flags are always set as a pair, so a found target becomes a pending hit, and
			// isAtk keeps the walk off.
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
				// Clearing checkAtk stops further probes, so only one strike coroutine runs until
				// it re-arms.
				checkAtk = false; 
				rigi2d.velocity = Vector2.zero; 
				StartCoroutine(delaytoAtk());
			}
		}
	}

	/// <summary>
	/// Windup of 0.1 s, then the attack animation, then damage 1 s later; the target is
	/// null-checked because it may be destroyed meanwhile. A spider that dies in the windup stops.
	/// </summary>
	IEnumerator delaytoAtk()
	{
		yield return new WaitForSeconds(0.1f);
		if (isdie) yield break;
		rigi2d.velocity = Vector2.zero;
		SkeSpi.loop = false;
		SkeSpi.AnimationName = "atk";
		yield return new WaitForSeconds(1f);
		Debug.Log ("@@@@@");
		if (idplayer == 1 && player!=null)
		{
			player.GetComponent<general>().TruMauGen(dame);
		}
		if (idplayer == 2 && player!=null)
		{
			player.GetComponent<gunner>().TruMauGun(dame);
		}
		if (idplayer == 3 && player!=null)
		{
			player.GetComponent<butcher>().TruMauButcher(dame);
		}
		if (idplayer == 4 )
		{
		}
		if (idplayer == 5 && player==null) 
		{
			
			isAtk = false;
		}
		if (idplayer == 6 && player!=null)
		{
			player.GetComponent<sunflower>().TruMauSunFlower(dame);
		}
		if (idplayer == 7 && player!=null)
		{
			player.GetComponent<home>().TruMauHome(dame);
		}

		yield return new WaitForSeconds(0f);
		// Death clamps health to 0, so a dead spider never re-arms; a living one drops its target
		// reference, which the next probe replaces.
		if (health > 0)
		{
			checkFight = false;
			isFight = false; 
			isAtk = false; 
			checkAtk = true;
			player = null;
		}
	}

	/// <summary>
	/// Subtracts damage; the hit that kills sets health to 0, plays the "die" animation and removes
	/// the object after 1 s. The next physics step removes its body and collider.
	/// </summary>
	public void TruMauQuai(float value)
	{
		health -= value;
		if (health <= 0 && !isdie) 
		{
			isdie = true;
			isAtk = false;
			checkAtk = false;
			health = 0;
			rigi2d.velocity = Vector2.zero;

			SkeSpi.loop = false;
			SkeSpi.AnimationName = "die";
			Destroy(gameObject,1f);
		}
	}

	public void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "bullet")
		{
			// Each bullet is consumed on contact and deals the gunpow value read at that moment.
			Destroy (collider.gameObject);
			this.TruMauQuai (PlayerPrefs.GetFloat ("gunpow"));
		}
	}
}
