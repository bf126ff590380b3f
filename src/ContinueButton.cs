using UnityEngine;

public class ContinueButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (PauseButton.PauseActive == true)
			{
				transform.position = new Vector3 (0.46f,0.614f);
			}
		
		if (PauseButton.PauseActive == false)
			{
				// Setting y to 10 moves the button off screen to hide it. The object stays active,
				// so this Update keeps running.
				transform.position = new Vector3 (0.46f,10f);
			}

	}

	void OnMouseDown() 
	{
		PauseButton.PauseActive = false;
		
		// Normal time is restored so physics resumes after the pause.
		Time.timeScale = 1;
		
		// Reklamdan cik.
		PlayerPrefs.SetInt("showInterstitialAd", 0);

	}
}
