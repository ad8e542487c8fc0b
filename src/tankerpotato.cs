/*
 * Defensive ally that walks right at 0.4 units/s. Every 0.2 s while its probe is armed, it looks
 * from 1 to 1.3 units ahead, half a unit up. An enemy-tagged hit stops it, remembers that enemy
 * and starts delaytoDef. delaytoDef disarms the probe, plays "stance", subtracts the enemy's dame
 * from the tanker's own health through TruMauTanker, and re-arms the probe a second later if the
 * tanker still lives. Health starts at the "hptanker" PlayerPrefs value, and HoiMauTanker (called
 * by sunflower) heals up to that value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Defensive unit, the mirror image of tankerzombie: it walks right and, on meeting an enemy, plays
/// "stance" and holds the lane, taking that enemy's damage instead of dealing any.
/// </summary>
public class tankerpotato : MonoBehaviour {
	public static tankerpotato instance;
	SkeletonAnimation  Sketanker;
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
	/// <summary>
	/// The enemy found by the latest probe; delaytoDef reads its tag and dame, then clears it.
	/// </summary>
	GameObject enemy;
	void Awake() {
		instance = this;
		this.dame = PlayerPrefs.GetFloat ("powtanker");
		this.health = PlayerPrefs.GetFloat ("hptanker");
	}
	// Use this for initialization
	void Start () {
		// Probe period in seconds. timedelay keeps counting while the probe is disarmed, so the
		// first probe after re-arming runs on the very next fixed step.
		this.timewaiting = 0.2f;
		this.timedelay = 0;
		this.isFight = false;
		this.checkFight = false;
		this.isAtk = false;
		this.checkAtk = true;
		this.isdie = false;
		this.checkHit = false;
		rigi2d = this.GetComponent<Rigidbody2D>();
		Sketanker = this.GetComponent<SkeletonAnimation>();
	}
	void FixedUpdate()
	{
		// Walking velocity is set only when all three fight flags are clear. Once dead, the same
		// branch removes the body and collider, so the corpse neither moves nor shows up on other
		// units' probes during its 1 s death delay.
		if (!isAtk && !isFight && !checkFight)
		{
			if (!isdie)
			{
				Sketanker.loop = true;
				Sketanker.AnimationName = "move";
				rigi2d.velocity = new Vector2(0.4f, 0);
			}
			else
			{
				Destroy(rigi2d);
				Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			}
		}
		this.timedelay += Time.deltaTime;

		if (this.timedelay > this.timewaiting && checkAtk)
		{
			this.timedelay = 0f;
			Vector3 top = new Vector3(transform.position.x + 1f, transform.position.y + 0.5f);
			Vector3 bot = new Vector3(transform.position.x + 1.3f, transform.position.y + 0.5f);
			RaycastHit2D [] results = Physics2D.LinecastAll(top, bot);
			Debug.DrawLine(top, bot, Color.green);
			// Any hit, ally or enemy, sets isAtk, which stops FixedUpdate from setting the walking
			// velocity again; an empty probe clears every flag.
			if (results.Length > 0)
			{
				for (int i = 0; i < results.Length; i++)
				{
					isAtk = true;
					// Only tags listed in enemyClass.tags count as enemies. With several enemies
					// on the probe, enemy ends up as the last one in the returned array.
					if (System.Array.IndexOf(enemyClass.tags, results[i].collider.gameObject.tag) >= 0)
					{
						isFight = true;
						checkFight = true;
						enemy = results[i].collider.gameObject;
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
			// The fight flags fold into checkHit, which starts one stance per engagement. Clearing
			// checkAtk stops further probes until delaytoDef re-arms it.
			if (checkHit == true)
			{
				checkHit = false;
				checkAtk = false;
				rigi2d.velocity = Vector2.zero;
				StartCoroutine(delaytoDef());
			}
		}
	}
	/// <summary>
	/// Half a second into the stance, damage equal to the enemy's dame is applied to itself; after
	/// 1 s the probe is re-armed while it lives.
	/// </summary>
	IEnumerator delaytoDef()
	{
		yield return new WaitForSeconds(0.1f);
		rigi2d.velocity = Vector2.zero;
		Sketanker.loop = false;
		Sketanker.AnimationName = "stance";
		yield return new WaitForSeconds(0.5f);
		// A destroyed enemy compares equal to null in Unity, so an enemy gone during the 0.6 s
		// wait deals nothing, as does a tag not listed below. The tag picks which component's dame
		// is read; the "zombie" tag reads spider. Example: dame 30 against 100 health leaves 70,
		// and the fourth stance reaches -20 and kills the tanker.
		if (enemy != null)
		{
			string tag = enemy.tag;
			if (tag == "zombie") TruMauTanker(enemy.GetComponent<spider>().dame);
			if (tag == "brutaldog") TruMauTanker(enemy.GetComponent<brutaldog>().dame);
			if (tag == "fourarmzombie") TruMauTanker(enemy.GetComponent<fourarmzombie>().dame);
			if (tag == "doubleinfection") TruMauTanker(enemy.GetComponent<doubleinfection>().dame);
			if (tag == "doublezombie") TruMauTanker(enemy.GetComponent<doublezombie>().dame);
			if (tag == "heavilyinfectedheadess2") TruMauTanker(enemy.GetComponent<heavilyinfectedheadess2>().dame);
			if (tag == "slimechariot") TruMauTanker(enemy.GetComponent<slimechariot>().dame);
			if (tag == "spiderzombie") TruMauTanker(enemy.GetComponent<spiderzombie>().dame);
			if (tag == "spiderbigzombie") TruMauTanker(enemy.GetComponent<spiderbigzombie>().dame);
			if (tag == "wardog") TruMauTanker(enemy.GetComponent<wardog>().dame);
			if (tag == "brutalzombie") TruMauTanker(enemy.GetComponent<brutalzombie>().dame);
			if (tag == "dragon") TruMauTanker(enemy.GetComponent<dragon>().dame);
			if (tag == "kingzombie") TruMauTanker(enemy.GetComponent<kingzombie>().dame);
			if (tag == "slime") TruMauTanker(enemy.GetComponent<slime>().dame);
			if (tag == "finalboss") TruMauTanker(enemy.GetComponent<finalboss>().dame);
			if (tag == "bodyslamzombie") TruMauTanker(enemy.GetComponent<slamzombie>().dame);
			if (tag == "demonhand") TruMauTanker(enemy.GetComponent<demonhand>().dame);
			if (tag == "epiczombie") TruMauTanker(enemy.GetComponent<epiczombie>().dame);
			if (tag == "tankerzombie") TruMauTanker(enemy.GetComponent<tankerzombie>().dame);
			if (tag == "zombiebomber") TruMauTanker(enemy.GetComponent<zombiebomber>().dame);
		}
		// Re-arms only while alive. After death the flags stay as TruMauTanker left them, so
		// probing never restarts.
		yield return new WaitForSeconds(1f);
		if (!isdie)
		{
			checkFight = false;
			isFight = false;
			isAtk = false;
			checkAtk = true;
			enemy = null;
		}
	}
	/// <summary>
	/// On death it frees its slot, plays "die" once and is removed after 1 s.
	/// </summary>
	public void TruMauTanker(float value)
	{
		// isdie makes the death branch run once. Later hits still lower health, which is set to 0
		// only on that first death.
		health -= value;
		if (health <= 0 && !isdie)
		{
			GameSceneControl.instance.setSoluongplayer(1);
			isdie = true;
			isAtk = false;
			checkAtk = false;
			Sketanker.loop = false;
			Sketanker.AnimationName = "die";
			Destroy(gameObject,1f);
			health = 0;
		}
	}
	/// <summary>
	/// Healing is capped at the "hptanker" PlayerPrefs value.
	/// </summary>
	public void HoiMauTanker(float value)
	{
		// Capped from above only. A dead tanker can still gain health here, but nothing clears
		// isdie.
		health += value;
		if (health >= PlayerPrefs.GetFloat ("hptanker"))
		{
			health = PlayerPrefs.GetFloat ("hptanker");
		}
	}
}
