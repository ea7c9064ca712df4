using UnityEngine;

public class Wall : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// A ball touching a wall stops, and Ball then counts it as still.
	/// </summary>
	void OnTriggerEnter2D(Collider2D ball) {
		if(ball.name == "Ball"){
			ball.gameObject.rigidbody2D.velocity = new Vector2(0,0);

		}
	}
}
