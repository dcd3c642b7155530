using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The scenes the game loads, built as objects in place of scene files: each holds only the objects
// that the scripts look up, wire or index, with the components and fields the scene would set.
// Images are blank. Taps and presses are wired here as the scene's buttons would be.
public static class Scenes
{
	/// <summary>
	/// Must equal the index of "LevelSelection" in Engine.Scenes, since Build compares against it
	/// to choose the level selection scene.
	/// </summary>
	public const int LevelSelection = 5;

	/// <summary>
	/// Keyed by the object that is tapped or pressed. Both maps are cleared on every build, so they
	/// only ever hold the loaded scene's objects.
	/// </summary>
	public static readonly Dictionary<GameObject, Action> taps = new Dictionary<GameObject, Action>();
	public static readonly Dictionary<GameObject, Action> presses = new Dictionary<GameObject, Action>();
	public static Scroller scroller;
	public static TouchController stick;

	public static void Register()
	{
		// A scene's index is its place in this array. Build sends index 0 to the menu,
		// LevelSelection to the level selection, and every other index to Treatment.
		Engine.Scenes = new[] { "MainMenu", "Level1", "Level2", "Level3", "Level4", "LevelSelection" };
		Engine.SceneBuilder = Build;
	}

	static void Build(int index, string name)
	{
		// Clearing these first means no action or reference from the previous scene survives into
		// the new one.
		taps.Clear();
		presses.Clear();
		scroller = null;
		stick = null;
		Console.WriteLine("Scene " + index + " " + name + " loaded");
		// Treatment is not given the index. It reads StaticVariables.LevelNO, so that value has to
		// be set before the load.
		if (index == 0)
			MainMenu();
		else if (index == LevelSelection)
			SelectLevel();
		else
			Treatment();
	}

	static void MainMenu()
	{
		GameObject canvas = Empty("Canvas", null, 0, 0);
		MainMenuScript menu = Empty("MainMenu", canvas, 0, 0).AddComponent<MainMenuScript>();
		menu.logo = Shown("logo", canvas, 0, 250);
		menu.ch1 = Shown("ch1", canvas, -500, -60);
		menu.ch2 = Shown("ch2", canvas, 500, -60);
		menu.eyesBlinking1 = Shown("eyesBlinking1", menu.ch1, 0, 60);
		menu.eyesBlinking2 = Shown("eyesBlinking2", menu.ch1, 0, 60);
		menu.p1 = Shown("p1", canvas, 0, 120);
		menu.p1.AddComponent<SimpleRotatorCS>();
		menu.btns = Empty("btns", canvas, 0, -300);
		menu.playBtn = Button("Play", menu.btns, 0, 0, menu.playButtonClick);
		Button("Privacy", menu.btns, -240, -80, menu.PrivacyClicked);
		Button("MoreApps", menu.btns, -80, -80, menu.MoreApps);
		Button("RateApp", menu.btns, 80, -80, menu.RateApp);
		Button("Heyzap", menu.btns, 240, -80, menu.HeyzApShow);
		// The buttons start hidden and are only shown later.
		menu.btns.SetActive(false);
		GameObject music = Empty("audio", null, 0, 0);
		music.AddComponent<AudioSource>();
		// DontDestroy lets the music outlive scene loads, so going back to the menu must not leave
		// two "audio" objects.
		music.AddComponent<DontDestroy>();
	}

	static void SelectLevel()
	{
		GameObject canvas = Empty("Canvas", null, 0, 0);
		LevelSelectScript select = Empty("LevelSelect", canvas, 0, 0).AddComponent<LevelSelectScript>();
		select.Character = new GameObject[3];
		select.secondobj = new GameObject[3];
		select.Bgs = new GameObject[4];
		select.popup = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			select.Bgs[i] = Shown("Bg" + i, canvas, 0, 0);
			select.Bgs[i].SetActive(false);
		}
		for (int i = 0; i < 3; i++)
		{
			// All three characters sit at the same place and share the same SelectLevel action.
			select.Character[i] = Button("Character" + i, canvas, 500, -60, select.SelectLevel);
			select.secondobj[i] = Shown("Second" + i, select.Character[i], 0, 120);
		}
		for (int i = 0; i < 4; i++)
		{
			select.popup[i] = Shown("Popup" + i, canvas, 150, 200);
			select.popup[i].SetActive(false);
		}
		Button("Home", canvas, -330, 420, select.HomeBtn);
	}

	static void Treatment()
	{
		GameObject canvas = Empty("Canvas", null, 0, 0);
		scroller = canvas.AddComponent<Scroller>();
		scroller.character = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			scroller.character[i] = Shown("Character" + i, canvas, 0, 60);
			Hidden("eyesClosed", scroller.character[i], 0, 60);
			Hidden("mouthOpen", scroller.character[i], 0, -20);
			scroller.character[i].SetActive(false);
		}
		audioPlay clips = Empty("Clips", canvas, 0, 0).AddComponent<audioPlay>();
		clips.gameObject.AddComponent<AudioSource>();
		// Every AudioClip field gets a clip named after the field, so the output names clips by
		// field name. A new AudioClip field needs no change here.
		foreach (var field in typeof(audioPlay).GetFields())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(clips, new AudioClip { name = field.Name });

		// The syringe, its tray and bottle, and the tools of the first three treatments.
		GameObject tray = Shown("Tray", canvas, 300, -250);
		Target("Image", tray, 0, 0, true);
		GameObject injection = Tool("Injection", canvas, -300, -330, false);
		Target("needleCollider", injection, 0, -110, false);
		Handle(injection, 0, -56);
		// A y scale of 0 is an empty syringe.
		Shown("Filling", injection, 0, -100).transform.localScale = new Vector3(1, 0, 1);
		Tool("needle", canvas, -150, -380);
		Tool("injectionBottle", canvas, -50, -380);
		GameObject toolsLayer = Empty("toolsLayer", canvas, 0, 0);
		// In level 1 only its place keeps the tweezer back until the syringe is filled.
		Tool("tweezer", toolsLayer, StaticVariables.LevelNO == 1 ? -600 : -211, -300);
		Tool("cottonbud", toolsLayer, 600, -300);
		Tool("bandageApply", toolsLayer, -600, -100);
		Target("cottonShade", canvas, 150, -50, true);
		Hidden("BloodDrop", canvas, 150, -60);
		// The vein itself starts hidden. Only its child takes the tap, and it passes its own
		// RectTransform.
		GameObject veinChild = Tool("VeinChild", Hidden("Vein", canvas, -60, -200), 0, 0, false);
		taps[veinChild] = () => scroller.veinVisibleFunction((RectTransform)veinChild.transform);

		// The drip.
		Target("Stand", canvas, -277, 200, true);
		scroller.dripOnTray = Tool("dripOnTray", canvas, 250, -150, false);
		scroller.dripMove = Tool("dripMove", canvas, 250, -150);
		// Its image is off, but it keeps the collider that Tool adds, so it still takes drags and
		// touches targets while unseen.
		scroller.dripMove.GetComponent<Image>().enabled = false;
		// Built with its collider off.
		Empty("dripCollOnStand", scroller.dripMove, 0, -150).AddComponent<BoxCollider2D>().enabled = false;
		scroller.tape = Tool("tape", canvas, 300, -380, false);
		scroller.plaster = Hidden("plaster", canvas, 300, -380);
		scroller.plaster.AddComponent<BoxCollider2D>();

		// The blood sample and the microscope.
		Target("armBend", canvas, -150, -40, true);
		scroller.patta1 = Tool("patta1", canvas, -300, -380, false);
		scroller.patta2 = Hidden("patta2", canvas, -300, -380);
		scroller.patta2.AddComponent<BoxCollider2D>();
		GameObject band = Hidden("band", scroller.patta2, 0, 0);
		// These use presses, not taps, so pointerDown runs when the pointer goes down rather than
		// on a tap.
		presses[scroller.patta2] = () => scroller.pointerDown((RectTransform)scroller.patta2.transform);
		presses[band] = () => scroller.pointerDown((RectTransform)band.transform);
		scroller.canola = Tool("canola", canvas, -200, -420, false);
		scroller.canola2 = Hidden("canola2", canvas, -200, -420);
		scroller.canola2.AddComponent<BoxCollider2D>();
		Target("collBloodBottle", scroller.canola2, 0, 0, false);
		GameObject bottle = Tool("bottle", canvas, 100, -400);
		Shown("cap", bottle, 0, 30);
		Shown("blood", bottle, 0, -10).transform.localScale = new Vector3(1, 0, 1);
		Tool("canolaBlood", canvas, -120, -206, false).GetComponent<Image>().enabled = false;
		GameObject bloodPaper = Tool("bloodPaper", canvas, -600, -200);
		Hidden("sample", bloodPaper, 0, 0);
		Target("Microscope", canvas, 250, -100, true);
		GameObject redScene = Shown("RedScene", canvas, 0, 0);
		cellsMove cells = redScene.AddComponent<cellsMove>();
		cells.whitecell1 = Shown("whitecell1", redScene, -50, -250);
		cells.whitecell2 = Shown("whitecell2", redScene, 200, -200);
		cells.whitecell3 = Shown("whitecell3", redScene, -100, 250);
		cells.redcell1 = Shown("redcell1", redScene, 250, -20);
		cells.redcell2 = Shown("redcell2", redScene, -250, 230);
		cells.redcell3 = Shown("redcell3", redScene, -150, -350);
		cells.yellowcell1 = Shown("yellowcell1", redScene, 180, -100);
		cells.yellowcell2 = Shown("yellowcell2", redScene, 90, -20);
		cells.yellowcell3 = Shown("yellowcell3", redScene, -150, 300);
		GameObject mask = Shown("maskImage", redScene, 0, 0);
		GameObject back = Shown("Back", redScene, 300, 420);
		redScene.SetActive(false);
		GameObject stickObject = Shown("stick", canvas, -250, -330);
		stick = stickObject.AddComponent<TouchController>();
		// The TouchController is added before the object is deactivated, so stick is set even
		// though the object starts inactive.
		stickObject.SetActive(false);
		ControllerScript controls = Empty("Controls", canvas, 0, 0).AddComponent<ControllerScript>();
		controls.Controller = stick;
		controls.maskImage = mask;
		controls.Controll = stickObject;
		controls.RedBG = redScene;
		taps[back] = controls.backButton;

		// The mouth and pimples, inside the mouth scene that the mouth tool opens.
		Tool("mouthOpentool", canvas, 250, -400);
		Target("MouthCollider", canvas, 0, 40, false);
		GameObject blackBg = Hidden("BlackBg", canvas, 0, 0);
		GameObject mouthScene = Shown("mouthScene", canvas, 0, 0);
		mouthScene.SetActive(false);
		GameObject[] mouthBg = { Hidden("mouthBg0", mouthScene, 0, 0), Hidden("mouthBg1", mouthScene, 0, 0), Hidden("mouthBg2", mouthScene, 0, 0) };
		GameObject spray = Tool("sprayBottle", mouthScene, -257, -368);
		for (int i = 0; i < 7; i++)
			Hidden("spray" + i, spray, 0, 40);
		Target("dirt", mouthScene, -100, 50, true);
		Target("dirt", mouthScene, 0, 80, true);
		Target("dirt", mouthScene, 100, 40, true);
		GameObject water = Target("water", mouthScene, 0, -200, false);
		for (int i = 1; i <= 3; i++)
			Scaling(Hidden("water" + i, water, i * 60 - 120, 0), 1, 0);
		Scaling(Target("LeftPimple", mouthScene, -120, 0, true), 1, 0);
		Scaling(Target("RightPimple", mouthScene, 130, -20, true), 1, 0);
		SmallPimple("leftSmallPimple1", mouthScene, -170, 100);
		SmallPimple("leftSmallPimple2", mouthScene, -190, -120);
		SmallPimple("RightSmallPimple", mouthScene, 210, -30);
		// The last argument is the fill scale: Injection1 starts full (1) and Injection2 empty
		// (0).
		Syringe("Injection1", mouthScene, -148, -295, 0, -160, 1);
		Syringe("Injection2", mouthScene, -23, -316, -3, -99, 0);
		Hidden("creamOn", Tool("woundCream", mouthScene, 99, -369), 0, 0);
		Tool("sucker", mouthScene, 253, -400);

		// What the game shows on the way and at the end.
		scroller.hint1 = Shown("hint1", canvas, -139, -359);
		scroller.hint1.AddComponent<TweenPosition>();
		Hidden("hint2", canvas, 200, 200);
		Hidden("hint3", canvas, -60, -250);
		Hidden("arrow", canvas, -178, -293).AddComponent<TweenPosition>();
		GameObject hints = Empty("Hints", canvas, 0, 300);
		scroller.Gamehints = new GameObject[5];
		for (int i = 0; i < 5; i++)
			scroller.Gamehints[i] = Scaling(Hidden("Hint" + i, hints, 0, 0), 0, 1);
		Hidden("congratesPopup", canvas, 0, 0);
		GameObject stars = Empty("Stars", canvas, 0, 120);
		for (int i = 0; i < 3; i++)
			Hidden("Star" + i, stars, i * 80 - 80, 0);
		stars.AddComponent<starAlpha>();
		taps[Hidden("NextPatient", canvas, 0, -300)] = scroller.nextPatient;
		Button("Heyzap", canvas, 330, 420, scroller.HeyzapShow);

		// This must stay the last step. Only collision components that already exist get these
		// references, so a Target added after this loop would keep them null.
		foreach (GameObject gameObject in Engine.AllObjects())
			foreach (collision target in gameObject.GetComponents<collision>())
			{
				target.mouthScene = mouthScene;
				target.mouthBg = mouthBg;
				target.BlackBg = blackBg;
				target.RedScene = redScene;
				target.controllerObj = stickObject;
			}
	}

	static void SmallPimple(string name, GameObject parent, float x, float y)
	{
		// A visible pimple target holding a hidden wound target, whose cream scales in from 0 to
		// 1.
		GameObject wound = Target("wound", Target(name, parent, x, y, true), 0, 0, false);
		Scaling(Hidden("cream", wound, 0, 0), 0, 1);
	}

	static void Syringe(string name, GameObject parent, float x, float y, float handleX, float handleY, float filled)
	{
		GameObject syringe = Tool(name, parent, x, y, false);
		Empty("tip", syringe, 0, 100).AddComponent<BoxCollider2D>();
		Handle(syringe, handleX, handleY);
		// Any name other than "Injection1" gets "Filling2".
		Shown(name == "Injection1" ? "Filling1" : "Filling2", syringe, 0, -100).transform.localScale = new Vector3(1, filled, 1);
	}

	// A syringe's handle: pulled, not moved, and locked as placed in the scene.
	static void Handle(GameObject syringe, float x, float y)
	{
		GameObject handle = Tool("InjHandle", syringe, x, y, false);
		// The NotMove tag is what locks an object in place.
		handle.tag = "NotMove";
	}

	static GameObject Scaling(GameObject gameObject, float from, float to)
	{
		TweenScale tween = gameObject.AddComponent<TweenScale>();
		tween.from = new Vector3(from, from, from);
		tween.to = new Vector3(to, to, to);
		return gameObject;
	}

	// A tool that takes drags; it touches what it is dropped on through its collider.
	static GameObject Tool(string name, GameObject parent, float x, float y, bool collider = true)
	{
		GameObject tool = Shown(name, parent, x, y);
		// The EventTrigger is what makes the tool take drags. Pass collider false where no
		// BoxCollider2D is wanted on the tool itself.
		tool.AddComponent<EventTrigger>();
		if (collider)
			tool.AddComponent<BoxCollider2D>();
		return tool;
	}

	// A drop target: a collider and the collision script that acts on what touches it.
	static GameObject Target(string name, GameObject parent, float x, float y, bool image)
	{
		// With image false the target is unseen but still collides.
		GameObject target = image ? Shown(name, parent, x, y) : Hidden(name, parent, x, y);
		target.AddComponent<BoxCollider2D>();
		target.AddComponent<collision>();
		return target;
	}

	static GameObject Button(string name, GameObject parent, float x, float y, Action tap)
	{
		GameObject button = Shown(name, parent, x, y);
		// A button gets only a tap action, with no collider or EventTrigger.
		taps[button] = tap;
		return button;
	}

	static GameObject Shown(string name, GameObject parent, float x, float y)
	{
		GameObject gameObject = Empty(name, parent, x, y);
		gameObject.AddComponent<Image>();
		return gameObject;
	}

	static GameObject Hidden(string name, GameObject parent, float x, float y)
	{
		GameObject gameObject = Shown(name, parent, x, y);
		// The Image is kept but disabled, so it can be shown later without adding it again.
		gameObject.GetComponent<Image>().enabled = false;
		return gameObject;
	}

	static GameObject Empty(string name, GameObject parent, float x, float y)
	{
		GameObject gameObject = new GameObject(name);
		// A null parent leaves the object at the root.
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		// Set after parenting, so x and y are relative to the parent.
		gameObject.transform.localPosition = new Vector3(x, y, 0);
		return gameObject;
	}
}
