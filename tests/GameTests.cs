/*
 * xUnit tests that load a level through Program.Build, advance the stub's frame loop and check
 * driving, crashing, ads, shop sounds, the pause panel, score text, the bonus label and traffic.
 * Output swaps Console's writer to capture what the stubs print during a run, and Car and Player
 * read positions in the current level.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests {
	public GameTests(){Application.sceneBuilder=Build;}

	/// <summary>
	/// Steps at most 999 frames (about 50 s) until the condition holds, and does not fail if it
	/// never does.
	/// </summary>
	static void Until(Func<bool> done){for(int i=0;i<999&&!done();i++) Time.Step(0.05f);}
	static string Output(float seconds){
		var output=new StringWriter();
		Console.SetOut(output);
		Run(seconds);
		return output.ToString();
	}
	/// <summary>
	/// The index follows creation order among the car-tagged objects still present, so once a car
	/// is removed, Car(0) refers to the next one.
	/// </summary>
	static Transform Car(int i)=>GameObject.all.FindAll(g=>g.tag=="car")[i].transform;
	static Vector3 Player()=>GameObject.FindWithTag("Player").transform.position;

	[Fact]
	public void PlayerDrivesAndCrashes(){
		Application.LoadLevel("Game");
		Run(1);
		// At 1.5 units per 0.05 s frame, about 20 frames give roughly 30.
		Assert.True(playerControl.score>25);
		var car=Car(1);
		Run(15);
		// The car in the player's lane counts as hit when its centre is between 1 and 2 units
		// ahead, because the ray has length 1 and the car sphere has radius 1.
		Assert.True(playerControl.crash&&Vector3.Distance(Player(),car.position)<3);
		var score=playerControl.score;
		Run(1);
		Assert.Equal(score,playerControl.score);
		Assert.Equal(score,Player().z);
	}

	[Fact]
	public void Ads(){
		Application.LoadLevel("mainMenu");
		var menu=Output(1.1f);
		Application.LoadLevel("Game");
		var game=Output(1.1f);
		Assert.Contains("interstitial",menu);
		Assert.DoesNotContain("banner",menu);
		Assert.Contains("interstitial",game);
		Assert.Contains("banner",game);
	}

	[Fact]
	public void PurchaseSounds(){
		Application.LoadLevel("mainMenu");
		shop.SendMessage("buy");
		Assert.DoesNotContain("plays",Output(0.9f));
		Assert.Contains("plays sound",Output(0.2f));
		shop.SendMessage("notBuy");
		Assert.DoesNotContain("plays",Output(0.9f));
		Assert.Contains("plays noMoney",Output(0.2f));
	}

	[Fact]
	public void PausePanel(){
		Application.LoadLevel("Game");
		// A zero-length step runs Start without moving anything.
		Time.Step(0);
		panel.pauseGame();
		Run(1);
		Assert.True(anim.bools["isPause"]);
		Assert.Equal(0,playerControl.score);
		Assert.Equal(10,Car(0).position.z);
		panel.pauseGame();
		Run(1);
		Assert.False(anim.bools["isPause"]);
		Assert.True(playerControl.score>0&&Car(0).position.z>10);
		Run(15);
		panel.ReStartGame();
		Time.Step(0);
		Assert.False(playerControl.crash);
		Assert.Equal(0,playerControl.score);
		panel.mainMenu();
		Assert.Equal("mainMenu",Application.loadedLevelName);
	}

	[Fact]
	public void ScoreText(){
		Application.LoadLevel("Game");
		Run(1);
		Assert.Null(text.text);
		Until(()=>playerControl.crash);
		Assert.True(int.Parse(text.text)<playerControl.score);
		Run(5);
		Assert.Equal(Mathf.CeilToInt(playerControl.score).ToString(),text.text);
	}

	[Fact]
	public void BonusLabel(){
		Application.LoadLevel("Game");
		Run(1);
		Assert.Equal(new Vector3(2.15f,0.5f,0),bonus.rectTransform.position);
	}

	[Fact]
	public void Traffic(){
		Application.LoadLevel("Game");
		Time.Step(0.05f);
		Assert.Equal(200,Car(1).position.z);
		Assert.True(Car(2).position.z-202.5f>Car(0).position.z-10);
		var passed=Car(0);
		Until(()=>Vector3.Distance(passed.position,Player())>20);
		Run(9.8f);
		Assert.Same(passed,Car(0));
		Run(0.3f);
		Assert.NotSame(passed,Car(0));
		Until(()=>playerControl.crash);
		var z=Car(0).position.z;
		Run(1);
		Assert.Equal(z,Car(0).position.z);
	}
}
