using UnityEngine;



[System.Serializable]
public partial class unlock: MonoBehaviour{
	public string deviceID= string.Empty;
	public string encode= string.Empty;	
	
	
	/// <summary>
	/// Thirty-six symbols, letters then digits, the same order as in MenuUI.
	/// </summary>
	public  UnityScript.Lang.Array alpha= new UnityScript.Lang.Array (new object[]{"a", 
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
	
	// Use this for initialization
	public virtual void  Start (){
	
	
	}
	
	public virtual void  OnGUI (){
		
		// Editable here, so a code can be produced for an identifier typed in by hand.
		deviceID= GUI.TextField(new Rect (0,0,Screen.width,25 ), deviceID);
		// The return value is dropped, so this field only displays encode and typing into it has
		// no effect.
		GUI.TextField(new Rect (0,50,Screen.width,25 ), encode);
		if(GUI.Button (new Rect(0, 25, Screen.width, 25), "Get Key"))
			activate ();
	
	}
	
	/// <summary>
	/// Each symbol of deviceID that alpha holds at i becomes alpha[35 - i]; others are skipped.
	/// </summary>
	public virtual void  activate (){
		encode= string.Empty;
		foreach (char c in deviceID.ToLower())
			for (int i= 0; i < alpha.length; i++)
				if(c.ToString() == (string)alpha[i])
					encode += alpha[35 - i];
	}
	
	public virtual void  Main (){}
}
