using UnityEngine;

public class MenuBallMovement : MonoBehaviour {

	private Transform _t;
    public float playerSpeed = 10.0f;

	// Use this for initialization
	void Start () {
		_t = transform;
	}
	
	// Update is called once per frame
	void Update () {

		// Accelerometer uzerindeki hareketi al
		Vector3 dir = Input.acceleration;

		// x roll
		// MenuBall icin X ekseni kontrol et
		var roll = dir.x;

		// Tilting the device moves the ball sideways. With playerSpeed 10, a full tilt of 1 moves
		// it 50 units per second.
		_t.position = new Vector3(_t.position.x + roll * 5f * playerSpeed * Time.deltaTime, _t.position.y, _t.position.z);

		// Hareketleri olustur.
	    transform.Translate(Vector3.up * Input.GetAxis("LEFT") *  playerSpeed * Time.deltaTime);
		// "LEFT" and "RIGHT" must exist as axes in the Input Manager, or GetAxis throws.
		transform.Translate(Vector3.down * Input.GetAxis("RIGHT") * playerSpeed * Time.deltaTime);

	}
}
