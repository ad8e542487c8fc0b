/*
 * Drives an enemy that walks left and checks two short linecasts ahead on every physics step while
 * scanning is allowed, stopping to run a timed attack when a probe meets a tagged defender.
 * FixedUpdate handles motion and detection, delaytoAtk performs the swing and damage, and
 * TruMauQuai with OnTriggerEnter2D applies damage taken. State passes between them only through
 * boolean flags, with checkAtk switching scanning off while a swing is under way and isdie ending
 * all behaviour. Health and damage come from PlayerPrefs once in Awake.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class fourarmzombie : MonoBehaviour
{
	/// <summary>
	/// The static instance ends up pointing at the last zombie of this type to wake; stats are read
	/// only here.
	/// </summary>
	private void Awake()
	{
		fourarmzombie.instance = this;
		this.dame = PlayerPrefs.GetFloat("pow4armszombie");
		this.health = PlayerPrefs.GetFloat("hp4armszombie");
	}

	/// <summary>
	/// Start replaces the public Ske4arm with the component found on this object, so any value set
	/// beforehand is discarded.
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
		this.Ske4arm = base.GetComponent<SkeletonAnimation>();
		this.healthplayer = 0f;
	}

	private void FixedUpdate()
	{
		// Walking resumes only when all three fight flags are clear; after death the same branch
		// removes the body and box collider instead.
		if (!this.isAtk && !this.isFight && !this.checkFight)
		{
			if (!this.isdie)
			{
				this.Ske4arm.loop = true;
				this.Ske4arm.AnimationName = "move";
				this.rigi2d.velocity = new Vector2(-0.4f, 0f);
			}
			else
			{
				UnityEngine.Object.Destroy(this.rigi2d);
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<BoxCollider2D>());
			}
		}
		// Unlike the interval in timewaiting, this scan runs on every physics step while checkAtk
		// is true.
		if (this.checkAtk)
		{
			this.timedelay = 0f;
			// Probes run from 0.7 to 1.2 units left of the pivot, the low one 0.2 and the high one
			// 1.5 units up. At (10, 0) they cover (9.3, 0.2) to (8.8, 0.2) and (9.3, 1.5) to (8.8,
			// 1.5).
			Vector3 lowStart = new Vector3(base.transform.position.x - 0.7f, base.transform.position.y + 0.2f);
			Vector3 lowEnd = new Vector3(base.transform.position.x - 1.2f, base.transform.position.y + 0.2f);
			RaycastHit2D[] lowHits = Physics2D.LinecastAll(lowStart, lowEnd);
			Vector3 highStart = new Vector3(base.transform.position.x - 0.7f, base.transform.position.y + 1.5f);
			Vector3 highEnd = new Vector3(base.transform.position.x - 1.2f, base.transform.position.y + 1.5f);
			RaycastHit2D[] highHits = Physics2D.LinecastAll(highStart, highEnd);
			Debug.DrawLine(lowStart, lowEnd, Color.green);
			Debug.DrawLine(highStart, highEnd, Color.green);
			// Either probe is enough to examine both. Any collider, tagged or not, sets isAtk and
			// halts walking.
			if (lowHits.Length > 0 || highHits.Length > 0)
			{
				// Set just before the test, so this branch always runs once any hit exists.
				this.checkLineCast1 = true;
				this.checkLineCast2 = false;
				if (this.checkLineCast1 && !this.checkLineCast2)
				{
					this.isAtk = true;
					// A later matching hit overwrites an earlier one, so the last tagged collider
					// in the array is attacked.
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
				// Read after the low probe, a tagged hit here overrides the low-probe target.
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
				// With no hit on either probe, the flags clear and walking resumes.
				this.isFight = false;
				this.checkFight = false;
				this.isAtk = false;
				this.checkHit = false;
				this.checkLineCast2 = false;
				this.checkLineCast1 = false;
			}
			// The match turns into a pending hit while isAtk holds the zombie in place.
			if (this.checkFight && this.isFight)
			{
				this.checkFight = false;
				this.isFight = false;
				this.checkHit = true;
				this.isAtk = true;
			}
			// checkAtk stays false until delaytoAtk finishes, so swings never overlap.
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
	/// Damage lands 1.1 s after the attack starts. The null checks cover a target destroyed
	/// meanwhile. Ids 4 and 5 deal nothing, and 6 strikes the sunflower. A zombie that died during
	/// a wait stops there.
	/// </summary>
	private IEnumerator delaytoAtk()
	{
		yield return new WaitForSeconds(0.1f);
		if (this.isdie) yield break;
		this.Ske4arm.loop = false;
		this.Ske4arm.AnimationName = "atk";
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
		// One more yield before the flags reset; the death check that follows keeps a corpse from
		// scanning again.
		yield return new WaitForSeconds(0f);
		if (this.isdie) yield break;
		this.checkFight = false;
		this.isFight = false;
		this.isAtk = false;
		// Scanning resumes on the next physics step; a defender still in range is struck again
		// about every 1.1 s.
		this.checkAtk = true;
		this.checkLineCast2 = false;
		this.checkLineCast1 = false;
	}

	/// <summary>
	/// At zero or below, health clamps to 0, the zombie stops and plays "die", and it is destroyed
	/// after 1 s. isdie lets FixedUpdate remove its body and collider, so later bullets pass.
	/// </summary>
	public void TruMauQuai(float value)
	{
		// A hit of 5 on health 3 leaves -2, which clamps to 0; every later hit reaches the death
		// branch again and repeats the Destroy call.
		this.health -= value;
		if (this.health <= 0f)
		{
			this.isdie = true;
			this.isAtk = false;
			this.checkAtk = false;
			this.health = 0f;
			this.rigi2d.velocity = Vector2.zero;
			this.Ske4arm.loop = false;
			this.Ske4arm.AnimationName = "die";
			UnityEngine.Object.Destroy(base.gameObject, 1f);
		}
	}

	/// <summary>
	/// The bullet is destroyed on contact, and gun power is read from PlayerPrefs for each hit.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "bullet")
		{
			UnityEngine.Object.Destroy(collider.gameObject);
			this.TruMauQuai(PlayerPrefs.GetFloat("gunpow"));
		}
	}

	public static fourarmzombie instance;

	public SkeletonAnimation Ske4arm;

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

	private GameObject player;

	/// <summary>
	/// Target kind set from the tag, 1 general through 7 home, selecting the damage call in
	/// delaytoAtk.
	/// </summary>
	private int idplayer;

	private int solan;

	private float healthplayer;

	private bool checkLineCast1;

	private bool checkLineCast2;
}
