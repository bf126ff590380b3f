using UnityEngine;

public class EndGameRestartButton : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

		transform.position = new Vector3 (0.48f,10f);
	}

	/// <summary>
	/// Later checks override earlier ones. When paused and failed together, the pause position 0.4
	/// wins.
	/// </summary>
	void Update()
	{		
		// Eger oyun tamamen bittiyse:
		if (score.bolumTamamenBitti == true)
		{
			// Konum_ayarla ve renderla
			transform.position = new Vector3 (0.46f,0.4f);
		}
		
		// Eger level failed ise:
		if (score.bolumKaybedildi == true)
		{
			// Konum_ayarla ve renderla
			transform.position = new Vector3 (0.46f,0.5f);
		}

		if (PauseButton.PauseActive == true)
		{
			// Konum_ayarla ve renderla
			transform.position = new Vector3 (0.46f,0.4f);
		}
		
		// Eger pause degil ise, seviye bitmemis ise ve seviye failed degil ise render etme:
		if (PauseButton.PauseActive == false)
		{
			if (score.bolumKaybedildi == false)
			{			
				// The button hides only when not paused, not failed and score.bolumBitti is false.
				// This checks bolumBitti, not bolumTamamenBitti.
				if (score.bolumBitti == false)
				{
					transform.position = new Vector3 (0.48f, 10f);
				}
			}
		}
	}
	
	void OnMouseDown()
	{	
		// Reloading by name restarts the level.
		Application.LoadLevel(Application.loadedLevelName);
	}
}
