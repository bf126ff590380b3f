using UnityEngine;

public class SnowDeactivatorButton : MonoBehaviour {
public static bool snowActive = false;
bool objectiveComplete = false;
	void Start () {
		transform.position = new Vector3(0.85f, 10);

		objectiveComplete = false;

		// A missing key reads as 0, so snow starts off.
		if (PlayerPrefs.GetInt("snowing") == 0) {

			snowActive = false;
		}

		if (PlayerPrefs.GetInt("snowing") == 1) {

			snowActive = true;
		}
	}
	
	void Update () {

		if (PauseButton.PauseActive) {
			transform.position = new Vector3(0.85f, 0.55f);
		} else {

			transform.position = new Vector3(0.85f, 10f);
		}

		// Find only sees active objects and would return null once the snow is hidden, so the flag
		// limits this to one run.
		if (PlayerPrefs.GetInt ("snowing") == 0 && !objectiveComplete) {
			GameObject explo = GameObject.Find("Snow_WithSplash_Legacy_Prefab");
			if (explo != null)
				explo.SetActive(false);
			objectiveComplete = true;
		}
	
	}

	void OnMouseDown () {

		GameObject explo = GameObject.Find("Snow_WithSplash_Legacy_Prefab");

		if (snowActive) {
			explo.SetActive(false);
			snowActive = false;
			PlayerPrefs.SetInt("snowing", 0);

		} else if (!snowActive) {

			GameObject explo3 = GameObject.Find("SnowingObject");
			PlayerPrefs.SetInt("snowing", 1);

			foreach (Transform child in explo3.transform)
				child.gameObject.SetActive(true);

			snowActive = true;
		}


	}
}
