// The host's part: in the engine the levels come from scene files, which are not written here,
// so this builds each level's objects in code, loads "intro", and turns typed commands into
// frames. "click X Y" clicks at pixel X,Y (from the bottom left of 480 x 800) and runs a frame;
// "wait S" runs S seconds of frames. After each it prints the screen as text.
using System;
using System.Globalization;
using UnityEngine;

public class Program
{
	public static void Main()
	{
		Load("intro");
		Console.WriteLine(Show());
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Command(line) ? Show() : "can't read: " + line);
	}

	// Runs one typed command; false for a line it can't read.
	public static bool Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		int frames;
		if (words.Length == 3 && words[0] == "click" && Number(words[1], out x) && Number(words[2], out y))
		{
			Input.Click(x, y);
			frames = 1;
		}
		else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out x))
			frames = (int)Mathf.Round(x * 60);
		else
			return false;
		for (; frames > 0; frames--)
			Application.RunFrame();
		return true;
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// The level's name, each active label's text, and each active collider with its point on the screen.
	public static string Show()
	{
		string screen = Application.loadedLevelName;
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
			screen += "\n" + label.name + ": " + label.text;
		foreach (Collider box in UnityEngine.Object.FindObjectsOfType<Collider>())
		{
			Vector3 point = Camera.main.WorldToScreenPoint(box.transform.position);
			screen += "\n" + box.name + " at " + Mathf.Round(point.x) + " " + Mathf.Round(point.y);
		}
		return screen;
	}

	// Gives the stand-in the level builders and loads the level, in one frame.
	public static void Load(string levelName)
	{
		AddLevels();
		Application.LoadLevel(levelName);
		Application.RunFrame();
	}

	// A builder for each level, as its scene would hold it.
	static void AddLevels()
	{
		Application.levels["intro"] = () => Make("intro", 0, 0, 0).AddComponent<LOAD>();
		Application.levels["start"] = () =>
		{
			MakeCamera();
			Make("tapToPlay", 0, -3, 0).AddComponent<tapToPlay>();
			move title = Make("title", 0, 0, 0).AddComponent<move>();
			title._initSpeed = new Vector3(0, 8, 0);
			title._targetPos = new Vector3(0, 3, 0);
			title._moveDelay = 0.5f;
			title._moveSpeed = 5;
			Make("spinner", 0, 0, 0).AddComponent<Rotation>();
			GameObject music = Make("music", 0, 0, 0);
			music.tag = "Music";
			music.AddComponent<AudioSource>();
			music.AddComponent<unique>();
		};
		Application.levels["game"] = BuildGame;
		Application.levels["end"] = () =>
		{
			GameObject person = Make("person", 0, 1, 0);
			MakeCamera().AddComponent<zoomIn>()._zoomTarget = person.transform;
			Label("score").gameObject.AddComponent<score>();
			Make("tapToPlay", 0, -3, 0).AddComponent<tapToPlay>()._sceneName = "start";
		};
	}

	// The wheel with its targets, face and person, the labels, the background, and the dart and
	// bonus prefabs.
	static void BuildGame()
	{
		MakeCamera();
		GameObject wheel = Make("wheel", 0, 1, 0);
		level game = wheel.AddComponent<level>();
		game.adunit_320x50 = "banner";
		game.adunit_interstitial = "interstitial";
		mouseControls controls = wheel.AddComponent<mouseControls>();
		AddBox(wheel, "Wheel", 5, 5);
		game._targets = Make("targets", 0, 0, 0.2f, wheel.transform).transform;
		AddBox(Make("target", 0, 1.8f, 0, game._targets), "Target", 0.6f, 0.6f).AddComponent<target>();
		AddBox(Make("target", 1.6f, -0.9f, 0, game._targets), "Target", 0.6f, 0.6f).AddComponent<target>();
		AddBox(Make("target", -1.6f, -0.9f, 0, game._targets), "Target", 0.6f, 0.6f).AddComponent<target>();
		face idle = Make("faceIdle", 0, 0.7f, 0.2f, wheel.transform).AddComponent<face>();
		idle._faces = new[] { new Mesh { name = "idle" }, new Mesh { name = "hurt" }, new Mesh { name = "hurt more" } };
		idle._audioOuch = new[] { new AudioClip { name = "ouch" }, new AudioClip { name = "ouch more" } };
		idle.gameObject.AddComponent<MeshFilter>().mesh = idle._faces[0];
		idle.gameObject.AddComponent<AudioSource>();
		AddBox(Make("person", 0, 0, 0.1f, wheel.transform), "Victim", 0.8f, 2);
		game.labelTries = Label("tries");
		game.labelScore = Label("score");
		game.labelLevel = Label("level");
		AddBox(Make("background", 0, 0, -1), "Untagged", 20, 20);

		GameObject bonus = Make("bonus", 0, 0, 0);
		bonus.active = false;
		bonus.AddComponent<TextMesh>();
		bonus.AddComponent<Renderer>();
		bonus.AddComponent<fadeOut>();
		GameObject thrown = Make("dart", 0, 0, 0);
		thrown.active = false;
		dart prefab = thrown.AddComponent<dart>();
		prefab._bonusEffect = bonus.transform;
		prefab._audioHit = new AudioClip { name = "hit" };
		prefab._audioBullseye = new AudioClip { name = "bullseye" };
		prefab._audioMiss = new AudioClip { name = "miss" };
		thrown.AddComponent<fall>().enabled = false;
		Animation animation = thrown.AddComponent<Animation>();
		animation.lengths["shoot"] = 0.5f;
		animation.lengths["hit"] = 0.2f;
		animation.lengths["fall"] = 0.5f;
		animation.clip = "shoot";
		thrown.AddComponent<AudioSource>();
		controls._dart = thrown.transform;
	}

	static GameObject Make(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.localPosition = new Vector3(x, y, z);
		return made;
	}

	// At (0, 0, 10), turned to look along -z.
	static GameObject MakeCamera()
	{
		GameObject view = Make("camera", 0, 0, 10);
		view.transform.rotation = Quaternion.AngleAxis(180, Vector3.up);
		view.AddComponent<Camera>();
		return view;
	}

	static GameObject AddBox(GameObject made, string tag, float width, float height)
	{
		made.tag = tag;
		made.AddComponent<Collider>().size = new Vector3(width, height, 0.1f);
		return made;
	}

	static UILabel Label(string name)
	{
		return Make(name, 0, 0, 0).AddComponent<UILabel>();
	}
}
