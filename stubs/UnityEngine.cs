// Stand-in for the Unity engine: only the members that src/ and example/ call.
// SetActive, Application.Quit and AndroidJavaClass print what a device would show or do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class GUIText : Component {
		public string text;
	}

	public class Transform : Component {
		public Transform parent;

		//the path from top down to here, or null where this is not below top
		internal string PathFrom(Transform top)
		{
			if (parent == top)
				return gameObject.name;
			string path = parent ? parent.PathFrom(top) : null;
			return path == null ? null : path + "/" + gameObject.name;
		}

		public Transform Find(string n)
		{
			GameObject found = GameObject.all.FindLast(o => o.transform.PathFrom(this) == n);
			return found ? found.transform : null;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		//the newest object on a path from the root
		public static GameObject Find(string name)
		{
			return all.FindLast(o => o.transform.PathFrom(null) == name);
		}

		public void SetActive(bool value)
		{
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Mathf {
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public enum RuntimePlatform { Android }

	public static class Application {
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		//set by Quit: the host stops
		public static bool quitting;

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitting = true;
		}
	}

	public class AndroidJavaClass {
		string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		//calls the static method of the class in stubs/ that stands for the Java class
		public void CallStatic(string methodName, params object[] args)
		{
			Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
			Type.GetType(className).GetMethod(methodName).Invoke(null, args);
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		//the key that the host pressed in this frame
		public static KeyCode? pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed == key;
		}
	}
}
