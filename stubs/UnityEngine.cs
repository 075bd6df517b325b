// Stand-in for the Unity engine: only the members that src/ calls. The screen is drawn as text:
// each GUI call adds one line (kind, screen rect, text) to Screen.output, which stubs/Player.cs prints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine{
	public struct Vector2{
		public float x, y;
		public Vector2 (float x, float y){ this.x = x; this.y = y; }
		public static Vector2 zero= new Vector2(0, 0);
	}
	public struct Vector3{
		public float x, y, z;
		public Vector3 (float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	}
	public struct Quaternion{
		public static Quaternion identity;
	}
	public struct Rect{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p){ return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString (){ return x + " " + y + " " + width + " " + height; }
	}

	public class Object{
		public string name;
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation){
			Debug.Log("Instantiate " + original.name + "(Clone)");
			return new GameObject(original.name + "(Clone)");
		}
	}
	public class GameObject: Object{
		public List<MonoBehaviour> components= new List<MonoBehaviour>();
		public GameObject (string name){ this.name = name; }
		public T AddComponent<T> () where T: MonoBehaviour, new(){
			T component = new T();
			components.Add(component);
			return component;
		}
	}
	public class Texture2D: Object{
		public int width, height;
		public Texture2D (int width, int height){ this.width = width; this.height = height; }
	}
	public class WaitForSeconds{
		public float seconds;
		public WaitForSeconds (float seconds){ this.seconds = seconds; }
	}

	public class MonoBehaviour: Object{
		// The player's clock, and the routines waiting on it.
		public static float time;
		static List<Tuple<float, IEnumerator>> waiting= new List<Tuple<float, IEnumerator>>();
		public void  StartCoroutine (IEnumerator routine){ Resume(routine); }
		static void  Resume (IEnumerator routine){
			if(routine.MoveNext())
				waiting.Add(Tuple.Create(time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}
		public static void  RunDue (){
			foreach (var due in waiting.Where(w => w.Item1 <= time).ToList()){
				waiting.Remove(due);
				Resume(due.Item2);
			}
		}
	}

	public static class GUI{
		// This frame's input, set by the player.
		public static Vector2? click;
		public static string typed;
		public static float wheel;
		static Vector2 offset;
		static Rect Draw (string kind, Rect r, string text){
			r = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
			Screen.output.Add(kind + " " + r + " " + text.Replace("\n", "\\n"));
			return r;
		}
		public static void  Box (Rect position, string text){ Draw("Box", position, text); }
		public static bool Button (Rect position, string text){
			Rect r = Draw("Button", position, text);
			if(click == null || !r.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
		public static string TextField (Rect position, string text){
			Rect r = Draw("TextField", position, text);
			return typed != null && click != null && r.Contains(click.Value) ? typed : text;
		}
		public static void  DrawTexture (Rect position, Texture2D image){ Draw("DrawTexture", position, image.width + "x" + image.height); }
		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect){
			scrollPosition.y = Math.Clamp(scrollPosition.y + wheel, 0, Math.Max(0, viewRect.y + viewRect.height - position.height));
			Draw("BeginScrollView", position, scrollPosition.y.ToString());
			offset = new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y);
			return scrollPosition;
		}
		public static void  EndScrollView (){
			offset = Vector2.zero;
			Screen.output.Add("EndScrollView");
		}
	}

	public static class Screen{
		public static int width= 1024;
		public static int height= 768;
		public static List<string> output= new List<string>();
	}
	public static class Input{
		public static string key;
		// The key held, or a key typed into a field this frame.
		public static bool GetKey (string name){ return name == key || name.Length == 1 && (GUI.typed ?? "").Contains(name); }
	}
	public static class Debug{
		public static void  Log (object message){ Screen.output.Add("Log " + message); }
	}
	public static class Application{
		public static void  OpenURL (string url){ Screen.output.Add("OpenURL " + url); }
	}
	public static class SystemInfo{
		public static readonly string deviceUniqueIdentifier= File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
	}
	public static class Microphone{
		public static string[] devices{ get{ return (Environment.GetEnvironmentVariable("MICROPHONES") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries); } }
	}

	// Read at the first use from a file (the PLAYERPREFS setting, else playerprefs.txt here), a key and
	// its value a line, and written back on each change.
	public static class PlayerPrefs{
		static string path= Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		static Dictionary<string, string> prefs= File.Exists(path) ? File.ReadAllLines(path).ToDictionary(l => l.Split('\t')[0], l => l.Substring(l.IndexOf('\t') + 1)) : new Dictionary<string, string>();
		static void  Save (){ File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + p.Value)); }
		public static bool HasKey (string key){ return prefs.ContainsKey(key); }
		public static string GetString (string key){ return prefs.GetValueOrDefault(key, ""); }
		public static void  SetString (string key, string value){ prefs[key] = value; Save(); }
		public static void  DeleteKey (string key){ prefs.Remove(key); Save(); }
		public static void  DeleteAll (){ prefs.Clear(); File.Delete(path); }
	}
}
