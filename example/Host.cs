// The host's part of the built game, which Unity's player plays there: it registers the scenes, loads
// "Menu" first and passes the player's taps and typing on to the scripts.
using System;
using System.Globalization;
using UnityEngine;

public static class Host {
	public static void Start() {
		Scenes.Register();
		Load("Menu");
	}

	public static void Load(string scene) {
		Application.LoadLevel(scene);
		// The first frame loads the scene, the second starts it.
		Engine.Frame();
		Engine.Frame();
	}

	// A tap on the centre of the active object of that name; the camera sits at the origin.
	public static void Tap(string name) {
		GameObject o = GameObject.Find(name);
		if(o == null)
			throw new ArgumentException("no active object named " + name);
		Engine.Tap(o.transform.position.x, Screen.height - o.transform.position.y);
	}

	// Shown: active in the hierarchy, and drawn where it has a renderer.
	public static bool Shows(GameObject o) {
		return o.activeInHierarchy && (o.renderer == null || o.renderer.enabled);
	}

	// The text of the on-screen keyboard that the login screen opened.
	public static void Type(string text) {
		if(Engine.keyboard == null)
			throw new ArgumentException("no keyboard is open");
		Engine.keyboard.text = text;
		Engine.Frame();
	}

	// One command: click X Y, tap NAME, type TEXT or wait SECONDS.
	public static void Run(string command) {
		string scene = Engine.loadedScene;
		Do(command);
		// A scene that the command loaded starts, and first shows, in the next frame.
		if(Engine.loadedScene != scene)
			Engine.Frame();
	}

	static void Do(string command) {
		string[] word = command.Trim().Split(' ', 2);
		string rest = word.Length > 1 ? word[1] : "";
		switch(word[0]) {
		case "click":
			string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Engine.Tap(Number(xy[0]), Number(xy[1]));
			break;
		case "tap":
			Tap(rest.Trim());
			break;
		case "type":
			Type(rest);
			break;
		case "wait":
			Engine.Run(Number(rest));
			break;
		default:
			throw new ArgumentException("commands: click X Y, tap NAME, type TEXT, wait SECONDS");
		}
	}

	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
