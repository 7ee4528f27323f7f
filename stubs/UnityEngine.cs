// Stand-in for the Unity engine (UnityEngine), not the engine: only the types and members that the
// game's scripts call, so that they run from a host (see Engine.cs). No physics, rendering or
// audio; each visible change prints one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// In this stub the copy gets Awake and Start only at the next Engine.Frame, unlike Unity,
		/// which calls Awake on an active object's scripts inside Instantiate.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}

		/// <summary>
		/// Only a GameObject can be destroyed here, and it leaves the scene at the Engine.EndFrame
		/// where its delay has run out; Unity also destroys a component passed to it.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.Destroy(obj, t);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value)
		{
			if (activeSelf != value)
				Engine.Print(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		/// <summary>
		/// Changing enabled calls no OnEnable or OnDisable in this stub, unlike Unity.
		/// </summary>
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on != value)
					Engine.Print(gameObject.name + " " + GetType().Name + (value ? " enabled" : " disabled"));
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}

	public class Camera : Behaviour { }

	public class AudioListener : Behaviour { }

	public class Rigidbody : Component { }

	public class Collider : Component { }

	public class AudioSource : Behaviour
	{
		bool playing;

		/// <summary>Starts the clip, or restarts it from the beginning when it is playing.</summary>
		public void Play()
		{
			Engine.Print("sound " + gameObject.name + (playing ? " restarted" : " started"));
			playing = true;
		}

		public void Stop()
		{
			if (playing)
				Engine.Print("sound " + gameObject.name + " stopped");
			playing = false;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			float s = (float)(Math.Sin(half) / Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z));
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message.ToString());
		}
	}

	public static class Time
	{
		internal static float step;
		public static float timeScale = 1f;
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime { get { return step * timeScale; } }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel { get { return Array.IndexOf(Engine.levels, Engine.loaded); } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Engine.levels[index]);
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open " + url);
		}

		/// <summary>
		/// Only prints in this stub; Unity closes the running application.
		/// </summary>
		public static void Quit()
		{
			Engine.Print("quit");
		}
	}

	public enum ScreenOrientation { Unknown, LandscapeLeft, LandscapeRight }

	public static class Screen
	{
		static ScreenOrientation now;
		public static ScreenOrientation orientation
		{
			get { return now; }
			set
			{
				if (now != value)
					Engine.Print("orientation " + value);
				now = value;
			}
		}
	}

	/// <summary>Saved keys, kept in the file at path, one "key value" a line, so that they survive a restart.</summary>
	public static class PlayerPrefs
	{
		public static string path = "playerprefs.txt";
		static string readFrom;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (readFrom != path)
			{
				values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				readFrom = path;
			}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : 0;
		}

		/// <summary>
		/// Each change is written to the file at once here, while Unity writes PlayerPrefs to disk
		/// on PlayerPrefs.Save or on quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			int old;
			if (Values().TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + " " + p.Value));
			Engine.Print("saved " + key + " = " + value);
		}
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
	}
}
