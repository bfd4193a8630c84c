// The two scenes of the built game, "Menu" and "Game1", made in code with the objects, names, tags,
// colliders and inspector values that the scripts use. Art is a blank placeholder texture.
// Colliders are placed by GUI point (pixels from the top left) and by distance from the camera.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each builder that Register hands to the engine runs when that scene loads, after the previous
/// scene's objects are cleared, and every object it makes joins the loaded scene through the
/// GameObject constructor. The helpers build up one another: Make places an object, Picture gives
/// it a material, and Tappable adds a tag, position and collider. The builders then fill the
/// scripts' inspector fields with these objects. Awake runs only after the builder returns, so
/// every field is set before any script sees it. Cards and chips are taken back out with
/// MakePrefab, so they enter the scene only when a script instantiates them.
/// </summary>
public static class Scenes {
	public static void Register() {
		// A later registration under the same name replaces the earlier one, since the engine keys
		// builders by name.
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("Game1", Game1);
	}

	/// <summary>
	/// The parent is set before SetActive, because whether an object shows depends on its own flag
	/// and each parent's through activeInHierarchy.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true) {
		GameObject o = new GameObject(name);
		if(parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// The texture carries only a name, which is what the host prints when a script swaps textures.
	/// </summary>
	static Texture2D Blank(string name) {
		return new Texture2D { name = name };
	}

	/// <summary>
	/// Numbering starts at 1, so Blanks("avatar", 8) gives avatar1 to avatar8.
	/// </summary>
	static Texture2D[] Blanks(string name, int count) {
		Texture2D[] textures = new Texture2D[count];
		for(int i = 0; i < count; i++)
			textures[i] = Blank(name + (i + 1));
		return textures;
	}

	// An object drawn with a material of its own.
	static GameObject Picture(string name, GameObject parent = null, bool active = true) {
		GameObject o = Make(name, parent, active);
		// The material takes the object's name; the card loop below renames it to the suit and
		// rank that the host prints.
		o.AddComponent<Renderer>().material = new Material { name = name, mainTexture = Blank(name) };
		return o;
	}

	// A tappable picture with its collider at the GUI point (x, y), z units from the camera.
	static GameObject Tappable(string name, string tag, float x, float y, float width, float height, float z, GameObject parent, bool active = true) {
		GameObject o = Picture(name, parent, active);
		o.tag = tag;
		// The y flip is undone by Host.Tap, which taps at Screen.height minus position.y, so
		// tapping by name hits GUI point (x, y) again.
		o.transform.position = new Vector3(x, Screen.height - y, z);
		o.AddComponent<Collider>().size = new Vector3(width, height, 1);
		return o;
	}

	static TextMesh Text(string name, GameObject parent = null) {
		return Make(name, parent).AddComponent<TextMesh>();
	}

	static AudioSource Sound(string name) {
		return Make(name).AddComponent<AudioSource>();
	}

	static void MainCamera() {
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
	}

	static GameObject[] BuyButtons(GameObject screen, float y, float z) {
		string[] tags = { "60", "120", "300", "600" };
		GameObject[] buttons = new GameObject[4];
		// Pack buttons go left to right at x 300, 420, 540 and 660, each tagged with its string
		// from tags.
		for(int i = 0; i < 4; i++)
			buttons[i] = Tappable("buy_" + tags[i], tags[i], 300 + 120 * i, y, 100, 80, z, screen);
		return buttons;
	}

	static void Menu() {
		MainCamera();
		// The script gets its own object so that its Awake, Start, Update and OnGUI run once it is
		// active in the scene.
		MainMenuScript menu = Make("MainMenu").AddComponent<MainMenuScript>();
		menu.btn_go = new GUIStyle();
		menu.btn_next = new GUIStyle();
		menu.btn_buyCoins = new GUIStyle();
		menu.fontGUIStyle_small = new GUIStyle();
		menu.enterName_bg = Blank("enterName_bg");
		menu.login_chat_bubble_Texture = Blank("login_chat_bubble");
		menu.tapSoundObj = Sound("tapSound");

		// Both the group and its picture start inactive, so a script must activate each before
		// enterYourName shows.
		menu.loginGroup = Make("loginGroup", null, false);
		menu.enterYourName = Picture("enterYourName", menu.loginGroup, false);
		menu.selectAvtarGroup = Picture("selectAvtarGroup", null, false);
		menu.avatrArrayNormal = Blanks("avatar", 8);
		menu.avatrArraySelected = Blanks("avatarSelected", 8);
		// Clone gives the script a separate array to swap selected textures into, while
		// avatrArrayNormal keeps the originals to swap back.
		menu.avatrArray = (Texture2D[])menu.avatrArrayNormal.Clone();

		menu.playNowGroup = Make("playNowGroup", null, false);
		// These children are active but hidden by their inactive parent, so the host names only
		// playNowGroup when it shows.
		menu.selectedAvtar = Picture("selectedAvtar", menu.playNowGroup);
		menu.selectedName = Text("selectedName", menu.playNowGroup);
		menu.PlayerScore = Text("PlayerScore", menu.playNowGroup);
		menu.comingSoonInner = Picture("comingSoonInner", menu.playNowGroup);
		menu.comingSoonOuter = Picture("comingSoonOuter", menu.playNowGroup);
		menu.rapidInner = Picture("rapidInner", menu.playNowGroup);
		menu.rapidOuter = Picture("rapidOuter", menu.playNowGroup);
		menu.playerName_Text = Text("playerName_Text");
		menu.fastcasinotext = Picture("fastcasinotext");

		menu.loadingGroup = Make("loadingGroup", null, false);
		menu.loadingInner = Picture("loadingInner", menu.loadingGroup);
		menu.loadingOuter = Picture("loadingOuter", menu.loadingGroup);

		// The packs lie below the play screen's GUI buttons.
		menu.buyCoinScreen = Make("buyCoinScreen", null, false);
		menu.buyButtonObjectArray = BuyButtons(menu.buyCoinScreen, 560, 20);
		menu.buyBtnArrayNormal = Blanks("buyButton", 4);
		menu.buyBtnArraySelected = Blanks("buyButtonSelected", 4);
		menu.buyBtnArray = (Texture2D[])menu.buyBtnArrayNormal.Clone();
	}

	// The rank of each card and the value that it counts for.
	static readonly string[] ranks = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
	/// <summary>
	/// values[i] belongs to ranks[i]; J, Q and K count 10 like the 10.
	/// </summary>
	static readonly int[] values = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10, 10, 10 };

	// Digits 1 to 5 above 6 to 0; the red dots join two neighbours, the blue dots four.
	static readonly string[] digits = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" };
	/// <summary>
	/// Each row is a GUI point (x, y), used in order for RedDotObj_1 to RedDotObj_13.
	/// </summary>
	static readonly float[,] redDots = {
		{ 280, 280 }, { 330, 230 }, { 330, 330 }, { 380, 280 }, { 430, 230 }, { 430, 330 }, { 480, 280 },
		{ 530, 230 }, { 530, 330 }, { 580, 280 }, { 630, 230 }, { 630, 330 }, { 680, 280 } };

	static void Game1() {
		MainCamera();
		GameObject dealer = Make("Dealer");
		Deal deal = dealer.AddComponent<Deal>();
		BetPlaneObjectScript betPlane = dealer.AddComponent<BetPlaneObjectScript>();
		// The skin must hold every style that a script asks for by name, because GetStyle throws
		// for any name missing from customStyles.
		GUISkin skin = new GUISkin { name = "pokerSkin", customStyles = new[] { new GUIStyle { name = "lobby" }, new GUIStyle { name = "post" }, new GUIStyle { name = "more" } } };
		deal.pokerSkin = skin;
		deal.betNumbers = new int[10];
		deal.NumberBetWinFactor = 9;
		deal.ColorBetWinFactor = 4;
		deal.tapSoundObj = Sound("tapSound");
		deal.CardOnTableSoundObj = Sound("cardOnTableSound");
		deal.CoinMoveSoundObj = Sound("coinMoveSound");

		deal.deck = new List<GameObject>();
		// 4 suits by 13 ranks gives 52 cards. For suit 'H' and i = 11, the card is card_HQ with
		// material HQ and cardNumber 10.
		foreach(char suit in "SHDC")
			for(int i = 0; i < 13; i++) {
				GameObject card = Picture("card_" + suit + ranks[i]);
				card.renderer.material.name = suit + ranks[i];
				card.AddComponent<WhatCard>().cardNumber = values[i];
				// MakePrefab comes after WhatCard is added so that instantiated copies carry it,
				// which the host uses to tell cards apart.
				Engine.MakePrefab(card);
				deal.deck.Add(card);
			}
		deal.blank = Picture("blank");
		Engine.MakePrefab(deal.blank);
		deal.coinBlueChip = Picture("blueChip");
		Engine.MakePrefab(deal.coinBlueChip);

		// The table lies 50 units away, further than the panels' 10.
		Tappable("table", "value", 480, 330, 560, 300, 50, null);
		Tappable("buyCoinButton", "buycoin", 880, 590, 80, 60, 40, null);
		deal.cardLeft = Make("cardLeft");
		deal.cardMiddle = Make("cardMiddle");
		deal.cardRight = Make("cardRight");
		// These anchors are given directly in world coordinates, with no y flip as Tappable
		// applies.
		deal.cardLeft.transform.position = new Vector3(380, 310, 45);
		deal.cardMiddle.transform.position = new Vector3(480, 310, 45);
		deal.cardRight.transform.position = new Vector3(580, 310, 45);
		deal.blueChipInit = Make("blueChipInit").transform;
		deal.blueChipInit.position = new Vector3(880, 100, 44);
		deal.betPlacedNumberPlaneTransforms = new Transform[10];
		for(int i = 0; i < 10; i++) {
			deal.betPlacedNumberPlaneTransforms[i] = Make("betPlace_" + i).transform;
			// Bet places run from x 280 for i = 0 to x 685 for i = 9.
			deal.betPlacedNumberPlaneTransforms[i].position = new Vector3(280 + 45 * i, 200, 45);
		}

		deal.cashText = Text("cashText");
		deal.playerNameTextMesh = Text("playerNameTextMesh");
		deal.winnerTextNumber = Text("winnerTextNumber");
		deal.PlaceBetText_object = Picture("PlaceBetText_object", null, false);
		deal.winTablePlane = Picture("winTablePlane", null, false);
		deal.playerWinPlane = Picture("playerWinPlane", null, false);
		deal.Player_image = Picture("Player_image");
		deal.player_images = Blanks("player", 8);
		deal.glowBG = Blank("glowBG");
		deal.normal_color_BG = Blank("normal_color_BG");
		deal.OnBPglowBG = Blank("OnBPglowBG");
		deal.OnBPnormal_color_BG = Blank("OnBPnormal_color_BG");
		deal.color_section_spade_bg = Picture("color_section_spade_bg");
		deal.color_section_heart_bg = Picture("color_section_heart_bg");
		deal.color_section_club_bg = Picture("color_section_club_bg");
		deal.color_section_diamond_bg = Picture("color_section_diamond_bg");
		deal.betBtnPressed_Texture = Blank("betBtnPressed");
		deal.betBtnNormal_Texture = Blank("betBtnNormal");

		// The bet panel, 5 units away.
		deal.Bet_Plane_Obj = Make("Bet_Plane_Obj", null, false);
		GameObject panel = deal.Bet_Plane_Obj;
		betPlane.Bet_Plane_object_selected = new GameObject[10];
		for(int i = 0; i < 10; i++) {
			// Digits fill two rows of five: i % 5 picks the column and i / 5 the row. For example,
			// i = 7 gives "8" at (480, 330).
			Tappable(digits[i], "betValue", 280 + 100 * (i % 5), 230 + 100 * (i / 5), 60, 60, 5, panel);
			betPlane.Bet_Plane_object_selected[i] = Picture("highlight_" + digits[i], panel);
			// A disabled renderer counts as hidden in Host.Shows, so a highlight is reported only
			// when a script enables its renderer.
			betPlane.Bet_Plane_object_selected[i].renderer.enabled = false;
		}
		for(int i = 0; i < 13; i++)
			Tappable("RedDotObj_" + (i + 1), "betValue", redDots[i, 0], redDots[i, 1], 20, 20, 5, panel);
		for(int i = 0; i < 4; i++)
			Tappable("BlueDotObj_" + (i + 1), "betValue", 330 + 100 * i, 280, 20, 20, 5, panel);
		string[] suits = { "spade", "heart", "club", "diamond" };
		betPlane.Card_Plane_Selected = new GameObject[4];
		for(int i = 0; i < 4; i++)
			betPlane.Card_Plane_Selected[i] = Tappable("color_section_" + suits[i], "colorBetTag", 330 + 100 * i, 140, 60, 60, 5, panel);
		deal.OnBPcolor_section_spade_bg = Picture("OnBPcolor_section_spade_bg", panel);
		deal.OnBPcolor_section_heart_bg = Picture("OnBPcolor_section_heart_bg", panel);
		deal.OnBPcolor_section_club_bg = Picture("OnBPcolor_section_club_bg", panel);
		deal.OnBPcolor_section_diamond_bg = Picture("OnBPcolor_section_diamond_bg", panel);
		Tappable("Minus_Plane", "betButton", 330, 430, 80, 50, 5, panel);
		deal.BetAmntText = Text("BetAmntText", panel);
		Tappable("Plus_Plane", "betButton", 430, 430, 80, 50, 5, panel);
		deal.BetAmntTotalText = Text("BetAmntTotalText", panel);
		// The Bet button starts inactive inside the inactive panel, so it stays hidden after the
		// panel opens until a script activates it.
		deal.betButton = Tappable("Bet_Plane", "betButton", 580, 430, 80, 50, 5, panel, false);
		Tappable("Pack_Plane", "betButton", 680, 430, 80, 50, 5, panel);

		// The daily bonus panel, 5 units away.
		deal.DailyGift_Plane_Obj = Make("DailyGift_Plane_Obj", null, false);
		deal.cashTextAtDailyBonus = Text("cashTextAtDailyBonus", deal.DailyGift_Plane_Obj);
		// The daily panel's buttons share the betButton tag with the bet panel's.
		Tappable("CollectBtn_Plane", "betButton", 480, 430, 160, 60, 5, deal.DailyGift_Plane_Obj);
		Tappable("close_Btn_DailyGift", "betButton", 760, 150, 50, 50, 5, deal.DailyGift_Plane_Obj);
		deal.collect_Btn_Daily_Nrml = Blank("collectNormal");
		deal.collect_Btn_Daily_Pressed = Blank("collectPressed");

		// The shop, 30 units away, in front of the table.
		deal.buyScreen = Make("buyScreen", null, false);
		// The shop reuses the menu's pack layout, but at y 300 and 30 units away.
		deal.buyButtonObjectArray = BuyButtons(deal.buyScreen, 300, 30);
		Tappable("buy_next", "next", 480, 520, 120, 60, 30, deal.buyScreen);
		deal.buyBtnArrayNormal = Blanks("buyButton", 4);
		deal.buyBtnArraySelected = Blanks("buyButtonSelected", 4);
		// As in the menu, the working array starts as a shallow copy of the normal textures.
		deal.buyBtnArray = (Texture2D[])deal.buyBtnArrayNormal.Clone();

		ProgressBar bar = Make("ProgressBar").AddComponent<ProgressBar>();
		bar.pokerSkin = skin;
		bar.dealScript = deal;
		bar.progressBarEmpty = Blank("progressBarEmpty");
		bar.progressBarFull = Blank("progressBarFull");
		bar.levelNumber = Text("levelNumber");
		bar.levelName = Text("levelName");
		bar.bonusText = Picture("bonusText", null, false);
		bar.star = Picture("star", null, false);
		// The star's tween is looked up by the name "bonus" on its iTweenEvent.
		bar.star.AddComponent<iTweenEvent>().tweenName = "bonus";
		bar.delay2 = 1;
	}
}
