using UnityEngine;

public class Quit1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// On Android the back key reads as escape. Application.Quit does nothing in the editor.
		if (Input.GetKey("escape"))
		{
			Application.Quit();
		}

	}
}
