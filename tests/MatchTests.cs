/*
 * xUnit checks of a match from start to end: overs and strike changes, challenge targets and
 * unlocking, losing when the overs run out, the beat-your-best mode ending at the first wicket,
 * and the game-over panel's coins, ad, buttons, restart and return home. Loops that play balls
 * stop once the helper's over flag is set and are capped, so a match that never ends fails its
 * assertions instead of hanging.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;
using P = Ball.BallThrowPower;

public class MatchTests
{
	[Fact]
	public void six_balls_make_an_over_and_the_other_batter_takes_strike()
	{
		Session s = quick(2, P.ZERO);
		for (int i = 0; i < 6; i++) gm.addBall();
		// The label reads 0.6 with the over limit in brackets, even though overno has already
		// moved to 1 and ballno back to 0.
		Assert.Equal("0.6(2)", HudManager.instance.overs.text);
		Assert.Equal(1, gm.overno);
		Assert.Equal(0, gm.ballno);
		// After an over, strike passes from batter 0 to batter 1, and the next batter's marker is
		// shown on play2.
		Assert.Equal(1, gm.current);
		Assert.Equal(6, menu.ScoreBoardPanel.GetComponent<ScoreBoardMenu>().entries[0].nOfballs);
		Assert.True(HudManager.instance.play2.transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void winning_a_challenge_opens_the_next_one()
	{
		Session s = returning(2);
		s.Do("challenges");
		s.Do("challenge 1");
		Assert.Equal(12, gm.target);
		Assert.Equal(1, gm.maxOver);
		s.Do("play");
		for (int i = 0; i < 8 && !over; i++) boundary(s);
		Assert.Equal(MenuManger.MenuState.WIN, menu.state);
		Assert.Contains("cutscene: BatsmanCelebration", s.lines);
		Assert.Equal(1, GameConstants.getChallange());
		Assert.Equal(1, GameConstants.getMatchWin());
		Assert.False(gm.isGameRunning);
		s.Do("home");
		Assert.Equal(MenuManger.MenuState.MAINMENU, menu.state);
		s.Do("challenges");
		// Winning challenge 1 opens challenge 2 only; the rest stay locked.
		Assert.Equal("challenges: 1:open 2:open 3:locked 4:locked 5:locked 6:locked 7:locked 8:locked 9:locked 10:locked", s.lines.Last(l => l.StartsWith("challenges")));
		s.Do("challenge 2");
		Assert.Equal(MenuManger.MenuState.HUD, menu.state);
		Assert.Equal(18, gm.target);
		// The last challenge won, the list still opens, all of it.
		s = returning(2);
		// Saving 9 lets challenge 10 be chosen without winning the nine before it.
		GameConstants.saveChallange(9);
		s.Do("challenges");
		s.Do("challenge 10");
		s.Do("play");
		for (int i = 0; i < 40 && !over; i++) boundary(s);
		Assert.Equal(MenuManger.MenuState.WIN, menu.state);
		s.Do("home");
		s.Do("challenges");
		Assert.Equal("challenges: 1:open 2:open 3:open 4:open 5:open 6:open 7:open 8:open 9:open 10:open", s.lines.Last(l => l.StartsWith("challenges")));
	}

	[Fact]
	public void a_quick_match_is_lost_when_the_overs_run_out()
	{
		Session s = quick(2, P.ZERO);
		// 20 leaves exceed the 12 balls of two overs, so the cap is reached only if the match
		// fails to end.
		for (int i = 0; i < 20 && !over; i++) s.Do("leave");
		Assert.Equal(MenuManger.MenuState.LOST, menu.state);
		Assert.Equal(2, gm.overno);
		Assert.Equal(1, GameConstants.getMatchLose());
		Assert.Equal(0, GameConstants.getMatchWin());
		// A leave after the match has ended does not change the lost state.
		s.Do("leave");
		Assert.Equal(MenuManger.MenuState.LOST, menu.state);
	}

	[Fact]
	public void beat_your_best_saves_the_best_and_ends_at_the_first_wicket()
	{
		Session s = returning(2);
		s.Do("beat");
		s.Do("play");
		// In this mode the target is hidden and the high score is shown instead.
		Assert.False(HudManager.instance.tar.activeSelf);
		Assert.True(HudManager.instance.hs.activeSelf);
		s.Do("swipe 1000 0");
		// A right swipe of 1000 scores six, and it is saved as the best at once, before the
		// innings ends.
		Assert.Equal(6, GameConstants.getBest());
		for (int i = 0; i < 10 && !over; i++) s.Do("leave");
		Assert.Equal(MenuManger.MenuState.LOST, menu.state);
		Assert.Equal(1, gm.wiketno);
		// One wicket ends this mode, and it records no loss, unlike the quick match above.
		Assert.Equal(0, GameConstants.getMatchLose());
		Assert.StartsWith("game over: Score 6, Overs 0.", s.lines.Last(l => l.StartsWith("game over:")));
		Assert.EndsWith("High Score 6", s.lines.Last(l => l.StartsWith("game over:")));
		Assert.StartsWith("scoreboard: Batter 1 6 (", s.lines.Last(l => l.StartsWith("scoreboard")));
		Assert.Contains(") out; Batter 2 0 (0) not out", s.lines.Last(l => l.StartsWith("scoreboard")));
	}

	[Fact]
	public void the_game_over_panel_pays_shows_the_ad_then_the_buttons_and_restarts_or_goes_home()
	{
		Session s = quick(2, P.ZERO);
		menu.changeState(MenuManger.MenuState.LOST);
		float start = Time.time;
		// The 20 coins are paid as soon as the panel opens and still read 20 after the ad, so they
		// are paid once; the win below adds another 20.
		Assert.Equal(20, GameConstants.getCoin());
		Assert.Contains("analytics: Beat Your Best Score=0-9", s.lines);
		Assert.True(menu.displayRemoveAds);
		Assert.False(menu.beatPanel.GetComponent<BeatPanel>().Buttons.activeSelf);
		until(s, () => s.lines.Any(l => l.StartsWith("ad: OnGameOver")));
		// The ad comes about 4 seconds after the panel opens and the buttons about 5 seconds
		// after, each within 0.1 s.
		Assert.InRange(Time.time - start, 3.9f, 4.1f);
		until(s, () => menu.beatPanel.GetComponent<BeatPanel>().Buttons.activeSelf);
		Assert.InRange(Time.time - start, 4.9f, 5.1f);
		// The panel pauses time, and restart sets timeScale back to 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(20, GameConstants.getCoin());
		s.Do("restart");
		Assert.Equal(MenuManger.MenuState.HUD, menu.state);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, gm.score);
		Assert.True(gm.isGameRunning);
		menu.changeState(MenuManger.MenuState.WIN);
		until(s, () => Time.timeScale == 0f);
		Assert.Equal(40, GameConstants.getCoin());
		s.Do("home");
		Assert.Equal(MenuManger.MenuState.MAINMENU, menu.state);
		Assert.True(menu.mainMenuPanel.activeInHierarchy);
		// Going home leaves no GameManager instance.
		Assert.True(GameManager.instance == null);
	}
}
