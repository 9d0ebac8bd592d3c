// The start: plays the engine's part, building the levels and running them.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds handles to the objects of the latest Build so that Main and the tests can drive them.
/// Every Build clears anim, text and bonus, and only the game level sets them again. Only the main
/// menu sets shop, which keeps its last value otherwise.
/// </summary>
public static class Program {
	public static GameObject shop;
	public static pausePanel panel;
	public static Animator anim;
	public static Text text,bonus;

	/// <summary>
	/// Application.LoadLevel calls this after emptying the object list. "mainMenu" gets only the
	/// shop with its two named clips, and any other name builds the driving level.
	/// </summary>
	public static void Build(string level){
		anim=null;
		text=bonus=null;
		new GameObject().AddComponent<admobReklam>();
		if(level=="mainMenu"){
			shop=new GameObject();
			shop.AddComponent<AudioSource>();
			var sounds=shop.AddComponent<purchaseCarSound>();
			sounds.sound=new AudioClip{name="sound"};
			sounds.noMoney=new AudioClip{name="noMoney"};
			return;
		}
		// Places the player at the origin and a car at x=3, z=10. The player's straight ray passes
		// that car at a squared distance of 9, beyond the radius of 1, so it never meets it. The
		// other two cars sit in the player's lane at z=200 and z=202.5.
		foreach(var (tag,x,z) in new[]{("Player",0,0f),("car",3,10f),("car",0,200f),("car",0,202.5f)}){
			var body=new GameObject{tag=tag};
			body.transform.position=new Vector3(x,0,z);
			body.AddComponent<Collider>();
			if(tag=="car") body.AddComponent<trafficCarAI>().rayPoint=body.transform;
			else body.AddComponent<playerControl>();
		}
		anim=new GameObject().AddComponent<Animator>();
		panel=anim.gameObject.AddComponent<pausePanel>();
		text=new GameObject().AddComponent<Text>();
		text.gameObject.AddComponent<scoreMenuScript>().ScoreText=text;
		bonus=new GameObject().AddComponent<Text>();
		bonus.gameObject.AddComponent<showBonus>();
	}

	public static void Run(float seconds){
		// Advances in fixed 0.05 s frames while the running total stays below seconds, so Run(1)
		// gives about 20 frames; float rounding can add one more.
		for(float t=0;t<seconds;t+=0.05f) Time.Step(0.05f);
	}

	static void Show(string step){
		// In the main menu anim, text and bonus are null, so the ?. operators print blanks there.
		Console.WriteLine($"{step}: {Application.loadedLevelName} time {Time.time:0.00} score {playerControl.score:0.0} crash {playerControl.crash} pause {playerControl.pause} isPause {anim?.bools["isPause"]} cars {GameObject.all.FindAll(g=>g.tag=="car").Count} text {text?.text} bonus {bonus?.rectTransform.position}");
	}

	static void Main(){
		// This must be set before the first LoadLevel, which calls it.
		Application.sceneBuilder=Build;
		Application.LoadLevel("mainMenu");
		shop.SendMessage("buy");
		Run(0.5f);
		shop.SendMessage("notBuy");
		Run(2);
		Show("shop");
		Application.LoadLevel("Game");
		Run(3);
		Show("drive");
		panel.pauseGame();
		Run(1);
		Show("pause");
		panel.pauseGame();
		Run(1);
		Show("resume");
		Run(12);
		Show("crash");
		panel.ReStartGame();
		// Runs one frame so that the reloaded level's Start methods reset the static score and
		// crash flags before Show prints them.
		Time.Step(0.05f);
		Show("restart");
		panel.mainMenu();
		Show("mainMenu");
	}
}
