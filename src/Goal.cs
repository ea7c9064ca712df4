using UnityEngine;


public class Goal : MonoBehaviour {
	public bool levelComplete = false;
	void OnTriggerEnter2D(Collider2D laser) {
		if(laser.name == "Ball"){
			levelComplete = true;
			laser.transform.Find("Trail").GetComponent<TrailRenderer>().time = -1;
			laser.gameObject.rigidbody2D.velocity = new Vector2(0,0);
			laser.transform.position = new Vector2(0,0);
			loadNextLevel();
		}
	}

	void loadNextLevel(){
		int thisLevel = int.Parse(transform.parent.parent.name.Split(' ')[0]);
		thisLevel++;
		transform.parent.parent.parent.GetComponent<Level>().SetActiveLevel(thisLevel);
	}
}
