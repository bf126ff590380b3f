/*
 * Runs the cannon. Holding space or pressing on this object charges a launch speed, and releasing
 * fires a sphere along the camera's facing. OnGUI draws the power and score bars and, in FracScene
 * and FunLevel, buttons that switch between ball, zombie ragdoll and machine-gun modes. Start
 * applies per-level time scale, ball size, mass and speed cap. Each frame shoot reads the static
 * speed before power can reset it.
 */
using UnityEngine;

public class bomb : MonoBehaviour {
    public Texture crosshairImage;
    public Texture pushedCrosshair;
    /// <summary>
    /// Static, so every instance of this class and any other class read and write the same charge
    /// value.
    /// </summary>
    public static float speed;
    public int minimumSpeed;
    public int maximumSpeed= 3500;
    public float startingPitch= 0.5f;
    public static int remainingBalls= 3;


    private string ballName;  // string olarak alır ball name
    public int ballid;
    public GameObject bombom;
    public Texture zombieImage;
    public Texture ballImage;
    private bool normalBall= true;
    private bool touchButtonPressed;
    private bool powerbutton;
    private bool touchPressContinue;
    private bool zombie = false;
    private bool machineGun= false;

    /// <summary>
    /// Material names loaded from Resources; shoot picks one at random for each normal ball.
    /// </summary>
    private string[] ballMat= new string[]{"Concretepattern09", "ballMat1","ballMat2" , "ballMat3","ballMat4", "ballMat5"};
    /// <summary>
    /// Defaults for levels that Start does not override; shoot copies size and mass onto each
    /// normal ball.
    /// </summary>
    private float ballSize= 1.0f;
    private float ballMass= 0.7f;

    private bool isButtonActive= false;

    public AudioClip audioCanonShot;
    public AudioClip audioCanonEmpty;
    public Transform silindir;
    public Transform endOfGun;
    public GameObject particle;
    // Use this for initialization
    void Start () {

        speed = minimumSpeed;
        // Each level starts with five shots in the shared counter that shoot checks and
        // decrements.
        ReaminingBombCounter.remainingBalls = 5;

        GameObject inGameGui;
        inGameGui= new GameObject();
        inGameGui.AddComponent<EndGameNextLevel>();



        // Menu buttons and the snowfall object are found by name and destroyed as play begins.
        GameObject buttonNextLevel= GameObject.Find("ButtonNextLevel");
        GameObject buttonRestartLevel= GameObject.Find("ButtonRestartLevel");
        GameObject buttonSelectLevel= GameObject.Find("ButtonSelectLevel");
        GameObject buttonReturn= GameObject.Find("ButtonReturnToMenu");
        GameObject buttonContinue= GameObject.Find("ButtonContinue");
        GameObject buttonSnowDeactivate= GameObject.Find("ButtonSnowDeactivate");
        GameObject snowFall = GameObject.Find("SnowingObject");
        Destroy(buttonNextLevel);
        Destroy(buttonSelectLevel);
        Destroy(buttonRestartLevel);
        Destroy(buttonReturn);
        Destroy(buttonContinue);
        Destroy(buttonSnowDeactivate);
        Destroy(snowFall);

        // Time.timeScale is global and persists across scene loads; for example, Level6 runs
        // physics and animation three times faster with balls of size 5 and mass 3.
        if (Application.loadedLevelName == "Level4")
        {
            Time.timeScale = 1.5f;
            ballSize = 2.0f;
            ballMass = 1.2f;
        }
        if (Application.loadedLevelName == "Level6")
        {
            Time.timeScale = 3.0f;
            ballSize = 5f;
            ballMass = 3f;
        }
        if (Application.loadedLevelName == "Level7")
        {
            Time.timeScale = 1.5f;
            ballSize = 2f;
            ballMass = 1f;
        }
        if (Application.loadedLevelName == "Level8")
        {
            Time.timeScale = 1.5f;
            ballSize = 2f;
            ballMass = 1f;
        }
        if (Application.loadedLevelName == "Level12")
        {
            Time.timeScale = 1.5f;
            ballSize = 5f;
            ballMass = 3.5f;
            maximumSpeed = 5500;
        }
        if (Application.loadedLevelName == "Level22")
        {
            Time.timeScale = 1.5f;
            ballSize = 3f;
            ballMass = 2f;
            maximumSpeed = 4500;
        }
    }


    // Update is called once per frame
    void Update () {
        // Order matters: on the frame space is released, shoot fires with the charged speed before
        // power resets speed to minimumSpeed, so calling power first would fire every space shot
        // at minimumSpeed.
        shoot();
        this.power();
        inc();
        
    }

    /// <summary>
    /// While charging, this tints the object's GUITexture red and sets the pitch to startingPitch,
    /// which inc raises in the same frame.
    /// </summary>
    private void power ()
    {
        if (Input.GetKeyDown("space")|| touchButtonPressed)
        {
            powerbutton = true;
            Debug.DrawRay(Vector3.zero, new Vector3(1, 0, 0), Color.red);
            GetComponent<GUITexture>().color = Color.red;
            GetComponent<AudioSource>().pitch= startingPitch;
        }

        // Speed returns to minimumSpeed on space release and on every frame neither the touch
        // button nor space is held.
        if (Input.GetKeyUp("space") || !touchButtonPressed && !Input.GetKey("space"))
        {
            powerbutton = false;
            speed = minimumSpeed;
            GetComponent<GUITexture>().color = Color.black;
        }
    }

    /// <summary>
    /// Adds 50 per frame while charging below maximumSpeed; with minimumSpeed 0 and the default cap
    /// of 3500, a full charge takes 70 frames, and if minimumSpeed is not a multiple of 50 the last
    /// step passes the cap by under 50.
    /// </summary>
    private void inc()
    {
        if (powerbutton && speed < maximumSpeed || speed < maximumSpeed && touchButtonPressed)
        {
            speed += 50f;
        }

        // Pitch trace: each charging frame power sets 0.5 and this raises it to 1.3; once charging
        // stops, the next call finds 1.3 and sets it to 1.
        if (GetComponent<AudioSource>().pitch < 1f)
        {
            GetComponent<AudioSource>().pitch += 0.8f;
        }
        else
        {
            GetComponent<AudioSource>().pitch = 1f;
        }
    }

    /// <summary>
    /// Textures are loaded from Resources on every OnGUI call, which can happen several times per
    /// frame.
    /// </summary>
    void OnGUI()
    {

        Texture2D pushedBar = Resources.Load("bar", typeof(Texture2D)) as Texture2D;
        Texture2D normalBar = Resources.Load("bar3", typeof(Texture2D)) as Texture2D;
        Texture2D redbar = Resources.Load("barhor", typeof(Texture2D)) as Texture2D;
        Texture2D normalBarHor = Resources.Load("bar3hor", typeof(Texture2D)) as Texture2D;
        Texture normalZombie = Resources.Load("zombieReleased", typeof(Texture)) as Texture;
        Texture pushedZombie = Resources.Load("zombiePressed", typeof(Texture)) as Texture;
        Texture pushedBallPng = Resources.Load("ballPressed", typeof(Texture)) as Texture;
        Texture normalBallPng = Resources.Load("ballReleased", typeof(Texture)) as Texture;

        Texture machine = Resources.Load("machine", typeof(Texture)) as Texture;

        if (!machineGun)
        {

            // Rects with negative height extend upward from their y, so both bars grow up from a
            // baseline 15% of screen height below the centre, with a full height of 30% of the
            // screen.
            GUI.DrawTexture(new Rect(Screen.width - 100, 
                    (Screen.height / 2) + (Screen.height * 0.3f / 2.0f), 60, -Screen.height * 0.3f), normalBar);
            // The fill is speed scaled to that height; on a 1000-pixel-tall screen with a cap of
            // 3500, speed 1750 fills 150 of 300 pixels.
            GUI.DrawTexture(new Rect(Screen.width - 100,
                    (Screen.height / 2) + (Screen.height * 0.3f / 2.0f), 60, -1 * speed * (Screen.height * 0.3f / maximumSpeed)), pushedBar);
        }

        // The score bar fills in proportion to pointsystem.point up to 40% of score.maxScore, then
        // stays full; at 1000 pixels wide with maxScore 1000, 200 points fill 150 of 300 pixels.
        if (Application.loadedLevelName != "FunLevel" && Application.loadedLevelName != "FracScene")
        {
            GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width * 0.15f), (Screen.height)-80,
                    (Screen.width * 0.3f), 40), normalBarHor);
            if (pointsystem.point <= (score.maxScore * 0.4f))
            {
                GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width * 0.15f), (Screen.height) - 80,
                        pointsystem.point * ((Screen.width * 0.3f) / (score.maxScore * 0.4f)), 40), redbar);
            }
            else
            {
                GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width * 0.15f), (Screen.height) - 80,
                        (Screen.width * 0.3f), 40), redbar);
            }
        }

        // The active mode's button uses the pressed texture, so the selected choice looks held
        // down.
        if (zombie)
        {
            zombieImage = pushedZombie;
        }
        else
        {
            zombieImage = normalZombie;
        }

        if (normalBall)
        {
            ballImage = pushedBallPng;
        }
        else
        {
            ballImage = normalBallPng;
        }

        // Mode buttons appear only in these two scenes; elsewhere normalBall stays true and
        // machineGun false, so only normal balls fire and the power bar always shows.
        if (Application.loadedLevelName == "FracScene" || Application.loadedLevelName == "FunLevel")
        {
            // Each mode button sets exactly one of normalBall, zombie and machineGun; the bonba
            // object's GUITexture stays shown for ball and zombie modes and is hidden in
            // machine-gun mode.
            if (GUI.Button(new Rect(40, 40, 100, 100), zombieImage, string.Empty))
            {
                normalBall = false;
                zombie = true;
                machineGun = false;
                GameObject normalBallActiveImage = GameObject.Find("bonba");
                normalBallActiveImage.GetComponent<GUITexture>().enabled = true;
                isButtonActive = false;
            }
            if (GUI.Button(new Rect(40, 140, 100, 100), ballImage, string.Empty))
            {
                normalBall = true;
                zombie = false;
                machineGun = false;
                GameObject normalBallActiveImage = GameObject.Find("bonba");
                normalBallActiveImage.GetComponent<GUITexture>().enabled = true;
                isButtonActive = false;
            }
            if (GUI.Button(new Rect(40, 240, 100, 100), machine, string.Empty))
            {
                normalBall = false;
                zombie = false;
                machineGun = true;
                GameObject normalBallActiveImage = GameObject.Find("bonba");
                normalBallActiveImage.GetComponent<GUITexture>().enabled = false;
                isButtonActive = true;
            }

            // RepeatButton returns true on each GUI event while held, so machineG fires one pellet
            // per such event rather than once per frame.
            if (isButtonActive && GUI.RepeatButton(new Rect(Screen.width - 150, Screen.height - 150, 100, 100), crosshairImage, string.Empty))
            {
                machineG();
            }

            // Always reloads FracScene, even when the current scene is FunLevel.
            if (GUI.Button(new Rect(Screen.width -140, 40, 100, 100), "Reset"))
            {

                Application.LoadLevel("FracScene");
            }
        }
    }

    void shoot()
    {
        // && binds tighter than ||, so a mouse release needs a speed above 1 while a space release
        // fires at any speed.
        if (Input.GetMouseButtonUp(0) && speed > 1 || Input.GetKeyUp("space"))
        {
            // There is no shot while the level is finished, while the game is paused, or outside
            // normal-ball mode.
            if (!score.bolumBitti&& !PauseButton.PauseActive && normalBall)
            {

                if (ReaminingBombCounter.remainingBalls > 0)
                {

                    GameObject ball = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                    // The new ball is stored in bombom only when ballid is 1; otherwise bombom
                    // keeps its earlier reference.
                    if (ballid == 1)
                    {

                        bombom = ball;

                    }
                    ball.AddComponent<Rigidbody>();
                    // Input.mousePosition has depth 0, so the converted point sits at the camera's
                    // own depth, and the push follows the camera's forward direction scaled by the
                    // charge.
                    Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    ball.transform.position = position;
                    ball.transform.rotation = GameObject.Find("Main Camera").transform.rotation;
                    ball.GetComponent<Rigidbody>().AddForce(ball.transform.forward * speed);
                    ball.GetComponent<Collider>().material = new PhysicMaterial("Bouncy");
                    // Integer Random.Range excludes its upper bound, so it returns an index from 0
                    // to 5 and any of the six names can be picked.
                    string randomBallMat= ballMat[Random.Range(0,ballMat.Length)];
                    Material ballMaterial= Resources.Load(randomBallMat, typeof(Material)) as Material;
                    ball.GetComponent<Renderer>().material = ballMaterial;
                    GameObject pfx = GameObject.Find("Exp");
                    ball.transform.localScale = new Vector3(ballSize, ballSize, ballSize);
                    ball.GetComponent<Rigidbody>().mass = ballMass;
                    // The launch effect prefab spawns at the Exp object's pose in every scene
                    // except FracScene.
                    if (Application.loadedLevelName != "FracScene")
                    {
                        Instantiate(Resources.Load("Exp"), pfx.transform.position, pfx.transform.rotation);
                    }
                    // Stopping first makes quick successive shots restart the cannon animation
                    // from its beginning.
                    if (silindir.GetComponent<Animation>().isPlaying)
                    {
                        silindir.GetComponent<Animation>().Stop();
                    }
                    silindir.GetComponent<Animation>().Play("canonAnimation");
                    // Clearing the touch flag stops power from charging again until the next
                    // press.
                    touchButtonPressed = false;


                    GetComponent<AudioSource>().PlayOneShot(audioCanonShot);

                    // Shots are never spent in the two free-play scenes.
                    if (Application.loadedLevelName != "FunLevel" && Application.loadedLevelName != "FracScene")
                    {
                        ReaminingBombCounter.remainingBalls--;
                    }
                }
                // Checked after the decrement, so the empty sound plays on the shot that uses the
                // last ball and again on every later release.
                if (ReaminingBombCounter.remainingBalls == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(audioCanonEmpty);
                }
            }

            
         }

        // Zombie launches need a mouse release, which space does not replace, and zombie mode.
        if (Input.GetMouseButtonUp(0) && speed > 1 && !normalBall && !machineGun && zombie) 
        {

            GameObject pfx = GameObject.Find("Exp");            
            GameObject zombieRagdoll = Instantiate(Resources.Load("zombieRagdoll"), pfx.transform.position, pfx.transform.rotation) as GameObject;
            zombieRagdoll.transform.rotation = GameObject.Find("Main Camera").transform.rotation;
            // The push, ten times the charge, goes to an object tagged zombie; untagging it stops
            // the next launch from finding and pushing the same one.
            GameObject zombieObj = GameObject.FindGameObjectWithTag("zombie");
            zombieObj.GetComponent<Rigidbody>().AddForce(zombieRagdoll.transform.forward * speed * 10);
            zombieObj.tag = "Untagged";
            zombieRagdoll.AddComponent<BallDestroyTiming>();

        }
    }

    /// <summary>
    /// Fires one small sphere at a fixed force of 800 whatever the charge, only in machine-gun
    /// mode, and adds BallDestroyTiming to each pellet as zombie launches do.
    /// </summary>
    void machineG()
    {
            if (!normalBall)
            {
                if (machineGun && !zombie)
                {
                    GameObject ball = GameObject.CreatePrimitive(PrimitiveType.Sphere);

                    ball.AddComponent<Rigidbody>();
                    Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    ball.transform.position = position;
                    ball.transform.rotation = GameObject.Find("Main Camera").transform.rotation;
                    ball.GetComponent<Rigidbody>().AddForce(ball.transform.forward * 800f);
                    ball.GetComponent<Collider>().material = new PhysicMaterial("Bouncy");
                    ball.GetComponent<Rigidbody>().mass = 0.01f;
                    ball.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                    Material ballMaterial = Resources.Load("Concretepattern09", typeof(Material)) as Material;
                    ball.GetComponent<Renderer>().material = ballMaterial;
                    ball.GetComponent<Rigidbody>().mass = ballMass;
                    if (silindir.GetComponent<Animation>().isPlaying)
                    {
                        silindir.GetComponent<Animation>().Stop();
                    }

                    silindir.GetComponent<Animation>().Play("canonAnimation");
                    GetComponent<AudioSource>().PlayOneShot(audioCanonShot);
                    ball.AddComponent<BallDestroyTiming>();
                }           
        }

    }

    /// <summary>
    /// Pressing and releasing on this object's collider or GUI element set the touch flag, which
    /// power and inc treat like holding space.
    /// </summary>
    void OnMouseDown()
    {
        touchButtonPressed = true;
    }
    
    void OnMouseUp()
    {
        touchButtonPressed = false;
    }
    
    float BallSize()
    {
        return ballSize;
    }

    /// <summary>
    /// Grows the size by 0.5 and doubles the mass, wrapping once the size reaches 3.1: 0.5, 1, 1.5,
    /// 2, 2.5, 3, then back to 0.5 with mass 1.
    /// </summary>
    void ChangeBallSize()
    {
        if (ballSize < 3.5f)
        {
            ballSize = ballSize + 0.5f;
            ballMass = ballMass * 2f;

        }
        if (ballSize >= 3.1f)
        {
            ballSize = 0.5f;
            ballMass = 1f;
        }
        
       

    }
    
    /// <summary>
    /// Toggles ballid between 0 and 1; any other value becomes 1.
    /// </summary>
    void ChangeBallType()
    {
        if (ballid == 1)
        {
            ballid = 0;
        }
        else
        {
            ballid = 1;
        }
    }
 
    void OnCollisionEnter(Collision hit)
    {
        
    }
}
