/*
 * Drives the main menu as a player would, through text commands on a Session, and checks the
 * challenge list, the choice of enemy team and the daily bonus. Each test starts a returning
 * player, issues commands with s.Do, then checks menu.state, values saved in GameConstants and the
 * lines the session has logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void the_challenge_list_opens_by_progress_alerts_on_locked_ones_and_starts_a_match()
	{
		Session s = returning(2);
		// With progress 3 saved, challenges 1 to 4 are open and every later one is locked.
		GameConstants.saveChallange(3);
		s.Do("challenges");
		// Last picks the newest listing, so an earlier "challenges" line cannot satisfy the check.
		Assert.Equal("challenges: 1:open 2:open 3:open 4:open 5:locked 6:locked 7:locked 8:locked 9:locked 10:locked", s.lines.Last(l => l.StartsWith("challenges")));
		s.Do("challenge 6");
		Assert.Equal(MenuManger.MenuState.ALERT, menu.state);
		Assert.Equal("Clear Previous Challanges !! ", menu.alertPanel.GetComponent<AlertPanel>().myText.text);
		s.Do("back");
		// The first challenge past the open ones leads to the unlock panel rather than the alert.
		s.Do("challenge 5");
		Assert.Equal(MenuManger.MenuState.UNLOCK, menu.state);
		s.Do("back");
		// From the unlock panel it takes two backs before the challenge list shows again.
		s.Do("back");
		Assert.Equal(MenuManger.MenuState.CHALLANGE, menu.state);
		s.Do("back");
		Assert.Equal(MenuManger.MenuState.MAINMENU, menu.state);
		s.Do("challenges");
		s.Do("challenge 4");
		Assert.True(menu.inChallange);
		// Challenge 4 is stored as index 3, and that index sets a target of 30 over 3 overs.
		Assert.Equal(3, menu.challangeno);
		Assert.Equal(1, GameConstants.getEnemySelectedTeam());
		Assert.Equal("kits/1", menu.enemydress.mainTexture.name);
		Assert.Equal("kits/01", menu.enemykit.mainTexture.name);
		Assert.Equal(30, gm.target);
		Assert.Equal(3, gm.maxOver);
		Assert.Equal("30", HudManager.instance.target.text);
	}

	[Fact]
	public void the_enemy_team_wraps_and_skips_the_players_own()
	{
		Session s = returning(2);
		// Starting from a saved team of 7, the chosen enemy comes out as team 1.
		GameConstants.saveEnemySelectedTeam(7);
		s.Do("challenges");
		s.Do("challenge 1");
		Assert.Equal(1, GameConstants.getEnemySelectedTeam());
		Assert.Equal("kits/1", menu.enemydress.mainTexture.name);
		// A new session checks the same choice through the "beat" command.
		s = returning(2);
		s.Do("beat");
		Assert.Equal(1, GameConstants.getEnemySelectedTeam());
		Assert.Equal("kits/01", menu.enemykit.mainTexture.name);
	}

	[Fact]
	public void opening_the_list_again_leaves_one_click_per_button()
	{
		Session s = returning(2);
		s.Do("challenges");
		s.Do("back");
		s.Do("challenges");
		s.Do("challenge 1");
		Assert.Equal(1, GameConstants.getEnemySelectedTeam());
		// If reopening the list added a second listener to each button, one click would log
		// "Challange Started" twice.
		Assert.Equal(1, s.lines.Count(l => l == "analytics: Challange Started"));
	}

	[Fact]
	public void the_daily_bonus_is_claimed_day_by_day()
	{
		Session s = returning(2);
		s.Do("daily");
		var rows = menu.dailyBonusPanel.GetComponent<DailyBonusListiner>().rows;
		Assert.True(rows[0].transform.GetChild(0).GetComponent<Animator>().enabled);
		// Only the first day's reward is animated as claimable.
		Assert.False(rows[1].transform.GetChild(0).GetComponent<Animator>().enabled);
		// Claiming day 2 before day 1 neither pays out nor closes the panel.
		s.Do("claim 2");
		Assert.Equal(0, GameConstants.getCoin());
		Assert.Equal(MenuManger.MenuState.DAILYBONUS, menu.state);
		s.Do("claim 1");
		Assert.Equal(10, GameConstants.getCoin());
		Assert.Equal(MenuManger.MenuState.MAINMENU, menu.state);
		s.Do("daily");
		// A claimed day's row turns green, and the panel shows the new coin total.
		Assert.Equal(Color.green.g, rows[0].transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().color.g);
		Assert.Equal("10", menu.dailyBonusPanel.GetComponent<DailyBonusListiner>().mycoins.text);
		s.Do("claim 2");
		s.Do("daily");
		s.Do("claim 3");
		s.Do("daily");
		s.Do("claim 4");
		// Days 2 to 4 together add 90 to the 10 from day 1.
		Assert.Equal(100, GameConstants.getCoin());
		s.Do("daily");
		s.Do("back");
		Assert.Equal(MenuManger.MenuState.MAINMENU, menu.state);
	}
}
