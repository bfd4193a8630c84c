/*
 * Drives the bet panel with taps on named objects and checks how many digits end up chosen, which
 * highlights show, the stake texts and the balance. Each fact starts a fresh table through
 * Play.Table, and the tests expect a balance of 5000 and a stake of 20 per chosen digit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BetRulesTests {
	static int Chosen {
		// Counts the selection markers whose renderer is enabled, which is the number of digits
		// currently chosen.
		get { return Play.Script<BetPlaneObjectScript>().Bet_Plane_object_selected.Count(h => h.renderer.enabled); }
	}

	[Fact]
	public void At_most_five_digits_are_chosen_singly_by_pair_or_by_group_of_four() {
		Play.Table();
		// The sixth single tap is refused because five digits is the cap, and five digits at 20
		// each make the total 100.
		Play.Do("tap table", "tap 1", "tap 2", "tap 3", "tap 4", "tap 5", "tap 6");
		Assert.Equal(5, Chosen);
		Assert.False(Play.Shown("highlight_6"));
		Assert.Equal("100", Play.Text("BetAmntTotalText"));

		// With four chosen, the pair at RedDotObj_6 would make six, so it is refused; once one
		// more digit is freed, it adds two, 7 and 8.
		Play.Do("tap 5", "tap RedDotObj_6");
		Assert.Equal(4, Chosen);
		Play.Do("tap 4", "tap RedDotObj_6");
		Assert.Equal(5, Chosen);
		Assert.True(Play.Shown("highlight_7") && Play.Shown("highlight_8"));

		Play.Do("tap RedDotObj_6", "tap 3");
		Assert.Equal(2, Chosen);
		// The group of four at BlueDotObj_3 is refused while two digits are chosen, and accepted
		// once one remains, giving 1, 3, 4, 8 and 9.
		Play.Do("tap BlueDotObj_3");
		Assert.Equal(2, Chosen);
		Play.Do("tap 2", "tap BlueDotObj_3");
		Assert.Equal(5, Chosen);
		Assert.True(new[] { "1", "3", "4", "8", "9" }.All(d => Play.Shown("highlight_" + d)));
	}

	[Fact]
	public void Choices_stakes_and_suits_never_cost_more_than_the_balance_and_a_second_tap_frees_the_stake() {
		Play.Table("S2", "S3", "S4");
		Deal.cash = 50;
		Play.Do("tap table");
		Assert.False(Play.Shown("Bet_Plane"));
		Play.Do("tap 1");
		Assert.True(Play.Shown("Bet_Plane"));
		Play.Do("tap 1");
		Assert.False(Play.Shown("Bet_Plane"));

		// With a balance of 50, a third digit at 20 would cost 60, so neither 3 nor the pair at
		// RedDotObj_8 is added after the pair at RedDotObj_2.
		Play.Do("tap RedDotObj_2", "tap 3", "tap RedDotObj_8");
		Assert.Equal(2, Chosen);
		Assert.False(Play.Shown("highlight_3"));
		Play.Do("tap RedDotObj_2", "tap 3", "tap 4");
		Assert.Equal(2, Chosen);
		Play.Do("tap color_section_spade");
		Assert.Equal("40", Play.Text("BetAmntTotalText"));
		// The suit tap was refused because it would cost 60; two plus taps raise the stake to 24,
		// so 2×24=48. After stepping back to 16, the suit fits: 16+16+16=48, leaving 50-48=2.
		Play.Do("tap Plus_Plane", "tap Plus_Plane");
		Assert.Equal("24", Play.Text("BetAmntText"));
		Assert.Equal("48", Play.Text("BetAmntTotalText"));
		Play.Do("tap Minus_Plane", "tap Minus_Plane", "tap color_section_spade");
		Assert.Equal("48", Play.Text("BetAmntTotalText"));
		Play.Do("tap Bet_Plane");
		Assert.Equal(2, Deal.cash);
	}

	[Fact]
	public void The_stake_steps_by_4_stops_at_4_and_the_shown_stake_is_charged() {
		Play.Table();
		Play.Do("tap table", "tap 1");
		Play.Do("tap Minus_Plane", "tap Minus_Plane", "tap Minus_Plane", "tap Minus_Plane");
		Assert.Equal("4", Play.Text("BetAmntText"));
		Play.Do("tap Minus_Plane");
		Assert.Equal("4", Play.Text("BetAmntText"));
		Play.Do("tap Plus_Plane");
		Assert.Equal("8", Play.Text("BetAmntText"));
		Assert.Equal("8", Play.Text("BetAmntTotalText"));
		Play.Do("tap Bet_Plane");
		Assert.Equal(4992, Deal.cash);
	}

	[Fact]
	public void Pack_clears_the_choice_and_deals_again_with_the_balance_unchanged() {
		Deal deal = Play.Table();
		GameObject left = GameObject.Find("LEFTCARD");
		// Pack must leave the 5000 untouched, zero every bet number and replace the dealt cards
		// within 1.5 s.
		Play.Do("tap table", "tap 1", "tap RedDotObj_6", "tap Pack_Plane", "wait 1.5");
		Assert.Equal(5000, Deal.cash);
		Assert.False(Play.Shown("Bet_Plane_Obj"));
		Assert.Equal(0, Chosen);
		Assert.All(deal.betNumbers, n => Assert.Equal(0, n));
		Assert.NotSame(left, GameObject.Find("LEFTCARD"));
		Assert.True(Play.Shown("LEFTCARD") && Play.Shown("blank"));
		Play.Do("tap table");
		Assert.False(Play.Shown("Bet_Plane"));
	}
}
