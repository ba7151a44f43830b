// Stand-in for the Unity engine; it keeps no clock.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {

		public Transform transform;
		List<Component> components = new();

		public GameObject(string name, Transform parent = null) {

			transform = AddComponent<Transform>();
			transform.root = parent?.root ?? transform;
			parent?.children.Add(transform);
		}

		public T AddComponent<T>() where T : Component, new() {

			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component {

		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>
		/// Unity sends to every MonoBehaviour on the object; this stub calls only this component's
		/// method and silently skips a missing one.
		/// </summary>
		public void SendMessage(string name, object value = null) {

			var m = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
		}
	}

	public class Transform : Component {

		public Transform root;
		public List<Transform> children = new();
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour {

		public static List<MonoBehaviour> all = new();
		bool started;
		public MonoBehaviour() => all.Add(this);

		/// <summary>
		/// Unity calls Awake when a component is created; here Awake, OnEnable and Start wait for
		/// the next frame call.
		/// </summary>
		public static void frame() {

			var fresh = all.FindAll(b => !b.started);
			fresh.ForEach(b => { b.started = true; b.SendMessage("Awake"); b.SendMessage("OnEnable"); });
			fresh.ForEach(b => b.SendMessage("Start"));
			foreach(var m in new[] { "Update", "LateUpdate", "OnGUI" }) { all.FindAll(b => b.enabled).ForEach(b => b.SendMessage(m)); }
		}

		/// <summary>
		/// This runs the whole routine at once and ignores its yields, unlike Unity.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { while(routine.MoveNext()) { } }
		/// <summary>
		/// This calls at once and ignores the delay.
		/// </summary>
		public void Invoke(string name, float time) => SendMessage(name);
		public bool IsInvoking() => false;
		public void CancelInvoke() { }
	}

	public class Animator : Component { public void SetTrigger(string name) => Debug.Log("animates " + name); }
	public record AudioClip(string name);
	public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Debug.Log("plays " + clip.name); }
	public class Collider2D : Behaviour { }
	public class CircleCollider2D : Collider2D { }
	public class PolygonCollider2D : Collider2D { }
	public class EdgeCollider2D : Collider2D { }
	public record WaitForSeconds(float seconds);
	public static class Time { public static float timeScale; }
	public static class Application { public static int targetFrameRate; }
	public static class Resources { public static void UnloadUnusedAssets() { } }
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
	public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

	public static class PlayerPrefs {

		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void Save() => Debug.Log("saved " + string.Join(", ", ints));
	}
}

namespace UnityEngine.UI { public class Text : Component { public string text; } }

namespace UnityEngine.SceneManagement {

	public record Scene(string name);

	public static class SceneManager {

		public static System.Action<string> build;
		static Scene active;
		public static Scene GetActiveScene() => active;

		public static void LoadScene(string name) {

			MonoBehaviour.all.Clear();
			active = new Scene(name);
			build(name);
		}
	}
}
