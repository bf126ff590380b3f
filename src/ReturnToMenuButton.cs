using UnityEngine;

public class ReturnToMenuButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (PauseButton.PauseActive == true)
		{
			transform.position = new Vector3 (0.46f,0.17f);
		}
		
		if (PauseButton.PauseActive == false)
		{
			transform.position = new Vector3 (0.46f,10f);
		}

	}

	void OnMouseDown() 
	{
		Application.LoadLevel("Menu1final2");
		// Scene loading finishes after this method returns, so clearing the flag after the call
		// still takes effect before the menu runs.
		PauseButton.PauseActive = false;
	}
}
