/*
 * Drives the game scripts from the console: Main builds the level named by its argument (new_menu
 * by default), runs its first frame and prints what was drawn, then reads one command a line. Each
 * command is applied, then one frame runs, or as many as a wait covers, and the drawn lines are
 * printed with each object that moved. Engine.build is Build, so a level loaded inside a frame is
 * rebuilt by the same code.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the levels from the scripts, runs their frames and takes typed
/// commands, one a line. It prints what the screen shows after the level's first frame and after
/// each command, which runs a frame.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Engine.build = Build;
		Build(args.Length > 0 ? args[0] : "new_menu");
		Engine.Frame();
		GUI.shown.ForEach(Console.WriteLine);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// The echo's "> " prefix is what Tests.Run splits the output on.
			Console.WriteLine("> " + line);
			var word = line.Split(' ');
			// Positions before the command; objects made by a level load during the frames are not
			// keys here, so they are never reported as moved.
			var at = GameObject.all.ToDictionary(o => o, o => o.transform.position);
			var frames = 1;
			switch (word[0])
			{
				case "click":
					GUI.touch = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
					break;
				case "enter":
					Engine.contacts.Add((GameObject.Find(word[1]), GameObject.Find(word[2])));
					Engine.Touch(GameObject.Find(word[1]), GameObject.Find(word[2]), "OnTriggerEnter");
					break;
				case "exit":
					// Only a pair named in the same order as in its enter command is removed.
					Engine.contacts.RemoveAll(c => c.a.name == word[1] && c.b.name == word[2]);
					Engine.Touch(GameObject.Find(word[1]), GameObject.Find(word[2]), "OnTriggerExit");
					break;
				case "speed":
					GameObject.Find("train").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, float.Parse(word[1]));
					break;
				case "wait":
					// Frames of Engine.step seconds: wait 1 gives 1 / 0.02 = 50 frames, and wait
					// 1.5 gives 75.
					frames = (int)Math.Round(float.Parse(word[1]) / Engine.step);
					break;
				case "screen":
					Screen.width = int.Parse(word[1]);
					Screen.height = int.Parse(word[2]);
					break;
				case "set":
					var field = Field(word[1]);
					field.SetValue(null, Convert.ChangeType(word[2], field.FieldType));
					break;
				case "get":
					Console.WriteLine(word[1] + " = " + Field(word[1]).GetValue(null));
					break;
				case "pref":
					PlayerPrefs.SetInt(word[1], int.Parse(word[2]));
					break;
				default:
					Console.WriteLine("unknown command");
					break;
			}
			for (var i = 0; i < frames; i++)
				Engine.Frame();
			GUI.shown.ForEach(Console.WriteLine);
			foreach (var o in GameObject.all.Where(o => at.ContainsKey(o) && !at[o].Equals(o.transform.position)))
				Console.WriteLine(o.name + " at " + o.transform.position);
		}
	}

	// A static field of a script, as CLASS.FIELD.
	static FieldInfo Field(string name)
	{
		var part = name.Split('.');
		// The type is looked up in the assembly that holds pause2; GetField without flags finds
		// only public fields.
		return typeof(pause2).Assembly.GetType(part[0]).GetField(part[1]);
	}

	/// <summary>
	/// Every level gets admob, but only gameplay gets the game objects, so any other name builds
	/// admob alone.
	/// </summary>
	static void Build(string level)
	{
		Add("admob", typeof(AdMob));
		if (level == "new_menu")
			Add("newmenu", typeof(newmenu));
		if (level != "gameplay")
			return;
		foreach (var type in new[] { typeof(pause2), typeof(speeed), typeof(speed_text), typeof(timerscript), typeof(omlights), typeof(remover2), typeof(stop2), typeof(option), typeof(station2), typeof(stationpopup), typeof(popups2), typeof(overpop2), typeof(playclip) })
			Add(type.Name, type);
		GameObject.Find("omlights").GetComponent<omlights>().lites = Add("lights");
		GameObject.Find("playclip").AddComponent(typeof(AudioSource));
		Add("train", typeof(Rigidbody), typeof(Drive_Wheel), typeof(screencount)).tag = "Player";
		Add("people", typeof(scriptforpeoples));
		Add("diba").tag = "diba";
		Add("finish").tag = "Finish";
	}

	// An object with a Collider and these components; their empty art fields get blank
	// placeholders named after the field.
	static GameObject Add(string name, params Type[] types)
	{
		var o = new GameObject(name);
		foreach (var type in types.Append(typeof(Collider)))
		{
			var component = o.AddComponent(type);
			// Only public fields still null after AddComponent (and so after Awake), and only of
			// exactly these three types.
			foreach (var f in type.GetFields().Where(f => f.GetValue(component) == null && new[] { typeof(Texture), typeof(GUIStyle), typeof(AudioClip) }.Contains(f.FieldType)))
			{
				var blank = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				blank.name = f.Name;
				f.SetValue(component, blank);
			}
		}
		return o;
	}
}
