// Stand-in for UnityEngine's immediate-mode GUI: nothing is drawn; a button is true in the frame of a
// tap inside its rect (the first such button takes the tap), and each label's text is kept for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;
		static bool tapUsed;

		public static GUISkin skin { get; set; }

		internal static void Begin() {
			groups.Clear();
			offset = new Vector2(0, 0);
			tapUsed = false;
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			return Tapped(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) {
			return Tapped(position);
		}

		static bool Tapped(Rect position) {
			Vector2 tap = new Vector2(Input.mousePosition.x - offset.x, Screen.height - Input.mousePosition.y - offset.y);
			if(!Input.down || tapUsed || !position.Contains(tap))
				return false;
			tapUsed = true;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.labels.Add(text);
		}

		public static void DrawTexture(Rect position, Texture image) {
		}

		public static void Box(Rect position, Texture image) {
		}

		// Rects inside a group are offset by its corner.
		public static void BeginGroup(Rect position) {
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() {
			offset = groups.Pop();
		}
	}

	public class GUIStyle {
		public string name { get; set; } = "";

		public static GUIStyle none { get; } = new GUIStyle();

		// A style of the current skin, by name.
		public static implicit operator GUIStyle(string str) {
			return GUI.skin.GetStyle(str);
		}
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle GetStyle(string styleName) {
			GUIStyle style = Array.Find(customStyles, s => s.name == styleName);
			if(style == null)
				throw new ArgumentException("No GUI style named " + styleName + " in skin " + name);
			return style;
		}
	}
}
