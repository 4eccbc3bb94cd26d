// a plain stand-in for the unity engine: what the scripts call, and the frame loop
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject {
	public string name;
	public Transform transform = new();
	public List<MonoBehaviour> components = new();
	// every object made joins the scene
	public GameObject(string name) {
		this.name = name;
		Engine.scene.Add(this);
	}
	// awake at once, as in unity
	public T AddComponent<T>() where T : MonoBehaviour, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		Engine.Send(component, "Awake");
		return component;
	}
}

public class MonoBehaviour {
	public GameObject gameObject;
	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		return new GameObject(original.name) {
			transform = new Transform { position = position, rotation = rotation }
		};
	}
	// runs to the first yield, then on in the frame loop
	public void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext()) {
			Engine.waiting.Add(routine);
		}
	}
	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		IEnumerator Repeat() {
			for (float wait = time; true; wait = repeatRate) {
				yield return new WaitForSeconds(wait);
				Engine.Send(this, methodName);
			}
		}
		StartCoroutine(Repeat());
	}
}

public class Transform {
	public Vector3 position;
	public Quaternion rotation;
}

public record struct Vector3(float x, float y, float z);

public record struct Quaternion(Vector3 eulerAngles) {
	public static Quaternion Euler(Vector3 euler) => new(euler);
}

public class WaitForSeconds(float seconds) {
	public float due = Engine.time + seconds;
}

public class AudioClip {
	public string name;
	public float length;
}

public class AudioSource : MonoBehaviour {
	public AudioClip clip;
	float end;
	public bool isPlaying => Engine.time < end;
	public void Play() => end = Engine.time + clip.length;
}

public static class Random {
	static System.Random generator = new();
	// the upper bound is left out
	public static int Range(int min, int max) => generator.Next(min, max);
	public static float Range(float min, float max) => min + generator.NextSingle() * (max - min);
}

// kept in memory
public static class PlayerPrefs {
	static Dictionary<string, int> saved = new();
	public static bool HasKey(string key) => saved.ContainsKey(key);
	public static int GetInt(string key) => saved.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => saved[key] = value;
}

// the engine's part: the scene, a clock and the frame loop
public static class Engine {
	public static float time;
	public static List<GameObject> scene = new();
	public static List<IEnumerator> waiting = new();
	static HashSet<MonoBehaviour> started = new();
	// start once, update, then the coroutines that are due
	public static void Step(float deltaTime) {
		time += deltaTime;
		foreach (MonoBehaviour script in scene.ToList().SelectMany(gameObject => gameObject.components)) {
			if (started.Add(script)) {
				Send(script, "Start");
			}
			Send(script, "Update");
		}
		foreach (IEnumerator routine in waiting.ToList()) {
			if (((WaitForSeconds)routine.Current).due <= time && !routine.MoveNext()) {
				waiting.Remove(routine);
			}
		}
	}
	// the scripts' messages are private
	public static void Send(object script, string methodName) {
		script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
	}
}
