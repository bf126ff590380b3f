/*
 * Shows a snow toggle button only while paused and turns snow on or off, saving the choice in the
 * "snowing" PlayerPrefs key.
 */
using UnityEngine;

public class SnowDeactivatorButton : MonoBehaviour {
public static bool snowActive = false;
bool objectiveComplete = false;
	void Start () {
		transform.position = new Vector3(0.85f, 10);

		objectiveComplete = false;

		// A missing key reads 0, so snow defaults off.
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

		// When snow was saved off, the snow object is hidden once; objectiveComplete stops
		// repeated lookups.
		if (PlayerPrefs.GetInt ("snowing") == 0 && !objectiveComplete) {
			GameObject snowPrefab = GameObject.Find("Snow_WithSplash_Legacy_Prefab");
			if (snowPrefab != null)
				snowPrefab.SetActive(false);
			objectiveComplete = true;
		}
	
	}

	void OnMouseDown () {

		GameObject snowPrefab = GameObject.Find("Snow_WithSplash_Legacy_Prefab");

		if (snowActive) {
			snowPrefab.SetActive(false);
			snowActive = false;
			PlayerPrefs.SetInt("snowing", 0);

		} else if (!snowActive) {

			// Children of SnowingObject are reactivated because GameObject.Find cannot find
			// inactive objects.
			GameObject snowingObject = GameObject.Find("SnowingObject");
			PlayerPrefs.SetInt("snowing", 1);

			foreach (Transform child in snowingObject.transform)
				child.gameObject.SetActive(true);

			snowActive = true;
		}


	}
}
