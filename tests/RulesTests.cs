/*
 * Checks rules the game manager applies during a match: how a shot is rated against the delivery
 * type, how a swipe's movement picks the shot, where the target comes from, which batter comes in
 * after a wicket, and how the splash and the result panels interact. Each test opens a quick
 * match, then sets fields on gm, ball and menu directly and calls the rule methods instead of
 * playing out whole deliveries.
 */
using UnityEngine;
using Xunit;
using static Play;
using A = Player.AnimState;
using C = Ball.BallHitCase;
using P = Ball.BallThrowPower;

public class RulesTests
{
	[Fact]
	public void each_delivery_rates_the_shots_played_at_it()
	{
		Session s = quick(2, P.ZERO);
		// Each row gives a delivery type, the shot played at it and the rating expected; a full
		// toss met with a pull stays RESET.
		var table = new (P, A, C)[]
		{
			(P.ZERO, A.hock, C.BEST), (P.ZERO, A.sweep, C.GOOD), (P.ZERO, A.drive, C.AVG), (P.ZERO, A.uper, C.WORSE), (P.ZERO, A.cover, C.BAD),
			(P.ONE, A.sweep, C.GOOD), (P.ONE, A.reverse, C.WORSE), (P.TWO, A.cover, C.GOOD), (P.TWO, A.flick, C.WORSE), (P.TWO, A.drive, C.BAD),
			(P.THREE, A.cut, C.BEST), (P.THREE, A.pull, C.WORSE), (P.YORKER, A.flick, C.BEST), (P.YORKER, A.straight, C.GOOD), (P.YORKER, A.pull, C.WORSE),
			(P.BOUNCER, A.uper, C.BEST), (P.BOUNCER, A.pull, C.WORSE), (P.GOODLENGTH, A.drive, C.GOOD), (P.GOODLENGTH, A.sweep, C.BAD),
			(P.LEGSPIN, A.cover, C.BEST), (P.LEGSPIN, A.hock, C.GOOD), (P.OFFSPIN, A.drive, C.BEST), (P.OFFSPIN, A.cover, C.BAD),
			(P.FLIPPER, A.helicoptor, C.BEST), (P.FLIPPER, A.sweep, C.GOOD), (P.FLIPPER, A.cut, C.WORSE), (P.FULLTOSS, A.pull, C.RESET),
		};
		foreach (var (power, shot, rating) in table)
		{
			ball.powerState = power;
			// Resetting the rating first means a rating left from an earlier row can never pass.
			ball.casee = C.RESET;
			gm.Case_Macanizm(shot);
			Assert.True(rating == ball.casee, power + " " + shot + ": " + ball.casee);
		}
		// During the sweep lesson, a pull at a THREE delivery rates BEST, where the table rates it
		// WORSE.
		TitorialManager.instance.state = TitorialManager.TitiralState.SWEEP;
		ball.powerState = P.THREE;
		gm.Case_Macanizm(A.pull);
		Assert.Equal(C.BEST, ball.casee);
	}

	[Fact]
	public void the_swipe_picks_the_shot_by_its_thresholds()
	{
		Session s = quick(2, P.ZERO);
		// The rows sit on the thresholds: a dx of 100 is still straight and 101 is a pull; at dx
		// 800, a dy of 100 gives hock and 101 gives sweep.
		var table = new (float, float, string)[]
		{
			(100, 0, "straight"), (0, -100, "straight"), (101, 0, "pull"), (799, 100, "sweep"), (799, 99, "pull"), (800, 100, "hock"), (800, 101, "sweep"),
			(-300, 0, "cover"), (0, 300, "reverse"), (0, -300, "flick"), (200, -150, "drive"), (-200, 150, "uper"), (-200, -150, "cut"),
		};
		foreach (var (dx, dy, shot) in table)
		{
			gm.swipeManager.canSwipe = true;
			s.swipe(dx, dy);
			Assert.True(shot == HudManager.instance.bating.text, dx + "," + dy + ": " + HudManager.instance.bating.text);
		}
		// A WIDE makes any swipe a leave, and a YORKER turns the flick swipe into a helicoptor.
		ball.powerState = P.WIDE;
		s.swipe(300, 0);
		Assert.Equal("leave", HudManager.instance.bating.text);
		ball.powerState = P.YORKER;
		s.swipe(0, -300);
		Assert.Equal("helicoptor", HudManager.instance.bating.text);
		// With swiping turned off, a swipe leaves the last shot text in place.
		gm.swipeManager.canSwipe = false;
		s.swipe(-300, 0);
		Assert.Equal("helicoptor", HudManager.instance.bating.text);
	}

	[Fact]
	public void the_target_comes_from_the_tutorial_the_difficulty_or_the_challenge()
	{
		Session s = new Session(3);
		s.Do("quick");
		// Before the tutorial is done, the target is 100 over 20 overs.
		Assert.Equal((100, 20), (gm.target, gm.maxOver));
		GameConstants.saveTiturial(1);
		// Difficulty adds 15, 10 or 5 to a base drawn from 14, 16 or 18, so difficulty 2 gives 24,
		// 26 or 28.
		foreach (var (difficulty, bonus) in new[] { (1, 15), (2, 10), (3, 5) })
		{
			PlayerPrefs.SetInt("Difficulty", difficulty);
			for (int i = 0; i < 20; i++)
			{
				gm.setHudScore();
				Assert.Contains(gm.target - bonus, new[] { 14, 16, 18 });
			}
		}
		// A challenge overrides both: index 9 sets 72 over 6 overs and shows 72 on the HUD.
		menu.inChallange = true;
		menu.challangeno = 9;
		gm.setHudScore();
		Assert.Equal((72, 6), (gm.target, gm.maxOver));
		Assert.Equal("72", HudManager.instance.target.text);
	}

	[Fact]
	public void each_wicket_sends_in_the_next_batter_past_the_one_not_out()
	{
		Session s = quick(2, P.ZERO);
		ScoreBoardMenu board = menu.ScoreBoardPanel.GetComponent<ScoreBoardMenu>();
		gm.current = 1;
		// When the batter at index 1 is out, index 2 comes in.
		gm.UpdateScore(0);
		Assert.Equal((0, 2), (gm.player1index, gm.player2index));
		Assert.Equal(1, board.entries[1].status);
		gm.current = 0;
		// When the batter at index 0 is out next, the new batter is index 3, shown as "Batter 4",
		// because index 2 is still in.
		gm.UpdateScore(0);
		Assert.Equal((3, 2), (gm.player1index, gm.player2index));
		Assert.Equal(1, board.entries[0].status);
		Assert.Equal(0, board.entries[2].status);
		Assert.StartsWith("Batter 4 0(0) | Batter 3", HudManager.instance.play1.text + " | " + HudManager.instance.play2.text);
	}

	[Fact]
	public void the_splash_and_a_result_do_not_take_over_one_another()
	{
		Session s = quick(2, P.ZERO);
		gm.showSplash(1);
		Assert.Equal(MenuManger.MenuState.SPLASH, menu.state);
		// A result reached during a splash survives the splash's two seconds.
		menu.changeState(MenuManger.MenuState.LOST);
		s.wait(2);
		Assert.Equal(MenuManger.MenuState.LOST, menu.state);
		gm.showSplash(4);
		// Once LOST is set, later requests for HUD or WIN change nothing, and the splash panel
		// stays hidden.
		menu.changeState(MenuManger.MenuState.HUD);
		menu.changeState(MenuManger.MenuState.WIN);
		Assert.Equal(MenuManger.MenuState.LOST, menu.state);
		Assert.False(menu.splashPanel.activeSelf);
		Assert.Equal(20, GameConstants.getCoin());
		// Starting a match does not by itself set the bowler throwing.
		gm.startMatch();
		Assert.False(gm.BowlerScript.isThrowing);
	}
}
