/*
 * Plays single deliveries and checks how each one is scored. Each test uses quick with a seed that
 * fixes the first delivery (seed 1 gives TWO, seed 2 ZERO, seed 5 ONE) or uses bowl to force one.
 * It then checks the log lines captured by after, the counters on GameManager and GameConstants,
 * and that the ball is back in the throww state, ready for the next delivery.
 */
using UnityEngine;
using Xunit;
using static Play;
using P = Ball.BallThrowPower;

public class ScoringTests
{
	[Fact]
	public void a_four_scores_through_the_bowlers_dip_and_the_next_ball_comes()
	{
		Session s = quick(1, P.TWO);
		// A cover swipe at a TWO delivery, rated GOOD, carries to the boundary for four.
		var seen = after(s, () => s.Do("swipe -300 0"));
		Assert.Contains("umpire: four", seen);
		Assert.Contains("cutscene: BowlerFourDip", seen);
		Assert.Contains("splash: 4 RUNS", seen);
		Assert.Equal(4, gm.score);
		Assert.Equal(1, GameConstants.getFour());
		Assert.Equal(Ball.BallState.throww, ball.state);
	}

	[Fact]
	public void a_six_scores_through_the_bowlers_dip()
	{
		Session s = quick(2, P.ZERO);
		// The long flat swipe at a ZERO delivery is a hock, rated BEST, and goes for six; only the
		// six counter moves.
		var seen = after(s, () => s.Do("swipe 1000 0"));
		Assert.Contains("umpire: six", seen);
		Assert.Contains("cutscene: BowlerSixDip", seen);
		Assert.Equal(6, gm.score);
		Assert.Equal(1, GameConstants.getSix());
		Assert.Equal(0, GameConstants.getFour());
	}

	[Fact]
	public void a_single_turns_the_strike()
	{
		Session s = quick(2, P.ZERO);
		// Swipe 0 0 is a straight shot; the single gives the strike to batter 2, whose HUD marker
		// switches on.
		var seen = after(s, () => s.Do("swipe 0 0"));
		Assert.Contains("splash: 1 RUNS", seen);
		Assert.Equal(1, gm.score);
		Assert.Equal(1, gm.current);
		Assert.True(HudManager.instance.play2.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(HudManager.instance.play1.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(Ball.BallState.throww, ball.state);
	}

	[Fact]
	public void a_fielder_gathers_a_grounded_ball_for_two_after_the_nearest_one_chased()
	{
		Session s = quick(1, P.TWO);
		// A cut at a TWO delivery stays on the ground, so a fielder is chosen and chases it.
		s.swipe(-200, -150);
		until(s, () => gm.fMangerScript.selected != null);
		GameObject chaser = gm.fMangerScript.selected;
		Assert.Same(gm.fMangerScript.neareastPlayer(), chaser);
		Vector3 from = chaser.transform.position;
		until(s, () => gm.score == 2);
		// The chasing fielder must have moved over one unit before two runs are scored, and the
		// ball is then shown as the field ball.
		Assert.True((chaser.transform.position - from).magnitude > 1f);
		Assert.True(ball.fieldBall.GetComponent<MeshRenderer>().enabled);
		s.settle();
		Assert.Contains("splash: 2 RUNS", s.lines);
		Assert.Equal(Ball.BallState.throww, ball.state);
	}

	[Fact]
	public void a_wide_goes_to_the_keeper_and_scores_one_without_a_ball()
	{
		Session s = returning(2);
		s.Do("quick");
		// The offsets put a wide down leg from the keeper's end.
		bowl(s, P.WIDE, 0f, 0.05f);
		var seen = after(s, () => s.Do("leave"));
		Assert.Contains("umpire: wide", seen);
		Assert.Contains("splash: WIDE", seen);
		Assert.Equal(1, gm.score);
		// A wide adds a run, but the ball count stays at 0.
		Assert.Equal(0, gm.ballno);
		Assert.Equal(Ball.BallState.throww, ball.state);
	}

	[Fact]
	public void bowled_breaks_the_stumps_and_the_next_ball_comes_after_the_celebration()
	{
		Session s = quick(1, P.TWO);
		// Leaving a TWO delivery is bowled, and time runs at full speed again after the
		// celebration.
		s.Do("leave");
		Assert.Equal(1, gm.wiketno);
		Assert.Contains("umpire: outt", s.lines);
		Assert.Contains("cutscene: BowlerCelebration", s.lines);
		Assert.Equal("0/1", HudManager.instance.score.text);
		Assert.Equal(1, menu.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[0].status);
		Assert.Equal(Ball.BallState.throww, ball.state);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void a_ball_in_the_air_is_caught_by_the_fielder_under_it()
	{
		Session s = quick(2, P.ZERO);
		GameObject thirdMan = GameObject.Find("ThirdMan");
		// A cover shot at a ZERO delivery rates BAD and carries in the air towards ThirdMan.
		s.swipe(-300, 0);
		until(s, () => thirdMan.transform.GetChild(2).gameObject.activeSelf);
		Assert.Equal(Ball.BallHitCase.BAD, ball.casee);
		Assert.False(ball.GetComponent<MeshRenderer>().enabled);
		s.settle();
		Assert.Equal(1, gm.wiketno);
		Assert.Contains("umpire: outt", s.lines);
		Assert.Equal(0, gm.score);
		// After the catch the ball is hidden, no run is scored, and index 2 comes in at the first
		// batter's end.
		Assert.Equal(2, gm.player1index);
	}

	[Fact]
	public void a_bouncer_left_alone_hits_the_shoulder_and_the_keeper_bowls_on()
	{
		Session s = returning(2);
		s.Do("quick");
		// These offsets bring the bouncer in at the batter's body, so leaving it gives gotHit.
		bowl(s, P.BOUNCER, -0.2f, -0.01f);
		var seen = after(s, () => s.Do("leave"));
		Assert.Contains("shot: gotHit", seen);
		// The ball is counted against the batter, but no wicket falls.
		Assert.True(gm.player1ball >= 1);
		Assert.Equal(0, gm.wiketno);
		Assert.Equal(Ball.BallState.throww, ball.state);
	}

	[Fact]
	public void a_dot_ball_is_counted_and_the_keeper_bowls_the_next_one()
	{
		Session s = quick(5, P.ONE);
		var seen = after(s, () => s.Do("leave"));
		Assert.Contains("overs: 0.1(2)", seen);
		// A left ball with no wicket counts toward the batter's balls faced.
		Assert.Contains("batters: Batter 1 0(1) | Batter 2 0(0)", seen);
		Assert.Equal(0, gm.score);
		Assert.Equal(Ball.BallState.throww, ball.state);
	}

	[Fact]
	public void the_keepers_doball_brings_the_bowler_in()
	{
		Session s = returning(2);
		s.Do("quick");
		// Calling doball on the keeper sets the bowler throwing, and the delivery that follows is
		// ready once things settle.
		gm.KeeperScript.doball();
		Assert.True(gm.BowlerScript.isThrowing);
		s.settle();
		Assert.Equal(Ball.BallState.throww, ball.state);
	}
}
