using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's statics are shared by every scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests{
	List<string> frame;

	public MenuTests (){
		PlayerPrefs.DeleteAll();
		MenuUI.Tracks = 0;
		MenuUI.notfound = MenuUI.selectmic = MenuUI.purchase = false;
		Player.Load("menu");
		frame = Player.Frame("");
	}

	// Acts on the last drawn line of that kind and text, as a user would at its rect, then draws
	// the next frame; returns the frame of the action.
	List<string> Do (string action, string kind, string text, string typed= ""){
		string[] rect = frame.Last(l => l.StartsWith(kind + " ") && l.EndsWith(text)).Split(' ');
		List<string> acted = Player.Frame(action + " " + (float.Parse(rect[1]) + 1) + " " + (float.Parse(rect[2]) + 1) + typed);
		frame = Player.Frame("");
		return acted;
	}
	List<string> Click (string text){ return Do("click", "Button", text); }
	bool Shows (string text){ return frame.Any(l => l.EndsWith(" " + text)); }

	[Fact]
	public void  AddTrackClonesTheTrackUpToTwelve (){
		int clones = 0;
		for (int k= 0; k < 13; k++){
			clones += Click("Add Track").Count(l => l == "Log Instantiate track(Clone)");
		}
		Assert.Equal(12, MenuUI.Tracks);
		Assert.Equal(12, clones);
	}

	[Fact]
	public void  MicInputListsTheMicsAndKeepsDigitsOfTheLength (){
		Environment.SetEnvironmentVariable("MICROPHONES", "Mic A;Mic B");
		Click("Mic Input");
		Do("type", "TextField", "sec", " 4a5 sec");
		Assert.Equal(45, MenuUI.recleng);
		Do("type", "TextField", "sec", " ");
		Assert.Equal(0, MenuUI.recleng);
		Click("Cancel");
		Assert.False(Shows("Select Mic Input"));
		Click("Mic Input");
		Click("Mic B");
		Assert.Equal("Mic B", MenuUI.micName);
		Assert.False(MenuUI.selectmic);
	}

	[Fact]
	public void  HelpAboutAndAudioNotFoundOpenAndClose (){
		Click("Help");
		Assert.Contains("DrawTexture 0 55 1024 850 1024x850", frame);
		frame = Player.Frame("scroll 50");
		Assert.Contains("DrawTexture 0 5 1024 850 1024x850", frame);
		Click("Close Help");
		Assert.False(Shows("Close Help"));
		Click("About");
		Click("Close About");
		Assert.False(Shows("Close About"));
		MenuUI.notfound = true;
		frame = Player.Frame("");
		Assert.Contains(frame, l => l.Contains("AUDIO NOT FOUND!"));
		Click("OK");
		Assert.False(MenuUI.notfound);
	}

	[Fact]
	public void  GetKeyCodeShowsThisDevicesCodeAndDonates (){
		Click("Unlock");
		Click("GET KEY CODE");
		Do("type", "TextField", SystemInfo.deviceUniqueIdentifier, " edited");
		Assert.True(Shows(SystemInfo.deviceUniqueIdentifier));
		Assert.Contains(Click("DONATE NOW"), l => l.StartsWith("OpenURL https://"));
		Click("Close");
		Assert.False(Shows("DONATE NOW"));
	}

	[Fact]
	public void  KeyDClearsWhatIsStoredButNotWhenTypedIntoAField (){
		PlayerPrefs.SetString("MMEQActivated", "stored");
		Click("Mic Input");
		Do("type", "TextField", "sec", " 4d5");
		Assert.True(PlayerPrefs.HasKey("MMEQActivated"));
		Click("Cancel");
		frame = Player.Frame("key d");
		Assert.False(PlayerPrefs.HasKey("MMEQActivated"));
		Assert.Contains("Log Deleted", frame);
	}

	[Fact]
	public void  WrongOrEmptyKeysAreRefused (){
		foreach (string key in new string[]{ " wrong", " " }){
			Click("Unlock");
			Do("type", "TextField", "", key);
			Click("Unlock");
			Assert.False(PlayerPrefs.HasKey("MMEQActivated"));
			Assert.False(Shows("Enter Key Code:"));
			Assert.True(Shows("Unlock"));
		}
		Click("Unlock");
		Click("Cancel");
		Assert.False(Shows("Enter Key Code:"));
	}

	[Fact]
	public void  AStoredWrongKeyIsDroppedAtStart (){
		PlayerPrefs.SetString("MMEQActivated", "wrong");
		Player.Load("menu");
		Assert.False(PlayerPrefs.HasKey("MMEQActivated"));
	}
}

public class UnlockTests{
	[Fact]
	public void  GetKeyShowsACodeOfAlphaSymbols (){
		Player.Load("unlock");
		string code = null;
		for (int k= 0; k < 2; k++){
			Player.Frame("type 1 1 Ab-9z");
			Player.Frame("click 1 26");
			string shown = Player.Frame("").Single(l => l.StartsWith("TextField 0 50 ")).Substring(23);
			Assert.Equal(code ?? shown, shown);
			code = shown;
		}
		Assert.Equal(4, code.Length);
		Assert.NotEqual("ab9z", code);
		Assert.All(code, c => Assert.Contains(c, "abcdefghijklmnopqrstuvwxyz1234567890"));
	}
}
