/*
 * Orbits the camera around the object named Target and moves it up and down. Arrow keys and
 * on-screen repeat buttons call the same four moves, each scaled by Time.deltaTime so rates are
 * per second. Three helpers clear the shared score and load a level.
 */
using UnityEngine;

public class cameraMovement : MonoBehaviour {

    public GameObject target;
    private Vector3 point;
    public float playerSpeed= 8.0f;
    private float playerVerticalSpeed = 8.0f;

    private int buttonSize;


    // Use this for initialization
    void Start () {

        target = GameObject.Find("Target");
        // The orbit centre is cached here, so moving Target later does not move the pivot.
        point = target.transform.position;

        transform.LookAt(point);

    }
	
	// Update is called once per frame
	void Update () {

        keyboard();

    }

    private void keyboard()
    {
        if (Input.GetKey("left"))
        {
            goLeft();
        }
        if (Input.GetKey("right"))
        {
            goRight();
        }
        if (Input.GetKey("up"))
        {
            goUp();
        }
        if(Input.GetKey("down"))
        {
            goDown();
        }
    }

    void OnGUI()
    {
        Texture goLeftImage = Resources.Load("left", typeof(Texture)) as Texture;
        Texture goRightImage = Resources.Load("right", typeof(Texture)) as Texture;
        Texture goUpImage = Resources.Load("up", typeof(Texture)) as Texture;
        Texture goDownImage = Resources.Load("down", typeof(Texture)) as Texture;

        // Screens under 500 pixels tall get 100-pixel buttons and larger screens 170-pixel ones,
        // while button positions stay fixed.
        if (Screen.height < 500)
        {
            buttonSize = 100;
        }
        else
        {
            buttonSize = 170;
        }
        
        if (GUI.RepeatButton(new Rect(20, Screen.height - 180, buttonSize, buttonSize), goLeftImage, string.Empty))
        {
            goLeft();
        }
        if (GUI.RepeatButton(new Rect(280, Screen.height - 180, buttonSize, buttonSize), goRightImage, string.Empty))
        {
            goRight();
        }
        if (GUI.RepeatButton(new Rect(150, Screen.height - 260, buttonSize, buttonSize), goUpImage, string.Empty))
        {
            goUp();
        }
        if (GUI.RepeatButton(new Rect(150, Screen.height - 110, buttonSize, buttonSize), goDownImage, string.Empty))
        {
            goDown();
        }
    }

    public void goLeft()
    {
        // RotateAround takes degrees, so the default speed of 8 orbits at 32 degrees per second;
        // goRight uses the down axis to turn the other way.
        transform.RotateAround(point, Vector3.up, Time.deltaTime * playerSpeed * 4);
    }

    void goRight()
    {
        transform.RotateAround(point, Vector3.down, Time.deltaTime*playerSpeed *4);
    }

    void goUp()
    {
        // Climbing stops 7 units above Target, which is looked up again on each call; Translate
        // moves along the camera's own up axis, which LookAt has tilted.
        if (transform.position.y < GameObject.Find("Target").transform.position.y + 7)
        {
            transform.Translate(0, playerVerticalSpeed * Time.deltaTime, 0);

        }
    }

    void goDown()
    {
        // The floor is 1 unit above the object named Land.
        if (transform.position.y > GameObject.Find("Land").transform.position.y + 1)
        {
            transform.Translate(0, -playerVerticalSpeed * Time.deltaTime, 0);
        }
    }
    void reset()
    {
        pointsystem.point = 0;

        Application.LoadLevel("level1");
    }
    
    void previousLevel()
    {
        pointsystem.point = 0;
        // Loads by build index relative to the current scene, so this and nextLevel depend on the
        // scene order in the build.
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    void nextLevel()
    {

        pointsystem.point = 0;
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
