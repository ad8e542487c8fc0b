/*
 * Drives an enemy that walks left and probes a short segment just ahead every 0.2 s. On meeting a
 * tagged defender it runs delaytoAtk, which spawns the effectnobombzombie object, deals damage
 * once and removes the enemy. Damage and health are read from PlayerPrefs in Awake. A bullet
 * entering its trigger also spawns the effect and removes it, and that path deals no damage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class zombiebomber : MonoBehaviour {
	/// <summary>
	/// Each Awake overwrites it with the most recently woken bomber.
	/// </summary>
	public static zombiebomber instance;
	SkeletonAnimation Skezombiebomber;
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
	public GameObject effectnobombzombie;
	private int idplayer;
	private int solan;
	private float healthplayer;
	void Awake(){
		instance = this;
		this.dame = PlayerPrefs.GetFloat ("powzombiebomber");
		this.health = PlayerPrefs.GetFloat ("hpzombiebomber");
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
		Skezombiebomber = this.GetComponent<SkeletonAnimation>();
		healthplayer = 0;
	}
	void FixedUpdate(){
		// Walking is re-applied only while no probe result is pending, which also keeps it still
		// during delaytoAtk.
		if (!isAtk && !isFight && !checkFight)
		{
			if (!isdie)
			{
				 
				Skezombiebomber.loop = true;
				Skezombiebomber.AnimationName = "animation";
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
		// Time.deltaTime in FixedUpdate is the fixed step; the accumulator keeps probes about 0.2
		// s apart.
		this.timedelay += Time.deltaTime;

		if (this.timedelay > this.timewaiting && checkAtk)
		{
			this.timedelay = 0f;
			// The segment is 0.3 to 0.5 units left at 0.5 up; a bomber at (5, 0) probes (4.7, 0.5)
			// to (4.5, 0.5).
			Vector3 top = new Vector3(transform.position.x - 0.3f, transform.position.y + 0.5f);
			Vector3 bot = new Vector3(transform.position.x - 0.5f, transform.position.y + 0.5f);
			RaycastHit2D [] results = Physics2D.LinecastAll(top, bot);
			Debug.DrawLine(top, bot, Color.green);
			if (results.Length > 0)
			{
				// Tagged matches overwrite each other, so the last tagged entry in the array is
				// the one damaged.
				for (int i = 0; i < results.Length; i++)
				{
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
			// A found target becomes a pending hit; isAtk stays set so the bomber does not walk
			// into it.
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
				// Nothing in the class sets checkAtk again after Start, so probing ends here and
				// only one delaytoAtk ever starts.
				checkAtk = false; 
				rigi2d.velocity = Vector2.zero; 
				StartCoroutine(delaytoAtk());
			}
		}
	}
	/// <summary>
	/// The blast shows 0.1 s after the trigger and the object is removed 0.5 s later; the damage
	/// lands 0.4 s into the blast, before the removal.
	/// </summary>
	IEnumerator delaytoAtk()
	{
		yield return new WaitForSeconds(0.1f);
		// A delayed Destroy only schedules removal, so the coroutine keeps running until the
		// object goes 0.5 s later.
		GameObject objNobom = Instantiate (effectnobombzombie, transform.position, effectnobombzombie.transform.rotation);
		Destroy(objNobom,0.5f);
		Destroy(this.gameObject,0.5f);
		yield return new WaitForSeconds(0.4f);
		// idplayer picks the defender's own damage method; a target destroyed during the wait is
		// skipped by the null check.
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
		if (idplayer == 5 && player==null) {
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
		// The object is removed 0.1 s into this wait, which ends the coroutine along with it.
		yield return new WaitForSeconds (0.5f);
	}
	public void OnTriggerEnter2D(Collider2D collider)
	{
		// Any bullet is consumed and shows the effect for 0.8 s, with removal after 0.5 s; health
		// and dame play no part here.
		if (collider.gameObject.tag == "bullet") {
			Destroy (collider.gameObject);
			GameObject objNobom = Instantiate (effectnobombzombie, transform.position, effectnobombzombie.transform.rotation);
			Destroy (objNobom, 0.8f);
			Destroy (this.gameObject, 0.5f);
		}
	}
}
