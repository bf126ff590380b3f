using UnityEngine;

/// <summary>
/// bomb adds this to machine-gun balls and zombie ragdolls so that they do not pile up: the object is
/// removed lifeTime seconds of game time later.
/// </summary>
public class BallDestroyTiming : MonoBehaviour {

	public float lifeTime = 5f;
	float timer;

	void Update () {

		timer += Time.deltaTime;
		if (timer > lifeTime)
		{
			Destroy(gameObject);
		}
	}
}
