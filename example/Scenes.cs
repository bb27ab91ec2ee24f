// The two scenes the scripts load by name, built in code as the Unity editor's scenes would hold
// them: objects, tags, children and inspector values, and no game logic.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Positions are set through transform.position after parenting, so x, y and z are world
	/// coordinates, not offsets from the parent. That is why the bat, the shoulder and each
	/// fielder's children repeat their owner's coordinates. A null tag leaves the object's default
	/// tag in place.
	/// </summary>
	static GameObject make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		if (tag != null) g.tag = tag;
		return g;
	}

	/// <summary>
	/// The Text sits on its own new object, named by the caller. An empty value is what Session's
	/// screen treats as nothing to print.
	/// </summary>
	static Text text(string name, GameObject parent, string value = "")
	{
		Text t = make(name, parent).AddComponent<Text>();
		t.text = value;
		return t;
	}

	// A button whose listener is wired in the scene.
	static Button button(string name, GameObject parent, Action onClick)
	{
		// Session.click finds buttons by these object names with GameObject.Find and invokes
		// onClick, so renaming a button here breaks the typed command that reaches it.
		Button b = make(name, parent).AddComponent<Button>();
		b.gameObject.AddComponent<RectTransform>();
		b.onClick.AddSceneListener(onClick);
		return b;
	}

	/// <summary>
	/// Center is relative to the object, and size is the full extent on each axis.
	/// </summary>
	static BoxCollider box(GameObject g, float cx, float cy, float cz, float sx, float sy, float sz, bool trigger = false)
	{
		BoxCollider c = g.AddComponent<BoxCollider>();
		c.center = new Vector3(cx, cy, cz);
		c.size = new Vector3(sx, sy, sz);
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>
	/// Gives an object a MeshRenderer, as the ball copies and the real and fake stumps each carry
	/// one.
	/// </summary>
	static GameObject rendered(string name, GameObject parent = null, string tag = null)
	{
		GameObject g = make(name, parent, tag: tag);
		g.AddComponent<MeshRenderer>();
		return g;
	}

	/// <summary>
	/// Length is in seconds: one by default, and sixty for the two music tracks.
	/// </summary>
	static AudioClip clip(string name, float length = 1f) => new AudioClip { name = name, length = length };

	/// <summary>
	/// Its length sizes MenuManger.cFlag, and it must match the fourteen rows of
	/// MenuManger.myTeams, since a team is picked by index into both.
	/// </summary>
	public static readonly string[] teams = { "SRI", "AUS", "BNG", "ENG", "IND", "PAK", "ZIM", "NZ", "AFG", "SA", "WS", "IRL", "HK", "HK" };

	public static void MainMenu()
	{
		GameObject canvas = make("MenuCanvas");
		MenuManger menu = canvas.AddComponent<MenuManger>();
		menu.cFlag = new Sprite[teams.Length];
		for (int i = 0; i < teams.Length; i++) menu.cFlag[i] = new Sprite { name = teams[i] + " flag" };
		menu.enemydress = new Material { name = "enemydress" };
		menu.enemykit = new Material { name = "enemykit" };

		menu.mainMenuPanel = make("MainMenuPanel", canvas);
		button("Quick", menu.mainMenuPanel, () => menu.btn_quickMatch());
		button("Beat", menu.mainMenuPanel, () => menu.btn_beatYourBest());
		button("Challenges", menu.mainMenuPanel, () => menu.btn_challanges());
		button("Daily", menu.mainMenuPanel, () => menu.btn_dailyBonus());

		menu.challangePanel = make("ChallangePanel", canvas);
		ChallangeMenuListiner challanges = menu.challangePanel.AddComponent<ChallangeMenuListiner>();
		challanges.coin = text("Coins", menu.challangePanel);
		challanges.scrollRect = make("ScrollRect", menu.challangePanel).AddComponent<RectTransform>();
		challanges.contentPanel = make("Content", challanges.scrollRect.gameObject).AddComponent<RectTransform>();
		// Ten buttons, one per entry of GameConstants.challangeTarget and challangeOver, named 1
		// to 10 so that the command "challenge 3" finds the third.
		challanges.Buttons = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			GameObject b = null;
			// b is declared before the call so that the click handler, which runs later, reads the
			// button object assigned here. Each pass gets its own b, so each button passes itself
			// to setNumber.
			b = button((i + 1).ToString(), challanges.contentPanel.gameObject, () => challanges.setNumber(b)).gameObject;
			// The buttons are stacked 100 units apart going down, so button 3 sits at y -200.
			b.transform.position = new Vector3(0, -100 * i, 0);
			// Label becomes child 0 and Lock becomes child 1. Session reads child 1's active flag
			// to print a challenge as locked or open, so this order must stay.
			text("Label", b, "Challenge " + (i + 1));
			make("Lock", b);
			challanges.Buttons[i] = b;
		}
		button("Back", menu.challangePanel, () => menu.btn_back());

		menu.dailyBonusPanel = make("DailyBonusPanel", canvas);
		DailyBonusListiner daily = menu.dailyBonusPanel.AddComponent<DailyBonusListiner>();
		daily.mycoins = text("Coins", menu.dailyBonusPanel);
		// Four rows of three animated images, with one claim button per row named 1 to 4. These
		// names repeat the challenge buttons' names; GameObject.Find skips inactive objects and
		// changeState shows one panel at a time, so a name resolves to the button on the shown
		// panel.
		daily.rows = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			daily.rows[i] = make("Row" + (i + 1), menu.dailyBonusPanel);
			for (int j = 0; j < 3; j++)
			{
				GameObject image = make("Image" + j, daily.rows[i]);
				image.AddComponent<Image>();
				image.AddComponent<Animator>();
			}
			GameObject claim = null;
			// claim is declared before the call for the same reason as b above, so btn_claim
			// receives the button that was clicked.
			claim = button((i + 1).ToString(), menu.dailyBonusPanel, () => daily.btn_claim(claim)).gameObject;
		}
		button("Back", menu.dailyBonusPanel, () => menu.btn_back());

		menu.alertPanel = make("AlertPanel", canvas);
		menu.alertPanel.AddComponent<AlertPanel>().myText = text("Message", menu.alertPanel);
		button("Back", menu.alertPanel, () => menu.btn_back());
		menu.unlockPanel = make("UnlockPanel", canvas);
		button("Back", menu.unlockPanel, () => menu.btn_back());
		menu.loadingPanel = make("LoadingPanel", canvas);
		menu.splashPanel = make("SplashPanel", canvas);
		menu.splashText = text("Runs", menu.splashPanel);

		// One panel serves both LOST and WIN. The scoreboard is its child, so the scoreboard shows
		// only while this panel does.
		menu.beatPanel = make("GameOverPanel", canvas);
		BeatPanel beat = menu.beatPanel.AddComponent<BeatPanel>();
		menu.beatPanel.AddComponent<NativeShareScript>();
		beat.flag = make("Flag", menu.beatPanel).AddComponent<Image>();
		beat.countryName = text("Country", menu.beatPanel);
		beat.score = text("Score", menu.beatPanel);
		beat.balls = text("Overs", menu.beatPanel);
		beat.hs = text("HighScore", menu.beatPanel);
		beat.Buttons = make("Buttons", menu.beatPanel);
		button("Restart", beat.Buttons, () => beat.onRestart());
		button("Home", beat.Buttons, () => beat.onHome());
		beat.shareButton = make("Share", beat.Buttons);
		beat.loadBar = make("LoadBar", menu.beatPanel).AddComponent<Image>();
		menu.ScoreBoardPanel = make("ScoreBoardPanel", menu.beatPanel);
		ScoreBoardMenu board = menu.ScoreBoardPanel.AddComponent<ScoreBoardMenu>();
		// Eleven rows match the eleven entries of ScoreBoardMenu, whose Update indexes entries by
		// row number.
		board.rows = new Text[11];
		for (int i = 0; i < 11; i++) board.rows[i] = text("Row" + (i + 1), menu.ScoreBoardPanel);

		make("UI", canvas, tag: "UI").AddComponent<AdController>();

		// The sound object is a separate root. Its three AudioSources are filled in the order bg,
		// effect, effect2.
		GameObject sound = make("SoundManager");
		SoundManager s = sound.AddComponent<SoundManager>();
		s.bgmusic = clip("bgmusic", 60);
		s.inGamebgmusic = clip("inGamebgmusic", 60);
		s.throwingeffect = clip("throwingeffect");
		s.hiteffect = clip("hiteffect");
		s.sixeffect = clip("sixeffect");
		s.sixeffect2 = clip("sixeffect2");
		s.sixeffect3 = clip("sixeffect3");
		s.catcheffect = clip("catcheffect");
		s.bowledeffect = clip("bowledeffect");
		s.bowledeffect2 = clip("bowledeffect2");
		s.throwEffect = clip("throwEffect");
		s.foureffect = clip("foureffect");
		s.foureffect2 = clip("foureffect2");
		s.cheerleadersound = clip("cheerleadersound");
		s.bg = sound.AddComponent<AudioSource>();
		s.effect = sound.AddComponent<AudioSource>();
		s.effect2 = sound.AddComponent<AudioSource>();
	}

	static Animator animator(GameObject g) => g.AddComponent<Animator>();

	public static void GamePlay()
	{
		GameObject manager = make("GameManager");
		GameManager gm = manager.AddComponent<GameManager>();
		gm.difficulty = 1;
		gm.fieldCam = make("FieldCam", manager);
		gm.bowlercam = make("BowlerCam", manager);
		gm.outcam = make("OutCam", manager);
		gm.UmpireCam = make("UmpireCam", manager);
		// Every camera but the main one starts inactive.
		foreach (GameObject cam in new[] { gm.fieldCam, gm.bowlercam, gm.outcam, gm.UmpireCam }) cam.SetActive(false);
		make("ReplayCam", tag: "fakecamera");

		GameObject hud = make("Hud");
		HudManager h = hud.AddComponent<HudManager>();
		h.fullHud = make("FullHud", hud);
		h.bating = text("Shot", h.fullHud);
		h.bowling = text("Delivery", h.fullHud);
		h.countryname = text("Country", hud);
		h.score = text("Score", hud);
		h.overs = text("Overs", hud);
		h.hitValue = text("HitValue", hud);
		h.tar = make("TargetBox", hud);
		h.target = text("Target", h.tar);
		h.hs = make("HighScore", hud);
		h.dess = make("Description", hud);
		h.play1 = text("Batter1", hud);
		// text adds no children, so each Striker marker becomes child 0 of its batter label, which
		// is the child HudManager and Session's striker line read.
		make("Striker", h.play1.gameObject);
		h.play2 = text("Batter2", hud);
		make("Striker", h.play2.gameObject);
		h.hinter = make("Hinter", hud).AddComponent<Slider>();
		h.flag = make("Flag", hud).AddComponent<Image>();
		h.bostButton = make("Boost", hud);
		h.bostButton.SetActive(false);
		// The tutorial object holds its Text directly and the Finish button as a child, so hiding
		// the object hides both.
		h.titorialText = make("TutorialText", hud);
		h.titorialText.AddComponent<Text>();
		button("Finish", h.titorialText, () => h.endtiroial());
		// These names are what the typed "shot" command clicks, as in "shot Pull". Play calls
		// startMatch.
		button("Play", hud, () => GameManager.instance.startMatch());
		button("Hit", h.fullHud, () => GameManager.instance.enableHit());
		button("Pull", h.fullHud, () => GameManager.instance.EnablePull());
		button("Sweep", h.fullHud, () => GameManager.instance.EnableSweap());
		button("Cover", h.fullHud, () => GameManager.instance.EnableCover());
		button("Cut", h.fullHud, () => GameManager.instance.EnableCut());
		button("Front", h.fullHud, () => GameManager.instance.EnableFront());
		make("FPS", hud).AddComponent<Text>().gameObject.AddComponent<FPSTest>();

		make("TitorialManager").AddComponent<TitorialManager>();

		CutManager cut = make("CutManager").AddComponent<CutManager>();
		cut.bowlerFourDip = make("BowlerFourDip", cut.gameObject);
		cut.bowlerSixDip = make("BowlerSixDip", cut.gameObject);
		cut.bowlerCelb = make("BowlerCelebration", cut.gameObject);
		cut.batCelb = make("BatsmanCelebration", cut.gameObject);
		// The cutscenes start hidden, and Session prints the name of the first one it finds
		// active.
		foreach (GameObject g in new[] { cut.bowlerFourDip, cut.bowlerSixDip, cut.bowlerCelb, cut.batCelb }) g.SetActive(false);

		GameObject slides = make("Slides");
		TutorialListiner tl = slides.AddComponent<TutorialListiner>();
		tl.t1 = make("Slide1", slides); tl.t2 = make("Slide2", slides); tl.t3 = make("Slide3", slides);
		tl.t4 = make("Slide4", slides); tl.t5 = make("Slide5", slides); tl.t6 = make("Slide6", slides);
		button("HowToPlay", hud, () => tl.refresh());
		button("Next", slides, () => tl.onNext());

		// The camera sits 5 units behind and 1 above the ball's start at (0, 2, 9), looking down
		// -z toward the stumps, so CameraFollow's Start records a (0, 1, 5) offset. LookAt starts
		// disabled, and ResetCam stores this pose in Awake.
		GameObject camera = make("Main Camera", null, 0, 3, 14);
		camera.transform.forward = new Vector3(0, 0, -1);
		camera.AddComponent<CameraFollow>();
		camera.AddComponent<CameraLookAt>().enabled = false;
		camera.AddComponent<ResetCam>();

		// The pitch runs along z: the bowler releases at z 9, the stumps stand at z -10.
		GameObject pitch = make("Pitch", tag: "pitch");
		// Centred at z -0.5 with a length of 22, the pitch spans z -11.5 to 10.5, covering the
		// release at 9 and the stumps at -10. Its top is at y 0.05.
		box(pitch, 0, 0.025f, -0.5f, 3, 0.05f, 22);
		GameObject ground = make("Ground", tag: "ground");
		// The ground's top is at y 0.
		box(ground, 0, -0.5f, 0, 400, 1, 400);
		// Four walls stand 90 units from the centre. Each is 181 long, spanning -90.5 to 90.5 so
		// the corners meet, and 100 high, from y 0 to 100 because the box centre is raised 50.
		foreach (var (x, z, sx, sz) in new[] { (0f, 90f, 181f, 1f), (0f, -90f, 181f, 1f), (90f, 0f, 1f, 181f), (-90f, 0f, 1f, 181f) })
			box(make("Boundary", null, x, 0, z, "boundary"), 0, 50, 0, sx, 100, sz);

		// The ball starts 2 units up at the release point z 9, with a 0.07 cube collider.
		GameObject ball = make("Ball", null, 0, 2, 9, "ball");
		Ball b = ball.AddComponent<Ball>();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<TrailRenderer>();
		ball.AddComponent<MeshRenderer>();
		box(ball, 0, 0, 0, 0.07f, 0.07f, 0.07f);
		b.fakeball = rendered("BowlerBall");
		b.keepball = rendered("KeeperBall");
		b.fieldBall = rendered("FieldBall");
		b.specialKeeper = make("SpecialKeeper", null, 0, 0, -12);
		// A trigger box 2 wide and 2 high sits at z -12, two units behind the stumps, and is
		// switched off at start.
		box(b.specialKeeper, 0, 1, 0, 2, 2, 1, true).enabled = false;

		// The batsman stands just in front of the stumps at z -9, and the bating animation fires
		// _move 0.15 seconds in.
		GameObject batman = make("Batsman", null, -0.3f, 0, -9, "batman");
		batman.AddComponent<Player>();
		animator(batman).AddEvent("bating", null, 0.15f, "_move");
		b.bat = make("Bat", batman, -0.5f, 0.5f, -8.6f);
		box(make("D_L_Shoulder_Jnt", batman, -1.0f, 1.25f, -9), 0, 0, 0, 0.6f, 0.5f, 0.4f);

		GameObject stamp = make("Stumps", null, 0, 0, -10, "stamp");
		Stamp st = stamp.AddComponent<Stamp>();
		animator(stamp);
		st.real = new[] { rendered("Stump1", stamp), rendered("Stump2", stamp), rendered("Stump3", stamp) };
		st.fake = new[] { rendered("StumpFake1", stamp), rendered("StumpFake2", stamp), rendered("StumpFake3", stamp) };

		GameObject bowler = make("Bowler", null, 0, 0, 11, "bowler");
		bowler.AddComponent<Bowler>();
		Animator ba = animator(bowler);
		// The throw animation fires throww at one second and _reset half a second later.
		ba.AddEvent("throw", null, 1.0f, "throww");
		ba.AddEvent("throw", null, 1.5f, "_reset");

		GameObject umpire = make("Umpire", null, 0, 0, 12, "Umpire");
		umpire.AddComponent<Umpire>();
		animator(umpire).AddEvent("action", null, 1.5f, "reset");

		// The keeper's trigger box is 5 wide and 3 high, 2.5 units behind the stumps.
		GameObject keeper = make("Keeper", null, 0, 0, -12.5f, "keeper");
		keeper.AddComponent<Keeper>();
		animator(keeper).AddEvent("action", 1, 1.0f, "reset");
		box(keeper, 0, 1.5f, 0, 5, 3, 1, true);

		// At y 0.06 the hint lies just above the pitch's top at 0.05. It carries five arrow
		// children.
		GameObject hint = make("Hint", null, 0, 0.06f, 0, "hint");
		hint.AddComponent<Hint>();
		for (int i = 1; i <= 5; i++) make("Arrow" + i, hint);

		make("Swipe", tag: "swipe").AddComponent<SwipeManager>();
		make("FielderManager", tag: "fielderManger").AddComponent<FielderManager>();
		// Each fielder gets a kinematic Rigidbody, so it moves only by code, and a 2 by 3 by 2
		// trigger around its body. Its Hands child, tagged six, has a wider 3 by 3 trigger
		// spanning y 2 to 3.
		foreach (var (name, x, z) in fielders)
		{
			GameObject f = make(name, null, x, 0, z, "fielder");
			f.AddComponent<Fielder>();
			animator(f).AddEvent("action", 1, 1.0f, "_reset");
			f.AddComponent<Rigidbody>().isKinematic = true;
			box(f, 0, 1.5f, 0, 2, 3, 2, true);
			make("Body", f, x, 0, z);
			box(make("Hands", f, x, 0, z, "six"), 0, 2.5f, 0, 3, 1, 3, true);
			make("Ball" + name, f, x, 1, z, "fakeball");
		}
	}

	// Where the fielders stand, x across and z along the pitch; the stumps are at (0, -10).
	public static readonly (string, float, float)[] fielders =
	{
		("LongOn", -25, 45), ("LongOff", 25, 45), ("MidWicket", -40, 0), ("Cover", 40, 5),
		("SquareLeg", -45, -20), ("Point", 45, -25), ("FineLeg", -30, -55), ("ThirdMan", 26, -79)
	};
}
