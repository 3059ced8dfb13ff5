// Stand-in for the Unity engine: not Unity, only the members that src/ and the start call,
// so that GlobalVars builds and runs as a plain .NET program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		// The objects that are kept when a new scene loads.
		public static readonly List<Object> KeptOnLoad = new List<Object>();

		public static void DontDestroyOnLoad(Object target)
		{
			KeptOnLoad.Add(target);
		}

		// The objects that are destroyed at the end of the frame.
		public static readonly List<Object> Destroyed = new List<Object>();

		public static void Destroy(Object target)
		{
			Destroyed.Add(target);
		}
	}

	public class GameObject : Object
	{
		// The engine's part: makes the component, hands it its GameObject and runs its Awake.
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (awake != null)
			{
				awake.Invoke(component, null);
			}
			return component;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject { get; internal set; }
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
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public static Vector2 zero
		{
			get { return new Vector2(); }
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel = "Stand-in PC";
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Application
	{
		private static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GlobalVars");

		// Setting it is a new start on that folder: PlayerPrefs are read from it again.
		public static string persistentDataPath
		{
			get { return dataPath; }
			set
			{
				dataPath = value;
				PlayerPrefs.Reload();
			}
		}
	}

	public class Texture2D : Object
	{
		private readonly byte[] data;

		public Texture2D(byte[] data)
		{
			this.data = data;
		}

		public byte[] EncodeToPNG()
		{
			return data;
		}
	}
}

namespace UnityEngine.Networking
{
}
