// Stand-in for the Unity player and its two scenes, "menu" and "unlock". It sends Start, then runs
// one frame for each line read from standard input and prints what that frame drew. Lines:
// "click X Y", "type X Y TEXT", "key K", "scroll DY", or empty for a frame with no input.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Player{
	static GameObject scene;

	public static List<string> Load (string name){
		scene = new GameObject(name);
		if(name == "unlock")
			scene.AddComponent<unlock>();
		else{
			MenuUI menu = scene.AddComponent<MenuUI>();
			menu.track = new GameObject("track");
			// A blank placeholder: no art ships.
			menu.helptex = new Texture2D(1024, 850);
		}
		Send("Start");
		return Flush();
	}

	public static List<string> Frame (string line){
		string[] words = line.Split(' ', 4);
		bool type = words[0] == "type";
		GUI.click = type || words[0] == "click" ? new Vector2(float.Parse(words[1]), float.Parse(words[2])) : null;
		GUI.typed = type ? (words.Length > 3 ? words[3] : "") : null;
		GUI.wheel = words[0] == "scroll" ? float.Parse(words[1]) : 0;
		Input.key = words[0] == "key" ? words[1] : null;
		MonoBehaviour.time += 0.1f;
		Send("Update");
		MonoBehaviour.RunDue();
		Send("OnGUI");
		return Flush();
	}

	// As Unity does, by name: a script without the method is skipped, and what it throws is logged.
	static void  Send (string message){
		foreach (MonoBehaviour script in scene.components){
			MethodInfo method = script.GetType().GetMethod(message, Type.EmptyTypes);
			try{
				method?.Invoke(script, null);
			}catch(TargetInvocationException e){
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	static List<string> Flush (){
		List<string> lines = new List<string>(Screen.output);
		Screen.output.Clear();
		return lines;
	}

	public static void  Main (string[] args){
		Console.WriteLine(string.Join("\n", Load(args.Length > 0 ? args[0] : "menu")));
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(string.Join("\n", Frame(line)) + "\n");
	}
}
