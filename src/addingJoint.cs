/*
 * On hitting an object tagged jointable, welds it to this body with a FixedJoint that breaks under
 * forces above 100, then untags it so later hits add no second joint.
 */
using UnityEngine;

public class addingJoint : MonoBehaviour {

    FixedJoint fix;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "jointable")
        {
            fix = hit.gameObject.AddComponent<FixedJoint>();
            fix.connectedBody = gameObject.GetComponent<Rigidbody>();
            fix.breakForce = 100f;
            hit.gameObject.tag = "Untagged";

        }
            
    }

}
