using UnityEngine;

public class Gateway : MonoBehaviour {
	
	TrailRenderer trail;

	float defaultTime;

	public bool isDest = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D ball) {
		if(ball.name == "Ball" && isDest == false)
		{
			// Identify names of 2 gateways, AND the entry / exits respectively.
			
			string gate;			
			
			// Partners Gate1 and Gate2 share a parent and each has Entry1 and Entry2; entering one
			// entry exits through the partner's other one.
			if(gameObject.transform.parent.name == "Gate1"){
				gate = "Gate2";
			}
			else{
				gate = "Gate1";
			}

			string entry, exit;

			if(gameObject.name == "Entry1"){
				exit = "Entry2";
				entry = "Entry1";
			}
			else{
				entry = "Entry2";
				exit = "Entry1";
			}
			
			Transform exitGate = gameObject.transform.parent.parent.Find(gate).FindChild(exit);
			Transform entryGate = gameObject.transform.parent.parent.Find(gate).FindChild(entry);
			

			
			// Save ball trail.
			
			trail = ball.transform.FindChild("Trail").GetComponent<TrailRenderer>();
			
			// Create ball at output position.
			
			GameObject newBall = (GameObject)Instantiate(ball.gameObject);
			newBall.transform.position = exitGate.transform.position;
			
			// Set the destination gateway, from output to input (prevents infinite loop)
			exitGate.GetComponent<Gateway>().isDest = true;
			// Both partner sides are marked so the clone appearing there is not sent back; leaving
			// a trigger clears the flag.
			entryGate.GetComponent<Gateway>().isDest = true;


			

			// Calculate output velocity.
			float ang = exitGate.transform.eulerAngles.z - transform.eulerAngles.z;
			// The angle is the difference in z rotation; for example, 90 degrees turns (0,5) into
			// (-5,0).
			newBall.rigidbody2D.velocity = rotate(ang,ball.rigidbody2D.velocity);
			newBall.name = "Ball";

			newBall.GetComponent<Ball>().isMaster = false;
			ball.rigidbody2D.velocity = new Vector2(0,0);
		}
	}

	
	void OnTriggerExit2D(Collider2D ball)
	{
		isDest = false;
	}
	
	Vector2 rotate(float angle, Vector2 source)
	{
		angle = (angle*Mathf.PI)/180;
		float x = source.x;
		float y = source.y;
		Vector2 dest = new Vector2(x * Mathf.Cos(angle) - y * Mathf.Sin(angle),x*Mathf.Sin(angle) + y * Mathf.Cos(angle));
		
		return dest;
	}
}
