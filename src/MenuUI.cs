using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;
using System;

[System.Serializable]
public partial class MenuUI: MonoBehaviour{
	public GameObject track;
	[System.NonSerialized] public static int Tracks;
	[System.NonSerialized] public static bool notfound;
	
	[System.NonSerialized] public static bool selectmic;
	public UnityScript.Lang.Array micarr= new UnityScript.Lang.Array   ();
	
	private string deviceID;
	private string activationcode= string.Empty;
	private bool openunlock;
	[System.NonSerialized] public static  bool purchase;
	
	public bool help;
	public Texture2D helptex;
	public Vector2 scrollPosition= Vector2.zero;
	
	public bool about;
	
	public  UnityScript.Lang.Array alpha= new UnityScript.Lang.Array ( new object[]{"a", 
	"b",
	"c",
	"d",
	"e",
	"f",
	"g",
	"h",
	"i", 
	"j", 
	"k",  
	"l", 
	"m",
	"n",
	"o",
	"p",
	"q",
	"r",
	"s",
	"t",
	"u",
	"v",
	"w", 
	"x", 
	"y", 
	"z", 
	"1", 
	"2", 
	"3", 
	"4", 
	"5", 
	"6", 
	"7", 
	"8", 
	"9", 
	"0"});
	
	[System.NonSerialized] public static string lastdir= "File/Path.audio";
	
	[System.NonSerialized] public static string micName= string.Empty;
	[System.NonSerialized] public static string recinput= "30";
	[System.NonSerialized] public static int recleng= 30;

	// Use this for initialization
	public virtual void Start (){
		// A stored key is checked again against this device on every start, rather than trusted as
		// saved.
		if (PlayerPrefs.HasKey( "MMEQActivated"))
			{	
				activationcode = PlayerPrefs.GetString( "MMEQActivated" );
				deviceID = SystemInfo.deviceUniqueIdentifier;
				activate ();
			}
		
	}
	
	public virtual void  OnGUI (){
		
		
		
		GUI.Box (new Rect(0, 0, Screen.width, 25), "MiniMax EQ");
		// Tracks is counted only after the spawn delay, so several clicks inside that 0.075 s
		// window can each pass the check and push the count past twelve.
		if(GUI.Button (new Rect (0,0,  100, 25), "Add Track") && Tracks < 12)
			StartCoroutine(	ADDTRACK());
		if(GUI.Button (new Rect (100,0,  100, 25), "Mic Input"))
			MicArray();

		
		// Once a key is stored, the Unlock button is no longer drawn.
		if(!PlayerPrefs.HasKey("MMEQActivated") && GUI.Button (new Rect (Screen.width - 300,0,  100, 25), "Unlock"))
			{
				purchase = false;	 openunlock = true;
			}
		
		if(GUI.Button (new Rect (Screen.width - 100,0,  100, 25), "Help"))
			help = true;
		if(GUI.Button (new Rect (Screen.width - 200,0,  100, 25), "About"))
			about = true;
		//////////////HELP
		if(help){
			// The content rect is taller than the view, so the help image scrolls vertically
			// inside the area below the 25-pixel top bar.
			scrollPosition = GUI.BeginScrollView (new Rect (0,30,Screen.width - 5, Screen.height - 30), scrollPosition, new Rect(0, 25, 1021, 850)); 
			GUI.DrawTexture( new Rect(0,25,1024,850), helptex);
			
			if(GUI.Button (new Rect (Screen.width - 250, 75, 200, 50), "Close Help"))
				help = false;
			
			GUI.EndScrollView();
		}
		
		////////ABOUT
		if(about){
			//box
			GUI.Box(new Rect(Screen.width/2 - 125, 100,250,250),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 125, 100,250,250),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 125, 100,250,250),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 125, 100,250,250), "ABOUT\n\nMiniMax EQ was designed to find\nthe highest and lowest frequencies of an\naudio track within a defined threshold.\n\nCreated by Jordan Example\n\nPlease send all comments,\n suggestions and questions to:\ncontact@minimax-eq.example.");
				
				

			if(GUI.Button (new Rect(Screen.width/2 - 50, 300, 100, 25), "Close About"))
				about = false;
			
		}
		///////////PURCHASE UNLOCK KEY
		if(purchase){
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,200),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,200),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,50),  "DONATE TO UNLOCK \n ADVANCED FEATURES");
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 50,200,50),  "! Copy Activation Code \n Before Donating !");
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 0,200,50),  "ACTIVATION CODE:");
			// Reset every frame before the text field, so edits to the displayed code never stick
			// and the copied value is always this device's identifier.
			deviceID = SystemInfo.deviceUniqueIdentifier;
			deviceID= GUI.TextField(new Rect (Screen.width/2 - 100, Screen.height/2 + 25,200,25 ), deviceID);
			if(GUI.Button (new Rect(Screen.width/2 - 100, Screen.height/2 + 50, 200, 25), "DONATE NOW"))
				Application.OpenURL("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_HOSTED_BUTTON_ID");
			if(GUI.Button (new Rect(Screen.width/2 - 100, Screen.height/2 + 100, 200, 25), "Close"))
				purchase = false;
		}
		
		/////////OPEN UNLOCK 
		if(openunlock){
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,200),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,200),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,25),  "Enter Key Code:");
			activationcode= GUI.TextField(new Rect (Screen.width/2 - 100, Screen.height/2 - 75,200,25 ), activationcode);
			if(GUI.Button (new Rect(Screen.width/2 - 100, Screen.height/2 - 50, 200, 25), "Unlock"))
			{
				 deviceID = SystemInfo.deviceUniqueIdentifier;
				 activate ();
				openunlock = false;
			}
			if(GUI.Button (new Rect(Screen.width/2 - 100, Screen.height/2 + 50, 200, 25), "Cancel"))
				openunlock = false;
			// Switches from the key-entry panel straight to the donation panel that shows this
			// device's code.
			if(GUI.Button (new Rect(Screen.width/2 - 75, Screen.height/2 - 0, 150, 25), "GET KEY CODE")){
				openunlock = false; purchase = true;}
		}
		
		
		///no select
		if(notfound){
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,200),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,200),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 100,200,200),  "AUDIO NOT FOUND! \n \n Supported File Types: \n .WAV .AIFF .OGG");
			
			if(GUI.Button (new Rect(Screen.width/2 - 50, Screen.height/2 + 50, 100, 50), "OK"))
				notfound = false;
			
		}
		
		/////select mic 
		if(selectmic){
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 200,200,400),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 200,200,400),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 200,200,400),  string.Empty);
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 200,200,25),  "Select Mic Input");
			
			for (int k= 0; k < micarr.length; k++){	
				if(GUI.Button(new Rect(Screen.width/2 - 100, Screen.height /2 - 175 + (25 * k), 200, 25), string.Empty + micarr[k])){
					micName= (string)micarr[k]; selectmic= false;
					}
				}
			
			// The record-length row sits one button slot below the last mic button, so with three
			// mics it lands at height/2 - 75.
			GUI.Box(new Rect(Screen.width/2 - 100, Screen.height/2 - 150 + (25 * micarr.length),100,25),  "Record Length");
			// The field text gets " sec" appended every frame and the next line strips it again,
			// so the box always reads like "30 sec" while recinput holds digits only.
			recinput= GUI.TextField(new Rect (Screen.width/2 - 0, Screen.height/2 - 150 + (25 * micarr.length),100,25 ), recinput + " sec");
			recinput = Regex.Replace(recinput, "[^0-9]",string.Empty);
				if(recinput == string.Empty){ recinput = "0";	}
				// Only digits survive the filter, so "45 sec" becomes 45 and a cleared field
				// becomes 0; a digit run too long for int keeps the last length.
				if(int.TryParse(recinput, out int parsed)) recleng = parsed;
			if(GUI.Button(new Rect(Screen.width/2 - 50, Screen.height /2 - 100 + (25 * micarr.length), 100, 25), "Cancel"))
				selectmic = false;

		}
	
	}
	
	public virtual void  Update (){
		// Any frame with the d key held clears every stored preference, including the saved
		// activation key, while no panel with a text field is open, so a d typed into a field doesn't.
		if(Input.GetKey("d") && !openunlock && !selectmic && !purchase){
			PlayerPrefs.DeleteAll();
			Debug.Log("Deleted");
		}
	}
	
	public virtual void  MicArray (){
			selectmic= true;
			// Rebuilt on each open so the list matches the microphones connected now; with none
			// connected only the length field and Cancel show.
			micarr= new UnityScript.Lang.Array  ();
			foreach (string micA in Microphone.devices) {
				micarr.Add( micA); 
				}
		}
		
	/// <summary>
	/// Spawns one track at the origin; the count is raised only after a short wait.
	/// </summary>
	public virtual IEnumerator  ADDTRACK (){
		Instantiate(track, new Vector3(0, 0, 0),Quaternion.identity);
		yield return new WaitForSeconds(0.075f);
		Tracks++;
	}
	
	/// <summary>
	/// Stores the entered key when it is this device's code, made through alpha; otherwise drops
	/// any stored key.
	/// </summary>
	public virtual void  activate (){
		string code= string.Empty;
		foreach (char c in deviceID.ToLower())
			for (int i= 0; i < alpha.length; i++)
				if(c.ToString() == (string)alpha[i])
					code += alpha[35 - i];
		if(activationcode == code)
			PlayerPrefs.SetString( "MMEQActivated", activationcode);
		else
			PlayerPrefs.DeleteKey( "MMEQActivated");
	}
	public virtual void  Main (){}
}
