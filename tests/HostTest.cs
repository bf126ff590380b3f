using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a freshly installed game on a 1280 x 720 screen, and reads what it printed.</summary>
public abstract class HostTest
{
	protected readonly StringWriter console = new StringWriter();

	protected HostTest ()
	{
		Console.SetOut(console);
		// Ends the last test's scene before the game's statics are cleared.
		Host.Load("Menu1final2");
		PlayerPrefs.DeleteAll();
		Screen.width = 1280;
		Screen.height = 720;
		Time.timeScale = 1;
		PauseButton.PauseActive = false;
		score.bolumBitti = score.bolumTamamenBitti = score.bolumKaybedildi = false;
	}

	/// <summary>Holds the cannon for a number of frames, then releases it.</summary>
	protected static void Shoot (bomb gun, int frames)
	{
		Host.Press(gun.gameObject);
		Host.Frames(frames);
		Host.Release(gun.gameObject);
	}

	/// <summary>Five weak shots that reach nothing, then the wait.</summary>
	protected static void Lose (bomb gun)
	{
		for (int shot = 0; shot < 5; shot++) Shoot(gun, 1);
		Host.Frames(240);
	}

	protected static int Balls () => Object.FindObjectsOfType<Rigidbody>().Count(body => body.gameObject.name == "Sphere");

	protected static Rect Place (string drawn) => GUI.drawn.Last(d => d.name == drawn).rect;
}
