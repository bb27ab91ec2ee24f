// The Unity player's part: it loads MainMenu, steps frames, turns a user's typed commands into
// clicks and drags, and prints what the screen shows as it changes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Session
{
	/// <summary>
	/// Seconds per step. Fifty steps make a second, so settle's default 40 seconds is 2000 steps.
	/// </summary>
	public const float frame = 0.02f;
	// The swipe is made when the ball comes this near the stumps.
	public float reach = 6.5f;
	/// <summary>
	/// Every printed line. Do compares the count before and after settling to report that nothing
	/// changed.
	/// </summary>
	public List<string> lines = new List<string>();
	/// <summary>
	/// The last value seen for each screen line, so that a line prints only when it changes.
	/// </summary>
	Dictionary<string, string> shown = new Dictionary<string, string>();
	/// <summary>
	/// delivery counts throws as the ball enters the throww state, and decided takes its value when
	/// the user acts. settle stops for a ball in reach only while the two differ, so each ball
	/// halts play once.
	/// </summary>
	int delivery, decided;
	Ball.BallState lastState;

	/// <summary>
	/// The output hook is set before MainMenu loads so the first screen lines are captured, and the
	/// seed is set before any scene code draws random numbers.
	/// </summary>
	public Session(int seed, Action<string> echo = null)
	{
		Host.Reset();
		Host.output = line => { lines.Add(line); echo?.Invoke(line); };
		UnityEngine.Random.InitState(seed);
		Host.scenes["MainMenu"] = Scenes.MainMenu;
		Host.scenes["GamePlay"] = Scenes.GamePlay;
		Host.LoadLevel("MainMenu");
		settle();
	}

	/// <summary>
	/// This is null until GamePlay has loaded and the GameManager holds its ball script, which
	/// every game-side read here needs.
	/// </summary>
	static GameManager game => GameManager.instance != null && GameManager.instance.BallScript != null ? GameManager.instance : null;

	public void Step()
	{
		Host.Step(frame);
		if (game != null)
		{
			Ball.BallState s = game.BallScript.state;
			// A delivery is counted on the frame the state turns to throww, not on each frame it
			// stays there.
			if (s == Ball.BallState.throww && lastState != Ball.BallState.throww) delivery++;
			lastState = s;
		}
		var now = screen().ToList();
		foreach (var (name, value) in now)
		{
			// Null and empty values are stored but not printed.
			if (shown.TryGetValue(name, out string was) && was == value) continue;
			shown[name] = value;
			if (!string.IsNullOrEmpty(value)) Host.output(name + ": " + value);
		}
		// Lines that are no longer yielded are forgotten, so they print afresh when they come
		// back.
		foreach (string name in shown.Keys.Except(now.Select(p => p.Item1)).ToList())
			shown.Remove(name);
	}

	/// <summary>
	/// The ball's distance is compared with reach, 6.5 by default, and the swipe manager must be
	/// accepting a swipe.
	/// </summary>
	bool inReach => game != null && game.BallScript.state == Ball.BallState.throww && game.BallScript.distance < reach && game.swipeManager.canSwipe;

	// Runs frames until the user has something to do: a ball coming within reach, time held, or
	// nothing left going on.
	public void settle(float seconds = 40f)
	{
		int quiet = 0;
		// At 0.02 seconds a frame, 40 seconds is up to 2000 steps.
		for (int i = 0; i < seconds / frame; i++)
		{
			Step();
			// The first five frames always run before any stop is considered.
			if (i < 5) continue;
			// A timeScale of 0 means time is held; the tutorial's Finish button sets it back to 1.
			if (Time.timeScale == 0 || inReach && delivery != decided) return;
			bool moving = game != null && !game.BallScript.rb.isKinematic && game.BallScript.state != Ball.BallState.idle;
			// quiet counts frames in a row with no pending Host work and no ball in flight. The
			// eleventh such frame ends the settle.
			quiet = Host.pendingCount == 0 && !moving ? quiet + 1 : 0;
			if (quiet > 10) return;
		}
	}

	public void wait(float seconds)
	{
		// This runs the full time with no early stop, and Do returns after it without the
		// nothing-changed check.
		for (int i = 0; i < seconds / frame; i++) Step();
	}

	// A click on a button that is on screen.
	public bool click(string name)
	{
		Button b = GameObject.Find(name)?.GetComponent<Button>();
		if (b == null) { Host.output("(no " + name + " button on screen)"); return false; }
		b.onClick.Invoke();
		return true;
	}

	// Waits for the ball to come within reach, unless time is held or no ball is coming.
	void awaitBall()
	{
		if (Time.timeScale == 0) return;
		// This waits at most 10 seconds, which is 500 steps, while the ball is thrown but not yet
		// in reach.
		for (int i = 0; i < 10 / frame && game != null && game.BallScript.state == Ball.BallState.throww && !inReach; i++) Step();
	}

	public void swipe(float dx, float dy)
	{
		awaitBall();
		// Marks this ball as decided so settle will not stop for it again.
		decided = delivery;
		SwipeManager swipe = game.swipeManager;
		// The drag runs from screen point (1000, 500) to that point plus the offsets, so "swipe 0
		// 200" drags 200 straight up.
		Input.mousePosition = new Vector3(1000, 500, 0);
		swipe.swipeStart();
		Input.mousePosition = new Vector3(1000 + dx, 500 + dy, 0);
		swipe.endStart();
	}

	static readonly Dictionary<string, string> commands = new Dictionary<string, string>
	{
		["quick"] = "Quick", ["beat"] = "Beat", ["challenges"] = "Challenges", ["daily"] = "Daily", ["back"] = "Back",
		["play"] = "Play", ["slides"] = "HowToPlay", ["next"] = "Next", ["finish"] = "Finish", ["restart"] = "Restart", ["home"] = "Home",
	};

	public void Do(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string c = w[0].ToLowerInvariant();
		// Words are matched in lower case. challenge and claim click the button named by their
		// second word, shot waits for the ball before clicking its shot button, and leave marks
		// the ball decided without touching it.
		if (commands.TryGetValue(c, out string button)) click(button);
		else if ((c == "challenge" || c == "claim") && w.Length == 2) click(w[1]);
		else if (c == "swipe" && w.Length == 3 && game != null) swipe(float.Parse(w[1]), float.Parse(w[2]));
		else if (c == "shot" && w.Length == 2 && game != null) { awaitBall(); decided = delivery; click(w[1]); }
		else if (c == "leave") decided = delivery;
		else if (c == "wait" && w.Length == 2) { wait(float.Parse(w[1])); return; }
		else { Host.output("(unknown command: " + line.Trim() + ")"); return; }
		// Every action but wait then settles, and a settle that printed nothing reports so.
		int before = lines.Count;
		settle();
		if (lines.Count == before) Host.output("(nothing changed)");
	}

	/// <summary>
	/// Returns null for a missing or hidden object, so hidden panels print nothing.
	/// activeInHierarchy also counts children of hidden parents as hidden.
	/// </summary>
	static string on(GameObject g, string value) => g != null && g.activeInHierarchy ? value : null;

	// What a player sees: each line is printed when its value changes.
	IEnumerable<(string, string)> screen()
	{
		MenuManger m = MenuManger.instance;
		if (m != null)
		{
			yield return ("menu", m.state.ToString());
			yield return ("coins", GameConstants.getCoin().ToString());
			ChallangeMenuListiner cl = m.challangePanel.GetComponent<ChallangeMenuListiner>();
			// Child 1 of each challenge button is its Lock object, as Scenes built it.
			yield return ("challenges", on(m.challangePanel, string.Join(" ", cl.Buttons.Select(b => b.name + (b.transform.GetChild(1).gameObject.activeSelf ? ":locked" : ":open")))));
			yield return ("alert", on(m.alertPanel, m.alertPanel.GetComponent<AlertPanel>().myText.text));
			yield return ("unlock", on(m.unlockPanel, "unlock screen"));
			yield return ("daily bonus", on(m.dailyBonusPanel, "days claimed " + GameConstants.getDailyBonus()));
			yield return ("splash", on(m.splashPanel, m.splashText.text));
			BeatPanel bp = m.beatPanel.GetComponent<BeatPanel>();
			// Empty fields are dropped from the joined line.
			yield return ("game over", on(m.beatPanel, string.Join(", ", new[] { bp.countryName.text, bp.score.text, bp.balls.text, bp.hs.text }.Where(t => t != ""))));
			yield return ("game over buttons", on(bp.Buttons, "Restart Home"));
			yield return ("scoreboard", on(m.ScoreBoardPanel, string.Join("; ", m.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().rows.Select(r => r.text).Where(t => t != ""))));
		}
		HudManager h = HudManager.instance;
		if (game == null || h == null) yield break;
		yield return ("score", h.score.text);
		yield return ("overs", h.overs.text);
		yield return ("target", on(h.tar, h.target.text));
		yield return ("batters", h.play1.text + " | " + h.play2.text);
		// The batter whose child 0 Striker marker is active is the striker; otherwise the second
		// batter is named.
		yield return ("striker", h.play1.transform.GetChild(0).gameObject.activeSelf ? h.play1.text : h.play2.text);
		yield return ("delivery", h.bowling.text);
		yield return ("shot", h.bating.text);
		yield return ("hit", h.hitValue.text);
		yield return ("umpire", game.UmpireScript.state == Umpire.AnimState.idle ? null : game.UmpireScript.state.ToString());
		// A fielder in the catch state is named first. Failing that, the fielder the fielder
		// manager has selected is shown chasing.
		Fielder catcher = game.fMangerScript.fielders.Select(f => f.GetComponent<Fielder>()).FirstOrDefault(f => f.state == Fielder.AnimState.catchh);
		yield return ("fielder", catcher != null ? catcher.name + " catches" : game.fMangerScript.selected != null ? game.fMangerScript.selected.name + " chases" : null);
		yield return ("stumps", game.StampScript.isOut ? "broken" : null);
		// Only the first active cutscene's name is shown.
		yield return ("cutscene", new[] { CutManager.instance.bowlerFourDip, CutManager.instance.bowlerSixDip, CutManager.instance.bowlerCelb, CutManager.instance.batCelb }.FirstOrDefault(g => g.activeSelf)?.name);
		yield return ("tutorial", on(h.titorialText, h.titorialText.GetComponent<Text>().text));
		TutorialListiner tl = GameObject.Find("Slides")?.GetComponent<TutorialListiner>();
		yield return ("slide", tl == null ? null : new[] { tl.t1, tl.t2, tl.t3, tl.t4, tl.t5, tl.t6 }.FirstOrDefault(t => t.activeSelf)?.name);
	}
}
