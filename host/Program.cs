// The start: plays Unity's part (the first scene with SceneStart, the frame loop, and in every scene it enters an
// AudioManager with blank clips named as its own name tables name them) and PlayMaker's part (one action at a
// time) for the game's scripts, then runs each command given, in order, and prints the result:
//   ActionName field=value …             the PlayMaker action, run until it finishes; prints its fields and events
//   +Component[,Other…] field=value …    that behaviour (fields set before Awake) on a new GameObject with the others;
//                                        prints the texts and buttons on it and its children
//   Component.Method field.member=value … a button press: the fields set on the live behaviour, then its public method;
//                                        runs frames until what it started is done; prints as +Component, and events
//   KeyCode.Name                         that key pressed for one frame; prints the events sent
// A GameObject or owner field given as +Text,Button is a new GameObject with those components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	const int MaxFrames = 3000;
	static readonly Assembly Game = typeof(SceneStart).Assembly;

	public static int Main(string[] args)
	{
		try
		{
			Console.WriteLine("scene: " + Boot());
			foreach (string[] command in Commands(args))
				Console.Write(command[0].StartsWith("+") ? AddComponent(command)
					: command[0].StartsWith("KeyCode.") ? PressKey(command[0])
					: command[0].Contains('.') ? Press(command) : RunAction(command));
			return 0;
		}
		catch (Exception e)
		{
			Console.Error.WriteLine(e);
			return 1;
		}
	}

	// Makes the first scene and runs frames until the scene SceneStart loads is shown; returns its name.
	public static string Boot()
	{
		EngineLoop.Reset();
		string entered = null;
		EngineLoop.SceneLoaded = name => { PlaceAudioManager(); entered = name; };
		PlaceAudioManager();
		new GameObject("SceneStart", typeof(SceneStart));
		// The scene is entered, and its fade-in has ended as a player would see it.
		if (!EngineLoop.RunUntil(() => entered != null && !SingletonMonoBehaviour<FadeManager>.Instance.isFading, MaxFrames))
			throw new InvalidOperationException("SceneStart loaded no scene");
		return Application.loadedLevelName;
	}

	// The scene's AudioManager, its clip lists filled before Awake (as the scene file would).
	public static void PlaceAudioManager()
	{
		var go = new GameObject("AudioManager");
		go.SetActive(false);
		AudioManager audio = go.AddComponent<AudioManager>();
		audio.BGMList = Clips(audio, "bgm_names");
		audio.SEList = Clips(audio, "se_names");
		go.SetActive(true);
	}

	static List<AudioClip> Clips(AudioManager audio, string table)
	{
		var names = (IDictionary)typeof(AudioManager).GetField(table, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(audio);
		return names.Values.Cast<string>().Select(name => Resources.Load<AudioClip>(name)).ToList();
	}

	// Each argument without '=' starts a command; the ones after it are its field=value pairs.
	static IEnumerable<string[]> Commands(string[] args)
	{
		var command = new List<string>();
		foreach (string arg in args)
		{
			if (!arg.Contains('=') && command.Count > 0)
			{
				yield return command.ToArray();
				command.Clear();
			}
			command.Add(arg);
		}
		if (command.Count > 0)
			yield return command.ToArray();
	}

	// PlayMaker's part: the action's fields as the editor leaves them (Reset, every Fsm field present), then
	// the given values, OnEnter and OnUpdate each frame until it finishes.
	public static string RunAction(params string[] command)
	{
		Type type = Game.GetType("HutongGames.PlayMaker.Actions." + command[0])
			?? throw new ArgumentException("no action " + command[0]);
		var action = (FsmStateAction)Activator.CreateInstance(type);
		action.Reset();
		foreach (FieldInfo field in FsmFields(type))
			if (field.GetValue(action) == null && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
				field.SetValue(action, Activator.CreateInstance(field.FieldType));
		SetFields(action, command, null);

		var owner = new GameObject(command[0]);
		bool finished = ActionRunner.Run(action, owner, MaxFrames);
		var text = new StringBuilder(command[0] + (finished ? " finished" : " did not finish") + "\n");
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			text.Append("  " + field.Name + " = " + field.GetValue(action) + "\n");
		text.Append("  events: " + string.Join(", ", action.Fsm.SentEvents) + "\n");
		return text.ToString();
	}

	static IEnumerable<FieldInfo> FsmFields(Type type) =>
		type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType.Namespace == "HutongGames.PlayMaker");

	// Unity's part for one behaviour: a new GameObject with it, then a few frames; prints the object's texts and
	// buttons and those of its children.
	public static string AddComponent(params string[] command)
	{
		GameObject go = NewObject(command[0], null, command);
		EngineLoop.RunFrames(10);
		return Describe(command[0], go);
	}

	static string Describe(string title, GameObject go)
	{
		var text = new StringBuilder(title + "\n");
		if (go == null)
			return text.ToString();
		foreach (Text label in go.GetComponentsInChildren<Text>(true))
			text.Append("  " + label.name + ": text = \"" + label.text + "\"\n");
		foreach (Button button in go.GetComponentsInChildren<Button>(true))
			text.Append("  " + button.name + ": button interactable = " + button.interactable + "\n");
		return text.ToString();
	}

	// A button's onClick: "Component.Method" on the newest live behaviour of that type, after the given values
	// are set on it as typing would; then frames until the coroutines the press started have ended.
	public static string Press(params string[] command)
	{
		string[] name = command[0].Split('.', 2);
		var behaviour = (MonoBehaviour)UnityEngine.Object.FindObjectsOfType(ComponentType(name[0])).LastOrDefault()
			?? throw new ArgumentException("no live " + name[0]);
		SetFields(behaviour, command, behaviour.transform);
		MethodInfo method = behaviour.GetType().GetMethod(name[1], Type.EmptyTypes) ?? throw new ArgumentException(name[0] + " has no method " + name[1]);
		string scene = Application.loadedLevelName;
		string sent = Sent(() => {
			List<Coroutine> before = EngineLoop.Running.ToList();
			method.Invoke(behaviour, null);
			EngineLoop.RunUntil(() => EngineLoop.Running.All(before.Contains), MaxFrames);
		});
		return Describe(command[0], behaviour ? behaviour.gameObject : null) + sent
			+ (scene == Application.loadedLevelName ? "" : "  scene: " + Application.loadedLevelName + "\n");
	}

	// The key counts as pressed for one frame (GlobalManager reads the back key so on Android).
	public static string PressKey(string key)
	{
		Input.Press(Enum.Parse<KeyCode>(key.Substring("KeyCode.".Length)));
		return key + "\n" + Sent(() => EngineLoop.Step());
	}

	// Runs the step; returns the PlayMaker events it sent, each with the FSM's object.
	static string Sent(Action step)
	{
		var before = UnityEngine.Object.FindObjectsOfType<PlayMakerFSM>().ToDictionary(fsm => fsm, fsm => fsm.SentEvents.Count);
		step();
		var sent = UnityEngine.Object.FindObjectsOfType<PlayMakerFSM>()
			.SelectMany(fsm => fsm.SentEvents.Skip(before.GetValueOrDefault(fsm)).Select(e => e + " to " + fsm.name));
		return "  events: " + string.Join(", ", sent) + "\n";
	}

	// "+A,B": a new GameObject with components A and B; the command's field values go to A before Awake.
	static GameObject NewObject(string spec, Transform parent, string[] command = null)
	{
		string[] names = spec.TrimStart('+').Split(',');
		var go = new GameObject(names[0]);
		go.SetActive(false);
		if (parent != null)
			go.transform.SetParent(parent, false);
		Component[] components = names.Select(name => go.AddComponent(ComponentType(name))).ToArray();
		if (command != null)
			SetFields(components[0], command, go.transform);
		go.SetActive(true);
		return go;
	}

	static Type ComponentType(string name) =>
		new[] { Game, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
			.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t))
			?? throw new ArgumentException("no component " + name);

	static void SetFields(object target, string[] command, Transform parent)
	{
		const BindingFlags members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		foreach (string arg in command.Skip(1))
		{
			string[] pair = arg.Split('=', 2);
			// "inputField.text": the member of the object in the field, a property too.
			string[] path = pair[0].Split('.');
			object owner = target;
			for (int i = 0; i < path.Length - 1; i++)
				owner = (owner.GetType().GetField(path[i], members) ?? throw new ArgumentException(owner.GetType().Name + " has no field " + path[i])).GetValue(owner);
			string name = path[path.Length - 1];
			FieldInfo field = owner.GetType().GetField(name, members);
			PropertyInfo property = field == null ? owner.GetType().GetProperty(name, members) : null;
			if (field != null)
				field.SetValue(owner, Value(field.FieldType, pair[1], parent));
			else if (property != null)
				property.SetValue(owner, Value(property.PropertyType, pair[1], parent));
			else
				throw new ArgumentException(owner.GetType().Name + " has no field " + name);
		}
	}

	static object Value(Type type, string text, Transform parent)
	{
		if (type == typeof(GameObject))
			return text.StartsWith("+") ? NewObject(text, parent) : GameObject.Find(text);
		if (typeof(Component).IsAssignableFrom(type))
			return ((GameObject)Value(typeof(GameObject), text, parent)).GetComponent(type);
		if (type == typeof(FsmOwnerDefault))
			return new FsmOwnerDefault { OwnerOption = OwnerDefaultOption.SpecifyGameObject, GameObject = (GameObject)Value(typeof(GameObject), text, parent) };
		if (type == typeof(FsmEvent))
			return new FsmEvent(text);
		if (typeof(NamedVariable).IsAssignableFrom(type))
		{
			var variable = (NamedVariable)Activator.CreateInstance(type);
			variable.RawValue = Value(type.GetProperty("Value").PropertyType, text, parent);
			return variable;
		}
		if (type.IsEnum)
			return Enum.Parse(type, text, true);
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}
}
