// The start: plays the Unity player's part for one short session of the game. The scene files are not
// in the repository, so the host creates the objects each scene needs with the game's own components.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
	/// <summary>Loads a scene between frames, as the player does.</summary>
	public static void Load (string scene)
	{
		Player.scenes = new[] { "Menu1final2", "SelectLevel" }
			.Concat(Enumerable.Range(1, 25).Select(n => "Level" + n)).Concat(new[] { "FunLevel", "FracScene" }).ToArray();
		Application.LoadLevel(scene);
		Player.Frame();
	}

	public static GameObject Make (string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	/// <summary>A level: the camera, its target, the cannon, the pause button, a tower of 10 blocks and, in a LevelN scene, the score.</summary>
	public static bomb Level ()
	{
		GameObject camera = Make("Main Camera", 0, 2, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<cameraMovement>();
		Make("Target", 0, 2, 10);
		Make("Land");
		Make("Exp", 0, 2, -9);
		// Before the cannon, so that the time scale of a level's bomb settings stands.
		GameObject pause = Make("PauseButton");
		pause.AddComponent<GUITexture>();
		pause.AddComponent<PauseButton>();
		GameObject cannon = Make("Cannon", 0, 1, -9);
		cannon.AddComponent<GUITexture>();
		cannon.AddComponent<AudioSource>();
		bomb gun = cannon.AddComponent<bomb>();
		gun.audioCanonShot = (AudioClip)Resources.Load("canonShot", typeof(AudioClip));
		gun.audioCanonEmpty = (AudioClip)Resources.Load("canonEmpty", typeof(AudioClip));
		gun.crosshairImage = (Texture)Resources.Load("crosshair", typeof(Texture));
		GameObject barrel = Make("Barrel");
		barrel.transform.parent = cannon.transform;
		barrel.AddComponent<Animation>();
		gun.silindir = barrel.transform;
		if (Application.loadedLevelName.StartsWith("Level"))
		{
			Make("Score").AddComponent<score>();
		}
		for (int i = 0; i < 10; i++)
		{
			GameObject block = Make("Block", i % 2 - 0.5f, i / 2 + 0.5f, 10);
			block.AddComponent<kirilma>();
			block.AddComponent<pointsystem>();
		}
		return gun;
	}

	/// <summary>The physics engine's part, then one frame of the player.</summary>
	public static void Frames (int count)
	{
		for (int frame = 0; frame < count; frame++)
		{
			Rigidbody[] bodies = Object.FindObjectsOfType<Rigidbody>();
			foreach (Rigidbody body in bodies)
			{
				body.transform.position += body.velocity * Time.deltaTime;
			}
			// A ball that reaches a block hits it and passes on half its velocity.
			foreach (Rigidbody ball in bodies.Where(b => b.gameObject.name == "Sphere"))
			{
				foreach (kirilma block in Object.FindObjectsOfType<kirilma>())
				{
					if (!block.GetComponent<Rigidbody>() && Vector3.Distance(ball.transform.position, block.transform.position) < 1)
					{
						block.gameObject.SendMessage("OnCollisionEnter", new Collision(ball.gameObject, block.transform.position));
						block.GetComponent<Rigidbody>().velocity = ball.velocity * 0.5f;
					}
				}
			}
			Player.Frame();
		}
	}

	/// <summary>A touch on an object, away from the GUI's buttons.</summary>
	public static void Press (GameObject touched)
	{
		Input.mousePosition = new Vector3(1000, 200);
		Input.Press("mouse 0");
		touched.SendMessage("OnMouseDown");
	}

	public static void Release (GameObject touched)
	{
		Input.Release("mouse 0");
		touched.SendMessage("OnMouseUp");
		Frames(1);
	}

	/// <summary>Clicks the GUI button that the last pass drew with that texture or label.</summary>
	public static void Click (string button)
	{
		Rect place = GUI.drawn.Last(drawn => drawn.name == button).rect;
		Input.mousePosition = new Vector3(place.x + place.width / 2, Screen.height - place.y - place.height / 2);
		Input.Press("mouse 0");
		Frames(1);
		Input.Release("mouse 0");
		Frames(1);
	}

	static void Main ()
	{
		Load("Menu1final2");
		GameObject menu = Make("Menu");
		menu.AddComponent<GUITexture>();
		menu.AddComponent<MenuScript>();
		Make("Snow check").AddComponent<checkIfSnowIsActive>();
		Make("Quit").AddComponent<Quit1>();
		Frames(1);
		Press(menu);
		Frames(1);
		Release(menu);
		Console.WriteLine("menu tapped: " + Application.loadedLevelName + " loads");

		bomb gun = Level();
		Frames(1);
		Press(gun.gameObject);
		Frames(60);
		Console.WriteLine("cannon held for 60 frames: charge " + bomb.speed);
		Release(gun.gameObject);
		Rigidbody ball = GameObject.Find("Sphere").GetComponent<Rigidbody>();
		Console.WriteLine("ball fired from " + ball.transform.position + " at " + ball.velocity + ", shots left: " + ReaminingBombCounter.remainingBalls);

		for (int frame = 0; frame < 600 && !score.bolumTamamenBitti; frame++)
		{
			Frames(1);
		}
		Console.WriteLine("level won: " + score.bolumTamamenBitti + ", points " + pointsystem.point + " of " + score.maxScore
			+ ", Level1score saved: " + PlayerPrefs.GetInt("Level1score"));

		Click("NextLevelButtonReleased");
		Console.WriteLine("Next Level clicked: " + Application.loadedLevelName + " loads");
	}
}
