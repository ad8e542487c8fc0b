/*
 * Moves an enemy left at 0.4 units per second. Each frame it halts the enemy in its attack
 * animation while any collider is within 0.3 units to its left.
 */
using UnityEngine;

public class toxindog : MonoBehaviour {
	public static toxindog instance;
	SkeletonAnimation  Sketoxicdog;
	private Rigidbody2D rigi2d;
	private bool isAtk;
	private bool checkAtk;
	void Awake(){
		instance = this;
	}
	// Use this for initialization
	void Start () {
		isAtk = false;
		checkAtk= false;
		rigi2d = this.GetComponent<Rigidbody2D> ();
		Sketoxicdog = this.GetComponent<SkeletonAnimation> ();
	}
	// Update is called once per frame
	void Update () {
		if (!isAtk && !checkAtk) {
			rigi2d.velocity = new Vector2 (-0.4f, 0);
			Sketoxicdog.AnimationName = "move";
		} 
		// The ray starts at the object's own position: a dog at x = 2 stops for colliders down to
		// x = 1.7.
		if (Physics2D.Raycast (this.transform.position, Vector2.left, 0.3f).collider != null) {
			isAtk = true;
			checkAtk = true;
		} else {
			isAtk = false;
			checkAtk = false;
		}
		if (isAtk && checkAtk) {
			rigi2d.velocity = Vector2.zero; 
			Sketoxicdog.AnimationName = "atk";
		}
	}
}
