/*
 * Creates every object of the scene with new GameObject, which registers it with Engine, then adds
 * the scripts and sets their fields by hand. Creation order matters, because Find returns the
 * first active match and Engine.Run starts and updates behaviours in list order. Child nests an
 * object by setting its transform parent, and that link makes activity, Find and destruction
 * follow the intro screen and the bullets' holder.
 */
using UnityEngine;

// The scene as Unity would load it: every script in its place, its fields set.
public static class Scene {

	public static void Build () {
		GameObject manager = new GameObject("gameManager");
		// ChangeState looks the AudioSource up on this same object, so it has to be added here.
		manager.AddComponent<AudioSource>();
		GameManager gameManager = manager.AddComponent<GameManager>();
		gameManager.typeWriterLong = new AudioClip { name = "typewriter-long" };
		gameManager.buttonClickSound = new AudioClip { name = "button-click" };
		// After these two calls the current state is INTRO and the previous one is PLAY.
		gameManager.SetCurrentGameState(GameManager.GameState.PLAY);
		gameManager.SetCurrentGameState(GameManager.GameState.INTRO);

		GameObject camera = new GameObject("camera") { tag = "MainCamera" };
		Fisheye fisheye = camera.AddComponent<Fisheye>();
		// The fisheye test expects the strengths to start at 0 and swing down to about these
		// values.
		fisheye.strengthX = -0.2f;
		fisheye.strengthY = -0.1f;
		camera.AddComponent<FishEyeEffect>();

		GameObject hud = new GameObject("hud");
		new GameObject("loadingScreen").AddComponent<LoadingScreen>().hud = hud;

		GameObject startBtn = new GameObject("startBtn");
		startBtn.AddComponent<BoxCollider>();
		startBtn.AddComponent<DelayGameObject>().gameObjectToDelay = startBtn;

		GameObject intro = new GameObject("introScreen") { tag = "IntroScreen" };
		intro.AddComponent<IntroControl>();
		GameObject label = Child("introTextLabel", intro);
		label.AddComponent<UILabel>();
		label.AddComponent<TypeWriterScript>();
		foreach(string button in new[] { "NEXT", "SKIP" }) {
			// NEXT and SKIP give nextBtn and skipBtn, the names that Program and the tests click.
			GameObject buttonObject = Child(button.ToLower() + "Btn", intro);
			buttonObject.AddComponent<IntroControl>();
			Child("caption", buttonObject).AddComponent<UILabel>().text = button;
		}
		GameObject title = Child("title", intro);
		// The title test expects it to zoom down from five times this, 2000 by 500.
		title.transform.localScale = new Vector3(400, 100, 1);
		title.AddComponent<AnimationZoomOut>();
		foreach(string side in new[] { "left", "right" }) {
			GameObject wing = Child(side + "Wing", intro);
			wing.transform.localScale = new Vector3(184, 125, 1);
			wing.AddComponent<UISprite>().spriteName = side + "-wing";
			wing.AddComponent<GlowAnimation>().isLeftWing = side == "left";
		}

		GameObject cloud = new GameObject("cloud");
		cloud.transform.position = new Vector3(10, 3, 0);
		CloudAnimation cloudAnimation = cloud.AddComponent<CloudAnimation>();
		cloudAnimation.startPointX = 10;
		cloudAnimation.totalPoints = 5;
		cloudAnimation.jump = 2;
		cloudAnimation.frameRate = 60;
		FogAnimation fogAnimation = new GameObject("fog").AddComponent<FogAnimation>();
		fogAnimation.totalPoints = 4;
		fogAnimation.jump = 1;
		fogAnimation.frameRate = 60;
		fogAnimation.waitForStart = 1;

		GameObject bullets = new GameObject("bullets");
		BulletAnimation bulletAnimation = bullets.AddComponent<BulletAnimation>();
		// All 16 bullets wait at x -700; the test expects the last one never to leave.
		bulletAnimation.bullets = new UISprite[16];
		for(int i = 0; i < bulletAnimation.bullets.Length; i++) {
			GameObject bullet = Child("bullet" + i, bullets);
			bullet.transform.localPosition = new Vector3(-700, 0, 0);
			bulletAnimation.bullets[i] = bullet.AddComponent<UISprite>();
		}
	}

	static GameObject Child (string name, GameObject parent) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
