/*
 * Runs a single-batsman cricket match as a scene-wide singleton. Start finds the scene objects by
 * tag, caches their components and sets the target and over limit through setHudScore. Each
 * delivery runs startMatch, which resets the scene in readyBowler and calls BowlerScript.DoThrow,
 * then throwBall launches the ball and opens swiping. The Enable* methods and playBatsMan decide
 * from BallScript.distance and the tutorial state whether a stroke can connect, and Case_Macanizm
 * grades the stroke against the delivery type into BallScript.casee. UpdateScore, addBall,
 * justball and playOut keep runs, balls, overs, wickets and the two batsman slots, and they drive
 * the win and loss states through MenuManger and GameConstants.
 */
using UnityEngine;
//singleton class
public class GameManager : MonoBehaviour {
	//singleton 
	public static GameManager instance = null;
	/// <summary>
	/// These component references stay null until Start fills them from tagged objects, so
	/// readyBowler, throwBall, playOut and the Enable* methods must not run before Start.
	/// </summary>
	[HideInInspector]
	public Ball BallScript;
	[HideInInspector]
	public Stamp StampScript;
	[HideInInspector]
	public Player BatScript;
	[HideInInspector]
	public Bowler BowlerScript;
	[HideInInspector]
	public Umpire UmpireScript;
	[HideInInspector]
	public Keeper KeeperScript;
	[HideInInspector]
	public Hint HintScript;
	[HideInInspector]
	public FielderManager fMangerScript;
	[HideInInspector]
	public SwipeManager swipeManager;

	/// <summary>
	/// Added to the upper distance bound of every Enable* window except enableHit; for example, a
	/// difficulty of 1 turns the pull window into 1.2 &lt; distance &lt; 10.
	/// </summary>
	public float difficulty;

	//for setting game object
	public GameObject batman;
	public GameObject bowler;
	public GameObject ball;
	public GameObject stamp;
	public GameObject Camera;
	public GameObject umpire;
	public GameObject keeper;
	public GameObject hint;
	public GameObject fielderManager;
	public GameObject UmpireCam;
	public GameObject swipe;

	public GameObject fieldCam;
	public GameObject bowlercam;
	/// <summary>
	/// Start fills fakeballs and fakecamera from the "fakeball" and "fakecamera" tags, and
	/// hideAllFake deactivates everything in them.
	/// </summary>
	[HideInInspector]
	public GameObject[] fakeballs;
	[HideInInspector]
	public GameObject[] fakecamera;
	public GameObject outcam;

	/// <summary>
	/// Set to true in Start and again at every readyBowler.
	/// </summary>
	public bool testing;
	//validate bools
	public bool isOut ;

	/// <summary>
	/// overno and ballno make up the over display "overno.ballno(maxOver)"; ballno wraps from 6
	/// back to 0 and raises overno.
	/// </summary>
	public int overno;
	/// <summary>
	/// Starts at -1, but setHudScore prints the over state before it zeroes the counters, so the
	/// first of Start's two calls shows "0.-1(maxOver)" and the second shows "0.0(maxOver)".
	/// </summary>
	public int ballno = -1;
	/// <summary>
	/// Set in setHudScore: 20 in tutorial mode, GameConstants.getOver() in normal mode, or the
	/// challenge table value; the match ends once overno reaches it.
	/// </summary>
	public int maxOver;
	public int score;
	/// <summary>
	/// Reset to 0 at the start of every throwBall.
	/// </summary>
	public int option;
	/// <summary>
	/// Wicket count, raised only by playOut; at 10, addBall and justball treat the innings as over.
	/// </summary>
	public int wiketno;
	/// <summary>
	/// player1score and player1ball hold the runs and balls of the batsman at player1index;
	/// UpdateScore(0) zeroes them when that slot is dismissed.
	/// </summary>
	public int player1score;
	public int player2score = 0;
	/// <summary>
	/// Cleared when the target is reached; after that startMatch, throwBall and readyBowler do
	/// nothing.
	/// </summary>
	public bool isGameRunning = true;

	/// <summary>
	/// Set to true in Start.
	/// </summary>
	public bool inTraining = true;

	public int player1ball = 0;
	/// <summary>
	/// Which slot is on strike: 0 for player1index, 1 for player2index. swapPlayer toggles it, and
	/// addBall and UpdateScore use it to credit balls and runs.
	/// </summary>
	public int current;
	public int player2ball = 0;

	/// <summary>
	/// Holds the last splash value: -1 after readyBowler, 0 after playOut, otherwise the runs
	/// passed to showSplash. UpdateScore only sees 3 here when showSplash(3) already ran during the
	/// same delivery.
	/// </summary>
	public int showScore;

	/// <summary>
	/// Row indexes into MenuManger.myTeams and the ScoreBoardMenu entries. A dismissed slot moves
	/// past the other slot's index, so with 0 and 1, a dismissal of slot 1 gives 2, and a later
	/// dismissal of slot 2 gives 3.
	/// </summary>
	public int player1index = 0;
	public int player2index = 1;


	/// <summary>
	/// Runs needed; UpdateScore records a win once score reaches it, except in inBeat mode.
	/// </summary>
	public int target ;
	/// <summary>
	/// Copy of the striker's index taken at each throwBall.
	/// </summary>
	public int currenti;
	/// <summary>
	/// Set to 1 in Start.
	/// </summary>
	public int trainingno = 1;


	/// <summary>
	/// Indexed by GameConstants.getMySelectedTeam() for the HUD country label, so valid team ids
	/// are 0 to 13.
	/// </summary>
	public string[] cNames = new string[14]{ "SRI", "AUS",  "BNG", "ENG", "IND", "PAK", "ZIM", "NZ", "AFG", "SA", "WS", "IRL", "HK", "HK" };



	void Awake ()
	{
		//setting singleton class 
		if (instance == null)
		{
			// The first instance claims the static slot; any later GameManager destroys its whole
			// game object, so instance.X and X refer to the same object in the surviving manager.
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(gameObject);    
		}
	}


	//GameManger Start from here
	public void Start ()
	{
		//for deactive all unity editor ball object 
		fakeballs = GameObject.FindGameObjectsWithTag("fakeball");
		fakecamera = GameObject.FindGameObjectsWithTag("fakecamera");
		// Hides everything found above; FindGameObjectsWithTag returns an empty array rather than
		// null when nothing matches, so this loop is skipped on an empty scene.
		hideAllFake();
		setHudScore();
		HudManager.instance.doTitorial();
		HudManager.instance.fullHud.SetActive(true);
		// Second call so the over display reads "0.0" after the first call has zeroed ballno from
		// -1.
		setHudScore();
		isGameRunning = true;

		inTraining = true;
		trainingno = 1;

		//for setting gameobject
		batman = GameObject.FindGameObjectWithTag("batman");
		// FindGameObjectWithTag returns null when no active object carries the tag, and the
		// GetComponent calls below would then throw, so every tag here must exist in the scene.
		stamp = GameObject.FindGameObjectWithTag("stamp");
		ball = GameObject.FindGameObjectWithTag("ball");
		bowler = GameObject.FindGameObjectWithTag("bowler");
		umpire = GameObject.FindGameObjectWithTag("Umpire");
		keeper = GameObject.FindGameObjectWithTag("keeper");
		hint = GameObject.FindGameObjectWithTag("hint");
		swipe = GameObject.FindGameObjectWithTag("swipe");
		fielderManager = GameObject.FindGameObjectWithTag("fielderManger");
		Camera = GameObject.Find("Main Camera");

		//getting componenet of gameobject
		BallScript = ball.GetComponent<Ball>();
		// These lookups must follow the tag searches above, because each one dereferences the
		// object found there.
		StampScript = stamp.GetComponent<Stamp>();
		BatScript = batman.GetComponent<Player>();
		BowlerScript = bowler.GetComponent<Bowler>();
		UmpireScript = umpire.GetComponent<Umpire>();
		KeeperScript = keeper.GetComponent<Keeper>();
		HintScript = hint.GetComponent<Hint>();
		swipeManager = swipe.GetComponent<SwipeManager>();
		MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().refreshAllEntry();
		fMangerScript = fielderManager.GetComponent<FielderManager>();

		// inBeat mode shows the hs and dess HUD objects and hides tar; every other mode does the
		// reverse.
		if (MenuManger.instance.inBeat)
		{
			HudManager.instance.tar.SetActive(false);
			HudManager.instance.hs.SetActive(true);
			HudManager.instance.dess.SetActive(true);
		}
		else
		{
			HudManager.instance.tar.SetActive(true);
			HudManager.instance.hs.SetActive(false);
			HudManager.instance.dess.SetActive(false);
		}

		// In inBeat mode the opposing team must differ from the player's team, so the enemy id is
		// moved forward and wraps back to 0 once it is 7 or more: both teams 3 gives enemy 4, and
		// both teams 7 gives enemy 0. The enemy kit textures are then reloaded for the new id.
		if (MenuManger.instance.inBeat && GameConstants.getEnemySelectedTeam() == GameConstants.getMySelectedTeam())
		{
			if (GameConstants.getEnemySelectedTeam() < 7)
			{
				GameConstants.saveEnemySelectedTeam(GameConstants.getEnemySelectedTeam() + 1);
			}
			else
			{
				GameConstants.saveEnemySelectedTeam(0);
			}
            
			// Resources.Load returns null for a missing path, and the "as Texture2D" cast keeps it
			// null, so a missing kit leaves the material without a texture instead of throwing.
			MenuManger.instance.enemydress.mainTexture = UnityEngine.Resources.Load("kits/" + GameConstants.getEnemySelectedTeam()) as Texture2D;
			MenuManger.instance.enemykit.mainTexture = UnityEngine.Resources.Load("kits/0" + GameConstants.getEnemySelectedTeam()) as Texture2D;
		}
		HudManager.instance.titorialText.SetActive(false);
		SoundManager.instance.playsound(SoundManager.instance.bg, SoundManager.instance.inGamebgmusic, 0.3f);
		instance.testing = true;
	}

	//for setting hud  score
	public void setHudScore ()
	{
		// Tutorial mode (getTiturial() == 0) uses a fixed target of 100 runs over 20 overs.
		if (GameConstants.getTiturial() == 0)
		{
			target = 100;
			maxOver = 20;
			HudManager.instance.target.text =  target + string.Empty;
			HudManager.instance.countryname.text = cNames [GameConstants.getMySelectedTeam ()];
			HudManager.instance.updateCFlag (GameConstants.getMySelectedTeam());
		}
		else
		{
			if (!MenuManger.instance.inChallange && !MenuManger.instance.inBeat)
			{
				// Random.Range with ints excludes its maximum, so the multiplier is 7, 8 or 9 runs
				// per over. The bonus is 15, 10 or 5 for difficulty 1, 2 or 3, and nothing for any
				// other value. For example, 5 overs, multiplier 8 and difficulty 2 give 40 + 10 =
				// 50.
				target = Random.Range(7, 10) * GameConstants.getOver();
				if (GameConstants.getDifficulty() == 1)
				{
					target = target + 15;
				}
				else if (GameConstants.getDifficulty() == 2)
				{
					target = target + 10;
				}
				else if (GameConstants.getDifficulty() == 3)
				{
					target = target + 5;
				}
				HudManager.instance.target.text = target + string.Empty;
				maxOver = GameConstants.getOver();

				HudManager.instance.countryname.text = instance.cNames [GameConstants.getMySelectedTeam ()];
				HudManager.instance.updateCFlag(GameConstants.getMySelectedTeam());

			}
			else if (MenuManger.instance.inBeat)
			{

				HudManager.instance.countryname.text = instance.cNames [GameConstants.getMySelectedTeam ()];
				HudManager.instance.updateCFlag(GameConstants.getMySelectedTeam());
			}
			else
			{
				HudManager.instance.countryname.text = instance.cNames [GameConstants.getMySelectedTeam ()];
				HudManager.instance.updateCFlag(GameConstants.getMySelectedTeam());
				// Challenge mode reads both the target and the over limit from GameConstants
				// tables at MenuManger.challangeno.
				target = GameConstants.challangeTarget[MenuManger.instance.challangeno];
				HudManager.instance.target.text = target + string.Empty;
				maxOver = GameConstants.challangeOver[MenuManger.instance.challangeno];
			}
		}
		// Child 0 of each batsman label marks the striker; slot 1 is marked here to match current
		// = 0 set below.
		HudManager.instance.play1.transform.GetChild(0).gameObject.SetActive(true);
		HudManager.instance.play2.transform.GetChild(0).gameObject.SetActive(false);
		HudManager.instance.sethitValue(0);

		current = 0;
		HudManager.instance.play1.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player1index] + " " + player1score + "(" + player1ball + ")";
		HudManager.instance.play2.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player2index] + " " + player2score + "(" + player2ball + ")";
		HudManager.instance.setOverState(overno + "." + ballno + "(" + maxOver + ")");
		// Only score, overno and ballno are reset; wiketno, the batsman scores and the batsman
		// indexes keep their values.
		score = overno = ballno = 0;
		HudManager.instance.score.text = score + "/" + wiketno;
	}

	/// <summary>
	/// Ignored once the menu is in LOST or WIN, so scoring after the result cannot replace the
	/// result screen with a splash.
	/// </summary>
	public void showSplash(int score)
	{
		if (MenuManger.instance.state != MenuManger.MenuState.LOST && MenuManger.instance.state != MenuManger.MenuState.WIN)
		{
			showScore = score;
			MenuManger.instance.changeState(MenuManger.MenuState.SPLASH);
		}
	}

	//now for player when move after one wicket 
	public void justball ()
	{
		// Counts a delivery without crediting the striker; UpdateScore calls it after a dismissal
		// has already added the ball to the scoreboard entry. For example, ballno 5 and overno 2
		// become 0 and 3, and strike swaps.
		ballno = ballno + 1;

		//now for setting ball and over

		if (ballno >= 6)
		{
			ballno = 0;
			overno = overno + 1;
			swapPlayer();
		}
		// A loss is recorded only outside inBeat mode and only when the score is still below the
		// target. This also closes the cut scenes, which addBall does not do.
		if (overno >= maxOver || wiketno >= 10)
		{
			if (!MenuManger.instance.inBeat && instance.score < instance.target)
			{
				GameConstants.saveMatchLose(GameConstants.getMatchLose() + 1);
				CutManager.instance.closeAllCUt();
				MenuManger.instance.changeState(MenuManger.MenuState.LOST);
			}
		}

		HudManager.instance.setOverState(overno + "." + ballno + "(" + maxOver + ")");
	}

	//now for add oneball
	public void addBall ()
	{
		// Credits the ball to the striker before the over rollover, so the sixth ball goes to the
		// batsman who faced it.
		ballno = ballno + 1;

		if (current == 0)
		{
			MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player1index].nOfballs++;
			player1ball = player1ball + 1;
		}
		else
		{
			MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player2index].nOfballs++;
			player2ball = player2ball + 1;
		}
		// The over state is shown before the rollover below, so after the sixth ball of over 2 the
		// HUD reads "2.6(maxOver)" while the counters already hold 3.0.
		HudManager.instance.setOverState(overno + "." + ballno + "(" + maxOver + ")");
		HudManager.instance.play1.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player1index] + " " + player1score + "(" + player1ball + ")";
		HudManager.instance.play2.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player2index] + " " + player2score + "(" + player2ball + ")";
		if (ballno >= 6)
		{
			ballno = 0;

			overno = overno + 1;
			swapPlayer();
		}
		// Same end-of-innings check as justball: overs used up or 10 wickets, outside inBeat mode,
		// with the score below the target.
		if (overno >= maxOver || wiketno >= 10)
		{
			if (!MenuManger.instance.inBeat && instance.score < instance.target)
			{
				GameConstants.saveMatchLose(GameConstants.getMatchLose() + 1);
				MenuManger.instance.changeState(MenuManger.MenuState.LOST);
			}
		}
	}

	//now for swap player after one over 
	public void swapPlayer ()
	{
		// Toggles current between 0 and 1 and moves the striker marker (child 0) between the two
		// labels.
		if (current == 0)
		{
			current = 1;
			HudManager.instance.play1.transform.GetChild(0).gameObject.SetActive(false);
			HudManager.instance.play2.transform.GetChild(0).gameObject.SetActive(true);
		}
		else
		{
			current = 0;
			HudManager.instance.play1.transform.GetChild(0).gameObject.SetActive(true);
			HudManager.instance.play2.transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	//update hud score
	public void UpdateScore (int n)
	{
		// n is the runs from a delivery. n == 0 is handled as a dismissal, n == 1 swaps strike,
		// and 4 and 6 raise the saved boundary counters.
		score = score + n;
		if (n == 4)
		{
			GameConstants.saveFour(GameConstants.getFour() + 1);
		}
		if (n == 6)
		{
			GameConstants.saveSix(GameConstants.getSix() + 1);
		}
		if (n != 0)
		{
			// If a splash of 3 was already shown this delivery, 3 is kept instead of n.
			if (showScore == 3)
			{
				Debug.Log("Widess");
				showSplash(3);
			}
			else
			{
				showSplash(n);
			}
			if (current == 0)
			{
				player1score = player1score + n;
				MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player1index].score += n;
			}
			else
			{
				MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player2index].score += n;
				player2score = player2score + n;
			}
		}
		HudManager.instance.score.text = score + "/" + wiketno;
		HudManager.instance.play1.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player1index] + " " + player1score + "(" + player1ball + ")";
		HudManager.instance.play2.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player2index] + " " + player2score + "(" + player2ball + ")";
		// A single changes ends, so the other slot faces next.
		if (n == 1)
		{
			swapPlayer();
		}
		// The wicket count itself is raised in playOut. Here the striker's figures are cleared,
		// the scoreboard entry gets the ball and status 1, and the slot moves to an index above
		// the other slot's.
		if (n == 0)
		{
			CutManager.instance.doBowlerCelb();

			if (current == 0)
			{
				player1score = 0;
				player1ball = 0;
				MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player1index].nOfballs++;
				MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player1index].status = 1;
				player1index = player1index + 1;
				while (player1index <= player2index)
				{
					player1index = player1index + 1;
				}

			}
			if (current == 1)
			{
				player2score = 0;
				player2ball = 0;
				MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player2index].nOfballs++;
				MenuManger.instance.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[player2index].status = 1;
				player2index = player2index + 1;
				while (player2index <= player1index)
				{
					player2index = player2index + 1;
				}
			}
			// justball advances the ball count and may end the innings.
			justball();
			// The labels are refreshed for the new batsman only while fewer than 10 wickets have
			// fallen.
			if (wiketno < 10)
			{
				HudManager.instance.play1.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player1index] + " " + player1score + "(" + player1ball + ")";
				HudManager.instance.play2.text = MenuManger.instance.myTeams[GameConstants.getMySelectedTeam(), player2index] + " " + player2score + "(" + player2ball + ")";
			}

		}
		// Checked after every call, including a dismissal. Reaching the target saves the win (and
		// a challenge completion in challenge mode) and clears isGameRunning, which stops further
		// deliveries.
		if (score >= target && !MenuManger.instance.inBeat)
		{
			if (MenuManger.instance.inChallange)
			{
				GameConstants.saveChallange(GameConstants.getChallange() + 1);
			}
			GameConstants.saveMatchWin(GameConstants.getMatchWin() + 1);
			isGameRunning = false;
			CutManager.instance.doBatCelb();
		}
		if (MenuManger.instance.inBeat)
		{
			//now for save beat
			if (score > GameConstants.getBest())
			{
				GameConstants.saveBest(score);
			}
		}
	}

	/// <summary>
	/// Expects fakeballs and fakecamera to be filled by Start; a null array throws here.
	/// </summary>
	public void hideAllFake ()
	{
        foreach (GameObject x in fakeballs)
		{
			x.SetActive(false);
		}
        foreach (GameObject x in fakecamera)
		{
			x.SetActive(false);
		}
	}

	/// <summary>
	/// Each delivery starts here: cut scenes are closed, readyBowler resets the scene, and only
	/// then does the bowler throw. Nothing happens once isGameRunning is false.
	/// </summary>
	public void startMatch ()
	{
		//provide match start and end game 
		if (isGameRunning)
		{
			CutManager.instance.closeAllCUt();
			instance.readyBowler();//for reset all user state like camera ,fielder etc
			instance.BowlerScript.DoThrow();//now bowler throw ball
		}
	}

	/// <summary>
	/// Stops input and hitting, switches to the out camera, idles the ball and counts the wicket.
	/// The stump animation plays only when the stamp object still exists, and the keeper plays its
	/// catch animation.
	/// </summary>
	public void playOut()
	{
		Debug.Log("out");

		showScore = 0;

		swipeManager.canSwipe = false;
		outcam.SetActive(true);
		BallScript.hitEnable = false;
		instance.isOut = true;
		instance.BallScript.state = Ball.BallState.idle;
		instance.wiketno = instance.wiketno + 1;

		if (stamp)
		{
			stamp.GetComponent<Stamp>().playOutAnimation();
		}

		KeeperScript.playAnimation(Keeper.AnimState.catchh);
	}

	//for bowler throw ball as per selected type
	public void throwBall()
	{
		// currenti is updated even when the match has ended, because this assignment comes before
		// the isGameRunning check.
		option = 0;

		if (current == 0)
		{
			currenti = player1index;
		}
		else
		{
			currenti = player2index;
		}

		if (isGameRunning)
		{
			// Hides the bowler camera, shows the ball, resets the stumps and then throws.
			bowlercam.SetActive(false);
			BallScript.show();
			stamp.GetComponent<Stamp>().resetStamp();
			if (BallScript)
			{
				BallScript.throwBall();
			}

			// Swiping is allowed only when the tutorial is done or not played (NONE). During the
			// tutorial other steps control input.
			if (TitorialManager.instance.state == TitorialManager.TitiralState.DONE || TitorialManager.instance.state == TitorialManager.TitiralState.NONE)
			{
				swipeManager.canSwipe = true;
			}
		}
	}


	//for reset all ball state if boundry and miss
	public void readyBowler()
	{
		// Per-delivery reset, skipped once the match is over. showScore is set to -1 so a splash
		// of 3 from the last delivery is not carried into UpdateScore.
		if (isGameRunning)
		{
			instance.testing = true;
			isOut = false;
			showScore = -1;

			KeeperScript.resetPosition();
			HudManager.instance.sethitValue(0);
			fMangerScript.resetAllFielders();
			BallScript.free = false;
			// getOffset must run before HintScript.move, which reads the offset it produces.
			BallScript.getOffset();
			HintScript.move(BallScript.offset);
			HintScript.moveable = false;
			keeper.GetComponent<BoxCollider>().enabled = true;

			outcam.SetActive(false);
			BallScript.Hide();
			BallScript.reset();
			StampScript.resetStamp();
			BatScript._reset();

			instance.fMangerScript.selected = null;
			// The main camera stops following and looking at the ball, and ResetCam moves it back;
			// the camera is looked up by name each time instead of through the cached Camera
			// field.
			GameObject.Find("Main Camera").GetComponent<CameraFollow>().enabled = false;
			GameObject.Find("Main Camera").GetComponent<CameraLookAt>().enabled = false;
			GameObject.Find("Main Camera").GetComponent<ResetCam>().enabled = true;
			GameObject.Find("Main Camera").GetComponent<ResetCam>().reset();
		}
	}

	/// <summary>
	/// Same as startMatch.
	/// </summary>
	public void activeBowler()
	{
		startMatch();
	}

	public void automaticThrow()
	{
	}

	/// <summary>
	/// Calls BallScript.showfieldBall.
	/// </summary>
	public void automaticThroww()
	{
		BallScript.showfieldBall();
	}

	public void enableHit()
	{
		// In the TAP tutorial step, time scale returns to 1 and the hit is always allowed.
		// Otherwise the hit is allowed only for 1 < distance < 5, with no difficulty term. The
		// straight animation plays in both cases when batman exists.
		if (TitorialManager.instance.state == TitorialManager.TitiralState.TAP)
		{
			Time.timeScale = 1.0f;
			BallScript.hitEnable = true;
		}
		else
		{
			if (ball && BallScript.distance > 1.0f && BallScript.distance < 5.0f)
			{
				BallScript.hitEnable = true;
			}
			else
			{
				BallScript.hitEnable = false;
			}
		}
		if (batman)
		{
			BatScript.playAnimation(Player.AnimState.straight);
		}
	}

	public void EnablePull()
	{
		// In the PULL tutorial step the hit is allowed with no animation played here. Outside it,
		// the pull animation plays either way, and hitEnable depends on 1.2 < distance < 9 +
		// difficulty.
		if (TitorialManager.instance.state == TitorialManager.TitiralState.PULL)
		{
			Time.timeScale = 1.0f;
			BallScript.hitEnable = true;
		}
		else
		{
			if (ball && BallScript.distance > 1.2 && BallScript.distance < (9.0f + instance.difficulty))
			{
				//for selecting plush play animation 
				BatScript.playAnimation(Player.AnimState.pull);
				BallScript.hitEnable = true;
			}
			else
			{
				//for selecting plush play animation 
				BatScript.playAnimation(Player.AnimState.pull);
				BallScript.hitEnable = false;
			}
		}
	}

	public void EnableSweap()
	{
		// The sweep window is 1.2 < distance < 9 + difficulty; the sweep animation plays in every
		// branch when batman exists.
		if (TitorialManager.instance.state == TitorialManager.TitiralState.SWEEP)
		{
			Time.timeScale = 1.0f;
			BallScript.hitEnable = true;
		}
		else
		{
			if (ball && BallScript.distance > 1.2 && BallScript.distance < (9.0f + instance.difficulty))
			{
				BallScript.hitEnable = true;
			}
			else
			{
				BallScript.hitEnable = false;
			}
		}
		if (batman)
		{
			BatScript.playAnimation(Player.AnimState.sweep);
		}
	}

	public void EnableCover()
	{
		// In the COVER tutorial step no animation is played here.
		if (TitorialManager.instance.state == TitorialManager.TitiralState.COVER)
		{
			Time.timeScale = 1.0f;
			BallScript.hitEnable = true;
		}
		else
		{
			// The window is 1.2 < distance < 8 + difficulty. Inside it, distance below 5 plays
			// reverse and otherwise cover; outside it, cover plays without a hit. With difficulty
			// 2: distance 4 gives reverse with a hit, 7 gives cover with a hit, and 11 gives cover
			// with no hit.
			if (ball && BallScript.distance > 1.2 && BallScript.distance < (8.0f + instance.difficulty))
			{
				if (BallScript.distance < 5.0f)
				{
					BatScript.playAnimation(Player.AnimState.reverse);
				}
				else
				{
					BatScript.playAnimation(Player.AnimState.cover);
				}
				BallScript.hitEnable = true;
			}
			else
			{
				BallScript.hitEnable = false;
				BatScript.playAnimation(Player.AnimState.cover);
			}
		}
	}

	public void EnableCut()
	{
		// The cut window is 1.2 < distance < 8 + difficulty; the cut animation plays in every
		// branch when batman exists.
		if (TitorialManager.instance.state == TitorialManager.TitiralState.CUT)
		{
			Time.timeScale = 1.0f;
			BallScript.hitEnable = true;
		}
		else
		{
			if (ball && BallScript.distance > 1.2 && BallScript.distance < (8.0f + instance.difficulty))
			{
				BallScript.hitEnable = true;
			}
			else
			{
				BallScript.hitEnable = false;
			}
		}
		if (batman)
		{
			BatScript.playAnimation(Player.AnimState.cut);
		}
	}

	public void EnableFront()
	{
		// The front window is the widest, 1.2 < distance < 10 + difficulty; the front animation
		// plays in every branch when batman exists.
		if (TitorialManager.instance.state == TitorialManager.TitiralState.DRIVE)
		{
			Time.timeScale = 1.0f;
			BallScript.hitEnable = true;
		}
		else
		{
			if (ball && BallScript.distance > 1.2 && BallScript.distance < (10.0f + instance.difficulty))
			{
				BallScript.hitEnable = true;
			}
			else
			{
				BallScript.hitEnable = false;
			}
		}
		if (batman)
		{
			BatScript.playAnimation(Player.AnimState.front);
		}
	}

	//for handel bat collision with ball and swipe batsman as per animation if titorial not done
	public void playBatsMan(Player.AnimState target)
	{
		// During a tutorial step, only the stroke that step expects is played: hock for PULL,
		// sweep for SWEEP, uper (played as cover) for COVER, cut for CUT and drive for DRIVE. Any
		// other swipe does nothing. This block and the next need disjoint tutorial states, so at
		// most one of them runs.
		if ((TitorialManager.instance.state == TitorialManager.TitiralState.PULL && target == Player.AnimState.hock) || (TitorialManager.instance.state == TitorialManager.TitiralState.SWEEP && target == Player.AnimState.sweep) || (TitorialManager.instance.state == TitorialManager.TitiralState.COVER && target == Player.AnimState.uper) || (TitorialManager.instance.state == TitorialManager.TitiralState.CUT && target == Player.AnimState.cut) || (TitorialManager.instance.state == TitorialManager.TitiralState.DRIVE && target == Player.AnimState.drive))
		{
			if (target == Player.AnimState.uper)
			{
				target = Player.AnimState.cover;
			}
			swipeManager.canSwipe = false;
			Time.timeScale = 1.0f;
			BatScript.playAnimation(target);
		}
		//Else play as per selection
		if (TitorialManager.instance.state == TitorialManager.TitiralState.NONE || TitorialManager.instance.state == TitorialManager.TitiralState.DONE)
		{
			// With the tutorial done or skipped, a flick against a yorker or full toss becomes
			// helicoptor before grading.
			if (target == Player.AnimState.flick)
			{
				if (BallScript.powerState == Ball.BallThrowPower.YORKER || BallScript.powerState == Ball.BallThrowPower.FULLTOSS)
				{
					target = Player.AnimState.helicoptor;
				}
			}
			// A wide is always left alone. The else covers only the Case_Macanizm call, so
			// playAnimation below runs for wides and graded strokes alike.
			if (BallScript.powerState == Ball.BallThrowPower.WIDE)
			{
				target = Player.AnimState.leave;
			}
			else
			Case_Macanizm(target);
			BatScript.playAnimation(target);
		}
	}

	//for all stroke cases
	public void Case_Macanizm(Player.AnimState target)
	{

		// During any tutorial step every stroke grades BEST. Outside the tutorial, at most one
		// powerState block below matches. A delivery type with no block, such as FULLTOSS, leaves
		// casee at its previous value.
		if (TitorialManager.instance.state != TitorialManager.TitiralState.NONE && TitorialManager.instance.state != TitorialManager.TitiralState.DONE)
		{
			BallScript.casee = Ball.BallHitCase.BEST;
		}
		else
		{
			//for all type of case if ball is speed 0
			if (BallScript.powerState == Ball.BallThrowPower.ZERO)
			{

				// Against ZERO: pull or hock is BEST, helicoptor, flick, cut or sweep is GOOD,
				// straight or drive is AVG, reverse or uper is WORSE, and anything else is BAD.
				if (target == Player.AnimState.pull || target == Player.AnimState.hock)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.helicoptor || target == Player.AnimState.flick || target == Player.AnimState.cut || target == Player.AnimState.sweep)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else if (target == Player.AnimState.straight || target == Player.AnimState.drive)
				{
					BallScript.casee = Ball.BallHitCase.AVG;
				}
				else if (target == Player.AnimState.reverse || target == Player.AnimState.uper)
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.BAD;
				}

			}

			//for all type of case if ball is speed 1
			if (BallScript.powerState == Ball.BallThrowPower.ONE)
			{

				// The first matching branch wins, so sweep grades GOOD here and its listing under
				// WORSE is never reached.
				if (target == Player.AnimState.pull || target == Player.AnimState.hock)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.helicoptor || target == Player.AnimState.flick || target == Player.AnimState.cut || target == Player.AnimState.sweep)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else if (target == Player.AnimState.straight || target == Player.AnimState.drive)
				{
					BallScript.casee = Ball.BallHitCase.AVG;
				}
				else if (target == Player.AnimState.reverse || target == Player.AnimState.uper || target == Player.AnimState.sweep)
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.BAD;
				}
			}

			//for all type of case if ball is speed 2
			if (BallScript.powerState == Ball.BallThrowPower.TWO)
			{

				// Against TWO, sweep and the other earlier listings also follow first-match order:
				// sweep is GOOD, and flick or helicoptor fall to WORSE.
				if (target == Player.AnimState.pull || target == Player.AnimState.hock)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.cut || target == Player.AnimState.cover || target == Player.AnimState.sweep)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else if (target == Player.AnimState.straight)
				{
					BallScript.casee = Ball.BallHitCase.AVG;
				}
				else if (target == Player.AnimState.reverse || target == Player.AnimState.uper || target == Player.AnimState.sweep || target == Player.AnimState.flick || target == Player.AnimState.helicoptor)
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.BAD;
				}
			}

			//for all type of case if ball is speed 3
			if (BallScript.powerState == Ball.BallThrowPower.THREE)
			{

				// Against THREE, only cover, cut or sweep grade BEST; every other stroke is WORSE
				// and none is BAD.
				if (target == Player.AnimState.cover || target == Player.AnimState.cut || target == Player.AnimState.sweep)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}

			}

			//for all type of case if ball is speed 4
			if (BallScript.powerState == Ball.BallThrowPower.YORKER)
			{

				// Against YORKER, reverse, helicoptor or flick is BEST; flick normally arrives
				// here as helicoptor after playBatsMan's conversion.
				if (target == Player.AnimState.reverse || target == Player.AnimState.helicoptor || target == Player.AnimState.flick)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.straight)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
			}

			//for all type of case if ball is speed 5
			if (BallScript.powerState == Ball.BallThrowPower.BOUNCER)
			{

				// Against BOUNCER, only uper grades BEST; everything else is WORSE.
				if (target == Player.AnimState.uper)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}

			}

			//for all type of case if ball is speed 6
			if (BallScript.powerState == Ball.BallThrowPower.GOODLENGTH)
			{

				// Against GOODLENGTH, pull or hock is BEST, and cut, cover, flick, helicoptor or
				// drive is GOOD.
				if (target == Player.AnimState.pull || target == Player.AnimState.hock)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.cut || target == Player.AnimState.cover || target == Player.AnimState.flick || target == Player.AnimState.helicoptor || target == Player.AnimState.drive)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else if (target == Player.AnimState.straight)
				{
					BallScript.casee = Ball.BallHitCase.AVG;
				}
				else if (target == Player.AnimState.reverse || target == Player.AnimState.uper)
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.BAD;
				}
			}

			//for all type of case if ball is speed 7
			if (BallScript.powerState == Ball.BallThrowPower.LEGSPIN)
			{

				// Against LEGSPIN, pull, cut or cover is BEST, while hock drops to GOOD.
				if (target == Player.AnimState.pull || target == Player.AnimState.cut || target == Player.AnimState.cover)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.hock)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else if (target == Player.AnimState.straight)
				{
					BallScript.casee = Ball.BallHitCase.AVG;
				}
				else if (target == Player.AnimState.reverse || target == Player.AnimState.uper || target == Player.AnimState.sweep || target == Player.AnimState.flick || target == Player.AnimState.helicoptor || target == Player.AnimState.drive)
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.BAD;
				}
			}

			//for all type of case if ball is speed 8
			if (BallScript.powerState == Ball.BallThrowPower.OFFSPIN)
			{

				// Against OFFSPIN, drive joins pull and hock as BEST.
				if (target == Player.AnimState.pull || target == Player.AnimState.hock || target == Player.AnimState.drive)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.helicoptor || target == Player.AnimState.flick || target == Player.AnimState.cut)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else if (target == Player.AnimState.straight)
				{
					BallScript.casee = Ball.BallHitCase.AVG;
				}
				else if (target == Player.AnimState.reverse || target == Player.AnimState.uper || target == Player.AnimState.sweep)
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.BAD;
				}
			}

			//for all type of case if ball is speed 9
			if (BallScript.powerState == Ball.BallThrowPower.FLIPPER)
			{

				// Against FLIPPER, flick or helicoptor is BEST, and sweep is GOOD because that
				// branch comes before WORSE.
				if (target == Player.AnimState.flick || target == Player.AnimState.helicoptor)
				{
					BallScript.casee = Ball.BallHitCase.BEST;
				}
				else if (target == Player.AnimState.drive || target == Player.AnimState.reverse || target == Player.AnimState.sweep)
				{
					BallScript.casee = Ball.BallHitCase.GOOD;
				}
				else if (target == Player.AnimState.straight)
				{
					BallScript.casee = Ball.BallHitCase.AVG;
				}
				else if (target == Player.AnimState.pull || target == Player.AnimState.uper || target == Player.AnimState.sweep || target == Player.AnimState.hock || target == Player.AnimState.cover || target == Player.AnimState.cut)
				{
					BallScript.casee = Ball.BallHitCase.WORSE;
				}
				else
				{
					BallScript.casee = Ball.BallHitCase.BAD;
				}
			}

		}
	}

	private void Update()
	{
	}
}
