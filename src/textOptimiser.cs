using UnityEngine;

public class textOptimiser : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// This fixed position is set once; nothing in this script moves it afterwards.
		transform.position = new Vector3(0.4f,1f,1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
