using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs
{
	static readonly string[] Balls = { "ball1", "ball2", "ball3", "ball4" };
	static StringWriter output;

	// A fresh load through the host's builder, with the tutorial off unless the saved data says else.
	static void Load(string scene, params (string key, int value)[] saved)
	{
		// Each load starts from empty saves with First Play and Show powerups set to 1. The given
		// pairs are written after these, so a test can override them.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("First Play", 1);
		PlayerPrefs.SetInt("Show powerups", 1);
		foreach (var (key, value) in saved)
			PlayerPrefs.SetInt(key, value);
		// Time.timeScale is static, and a paused or lost game leaves it at 0, so it is set back
		// before the scene loads.
		Time.timeScale = 1;
		// output holds only what was printed since this load.
		Console.SetOut(output = new StringWriter());
		Engine.Builder = Program.Build;
		Engine.Load(scene);
		Engine.Frame(Program.Step);
	}

	static void Wait(float seconds)
	{
		for (float t = 0; t < seconds; t += Program.Step)
			Engine.Frame(Program.Step);
	}

	static void Tap(string name)
	{
		Assert.True(Engine.Tap(name), name + " is not shown");
		Engine.Frame(Program.Step);
	}

	static void Escape()
	{
		Engine.PressEscape();
		Engine.Frame(Program.Step);
	}

	static GameObject Find(string name) => GameObject.Find(name);

	static string Text(string name) => Find(name).GetComponent<Text>().text;

	static Color Color(string name) => Find(name).GetComponent<SpriteRenderer>().color;

	/// <summary>
	/// Single throws unless exactly one ball is marked red, so this also checks that only one is.
	/// </summary>
	static string RedBall() => Balls.Single(ball => Find(ball).GetComponent<clkingontheball>().red == 1);

	static string WrongBall() => Balls.First(ball => ball != RedBall());

	static int Score() => Find("score").GetComponent<Score>().score;

	static float Remaining()
	{
		var clock = Find("clock").GetComponent<timecontrol>();
		return clock.time2 - clock.time1;
	}

	[Fact]
	public void PlayAStage()
	{
		foreach (var mode in new[] { 0, 1 })
		{
			Load(mode == 0 ? "Scenes/1" : "Scenes/3");
			// A fresh stage in either mode shows a target of 3, stage #1 and ten seconds.
			Assert.Equal(("3", "#1", "00:10"), (Text("score"), Text("stage"), Text("clock")));
			var before = Balls.Select(ball => Find(ball).transform.position).ToArray();
			for (int tap = 1; tap <= 4; tap++)
			{
				var red = RedBall();
				foreach (var ball in Balls)
				{
					// Color.Equals compares all four fields exactly, so only the red ball matches
					// (0.85, 0.09, 0.2, 1), and each shadow must match its ball.
					Assert.Equal(ball == red, Color(ball).Equals(new Color(0.85f, 0.09f, 0.2f)));
					Assert.Equal(Color(ball), Color("shadow" + ball.Substring(4)));
				}
				Tap(red);
				// Four red taps count the score down through 2, 1, 0 and -1, and -1 prints as +1.
				Assert.Equal(3 - tap, Score());
			}
			Assert.Equal("+1", Text("score"));
			Assert.Contains("[sound] red sound", output.ToString());
			var after = Balls.Select(ball => Find(ball).transform.position).ToArray();
			// Across the taps, mode 0 balls keep their x and move in y, while mode 1 balls keep
			// their y and move in x.
			Assert.Equal(before.Select(p => mode == 0 ? p.x : p.y), after.Select(p => mode == 0 ? p.x : p.y));
			Assert.NotEqual(before.Select(p => mode == 0 ? p.y : p.x), after.Select(p => mode == 0 ? p.y : p.x));
			Wait(10);
			// The next stage's target is one higher, less the point carried over from below 0.
			Assert.Equal(("#2", 3), (Text("stage"), Score()));
		}
	}

	[Fact]
	public void WrongTapsFadeHeartsAndTheFourthLoses()
	{
		foreach (var (scene, best, bstage) in new[] { ("Scenes/1", "Highest stage1", "BStageM1"), ("Scenes/3", "Highest stage2", "BStageM2") })
		{
			Load(scene);
			for (int tap = 1; tap <= 4; tap++)
			{
				Assert.Null(Find("ad screen"));
				Tap(WrongBall());
				// Each wrong tap raises the score to 4, 5, 6 and then 7. The fourth brings up the
				// ad screen, and the stage, the mode's best and the wrong-tap total are saved as
				// 1, 1 and 4.
				Assert.Equal(3 + tap, Score());
			}
			Assert.Contains("[animation] heart1: fading hearts", output.ToString());
			Assert.Contains("[animation] heart3: fading hearts", output.ToString());
			Assert.NotNull(Find("ad screen"));
			Assert.Equal((1, 1, 4), (PlayerPrefs.GetInt(best, 0), PlayerPrefs.GetInt(bstage, 0), PlayerPrefs.GetInt("Life time negative score", 0)));
		}
	}

	[Fact]
	public void AWatchedAdContinuesOnceAndASkippedOneEnds()
	{
		Load("Scenes/1");
		// 10.1 s runs past the ten-second limit; the lost game shows the ad screen and stops time.
		Wait(10.1f);
		Assert.NotNull(Find("ad screen"));
		Assert.Equal(0, Time.timeScale);
		Tap("watch");
		Wait(1);
		Assert.Null(Find("ad screen"));
		Assert.Equal("00:14", Text("clock"));
		Wait(15);
		Assert.Null(Find("ad screen"));
		Assert.NotNull(Find("game over"));

		Load("Scenes/1");
		Wait(10.1f);
		Tap("skip");
		Assert.Null(Find("ad screen"));
		Assert.NotNull(Find("game over"));
	}

	[Fact]
	public void GameOverShowsTheStageTheBestAMessageAndTheStats()
	{
		Load("Scenes/1", ("Highest stage1", 4));
		// The tap counters are static and outlive earlier tests, so the stats are checked as
		// increases over these.
		var taps = (clkingontheball.statsclicked, clkingontheball.statsred, clkingontheball.statswrong);
		Tap(RedBall());
		Tap(WrongBall());
		Wait(10.1f);
		Tap("skip");
		// The saved best of 4 stays above the stage 1 just lost.
		Assert.Equal(("1", "4"), (Text("this stage"), Text("best stage")));
		int message = int.Parse(Text("message").Substring("message ".Length));
		Assert.InRange(message, 1, 8);
		// Only messages 6, 7 and 8 show a face, in that order: laugh, eyes up and sad.
		Assert.Equal(new[] { message == 6, message == 7, message == 8 }, new[] { "laugh face", "eyes up face", "sad face" }.Select(face => Find(face) != null));
		Tap("stats");
		// One red tap and one wrong tap make two taps, and the stage lasted its full 10 seconds.
		Assert.Equal(new[] { taps.statsclicked + 2, taps.statsred + 1, taps.statswrong + 1, 10 }.Select(n => n.ToString()),
			new[] { "taps", "red taps", "wrong taps", "seconds" }.Select(Text));

		Tap("restart");
		// The restarted scene starts over at stage #1 with game over hidden.
		Wait(0.5f);
		Assert.Equal(("Scenes/1", "#1"), (Engine.Scene, Text("stage")));
		Assert.Null(Find("game over"));
		Wait(10.1f);
		Tap("skip");
		Tap("menu");
		Wait(0.5f);
		Assert.Equal("Scenes/0", Engine.Scene);
	}

	[Fact]
	public void PowerUpsShowTheirHintOnceAndTakeEffect()
	{
		Load("Scenes/1", ("Show powerups", 0));
		// Taps the red ball until the power-up is active. With Show powerups at 0, its hint comes
		// with it and stops time; taking the power-up closes the hint and lets time run.
		while (Find("powerup") == null)
			Tap(RedBall());
		Assert.Equal((true, 0f), (Find("powerup hint") != null, Time.timeScale));
		Tap("powerup");
		Assert.Equal((false, 1f), (Find("powerup hint") != null, Time.timeScale));
		// Lets its coroutines end, since the flag of the added time is static and outlives the scene.
		Wait(4.1f);

		// Each try a fresh stage, so no effect of the last one lingers; the shown one needs 6 s left.
		var seen = new HashSet<string>();
		// Tries up to 100 fresh stages, stopping once all three kinds have been seen.
		for (int i = 0; i < 100 && seen.Count < 3; i++)
		{
			Load("Scenes/1");
			for (int tap = 0; tap < 100 && Find("powerup") == null; tap++)
				Tap(RedBall());
			// The effect checks wait up to 5.1 s, which the stage must outlast.
			if (Find("powerup") == null || Remaining() < 6)
				continue;
			var type = Find("powerup").GetComponent<SpriteRenderer>().sprite.name;
			var (score, left) = (Score(), Remaining());
			Tap("powerup");
			Assert.Null(Find("powerup hint"));
			Effect(type, score, left);
			seen.Add(type);
		}
		Assert.Equal(3, seen.Count);

		// A doubling taken within five seconds of the end of the last one lasts its own five seconds.
		var twice = false;
		for (int i = 0; i < 50 && !twice; i++)
		{
			Load("Scenes/1");
			if (TakeDouble(100))
			{
				Wait(5.1f);
				// The first doubling's five seconds have passed; a second one must turn up within
				// 90 more taps.
				twice = TakeDouble(90);
			}
		}
		Assert.True(twice);
		// 4.5 s into the second doubling, its icon is still lit.
		Wait(4.5f);
		Assert.Equal(1, Color("double icon").a);
	}

	// Taps the red ball until a doubling shows on a ball, then takes it; a taken one waits off-screen.
	static bool TakeDouble(int taps)
	{
		for (int tap = 0; tap < taps; tap++)
		{
			var shown = Find("powerup");
			if (shown != null && shown.transform.position.y != 100 && shown.GetComponent<SpriteRenderer>().sprite.name == "double")
			{
				Tap("powerup");
				return true;
			}
			Tap(RedBall());
		}
		return false;
	}

	static void Effect(string type, int score, float left)
	{
		// Taking any kind of power-up lowers the score by one.
		Assert.Equal(score - 1, Score());
		if (type == "double")
		{
			Assert.Equal(1, Color("double icon").a);
			Tap(RedBall());
			// While doubled, a red tap takes off two, leaving the score three below where it
			// started; after 5.1 s the icon dims back to 0.39.
			Assert.Equal(score - 3, Score());
			Wait(5.1f);
			Assert.Equal(0.39f, Color("double icon").a);
		}
		else if (type == "plus 5 s")
		{
			// One frame of 0.05 s passes after the tap, so the added 5 s shows as 4.9 to 5 s more
			// than before.
			Assert.InRange(Remaining(), left + 4.9f, left + 5);
			Assert.Equal(1, Color("time icon").a);
			Wait(2.1f);
			Assert.Equal(0.39f, Color("time icon").a);
		}
		else
		{
			Assert.Equal(1, Color("slow icon").a);
			Wait(2);
			// After 2 s under the slow clock, less than 1.5 s has gone from the time left. The
			// icon is still lit at 2 s and dim again after 3.1 s.
			Assert.True(Remaining() > left - 1.5f);
			Wait(1.1f);
			Assert.Equal(0.39f, Color("slow icon").a);
		}
	}

	[Fact]
	public void ThePointerStandsBesideTheRedBallAndTheFollowerEasesAfterIt()
	{
		Load("Scenes/1");
		Wait(1);
		var pointer = Find("pointer").transform.position;
		var follower = Find("follower").transform.position;
		// A second after load, the follower has eased to within 0.01 of the pointer, counting the
		// x and y gaps together.
		Assert.InRange(Math.Abs(follower.x - pointer.x) + Math.Abs(follower.y - pointer.y), 0, 0.01f);
		var seen = new HashSet<string>();
		for (int tap = 0; tap < 100 && seen.Count < 4; tap++)
		{
			var ball = Find(RedBall()).transform.position;
			pointer = Find("pointer").transform.position;
			// The pointer stands exactly 0.9 left of the red ball, at the same height; the loop
			// taps until each ball has been red at least once.
			Assert.Equal((ball.x - 0.9f, ball.y), (pointer.x, pointer.y));
			seen.Add(RedBall());
			Tap(RedBall());
		}
		Assert.Equal(4, seen.Count);
	}

	[Fact]
	public void PauseStopsTimeUntilResumed()
	{
		Load("Scenes/1");
		Tap("pause");
		var left = Remaining();
		Wait(1);
		Assert.NotNull(Find("pause menu"));
		// While paused, the time left does not change; after resuming, a second takes almost a
		// full second off it.
		Assert.Equal(left, Remaining());
		Tap("resume");
		Wait(1);
		Assert.Null(Find("pause menu"));
		Assert.True(Remaining() < left - 0.9f);
		Escape();
		// Escape opens the pause menu and stops time, and a second Escape closes it and starts
		// time again.
		Assert.Equal((true, 0f), (Find("pause menu") != null, Time.timeScale));
		Escape();
		Assert.Equal((false, 1f), (Find("pause menu") != null, Time.timeScale));
		Tap("pause");
		Tap("menu");
		Assert.Equal("Scenes/0", Engine.Scene);
	}

	[Fact]
	public void EscapeAfterALossLeavesInsteadOfPausing()
	{
		Load("Scenes/1");
		Wait(10.1f);
		// Once the game is lost, Escape opens no pause menu; at game over, it leaves for the main
		// menu.
		Escape();
		Assert.Null(Find("pause menu"));
		Tap("skip");
		Escape();
		Assert.Equal("Scenes/0", Engine.Scene);
	}

	[Fact]
	public void FirstPlayTutorial()
	{
		Load("Scenes/1", ("First Play", 0));
		Assert.NotNull(Find("hint"));
		// On a first play the hint shows and the target is 5 instead of 3. Bringing the score to 0
		// brings up the tutorial screen with time stopped.
		Assert.Equal(5, Score());
		while (Score() > 0)
			Tap(RedBall());
		Wait(1);
		Assert.NotNull(Find("tutorial screen"));
		Assert.Equal(0, Time.timeScale);
		Tap("tutorial screen");
		// Tapping the screen swaps it for the next one and lets time run; the next stage then
		// comes without the hint.
		Assert.Equal((false, true, 1f), (Find("tutorial screen") != null, Find("next screen") != null, Time.timeScale));
		Wait(10);
		Assert.Equal("#2", Text("stage"));
		Assert.Null(Find("hint"));
	}

	[Fact]
	public void TheTimeLimitDropsEveryThirdStage()
	{
		Load("Scenes/1");
		for (int tap = 0; tap < 40; tap++)
			Tap(RedBall());
		var limits = new List<string>();
		for (int stage = 2; stage <= 6; stage++)
		{
			// Reads each limit at the first frame of the new stage, giving up after 400 frames,
			// which is 20 s.
			for (int i = 0; i < 400 && Text("stage") != "#" + stage; i++)
				Engine.Frame(Program.Step);
			limits.Add(Text("clock"));
		}
		// The limit is 10 s at stage 2, 9 s from stage 3 and 8 s at stage 6.
		Assert.Equal(new[] { "00:10", "00:09", "00:09", "00:09", "00:08" }, limits);
	}

	[Fact]
	public void MainMenu()
	{
		Load("Scenes/0", ("Highest stage1", 2), ("Highest stage2", 4), ("Life time score", 7), ("Life time negative score", 3));
		Tap("stats");
		// The best stage shows the higher of the two modes' values, 4. All taps is red taps plus
		// wrong taps: 7 + 3 = 10.
		Assert.Equal(new[] { "4", "7", "7", "3", "10" }, new[] { "best stage", "red taps", "red taps 2", "wrong taps", "all taps" }.Select(Text));
		Tap("close stats");
		Assert.Null(Find("stats panel"));
		Tap("credits");
		Assert.NotNull(Find("credits panel"));
		Tap("credits back");
		Assert.Null(Find("credits panel"));
		Tap("credits");
		// Escape also closes the credits.
		Escape();
		Assert.Null(Find("credits panel"));
		Tap("link");
		Tap("sound button");
		foreach (var line in new[] { "[animation] names: Credit- B", "[sound] home sound", "[open] https://example.com/", "[sound] button sound" })
			Assert.Contains(line, output.ToString());
		Assert.NotNull(Find("Music"));
		Tap("play");
		Wait(0.5f);
		Assert.Equal("Scenes/1", Engine.Scene);

		// With Game Music saved as 0, the menu has no active Music object.
		Load("Scenes/0", ("Game Music", 0));
		Assert.Null(Find("Music"));
	}

	[Fact]
	public void ModeOneOpensAtABestStageSumOfFive()
	{
		// Best stages of 2 + 2 = 4 keep mode 1 locked, and the tap leaves the menu in place. With
		// 3 + 2 = 5 the lock is gone and the tap opens Scenes/3.
		Load("Scenes/0", ("BStageM1", 2), ("BStageM2", 2));
		Tap("mode 1");
		Wait(0.5f);
		Assert.Equal(("Scenes/0", true), (Engine.Scene, Find("lock") != null));
		Load("Scenes/0", ("BStageM1", 3), ("BStageM2", 2));
		Assert.Null(Find("lock"));
		Tap("mode 1");
		Wait(0.5f);
		Assert.Equal("Scenes/3", Engine.Scene);
	}

	[Fact]
	public void SettingsSwitchesSaveAndTakeEffect()
	{
		Load("Scenes/2");
		foreach (var (name, key, value, x) in new[] { ("music", "Game Music", 0, 4.91f), ("sounds", "Game Sounds", 0, 4.91f), ("tutorial", "First Play", 0, 6.52f) })
		{
			Tap(name + " switch");
			// Each switch saves 0 for its key. The music and sound knobs move to 4.91 and their
			// switches turn grey at 0.48, while the tutorial knob stays at 6.52 with its switch at
			// 0.98.
			Assert.Equal((value, x, x == 4.91f ? 0.48f : 0.98f), (PlayerPrefs.GetInt(key, -1), Find(name + " knob").transform.position.x, Color(name + " switch").r));
		}
		// After the three taps, Show powerups is 0 too, and neither Music nor sound is active.
		Assert.Equal(0, PlayerPrefs.GetInt("Show powerups", -1));
		Assert.Equal((false, false), (Find("Music") != null, Find("sound") != null));
		Escape();
		Assert.Equal("Scenes/0", Engine.Scene);
	}

	[Fact]
	public void ResetAsksFirst()
	{
		Load("Scenes/2", ("Highest stage1", 3));
		Tap("reset switch");
		// The reset knob moves to 6.52 while the question shows. No puts the knob back at 4.86,
		// keeps the grey and keeps the saved best; yes clears the saves and returns to the menu.
		Assert.Equal((true, 6.52f), (Find("reset question") != null, Find("reset knob").transform.position.x));
		Tap("no");
		Assert.Equal((false, 4.86f, 0.48f), (Find("reset question") != null, Find("reset knob").transform.position.x, Color("reset switch").r));
		Assert.Equal(3, PlayerPrefs.GetInt("Highest stage1", 0));
		Tap("reset switch");
		Tap("yes");
		Assert.Equal((0, "Scenes/0"), (PlayerPrefs.GetInt("Highest stage1", 0), Engine.Scene));
	}
}
