using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the scenes the example builds, as a player would, with a fixed seed.
static class Play
{
	public static GameManager gm => GameManager.instance;
	public static Ball ball => GameManager.instance.BallScript;
	public static MenuManger menu => MenuManger.instance;

	// A returning player: the first game's tutorial is behind them.
	public static Session returning(int seed)
	{
		Session s = new Session(seed);
		GameConstants.saveTiturial(1);
		return s;
	}

	// A quick match whose first ball, of the type the seed gives, is coming.
	public static Session quick(int seed, Ball.BallThrowPower first)
	{
		Session s = returning(seed);
		s.Do("quick");
		s.Do("play");
		Assert.Equal(first, ball.powerState);
		return s;
	}

	// Presses play and has the bowler bowl this delivery instead of the one drawn.
	public static void bowl(Session s, Ball.BallThrowPower type, float offsetz, float offsety)
	{
		s.click("Play");
		ball.powerState = type;
		ball.offsetz = offsetz;
		ball.offsety = offsety;
		s.settle();
	}

	public static void until(Session s, Func<bool> done, float seconds = 20)
	{
		for (int i = 0; i < seconds / Session.frame && !done(); i++) s.Step();
		Assert.True(done());
	}

	public static List<string> after(Session s, Action act)
	{
		int mark = s.lines.Count;
		act();
		return s.lines.Skip(mark).ToList();
	}

	// A boundary off most deliveries: the long pull, or the cut where that is rated WORSE.
	public static void boundary(Session s) => s.Do(ball.powerState == Ball.BallThrowPower.THREE ? "swipe -200 -150" : "swipe 1000 0");

	public static bool over => menu.state == MenuManger.MenuState.LOST || menu.state == MenuManger.MenuState.WIN;
}
