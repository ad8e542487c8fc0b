/*
 * Moves an enemy left at 0.4 units per second. Each frame it halts the enemy in its attack
 * animation while any collider lies within 0.2 units to its left.
 */
using UnityEngine;

public class spidertoxin : MonoBehaviour {
	public static spidertoxin instance;
	SkeletonAnimation  SkeSpi;
	private Rigidbody2D rigi2d;
	private bool isAtk;
	private bool checkAtk;
	void Awake() {
		instance = this;
	}	
	// Use this for initialization
	void Start () { 
		rigi2d = this.GetComponent<Rigidbody2D>();
		SkeSpi = this.GetComponent<SkeletonAnimation>();
		isAtk = false;
		 checkAtk= false;
	}
	// Update is called once per frame
	void Update () {
		// Uses the previous frame's flags, so walking resumes one frame after the path clears.
		if (!isAtk && !checkAtk)
		{
			rigi2d.velocity = new Vector2(-0.4f, 0);
			SkeSpi.AnimationName = "move";
		}
		if (Physics2D.Raycast(this.transform.position, Vector2.left, 0.2f).collider != null)
		{
			isAtk = true;
			checkAtk = true;
		}
		else 
		{
			isAtk = false;
			checkAtk = false;
		}
		if (isAtk && checkAtk)
		{
			SkeSpi.AnimationName = "atk";
			rigi2d.velocity = Vector2.zero;
		}
	}
	
}
