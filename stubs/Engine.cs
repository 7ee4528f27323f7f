// Stand-in for the Unity engine's player loop, not a Unity type: the part of the engine that a host
// drives. It holds the loaded scene, runs frames, delivers triggers and loads levels through the
// host's builder; each visible change goes out as one printed line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const BindingFlags Messages = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public static List<GameObject> scene = new List<GameObject>();
		/// <summary>The scene names in build order, and the host's call that builds one.</summary>
		public static string[] levels = new string[0];
		public static Action<string> build;
		internal static string loaded;
		internal static string pending;
		static bool building;
		static Dictionary<Object, float> doomed = new Dictionary<Object, float>();

		public static void Print(string line)
		{
			if (!building)
				Console.WriteLine(line);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.name == name);
		}

		public static void Load(string name)
		{
			scene.Clear();
			doomed.Clear();
			loaded = name;
			building = true;
			build(name);
			building = false;
			Print("scene " + name + " loaded");
		}

		/// <summary>One frame of step seconds: Awake and Start once, then Update, on each active object.</summary>
		public static void Frame(float step)
		{
			Time.step = step;
			Send("Awake", c => !c.awoken && (c.awoken = true));
			Send("Start", c => c.enabled && !c.started && (c.started = true));
			Send("Update", c => c.enabled && c.started);
			Input.touches = new Touch[0];
			EndFrame(Time.deltaTime);
		}

		static void Send(string message, Func<MonoBehaviour, bool> due)
		{
			foreach (GameObject g in scene.ToList())
				foreach (Component c in g.components.ToList())
					if (g.activeSelf && c is MonoBehaviour m && due(m))
						m.GetType().GetMethod(message, Messages, Type.EmptyTypes)?.Invoke(m, null);
		}

		public static void Trigger(GameObject target, Collider other)
		{
			foreach (Component c in target.components.ToList())
				c.GetType().GetMethod("OnTriggerEnter", Messages, new[] { typeof(Collider) })?.Invoke(c, new object[] { other });
		}

		/// <summary>Removes what Destroy made due once elapsed more seconds have passed, then loads a pending level.</summary>
		public static void EndFrame(float elapsed)
		{
			foreach (Object obj in doomed.Keys.ToList())
				if ((doomed[obj] -= elapsed) <= 0)
				{
					doomed.Remove(obj);
					GameObject g = (GameObject)obj;
					if (scene.Remove(g))
						Print(g.name + " destroyed");
				}
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			float left;
			doomed[obj] = doomed.TryGetValue(obj, out left) ? Math.Min(left, t) : t;
		}

		/// <summary>Copies the prefab's object with its components into the scene as "NAME(Clone)".</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.components = source.components.Select(c => c.Copy()).ToList();
			foreach (Component c in copy.components)
				foreach (FieldInfo f in c.GetType().GetFields(Messages))
				{
					object value = f.GetValue(c);
					int i = source.components.IndexOf(value as Component);
					if (i >= 0)
						f.SetValue(c, copy.components[i]);
					else if (value == source)
						f.SetValue(c, copy);
				}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Print(copy.name + " created");
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}
	}
}
