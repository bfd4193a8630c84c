// Plays the game from commands on standard input, one a line, and after each prints what changed on
// the screen. What the scripts print goes to Player.log in the working directory.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program {
	static string scene;
	static Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
	static Dictionary<GameObject, string> texts = new Dictionary<GameObject, string>();
	static Dictionary<GameObject, Texture> textures = new Dictionary<GameObject, Texture>();
	static string labels = "";

	public static void Main() {
		Host.Start();
		Report();
		string line;
		while((line = Console.ReadLine()) != null) {
			if(line.Trim() == "")
				continue;
			Console.WriteLine("> " + line);
			try {
				Host.Run(line);
			} catch(Exception e) when(e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine("  " + e.Message);
			}
			Report();
		}
		// The player quits at the end of the input, and Unity writes PlayerPrefs then.
		PlayerPrefs.Save();
	}

	// A card is named with its material, which tells its suit and rank.
	static string Describe(GameObject o) {
		return o.GetComponent<WhatCard>() != null ? o.name + " " + o.renderer.material.name : o.name;
	}

	static void Report() {
		if(Engine.loadedScene != scene) {
			scene = Engine.loadedScene;
			Console.WriteLine("  scene: " + scene);
			shown.Clear();
			texts.Clear();
			textures.Clear();
		}
		HashSet<Transform> parents = new HashSet<Transform>();
		foreach(GameObject o in Engine.objects)
			parents.Add(o.transform.parent);
		Dictionary<GameObject, bool> now = new Dictionary<GameObject, bool>();
		foreach(GameObject o in Engine.objects) {
			now[o] = Host.Shows(o);
			bool wasShown = shown.TryGetValue(o, out bool was) && was;
			Transform p = o.transform.parent;
			// Only the topmost object that changed is named, and only what can be seen or tapped.
			bool parentChanged = p != null && Host.Shows(p.gameObject) != (shown.TryGetValue(p.gameObject, out bool pw) && pw);
			bool seen = o.renderer != null || o.GetComponent<Collider>() != null || parents.Contains(o.transform);
			if(now[o] != wasShown && !parentChanged && seen)
				Console.WriteLine("  " + (now[o] ? "shown: " : "hidden: ") + Describe(o));
			// A texture that a script put on an object that was already there.
			Texture texture = o.renderer?.material.mainTexture;
			if(textures.TryGetValue(o, out Texture before) && before != texture)
				Console.WriteLine("  " + o.name + " shows " + texture.name);
			textures[o] = texture;
			TextMesh mesh = o.GetComponent<TextMesh>();
			if(mesh != null && (!texts.TryGetValue(o, out string text) || text != mesh.text)) {
				texts[o] = mesh.text;
				Console.WriteLine("  " + o.name + ": \"" + mesh.text + "\"");
			}
		}
		foreach(GameObject o in shown.Keys)
			if(shown[o] && !now.ContainsKey(o))
				Console.WriteLine("  removed: " + Describe(o));
		shown = now;
		string drawn = string.Join(" | ", Engine.labels);
		if(drawn != labels)
			Console.WriteLine("  labels: " + (drawn == "" ? "none" : drawn));
		labels = drawn;
	}
}
