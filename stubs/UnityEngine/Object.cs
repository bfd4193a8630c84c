// Stand-in for UnityEngine's objects, components and behaviours: only the members that the game's
// scripts call, plus AddComponent, GetComponent<T> and activeInHierarchy for the host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// Puts into the scene a copy of the GameObject with copies of its components.
		public static Object Instantiate(Object original) {
			GameObject copy = new GameObject((GameObject)original);
			Engine.Awake(copy);
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Takes the object out of the scene; its behaviours' coroutines stop. A second call does nothing.
		public static void Destroy(Object obj) {
			if(obj is GameObject o) {
				o.destroyed = true;
				Engine.objects.Remove(o);
			}
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal GameObject(GameObject original) {
			name = original.name + "(Clone)";
			tag = original.tag;
			activeSelf = original.activeSelf;
			foreach(Component c in original.components)
				components.Add(c.CopyTo(this));
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool active {
			get { return activeSelf; }
			set { activeSelf = value; }
		}

		// Active, and so are all of its parents.
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// An active object of the loaded scene with that name.
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return gameObject.renderer; }
		}

		public Component GetComponent(string type) {
			return gameObject.GetComponent(type);
		}

		internal Component CopyTo(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			if(copy is MonoBehaviour b)
				b.started = false;
			return copy;
		}
	}

	public enum Space { World, Self }

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Transform parent { get; set; }

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) {
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Runs the coroutine at once up to its first yield; the frame loop resumes it.
		public Coroutine StartCoroutine(IEnumerator routine) {
			return Engine.Start(this, routine);
		}

		// Finds the public method by name; one that is no IEnumerator is simply called, as in Unity.
		public Coroutine StartCoroutine(string methodName, object value = null) {
			object result = Engine.Invoke(GetType().GetMethod(methodName), this, value == null ? null : new object[] { value });
			return result is IEnumerator routine ? StartCoroutine(routine) : null;
		}

		public static void print(object message) {
			Engine.Log("" + message);
		}
	}

	public sealed class Coroutine {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		internal long resumeAt;
		internal Coroutine waitFor;
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute {
	}
}
