using UnityEngine;

/// <summary>
/// On each building block of a level. A block adds its points once, when it has been knocked more than
/// 1 unit from where it stood at Start.
/// </summary>
public class pointsystem : MonoBehaviour {

	// Bolumde toplanan puan.
	public static int point;
	public int points = 10;

	Vector3 startPosition;
	bool knockedDown;

	void Start () {
		startPosition = transform.position;
	}

	void Update () {

		if (!knockedDown && Vector3.Distance(transform.position, startPosition) > 1f)
		{
			point += points;
			knockedDown = true;
		}
	}
}
