/*
 * A click puts the ball back at its recorded start position, resets its trail, marks the level as
 * playing and arms a countdown. Update then applies the upward launch velocity when the countdown
 * reaches zero.
 */
using UnityEngine;

public class Launch : MonoBehaviour {
	
	TrailRenderer trail;
	private Level currentLevel;
	public GameObject ball;
	public Vector2 startingpos;
	private Vector2 Launchspeed = new Vector2(0,5);

	/// <summary>
	/// Minus one means idle. The value keeps decreasing every frame, so only a click, which sets it
	/// to 1, can lead to a launch.
	/// </summary>
	private int countdown = -1;

	// Use this for initialization
	void Start () {
		ball = GameObject.Find("Ball");
		startingpos = ball.transform.position;
		trail = ball.transform.FindChild("Trail").GetComponent<TrailRenderer>();
		ball.rigidbody2D.velocity = new Vector2(0,0); 
		currentLevel = GameObject.Find("2 - Level").GetComponent<Level>();
	}
	
	// Update is called once per frame
	void Update () {
		if(countdown == 0)
		{
			ball.rigidbody2D.velocity = Launchspeed;
			trail.time = 0.5f;
			countdown--;
		}
		else
		{
			countdown--;
		}
	}

	void OnMouseDown(){
		currentLevel.playing = true;
		// The next Update lowers this from 1 to 0, and the Update after that fires the ball.
		countdown = 1;
		ball.rigidbody2D.velocity = new Vector2(0,0); 
		trail.material.color = Color.blue;
		trail.time = -1;
		trail.material.color = Color.red;
		ball.transform.position = startingpos;
	}
}
