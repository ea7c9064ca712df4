/*
 * Watches the ball's velocity each frame and ends play after it stands still too long; non-master
 * copies destroy themselves once they are inactive.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

	public bool isMoving = false;
	private int counter;

	private Level currentLevel;

	public bool isActive = true;
	public bool isMaster = true;
	// Use this for initialization
	void Start () {
		counter = 0;
		isActive = true;
		currentLevel = FindObjectOfType<Level>();
	}
	
	// Update is called once per frame
	void Update () {
		if(isActive == false && isMaster == false){
			Destroy(gameObject);
			currentLevel.playing = false;
		}

		if(rigidbody2D.velocity == new Vector2(0,0)){
			isMoving = false;
			counter++;
			// The ball must be still for more than 100 consecutive frames, because any movement
			// resets the count to zero.
			if(counter > 100){
				isActive = false;
				currentLevel.playing = false;

			}
		}
		else{
			counter = 0;
			isMoving = true;
			currentLevel.playing = true;
		}
	}
}
