// The host example: it does the engine's part that the scene files would do in Unity. It builds
// each scene that the scripts load, with the scripts of src/ and their fields set as the scene
// would, and plays frames through the engine stand-in on typed commands.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Seconds per frame before Time.timeScale is applied. Engine.Frame multiplies this by
	/// Time.timeScale, so at scale 1 twenty frames make one second of game time. At scale 0, frames
	/// still run Update but the clocks stand still.
	/// </summary>
	public const float Step = 0.05f;

	public static void Main()
	{
		// The builder must be set before the first Load, because Load calls it to create the
		// scene. The extra frame then runs Start on the active behaviours before the first screen
		// is printed.
		Engine.Builder = Build;
		Engine.Load("Scenes/0");
		Engine.Frame(Step);
		Show();
		string line;
		// Reading ends at end of input, when ReadLine gives null.
		while ((line = Console.ReadLine()) != null)
		{
			var scene = Engine.Scene;
			// Splitting into at most two parts keeps the rest of the line whole, so "tap credits
			// back" taps the object named "credits back".
			var words = line.Trim().Split(' ', 2);
			if (words[0] == "tap" && words.Length == 2)
			{
				// A name that is missing or inactive still costs a frame, the same as a hit.
				if (!Engine.Tap(words[1]))
					Console.WriteLine("nothing active is named " + words[1]);
				Engine.Frame(Step);
			}
			else if (words[0] == "esc")
			{
				// The Escape flag lasts one frame only: Frame clears it after Update, so
				// GetKeyDown sees it once.
				Engine.PressEscape();
				Engine.Frame(Step);
			}
			else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
			{
				// Plays about seconds / Step frames, so "wait 1" runs some twenty frames. A number
				// that fails to parse falls through to the help line.
				for (float t = 0; t < seconds; t += Step)
					Engine.Frame(Step);
			}
			else
			{
				Console.WriteLine("commands: tap NAME, esc, wait SECONDS");
				// An unknown command plays no frame and skips the redraw.
				continue;
			}
			// A new scene gets its first frame, so that what its Start and Update set shows.
			if (Engine.Scene != scene)
				Engine.Frame(Step);
			Show();
		}
	}

	// The screen: each object active in the hierarchy, with its text, or its sprite's colour and place.
	static void Show()
	{
		Console.WriteLine("== " + Engine.Scene);
		// Objects print in the order they were created, which is the order the builders below make
		// them in.
		foreach (var item in Engine.objects)
		{
			if (!item.activeInHierarchy)
				continue;
			var text = item.GetComponent<Text>();
			var sprite = item.GetComponent<SpriteRenderer>();
			var position = item.transform.position;
			// A text wins over a sprite, and an object with neither prints its name alone.
			// Invariant formatting keeps the decimal point a dot in any culture, and a renderer
			// with no sprite prints no sprite name.
			if (text != null)
				Console.WriteLine(item.name + ": " + text.text);
			else if (sprite != null)
				Console.WriteLine(FormattableString.Invariant($"{item.name} ({sprite.color.r:0.00}, {sprite.color.g:0.00}, {sprite.color.b:0.00}, {sprite.color.a:0.00}) {sprite.sprite?.name + " "}at ({position.x:0.00}, {position.y:0.00})"));
			else
				Console.WriteLine(item.name);
		}
	}

	/// <summary>
	/// Maps each scene path to its builder. Scenes/1 and Scenes/3 are the same game in modes 0 and
	/// 1, and any other path builds an empty scene.
	/// </summary>
	public static void Build(string scene)
	{
		if (scene == "Scenes/0")
			Menu();
		else if (scene == "Scenes/1")
			Game("1", 0);
		else if (scene == "Scenes/2")
			Settings();
		else if (scene == "Scenes/3")
			Game("3", 1);
	}

	/// <summary>
	/// The parent is set before SetActive so that the active state is judged within the hierarchy.
	/// Components are added only after this returns, so no OnEnable fires while building;
	/// Engine.Load sends it to the active behaviours once the builder ends.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var item = new GameObject(name);
		if (parent != null)
			item.transform.parent = parent.transform;
		item.SetActive(active);
		return item;
	}

	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
		Make(name, parent, active).AddComponent<T>();

	/// <summary>
	/// x and y are local, so a sprite made under a parent keeps its offset as the parent moves.
	/// Alpha is the only colour channel callers change here.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, GameObject parent = null, float alpha = 1)
	{
		var sprite = Add<SpriteRenderer>(name, parent);
		sprite.color = new Color(1, 1, 1, alpha);
		sprite.transform.localPosition = new Vector3(x, y, 0);
		return sprite.gameObject;
	}

	static void Menu()
	{
		// The same Music source and music setting pair opens each of the three scene builders.
		Add<AudioSource>("Music");
		Add<mutemusic>("music setting");
		// One fade object is shared by the play, mode 1 and settings buttons.
		var fade = Add<Animation>("fade").gameObject;
		var play = Add<loadscene>("play");
		play.scene = "1";
		play.fade = fade;
		var mode1 = Make("mode 1");
		var modes = mode1.AddComponent<Modesopen>();
		// The lock is a child of the mode 1 button, so it is active in the hierarchy only while
		// that button is.
		modes.lock1 = Make("lock", mode1);
		var modesclick = mode1.AddComponent<modesclick>();
		modesclick.modes = modes;
		modesclick.mode = 1;
		modesclick.fade = fade;
		var settings = Add<loadscene>("settings");
		settings.scene = "2";
		settings.fade = fade;

		// Made inactive, so the texts built under it are hidden along with it.
		var panel = Make("stats panel", active: false);
		// Stats sits on the button that stays shown, since its Start restores time at the menu's load.
		var stats = Add<Stats>("stats");
		stats.showhighestage = Add<Text>("best stage", panel);
		stats.showlifetimescore = Add<Text>("red taps", panel);
		stats.showlifetimescore2 = Add<Text>("red taps 2", panel);
		stats.showlifenegscore = Add<Text>("wrong taps", panel);
		stats.showballclicks = Add<Text>("all taps", panel);
		var open = stats.gameObject.AddComponent<SetActive>();
		open.x = panel;
		open.y = true;
		// The closing button is built like the opening one, but leaves y at its default.
		var close = Add<SetActive>("close stats", panel);
		close.x = panel;

		var credits = Make("credits panel", active: false);
		var names = Add<Animation>("names", credits).gameObject;
		var title = Add<Animation>("title", credits).gameObject;
		var designer = Add<Animation>("designer", credits).gameObject;
		var opencredits = Add<creditsbutton>("credits");
		var closecredits = Add<creditsbutton>("credits back", credits);
		closecredits.Back = 1;
		foreach (var button in new[] { opencredits, closecredits })
			(button.credits, button.names, button.Anim1, button.Designer) = (credits, names, title, designer);
		var homesound = Add<soundhome>("credits sound", credits);
		homesound.go = 1;
		homesound.defs = Add<AudioSource>("home sound").gameObject;
		Add<Openlink>("link").link = "https://example.com/";
		Add<Playmusic>("sound button").other = Add<AudioSource>("button sound").gameObject;
	}

	static void Game(string scene, int mode)
	{
		Add<AudioSource>("Music");
		Add<mutemusic>("music setting");
		var balls = new GameObject[4];
		var shadows = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Mode 0 sets the balls in a row at y 0 with x = i * 4 - 6, giving -6, -2, 2 and 6.
			// Mode 1 sets them in a column at x -8, with y 6, 2, -2 and -6.
			balls[i] = mode == 0 ? Sprite("ball" + (i + 1), i * 4 - 6, 0) : Sprite("ball" + (i + 1), -8, 6 - i * 4);
			// Each shadow is a child of its ball, 0.2 right and 0.2 down, so its printed place
			// moves with the ball.
			shadows[i] = Sprite("shadow" + (i + 1), 0.2f, -0.2f, balls[i]);
		}
		var colours = Add<ChangingColor>("colours");
		(colours.ball1, colours.ball2, colours.ball3, colours.ball4) = (balls[0], balls[1], balls[2], balls[3]);
		(colours.sh1, colours.sh2, colours.sh3, colours.sh4) = (shadows[0], shadows[1], shadows[2], shadows[3]);
		var positions = Add<ChangingPossitions>("positions");
		(positions.ball1, positions.ball2, positions.ball3, positions.ball4) = (balls[0], balls[1], balls[2], balls[3]);
		positions.mode = mode;

		var score = Add<Score>("score");
		score.Scoretext = score.gameObject.AddComponent<Text>();
		score.stageScore = 3;
		var stages = Add<Stages>("stage");
		stages.stageshow = stages.gameObject.AddComponent<Text>();
		stages.gameObject.AddComponent<AudioSource>();
		stages.Stage = 1;
		stages.mode = mode;
		// Score and Stages point at each other, and both of the stage's score fields get the same
		// Score.
		stages.Score = stages.Stagescore = score;
		score.Stage = stages;
		var clock = Add<timecontrol>("clock");
		clock.timeshow = clock.gameObject.AddComponent<Text>();
		// time2 = 10 makes the first stage's clock read 00:10; the tests count the time left as
		// time2 - time1.
		clock.time2 = 10;
		stages.time = clock;

		// The power-up starts hidden and has a SpriteRenderer of its own. Its three sprites are
		// blank and known only by name, which is how the tests tell the kinds apart.
		var powerup = Add<PowerUps>("powerup", active: false);
		powerup.gameObject.AddComponent<SpriteRenderer>();
		powerup.Sprite = new[] { new Sprite("double"), new Sprite("plus 5 s"), new Sprite("slow clock") };
		(powerup.ball1, powerup.ball2, powerup.ball3, powerup.ball4) = (balls[0], balls[1], balls[2], balls[3]);
		powerup.Score = score;
		powerup.TimeControl = clock;
		// The three icons sit dimmed at alpha 0.39 in a row across the top, at y 11.
		powerup.go1 = Sprite("double icon", -4, 11, alpha: 0.39f);
		powerup.go2 = Sprite("time icon", 0, 11, alpha: 0.39f);
		powerup.go3 = Sprite("slow icon", 4, 11, alpha: 0.39f);
		powerup.tutorialsg = Make("powerup tip", active: false);
		var hint = Add<Powerupstutorial>("powerup hint", active: false);
		hint.Powerups = powerup.gameObject;
		hint.Textt = Make("powerup hint text", hint.gameObject);
		hint.tutorialscreen = powerup.tutorialsg;
		// The hint and the tutorial screen both hold powerup.tutorialsg, so one object serves as
		// the power-up tip for both.
		powerup.tutorial1 = hint.gameObject;

		var refresh = Add<Refresher>("refresh");
		refresh.time1 = clock;
		refresh.ChangeC = colours;
		refresh.ChangeP = positions;
		refresh.rScore = score;
		refresh.powerups2 = powerup.gameObject;
		refresh.stages = stages.gameObject;
		// One Refresher is shared by the stages, the power-up and every ball.
		stages.Refresh = powerup.Refresh = refresh;

		var reds = Add<AudioSource>("red sound").gameObject;
		var others = Add<AudioSource>("wrong sound").gameObject;
		Add<mutesounds>("red sound setting").sound = reds;
		Add<mutesounds>("wrong sound setting").sound = others;
		foreach (var ball in balls)
		{
			// Each ball gets its own tap handler, but all four share one Score, Refresher, clock,
			// power-up and pair of sounds.
			var tap = ball.AddComponent<clkingontheball>();
			tap.Score = score;
			tap.Refresh = refresh;
			tap.powerup2 = powerup.gameObject;
			tap.powerup3 = powerup;
			tap.TimeControl = clock;
			tap.reds = reds;
			tap.others = others;
		}

		var hearts = Add<hearts>("hearts");
		hearts.Score = score;
		hearts.heart = Add<Animation>("heart1").gameObject;
		hearts.heart2 = Add<Animation>("heart2").gameObject;
		hearts.heart3 = Add<Animation>("heart3").gameObject;
		var pointer = Sprite("pointer", 0, 0);
		// The pointer's loc fields get the same four balls as its ball fields.
		var pointing = pointer.AddComponent<Pointer>();
		(pointing.ball1, pointing.ball2, pointing.ball3, pointing.ball4) = (balls[0], balls[1], balls[2], balls[3]);
		(pointing.loc1, pointing.loc2, pointing.loc3, pointing.loc4) = (balls[0], balls[1], balls[2], balls[3]);
		// The follower eases after the pointer's transform rather than after a ball.
		Sprite("follower", 0, 0).AddComponent<SmoothFollow>().target = pointer.transform;

		var tutorial = Add<Tutorial>("tutorial");
		tutorial.Score = score;
		tutorial.Stage = stages;
		tutorial.ae = Make("hint", active: false);
		var screen = Add<TutScreen2>("tutorial screen", active: false);
		tutorial.Scren3 = screen.gameObject;
		screen.Screen = screen.gameObject;
		screen.Screen2 = Make("next screen", active: false);
		screen.Screen3PU = powerup.tutorialsg;
		(screen.go1, screen.go2, screen.go3) = (powerup.go1, powerup.go2, powerup.go3);

		var pausemenu = Make("pause menu", active: false);
		// The three Pause components differ only in back: it stays at its default on the pause
		// button, is 1 on resume and is 2 on menu. The last two sit inside the hidden pause menu.
		Add<Pause>("pause").Pausemenu = pausemenu;
		var resume = Add<Pause>("resume", pausemenu);
		(resume.back, resume.Pausemenu) = (1, pausemenu);
		Add<Pause>("menu", pausemenu).back = 2;
		Add<back>("back").pause = pausemenu;

		var fade = Add<Animation>("fade").gameObject;
		// Both screens start hidden; the skip button, the stages and the refresher each hold the
		// same two objects.
		var adscreen = Make("ad screen", active: false);
		var gameover = Make("game over", active: false);
		Add<Watchad>("watch", adscreen);
		var skip = Add<loadscene>("skip", adscreen);
		skip.gameover = true;
		(skip.AdScreen, skip.GameoverScreen, skip.timee) = (adscreen, gameover, clock);
		(stages.adscreen, stages.GameOverScreen, refresh.Adscreen, refresh.GameOverScreen) = (adscreen, gameover, adscreen, gameover);

		var show = gameover.AddComponent<Gameovershow>();
		show.stage = stages;
		show.currentstage = Add<Text>("this stage", gameover);
		show.beststage = Add<Text>("best stage", gameover);
		var message = Add<Randomtext>("message", gameover);
		message.gameover = message.gameObject.AddComponent<Text>();
		// Eight numbered placeholder messages fill the game-over texts, and the three faces start
		// hidden under the game-over screen.
		message.texts = new string[8];
		for (int i = 0; i < 8; i++)
			message.texts[i] = "message " + (i + 1);
		message.LaughFace = Make("laugh face", gameover, false);
		message.EyesUp = Make("eyes up face", gameover, false);
		message.SadFace = Make("sad face", gameover, false);
		var stagestats = Add<Stagestats>("stats", gameover);
		stagestats.stats = Make("stats panel", gameover, false);
		stagestats.clicked = Add<Text>("taps", stagestats.stats);
		stagestats.redc = Add<Text>("red taps", stagestats.stats);
		stagestats.wrongc = Add<Text>("wrong taps", stagestats.stats);
		stagestats.timeplay = Add<Text>("seconds", stagestats.stats);
		// Restart reloads the scene it was built for, by number, and menu goes to scene 0; both
		// share the fade made above.
		var restart = Add<Restart>("restart", gameover);
		(restart.scene, restart.fade) = (scene, fade);
		var menu = Add<Restart>("menu", gameover);
		(menu.scene, menu.fade) = ("0", fade);
	}

	static void Settings()
	{
		Add<AudioSource>("Music");
		Add<mutemusic>("music setting");
		// Settings adds a sound setting beside the music one, tied to a sound source of its own.
		Add<mutesounds>("sound setting").sound = Add<AudioSource>("sound").gameObject;
		var music = Add<SwitcherGM>("music switch");
		(music.button, music.switcher) = (music.gameObject, Sprite("music knob", 6.52f, 4));
		music.gameObject.AddComponent<SpriteRenderer>();
		var sounds = Add<SwitcherGS>("sounds switch");
		(sounds.button, sounds.switcher) = (sounds.gameObject, Sprite("sounds knob", 6.52f, 1));
		sounds.gameObject.AddComponent<SpriteRenderer>();
		var tutorial = Add<Switchtutorial>("tutorial switch");
		(tutorial.button, tutorial.switcher) = (tutorial.gameObject, Sprite("tutorial knob", 6.52f, -2));
		tutorial.gameObject.AddComponent<SpriteRenderer>();
		var reset = Add<Switcherreset>("reset switch");
		(reset.button, reset.switcher) = (reset.gameObject, Sprite("reset knob", 4.86f, -5));
		// Only the reset switch starts grey, at 0.48, with its knob at 4.86; its question starts
		// hidden.
		reset.gameObject.AddComponent<SpriteRenderer>().color = new Color(0.48f, 0.48f, 0.48f);
		reset.reset = Make("reset question", active: false);
		var yes = Add<reset>("yes", reset.reset);
		(yes.yes, yes.Hide, yes.Switcherreset) = (1, reset.reset, reset);
		var no = Add<reset>("no", reset.reset);
		(no.no, no.Hide, no.Switcherreset) = (1, reset.reset, reset);
		var back = Add<back>("back");
		back.mainmenu = 1;
		// In this scene, back's pause field holds a fade object rather than a pause menu, with
		// mainmenu set to 1.
		back.pause = Add<Animation>("fade").gameObject;
	}
}
