/*
 * Drives one walking enemy through a cycle of moving, probing and attacking. FixedUpdate moves it
 * left while no attack is pending and, every 0.2 s while checkAtk is true, casts a short line
 * ahead. A tagged hit stops it and starts delaytoAtk. That coroutine applies damage through the
 * target's own method and then sets checkAtk true again, so attacks do not overlap. TruMauQuai,
 * called from bullet triggers, lowers health, and on death it blocks both moving and probing
 * before the object is removed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Enemy that walks left, probes a short line ahead every 0.2 s, and on a tagged defender or the
/// base stops and runs a timed attack that damages it, as spider does.
/// </summary>
public class demonhand : MonoBehaviour {
	/// <summary>
	/// Set by the first instance to wake; later instances leave it pointing at that first one.
	/// </summary>
	public static demonhand instance;
	SkeletonAnimation SkeDemon;
	private Rigidbody2D rigi2d;
	private bool isFight;
	private bool checkFight;
	private bool isAtk;
	private bool checkAtk;
	public float dame;
	public float health;
	private float timedelay;
	private float timewaiting;
	private bool isdie;
	private bool checkHit;
	GameObject player;
	private int idplayer;

	void Awake() {
		if(instance == null) {
			instance = this;
		}
		// PlayerPrefs.GetFloat returns 0 for a missing key, so an unsaved key gives zero damage or
		// zero health.
		this.dame = PlayerPrefs.GetFloat (powKey);
		this.health = PlayerPrefs.GetFloat (hpKey);
	}
	/// <summary>The saved power and health keys; epiczombie and slamzombie read their own.</summary>
	protected virtual string powKey => "powdemonhand";
	protected virtual string hpKey => "hpdemonhand";
	// Use this for initialization
	void Start () {
		this.timewaiting = 0.2f;
		this.timedelay = 0;
		this.isFight = false;
		this.checkFight = false;
		this.isAtk = false;
		this.checkAtk = true;
		this.isdie = false;
		this.checkHit = false;
		rigi2d = this.GetComponent<Rigidbody2D>();
		SkeDemon = this.GetComponent<SkeletonAnimation>();
	}

	void FixedUpdate()
	{
		if (!isAtk && !isFight && !checkFight)
		{
			if (!isdie)
			{
				SkeDemon.loop = true;
				SkeDemon.AnimationName = "move";
				rigi2d.velocity = new Vector2(-0.4f, 0);
			}
			else
			{
				Destroy(rigi2d);
				Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			}
		}
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so the 0.2 s probe interval is
		// counted in physics steps.
		this.timedelay += Time.deltaTime;

		if (this.timedelay > this.timewaiting && checkAtk)
		{
			this.timedelay = 0f;
			Vector3 top = new Vector3(transform.position.x - 1f, transform.position.y + 0.5f);
			Vector3 bot = new Vector3(transform.position.x - 1.2f, transform.position.y + 0.5f);
			// The segment runs from 1 to 1.2 units left of the enemy at half a unit up, so only
			// colliders just ahead of it are found.
			RaycastHit2D [] results = Physics2D.LinecastAll(top, bot);
			Debug.DrawLine(top, bot, Color.green);
			if (results.Length > 0)
			{
				// Any hit, tagged or not, sets isAtk, which skips the move branch until a later
				// probe finds nothing and clears it.
				isAtk = true;
				// Every hit is checked in turn, so with several tagged targets the last one in the
				// results wins; a gunner followed by home leaves idplayer at 7.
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

			if (checkFight == true && isFight == true)
			{
				checkFight = false;
				isFight = false;
				checkHit = true;
				isAtk = true;
			}

			// checkAtk is cleared before the coroutine starts, so no probe or second attack begins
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
	/// Windup of 0.1 s, then the attack animation, then damage 1 s later on the target if it
	/// still stands.
	/// </summary>
	IEnumerator delaytoAtk()
	{
		yield return new WaitForSeconds(0.1f);
		rigi2d.velocity = Vector2.zero;
		SkeDemon.loop = false;
		SkeDemon.AnimationName = "atk";
		yield return new WaitForSeconds(1f);
		// The null check covers a target that was destroyed during the 1.1 s wait before damage.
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
		if (idplayer == 6 && player!=null)
		{
			player.GetComponent<sunflower>().TruMauSunFlower(dame);
		}
		if (idplayer == 7 && player!=null)
		{
			player.GetComponent<home>().TruMauHome(dame);
		}

		yield return new WaitForSeconds(0f);
		// The reset happens only while alive; a dead enemy keeps checkAtk false and never probes
		// again.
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
	/// Subtracts damage and clamps health at 0; death plays "die" and removes the object after 1 s.
	/// </summary>
	public void TruMauQuai(float value)
	{
		// For example, health 5 and value 8 give -3, which the branch below sets to 0.
		health -= value;
		if (health <= 0)
		{
			isdie = true;
			// Setting isAtk and clearing checkAtk stop FixedUpdate from moving or probing while
			// the die animation plays.
			isAtk = true;
			checkAtk = false;
			health = 0;
			rigi2d.velocity = Vector2.zero;

			SkeDemon.loop = false;
			SkeDemon.AnimationName = "die";
			Destroy(gameObject,1f);
		}
	}

	public void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "bullet")
		{
			Destroy (collider.gameObject);
			// Damage comes from the saved gunpow value, read again at each hit.
			this.TruMauQuai (PlayerPrefs.GetFloat ("gunpow"));
		}
	}
}
