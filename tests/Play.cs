// Launches the game as the program does (the scenes that example/ registers, the stand-in's frame
// loop, the host's commands) and reads what the screen and PlayerPrefs then hold.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	static List<GameObject> fullDeck;

	// A new process: empty PlayerPrefs and static fields as they start.
	public static void Reset() {
		PlayerPrefs.DeleteAll();
		MainMenuScript.OnloginScreen = false;
		MainMenuScript.OnSelectAvtarScreen = false;
		MainMenuScript.PlayerName = null;
		Deal.cash = 1000;
		Engine.keyboard = null;
		GoogleIAB.calls.Clear();
		Scenes.Register();
	}

	public static void Launch(string scene) {
		Reset();
		Host.Load(scene);
	}

	// The table with today's bonus taken, dealing from these cards, ready for a bet.
	public static Deal Table(params string[] cards) {
		Reset();
		PlayerPrefs.SetInt("" + DateTime.Now.Date, 1);
		Host.Load("Game1");
		Deal deal = Script<Deal>();
		fullDeck = deal.deck;
		if(cards.Length > 0)
			Deck(deal, cards);
		Engine.Run(1.5f);
		return deal;
	}

	// The cards that the next deals draw from, by material name (suit and rank).
	public static void Deck(Deal deal, params string[] cards) {
		deal.deck = fullDeck.Where(c => cards.Contains(c.renderer.material.name)).ToList();
		deal.cards.Clear();
	}

	public static T Script<T>() where T : Component {
		return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	public static GameObject Object(string name) {
		return Engine.objects.Single(o => o.name == name);
	}

	public static bool Shown(string name) {
		GameObject o = Engine.objects.SingleOrDefault(o => o.name == name);
		return o != null && Host.Shows(o);
	}

	public static string Text(string name) {
		return Object(name).GetComponent<TextMesh>().text;
	}

	public static Texture Texture(string name) {
		return Object(name).renderer.material.mainTexture;
	}

	public static void Do(params string[] commands) {
		foreach(string command in commands)
			Host.Run(command);
	}

	// A new player logs in as Alice and reaches the avatar screen.
	public static void LogIn() {
		Launch("Menu");
		Do("click 300 380", "type Alice", "click 570 390");
	}

	// A player who has played before opens the menu on the play screen.
	public static void Returning(string name, int balance) {
		Reset();
		PlayerPrefs.SetInt("OnloginScreen", 2);
		PlayerPrefs.SetString("PlayerName", name);
		PlayerPrefs.SetInt("avtarNumber", 2);
		PlayerPrefs.SetInt("TotalBalance", balance);
		Host.Load("Menu");
	}
}
