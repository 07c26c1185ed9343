/*
 * Xunit tests that play the example scene in fixed frames and check transforms, label text, sprite
 * names, the collider and which objects can still be found, plus the sound names printed to the
 * console. Engine state is static, so the constructor must call Clear before Build, or objects
 * from an earlier test would be found ahead of the new ones.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One scene at a time: each test loads the start's scene afresh and plays it.
public class JobTests {

	StringWriter sound = new StringWriter();

	public JobTests () {
		Engine.Clear();
		Scene.Build();
		// Redirected after Build, so sound holds only output from the test's own frames and
		// clicks, such as AudioSource.Play's clip names.
		Console.SetOut(sound);
	}

	static T Get<T> (string name) {
		return GameObject.Find(name).GetComponent<T>();
	}

	static void Click (string button) {
		GameObject.Find(button).SendMessage("OnClick");
	}

	void AssertIntroClosed () {
		// One more frame is needed, since Destroy only queues an object and Engine.Run removes it
		// at the end of a frame.
		Engine.Run(0.02f);
		Assert.Contains("button-click", sound.ToString());
		Assert.Null(GameObject.Find("introScreen"));
		Assert.Null(GameObject.Find("nextBtn"));
		GameManager gameManager = SingeltonBase<GameManager>.Instance;
		// Setting INTRO moves the current state into previous, so reading PLAY back shows the
		// state was PLAY once the intro closed.
		gameManager.SetCurrentGameState(GameManager.GameState.INTRO);
		Assert.Equal(GameManager.GameState.PLAY, gameManager.GetPreviousGameState());
	}

	[Fact]
	public void IntroTypesEachMessageInTurnThenNextClosesIt () {
		Engine.Run(1.2f);
		UILabel text = Get<UILabel>("introTextLabel");
		Assert.StartsWith("Wel", text.text);
		Assert.Contains("typewriter-long", sound.ToString());
		Click("nextBtn");
		Engine.Run(5);
		Assert.StartsWith("Konard", text.text);
		Assert.EndsWith("glacier.", text.text);
		Click("nextBtn");
		Engine.Run(5);
		Assert.StartsWith("Your mission", text.text);
		Assert.EndsWith("luck.", text.text);
		Assert.Equal("DONE", GameObject.Find("nextBtn").GetComponentInChildren<UILabel>().text);
		Click("nextBtn");
		AssertIntroClosed();
	}

	[Fact]
	public void SkipClosesTheIntro () {
		Engine.Run(2);
		Click("skipBtn");
		AssertIntroClosed();
	}

	[Fact]
	public void LoadingScreenHidesTheHudUntilItGoes () {
		Engine.Run(0.9f);
		Assert.Null(GameObject.Find("hud"));
		Assert.NotNull(GameObject.Find("loadingScreen"));
		Engine.Run(0.2f);
		Assert.NotNull(GameObject.Find("hud"));
		Assert.Null(GameObject.Find("loadingScreen"));
	}

	[Fact]
	public void StartButtonColliderWakesAfterTheDelay () {
		BoxCollider collider = Get<BoxCollider>("startBtn");
		Engine.Run(1.9f);
		Assert.False(collider.enabled);
		Engine.Run(0.2f);
		Assert.True(collider.enabled);
	}

	[Fact]
	public void TitleZoomsOutFromFiveTimesItsScale () {
		Transform title = GameObject.Find("title").transform;
		// One frame runs Start; the stub iTween applies a From tween's starting value at once, so
		// the zoomed-in start is already visible.
		Engine.Run(0.02f);
		Assert.Equal(new Vector3(2000, 500, 1), title.localScale);
		Assert.Equal(-45, title.localEulerAngles.z);
		// Enough frames to pass the tween's end, where Lerp's clamp pins scale and rotation to
		// their targets.
		Engine.Run(1.2f);
		Assert.Equal(new Vector3(400, 100, 1), title.localScale);
		Assert.Equal(new Vector3(0, 0, 0), title.localEulerAngles);
	}

	[Fact]
	public void BulletsFlyRightOneEvery09SecondsButTheLast () {
		UISprite[] bullets = Get<BulletAnimation>("bullets").bullets;
		Engine.Run(1.5f);
		Assert.InRange(bullets[0].transform.localPosition.x, -699f, 3f);
		Assert.InRange(bullets[0].transform.localPosition.y, -300f, 300f);
		Assert.Equal(-700, bullets[1].transform.localPosition.x);
		Engine.Run(0.5f);
		Assert.InRange(bullets[1].transform.localPosition.x, -699f, 3f);
		Engine.Run(30);
		Assert.Equal(new Vector3(-700, 0, 0), bullets[15].transform.localPosition);
	}

	[Fact]
	public void CloudDriftsLeftAndRestartsUnlessDummy () {
		Transform cloud = GameObject.Find("cloud").transform;
		Engine.Run(1);
		Assert.InRange(cloud.position.x, 0f, 9f);
		Assert.Equal(3, cloud.position.y);
		// 5.02 s more, 6.02 s in total, brings the cloud back to its start at (10, 3, 0).
		Engine.Run(5.02f);
		Assert.Equal(new Vector3(10, 3, 0), cloud.position);
		cloud.GetComponent<CloudAnimation>().isDummy = true;
		Engine.Run(6);
		Assert.Null(GameObject.Find("cloud"));
	}

	[Fact]
	public void FogWaitsThenDriftsRightAndDummyGoes () {
		Transform fog = GameObject.Find("fog").transform;
		fog.GetComponent<FogAnimation>().isDummy = true;
		Engine.Run(1);
		// Scene sets no fog position, so the origin means it has not moved yet.
		Assert.Equal(new Vector3(0, 0, 0), fog.position);
		Engine.Run(1);
		Assert.InRange(fog.position.x, 1f, 4f);
		// At 5.8 s in total the dummy fog is still found; by 5.9 s it has been destroyed.
		Engine.Run(3.8f);
		Assert.NotNull(GameObject.Find("fog"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("fog"));
	}

	[Fact]
	public void WingsGlowThenReturn () {
		Engine.Run(2.1f);
		Assert.Equal("left-wing-glow", Get<UISprite>("leftWing").spriteName);
		Assert.Equal("right-wing-glow", Get<UISprite>("rightWing").spriteName);
		Assert.Equal(new Vector3(193, 135, 1), GameObject.Find("leftWing").transform.localScale);
		Engine.Run(0.75f);
		Assert.Equal("left-wing", Get<UISprite>("leftWing").spriteName);
		Assert.Equal(new Vector3(184, 125, 1), GameObject.Find("leftWing").transform.localScale);
	}

	[Fact]
	public void FisheyeSwingsToItsStrengthsAndBack () {
		Fisheye fisheye = Get<Fisheye>("camera");
		Engine.Run(0.02f);
		Assert.Equal(0, fisheye.strengthX);
		Assert.Equal(0, fisheye.strengthY);
		float lowestX = 0, lowestY = 0;
		// 50 single frames, 1 s in all, recording the lowest strength each axis reaches.
		for(int frame = 0; frame < 50; frame++) {
			Engine.Run(0.02f);
			lowestX = Math.Min(lowestX, fisheye.strengthX);
			lowestY = Math.Min(lowestY, fisheye.strengthY);
		}
		Assert.InRange(lowestX, -0.23f, -0.19f);
		Assert.InRange(lowestY, -0.13f, -0.09f);
		Assert.True(fisheye.strengthX > lowestX);
	}
}
