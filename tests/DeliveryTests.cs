/*
 * xUnit checks of one delivery and the shot that meets it. Each test starts a session through
 * Play's helpers, steps frames until the ball reaches a state, and compares positions and
 * velocities within small tolerances. They cover where the hint marks the ball's spot, the launch
 * velocity, which delivery kinds each ball of an over can draw, and how swipes and shot buttons
 * connect.
 */
using UnityEngine;
using Xunit;
using static Play;
using P = Ball.BallThrowPower;

public class DeliveryTests
{
	[Fact]
	public void the_delivery_marks_its_spot_and_leaves_the_hand_at_its_speed()
	{
		Session s = quick(1, P.TWO);
		Hint hint = gm.HintScript;
		// The hint moves to a fixed x and z for this delivery but keeps the height of its
		// initialPosition; the 0.001 tolerance only absorbs float rounding.
		Assert.True((new Vector3(0.453f, hint.initialPosition.y, -3.916f) - hint.transform.position).magnitude < 0.001f);
		Assert.True(hint.arrow1.activeSelf);
		Assert.Equal(Ball.BallState.throww, ball.state);
		Assert.True(ball.transform.position.z < -2f);
	}

	[Fact]
	public void the_launch_follows_the_delivery_offsets()
	{
		Session s = returning(1);
		s.Do("quick");
		s.click("Play");
		until(s, () => ball.state == Ball.BallState.throww);
		// The offsets shift x and z before the whole is scaled by 1000 and timefactor; for example
		// offsety 0.01, offsetz 0.1 and timefactor 0.01 give (-0.25, 0.8, -10), and 0.5 allows for
		// rounding and the first frames of flight.
		Vector3 expected = new Vector3(-0.035f + ball.offsety, 0.08f, -0.9f - ball.offsetz) * 1000f * ball.timefactor;
		Assert.True((ball.rb.velocity - expected).magnitude < 0.5f);
		Assert.True(ball.GetComponent<TrailRenderer>().enabled);
	}

	[Fact]
	public void later_overs_draw_full_tosses_and_wides_only_at_their_balls()
	{
		Session s = quick(1, P.TWO);
		var seen = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.HashSet<P>>();
		gm.overno = 3;
		foreach (int b in new[] { 0, 2, 4 })
		{
			gm.ballno = b;
			seen[b] = new System.Collections.Generic.HashSet<P>();
			// 400 draws per ball make each kind that ball can draw show up, so the Contains checks
			// below do not rest on luck.
			for (int i = 0; i < 400; i++) { ball.getOffset(); seen[b].Add(ball.powerState); }
		}
		Assert.DoesNotContain(P.WIDE, seen[0]);
		Assert.DoesNotContain(P.FULLTOSS, seen[0]);
		Assert.DoesNotContain(P.GOODLENGTH, seen[0]);
		Assert.Contains(P.FULLTOSS, seen[2]);
		Assert.Contains(P.WIDE, seen[4]);
		Assert.Contains(P.GOODLENGTH, seen[4]);
		Assert.Contains(P.YORKER, seen[0]);
		gm.overno = 0;
		// With overno back at 0, no draw may rank above THREE in the enum's order.
		for (int i = 0; i < 100; i++) { ball.getOffset(); Assert.True(ball.powerState <= P.THREE); }
	}

	[Fact]
	public void a_swipe_plays_its_shot_and_the_ball_leaves_the_bat_at_the_shots_speed()
	{
		Session s = quick(1, P.TWO);
		s.swipe(-300, 0);
		until(s, () => ball.state == Ball.BallState.moving);
		Assert.Equal("cover", HudManager.instance.bating.text);
		Assert.Equal(Ball.BallHitCase.GOOD, ball.casee);
		// A left swipe of 300 gives the cover shot, whose direction (5, 0, 2.2) is scaled by 11
		// minus the ball's distance; at distance 4 that is 7 times, or (35, 0, 15.4).
		Vector3 expected = new Vector3(5f, 0f, 2.2f) * (13f - ball.distance - 2f);
		Assert.True((ball.rb.velocity - expected).magnitude < 0.01f);
		Assert.Equal("Good hit", HudManager.instance.hitValue.text);
	}

	[Fact]
	public void the_shot_buttons_connect_only_within_their_reach()
	{
		Session s = returning(2);
		s.Do("quick");
		s.click("Play");
		s.click("Pull");
		// Pulled too early, the stroke is shown but does not connect.
		Assert.False(ball.hitEnable);
		Assert.Equal("pull", HudManager.instance.bating.text);
		s.settle();
		s.click("Cut");
		Assert.True(ball.hitEnable);
		Assert.Equal("cut", HudManager.instance.bating.text);
		s.click("Hit");
		Assert.False(ball.hitEnable);
		Assert.Equal("straight", HudManager.instance.bating.text);
		// The same Hit button connects once the ball is within 5 units.
		until(s, () => ball.distance < 5f);
		s.click("Hit");
		Assert.True(ball.hitEnable);
	}
}
