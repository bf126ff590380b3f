/*
 * Plays each of the game's jobs through Host: a test loads a scene name, builds objects with
 * Host.Level or Host.Make, runs frames, then checks positions, statics, PlayerPrefs, the console
 * and what GUI.drawn holds from the last OnGUI pass. A message sent with SendMessage acts at once,
 * but a LoadLevel or Destroy it causes is carried out only at the end of a frame, so checks on
 * scenes and removed objects follow a Frames call. Before each test, HostTest's constructor gives
 * a fresh install.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One test for each job of the game.</summary>
public class JobTests : HostTest
{
	[Fact]
	public void CannonChargesWhileHeldAndFiresOneBallOnRelease ()
	{
		Host.Load("Level1");
		Host.Make("ButtonNextLevel");
		Host.Make("SnowingObject");
		bomb gun = Host.Level();
		Host.Frames(1);
		Assert.Null(GameObject.Find("ButtonNextLevel"));
		Assert.Null(GameObject.Find("SnowingObject"));
		Assert.Single(Object.FindObjectsOfType<EndGameNextLevel>());

		Host.Press(gun.gameObject);
		Host.Frames(30);
		// Both charge readings fit 50 per frame held: 30 frames give 1500 here and 20 frames of
		// space give 1000 below, so the charge starts again from zero after a shot.
		Assert.Equal(1500, bomb.speed);
		Host.Release(gun.gameObject);

		GameObject ball = GameObject.Find("Sphere");
		// (0, 2, -10) is where Host.Level puts the Main Camera, not the cannon's (0, 1, -9).
		Assert.Equal(new Vector3(0, 2, -10), ball.transform.position);
		Assert.Equal(30, ball.GetComponent<Rigidbody>().velocity.z, 3);
		Assert.Equal(0.7f, ball.GetComponent<Rigidbody>().mass);
		Assert.Equal("Bouncy", ball.GetComponent<Collider>().material.name);
		Assert.Matches("^(Concretepattern09|ballMat[1-5])$", ball.GetComponent<Renderer>().material.name);
		Assert.NotNull(GameObject.Find("Exp(Clone)"));
		Assert.True(gun.silindir.GetComponent<Animation>().isPlaying);
		Assert.Contains("plays canonShot", console.ToString());
		// A level holds five shots, as Lose also counts on, so one shot leaves 4 and the space
		// shot below leaves 3.
		Assert.Equal(4, ReaminingBombCounter.remainingBalls);
		Assert.Contains(GUI.drawn, drawn => drawn.name == "bar");
		Assert.Contains(GUI.drawn, drawn => drawn.name == "barhor");

		Input.Press("space");
		Host.Frames(20);
		Assert.Equal(1000, bomb.speed);
		Input.Release("space");
		Host.Frames(1);
		Assert.Equal(3, ReaminingBombCounter.remainingBalls);
	}

	[Fact]
	public void SandboxFiresWithoutCountingAndHasMachineGunAndZombieModes ()
	{
		Host.Load("FunLevel");
		Host.Make("bonba").AddComponent<GUITexture>();
		GameObject zombie = Host.Make("Zombie");
		zombie.tag = "zombie";
		zombie.AddComponent<Rigidbody>();
		bomb gun = Host.Level();
		Host.Frames(1);
		Shoot(gun, 5);
		Assert.Equal(1, Balls());
		// In FunLevel a shot is fired but remainingBalls keeps its starting 5.
		Assert.Equal(5, ReaminingBombCounter.remainingBalls);

		Host.Click("machine");
		Rect crosshair = Place("crosshair");
		// mousePosition counts y up from the bottom, so Screen.height minus the rectangle's top
		// minus 50 puts the pointer 50 pixels inside the crosshair in GUI coordinates.
		Input.mousePosition = new Vector3(crosshair.x + 50, Screen.height - crosshair.y - 50);
		Input.Press("mouse 0");
		Host.Frames(3);
		Input.Release("mouse 0");
		Assert.Equal(3, Object.FindObjectsOfType<BallDestroyTiming>().Length);
		// lifeTime 5 s is 300 frames of 1/60 s and the timer must pass it; a ball gets its first
		// Update only in the frame after it is made, so 301 frames clear even the last one.
		Host.Frames(301);
		Assert.Empty(Object.FindObjectsOfType<BallDestroyTiming>());

		Host.Click("zombieReleased");
		Shoot(gun, 10);
		Assert.Equal(100, zombie.GetComponent<Rigidbody>().velocity.z, 3);
		Assert.Equal("Untagged", zombie.tag);
		// Resources.Load names a prefab after its path and the stub's Instantiate adds "(Clone)",
		// which gives the name looked up.
		Assert.NotNull(GameObject.Find("zombieRagdoll(Clone)").GetComponent<BallDestroyTiming>());

		Host.Click("Reset");
		Assert.Equal("FracScene", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTimeUntilContinueOrReturnToMenu ()
	{
		Host.Load("Level1");
		GameObject pause = Host.Make("Pause");
		pause.AddComponent<GUITexture>();
		pause.AddComponent<PauseButton>();
		GameObject resume = Host.Make("Continue");
		resume.AddComponent<ContinueButton>();
		GameObject menu = Host.Make("Return");
		menu.AddComponent<ReturnToMenuButton>();
		PlayerPrefs.SetInt("showInterstitialAd", 1);
		Host.Frames(1);

		pause.SendMessage("OnMouseDown");
		Host.Frames(1);
		// Frames still run at timeScale 0; only Time.deltaTime drops to 0, so scripts keep getting
		// Update and OnGUI while paused.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0.614f, resume.transform.position.y);
		Assert.Equal(0.17f, menu.transform.position.y);

		resume.SendMessage("OnMouseDown");
		Host.Frames(1);
		Assert.False(PauseButton.PauseActive);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("showInterstitialAd"));
		// After Continue the button goes back to y 10, out of view, and the showInterstitialAd
		// flag set above is cleared.
		Assert.Equal(10, resume.transform.position.y);

		pause.SendMessage("OnMouseDown");
		menu.SendMessage("OnMouseDown");
		Host.Frames(1);
		Assert.Equal("Menu1final2", Application.loadedLevelName);
		Assert.False(PauseButton.PauseActive);
		// Leaving for the menu clears PauseActive but leaves timeScale at 0 until a TimeScale
		// component in the new scene sets it back to 1.
		Assert.Equal(0, Time.timeScale);
		Host.Make("Time").AddComponent<TimeScale>();
		Host.Frames(1);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void InGameGuiShowsThePauseMenuAndNextLevelAfterAWin ()
	{
		Host.Load("Level1");
		bomb gun = Host.Level();
		Host.Frames(1);
		GameObject.Find("PauseButton").SendMessage("OnMouseDown");
		Host.Frames(1);
		// The order is the order the pause menu drew its textures in the last OnGUI pass; the
		// Where keeps only names containing Button.
		Assert.Equal(new[] { "ReturnToMenuButtonReleased", "RestartButtonReleased", "ContinueButtonReleased", "SnowButtonReleased" },
			GUI.drawn.Select(drawn => drawn.name).Where(name => name.Contains("Button")));
		Host.Click("ContinueButtonReleased");
		Assert.False(PauseButton.PauseActive);

		Shoot(gun, 60);
		// 240 frames give the ball time to reach the tower and let score's waitTime of 3 s (180
		// frames) run out.
		Host.Frames(240);
		Assert.Equal(new[] { "NextLevelButtonReleased", "SelectLevelButtonReleased", "RestartButtonReleased" },
			GUI.drawn.Select(drawn => drawn.name).Where(name => name.Contains("Button")));
		Host.Click("NextLevelButtonReleased");
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void EndOfLevelButtonsComeOnScreenAndLoadTheirScenes ()
	{
		Host.Load("Level3");
		bomb gun = Host.Level();
		GameObject restart = Host.Make("Restart");
		restart.AddComponent<EndGameRestartButton>();
		GameObject select = Host.Make("Select");
		select.AddComponent<EndGameSelectLevel>();
		Host.Frames(1);
		// Until the level ends, y 10 keeps each button out of view.
		Assert.Equal(10, restart.transform.position.y);
		Assert.Equal(10, select.transform.position.y);

		Lose(gun);
		Assert.Equal(0.5f, restart.transform.position.y);
		Assert.Equal(0.25f, select.transform.position.y);

		restart.SendMessage("OnMouseDown");
		Host.Frames(1);
		Assert.Equal("Level3", Application.loadedLevelName);
		// The load removed every object of the old scene, and the stub's bool conversion is false
		// for a destroyed object, so a fresh Select is made in the reloaded Level3.
		Assert.False(select);
		Host.Make("Select").AddComponent<EndGameSelectLevel>().gameObject.SendMessage("OnMouseDown");
		Host.Frames(1);
		Assert.Equal("SelectLevel", Application.loadedLevelName);
	}

	[Fact]
	public void KnockingDownFortyPercentWinsAndSavesTheLevel ()
	{
		Host.Load("Level1");
		bomb gun = Host.Level();
		Shoot(gun, 60);
		Host.Frames(30);
		// Host.Level's blocks stand at x ±0.5 and y 0.5 to 4.5; only the four at y 1.5 and 2.5 lie
		// within 1 unit (0.71) of the line x 0, y 2 the ball starts on. Each takes half the ball's
		// velocity from Host.Frames, moves over 1 unit and adds 10, so 40, which is 40% of
		// maxScore 100 (ten blocks of 10).
		Assert.Equal(40, pointsystem.point);
		Assert.True(score.bolumBitti);
		Assert.False(score.bolumTamamenBitti);

		// bolumBitti was set within the 30 frames above, so 180 more take score's timer past
		// waitTime 3 s and the result is saved.
		Host.Frames(180);
		Assert.True(score.bolumTamamenBitti);
		Assert.Equal(40, PlayerPrefs.GetInt("Level1score"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
		// The test reads level 1 at index 0; score calls setLevel only for levels up to
		// levels.Length.
		Assert.Equal(1, completedLevels.levels[0]);
	}

	[Fact]
	public void FailedTextShowsAMessageAndSlidesDownOnALoss ()
	{
		Host.Load("Level1");
		bomb gun = Host.Level();
		GameObject text = Host.Make("Failed");
		text.AddComponent<GUIText>();
		text.AddComponent<LevelFailedText>();
		Host.Frames(1);
		Assert.Equal(1.4f, text.transform.position.y);

		// Lose's five one-frame shots fall short, remainingBalls reaches 0, and score's timer then
		// runs its 3 s within the 240 frames to declare the loss.
		Lose(gun);
		Assert.Contains(text.GetComponent<GUIText>().text, new[] { "Out of Balls", "Try Again", "Not Good Enough", "You can do better" });
		Assert.InRange(text.transform.position.y, 0.98f, 1f);
	}

	[Fact]
	public void CompletingTheLastLevelSumsAndReportsTheScores ()
	{
		PlayerPrefs.SetInt("Level0score", 5);
		PlayerPrefs.SetInt("Level24score", 200);
		Host.Load("Level25");
		bomb gun = Host.Level();
		GameObject text = Host.Make("Completed");
		text.AddComponent<GUIText>();
		text.AddComponent<GameCompletionText>();
		Shoot(gun, 60);
		Host.Frames(240);

		// 245 is 5 + 200 + 40: the two saved scores plus this level's own 40 from four blocks, so
		// the sum takes in Level0score as well as Level24score, and levels never saved count 0, as
		// GetInt gives 0 for a missing key.
		Assert.Equal(245, PlayerPrefs.GetInt("totalScoreofAllTime"));
		// The Play Games stub prints each report, which is how these checks see them.
		Assert.Contains("Play Games: achievement ACHIEVEMENT_ID_PLACEHOLDER at 100", console.ToString());
		Assert.Contains("Play Games: score 245 on LEADERBOARD_ID_PLACEHOLDER", console.ToString());
		Assert.Contains("Congratulations!", text.GetComponent<GUIText>().text);
		Assert.True(text.transform.position.y < 1.4f);
	}

	[Fact]
	public void SnowIsSavedOffAtStartAndTogglesFromItsButtons ()
	{
		Host.Load("Menu1final2");
		PlayerPrefs.SetInt("snowing", 5);
		Host.Make("Check").AddComponent<checkIfSnowIsActive>();
		Host.Frames(1);
		// At start, checkIfSnowIsActive resets any saved snowing value, here 5, to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("snowing"));

		Host.Load("Level2");
		GameObject snowing = Host.Make("SnowingObject");
		GameObject snow = Host.Make("Snow_WithSplash_Legacy_Prefab");
		snow.transform.parent = snowing.transform;
		GameObject button = Host.Make("Snow button");
		button.AddComponent<SnowDeactivatorButton>();
		GameObject pause = Host.Make("Pause");
		pause.AddComponent<GUITexture>();
		pause.AddComponent<PauseButton>();
		Host.Make("In-game GUI").AddComponent<EndGameNextLevel>();
		Host.Make("Snow amount").AddComponent<SnowAm>();
		Host.Frames(1);
		Assert.False(snow.activeInHierarchy);

		// The button toggles snow inside OnMouseDown, with no frame needed, and saves 1 or 0 under
		// snowing.
		button.SendMessage("OnMouseDown");
		Assert.True(snow.activeInHierarchy);
		Assert.Equal(1, PlayerPrefs.GetInt("snowing"));
		button.SendMessage("OnMouseDown");
		Assert.False(snow.activeInHierarchy);
		Assert.Equal(0, PlayerPrefs.GetInt("snowing"));

		pause.SendMessage("OnMouseDown");
		Host.Frames(1);
		Host.Click("SnowButtonReleased");
		Assert.True(snow.activeInHierarchy);
		Assert.Equal(1, PlayerPrefs.GetInt("snowing"));

		Input.Press("2");
		Host.Frames(4);
		Input.Release("2");
		Host.Frames(1);
		Assert.Equal(0.7f, Shader.GetGlobalFloat("_SnowAmount"), 3);

		// A scene that starts with snow on, turned off from the button.
		Host.Load("Level2");
		snowing = Host.Make("SnowingObject");
		snow = Host.Make("Snow_WithSplash_Legacy_Prefab");
		snow.transform.parent = snowing.transform;
		button = Host.Make("Snow button");
		button.AddComponent<SnowDeactivatorButton>();
		Host.Frames(1);
		button.SendMessage("OnMouseDown");
		Host.Frames(1);
		Assert.False(snow.activeInHierarchy);
		// MonoBehaviour.Call prints an exception a script throws and play goes on, so a failure
		// here shows only in the console text.
		Assert.DoesNotContain("NullReferenceException", console.ToString());
	}

	[Fact]
	public void MainMenuOpensLevel1FirstAndMovesWithTheDevice ()
	{
		Host.Load("Menu1final2");
		GameObject menu = Host.Make("Menu");
		menu.AddComponent<GUITexture>();
		menu.AddComponent<MenuScript>();
		GameObject ball = Host.Make("Menu ball");
		ball.AddComponent<MenuBallMovement>();
		GameObject room = Host.Make("Room");
		room.transform.rotation = Quaternion.Euler(0, 0, 24);
		room.AddComponent<RoomMovement>();
		Host.Make("Quit").AddComponent<Quit1>();
		GameObject text = Host.Make("Text");
		text.AddComponent<textOptimiser>();
		Input.acceleration = new Vector3(-0.2f, 0, 0);
		Input.axes["LEFT"] = 1;
		Host.Frames(100);
		Input.axes.Clear();
		Input.acceleration = Vector3.zero;

		// 10 units a second for 100 frames of 1/60 s is 16.67 units, left along x and up along y.
		Assert.Equal(-100 * 10 / 60f, ball.transform.position.x, 3);
		Assert.Equal(100 * 10 / 60f, ball.transform.position.y, 3);
		// For a turn about z alone rotation.z is sin(angle/2): the starting 24 degrees gives
		// 0.208, and 0.21 to 0.23 is about 24 to 27 degrees; a tilt of -1 keeps it there, while +1
		// swings it past about -4 degrees (-0.03 to -0.05) to about -24 to -27.
		Assert.InRange(room.transform.rotation.z, 0.21f, 0.23f);
		Input.acceleration = new Vector3(-1, 0, 0);
		Host.Frames(100);
		Assert.InRange(room.transform.rotation.z, 0.21f, 0.23f);
		Input.acceleration = new Vector3(1, 0, 0);
		Host.Frames(150);
		Assert.InRange(room.transform.rotation.z, -0.05f, -0.03f);
		Host.Frames(150);
		Assert.InRange(room.transform.rotation.z, -0.23f, -0.21f);
		Input.acceleration = Vector3.zero;
		Assert.Equal(new Vector3(0.4f, 1, 1), text.transform.position);

		Player.quit = false;
		Input.Press("escape");
		Host.Frames(1);
		Input.Release("escape");
		Assert.True(Player.quit);

		Host.Press(menu);
		Host.Release(menu);
		// While Level1 is not saved as done the menu opens Level1; once PlayerPrefs has Level1 at
		// 1 it opens SelectLevel.
		Assert.Equal("Level1", Application.loadedLevelName);
		PlayerPrefs.SetInt("Level1", 1);
		Host.Load("Menu1final2");
		menu = Host.Make("Menu");
		menu.AddComponent<GUITexture>();
		menu.AddComponent<MenuScript>();
		Host.Press(menu);
		Host.Release(menu);
		Assert.Equal("SelectLevel", Application.loadedLevelName);
	}

	[Fact]
	public void CameraOrbitsTheTargetWithKeysAndButtons ()
	{
		Host.Load("Level1");
		Host.Level();
		Host.Frames(1);
		Transform camera = GameObject.Find("Main Camera").transform;
		Vector3 target = new Vector3(0, 2, 10);

		Input.Press("left");
		Host.Frames(30);
		Input.Release("left");
		// The camera starts 20 units from the target, (0, 2, -10) against (0, 2, 10); orbiting
		// keeps that distance, and forward's x and z keep pointing at the target.
		Assert.Equal(20, Vector3.Distance(camera.position, target), 3);
		Assert.True(camera.position.x < -5);
		Vector3 toTarget = (target - camera.position) / 20;
		Assert.Equal(toTarget.x, camera.forward.x, 3);
		Assert.Equal(toTarget.z, camera.forward.z, 3);

		Rect up = Place("up");
		Input.mousePosition = new Vector3(up.x + 10, Screen.height - up.y - 10);
		Input.Press("mouse 0");
		Host.Frames(6);
		Input.Release("mouse 0");
		// The up button raises the camera 8 units a second: six frames of 1/60 s add 0.8 to its
		// starting height of 2.
		Assert.Equal(2 + 6 * 8 / 60f, camera.position.y, 3);
	}

	[Fact]
	public void BlocksReactToHitsAndBuildingsAreSummoned ()
	{
		Host.Load("Level5");
		GameObject block = Host.Make("Block");
		block.AddComponent<kirilma>();
		GameObject glued = Host.Make("Glued");
		glued.AddComponent<Rigidbody>();
		glued.AddComponent<addingJoint>();
		GameObject part = Host.Make("Part");
		part.tag = "jointable";
		GameObject house = Host.Make("House");
		house.AddComponent<AudioSource>();
		house.AddComponent<collisionScript>().buildingCollapseAudio = (AudioClip)Resources.Load("collapse", typeof(AudioClip));
		GameObject cell = Host.Make("Cube_cell");
		Host.Make("Cube_cell").transform.parent = house.transform;
		Host.Make("Builder").AddComponent<summonBuilding>();
		Host.Frames(1);
		Assert.Equal(550, Object.FindObjectsOfType<Rigidbody>().Count(body => body.gameObject.name == "Cube"));

		GameObject ball = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		// CreatePrimitive names the object "Sphere", the name Host.Frames and Balls use for cannon
		// balls.
		block.SendMessage("OnCollisionEnter", new Collision(ball, Vector3.zero));
		Assert.NotNull(block.GetComponent<Rigidbody>());

		glued.SendMessage("OnCollisionEnter", new Collision(part, Vector3.zero));
		FixedJoint joint = part.GetComponent<FixedJoint>();
		Assert.Same(glued.GetComponent<Rigidbody>(), joint.connectedBody);
		Assert.Equal(100, joint.breakForce);
		Assert.Equal("Untagged", part.tag);

		house.SendMessage("OnCollisionEnter", new Collision(ball, Vector3.zero));
		Host.Frames(1);
		Assert.Contains("plays collapse", console.ToString());
		// Destroy is carried out at the end of the frame, so the unparented cell reads false only
		// after Frames(1), while a Cube_cell is still found.
		Assert.False(cell);
		Assert.NotNull(GameObject.Find("Cube_cell"));
	}
}
