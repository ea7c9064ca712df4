/*
 * When a ball enters, this stops it, clears its trail time, moves it to the origin and asks the
 * Level component three parents up to show the next level.
 */
using UnityEngine;


public class Goal : MonoBehaviour {
	public bool levelComplete = false;
	void OnTriggerEnter2D(Collider2D ball) {
		if(ball.name == "Ball"){
			levelComplete = true;
			ball.transform.Find("Trail").GetComponent<TrailRenderer>().time = -1;
			ball.gameObject.rigidbody2D.velocity = new Vector2(0,0);
			ball.transform.position = new Vector2(0,0);
			loadNextLevel();
		}
	}

	void loadNextLevel(){
		// The grandparent's name must start with a number and then a space. For example, "3 -
		// Name" parses to 3, so level 4 is requested.
		int thisLevel = int.Parse(transform.parent.parent.name.Split(' ')[0]);
		thisLevel++;
		transform.parent.parent.parent.GetComponent<Level>().SetActiveLevel(thisLevel);
	}
}
