/*
 * Checks the first-game tutorial, which a new Session runs when no returning player is set up.
 * Play pauses time on each lesson and moves on only when the lesson's own swipe is made; the
 * slides path steps through its pages and ends the tutorial instead.
 */
using UnityEngine;
using Xunit;
using static Play;
using T = TitorialManager.TitiralState;

public class TutorialTests
{
	static string lesson => HudManager.instance.titorialText.GetComponent<UnityEngine.UI.Text>().text;

	[Fact]
	public void the_first_game_holds_each_lesson_until_its_swipe()
	{
		Session s = new Session(1);
		s.Do("quick");
		Assert.Equal(100, gm.target);
		s.Do("play");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(T.PULL, TitorialManager.instance.state);
		Assert.Equal("Swipe right, long and flat, to pull for six", lesson);
		// This is the sweep swipe; while the pull lesson is showing it leaves play paused and the
		// lesson unchanged.
		s.Do("swipe 200 150");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(T.PULL, TitorialManager.instance.state);
		s.Do("swipe 1000 0");
		Assert.Equal(6, gm.score);
		Assert.Equal(T.SWEEP, TitorialManager.instance.state);
		Assert.Equal("Swipe right and up to sweep", lesson);
		s.Do("swipe 200 150");
		Assert.Equal(T.COVER, TitorialManager.instance.state);
		s.Do("swipe -200 150");
		Assert.Equal(T.CUT, TitorialManager.instance.state);
		s.Do("swipe -200 -150");
		Assert.Equal(T.DONE, TitorialManager.instance.state);
		Assert.Equal("Tutorial complete! Tap below to play", lesson);
		Assert.True(HudManager.instance.titorialText.activeSelf);
		// Finish saves the tutorial as done and returns to normal play.
		s.Do("finish");
		Assert.Equal(1, GameConstants.getTiturial());
		Assert.Equal(T.NONE, TitorialManager.instance.state);
		Assert.Equal(Ball.BallState.throww, ball.state);
	}

	[Fact]
	public void the_slides_step_through_and_the_seventh_ends_the_tutorial()
	{
		Session s = new Session(1);
		s.Do("quick");
		s.Do("slides");
		Assert.Contains("slide: Slide1", s.lines);
		// Five presses of next reach Slide6, and the tutorial is still not saved as done.
		for (int i = 0; i < 5; i++) s.Do("next");
		Assert.Contains("slide: Slide6", s.lines);
		Assert.Equal(0, GameConstants.getTiturial());
		// The sixth press ends the tutorial, saves it as done and restarts time.
		s.Do("next");
		Assert.Equal(1, GameConstants.getTiturial());
		Assert.Equal(T.NONE, TitorialManager.instance.state);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(Ball.BallState.throww, ball.state);
	}
}
