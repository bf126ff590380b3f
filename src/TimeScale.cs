using UnityEngine;

/// <summary>
/// Time.timeScale carries over between scenes, so a scene loaded while time is stopped would
/// otherwise stay frozen.
/// </summary>
public class TimeScale : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Zamani normal hizda baslat
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
