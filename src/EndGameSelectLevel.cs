using UnityEngine;

public class EndGameSelectLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.position = new Vector3 (0.48f,10f);
	}
	
	/// <summary>
	/// Nothing here moves the button back off screen, so once shown it stays until the scene
	/// changes.
	/// </summary>
	void Update()
	{	
		// Eger oyun tamamen bittiyse:
		if (score.bolumTamamenBitti == true)
		{
			// Konum_ayarla ve renderla
			transform.position = new Vector3 (0.46f,0.17f);
		}
		
		// Eger level failed ise:
		if (score.bolumKaybedildi == true)
		{
			// Konum_ayarla ve renderla
			transform.position = new Vector3 (0.46f,0.25f);
		}
	}
	
	void OnMouseDown()
	{
		// This has the same effect as the select-level buttons drawn in EndGameNextLevel.
		Application.LoadLevel("SelectLevel");
	}
}
