/*
 * xUnit tests that play the game through Host.Run, as if the commands were typed, and check
 * printed lines, object state, script statics and saved PlayerPrefs values. The constructor points
 * PlayerPrefs at a new temporary file and loads the main menu, and Dispose deletes the file. Play
 * captures the console output of one batch of commands. Drive and Crash are race steps shared by
 * the two race tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the example host's scenes with its commands, from the main menu and a new save file.</summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// GetTempFileName creates an empty file, which PlayerPrefs reads as holding no keys, so every
	/// GetInt starts at 0.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();

	public GameTests()
	{
		// A path different from the last one read makes PlayerPrefs reload, which drops values
		// cached by an earlier test.
		PlayerPrefs.path = prefs;
		Host.Start();
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	/// <summary>
	/// Console.Out is restored in finally even if a command throws. Lines from scene building are
	/// never captured, because Engine.Print is silent then; "scene NAME loaded" is printed after
	/// the build.
	/// </summary>
	static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			foreach (string command in commands)
				Host.Run(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	[Fact]
	public void MainMenuPlaysOpensTheGarageAndSwitchesSound()
	{
		Assert.Contains("banner ad would show", Play("frames 1", "click Soundon"));
		Assert.False(menu.audioon);
		Assert.False(Find("listener").GetComponent<AudioListener>().enabled);
		Assert.False(Find("menucamera").GetComponent<AudioListener>().enabled);
		Assert.True(Find("soundoff").activeSelf);
		Play("click Soundoff");
		Assert.True(menu.audioon);
		Assert.True(Find("menucamera").GetComponent<AudioListener>().enabled);
		Assert.False(Find("soundoff").activeSelf);

		string output = Play("click play");
		Assert.Contains("loadingimage shown", output);
		Assert.Contains("policecar hidden", output);
		Assert.Contains("scene selectlevel loaded", output);
		Play("click back", "click garage");
		// Method names are matched case-sensitively, so lowercase garage and Garage are different
		// buttons; clicked stays 0 after the first and is 2 after the second.
		Assert.Equal(0, PlayerPrefs.GetInt("clicked"));
		Play("click back", "click Garage");
		Assert.Equal(2, PlayerPrefs.GetInt("clicked"));
		Assert.Equal("garage", Scenes.names[Application.loadedLevel]);
	}

	[Fact]
	public void HostSaysWhatItCannotDoAndGoesOn()
	{
		// Each failure prints one line; Trim drops its newline.
		Assert.Equal("unknown command: fly", Play("fly").Trim());
		Assert.Equal("no method loadlevel1 in this scene", Play("click loadlevel1").Trim());
		Assert.Equal("no object nobody", Play("hit nobody menu").Trim());
		Assert.Equal("cannot read: frames x", Play("frames x").Trim());
		Assert.Contains("scene selectlevel loaded", Play("click play"));
	}

	[Fact]
	public void LoadRewritesTheCarFlagsUntilClickedIsTwo()
	{
		Play("frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("carpurchased6"));
		PlayerPrefs.SetInt("selected", 4);
		// With clicked still 0, the menu's next frame resets selected from 4 to 1; once Garage has
		// set clicked to 2, the 4 is kept.
		Play("click garage", "click back", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("selected"));
		PlayerPrefs.SetInt("selected", 4);
		Play("click Garage", "click back", "frames 1");
		Assert.Equal(4, PlayerPrefs.GetInt("selected"));
	}

	[Fact]
	public void CupKeysUnlockLevelsAndLoadLevelSavesTheLevel()
	{
		Play("click play", "frames 1");
		Assert.False(Find("level2").GetComponent<Selectable>().interactable);
		// cup2 enables only the level2 button and hides its lock1 and levelname1; level3 stays
		// locked.
		PlayerPrefs.SetInt("cup2", 1);
		Play("frames 1");
		Assert.True(Find("level2").GetComponent<Selectable>().interactable);
		Assert.False(Find("lock1").activeSelf);
		Assert.False(Find("levelname1").activeSelf);
		Assert.False(Find("level3").GetComponent<Selectable>().interactable);

		// loadlevel4 saves level 4 and ends on the scene named level3, a race that uses player2
		// and script2.
		Assert.Contains("loadingscreen shown", Play("click loadlevel4"));
		Assert.Equal(4, PlayerPrefs.GetInt("level"));
		Assert.Equal("level3", Scenes.names[Application.loadedLevel]);
	}

	/// <summary>Drives for a second, scores a point and picks up the cash that a money car drops; returns where the car was after the second.</summary>
	static Vector3 Drive(string level)
	{
		// frames 60 is one second of driving.
		Play("click play", "frames 1", "click " + level, "frames 60");
		Vector3 position = Find("playercar").transform.position;
		// 300 frames (5 s) bring the first money car. The money car hitting moneydrop drops cash,
		// and the player's car picking it up sets Cashcollider.collided, which the player's script
		// counts as the point checked below.
		Play("hit point playercar", "frames 300", "hit moneydrop moneycar(Clone)", "frames 1", "hit cash(Clone) playercar", "frames 1");
		Assert.Equal("1", Find("score").GetComponent<Text>().text);
		return position;
	}

	static void Crash()
	{
		// Traffic hit by the player's car sets Carcollider.collided; Gameover then loads within
		// the 15 frames after these 110.
		string output = Play("hit traffic playercar", "frames 110");
		Assert.True(Find("explosion").activeSelf);
		// The explosion sound starts once and plays through, not restarted on each crashed frame.
		Assert.Contains("sound explosionsound started", output);
		Assert.DoesNotContain("sound explosionsound restarted", output);
		Assert.Contains("scene Gameover loaded", Play("frames 15"));
	}

	[Fact]
	public void PlayerRaceScoresAndSavesANewBest()
	{
		// A saved score of 3 plus this race's point gives 4, and level1score rises to the new best
		// of 1.
		PlayerPrefs.SetInt("score", 3);
		Vector3 position = Drive("loadlevel1");
		// A quarter lap around the target in one second.
		Assert.Equal(-10f, position.x, 1);
		Assert.Equal(0f, position.z, 1);
		Assert.Equal(1, Player.points);
		Assert.Equal(4, PlayerPrefs.GetInt("score"));
		Assert.Equal(1, PlayerPrefs.GetInt("level1score"));
		Crash();
	}

	[Fact]
	public void Player2RaceScoresAndKeepsAnUnbeatenBest()
	{
		PlayerPrefs.SetInt("level4score", 5);
		Vector3 position = Drive("loadlevel4");
		// player2 turns the other way, ending at x = 10.
		Assert.Equal(10f, position.x, 1);
		Assert.Equal(1, player2.points);
		// score goes from 0 to 1, while level4score keeps 5 because 1 does not beat it.
		Assert.Equal(1, PlayerPrefs.GetInt("score"));
		Assert.Equal(5, PlayerPrefs.GetInt("level4score"));
		Crash();
	}

	[Fact]
	public void RaceControlsSetTheSpeedPauseAndRestart()
	{
		Play("click play", "frames 1", "click loadlevel1", "frames 1", "click speedup");
		Assert.Equal(250f, Player.speed);
		Assert.Contains("sound normalspeed stopped", Play("click speeddown"));
		Assert.Equal(50f, Player.speed);
		Play("click speednormal");
		Assert.Equal(120f, Player.speed);

		Assert.Contains("interstitial ad would show", Play("click paused"));
		Assert.True(Find("panel").activeSelf);
		Vector3 paused = Find("playercar").transform.position;
		Play("frames 10");
		// Ten frames while paused leave the car where it was.
		Assert.Equal(paused, Find("playercar").transform.position);
		Play("click played", "frames 10");
		Assert.False(Find("panel").activeSelf);
		Assert.NotEqual(paused, Find("playercar").transform.position);

		Play("click paused");
		Assert.Contains("scene level1 loaded", Play("click restart"));
		Play("frames 1");
		// Time.timeScale is static and survives a scene load, so the restart must set it back to
		// 1; the race then starts at speed 90.
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(90f, Player.speed);
	}

	[Fact]
	public void TrafficTurnsOnAtTheLevelsPointsAndFreezesAfterACrash()
	{
		Play("click play", "frames 1", "click loadlevel2", "frames 1");
		// Point 5 shows car2 and car11, point 10 shows car3 and car12, and car4 stays hidden
		// through all ten points.
		for (int point = 1; point <= 10; point++)
		{
			Play("hit point playercar", "frames 1");
			Assert.Equal(point >= 5, Find("car2").activeSelf && Find("car11").activeSelf);
			Assert.Equal(point >= 10, Find("car3").activeSelf && Find("car12").activeSelf);
		}
		Assert.False(Find("car4").activeSelf);

		// The cars just shown start on the next frame, and their Carcollider clears collided then.
		Play("frames 1");
		Vector3 traffic = Find("traffic").transform.position;
		Assert.NotEqual(new Vector3(10, 0, 0), traffic);
		// Once the enemy is hit, collided is 1 and traffic stays where it was for the next ten
		// frames.
		Play("hit enemy playercar", "frames 10");
		Assert.Equal(1, Carcollider.collided);
		Assert.Equal(traffic, Find("traffic").transform.position);
	}

	[Fact]
	public void MoneyCarsComeEveryFiveSecondsAndDropCash()
	{
		Play("click play", "frames 1", "click loadlevel1");
		// Nothing is created in 295 frames, and a money car appears within the next 10, so its
		// first spawn falls between about 4.9 s and 5.1 s.
		Assert.DoesNotContain("created", Play("frames 295"));
		string output = Play("frames 10");
		Assert.Contains("moneycar(Clone) created", output);
		Assert.Contains("sound moneycar(Clone) started", output);
		Vector3 start = Find("moneycar(Clone)").transform.position;
		Play("frames 60");
		// At speed 8, sixty frames of 1/60 s move it 8 × 60 × 1/60 = 8 units toward -z.
		Assert.Equal(start.z - 8, Find("moneycar(Clone)").transform.position.z, 1);

		// Only a money car makes a drop point release cash; the player's car does not, and two
		// drop points give two cash clones.
		Play("hit moneydrop playercar", "frames 1");
		Assert.Null(Find("cash(Clone)"));
		Play("hit moneydrop moneycar(Clone)", "hit moneydrop2 moneycar(Clone)", "frames 1");
		Assert.Equal(2, Engine.scene.Count(g => g.name == "cash(Clone)"));
		// Cash touched by an untagged object stays in place and leaves collided false.
		Play("hit cash(Clone) traffic", "frames 1");
		Assert.False(Cashcollider.collided);
		// The money car is removed within the next 240 frames.
		Assert.Contains("moneycar(Clone) destroyed", Play("frames 240"));
	}

	[Fact]
	public void GameoverShowsTheSavedTotalAndGoesBack()
	{
		PlayerPrefs.SetInt("score", 7);
		// LoadLevel only marks the level as pending: the first frame ends by loading Gameover, and
		// the second runs its scripts' Start, which shows the total.
		Application.LoadLevel("Gameover");
		Play("frames 2");
		Assert.Equal("7", Find("total").GetComponent<Text>().text);
		Assert.Contains("scene mainmenu loaded", Play("click back"));
	}

	[Fact]
	public void GarageSwapStepsThroughSixLayouts()
	{
		Play("click garage", "frames 1");
		// For car1 to car6, the number of the position each stands on: the first layout, then after each press.
		string[] layouts = { "321456", "632145", "563214", "456321", "145632", "214563", "321456", "632145" };
		foreach (string layout in layouts)
		{
			// For each car, the number of the position with the same x; First throws if no
			// position matches.
			Assert.Equal(layout, string.Concat(Enumerable.Range(1, 6).Select(car => Enumerable.Range(1, 6)
				.First(p => Find("position" + p).transform.position.x == Find("car" + car).transform.position.x))));
			Play("click swap2", "frames 1");
		}
	}
}
