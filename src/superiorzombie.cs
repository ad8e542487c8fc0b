/*
 * Moves an enemy left at 0.4 units per second. Each frame it switches to a stationary attack
 * animation while any collider lies within 0.2 units to its left.
 */
using UnityEngine;

public class superiorzombie : MonoBehaviour {
	public static superiorzombie instance;
	SkeletonAnimation  SkeSuperrior;
	private Rigidbody2D rigi2d;
	private bool isAtk;
	private bool checkAtk;
	void Awake() {
	    instance = this;
	}	
	// Use this for initialization
	void Start () { 
		rigi2d = this.GetComponent<Rigidbody2D>();
		SkeSuperrior = this.GetComponent<SkeletonAnimation>();
		isAtk = false;
		checkAtk= false;
	}
	// Update is called once per frame
	void Update () {
		if (!isAtk && !checkAtk) {
			rigi2d.velocity = new Vector2 (-0.4f, 0);
			SkeSuperrior.AnimationName = "move";
		}
		// No tag is checked; any collider hit stops it, and a clear ray resets both flags at once.
		if (Physics2D.Raycast (this.transform.position, Vector2.left, 0.2f).collider != null) {
			isAtk = true;
			checkAtk = true;
		} else {
			isAtk = false;
			checkAtk = false;
		}
		if (isAtk && checkAtk) {
			SkeSuperrior.AnimationName = "atk";
			rigi2d.velocity = Vector2.zero;
		}
	}
}
