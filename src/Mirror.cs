/*
 * Reflects a ball that enters this trigger by rotating its velocity, using the parent's up axis as
 * the mirror's reference.
 */
using UnityEngine;

public class Mirror : MonoBehaviour {
	public bool isHit = false;
	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter2D(Collider2D ball) {
		int positiveCross = 1;
		if(ball.name == "Ball" && !isHit){
			float angle = Vector2.Angle(-gameObject.transform.parent.up, ball.rigidbody2D.velocity);
			// Calculate cross product, check for value, take away from 180.
			if(Vector3.Cross(ball.rigidbody2D.velocity, gameObject.transform.parent.up).z > 0)
			{
				positiveCross = -1;
			}
			else{
				positiveCross = 1;
			}
			
			angle *= positiveCross;

			// The signed angle is brought into the range [0,180) and then doubled plus 180 to give
			// the rotation. For example, a ball moving straight along -up gives 0, and a 180° turn
			// reverses it.
			while(angle < 0) {angle += 180; }
			while(angle >= 180) {angle -= 180;}
			
			angle = 180 + (2* angle);
			ball.rigidbody2D.velocity = rotate(angle,ball.rigidbody2D.velocity) ;
			isHit = true;

			string otherEntry;
			if(name == "Entry1"){
				otherEntry = "Entry2";
			}
			else{
				otherEntry = "Entry1";
			}

			// Marking the sibling entry as hit stops it from reflecting the same ball a second
			// time. Each flag clears when the ball leaves that trigger.
			if(gameObject.transform.parent.FindChild(otherEntry).GetComponent<Mirror>() != null)
			{
				gameObject.transform.parent.FindChild(otherEntry).GetComponent<Mirror>().isHit = true;
			}
		}

	}
	
	void OnTriggerExit2D(Collider2D ball)
	{
		isHit = false;
	}
	
	/// <summary>
	/// Rotates the vector counter-clockwise by an angle given in degrees.
	/// </summary>
	Vector2 rotate(float angle, Vector2 source)
	{
		angle = (angle*Mathf.PI)/180;
		float x = source.x;
		float y = source.y;
		Vector2 dest = new Vector2(x * Mathf.Cos(angle) - y * Mathf.Sin(angle),x*Mathf.Sin(angle) + y * Mathf.Cos(angle));
		
		return dest;
	}
}
