using UnityEngine;

/// <summary>
/// Attaching this has no effect; Start is empty.
/// </summary>
public class ParticleAttraction : MonoBehaviour {

	private GameObject[] columns;
	// Use this for initialization
	void Start () {
	
	}
}
