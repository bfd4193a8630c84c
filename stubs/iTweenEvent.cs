// Stand-in for the iTween event plug-in's iTweenEvent component: it holds a tween's name and records
// that Play started it; nothing is animated.
using System;
using UnityEngine;

public class iTweenEvent : MonoBehaviour {
	public string tweenName = "";
	public bool playing;

	// The event of that name on that object.
	public static iTweenEvent GetEvent(GameObject obj, string tweenName) {
		foreach(Component c in obj.components)
			if(c is iTweenEvent e && e.tweenName == tweenName)
				return e;
		throw new ArgumentException("No iTweenEvent named " + tweenName + " on " + obj.name);
	}

	public void Play() {
		playing = true;
	}
}
