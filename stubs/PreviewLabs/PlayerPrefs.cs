// Replacement for PreviewLabs' PlayerPrefs: values live in memory, are read from one file in
// Application.persistentDataPath at a run's first use, and Flush writes that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static int run = -1;

		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		/// <summary>Each line: key, "i" or "s", value; key and value escaped.</summary>
		static Dictionary<string, object> Values {
			get {
				if (run == Engine.Runs) return values;
				run = Engine.Runs;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split('\t')))
						values[Uri.UnescapeDataString(f[0])] = f[1] == "i" ? int.Parse(f[2]) : Uri.UnescapeDataString(f[2]);
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static string GetString(string key) => Values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetString(string key, string value) => Values[key] = value;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void DeleteKey(string key) => Values.Remove(key);

		public static void Flush()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(p => Uri.EscapeDataString(p.Key) + "\t"
				+ (p.Value is int ? "i\t" + p.Value : "s\t" + Uri.EscapeDataString((string)p.Value))));
		}
	}
}
