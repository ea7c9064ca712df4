using UnityEngine;

public class Exit : MonoBehaviour {
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Clicking quits the application; in the editor this does nothing.
	/// </summary>
	void OnMouseDown(){
		Application.Quit();
	}
}
