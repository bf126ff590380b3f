using UnityEngine;

public class checkIfSnowIsActive : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Any stored value other than 1, including a missing key, is saved as 0.
        if (PlayerPrefs.GetInt("snowing")== 1)
        {
            PlayerPrefs.SetInt("snowing", 1);
        }
        else
            PlayerPrefs.SetInt("snowing", 0);

        PlayerPrefs.SetInt("showInterstitialAd", 1);
    }

	// Update is called once per frame
	void Update () {
		
	}

}
