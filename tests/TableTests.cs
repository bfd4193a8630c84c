/*
 * Checks the table scene end to end: starting balance, name and avatar, the once-a-day bonus,
 * dealing, charging and paying a round, suit bets, the shop, the lobby button and the level bar.
 * Time passes through wait commands at 0.02 s per frame. Balances are compared both in Deal.cash
 * and in TotalBalance in PlayerPrefs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests {
	/// <summary>
	/// The saved balance, or 0 when none is stored.
	/// </summary>
	static int Saved {
		get { return PlayerPrefs.GetInt("TotalBalance"); }
	}

	static int Count(string name) {
		return Engine.objects.Count(o => o.name == name);
	}

	[Fact]
	public void The_table_starts_with_5000_the_name_and_avatar_then_the_bonus_once_a_day() {
		Play.Launch("Game1");
		Assert.Same(Play.Script<Deal>().player_images[0], Play.Texture("Player_image"));

		Play.Reset();
		PlayerPrefs.SetString("PlayerName", "Carol");
		PlayerPrefs.SetInt("avtarNumber", 4);
		Host.Load("Game1");
		Assert.Equal("5000", Play.Text("cashText"));
		Assert.Equal(5000, Saved);
		Assert.Equal("Carol", Play.Text("playerNameTextMesh"));
		// avtarNumber 4 selects player_images[3], since the saved number is one past the index.
		Assert.Same(Play.Script<Deal>().player_images[3], Play.Texture("Player_image"));
		Play.Do("wait 1.5");
		Assert.True(Play.Shown("DailyGift_Plane_Obj"));
		Assert.Equal(0, Count("LEFTCARD"));

		// A second load on the same day must skip the gift panel and deal cards.
		Host.Load("Game1");
		Play.Do("wait 1.5");
		Assert.False(Play.Shown("DailyGift_Plane_Obj"));
		Assert.True(Play.Shown("LEFTCARD") && Play.Shown("RIGHTCARD") && Play.Shown("blank"));
	}

	[Fact]
	public void Collect_counts_the_balance_up_by_1000_then_deals_once() {
		Play.Launch("Game1");
		Play.Do("wait 1.5", "tap CollectBtn_Plane");
		int last = 5000, steps = 0;
		// Steps one frame at a time: the shown balance may only rise toward 6000 and must rise on
		// more than five frames, so the 1000 is counted up rather than added at once, and no card
		// is dealt meanwhile.
		while(Play.Text("cashText") != "6000") {
			Engine.Frame();
			int shown = int.Parse(Play.Text("cashText"));
			Assert.InRange(shown, last, 6000);
			if(shown > last)
				steps++;
			last = shown;
			Assert.True(Play.Shown("DailyGift_Plane_Obj"));
			Assert.Equal(0, Count("LEFTCARD"));
		}
		Assert.True(steps > 5);
		Assert.Equal(6000, Deal.cash);
		Assert.Equal(6000, Saved);
		Play.Do("wait 4");
		Assert.False(Play.Shown("DailyGift_Plane_Obj"));
		Assert.Equal(1, Count("LEFTCARD"));
		Assert.Equal(1, Count("blank"));
	}

	[Fact]
	public void Close_deals_without_a_bonus() {
		Play.Launch("Game1");
		Play.Do("wait 1.5", "tap close_Btn_DailyGift", "wait 3");
		Assert.False(Play.Shown("DailyGift_Plane_Obj"));
		Assert.True(Play.Shown("LEFTCARD"));
		Assert.Equal(5000, Deal.cash);
		Assert.Equal("5000", Play.Text("cashText"));
	}

	[Fact]
	public void A_round_charges_the_stakes_and_pays_the_last_digit_of_the_sum() {
		// Only S2, H3 and D4 remain, so every round sums 2+3+4=9. Digits 9 and 5 at 20 each cost
		// 40, and 5000-40=4960.
		Deal deal = Play.Table("S2", "H3", "D4");
		Play.Do("tap table", "tap 9", "tap 5", "tap Bet_Plane");
		Assert.Equal(4960, Deal.cash);
		Assert.Equal(4960, Saved);
		Assert.Equal("4960", Play.Text("cashText"));
		Assert.False(Play.Shown("Bet_Plane_Obj"));

		Play.Do("wait 3");
		Assert.True(Play.Shown("MIDDLECARD"));
		Assert.Equal("9", Play.Text("winnerTextNumber"));
		// Only the stake on 9 wins, adding 20 times NumberBetWinFactor.
		Assert.Equal(4960 + 20 * deal.NumberBetWinFactor, Deal.cash);
		Assert.Equal(Deal.cash, Saved);

		Play.Do("wait 6");
		Assert.Equal(Deal.cash + "", Play.Text("cashText"));
		Assert.Equal("", Play.Text("winnerTextNumber"));
		Assert.Equal(0, Count("MIDDLECARD"));
		Assert.True(Play.Shown("LEFTCARD") && Play.Shown("blank") && Play.Shown("PlaceBetText_object"));

		int before = Deal.cash;
		// With the same three cards, 9 wins again and the bet on 1 loses its 20.
		Play.Do("tap table", "tap 1", "tap Bet_Plane", "wait 3");
		Assert.Equal("9", Play.Text("winnerTextNumber"));
		Assert.Equal(before - 20, Deal.cash);
		Assert.Equal(before - 20, Saved);
	}

	[Fact]
	public void A_suit_bet_is_offered_on_a_suit_match_costs_a_stake_and_pays() {
		Deal deal = Play.Table("S2", "H3");
		Play.Do("tap table");
		Assert.True(Play.Shown("Bet_Plane_Obj"));
		Assert.False(Play.Shown("color_section_spade"));

		// With three spades the suit bet is offered; one digit plus a suit stake totals 20+20=40,
		// and the test expects the suit stake to pay ColorBetWinFactor times.
		Play.Deck(deal, "S2", "S3", "S4");
		Play.Do("tap Pack_Plane", "wait 2", "tap table");
		Assert.True(Play.Shown("color_section_spade"));
		Play.Do("tap 1", "tap color_section_heart");
		Assert.Equal("40", Play.Text("BetAmntTotalText"));
		Play.Do("tap Bet_Plane");
		Assert.Equal(4960, Deal.cash);
		Play.Do("wait 3");
		Assert.Equal(4960 + 20 * deal.ColorBetWinFactor, Deal.cash);
	}

	[Fact]
	public void The_shop_asks_billing_unpaid_and_opens_at_an_empty_balance() {
		Deal deal = Play.Table();
		Play.Do("tap buyCoinButton");
		Assert.True(Play.Shown("buyScreen"));
		Play.Do("tap buy_60");
		Assert.Contains("purchaseProduct casino1000", GoogleIAB.calls);
		Assert.Same(deal.buyBtnArraySelected[0], Play.Texture("buy_60"));
		Assert.Same(deal.buyBtnArrayNormal[1], Play.Texture("buy_120"));
		// A balance of 1 on leaving the shop is expected to come back as 5000.
		Deal.cash = 1;
		Play.Do("tap buy_next");
		Assert.False(Play.Shown("buyScreen"));
		Assert.Equal(5000, Deal.cash);
		Assert.Equal("5000", Play.Text("cashText"));

		Deal.cash = 0;
		Play.Do("tap table");
		Assert.True(Play.Shown("buyScreen"));
		Assert.False(Play.Shown("Bet_Plane_Obj"));
	}

	[Fact]
	public void The_lobby_loads_the_menu_on_its_play_screen_but_not_from_the_bet_panel() {
		Play.Reset();
		PlayerPrefs.SetInt("OnloginScreen", 1);
		PlayerPrefs.SetInt("" + DateTime.Now.Date, 1);
		Host.Load("Game1");
		// The click at 65 40 is the lobby button, which must do nothing while the bet panel is
		// open.
		Play.Do("wait 1.5", "tap table", "click 65 40");
		Assert.Equal("Game1", Engine.loadedScene);
		Play.Do("tap Pack_Plane", "click 65 40");
		Assert.Equal("Menu", Engine.loadedScene);
		Assert.True(Play.Shown("playNowGroup"));
		Assert.False(Play.Shown("loginGroup"));
	}

	[Fact]
	public void The_level_bar_fills_in_20_seconds_and_gives_a_bonus() {
		Play.Launch("Game1");
		// The level rises between 19.9 and 20.1 s, paying 100 and saving it at once.
		Play.Do("wait 19.9");
		Assert.Equal("1", Play.Text("levelNumber"));
		int cash = Deal.cash;
		Play.Do("wait 0.2");
		Assert.Equal("2", Play.Text("levelNumber"));
		Assert.Equal("Hit Man    50/100", Play.Text("levelName"));
		Assert.Equal(cash + 100, Deal.cash);
		Assert.Equal(cash + 100, Saved);
		Assert.True(Play.Shown("star") && Play.Shown("bonusText"));
		iTweenEvent tween = Play.Object("star").GetComponent<iTweenEvent>();
		Assert.False(tween.playing);
		// The star's tween starts a second after the level-up, and the star and bonus text are
		// gone a second later.
		Play.Do("wait 1");
		Assert.True(tween.playing);
		Assert.True(Play.Shown("star"));
		Play.Do("wait 1");
		Assert.False(Play.Shown("star") || Play.Shown("bonusText"));
	}
}
