// Stand-in for the Unity engine (UnityEngine): only what the scripts call, and Engine, the host's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;
	bool destroyed;

	public static void Destroy(Object obj)
	{
		// Destroy flags the object at once in this stub; Unity destroys it only after the current
		// frame.
		obj.destroyed = true;
		if (obj is GameObject gameObject) foreach (var c in gameObject.components) Destroy(c);
		if (obj is Transform transform) foreach (var child in transform.children) Destroy(child.gameObject);
	}

	public static Transform Instantiate(Transform original, Transform parent)
	{
		// Only component types are copied and their fields are filled as AddComponent does, while
		// Unity's Instantiate copies the original's values and children.
		var copy = new GameObject(original.gameObject.name + "(Clone)");
		copy.transform.SetParent(parent);
		foreach (var c in original.gameObject.components) copy.AddComponent(c.GetType());
		return copy.transform;
	}

	static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
	public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !Alive(a) && !Alive(b);
	public static bool operator !=(Object a, Object b) => !(a == b);
	public override bool Equals(object o) => this == o as Object;
	public override int GetHashCode() => base.GetHashCode();
}

public class GameObject : Object
{
	internal readonly List<Component> components = new();
	public readonly Transform transform = new RectTransform();
	public bool activeSelf { get; private set; } = true;

	public GameObject(string name)
	{
		this.name = name;
		transform.gameObject = this;
		components.Add(transform);
	}

	/// <summary>
	/// SetActive only sets this object's flag; Unity also changes whether its children are active
	/// in the hierarchy and calls OnEnable or OnDisable.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	/// Fills each empty public Component field with a new child, as the scene would.
	public Component AddComponent(Type type)
	{
		if (type.IsInstanceOfType(transform)) return transform;
		var component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		// Unity's AddComponent leaves such fields null.
		foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (typeof(Component).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null)
			{
				var child = new GameObject(field.Name);
				child.transform.SetParent(transform);
				field.SetValue(component, child.AddComponent(field.FieldType));
			}
		Engine.Added(component);
		return component;
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
}

public record WaitForSeconds(float seconds);

public class Transform : Component
{
	internal readonly List<Transform> children = new();
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Transform parent { get; private set; }
	public int childCount => children.Count;
	public Transform GetChild(int index) => children[index];

	public void SetParent(Transform newParent)
	{
		parent?.children.Remove(this);
		parent = newParent;
		newParent.children.Add(this);
	}
}

public class RectTransform : Transform
{
	public Vector2 anchoredPosition;
	public Vector2 sizeDelta;
	public Rect rect => new Rect(sizeDelta.x);
}

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z);
public record struct Rect(float width);

public record struct Color(float r, float g, float b, float a)
{
	public static Color white => new Color(1, 1, 1, 1);
	public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
}

public class Sprite : Object { }
public class AudioClip : Object { }
public class TextAsset : Object { public string text; }

public class AudioSource : Component
{
	public AudioClip clip;
	public float volume = 1;
	public bool isPlaying { get; private set; }
	/// <summary>
	/// isPlaying stays true until Stop, whereas in Unity it turns false when a clip that does not
	/// loop ends.
	/// </summary>
	public void Play() => isPlaying = true;
	public void Stop() => isPlaying = false;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

/// Reads Resources/ beside the build; a .prefab file holds the name of its script.
public static class Resources
{
	public static T Load<T>(string path) where T : Object => Load(path) as T;

	public static Object Load(string path, Type type = null)
	{
		string name = Path.GetFileName(path);
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
		string file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
		switch (Path.GetExtension(file))
		{
			case ".json": return new TextAsset { name = name, text = File.ReadAllText(file) };
			case ".png": return new Sprite { name = name };
			case ".wav": return new AudioClip { name = name };
			case ".prefab":
				string script = File.ReadAllText(file).Trim();
				var prefab = new GameObject(name);
				prefab.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(script)).First(t => t != null));
				return prefab;
		}
		return null;
	}
}

/// The host's part: runs frames, 50 a second.
public static class Engine
{
	public static float time;
	static int frame;
	static readonly List<MonoBehaviour> starting = new();
	static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> waiting = new();

	internal static void Added(Component component)
	{
		if (component is MonoBehaviour behaviour)
		{
			Call(behaviour, "Awake");
			starting.Add(behaviour);
		}
	}

	internal static void Resume(MonoBehaviour owner, IEnumerator routine)
	{
		if (owner != null && routine.MoveNext())
			waiting.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}

	public static void Run(float seconds)
	{
		for (int n = (int)Math.Round(seconds * 50); n > 0; n--)
		{
			time = ++frame / 50f;
			var now = starting.ToArray();
			starting.Clear();
			foreach (var behaviour in now) if (behaviour != null) Call(behaviour, "Start");
			foreach (var wait in waiting.ToArray())
				if (wait.at <= time)
				{
					waiting.Remove(wait);
					Resume(wait.owner, wait.routine);
				}
			DG.Tweening.DOTween.Update();
		}
	}

	static void Call(MonoBehaviour behaviour, string method) =>
		behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
}
