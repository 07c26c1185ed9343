/*
 * Drives the built scene from console input: a number plays that many seconds through Engine.Run,
 * next or skip sends OnClick to nextBtn or skipBtn, and each accepted line ends with Report
 * printing the state read back through GameObject.Find.
 */
using System;
using System.Linq;
using UnityEngine;

// Does Unity's part: loads the scene, plays it, and clicks the buttons as NGUI does.
static class Program {

	static void Main () {
		Scene.Build();
		string line;
		while((line = Console.ReadLine()) != null) {
			float seconds;
			// Engine.Run rounds to whole 0.02 s frames, so 1 plays 50 frames and 0.005 plays none.
			if(float.TryParse(line, out seconds)) {
				Engine.Run(seconds);
			} else if(line == "next" || line == "skip") {
				GameObject button = GameObject.Find(line + "Btn");
				// Find skips destroyed and inactive objects, so once the intro has closed these
				// words only reprint the report.
				if(button != null) {
					button.SendMessage("OnClick");
				}
			} else {
				Console.WriteLine("type a number of seconds to play, next or skip");
				continue;
			}
			Report();
		}
	}

	static void Report () {
		Console.WriteLine("time " + Time.time.ToString("F2"));
		// Once introScreen is gone its children are gone too, so their lookups sit behind this
		// check; the Get calls below would throw on a null object.
		if(GameObject.Find("introScreen") == null) {
			Console.WriteLine("intro screen gone");
		} else {
			Console.WriteLine("intro: \"" + Get<UILabel>("introTextLabel").text + "\" next: " + GameObject.Find("nextBtn").GetComponentInChildren<UILabel>().text);
			Transform title = GameObject.Find("title").transform;
			Console.WriteLine("title: scale " + title.localScale + " rotation " + title.localEulerAngles);
			foreach(string wing in new[] { "leftWing", "rightWing" }) {
				Console.WriteLine(wing + ": " + Get<UISprite>(wing).spriteName + " " + Get<Transform>(wing).localScale);
			}
		}
		Console.WriteLine("loading screen " + (GameObject.Find("loadingScreen") != null ? "shown" : "gone") + ", hud " + (GameObject.Find("hud") != null ? "shown" : "hidden"));
		Console.WriteLine("startBtn collider " + (Get<BoxCollider>("startBtn").enabled ? "on" : "off"));
		Fisheye fisheye = Get<Fisheye>("camera");
		Console.WriteLine("fisheye " + fisheye.strengthX.ToString("F2") + ", " + fisheye.strengthY.ToString("F2"));
		Console.WriteLine("cloud " + Get<Transform>("cloud").position + ", fog " + Get<Transform>("fog").position);
		Console.WriteLine("bullets " + string.Join(" ", Get<BulletAnimation>("bullets").bullets.Select(b => b.transform.localPosition)));
	}

	static T Get<T> (string name) {
		return GameObject.Find(name).GetComponent<T>();
	}
}
