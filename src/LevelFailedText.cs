using UnityEngine;

public class LevelFailedText : MonoBehaviour {
	
	/// <summary>
	/// This is picked once per scene load, so the same failure message stays for the whole level.
	/// </summary>
	float changeTextRandom;

	// Yazinin hareket etme hizi.
	float textMoveSpeed = 1;

	void Start () {
		
		// Random bir deger belirler. Bu deger sonucu, seviye failed oldugu zaman, farkli yazilar farkli cikabilir.
		changeTextRandom = Random.Range(0f, 1f);
		
		transform.position = new Vector3 (0.41f,1.4f,0);
	}
	
	void Update () {
		
		// Each quarter of the 0–1 range picks one message. For example, 0.6 gives "Not Good
		// Enough".
		if(score.bolumKaybedildi == true)
		{
			/* Eger cikan random sayiya gore: */
			if (changeTextRandom < 0.25f){
				GetComponent<GUIText>().text = "Out of Balls";
			}
			
			else if (changeTextRandom < 0.5f)
			{
				GetComponent<GUIText>().text = "Try Again";
			}

			else if (changeTextRandom < 0.75f)
			{
				GetComponent<GUIText>().text = "Not Good Enough";
			}

			else if (changeTextRandom < 1.1f)
			{
				GetComponent<GUIText>().text = "You can do better";
			}

			else
			{
				GetComponent<GUIText>().text = "Level Incomplete";
			}
		}

		if (score.bolumKaybedildi == true) {
			LowerFailedText();
		}
	}
	
	void LowerFailedText()
	{
		// The text slides from 1.4 down to 1 at 1 unit per second, which takes about 0.4 seconds.
		if (transform.position.y > 1f)
		{
			// Hareket it.
			transform.Translate(Vector3.down * Time.deltaTime * textMoveSpeed);
		}
	}

}
