/*
 * Drives the drag-and-drop treatment steps of a patient scene. Each object carrying this component
 * reacts when a dragged item enters its trigger, picking a branch from its own name and the item's
 * (or the item's parent's) name, and gates the branch on StaticVariables level and progress flags.
 * Branches lock items by tagging them "NotMove", snap or animate them with iTween, redirect the
 * hint and arrow sprites, play sounds through the audioPlay found on "Clips", and set flags that
 * the later branches check. Follow-up work runs after delays through coroutines started by name or
 * through Invoke. Finished levels show the NextPatient button, the congrats popup and stars, then
 * request an ad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One class serves every interactive object in the scene; behaviour is chosen at runtime from
/// GameObject names, so renaming a scene object silently disables its branch.
/// </summary>
public class collision : MonoBehaviour {

	/// <summary>
	/// Image that MoveObj fades in or out while a tool works. Start assigns it only on the instance
	/// named "cottonShade", and every branch that starts MoveObj runs on that instance.
	/// </summary>
	public GameObject shade;
	/// <summary>
	/// Looked up in Start and used for each sound cue. It is never assigned on an instance that
	/// hasn't run Start.
	/// </summary>
	private audioPlay MSState;
	/// <summary>
	/// Enabled when the mouth tool reaches MouthCollider and disabled again by MoveToPos at the end
	/// of the sucker step.
	/// </summary>
	public GameObject mouthScene;
	/// <summary>
	/// Indexed by StaticVariables.CharacterNo, so it needs an entry for every character number in
	/// use.
	/// </summary>
	public GameObject[] mouthBg;
	public GameObject BlackBg;
	/// <summary>
	/// Enabled together with controllerObj when the blood paper reaches the microscope.
	/// </summary>
	public GameObject RedScene;
	public GameObject controllerObj;
	private int x;

	/// <summary>
	/// Serialized so each scene can set its own value; Awake passes it to Advertisement.Initialize.
	/// </summary>
	[SerializeField]
	private string gameID = "YOUR_GAME_ID";

	// Use this for initialization
	void Start () {
		// Only the cotton shade sets itself as the fade target and starts fully transparent. A
		// zero duration applies the alpha at once, and MoveObj later fades it back.
		if (gameObject.name == "cottonShade") {
			shade = gameObject;
			gameObject.GetComponent<Image>().CrossFadeAlpha (0,0,true);
		}
		// Every instance resolves the sound player here, so a "Clips" object with audioPlay must
		// be active when the scene starts.
		MSState = GameObject.Find("Clips").GetComponent<audioPlay>();
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Logs only; the game logic lives in OnTriggerEnter2D.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll)
	{
		print ("Collsion Start  " + coll.gameObject.name + gameObject.name);
	}

	/// <summary>
	/// Only the first matching branch runs. Most branches also need iTween.Count to be zero on the
	/// dragged object, so an item dropped while still animating is ignored, and they skip items
	/// already tagged "NotMove".
	/// </summary>
	void OnTriggerEnter2D(Collider2D collisionObject)
	{
		print ("Trigger Start  " + collisionObject.gameObject.name + gameObject.name);

		// This first test reads the entering collider's parent name; it fires when the syringe
		// body (parent "Injection") lands on the object named "Image".
		if(collisionObject.transform.parent.name == "Injection" && gameObject.name == "Image" && iTween.Count(collisionObject.transform.parent.gameObject) <= 0 && collisionObject.transform.parent.tag  != "NotMove")
		{
			// The "NotMove" tag marks the syringe as placed, which both this test and the later
			// needle tests check.
			collisionObject.transform.parent.tag = "NotMove";
			// Snaps the syringe to the tray slot instead of leaving it where it was dropped.
			collisionObject.transform.parent.localPosition = new Vector3 (-56f, -187f,0f);
			if (StaticVariables.LevelNO == 1) {
				// The flag makes the level 1 hint run only once, the first time the syringe
				// reaches the tray.
				if (StaticVariables.injectionMoveToTray == false) {
					// The TweenPosition endpoints are overwritten before PlayForward, so the
					// single hint1 sprite is reused to point at each next step.
					GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (92f, -362f, 0f);
					GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (92f, -82, 0f);
					GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
					StaticVariables.injectionMoveToTray = true;
				}
			} else if (StaticVariables.LevelNO == 2) {
				// Unlike levels 1 and 4, level 2 has no run-once guard here. It sets the flag that
				// the level 2 bottle branch needs and replays the hint every time the syringe
				// reaches the tray.
				StaticVariables.injectionMoveTray = true;
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (50f, -395f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (95f, -159f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
			} else if (StaticVariables.LevelNO == 4  && StaticVariables.injectionMoveTrayOral == false) {
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (50f, -395f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (95f, -159f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
				StaticVariables.injectionMoveTrayOral = true;
			}
		}
		else if(collisionObject.name == "injectionBottle" && gameObject.name == "needleCollider" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			// Level 1 also needs needleAttachToInjection, which is set only when the needle has
			// been fitted (the needle/needleCollider branch), so the order is tray, needle, then
			// bottle.
			if (StaticVariables.LevelNO == 1 && StaticVariables.needleAttachToInjection) {
				collisionObject.tag = "NotMove";
				collisionObject.transform.localPosition = new Vector3 (55f, -46f, 0f);
				// Tilts the bottle to z = 145 over 2 s, starting 0.2 s after contact.
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 145, "time", 2.0, "delay", 0.2f));
				// Hides the loose needle sprite and shows this collider's own image, so the needle
				// now appears mounted on the syringe.
				GameObject.Find ("needle").GetComponent<Image> ().enabled = false;
				gameObject.GetComponent<Image> ().enabled = true;
				StaticVariables.bottleCollideToNeedle = true;
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().from = new Vector3 (-17f, -205f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().to = new Vector3 (-49f, -257f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().PlayForward ();
				// Moves the syringe (this collider's parent) 1.5 s later, the same value passed to
				// the sound call below.
				iTween.MoveTo (gameObject.transform.parent.gameObject, iTween.Hash ("position", new Vector3 (-19f, -140f, 0f), "time", 0.5f, "delay", 1.5f, "islocal", true));
				MSState.audioClipSound (1, 1.5f);
			} else if (StaticVariables.LevelNO == 2 && StaticVariables.bottleCollideToInjNeedle == false && StaticVariables.injectionMoveTray == true) {
				collisionObject.tag = "NotMove";
				collisionObject.transform.localPosition = new Vector3 (55f, -46f, 0f);
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 145, "time", 2.0, "delay", 0.2f));
				StaticVariables.bottleCollideToInjNeedle = true;
				iTween.MoveTo (gameObject.transform.parent.gameObject, iTween.Hash ("position", new Vector3 (-29f, -149f, 0f), "time", 0.5f, "delay", 1.5f, "islocal", true));
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().from = new Vector3 (-66f, -294f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().to = new Vector3 (-95f, -345f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().PlayForward ();
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				MSState.audioClipSound (1, 1.5f);
			} else if (StaticVariables.LevelNO == 4 && StaticVariables.bottleCollideToInjNeedleOral == false && StaticVariables.injectionMoveTrayOral == true) {
				collisionObject.tag = "NotMove";
				collisionObject.transform.localPosition = new Vector3 (55f, -46f, 0f);
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 145, "time", 2.0, "delay", 0.2f));
				StaticVariables.bottleCollideToInjNeedleOral = true;
				iTween.MoveTo (gameObject.transform.parent.gameObject, iTween.Hash ("position", new Vector3 (-29f, -149f, 0f), "time", 0.5f, "delay", 1.5f, "islocal", true));
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().from = new Vector3 (-66f, -294f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().to = new Vector3 (-95f, -345f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().PlayForward ();
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				MSState.audioClipSound (1, 1.5f);
			}
		}
		else if(collisionObject.name == "dripMove" && gameObject.name == "Stand" && collisionObject.tag != "NotMove")
		{
			GameObject dripTrayObj = GameObject.Find ("dripOnTray");
			dripTrayObj.tag = "NotMove";
			dripTrayObj.GetComponent<EventTrigger> ().enabled = false;
			GameObject dripMoveObj = GameObject.Find ("dripMove");
			dripMoveObj.tag = "NotMove";
			dripMoveObj.GetComponent<EventTrigger> ().enabled = false;

			collisionObject.transform.localPosition = new Vector3 (-277f, 257f, 0f);
			GameObject dripInjBottObj = GameObject.Find ("Injection");
			// Clearing the tag removes the "NotMove" lock, so the syringe can be dragged again for
			// the next step.
			dripInjBottObj.tag = "Untagged";
			StaticVariables.dripMoveToStand = true;
			// Enables the collider on the drip's first child so it can now raise trigger events.
			collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("hint1").GetComponent<Image>().enabled = true;

			GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (2f, -216f, 0f);
			GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (-114f, 61f, 0f);
			GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();

		}
		else if(collisionObject.name == "dripCollOnStand" && gameObject.name == "needleCollider" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			gameObject.transform.parent.tag = "NotMove";
			print("PArent"+ gameObject.transform.parent.name);
			StaticVariables.InjNeedleCollideWithDrip = true;
			gameObject.transform.parent.localPosition = new Vector3 (-233f, 40f, 0f);
			// The parent was just placed at y = 40, so this target is y = 55: a 15-unit nudge
			// after 1 s.
			iTween.MoveTo (gameObject.transform.parent.gameObject, iTween.Hash ("position", new Vector3 (-233f, (gameObject.transform.parent.localPosition.y + 15f), 0f), "delay", 1, "islocal", true));
			GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
			GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
			// Turns the arrow 90 degrees before its tween, so it points along the new up-and-down
			// path.
			GameObject.Find ("arrow").transform.localRotation = Quaternion.Euler (0, 0, 90);
			GameObject.Find ("arrow").GetComponent<TweenPosition> ().from = new Vector3 (-181f, -110f, 0f);
			GameObject.Find ("arrow").GetComponent<TweenPosition> ().to = new Vector3 (-181f, -60f, 0f);
			GameObject.Find ("arrow").GetComponent<TweenPosition> ().PlayForward ();
		}
		else if(collisionObject.name == "tweezer" && gameObject.name == "cottonShade" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			if (StaticVariables.LevelNO == 1) {
				StaticVariables.tweezerButtock = true;
				print ("tweezer1");
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (160f, 7f, 0f), "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 326, "time", 0.5, "delay", 0.1f));
				// MoveObj starts a looping motion after 0.8 s, and stopMove ends it and slides the
				// tweezer away after 4.8 s. Each is started by name so the tweezer can be passed
				// as the argument.
				StartCoroutine ("MoveObj", collisionObject.gameObject);
				MSState.audioClipSound (3, 1);
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				StartCoroutine ("stopMove", collisionObject.gameObject);
			} else if (StaticVariables.LevelNO == 2) {
				print ("tweezer2");
				StaticVariables.tweezerDrip = true;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-49f, -170f, 0f), "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 100, "time", 0.5, "delay", 0.1f));
				StartCoroutine ("MoveObj", collisionObject.gameObject);
				StartCoroutine ("stopMove", collisionObject.gameObject);
				MSState.audioClipSound (3, 1);
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
			} else if (StaticVariables.LevelNO == 3) {
				print ("tweezer3");
				// Level 3 teleports the tweezer instead of tweening it into place.
				collisionObject.transform.localPosition = new Vector3 (-30f, -130f, 0f);
				StaticVariables.tweezerBlood = true;
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 85, "time", 0.5, "delay", 0.1f));
				StartCoroutine ("MoveObj", collisionObject.gameObject);
				StartCoroutine ("stopMove", collisionObject.gameObject);
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				MSState.audioClipSound (3, 1);
			}
		}
		else if(collisionObject.name == "needle" && gameObject.name == "cottonShade" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			if (StaticVariables.LevelNO == 2) {
				
				collisionObject.transform.localPosition = new Vector3 (-143f, -402f, 0f);
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 353, "time", 0.5, "delay", 0.1f));
				// The snap sets local y = -402 and the tween then settles it 17 units higher, at
				// -385.
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-142f, -385f, 0f), "islocal", true));
				StaticVariables.needleMoveToCottonShade = true;
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = true;
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (244f, -349f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (-29f, -154f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();

			}
		}
		else if(collisionObject.name == "plaster" && gameObject.name == "cottonShade" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			GameObject dispTape = GameObject.Find ("tape");
			dispTape.tag = "NotMove";
			collisionObject.transform.localPosition = new Vector3 (-138f, -214f, 0f);

			iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("x", -500, "delay", 3.0f, "time", 1f, "islocal", true));
			iTween.MoveTo (GameObject.Find ("needle"), iTween.Hash ("x", -500, "delay", 3.0f, "time", 1f, "islocal", true));
			// Scheduled at 3 s, the same moment the slide-off tweens begin.
			Invoke ("NextPatientBtn", 3f);
			MSState.audioClipSound (6, 0);
			// The flags are reset right away, while the delayed tweens and the Invoke still run.
			StaticVariables.resetAllVariables ();

			GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
			GameObject.Find ("cottonShade").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Vein").GetComponent<Image> ().enabled = false;
			GameObject.Find ("hint3").GetComponent<Image> ().enabled = false;
		}
		else if(collisionObject.name == "patta2" && gameObject.name == "armBend" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			if (StaticVariables.patta2MoveToHand == false) {
				GameObject patta1Obj = GameObject.Find ("patta1");
				patta1Obj.tag = "NotMove";
				collisionObject.transform.localPosition = new Vector3 (-143f, -44f, 0f);
				StaticVariables.patta2MoveToHand = true;
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				// Stops any running arrow tween before the arrow is repositioned, so two loops
				// don't fight over it.
				iTween.Stop (GameObject.Find ("arrow"));
				GameObject.Find ("arrow").transform.localPosition = new Vector3 (-274f, -48f, 0f);
				GameObject.Find ("arrow").transform.localRotation = Quaternion.Euler (0, 0, 0);
				// The position is read after it was set to x = -274, so the arrow ping-pongs
				// between x -274 and -235 every 0.3 s.
				iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position", new Vector3 ((GameObject.Find ("arrow").transform.localPosition.x + 39f), -48f, 0f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "islocal", true));
			}
		}
		else if(collisionObject.name == "canola2" && gameObject.name == "cottonShade" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			GameObject unOpenedCanola = GameObject.Find ("canola");
			unOpenedCanola.tag = "NotMove";
			collisionObject.transform.localPosition = new Vector3 (-127.8f, -225f, 0f);
			iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-120f, -206f, 0f), "islocal", true));
			StaticVariables.canolaMoveToCottonShade = true;
			iTween.Stop (GameObject.Find ("arrow"));
			GameObject.Find ("arrow").transform.localPosition = new Vector3 (210f, -281f, 0f);
			GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position", new Vector3 (210f, -226f, 0f), "time", 1f, "looptype", iTween.LoopType.pingPong, "islocal", true));
			GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
			GameObject.Find ("hint1").transform.localPosition = new Vector3 (-51f, -298f, 0f);

		}
		else if(collisionObject.name == "bottle" && gameObject.name == "collBloodBottle" && StaticVariables.bottleFilledwithBlood == false &&  collisionObject.tag != "NotMove"  && collisionObject.transform.GetChild(0).tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			if (StaticVariables.LevelNO == 3 && StaticVariables.bottleFilledwithBlood == false){
				print("Collison Bottle  Coll");
				collisionObject.tag = "NotMove";
				collisionObject.transform.GetChild (0).tag = "NotMove";
				collisionObject.transform.localPosition = new Vector3 (-106f, -337f, 0f);
				iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-106f, -318f, 0f),"time", 1.5f, "islocal", true));
				// Hides the image of this collider's parent and shows the blood-filled cannula in
				// its place.
				gameObject.transform.parent.GetComponent<Image> ().enabled = false;
				GameObject canolaBlood = GameObject.Find ("canolaBlood");
				canolaBlood.GetComponent<Image> ().enabled = true;
				GameObject blood = GameObject.Find ("blood");
				// The blood sprite grows to y-scale 1 between 1 s and 3 s after contact;
				// bottleFilled is invoked at 3 s, when that growth ends.
				iTween.ScaleTo (blood, iTween.Hash ("y",1f, "delay",1.0f,"time",2f));
				MSState.audioClipSound (7, 1f);
				StaticVariables.bottleFilledwithBlood = true;
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = false;
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				Invoke ("bottleFilled", 3f);
			}
		}
		else if(collisionObject.name == "cottonbud" && gameObject.name == "cottonShade" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
			if (StaticVariables.LevelNO == 1) {
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (252f, 38f, 0f), "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 100, "time", 0.5, "delay", 0.1f));
			} else if (StaticVariables.LevelNO == 2) {
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-52f, -126f, 0f), "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 100, "time", 0.5, "delay", 0.1f));
			} else if (StaticVariables.LevelNO == 3) {
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-58f, -105f, 0f), "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 100, "time", 0.5, "delay", 0.1f));
			}
			StartCoroutine ("MoveObj", collisionObject.gameObject);
			StartCoroutine ("stopMove", collisionObject.gameObject);
		}
		else if(collisionObject.name == "bloodPaper" && gameObject.name == "Microscope" && collisionObject.tag != "NotMove"  && iTween.Count(collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			collisionObject.transform.localPosition = new Vector3 (281f, -157f, 0f);
			StaticVariables.bloodPaperMoveTo = true;
			GameObject.Find ("arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
			RedScene.SetActive (true);
			controllerObj.SetActive (true);
			// Resets the shared flags at once; the scenes enabled above start from that cleared
			// state.
			StaticVariables.resetAllVariables ();
		}
		else if(collisionObject.name == "needle" && gameObject.name == "needleCollider" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			if (StaticVariables.LevelNO == 1 && StaticVariables.injectionMoveToTray == true) {
				collisionObject.tag = "NotMove";
				collisionObject.transform.localPosition = new Vector3 (-1f, -110f, 0f);
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 327, "time", 0.5, "delay", 0.1f));
				iTween.MoveTo (gameObject.transform.parent.gameObject, iTween.Hash ("position", new Vector3 (-50f, -181f, 0f), "time", 0.5f, "delay", 0.7f, "islocal", true));
				// Setting this enables the level 1 bottle branch above.
				StaticVariables.needleAttachToInjection = true;
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (253f, -341f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (122f, -40f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
				MSState.audioClipSound (0, 1f);
			}
		}
		else if(collisionObject.name == "needleCollider" && gameObject.name == "cottonShade" && !(collisionObject.transform.parent.tag == "NotMove") && iTween.Count(collisionObject.gameObject) <= 0)
		{
			if (StaticVariables.LevelNO == 1) {
				collisionObject.transform.parent.tag = "NotMove";
				StaticVariables.injectionCollideWithCottonShade = true;
				collisionObject.transform.parent.localPosition = new Vector3 (127f, -56f, 0f);
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
				GameObject.Find ("arrow").transform.localRotation = Quaternion.Euler (0, 0, 40);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().from = new Vector3 (68f, -188f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().to = new Vector3 (108f, -150f, 0f);
				GameObject.Find ("arrow").GetComponent<TweenPosition> ().PlayForward ();
			}

		} 
		else if(collisionObject.name == "mouthOpentool" && gameObject.name == "MouthCollider" && collisionObject.tag != "NotMove"  && iTween.Count(collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			collisionObject.gameObject.SetActive (false);
			if (StaticVariables.LevelNO == 4) {
				print ("444444");
				mouthBg [StaticVariables.CharacterNo].GetComponent<Image> ().enabled = true;
				GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;
			}
			mouthScene.SetActive(true);
			GameObject.Find ("hint1").GetComponent<Image>().enabled = false;
		}
		else if(collisionObject.name == "sprayBottle" && gameObject.name == "dirt" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild(0).GetComponent<Image> ().enabled = true;
			StaticVariables.sprayCollideWithDirt = true;
			MSState.audioClipSound (8, 0);
			StartCoroutine ("SprayParticles", gameObject);

		}
		else if(collisionObject.transform.parent.name == "Injection1" && gameObject.name == "LeftPimple" && collisionObject.transform.parent.tag != "NotMove" && iTween.Count(collisionObject.transform.parent.gameObject) <= 0)
		{	
			collisionObject.transform.parent.tag = "NotMove";
			iTween.RotateTo (collisionObject.transform.parent.gameObject, iTween.Hash ("z", 21, "time", 0.2));
			collisionObject.transform.parent.localPosition = new Vector3 (-132f, -21f, 0f);
			StaticVariables.injectionCollidetoLeftPimple = true;
			StaticVariables.Inj1CollideWithPimple = true;
			// Hides the current hint, picked by hintIndex from the children of "Hints".
			GameObject.Find("Hints").transform.GetChild(StaticVariables.hintIndex).GetComponent<Image>().enabled = false;
		}
		else if(collisionObject.transform.parent.name == "Injection1" && gameObject.name == "RightPimple" && collisionObject.transform.parent.tag != "NotMove" && iTween.Count(collisionObject.transform.parent.gameObject) <= 0)
		{	
			collisionObject.transform.parent.tag = "NotMove";
			iTween.RotateTo (collisionObject.transform.parent.gameObject, iTween.Hash ("z", 344, "time", 0.2));
			collisionObject.transform.parent.localPosition = new Vector3 (121f, -43f, 0f);
			StaticVariables.injectionCollidetoRightPimple = true;
			StaticVariables.Inj1CollideWithPimple = true;
			GameObject.Find("Hints").transform.GetChild(StaticVariables.hintIndex).GetComponent<Image>().enabled = false;
		}

		else if(collisionObject.transform.parent.name == "Injection2" && gameObject.name == "leftSmallPimple1" && StaticVariables.leftsmallPimple1 == false && collisionObject.transform.parent.tag != "NotMove" && iTween.Count(collisionObject.transform.parent.gameObject) <= 0)
		{	
			collisionObject.transform.parent.tag = "NotMove";
			iTween.RotateTo (collisionObject.transform.parent.gameObject, iTween.Hash ("z", 36, "time", 0.2));
			collisionObject.transform.parent.localPosition = new Vector3 (-176f, 87f, 0f);
			StaticVariables.leftsmallPimple1 = true;

			StaticVariables.injection2CollideWithPimple = true;
			GameObject.Find("Hints").transform.GetChild(StaticVariables.hintIndex).GetComponent<Image>().enabled = false;

		}

		else if(collisionObject.transform.parent.name == "Injection2" && gameObject.name == "leftSmallPimple2" && StaticVariables.leftsmallPimple2 == false && collisionObject.transform.parent.tag != "NotMove" && iTween.Count(collisionObject.transform.parent.gameObject) <= 0)
		{	
			collisionObject.transform.parent.tag = "NotMove";
			iTween.RotateTo (collisionObject.transform.parent.gameObject, iTween.Hash ("z", 36, "time", 0.2));
			collisionObject.transform.parent.localPosition = new Vector3 (-200f, -139f, 0f);
			StaticVariables.leftsmallPimple2 = true;

			StaticVariables.injection2CollideWithPimple = true;
			GameObject.Find("Hints").transform.GetChild(StaticVariables.hintIndex).GetComponent<Image>().enabled = false;

		}

		else if(collisionObject.transform.parent.name == "Injection2" && gameObject.name == "RightSmallPimple" && StaticVariables.rightsmallPimple3== false && collisionObject.transform.parent.tag != "NotMove" && iTween.Count(collisionObject.transform.parent.gameObject) <= 0)
		{	
			collisionObject.transform.parent.tag = "NotMove";
			iTween.RotateTo (collisionObject.transform.parent.gameObject, iTween.Hash ("z", 344, "time", 0.2));
			collisionObject.transform.parent.localPosition = new Vector3 (217f, -48f, 0f);
			StaticVariables.rightsmallPimple3 = true;

			StaticVariables.injection2CollideWithPimple = true;
			GameObject.Find("Hints").transform.GetChild(StaticVariables.hintIndex).GetComponent<Image>().enabled = false;

		}
		else if (collisionObject.name == "woundCream" && gameObject.name == "wound" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0) {
			collisionObject.tag = "NotMove";

			if (gameObject.transform.parent.name =="RightSmallPimple") {
				collisionObject.transform.localPosition = new Vector3 (260f, -114f, 0f);
			}
			else if (gameObject.transform.parent.name =="leftSmallPimple2") {
				collisionObject.transform.localPosition = new Vector3 (-268f, -213f, 0f);
			}
			else if (gameObject.transform.parent.name =="leftSmallPimple1") {
				collisionObject.transform.localPosition = new Vector3 (-243f, 0f, 0f);
			}
			gameObject.transform.GetChild (0).GetComponent<Image>().enabled = true;
			gameObject.transform.GetChild (0).GetComponent<TweenScale> ().PlayForward();
			// Disabling the wound's own collider stops the same wound from being creamed twice.
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true; 
			StaticVariables.woundCreamCollideWithPimple = true;
			MSState.audioClipSound (9, 0);
			// Hands the rest of this step to WoundVisibleFalse, which unlocks the cream for the
			// next wound.
			StartCoroutine ("WoundVisibleFalse", gameObject);
			GameObject.Find("Hints").transform.GetChild(StaticVariables.hintIndex).GetComponent<Image>().enabled = false;

		}
		else if(collisionObject.name == "sucker" && gameObject.name == "water" && collisionObject.tag != "NotMove" && iTween.Count(collisionObject.gameObject) <= 0)
		{
			collisionObject.tag = "NotMove";
			collisionObject.transform.localPosition = new Vector3 (90f, -376f, 0f);
			GameObject.Find("water1").GetComponent<TweenScale> ().PlayForward();
			GameObject.Find("water2").GetComponent<TweenScale> ().PlayForward();
			GameObject.Find("water3").GetComponent<TweenScale> ().PlayForward();
			StartCoroutine ("MoveToPos", collisionObject.gameObject);
			GameObject.Find("Hints").transform.GetChild(StaticVariables.hintIndex).GetComponent<Image>().enabled = false;
			MSState.audioClipSound (10, 0);
		}
		else if (collisionObject.name == "bandageApply" && gameObject.name == "cottonShade" && iTween.Count(collisionObject.gameObject) <= 0) {
			collisionObject.tag = "NotMove";
			if (StaticVariables.LevelNO == 1) {
				collisionObject.transform.localPosition = new Vector3 (209f, 14.0f, 0f);
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				// Level 1 ends here after 0.8 s; other levels continue by sliding the blood paper
				// in.
				Invoke ("completeLevel", 0.8f);
			} else{
				collisionObject.transform.localPosition = new Vector3 (-118f, -132.9f, 0f);
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("bloodPaper"), iTween.Hash("x", -40, "delay", 1,"islocal", true));
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
			}
		}
	}

	/// <summary>
	/// Shows the win UI, requests an ad and plays the win sound. It enables every child of "Stars",
	/// then clears all shared flags for the next patient.
	/// </summary>
	private void completeLevel(){
		GameObject.Find ("NextPatient").GetComponent<Image> ().enabled = true;
		GameObject.Find ("congratesPopup").GetComponent<Image> ().enabled = true;
		callAds ();
		MSState.audioClipSound (11, 0);
		// The star count comes from the hierarchy, so adding or removing star children needs no
		// change here.
		int len = GameObject.Find ("Stars").transform.childCount;
		for (int i = 0; i < len; i++) {
			print ("Child Stars" + len);
			GameObject.Find ("Stars").transform.GetChild (i).GetComponent<Image> ().enabled = true;
		}
		StaticVariables.resetAllVariables ();
	}
	/// <summary>
	/// The sucker waits 1 s, then returns to its tray spot. The mouth view closes 2 s later, and
	/// the win UI follows 0.5 s after that, about 3.5 s after contact.
	/// </summary>
	IEnumerator MoveToPos(GameObject gobject)
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (gobject, iTween.Hash ("position", new Vector3 (253f, -400f, 0f), "time", 0.5f, "islocal", true, "delay", 0.1f));
		// The flags are cleared before the mouth background is hidden, and that hide step reads
		// CharacterNo.
		StaticVariables.resetAllVariables ();
		GameObject.Find ("hint1").GetComponent<Image> ().enabled = false;
		yield return new WaitForSeconds(2.0f);
		print ("Char No " + StaticVariables.CharacterNo);
		mouthBg [StaticVariables.CharacterNo].GetComponent<Image> ().enabled = false;
		GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = false;
		mouthScene.SetActive (false);
		Invoke ("NextPatientBtn", 0.5f);
	}
	/// <summary>
	/// Runs 1 s after cream contact and acts on this component's own object, which is what the
	/// caller passes.
	/// </summary>
	IEnumerator WoundVisibleFalse(GameObject gobject)
	{
		yield return new WaitForSeconds (1f);
		gameObject.GetComponent<Image> ().enabled = false;
		// Fades the wound's first child out over 0.5 s rather than hiding it at once.
		gameObject.transform.GetChild (0).GetComponent<Image>().CrossFadeAlpha (0, 0.5f,true);
		GameObject.Find ("woundCream").transform.GetChild (0).GetComponent<Image> ().enabled = false;

		GameObject.Find ("woundCream").GetComponent<Image> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("woundCream"), iTween.Hash ("position", new Vector3 (99f, -369f, 0f), "time", 0.5f, "islocal", true, "delay", 0.1f));
		// Clears the lock and the contact flag, so the cream can be dragged to the next wound.
		GameObject.Find ("woundCream").tag = "Untagged";
		StaticVariables.woundCreamCollideWithPimple = false;
		StaticVariables.woundUsed++;
		// Three wound targets exist, so the third use marks the cream as finished.
		if (StaticVariables.woundUsed == 3) {
			StaticVariables.woundCreamUsed = true;
		}

	}
	/// <summary>
	/// A frame-by-frame spray animation that shows children 1 to 6 of "sprayBottle" in turn. The
	/// waits add up to about 0.61 s (0 + 5 × 0.1 + 0.01 + 0.1).
	/// </summary>
	IEnumerator SprayParticles(GameObject gobject)
	{
		
		yield return new WaitForSeconds (0.0f);
		GameObject.Find ("sprayBottle").transform.GetChild (1).GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sprayBottle").transform.GetChild (1).GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").transform.GetChild (2).GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sprayBottle").transform.GetChild (2).GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").transform.GetChild (3).GetComponent<Image> ().enabled = true;
		// Mid-animation the base sprite returns and child 0 hides; at the next step this flips
		// back, and the end state is the base sprite shown and child 0 hidden.
		GameObject.Find ("sprayBottle").transform.GetChild (0).GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sprayBottle").transform.GetChild (3).GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").transform.GetChild (4).GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sprayBottle").transform.GetChild (4).GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").transform.GetChild (5).GetComponent<Image> ().enabled = true;
		GameObject.Find ("sprayBottle").GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").transform.GetChild (0).GetComponent<Image> ().enabled = true;

		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sprayBottle").transform.GetChild (5).GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").transform.GetChild (6).GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("sprayBottle").transform.GetChild (6).GetComponent<Image> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("sprayBottle").tag = "Untagged";
		GameObject.Find ("sprayBottle").GetComponent<Image> ().enabled = true;
		// Hides the dirt that was sprayed.
		gobject.SetActive (false);
		GameObject.Find ("sprayBottle").transform.GetChild (0).GetComponent<Image> ().enabled = false;
		GameObject.Find ("sprayBottle").transform.GetChild (6).GetComponent<Image> ().enabled = false;
		// valueX picks which child of "water" to show next: the first spray shows child 0, so
		// "water" needs a child for each value from 0 to 2.
		GameObject.Find ("water").transform.GetChild (StaticVariables.valueX).GetComponent<Image> ().enabled = true;
		StaticVariables.valueX = StaticVariables.valueX + 1;
		StaticVariables.sprayCollideWithDirt = false;
		print ("Value of X" + StaticVariables.valueX);
		iTween.MoveTo (GameObject.Find ("sprayBottle"), iTween.Hash ("position", new Vector3 (-257f, -368f, 0f), "time", 1f, "islocal", true, "delay",0.1f));
		// After the third spray the bottle is marked as used up.
		if (StaticVariables.valueX == 3) {
			StaticVariables.sprayUsed = true;
		}

		GameObject.Find ("Hints").transform.GetChild (StaticVariables.hintIndex).GetComponent<Image> ().enabled = false;
	}
	/// <summary>
	/// The same win UI as completeLevel, but it leaves the shared flags alone; callers that reset
	/// them do so themselves.
	/// </summary>
	void NextPatientBtn(){
		GameObject.Find ("NextPatient").GetComponent<Image> ().enabled = true;
		GameObject.Find ("congratesPopup").GetComponent<Image> ().enabled = true;
		MSState.audioClipSound (11, 0);
		callAds ();
		int len = GameObject.Find ("Stars").transform.childCount;
		for (int i = 0; i < len; i++) {
			print ("Child Stars" + len);
			GameObject.Find ("Stars").transform.GetChild (i).GetComponent<Image> ().enabled = true;

		}
	}
	/// <summary>
	/// Runs through Invoke 3 s after the blood draw. It marks the bottle as full and loops the
	/// arrow between y -250 and -300 every 0.4 s.
	/// </summary>
	public void bottleFilled(){
		StaticVariables.bottlefilled = true;
        iTween.Stop(GameObject.Find("arrow"));
		GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
		GameObject.Find ("arrow").transform.localPosition = new Vector3 (-35f, -250f, 0f);
		iTween.MoveTo (GameObject.Find("arrow"), iTween.Hash ("position", new Vector3 ((GameObject.Find("arrow").transform.localPosition.x), (GameObject.Find("arrow").transform.localPosition.y - 50f), 0f), "time", 0.4f, "looptype", iTween.LoopType.pingPong,"islocal",true));
	}
	/// <summary>
	/// The 4.8 s wait covers MoveObj's 0.8 s delay plus its 4 s fade. The loop is then stopped, and
	/// the tool slides off to x = -500 over 1 s.
	/// </summary>
	IEnumerator stopMove(GameObject gobject){
		yield return new WaitForSeconds (4.8f);
		iTween.Stop (gobject);
		iTween.MoveTo (gobject, iTween.Hash ("x", -500, "time", 1f, "islocal", true));
		if (StaticVariables.LevelNO == 1) {
			// In level 1 this clears the syringe's lock whichever tool triggered it.
			GameObject.Find ("Injection").tag = "Untagged";
			if (gobject.name == "cottonbud") {
				GameObject.Find ("hint2").GetComponent<Image> ().enabled = false;
				// After the cotton bud, the bandage slides into view 0.3 s later, and hint1 is
				// pointed at it.
				iTween.MoveTo (GameObject.Find ("bandageApply"), iTween.Hash ("x", -11f, "delay", 0.3f, "islocal", true));
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = true;

				GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (114f, -384f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (339f, 31, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
			} else if (gobject.name == "tweezer") {
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = true;

				GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (147f, -266f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (274f, -74, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
			}
		} else if (StaticVariables.LevelNO == 2) {
			if (gobject.name == "tweezer") {
				// Marks the level 2 tweezer step as done and points hint1 at the next step.
				StaticVariables.tweezerDone = true;
				GameObject.Find ("hint1").GetComponent<Image> ().enabled = true;

				GameObject.Find ("hint1").GetComponent<TweenPosition> ().from = new Vector3 (41f, -367f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (-37f, -154f, 0f);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
			}
		} else if (StaticVariables.LevelNO == 3) {
			if (gobject.name == "tweezer") {
				StaticVariables.tweezerDoneForBlood = true;
                iTween.Stop(GameObject.Find("arrow"));
				GameObject.Find ("arrow").transform.localPosition = new Vector3 (87f, -339f, 0f);
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
				// Position is read after being set to y = -339, so the arrow loops between -339
				// and -250.
				iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position", new Vector3 ((GameObject.Find ("arrow").transform.localPosition.x),(GameObject.Find ("arrow").transform.localPosition.y+89f), 0f), "time",1f,"looptype",iTween.LoopType.pingPong,"islocal",true));
			} else if (gobject.name == "cottonbud") {
				StaticVariables.cottonbudUsed = true;
                iTween.Stop(GameObject.Find("arrow"));
				GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
				GameObject.Find ("arrow").transform.localPosition = new Vector3 (-274f, -48f, 0f);
				GameObject.Find ("arrow").transform.localRotation = Quaternion.Euler (0, 0, 0);
				// Reads x after setting it to -274, giving a loop between x -274 and -235.
				iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position", new Vector3 ((GameObject.Find ("arrow").transform.localPosition.x + 39f), -48f, 0f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "islocal", true));
			}
		}
		}
	/// <summary>
	/// Starts the working motion 0.8 s after the tool arrives. Any other tool in level 1 fades the
	/// shade in over 2 s; every other case uses a 4 s fade, with the cotton bud fading it out and
	/// the tweezer fading it in.
	/// </summary>
	IEnumerator MoveObj(GameObject gobject){
		yield return new WaitForSeconds (0.8f);
		if (StaticVariables.LevelNO == 1) {
			if (gobject.name == "cottonbud") {
				// The ping-pong loop runs until stopMove calls iTween.Stop on this object.
				iTween.MoveTo (gobject, iTween.Hash ("y", -43, "time", 0.5f, "looptype", iTween.LoopType.pingPong, "islocal", true));
				shade.GetComponent<Image> ().CrossFadeAlpha (0, 4.0f, false);
			} else {
				shade.GetComponent<Image> ().CrossFadeAlpha (1, 2.0f, false);
				iTween.MoveTo (gobject, iTween.Hash ("y", -65, "time", 0.8f, "looptype", iTween.LoopType.pingPong, "islocal", true));
			}
		} else if (StaticVariables.LevelNO == 2) {
			if (gobject.name == "tweezer") {
				iTween.MoveTo (gobject, iTween.Hash ("y", -250, "time", 0.8f, "looptype", iTween.LoopType.pingPong, "islocal", true));
				shade.GetComponent<Image> ().CrossFadeAlpha (1, 4.0f, false);
			}
		}else if (StaticVariables.LevelNO == 3) {
			if (gobject.name == "tweezer") {
				print ("TweezerMove");
				iTween.MoveTo (gobject, iTween.Hash ("position",new Vector3(-49f, -199f, 0f), "time", 0.8f, "looptype", iTween.LoopType.pingPong, "islocal", true));
				shade.GetComponent<Image> ().CrossFadeAlpha (1, 4.0f, false);
			}else if (gobject.name == "cottonbud") {
				iTween.MoveTo (gobject, iTween.Hash ("y", -190, "time", 0.5f, "looptype", iTween.LoopType.pingPong, "islocal", true));
				shade.GetComponent<Image> ().CrossFadeAlpha (0, 4.0f, false);
			}
		}
	}
	/// <summary>
	/// Every win path requests an ad through here.
	/// </summary>
	void callAds (){
		ShowAd (string.Empty);
	}
	/// <summary>
	/// Each instance initializes Unity Ads in its own Awake, before any Start runs; false turns
	/// test mode off.
	/// </summary>
	void Awake(){
		Advertisement.Initialize(gameID, false);
	}
	/// <summary>
	/// Shows a Unity Ads ad when one is ready; otherwise it falls back to AlternateAdCall with
	/// "AdFail".
	/// </summary>
	public void ShowAd (string zone = "")
	{
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
}
