// Stand-in for Unity's PlayerPrefs: keeps values by key and writes them on Save to a file
// under Application.persistentDataPath, read back at the next start.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;

		private static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(FilePath))
					{
						foreach (KeyValuePair<string, JsonElement> pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
						{
							values[pair.Key] = (pair.Value.ValueKind == JsonValueKind.Number) ? pair.Value.GetInt32() : pair.Value.GetString();
						}
					}
				}
				return values;
			}
		}

		internal static void Reload()
		{
			values = null;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return (Values.TryGetValue(key, out object value) && value is int number) ? number : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return (Values.TryGetValue(key, out object value) && value is string text) ? text : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		/// <summary>
		/// In this stub, values reach the disk only when Save is called; Unity also writes
		/// PlayerPrefs to disk by itself when the application quits.
		/// </summary>
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}
}
