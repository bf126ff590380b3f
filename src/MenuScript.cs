using UnityEngine;

public class MenuScript : MonoBehaviour {

	float setMyTextSizeTo = 1.0f;

	// Use this for initialization
	void Start () 
	{

	}

	// Texte bastiginda
	void OnMouseDown()
	{
		// Texte tiklandiktan sonra renk kirmizi olsun. 
		GetComponent<GUITexture>().color = Color.red;

		// Level 1 e bakiyor kullanici.
		if(PlayerPrefs.GetInt("Level1") == 0)
		{
			// GetInt gives 0 for "Level1" when the value is 0 or the key is missing, and that
			// opens Level1 directly. Any other value opens level selection.
			Application.LoadLevel("Level1");
		}

		else
		{
			Application.LoadLevel("SelectLevel");
		}

	}


}
