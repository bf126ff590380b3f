using UnityEngine;

public class kirilma : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision hit)
	{
		// This matches the exact name "Sphere", so a ball named "Sphere(Clone)" is ignored.
		if(hit.gameObject.name =="Sphere")
		{
			ContactPoint contact= hit.contacts[0];
			Vector3 location= contact.point;
			// From this hit on, the struck block falls under physics.
			gameObject.AddComponent<Rigidbody>();
			Debug.Log(location);
		}
	}

}
