/*
 * Toggles pause on click through Time.timeScale and a static flag, except after score.bolumBitti
 * or score.bolumKaybedildi.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {


	public static bool PauseActive;

	void Start () {

		// Statics and timeScale outlive scene loads, so each load restarts unpaused.
		PauseActive = false;
		Time.timeScale = 1;
		GetComponent<GUITexture>().pixelInset = new Rect(0, 0, 64, 64);
		transform.position = new Vector3(0.925f, 0.8f, 0);
	}
	
	void Update () {
		

	}


	void OnMouseDown () {

		if (!score.bolumBitti && !score.bolumKaybedildi) {
			if (!PauseActive) {
	
				PauseActive = true;
				Time.timeScale = 0;
	
				Debug.Log (PauseActive);
			} else if (PauseActive) {
				Time.timeScale = 1;
				PauseActive = false;
				PlayerPrefs.SetInt ("showInterstitialAd", 0);
				}
			
		}
		}

	}
