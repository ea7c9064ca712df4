using UnityEngine;

public class DragandDrop : MonoBehaviour {

	private GameObject shadow; // this will be the shadow.

	private Vector2 offset = new Vector2(0.5f, 0.5f);

	private bool isCarrying;

	private int gridSize = 1; // This will be the size of the quads.

	private Level level;

	// Use this for initialization
	void Start () 
	{
		level = FindObjectOfType<Level>();
	}

	void OnMouseDown(){
		level = GameObject.Find("2 - Level").GetComponent<Level>();
		// Pieces can only be picked up while no ball is in play.
		if(!level.playing){
			shadow = (GameObject)Instantiate(gameObject);
			// Both the clone and the original go to layer 2, so the placement raycast ignores them
			// and reports only other objects.
			shadow.layer = 2; // Ignore Raycast layer.
			gameObject.layer = 2; // Set this object to the Ignore Raycast layer.
			shadow.renderer.material.color = new Color(1,1,1, 0.5f);
			renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1);
			isCarrying = true;
		}
	}
	
	void OnMouseDrag(){
		// by using the bool check, we make sure that 2 objects arent being moved at one time by clicking and dragging quickly.
		if(isCarrying){	
			// Store the mouse coordinates in worldspace.
			Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);


			// Shifting half a cell away from the origin makes the truncation below act as rounding
			// to the nearest cell in every quadrant.
			offset = new Vector2(pos.x < 0 ? -.5f : .5f, pos.y < 0 ? -.5f : .5f); //set the offset based on detecting which quadrent the mouse down is in.

			// Set the position of the shadow object.
			shadow.transform.position = pos + offset;

			// We use the modulus function to allow us to 'snap' the shadow object to quad positions.
			shadow.transform.position = new Vector2(shadow.transform.position.x + (gridSize/2), shadow.transform.position.y + (gridSize/2));
			// % keeps the dividend's sign, so this truncates toward zero: 2.3 snaps to 2 via 2.8,
			// and -2.3 snaps to -2 via -2.8.
			shadow.transform.position = new Vector2(shadow.transform.position.x - (shadow.transform.position.x%gridSize),shadow.transform.position.y - (shadow.transform.position.y%gridSize));
			shadow.transform.position = new Vector2(shadow.transform.position.x - (gridSize/2), shadow.transform.position.y - (gridSize/2));
		}
	}

	void OnMouseUp(){
		if(isCarrying){
			// An invalid drop leaves the object where it was; the shadow is removed either way.
			if(isValidPosition(shadow.transform.position)) transform.position = shadow.transform.position;
			gameObject.layer = 0; // Set this object back to Default layer.
			renderer.material.color = new Color(1,1,1, 1);
			Destroy(shadow); // delete the shadow object;
			isCarrying = false;
		}
	}

	bool isValidPosition(Vector2 position){
		bool valid = true;

		// Accepted cells run from 0 to 9 inclusive on both axes.
		if(position.x < 0 || position.x > 9 || position.y < 0 || position.y >9){
			valid = false;
		}

		RaycastHit2D hit = Physics2D.Raycast(position, shadow.transform.forward); // Stops placing anything on top of another object.
		if(hit) valid = false;
		return valid;
	}
}
