// Stand-in for Unity's PlayerPrefs: kept in memory, read from a text file at first use and
// written to it by Save().
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
	static string file = "PlayerPrefs.txt";
	static Dictionary<string, int> prefs;

	/// <summary>The file of the prefs (a stand-in setting); they are read again from a new one.</summary>
	public static string path {
		get { return file; }
		set {
			file = value;
			prefs = null;
		}
	}

	static Dictionary<string, int> Prefs {
		get {
			if (prefs == null) {
				prefs = new Dictionary<string, int>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file)) {
						int tab = line.LastIndexOf('\t');
						prefs[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
					}
			}
			return prefs;
		}
	}

	public static int GetInt(string key, int defaultValue = 0)
	{
		return Prefs.TryGetValue(key, out int value) ? value : defaultValue;
	}

	public static void SetInt(string key, int value)
	{
		Prefs[key] = value;
	}

	public static void DeleteAll()
	{
		Prefs.Clear();
	}

	public static void Save()
	{
		File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + p.Value));
	}
}
