/*
 * Drives one enemy that walks left along a 2D lane, probes ahead with two short horizontal
 * linecasts once per second, and halts to run a timed attack coroutine when a probe meets a tagged
 * defender. FixedUpdate owns movement and detection, delaytoAtk owns the swing and the damage
 * call, and TruMauQuai with OnTriggerEnter2D handles damage taken. These parts coordinate only
 * through shared boolean flags: checkAtk gates scanning, isAtk, isFight and checkFight hold the
 * zombie still, and isdie stops everything. Damage and health are read once in Awake from
 * PlayerPrefs, where a missing key yields 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class doublezombie : MonoBehaviour
{
	/// <summary>
	/// Every instance overwrites the static instance, so it refers to the most recently awakened
	/// zombie. Stats are read once here, so later PlayerPrefs changes do not reach a zombie already
	/// spawned.
	/// </summary>
	private void Awake()
	{
		doublezombie.instance = this;
		this.dame = PlayerPrefs.GetFloat("powdoublezombie");
		this.health = PlayerPrefs.GetFloat("hpdoublezombie");
	}

	/// <summary>
	/// checkAtk starts true so the first scan can run, and timewaiting sets the one-second scan
	/// interval. Start replaces both component references, so the Rigidbody2D and SkeletonAnimation
	/// must sit on this same object.
	/// </summary>
	private void Start()
	{
		this.checkLineCast1 = false;
		this.checkLineCast2 = false;
		this.timewaiting = 1f;
		this.timedelay = 0f;
		this.isFight = false;
		this.checkFight = false;
		this.isAtk = false;
		this.checkAtk = true;
		this.isdie = false;
		this.checkdie = false;
		this.checkHit = false;
		this.checkmove = true;
		this.rigi2d = base.GetComponent<Rigidbody2D>();
		this.Skedoublezombie = base.GetComponent<SkeletonAnimation>();
		this.healthplayer = 0f;
	}

	private void FixedUpdate()
	{
		// Once isdie is set, this branch removes the physics body and box collider instead of
		// walking, while the die animation plays out.
		if (!this.isAtk && !this.isFight && !this.checkFight)
		{
			if (!this.isdie)
			{
				this.Skedoublezombie.loop = true;
				this.Skedoublezombie.AnimationName = "move";
				// Motion is toward negative x, the same side both probes reach toward.
				this.rigi2d.velocity = new Vector2(-0.4f, 0f);
			}
			else
			{
				UnityEngine.Object.Destroy(this.rigi2d);
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<BoxCollider2D>());
			}
		}
		// timedelay keeps growing while checkAtk is false. An attack takes at least 1.1 s in
		// delaytoAtk, so when checkAtk comes back timedelay is already above 1 and the next scan
		// runs on the following physics step rather than a second later.
		this.timedelay += Time.deltaTime;
		if (this.timedelay > this.timewaiting && this.checkAtk)
		{
			this.timedelay = 0f;
			// Each probe spans 0.5 units, from 1.5 to 2 units left of the pivot, the low one 0.5
			// and the high one 1.5 units up. For a zombie at (10, 0) they run from (8.5, 0.5) to
			// (8, 0.5) and from (8.5, 1.5) to (8, 1.5).
			Vector3 lowStart = new Vector3(base.transform.position.x - 1.5f, base.transform.position.y + 0.5f);
			Vector3 lowEnd = new Vector3(base.transform.position.x - 2f, base.transform.position.y + 0.5f);
			RaycastHit2D[] lowHits = Physics2D.LinecastAll(lowStart, lowEnd);
			Vector3 highStart = new Vector3(base.transform.position.x - 1.5f, base.transform.position.y + 1.5f);
			Vector3 highEnd = new Vector3(base.transform.position.x - 2f, base.transform.position.y + 1.5f);
			RaycastHit2D[] highHits = Physics2D.LinecastAll(highStart, highEnd);
			Debug.DrawLine(lowStart, lowEnd, Color.green);
			Debug.DrawLine(highStart, highEnd, Color.green);
			// Either probe is enough to examine both. Any hit, even an untagged collider, sets
			// isAtk and stops the walk.
			if (lowHits.Length > 0 || highHits.Length > 0)
			{
				// Both flags are set just before being tested, so the branch below runs whenever
				// anything was hit.
				this.checkLineCast1 = true;
				this.checkLineCast2 = false;
				if (this.checkLineCast1 && !this.checkLineCast2)
				{
					this.isAtk = true;
					// Each matching hit overwrites player and idplayer, so when several tagged
					// colliders lie on the probe the last one in the hit array becomes the target.
					for (int i = 0; i < lowHits.Length; i++)
					{
						GameObject target = lowHits[i].collider.gameObject;
						if (target.tag == "general")
						{
							Debug.Log(target.tag);
							this.isFight = true;
							this.checkFight = true;
							this.player = target;
							this.idplayer = 1;
						}
						if (target.tag == "gunner")
						{
							Debug.Log(target.tag);
							this.isFight = true;
							this.checkFight = true;
							this.player = target;
							this.idplayer = 2;
						}
						if (target.tag == "butcher")
						{
							Debug.Log(target.tag);
							this.isFight = true;
							this.checkFight = true;
							this.player = target;
							this.idplayer = 3;
						}
						if (target.tag == "bomb")
						{
							Debug.Log(target.tag);
							this.isFight = true;
							this.checkFight = true;
							this.player = target;
							this.idplayer = 4;
						}
						if (target.tag == "tanker")
						{
							Debug.Log(target.tag);
							this.isFight = true;
							this.checkFight = true;
							this.player = target;
							this.idplayer = 5;
						}
						if (target.tag == "sunflower")
						{
							Debug.Log(target.tag);
							this.isFight = true;
							this.checkFight = true;
							this.player = target;
							this.idplayer = 6;
						}
						if (target.tag == "home")
						{
							Debug.Log(target.tag);
							this.isFight = true;
							this.checkFight = true;
							this.player = target;
							this.idplayer = 7;
						}
					}
				}
				// The high probe is read after the low one, so a tagged hit on it replaces any
				// target chosen from the low probe.
				if (highHits.Length > 0)
				{
					this.checkLineCast1 = false;
					this.checkLineCast2 = true;
					if (this.checkLineCast2 && !this.checkLineCast1)
					{
						this.isAtk = true;
						for (int j = 0; j < highHits.Length; j++)
						{
							GameObject target = highHits[j].collider.gameObject;
							if (target.tag == "general")
							{
								Debug.Log(target.tag);
								this.isFight = true;
								this.checkFight = true;
								this.player = target;
								this.idplayer = 1;
							}
							if (target.tag == "gunner")
							{
								Debug.Log(target.tag);
								this.isFight = true;
								this.checkFight = true;
								this.player = target;
								this.idplayer = 2;
							}
							if (target.tag == "butcher")
							{
								Debug.Log(target.tag);
								this.isFight = true;
								this.checkFight = true;
								this.player = target;
								this.idplayer = 3;
							}
							if (target.tag == "bomb")
							{
								Debug.Log(target.tag);
								this.isFight = true;
								this.checkFight = true;
								this.player = target;
								this.idplayer = 4;
							}
							if (target.tag == "tanker")
							{
								Debug.Log(target.tag);
								this.isFight = true;
								this.checkFight = true;
								this.player = target;
								this.idplayer = 5;
							}
							if (target.tag == "sunflower")
							{
								Debug.Log(target.tag);
								this.isFight = true;
								this.checkFight = true;
								this.player = target;
								this.idplayer = 6;
							}
							if (target.tag == "home")
							{
								Debug.Log(target.tag);
								this.isFight = true;
								this.checkFight = true;
								this.player = target;
								this.idplayer = 7;
							}
						}
					}
				}
			}
			else
			{
				// With no hit on either probe, all fight flags clear so the zombie walks again on
				// the next tick.
				this.isFight = false;
				this.checkFight = false;
				this.isAtk = false;
				this.checkHit = false;
				this.checkLineCast2 = false;
				this.checkLineCast1 = false;
			}
			// A tag match becomes a pending hit; isFight and checkFight clear here, and isAtk
			// alone keeps the zombie from walking during the swing.
			if (this.checkFight && this.isFight)
			{
				this.checkFight = false;
				this.isFight = false;
				this.checkHit = true;
				this.isAtk = true;
			}
			// Clearing checkAtk stops scanning until delaytoAtk sets it back, so only one attack
			// coroutine runs at a time.
			if (this.checkHit)
			{
				this.checkHit = false;
				this.checkAtk = false;
				this.rigi2d.velocity = Vector2.zero;
				base.StartCoroutine(this.delaytoAtk());
			}
		}
	}

	/// <summary>
	/// Waits 0.1 s, starts the non-looping "atk" animation, then deals damage 1 s later at the end
	/// of the swing. The null checks cover a target destroyed during the wait. Ids 4 and 5 deal no
	/// damage. A zombie that died during a wait stops there.
	/// </summary>
	private IEnumerator delaytoAtk()
	{
		yield return new WaitForSeconds(0.1f);
		if (this.isdie) yield break;
		this.Skedoublezombie.loop = false;
		this.Skedoublezombie.AnimationName = "atk";
		this.rigi2d.velocity = Vector2.zero;
		yield return new WaitForSeconds(1f);
		if (this.isdie) yield break;
		if (this.idplayer == 1 && this.player != null)
		{
			this.player.GetComponent<general>().TruMauGen(this.dame);
		}
		if (this.idplayer == 2 && this.player != null)
		{
			this.player.GetComponent<gunner>().TruMauGun(this.dame);
		}
		if (this.idplayer == 3 && this.player != null)
		{
			this.player.GetComponent<butcher>().TruMauButcher(this.dame);
		}
		if (this.idplayer == 4 && this.player != null)
		{
			this.isAtk = false;
		}
		if (this.idplayer == 5 && this.player != null)
		{
			this.isAtk = false;
		}
		if (this.idplayer == 6 && this.player != null)
		{
			this.player.GetComponent<sunflower>().TruMauSunFlower(this.dame);
		}
		if (this.idplayer == 7 && this.player != null)
		{
			this.player.GetComponent<home>().TruMauHome(this.dame);
		}
		// The zero wait yields once more before the reset, and the death check after it keeps a
		// dying zombie from turning scanning back on.
		yield return new WaitForSeconds(0f);
		if (this.isdie) yield break;
		this.checkFight = false;
		this.isFight = false;
		this.isAtk = false;
		// Restoring checkAtk restarts scanning; if the target is still in range it is picked
		// again, so a defender is struck about once per 1.1 s plus a physics step.
		this.checkAtk = true;
		this.checkLineCast2 = false;
		this.checkLineCast1 = false;
	}

	/// <summary>
	/// Health is clamped to 0 on death. isdie is set and checkAtk cleared, so the dying zombie
	/// neither walks nor scans, and FixedUpdate removes its body and collider while "die" plays for
	/// the 1 s before destruction.
	/// </summary>
	public void TruMauQuai(float value)
	{
		// With health 10, hits of 4, 4 and 4 leave 6, 2 and then -2, which clamps to 0 and
		// triggers death. Hits after death subtract again, reach this branch again and call
		// Destroy again.
		this.health -= value;
		if (this.health <= 0f)
		{
			this.isdie = true;
			this.isAtk = false;
			this.checkAtk = false;
			this.health = 0f;
			this.rigi2d.velocity = Vector2.zero;
			this.Skedoublezombie.loop = false;
			this.Skedoublezombie.AnimationName = "die";
			UnityEngine.Object.Destroy(base.gameObject, 1f);
		}
	}

	/// <summary>
	/// Bullet damage is read from PlayerPrefs on every hit, so a changed gun power applies to the
	/// next bullet.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "bullet")
		{
			UnityEngine.Object.Destroy(collider.gameObject);
			this.TruMauQuai(PlayerPrefs.GetFloat("gunpow"));
		}
	}

	/// <summary>
	/// Holds whichever zombie of this type ran Awake last.
	/// </summary>
	public static doublezombie instance;

	private SkeletonAnimation Skedoublezombie;

	private Rigidbody2D rigi2d;

	private bool isFight;

	private bool checkFight;

	private bool isAtk;

	private bool checkAtk;

	/// <summary>
	/// Damage dealt per completed swing, passed to the target's TruMau method.
	/// </summary>
	public float dame;

	public float health;

	/// <summary>
	/// Physics time since the last scan, compared with timewaiting.
	/// </summary>
	private float timedelay;

	private float timewaiting;

	private bool checkdie;

	private bool isdie;

	private bool checkHit;

	private bool checkmove;

	private GameObject player;

	/// <summary>
	/// Target kind chosen by tag: 1 general, 2 gunner, 3 butcher, 4 bomb, 5 tanker, 6 sunflower, 7
	/// home; delaytoAtk picks the damage call from it.
	/// </summary>
	private int idplayer;

	private int solan;

	private float healthplayer;

	private bool checkLineCast1;

	private bool checkLineCast2;
}
