using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host: builds the mission or the menu scene, plays it at a fixed step and takes one command a line.
/// </summary>
public static class Program
{
	public const float Step = 0.02f;

	public static int Main(string[] args)
	{
		if (!Load(args))
		{
			Console.Error.WriteLine("usage: example mission [map type number [spawn [humans]]] [cutscene] [car|helicopter] | menu");
			return 2;
		}
		Host.Frame(Step);
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
		PlayerPrefs.Save();
		return 0;
	}

	// Builds the scene the words choose, with the mission as the menu leaves it; false for an unknown scene.
	public static bool Load(params string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "mission";
		bool cutscene = Array.IndexOf(args, "cutscene") > 0;
		bool car = Array.IndexOf(args, "car") > 0;
		bool helicopter = Array.IndexOf(args, "helicopter") > 0;
		args = Array.FindAll(args, a => a != "cutscene" && a != "car" && a != "helicopter");
		if (scene == "mission" && args.Length > 3)
			MissionScene.Build((int)Number(args[1]), (int)Number(args[2]), (int)Number(args[3]), args.Length > 4 ? (int)Number(args[4]) : 0, args.Length > 5 ? (int)Number(args[5]) : 2, cutscene);
		else if (scene == "mission")
			MissionScene.Build(cutscene: cutscene);
		else if (scene == "menu")
			MenuScene.Build();
		else
			return false;
		if (car)
			LoadMission.CarPathId = 1;
		if (helicopter)
			LoadMission.helicopter = 1;
		return true;
	}

	// send <object> <message> [number], touch <dx> <dy>, scroll <value>, wait <seconds>, quit.
	public static bool Run(string line)
	{
		string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		switch (words[0])
		{
		case "quit":
			return false;
		case "send":
			GameObject target = GameObject.Find(words[1]);
			if (target)
				target.SendMessage(words[2], words.Length > 3 ? (object)Number(words[3]) : null);
			else
				Console.WriteLine("no object " + words[1]);
			break;
		case "touch":
			Finger(TouchPhase.Moved, new Vector2(Number(words[1]), Number(words[2])));
			break;
		case "scroll":
			tk2dUIScrollbar slider = UnityEngine.Object.FindObjectOfType<tk2dUIScrollbar>();
			if (!slider)
			{
				Console.WriteLine("no zoom slider");
				return true;
			}
			slider.Value = Number(words[1]);
			Finger(TouchPhase.Stationary, Vector2.zero);
			Host.Frame(Step);
			break;
		case "wait":
			for (float t = Number(words[1]); t > 1e-4f; t -= Step)
				Host.Frame(Step);
			return true;
		default:
			Console.WriteLine("unknown command " + words[0]);
			return true;
		}
		Host.Frame(Step);
		return true;
	}

	// A finger on the screen for the next frame; it lifts the frame after.
	static void Finger(TouchPhase phase, Vector2 delta)
	{
		Input.Feed(Input.mousePosition, false, false, new Touch { phase = phase, position = new Vector2(512f, 384f), deltaPosition = delta });
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
