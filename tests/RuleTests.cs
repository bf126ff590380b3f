/*
 * Loads game levels through a host that steps frames and simulates presses, then checks static
 * game state: score flags, remaining balls, time scale, camera height and saved progress. Each
 * test calls Host.Load before it acts and again to start over, so the checks after a reload
 * concern only the new level.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : HostTest
{
	[Fact]
	public void CannonUsesLevelSettingsAndFiresNothingWhilePausedAfterAWinOrWhenEmpty ()
	{
		// One frame after loading Level12, its settings are in force, shown by a time scale of
		// 1.5.
		Host.Load("Level12");
		bomb gun = Host.Level();
		Host.Frames(1);
		Assert.Equal(1.5f, Time.timeScale);
		GameObject pause = GameObject.Find("PauseButton");
		// Sending OnMouseDown toggles pause, so a shot in between must leave the ball count at
		// zero, and the second message resumes play.
		pause.SendMessage("OnMouseDown");
		Shoot(gun, 1);
		Assert.Equal(0, Balls());
		pause.SendMessage("OnMouseDown");

		Host.Press(gun.gameObject);
		Host.Frames(120);
		// bomb.speed is static, so the charge is read through the type rather than the gun.
		Assert.Equal(5500, bomb.speed);
		Host.Release(gun.gameObject);
		GameObject ball = GameObject.Find("Sphere");
		Assert.Equal(5, ball.transform.localScale.x);
		Assert.Equal(3.5f, ball.GetComponent<Rigidbody>().mass);
		Host.Frames(30);
		Assert.True(score.bolumBitti);
		// Once bolumBitti is set, a further shot adds no ball and remainingBalls stays at 4,
		// counting only the ball fired before the win.
		Shoot(gun, 1);
		Assert.Equal(1, Balls());
		Assert.Equal(4, ReaminingBombCounter.remainingBalls);

		Host.Load("Level1");
		gun = Host.Level();
		// Six shots on Level1 give five balls and an empty counter, so the sixth only logs
		// canonEmpty.
		for (int shot = 0; shot < 6; shot++) Shoot(gun, 1);
		Assert.Equal(5, Balls());
		Assert.Equal(0, ReaminingBombCounter.remainingBalls);
		Assert.Contains("plays canonEmpty", console.ToString());
	}

	[Fact]
	public void RunningOutOfShotsLosesUnlessTheLastBallStillWins ()
	{
		Host.Load("Level2");
		bomb gun = Host.Level();
		// A loss sets only bolumKaybedildi and stores no progress under the level's name.
		Lose(gun);
		Assert.True(score.bolumKaybedildi);
		Assert.False(score.bolumBitti);
		Assert.False(score.bolumTamamenBitti);
		Assert.Equal(0, PlayerPrefs.GetInt("Level2"));

		Host.Load("Level2");
		gun = Host.Level();
		for (int shot = 0; shot < 4; shot++) Shoot(gun, 1);
		// The last ball still wins if its effect lands within 200 frames, so no loss is flagged
		// and Level2 is stored as 1.
		Shoot(gun, 60);
		Host.Frames(200);
		Assert.False(score.bolumKaybedildi);
		Assert.True(score.bolumTamamenBitti);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
	}

	[Fact]
	public void InGameGuiPlacesButtonsByScreenHeightAndHasNoNextLevelAfterLevel25 ()
	{
		Host.Load("Level24");
		Host.Make("In-game GUI").AddComponent<EndGameNextLevel>();
		score.bolumTamamenBitti = true;
		Host.Frames(1);
		Assert.Equal(220, Place("NextLevelButtonReleased").y);
		Assert.Equal(400, Place("SelectLevelButtonReleased").y);
		// Button heights depend on Screen.height: 220 and 400 before, 120 and 240 at 600.
		Screen.height = 600;
		Host.Frames(1);
		Assert.Equal(120, Place("NextLevelButtonReleased").y);
		Assert.Equal(240, Place("SelectLevelButtonReleased").y);
		Host.Click("NextLevelButtonReleased");
		Assert.Equal("Level25", Application.loadedLevelName);

		// A new GUI on Level25 draws no next-level button.
		Host.Make("In-game GUI").AddComponent<EndGameNextLevel>();
		Host.Frames(1);
		Assert.DoesNotContain(GUI.drawn, drawn => drawn.name == "NextLevelButtonReleased");
		score.bolumTamamenBitti = false;
		score.bolumKaybedildi = true;
		Host.Frames(1);
		Assert.Equal(150, Place("SelectLevelButtonReleased").y);
		Host.Click("SelectLevelButtonReleased");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
	}

	[Fact]
	public void PauseIsIgnoredAfterALoss ()
	{
		Host.Load("Level1");
		bomb gun = Host.Level();
		Lose(gun);
		// After a loss the pause message leaves PauseActive false and time scale at 1.
		GameObject.Find("PauseButton").SendMessage("OnMouseDown");
		Assert.False(PauseButton.PauseActive);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CameraStopsSevenAboveTargetAndOneAboveLand ()
	{
		Host.Load("Level1");
		Host.Level();
		Host.Frames(1);
		Transform camera = GameObject.Find("Main Camera").transform;
		Input.Press("up");
		Host.Frames(120);
		Input.Release("up");
		// Stopping seven above the target at y 9 puts the target at 2; both checks allow 8/60 of
		// slack.
		Assert.InRange(camera.position.y, 9, 9 + 8 / 60f);
		Input.Press("down");
		Host.Frames(120);
		Input.Release("down");
		Assert.InRange(camera.position.y, 1 - 8 / 60f, 1);
	}
}
