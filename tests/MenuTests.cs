using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void Login_asks_for_a_name_then_shows_the_avatar_screen() {
		Play.Launch("Menu");
		Assert.Contains("Please enter your name", Engine.labels);
		// Pressing the login button before a name is typed must raise the enterYourName prompt and
		// stay on the login group.
		Play.Do("click 570 390");
		Assert.True(Play.Shown("enterYourName"));
		Assert.True(Play.Shown("loginGroup"));
		Assert.False(Play.Shown("selectAvtarGroup"));

		Play.Do("click 300 380", "type Alice");
		Assert.False(Play.Shown("enterYourName"));
		Assert.Contains("Alice", Engine.labels);
		Play.Do("click 570 390");
		Assert.True(Play.Shown("selectAvtarGroup"));
		Assert.False(Play.Shown("loginGroup"));
	}

	[Fact]
	public void An_avatar_is_saved_and_highlighted_and_Next_shows_the_play_screen() {
		Play.LogIn();
		// The later click, at 410 270, is the one kept: it is saved as avtarNumber 3, and only
		// slot 2 holds its selected texture, so the saved number is one past the index.
		Play.Do("click 140 270", "click 410 270");
		Assert.Equal(3, PlayerPrefs.GetInt("avtarNumber"));
		MainMenuScript menu = Play.Script<MainMenuScript>();
		for(int i = 0; i < 8; i++)
			Assert.Same(i == 2 ? menu.avatrArraySelected[i] : menu.avatrArrayNormal[i], menu.avatrArray[i]);

		Play.Do("click 530 550");
		Assert.True(Play.Shown("playNowGroup"));
		Assert.False(Play.Shown("selectAvtarGroup"));
		Assert.Same(menu.avatrArraySelected[2], Play.Texture("selectedAvtar"));
		Assert.Equal("Alice", Play.Text("selectedName"));
		Assert.Equal("5000", Play.Text("PlayerScore"));
	}

	[Fact]
	public void Next_waits_for_an_avatar() {
		Play.LogIn();
		Play.Do("click 530 550");
		Assert.True(Play.Shown("selectAvtarGroup"));
		Assert.False(Play.Shown("playNowGroup"));
	}

	[Fact]
	public void A_returning_player_opens_on_the_play_screen() {
		Play.Returning("Bob", 777);
		Assert.True(Play.Shown("playNowGroup"));
		Assert.False(Play.Shown("loginGroup"));
		// No GUI label is drawn, so the name prompt of a new player never appears.
		Assert.Empty(Engine.labels);
		Assert.Equal("Bob", Play.Text("selectedName"));
		Assert.Equal("777", Play.Text("PlayerScore"));
	}

	[Fact]
	public void Play_shows_the_loading_and_loads_the_table_after_its_steps() {
		Play.Returning("Bob", 777);
		Play.Do("click 400 250");
		Assert.True(Play.Shown("loadingGroup"));
		Assert.False(Play.Shown("playNowGroup"));
		// The table loads between 1.9 and 2.1 s of game time, that is between 95 and 105 frames of
		// 0.02 s.
		Play.Do("wait 1.9");
		Assert.Equal("Menu", Engine.loadedScene);
		Play.Do("wait 0.2");
		Assert.Equal("Game1", Engine.loadedScene);
	}

	[Fact]
	public void Buying_coins_asks_billing_and_adds_nothing_unpaid() {
		Play.Returning("Bob", 777);
		Play.Do("click 480 530");
		Assert.True(Play.Shown("buyCoinScreen"));
		// While the shop is open, a click at the play button's position must not start loading.
		Play.Do("click 400 250");
		Assert.Equal("Menu", Engine.loadedScene);
		Assert.False(Play.Shown("loadingGroup"));

		Play.Do("tap buy_300");
		Assert.Contains("purchaseProduct casino5000", GoogleIAB.calls);
		MainMenuScript menu = Play.Script<MainMenuScript>();
		for(int i = 0; i < 4; i++)
			Assert.Same(i == 2 ? menu.buyBtnArraySelected[i] : menu.buyBtnArrayNormal[i], menu.buyButtonObjectArray[i].renderer.material.mainTexture);
		Assert.Equal(777, PlayerPrefs.GetInt("TotalBalance"));
		Assert.Equal("777", Play.Text("PlayerScore"));

		Play.Do("click 740 450");
		Assert.False(Play.Shown("buyCoinScreen"));
	}
}
