// Stand-in for UnityEngine.Application, PlayerPrefs and Resources (Unity engine): a non-mobile player whose
// platform comes from PLATFORM (default LinuxPlayer) and language from SYSTEM_LANGUAGE; PlayerPrefs kept in
// PlayerPrefs.txt under persistentDataPath (PERSISTENT_DATA_PATH), one "key<TAB>type<TAB>value" a line;
// Resources hands out blank art placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		internal static bool quitRequested;

		public static RuntimePlatform platform { get { return Setting("PLATFORM", RuntimePlatform.LinuxPlayer); } }

		public static bool isMobilePlatform { get { return false; } }

		/// <summary>
		/// Always false, even where Unity would report that it runs in the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }

		public static SystemLanguage systemLanguage { get { return Setting("SYSTEM_LANGUAGE", SystemLanguage.English); } }

		// An enum value named by an environment setting; unset or unknown, the default.
		static T Setting<T>(string variable, T fallback) where T : struct, Enum
		{
			string s = Environment.GetEnvironmentVariable(variable);
			return !string.IsNullOrEmpty(s) && Enum.TryParse(s, true, out T v) ? v : fallback;
		}

		public static string persistentDataPath {
			get {
				string p = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(p))
					p = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
				p = Path.GetFullPath(p);
				Directory.CreateDirectory(p);
				return p;
			}
		}

		public static string dataPath { get { return Path.Combine(AppContext.BaseDirectory, "Data"); } }

		public static string loadedLevelName { get { return EngineLoop.activeScene; } }

		public static void LoadLevel(string name) { EngineLoop.RequestScene(name); }

		public static void Quit()
		{
			// Nothing stops here: Quit only sets the flag and logs a line, whereas a Unity player
			// exits.
			quitRequested = true;
			Console.WriteLine("Application.Quit");
		}

		/// <summary>
		/// Only writes the address to the console; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL: " + url); }

		// No rendering here: writes a blank file where the screenshot would go.
		public static void CaptureScreenshot(string filename) { CaptureScreenshot(filename, 1); }

		/// <summary>
		/// superSize is ignored; Unity multiplies the capture's resolution by it.
		/// </summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new byte[0]);
		}
	}

	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, (char type, string value)> prefs;
		static string loadedFrom;

		internal static void DropCache()
		{
			prefs = null;
			loadedFrom = null;
		}

		static Dictionary<string, (char type, string value)> Prefs {
			get {
				string path = Path.Combine(Application.persistentDataPath, FileName);
				if (prefs != null && loadedFrom == path)
					return prefs;
				prefs = new Dictionary<string, (char, string)>();
				loadedFrom = path;
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path, Encoding.UTF8)) {
						string[] f = line.Split('\t');
						if (f.Length == 3 && f[1].Length == 1)
							prefs[Unescape(f[0])] = (f[1][0], Unescape(f[2]));
					}
				return prefs;
			}
		}

		static void Write()
		{
			var sb = new StringBuilder();
			foreach (var kv in Prefs)
				sb.Append(Escape(kv.Key)).Append('\t').Append(kv.Value.type).Append('\t').Append(Escape(kv.Value.value)).Append('\n');
			File.WriteAllText(loadedFrom, sb.ToString(), new UTF8Encoding(false));
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length) {
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				} else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Every Set rewrites the whole file at once, whereas Unity keeps changes in memory until
		/// Save or quit.
		/// </summary>
		static void Set(string key, char type, string value)
		{
			Prefs[key] = (type, value);
			Write();
		}

		static string Get(string key, char type)
		{
			return Prefs.TryGetValue(key, out var v) && v.type == type ? v.value : null;
		}

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			string s = Get(key, 'i');
			return s != null && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

		public static void DeleteKey(string key)
		{
			if (Prefs.Remove(key))
				Write();
		}

		public static void Save() { Write(); }
	}

	public static class Resources
	{
		// No assets here: art comes back as a blank placeholder of the asked type named after the path's last
		// part; a prefab (GameObject) or a component is scene content and comes back null.
		public static Object Load(string path) { return Load(path, typeof(Texture2D)); }

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			// An untyped request (Object) is answered with a Texture2D placeholder.
			Type t = systemTypeInstance == typeof(Object) ? typeof(Texture2D) : systemTypeInstance;
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t.IsAbstract)
				return null;
			var asset = (Object)Activator.CreateInstance(t, true);
			asset.name = path.Substring(path.LastIndexOf('/') + 1);
			return asset;
		}

		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }

		public static ResourceRequest LoadAsync(string path, Type type)
		{
			// Done at once: isDone is already true and asset set on return, where Unity's request
			// completes over later frames.
			return new ResourceRequest { asset = Load(path, type), isDone = true };
		}
	}
}
