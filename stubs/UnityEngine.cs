// Stand-in for the Unity engine: members called only.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Imitates the engine's vectors, objects, messages, prefs and time. Unlike Unity, Lerp here does
/// not clamp t to the range 0 to 1.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public class Transform
{
	public Vector3 position, eulerAngles;
}

public class MonoBehaviour
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
}

public class GameObject
{
	static readonly List<GameObject> scene = new();
	readonly List<MonoBehaviour> components = new();
	public string name;
	public Transform transform = new();

	public GameObject(string name) { this.name = name; scene.Add(this); }

	public static GameObject Find(string name) => scene.FindLast(o => o.name == name);

	public T AddComponent<T>() where T : MonoBehaviour, new()
	{
		components.Add(new T { gameObject = this });
		return (T)components[^1];
	}

	public T GetComponent<T>() where T : MonoBehaviour => components.Find(c => c is T) as T;

	public void SendMessage(string method)
	{
		// A method no component has is skipped silently here, whereas Unity's default SendMessage
		// logs an error.
		foreach (var c in components)
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}

public static class PlayerPrefs
{
	static readonly Dictionary<string, object> prefs = new();

	public static float GetFloat(string key) => prefs.GetValueOrDefault(key) as float? ?? 0;
	public static int GetInt(string key, int defaultValue) => prefs.GetValueOrDefault(key) as int? ?? defaultValue;
	public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
	public static void SetFloat(string key, float value) => prefs[key] = value;
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static void SetString(string key, string value) => prefs[key] = value;
}

public static class Time
{
	public static float deltaTime;
}
