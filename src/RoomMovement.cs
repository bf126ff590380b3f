/*
 * Tilts the object about z each frame from device acceleration, limiting the quaternion z
 * component to about ±0.22.
 */
using UnityEngine;

public class RoomMovement : MonoBehaviour {

	public float rotateSpeed = 0.2f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 dir = Input.acceleration;
				float temp = dir.x;
				dir.x=-dir.y;
				dir.y=temp;
				// With temp -0.5 and rotateSpeed 0.2, each frame turns +0.1 degree; past 0.22 it
				// eases back 0.1 degree, but only below 0.26.
				if (transform.rotation.z<0.22 && temp<0)
					transform.Rotate(0, 0, temp *-rotateSpeed);
				
				if (transform.rotation.z>0.22)
				{
					if(transform.rotation.z <0.26)
						transform.Rotate(0, 0, -0.1f);
				}
				if (transform.rotation.z>-0.22 && temp>0)
					transform.Rotate(0, 0,temp *-rotateSpeed );
				
				if (transform.rotation.z<-0.22)
				{
					if(transform.rotation.z >-0.26)
						transform.Rotate(0, 0, 0.1f);
				}


	}
}
