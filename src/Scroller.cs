/*
 * Drives the drag-and-drop steps of a treatment procedure played with UI images, using different
 * rules for each StaticVariables.LevelNO from 1 to 4. BeginDrag decides whether the pressed image
 * may move by tagging it "NotMove" or "Untagged" from the static progress flags, and records
 * startingPoint. Drag makes the item follow the pointer and moves the hint markers. For an
 * "InjHandle", Drag turns vertical pointer motion into plunger travel that fills or empties a
 * syringe and sets further flags. EndDrag tweens the item back to startingPoint. Some tray items
 * are not moved themselves: a second image is shown and dragged in their place, and an Invoke call
 * swaps the two back. The three handlers share startingPoint and lastTouchPosition, so BeginDrag
 * must run before Drag and EndDrag for the same item.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using UnityEngine.UI;

using System.Linq;

public class Scroller : MonoBehaviour {

	/// <summary>
	/// World position taken in BeginDrag for any item left movable. EndDrag tweens the item, or its
	/// paired drag image, back to this point. For the paired items it holds the tray image's
	/// position, so the drag image returns to the tray slot.
	/// </summary>
	private Vector3 startingPoint;
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 scanPos;
	float zdist;
	private Vector3 diff;
	/// <summary>
	/// Indexed by StaticVariables.CharacterNo, which must be within the array's bounds. ToggleEyes
	/// swaps the root Image with child 0's Image. Child 1's Image is shown while mouthOpentool is
	/// dragged in level 4.
	/// </summary>
	public GameObject []character;
	
	public GameObject []mouthOpenBg;
	Vector3 origpos;
	/// <summary>
	/// Set once the plunger reaches its lower stop during filling. It blocks any further filling
	/// for this component instance, and no shown code clears it.
	/// </summary>
	bool afterFilling;
	
	
	/// <summary>
	/// Record which of the two large pimples Injection1 has already shrunk in level 4. MoveInj
	/// marks injection1Used only when both are true.
	/// </summary>
	bool RightPimple,LeftPimple;
	bool dripFillingwithInj;
	private Vector3 injectionInitialPos,dripMovePos;
	/// <summary>
	/// Paired images. BeginDrag hides dripOnTray or tape and shows dripMove or plaster. Drag moves
	/// the shown image, and EndDrag sends it back and restores the pair. BeginDrag also overwrites
	/// dripOnTray and tape with the object actually dragged.
	/// </summary>
	public GameObject dripMove, dripOnTray, tape, plaster;
	
	/// <summary>
	/// Same pairing as above: patta1 stays in place while patta2 is dragged.
	/// </summary>
	public GameObject patta1, patta2;
	
	/// <summary>
	/// Same pairing as above: canola stays in place while canola2 is dragged. Unlike dripOnTray and
	/// tape, canola is not reassigned in BeginDrag.
	/// </summary>
	public GameObject canola,canola2;
	GameObject compressedWrap, stretchedWrap;
	
	/// <summary>
	/// Pointer position from the previous Drag call. The plunger logic compares the current pointer
	/// y against it to tell an upward push from a downward pull. It is not reset in BeginDrag, so
	/// the first Drag of a new gesture is compared with where the last gesture ended.
	/// </summary>
	Vector2 lastTouchPosition;
	bool NotWorkEndDrag;
	
	/// <summary>
	/// Counts BeginDrag calls on an image named "VeinChild". In level 2 the vein appears only when
	/// the count equals exactly 2.
	/// </summary>
	int veinCount;
	public GameObject hint1;
	
	/// <summary>
	/// One-shot guards, so each sound clip plays once per instance of this component. playsound4 to
	/// playsound6 let the Injection2 push sound play up to three times.
	/// </summary>
	bool playsound,playsound2,playsound3,playsound4,playsound5,playsound6;
	/// <summary>
	/// True while mouthOpentool is being dragged in level 4. ToggleEyes checks it so its swap does
	/// not override the mouth-open image.
	/// </summary>
	bool mouthOpen;
	/// <summary>
	/// Level 4 hint popups, indexed by StaticVariables.hintIndex. BeginDrag sets that index to 0
	/// through 4 depending on the item.
	/// </summary>
	public GameObject[] Gamehints;
	
	/// <summary>
	/// Found by name on the "Clips" object in Start. Every sound in this class goes through its
	/// audioClipSound.
	/// </summary>
	audioPlay MSState;

	

	private static HZInterstitialAd.AdDisplayListener listener;

	/// <summary>
	/// Setup runs once. It finds the audio component, activates the chosen character and, for
	/// levels 2 to 4, schedules eye toggling. If the level's first step is still undone, it starts
	/// that level's opening hint animation.
	/// </summary>
	void Start () 
	{

		MSState = GameObject.Find ("Clips").GetComponent<audioPlay> ();

		// Only the selected character is activated here. The other entries keep whatever active
		// state the scene gives them.
		character [StaticVariables.CharacterNo].SetActive (true);
	
		if (StaticVariables.LevelNO == 2 || StaticVariables.LevelNO == 3 || StaticVariables.LevelNO == 4) {
			// Calls ToggleEyes every 1.5 s, starting after 1.5 s. The method is referenced by a
			// string, so renaming ToggleEyes would silently stop the calls.
			InvokeRepeating ("ToggleEyes", 1.5f, 1.5f);
		}

		if (StaticVariables.LevelNO == 1) {
			if (!StaticVariables.injectionMoveToTray) 
			{   
				// The tween's start is set to hint1's current local position, so the hint moves
				// from where it already sits instead of jumping.
				GameObject.Find ("hint1").GetComponent<TweenPosition>().from = GameObject.Find ("hint1").transform.localPosition;
				GameObject.Find("hint1").GetComponent<TweenPosition>().to = new Vector3 (184, -95, 0);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
			}
		} else if (StaticVariables.LevelNO == 2) {
			if (!StaticVariables.injectionMoveTray) {
				GameObject.Find ("hint1").GetComponent<TweenPosition>().from = GameObject.Find ("hint1").transform.localPosition;
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (120, -222, 0);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
			}
		
		} else if (StaticVariables.LevelNO == 3) {
			if (!StaticVariables.patta2MoveToHand) {
				// The ping-pong loop keeps running until iTween.Stop is called on "arrow". Later
				// steps do that before they place the arrow again.
				iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position",new Vector3(-178,-333,0),"time", 0.4f,"looptype", iTween.LoopType.pingPong,"islocal",true));
			}

		
		}



		else if (StaticVariables.LevelNO == 4) {
			if (!StaticVariables.injectionMoveTrayOral) {
				GameObject.Find ("hint1").GetComponent<TweenPosition>().from = GameObject.Find ("hint1").transform.localPosition;
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().to = new Vector3 (120, -222, 0);
				GameObject.Find ("hint1").GetComponent<TweenPosition> ().PlayForward ();
			}
			
		}



	}

	void onModuleClosedEvent(string placement)
	{
		print("onModuleClosed:" + placement);
	}
	
	/// <summary>
	/// Logs the failed module and then falls back to showing an HZInterstitialAd through
	/// HeyzapShow.
	/// </summary>
	void onModuleFailedEvent(string placement, string error, bool cached)
	{
		print("onModuleFailed:" + placement + ":" + error + ":" + cached);
		print("Leadbolt Failed Testing");
		HeyzapShow();
	}
	
	void onModuleLoadedEvent(string placement)
	{
		print("onModuleLoaded:" + placement);
	}
	
	void onModuleCachedEvent(string placement)
	{
		print("onModuleCached:" + placement);
	}



	//Heyzap
	
	public void HeyzapShow()
	{
		
		HZInterstitialAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if( adState.Equals("show") ){
				// Called when ad is shown
			}
			if( adState.Equals("hide") ){
				// Called when ad is hidden
			}
			if( adState.Equals("click") ){
				// Called when ad is clicked
			}
			if( adState.Equals("failed") ){
				// Called when ad fails to show
			}
			if( adState.Equals("available") ){
				// Called when an ad is available
			}
			if( adState.Equals("fetched_failed") ){
				// Called when ad fails to fetch
			}
			if( adState.Equals("audio_starting") ){
				// Prepare to play audio when ad is shown
			}
			if( adState.Equals("audio_finished") ){
				// Stop playing audio when ad is closed
			}
		};
		// The listener is registered before show() so that it is in place for the states that call
		// reports.
		HZInterstitialAd.setDisplayListener (listener);
		HZInterstitialAd.show("default");
	}

	/// <summary>
	/// Swaps the visible image between the character root and its first child, so one of the two
	/// Images is enabled after each call. Nothing changes while mouthOpen is true.
	/// </summary>
	void ToggleEyes()
	{
		if(!mouthOpen){
			if(character[StaticVariables.CharacterNo].GetComponent<Image>().enabled)
		   {
			character[StaticVariables.CharacterNo].GetComponent<Image>().enabled = false;
			character[StaticVariables.CharacterNo].transform.GetChild(0).GetComponent<Image>().enabled = true;
			}
			else
			{
				character[StaticVariables.CharacterNo].GetComponent<Image>().enabled = true;
				character[StaticVariables.CharacterNo].transform.GetChild(0).GetComponent<Image>().enabled  = false;
			}
		}
	}


	void Update ()
	{	


	}

	public void OnClick(Image button) 
	{   
		print ("vein " + button.name);
	}

	/// <summary>
	/// Decides per level whether the dragged image may move. Tag "NotMove" blocks movement in Drag
	/// and EndDrag, and "Untagged" allows it. The rule for each item reads the static progress
	/// flags, so items unlock in procedure order. An item with no matching rule, or a branch that
	/// sets no tag, keeps the tag it already had.
	/// </summary>
	public void BeginDrag(RectTransform image) 
	{
		// Moves the image to the end of its parent's child list, so it draws above its siblings
		// while dragged.
		image.gameObject.transform.SetAsLastSibling ();
		print ("beginDrag call");
		if (StaticVariables.LevelNO == 1) 
		{
			if (image.name == "needle") 
			{
				// In level 1 the needle moves only after the injection is on the tray and before
				// the needle is attached to it.
				if (!StaticVariables.injectionMoveToTray) 
				{
					image.tag = "NotMove";
				} 
				else if (StaticVariables.needleAttachToInjection) {
					image.tag = "NotMove";

				}
				else 
				{
					image.tag = "Untagged";
				}
			}
			else if(image.name == "injectionBottle")
			{   
				if(!StaticVariables.needleAttachToInjection)
				{
					image.tag = "NotMove";
				}
				else if(StaticVariables.bottleCollideToNeedle)
				{
					image.tag = "NotMove";
				}
				else{
					image.tag = "Untagged";

				}
			}
			else if(image.name == "cottonbud"){
				if(!StaticVariables.InjectionUsed)
				{
					image.tag = "NotMove";
				}
				else{
					image.tag = "Untagged";
				}

			}
			else if(image.name == "tweezer")
			{
				// Sets no tag otherwise, so outside tweezerButtock the level 1 tweezer keeps its
				// previous tag.
				if(StaticVariables.tweezerButtock)
				{
					image.tag = "NotMove";
				}
			}

		} else if (StaticVariables.LevelNO == 2) 
		{
				if (image.name == "tweezer") 
				{   
					if(!StaticVariables.VeinVisible)
					{
						image.tag = "NotMove";
					}
					else if(StaticVariables.tweezerDrip)
					{
						image.tag = "NotMove";
					}
					else
					{
						image.tag = "Untagged";
					}
				}

				else if(image.name == "injectionBottle")
				{
					if(!StaticVariables.injectionMoveTray)
					{
						image.tag = "NotMove";
					}
					else if(StaticVariables.bottleCollideToInjNeedle)
					{
						image.tag = "NotMove";
					}
					else
					{
						image.tag = "Untagged";
					}

				}

				else if(image.name == "dripOnTray") 
				{ 
					if(!StaticVariables.InjectionFillingComplete)
					{
						image.tag = "NotMove";
					}
					else
					{
						image.tag = "Untagged";
					}
				}
				else if(image.name == "needle"){

					if(StaticVariables.needleMoveToCottonShade)
					{
						image.tag = "NotMove";
					}
					else if(!StaticVariables.tweezerDone)
					{
						image.tag = "NotMove";
					}
					else{
						image.tag = "Untagged";
					}
				}


				else if(image.name == "tape"){
					if(!StaticVariables.needleMoveToCottonShade)
					{
						image.tag = "NotMove";
					}
					else{
						image.tag = "Untagged";
					}

				}
			}





		else if (StaticVariables.LevelNO == 3) {
			if (image.name == "tweezer") 
			{   
				if(!StaticVariables.VeinVisibleForBlood)
				{
					image.tag = "NotMove";
				}
				else if(StaticVariables.tweezerBlood)
				{
					image.tag = "NotMove";
				}
				else
				{
					image.tag = "Untagged";
				}
			}

			else if (image.name == "canola") {
							if(!StaticVariables.tweezerDoneForBlood)
							{
								image.tag = "NotMove";
							}
							else
							{
								image.tag = "Untagged";
							}

			}


			else if (image.name == "bottle") 
			{
							// If the canola is placed and the bottle is already filled with blood,
							// neither branch runs and the bottle keeps its earlier tag.
							if(!StaticVariables.canolaMoveToCottonShade)
							{
								image.tag = "NotMove";
							}
							else if(!StaticVariables.bottleFilledwithBlood)
							{
								image.tag = "Untagged";
							}

			}
		}


		else if (StaticVariables.LevelNO == 4) {
			
			if(image.name == "injectionBottle")
			{
				if(!StaticVariables.injectionMoveTrayOral)
				{
					image.tag = "NotMove";
				}
				else if(StaticVariables.bottleCollideToInjNeedleOral)
				{
					image.tag = "NotMove";
				}
				else
				{ 
					image.tag = "Untagged";
				}
				
			}
			else if (image.name == "mouthOpentool")
			{
				if(!StaticVariables.injectionFillingOral)
				{
					image.tag = "NotMove";
				}
				else{
					image.tag = "Untagged";
					mouthOpen = true;
					character[StaticVariables.CharacterNo].GetComponent<Image>().enabled = false;
					character[StaticVariables.CharacterNo].transform.GetChild(0).GetComponent<Image>().enabled = false;
					character[StaticVariables.CharacterNo].transform.GetChild(1).GetComponent<Image>().enabled = true;
				}
			}

			else if(image.name == "sprayBottle")
			{
				
				if(StaticVariables.sprayCollideWithDirt)
				{
					image.tag = "NotMove";
				}
				else if(StaticVariables.sprayUsed)
				{
					image.tag = "NotMove";
				}
				else{ 
					image.tag = "Untagged";
				
					// A movable spray bottle pops up hint 0 by scaling it from 0 to 1. EndDrag
					// shrinks it again when the drag ends.
					StaticVariables.hintIndex = 0;
					Gamehints[StaticVariables.hintIndex].GetComponent<Image>().enabled = true;
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().from = new Vector3(0,0,0);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().to = new Vector3(1,1,1);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().PlayForward();
				}
				
			}

			else if (image.name == "Injection1")
			{

				// The tag starts as "Untagged" so a "NotMove" left from an earlier drag does not
				// stick. Any one blocking condition then sets "NotMove", and only a still-movable
				// syringe shows hint 1.
				image.tag = "Untagged";

				if(StaticVariables.Inj1CollideWithPimple)
				{
					image.tag = "NotMove";
				}
				else if(StaticVariables.injection1Used)
				{
					image.tag = "NotMove";
				}
				else if(!StaticVariables.sprayUsed)
				{
					image.tag = "NotMove";
				}
				

				if(image.tag != "NotMove")
				{
					print ("BeginInj111");
					StaticVariables.hintIndex = 1;
					Gamehints[StaticVariables.hintIndex].GetComponent<Image>().enabled = true;
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().from = new Vector3(0,0,0);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().to = new Vector3(1,1,1);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().PlayForward();
					image.tag = "Untagged";
				}
				
				
			}

			 
			else if (image.name == "Injection2")
			{
				image.tag = "Untagged";
				if(StaticVariables.injection2CollideWithPimple)
				{
					image.tag = "NotMove";
				}
				else if(StaticVariables.injection2Used)
				{
					image.tag = "NotMove";
				}
				// This check is a separate if, so a syringe is blocked until injection1Used even
				// when neither check above applied.
				if(!StaticVariables.injection1Used)
				{
					image.tag = "NotMove";
				}

				if(image.tag != "NotMove")
				{
					image.tag = "Untagged";
					StaticVariables.hintIndex = 2;
					Gamehints[StaticVariables.hintIndex].GetComponent<Image>().enabled = true;
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().from = new Vector3(0,0,0);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().to = new Vector3(1,1,1);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().PlayForward();
				}
				
				
			}

			else if (image.name == "woundCream"){
				image.tag = "Untagged";
				// Same pattern as the syringes: the cream stays locked until injection2Used, and
				// any collision or earlier use blocks it again.
				if(StaticVariables.woundCreamCollideWithPimple)
				{
					image.tag = "NotMove";
				}
				else if(StaticVariables.woundCreamUsed)
				{
					image.tag = "NotMove";
				}
				else if(!StaticVariables.injection2Used)
				{
					image.tag = "NotMove";
				}

				if(image.tag != "NotMove")

				{
					image.tag = "Untagged";
					StaticVariables.hintIndex = 3;
					Gamehints[StaticVariables.hintIndex].GetComponent<Image>().enabled = true;
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().from = new Vector3(0,0,0);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().to = new Vector3(1,1,1);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().PlayForward();
				}

				
				
			}

			else if(image.name == "sucker")
			{
				if(!StaticVariables.woundCreamUsed)
				{
					image.tag = "NotMove";
				}
				else{
					image.tag = "Untagged";
					StaticVariables.hintIndex = 4;
					Gamehints[StaticVariables.hintIndex].GetComponent<Image>().enabled = true;
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().from = new Vector3(0,0,0);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().to = new Vector3(1,1,1);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().PlayForward();
				}
			}
			
		}

		// Runs only for items that passed the gate. Paired tray items hide their own Image and
		// show the drag image on top. Every movable item then records startingPoint for EndDrag.
		if (image.gameObject.tag != "NotMove") {
			if(image.name == "dripOnTray")
			{   
				dripOnTray = image.gameObject;
				image.GetComponent<Image>().enabled = false;
				dripMove.GetComponent<Image>().enabled = true;
				dripMove.transform.SetAsLastSibling();
			}

			
			else if(image.name == "tape")
			{   
				tape = image.gameObject;
				image.GetComponent<Image>().enabled = false;
				plaster.GetComponent<Image>().enabled = true;
				plaster.transform.SetAsLastSibling();
			}
			else if (image.gameObject.name == "Injection") 
			{   
				// Once filling is done, levels 1 and 2 rotate the syringe for carrying (level 2
				// also shrinks it to 0.7). EndDrag rotates it back to 325 degrees. In the other
				// levels only its position is recorded.
				if(StaticVariables.InjectionFillingComplete)
				{
					if(StaticVariables.LevelNO == 1){
					iTween.RotateTo(image.gameObject , iTween.Hash("z", -50, "time", 0.2));
					}
					else if(StaticVariables.LevelNO == 2){
						iTween.RotateTo(image.gameObject , iTween.Hash("z", 0, "time", 0.2));
						image.transform.localScale = new Vector3(0.7f,0.7f,0);
					}
					else{
						injectionInitialPos = image.transform.position;
					}
				}
				
			}
			else if (image.gameObject.name == "patta1") 
			{
				patta1 = image.gameObject;
				patta1.GetComponent<Image>().enabled = false;
				patta2.GetComponent<Image>().enabled = true;
				patta2.transform.SetAsLastSibling();
				
			}

			else if (image.gameObject.name == "canola") 
			{
				
				canola.GetComponent<Image>().enabled = false;
				canola2.GetComponent<Image>().enabled = true;
				canola2.transform.SetAsLastSibling();
				
				
			}

			startingPoint = image.position;

		}


		// Handled whatever the item's tag. In level 2 the vein is revealed only on the second
		// press: the first press makes the count 1 and does nothing, the second makes it 2 and
		// reveals it, and later presses skip it. In level 3 each press after thirdPattaVisible
		// reveals it, with no count check.
		if (image.name == "VeinChild") 
		{   veinCount++;
			if(veinCount == 2 && StaticVariables.LevelNO == 2)
			{
			StaticVariables.VeinVisible = true;
			image.transform.parent.GetComponent<Image>().enabled = true;
			image.GetComponent<Image>().enabled = false;

			}
			else if(StaticVariables.LevelNO == 3 && StaticVariables.thirdPattaVisible)
			{print ("Vein " + veinCount);
				
				StaticVariables.VeinVisibleForBlood = true;
				image.transform.parent.GetComponent<Image>().enabled = true;
				image.GetComponent<Image>().enabled = false;
				hint1.GetComponent<Image>().enabled = false;
				// Stops hint1's looping tween and hides it, then stops the arrow's loop before
				// placing the arrow so that two loops do not compete.
				iTween.Stop(hint1);

				iTween.Stop(GameObject.Find("arrow"));
				GameObject.Find("arrow").GetComponent<Image>().enabled = true;
				GameObject.Find("arrow").transform.localPosition = new Vector3(-30,-287,0);
				GameObject.Find("arrow").transform.localRotation = Quaternion.Euler(0,0,-90);
				iTween.MoveTo(GameObject.Find("arrow"), iTween.Hash("position",new Vector3(-30,-220,0),"time", 1f,"looptype", iTween.LoopType.pingPong,"islocal",true));

			
			}
		}

	}


	/// <summary>
	/// Called for each drag event. It moves the item or its paired image to the pointer and updates
	/// hints, then runs the one-shot bottle and canola moves. For "InjHandle" it converts vertical
	/// pointer motion into plunger travel. It stores the pointer position last, for the next call.
	/// </summary>
	public void Drag(RectTransform image) {
		// The handle keeps its sibling order and is never moved to the pointer. Its drag only
		// drives the plunger code below.
		if (image.name != "InjHandle") {
			image.gameObject.transform.SetAsLastSibling();
		}
		if (image.gameObject.tag != "NotMove") {
			if (image.name == "dripOnTray") 
			{									
				// For the paired items only the drag image follows the pointer; the tray image
				// stays hidden in its slot.
				dripMove.transform.position = Input.mousePosition;
			}
	
			else if (image.name == "tape") 
			{
				plaster.transform.position = Input.mousePosition;
			}
				
			else if (image.name == "patta1") {
				patta2.transform.position = Input.mousePosition;
				GameObject.Find("arrow").GetComponent<Image>().enabled = false;
				hint1.GetComponent<Image>().enabled = true;

			} 
			else if (image.name == "tweezer" && image.gameObject.tag != "NotMove") {
				GameObject.Find("arrow").GetComponent<Image>().enabled = false;
				image.position = Input.mousePosition;
				hint1.GetComponent<Image>().enabled = true;
				GameObject.Find("arrow").transform.localPosition = new Vector3(-58,-151,0);
				
			}
			
			else if (image.gameObject.name  == "canola" && image.gameObject.tag != "NotMove") {
				canola2.transform.position = Input.mousePosition;
				//Hints for caNola
				GameObject.Find("arrow").GetComponent<Image>().enabled = false;
				GameObject.Find("hint1").GetComponent<Image>().enabled = true;
				
			}


			else if (image.name == "bottle" && image.gameObject.tag != "NotMove" && !StaticVariables.bottleFilledwithBlood) {
				image.position = Input.mousePosition;
				GameObject.Find("arrow").GetComponent<Image>().enabled = false;
				GameObject.Find("hint1").GetComponent<Image>().enabled = true;
				GameObject.Find("hint1").transform.localPosition = new Vector3(-51,-298,0);
				print ("BottleAfterMove");
				
			}
			else {
				if(image.name == "cottonbud" && StaticVariables.LevelNO == 3)
				{
					GameObject.Find("hint1").GetComponent<Image>().enabled = true;
					GameObject.Find("arrow").GetComponent<Image>().enabled = false;
					GameObject.Find("hint1").transform.localPosition = new Vector3(-51,-158,0);
				}
				else if(image.name == "bandageApply" && StaticVariables.LevelNO == 3)
				{
					GameObject.Find("hint1").GetComponent<Image>().enabled = true;
					GameObject.Find("arrow").GetComponent<Image>().enabled = false;
					GameObject.Find("hint1").transform.localPosition = new Vector3(-51,-138,0);
				}
				else if(image.name  == "bloodPaper" && StaticVariables.LevelNO == 3)
				{
					GameObject.Find("hint1").transform.localPosition = new Vector3(195,-136,0);
					GameObject.Find("hint1").GetComponent<Image>().enabled = true;
					GameObject.Find("arrow").GetComponent<Image>().enabled = false;
					GameObject.Find("hint1").transform.localRotation = Quaternion.Euler(0,0,-136);
				}
				if (image.name != "InjHandle") {
					image.position = Input.mousePosition;
				}
				print ("DRagInj1" + image.tag);
			}
		}

		// Fires once: bottleMoveOut is set here and guards re-entry. It does not check the tag, so
		// any drag of the filled bottle in level 3 starts it. The bottle drops to local y -381 and
		// then, after a 1 s delay, slides to x -500.
		if (image.name == "bottle" && StaticVariables.bottlefilled  && !StaticVariables.bottleMoveOut && StaticVariables.LevelNO == 3)
		{   
			


			print ("Move Blood Bottle");
			iTween.MoveTo (image.gameObject, iTween.Hash ("y",-381,"islocal",true));
			iTween.MoveTo (image.gameObject, iTween.Hash ("x",-500,"delay",1,"islocal",true));	
			StaticVariables.bottleMoveOut = true;

			iTween.Stop (GameObject.Find("arrow"));
			GameObject.Find("arrow").GetComponent<Image>().enabled = true;
			GameObject.Find("hint1").GetComponent<Image>().enabled = false;
			GameObject.Find("arrow").transform.localPosition = new Vector3(-48,-145,0);
			iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position",new Vector3(-48,-200,0),"time", 0.6f,"looptype", iTween.LoopType.pingPong,"islocal",true));
	

		}

		// One-shot in the same way, guarded by needleMoveOut. It needs the bottle to have left
		// first. The next arrow hint appears 1.5 s later through hintafterNeedleMove.
		if (image.name == "canolaBlood" && StaticVariables.bottleMoveOut && !StaticVariables.needleMoveOut)
		{print ("Move CanolaBlood");
			iTween.MoveTo (image.gameObject, iTween.Hash ("y",-81,"islocal",true));
			iTween.MoveTo (image.gameObject, iTween.Hash ("x",-400,"delay",1,"islocal",true));
			GameObject.Find("BloodDrop").GetComponent<Image>().enabled = true;
			iTween.MoveTo (GameObject.Find ("cottonbud"), iTween.Hash ("x",6,"delay",1,"islocal",true));
			GameObject.Find("arrow").GetComponent<Image>().enabled = false;
			StaticVariables.needleMoveOut = true;
			Invoke("hintafterNeedleMove",1.5f);


			
		}




		if (image.name == "InjHandle") {
			GameObject filling = GameObject.Find ("Filling");
			GameObject filling1 = GameObject.Find ("Filling1");
			
			if (StaticVariables.LevelNO == 1) 
			{
				// Level 1 filling. Each downward drag event lowers the handle 2 local units and
				// adds 0.022 to the Filling y scale, whatever the distance moved. For example, 10
				// downward events lower the handle 20 units and add 0.22. When an event finds the
				// handle at or below -143, filling completes instead.
				if (!afterFilling && Input.mousePosition.y < lastTouchPosition.y && StaticVariables.bottleCollideToNeedle) 
				{
					if (image.localPosition.y > -143) 
					{
						image.localPosition = new Vector3 (image.localPosition.x, image.localPosition.y - 2, 0);
						filling.transform.localScale = new Vector3 (1, filling.transform.localScale.y + 0.022f, 1);
						if(!playsound){
							MSState.audioClipSound(2,0);
							playsound = true;
						}

					} else {
						
						iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash ("x",-211,"islocal",true));
						iTween.MoveTo (GameObject.Find ("cottonbud"), iTween.Hash ("x",185,"islocal",true));
						iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("y",image.transform.parent.localPosition.y - 100,"islocal",true));
						iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("position",new Vector3 (46, -352, 0),"time",1,"islocal",true));
						
						
						// The completion branch marks filling done, so later downward drags skip
						// filling. The tweens clear the tray and bottle away, and
						// InjectionFillingComplete unlocks the next steps in BeginDrag.
						afterFilling = true;
						dripFillingwithInj = true;
						iTween.MoveTo (GameObject.Find ("injectionBottle"), iTween.Hash ("x",-100,"delay",0.3));
						
						iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash ("x",680,"delay",0.3,"islocal",true));
						
						StaticVariables.InjectionFillingComplete = true;
						//HintSyncroniztion
						GameObject.Find("hint2").GetComponent<Image>().enabled = true;
						
						iTween.Stop(hint1);
						GameObject.Find("hint1").GetComponent<Image>().enabled = true;
						GameObject.Find ("arrow").GetComponent<Image> ().enabled = false;
						GameObject.Find("hint1").GetComponent<Image>().enabled = true;
						
						GameObject.Find("hint1").GetComponent<TweenPosition>().from = new Vector3(-139,-359,0);
						GameObject.Find("hint1").GetComponent<TweenPosition>().to = new Vector3(261,-67,0);
						GameObject.Find("hint1").GetComponent<TweenPosition>().PlayForward();

					}
				}

				else if (Input.mousePosition.y > lastTouchPosition.y && StaticVariables.injectionCollideWithCottonShade) 
				{
					if (image.localPosition.y < -56) {
						image.localPosition = new Vector3 (image.localPosition.x, image.localPosition.y + 2, 0);
						filling.transform.localScale = new Vector3 (1, filling.transform.localScale.y - 0.021f, 1);
						if (!playsound2) {
							MSState.audioClipSound(5, 0.5f);
							playsound2 = true;
						}
					} else {
						iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("x",-450,"delay",0.5,"islocal",true));
						StaticVariables.InjectionUsed = true;
						
						GameObject.Find("BloodDrop").GetComponent<Image>().enabled = true;
						GameObject.Find("arrow").GetComponent<Image>().enabled = false;
						
						GameObject.Find("hint1").GetComponent<Image>().enabled = true;
						GameObject.Find("hint1").GetComponent<TweenPosition>().from = new Vector3(302,-328,0);
						GameObject.Find("hint1").GetComponent<TweenPosition>().to = new Vector3(280,-73,0);
						GameObject.Find("hint1").GetComponent<TweenPosition>().PlayForward();
						
					}
					
				}
			
			
			} 

			else if (StaticVariables.LevelNO == 2) 
			{
				// Level 2 filling works like level 1 but with a 1.8-unit step, 0.024 of scale per
				// step and a stop at -180. The completion tweens wait 2 s, and the next hint is
				// scheduled 1 s after that.
				if (!afterFilling && Input.mousePosition.y < lastTouchPosition.y && StaticVariables.bottleCollideToInjNeedle) 
				{
					if (image.localPosition.y > -180) 
					{
						image.localPosition = new Vector3 (image.localPosition.x, image.localPosition.y - 1.8f, 0);
						filling.transform.localScale = new Vector3 (1, filling.transform.localScale.y + 0.024f, 1);
						if(!playsound){
							MSState.audioClipSound(2,0);
							playsound = true;
						}

					} else {

						iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("y",image.transform.parent.localPosition.y - 100,"islocal",true));				

						iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("position",new Vector3 (0, -331, 0),"time",1,"islocal",true,"delay",2.0));
						
						
						afterFilling = true;
						dripFillingwithInj = true;
						iTween.MoveTo (GameObject.Find ("injectionBottle"), iTween.Hash ("x",-100,"delay",2.0));
						
						iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash ("x",680,"delay",2.0,"islocal",true));
						
						StaticVariables.InjectionFillingComplete = true;
						
						Invoke("hintMove",3f);
						GameObject.Find ("arrow").GetComponent<Image> ().enabled = false;
					}
				}

				else if (Input.mousePosition.y > lastTouchPosition.y && StaticVariables.InjNeedleCollideWithDrip && !StaticVariables.injectionUsedInDrip) 
				{print ("SecondMove");
					iTween.MoveTo (image.gameObject, iTween.Hash ("y",-102,"time",1.5f,"islocal",true));
					iTween.ScaleTo (filling , iTween.Hash ("y", 0f, "time", 1.5f));
					if(!playsound2){
						MSState.audioClipSound(4,0);
						playsound2 = true;						}


					iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("x",-450,"delay",1.9,"islocal",true));
					StaticVariables.injectionUsedInDrip = true;
					print ("Stop Tween");
					GameObject.Find("arrow").GetComponent<Image>().enabled = false;
					GameObject.Find("hint1").GetComponent<Image>().enabled = true;
					iTween.Stop(GameObject.Find("hint1"));
					GameObject.Find("hint1").GetComponent<TweenPosition>().enabled = false;
					GameObject.Find("hint1").transform.localPosition = new Vector3(-25,-241,0);
					iTween.RotateTo(GameObject.Find("hint1"), iTween.Hash("z",30,"time",0.5f,"looptype", iTween.LoopType.pingPong));
					GameObject.Find("hint3").GetComponent<Image>().enabled = true;
				}
			}

			else if (StaticVariables.LevelNO == 4) 
			{ print ("Drag Handle");
				
				// Level 4 second syringe. It needs a downward pointer move, an Injection2 parent,
				// injection1Used and not injection2Used. Each collision with a pimple allows one
				// push: the collision flag is cleared here, so the next push needs a new
				// collision. The playsound4 to playsound6 chain plays the clip on up to three
				// pushes.
				if(Input.mousePosition.y < lastTouchPosition.y && image.transform.parent.name == "Injection2" && StaticVariables.injection1Used && !StaticVariables.injection2Used) 
				{
					if(StaticVariables.injection2CollideWithPimple)
					{   print("InjDr2");
						if (image.localPosition.y > -183) 
						{
							iTween.MoveTo (image.gameObject, iTween.Hash ("y",-147,"time",0.5f,"islocal",true));
							iTween.ScaleTo (GameObject.Find("Filling2") , iTween.Hash ("y", 1f, "time", 0.5f));
							StaticVariables.injection2CollideWithPimple = false;
							image.tag = "Untagged";
							print ("MoveInj2");
							if(!playsound4){
								MSState.audioClipSound(2,0);
								playsound4 = true;
							}
							else if (!playsound5)
							{
								MSState.audioClipSound(2,0);
								playsound5 = true;
							}

							else if (!playsound6)
							{
								MSState.audioClipSound(2,0);
								playsound6 = true;
							}
							
							// The coroutine is started by name with one argument, so renaming
							// MoveInj2 would break this without a compile error.
							StartCoroutine("MoveInj2",image.gameObject);
						}
					}
				}
				
				// Level 4 fills the oral syringe with the same step rule as level 2, stopping at
				// -183. Completion sets injectionFillingOral, which unlocks mouthOpentool in
				// BeginDrag.
				if (!afterFilling && Input.mousePosition.y < lastTouchPosition.y && StaticVariables.bottleCollideToInjNeedleOral && image.transform.parent.name == "Injection") 
				{print("InjDr1");
					if (image.localPosition.y > -183)
					{print ("Decrease");
						image.localPosition = new Vector3 (image.localPosition.x, image.localPosition.y - 1.8f, 0);
						filling.transform.localScale = new Vector3 (1, filling.transform.localScale.y + 0.024f, 1);
						if(!playsound){
							MSState.audioClipSound(2,0);
							playsound = true;
						}
					} else {
						
						iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("y",image.transform.parent.localPosition.y - 100,"islocal",true));
						
						iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("x",-500,"time",1,"islocal",true,"delay",2.0));
						
						
						afterFilling = true;
						dripFillingwithInj = true;
						iTween.MoveTo (GameObject.Find ("injectionBottle"), iTween.Hash ("x",-100,"delay",2.0));
						
						iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash ("x",680,"delay",2.0,"islocal",true));
						
						StaticVariables.injectionFillingOral = true;
						
						Invoke("hintMove",3f);
						GameObject.Find ("arrow").GetComponent<Image> ().enabled = false;
					}

				}
				else if(image.tag == "NotMove"){ 
					if(Input.mousePosition.y > lastTouchPosition.y && image.transform.parent.name == "Injection1" && StaticVariables.sprayUsed && !StaticVariables.injection1Used)
					{
						if(StaticVariables.injectionCollidetoLeftPimple || StaticVariables.injectionCollidetoRightPimple)
						{
							// First push: a handle below -137 stops at -137 and the syringe is
							// half emptied. The left pimple shrinks if touched, otherwise the
							// right. With both touched, a later push from -137 passes this test
							// and, being below -105, reaches the second branch. That branch
							// empties the syringe and shrinks whichever pimple is still untreated.
							if(image.localPosition.y < -137)
							{
								iTween.MoveTo (image.gameObject, iTween.Hash ("y",-137,"time",0.2f,"islocal",true));
								iTween.ScaleTo (filling1 , iTween.Hash ("y", 0.5f, "time", 0.2f));
								image.tag = "Untagged";
								if(!playsound3){
									MSState.audioClipSound(4,0);
									playsound3 = true;						}
									
								if(StaticVariables.injectionCollidetoLeftPimple)
								{print ("LEft");
									GameObject.Find("LeftPimple").GetComponent<TweenScale>().from = new Vector3(1,1,1);
									GameObject.Find("LeftPimple").GetComponent<TweenScale>().to = new Vector3(0,0,0);
									GameObject.Find("LeftPimple").GetComponent<TweenScale>().PlayForward();
									LeftPimple = true;
								}
								else { print ("Right");
									
									GameObject.Find("RightPimple").GetComponent<TweenScale>().from = new Vector3(1,1,1);
									GameObject.Find("RightPimple").GetComponent<TweenScale>().to = new Vector3(0,0,0);
									GameObject.Find("RightPimple").GetComponent<TweenScale>().PlayForward();
									RightPimple = true;
								}
								

								StartCoroutine("MoveInj",image.gameObject);

							}
							else if(image.localPosition.y < -105 && image.transform.parent.name == "Injection1" && StaticVariables.injectionCollidetoLeftPimple && StaticVariables.injectionCollidetoRightPimple)
							{ print(""+ image.localPosition.y);
								print ("LEftRigh" + LeftPimple + RightPimple);
								iTween.MoveTo (image.gameObject, iTween.Hash ("y",-105,"time",0.2f,"islocal",true));
								iTween.ScaleTo (filling1 , iTween.Hash ("y", 0f, "time", 0.2f));
								if(!playsound2){
									MSState.audioClipSound(4,0);
									playsound2 = true;						}
								if(!LeftPimple)
								{
									GameObject.Find("LeftPimple").GetComponent<TweenScale>().from = new Vector3(1,1,1);
									GameObject.Find("LeftPimple").GetComponent<TweenScale>().to = new Vector3(0,0,0);
									GameObject.Find("LeftPimple").GetComponent<TweenScale>().PlayForward();
									LeftPimple = true;
								}
								else if(!RightPimple)
								{
									
									GameObject.Find("RightPimple").GetComponent<TweenScale>().from = new Vector3(1,1,1);
									GameObject.Find("RightPimple").GetComponent<TweenScale>().to = new Vector3(0,0,0);
									GameObject.Find("RightPimple").GetComponent<TweenScale>().PlayForward();
									RightPimple = true;
								}
								
								StartCoroutine("MoveInj",image.gameObject);
							}
						}
					}

				}
				
			
			
			} 

		} 
		// Stored after every check so the next event compares against this one. The z of
		// mousePosition is dropped in the Vector2.
		lastTouchPosition = Input.mousePosition;
	} 

	/// <summary>
	/// Runs 0.5 s after an Injection1 push. It returns the syringe to its slot and re-arms the
	/// handle by tagging it "NotMove", so Drag can take the next push. It clears the collision
	/// flag, and sets injection1Used only once both pimples have been shrunk.
	/// </summary>
	IEnumerator MoveInj(GameObject image)
	{   
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("position",new Vector3 (-148,-295,0),"time",0.5,"islocal",true));
		image.transform.parent.localRotation = Quaternion.Euler (0, 0, 0);
		image.transform.parent.tag = "Untagged";
		image.tag = "NotMove";
		StaticVariables.Inj1CollideWithPimple = false;

		if(LeftPimple && RightPimple)
		{
			StaticVariables.injection1Used = true;
			print ("Inj1USed");
		}

	}

	/// <summary>
	/// Runs 0.5 s after an Injection2 push. It empties Filling2, returns the syringe and handle to
	/// fixed local positions and re-locks the handle. Each small pimple whose static flag is set is
	/// swapped to its treated child image. injection2Used is set only when all three flags are set.
	/// </summary>
	IEnumerator MoveInj2(GameObject image)
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (image.gameObject, iTween.Hash ("y",-99,"time",0.5f,"islocal",true));
		iTween.ScaleTo (GameObject.Find("Filling2") , iTween.Hash ("y", 0f, "time", 0.5f));
		iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("position",new Vector3 (-23,-316,0),"time",0.5,"islocal",true));
		GameObject.Find("Filling2").transform.localScale = new Vector3(1,0,0);
		image.transform.parent.localRotation = Quaternion.Euler (0, 0, 0);
		image.transform.localPosition = new Vector3(-3,-99,0);
		image.transform.parent.tag = "Untagged";
		image.tag = "NotMove";
		StaticVariables.injection2CollideWithPimple = false;
		if(StaticVariables.leftsmallPimple1){
			GameObject.Find("leftSmallPimple1").GetComponent<Image>().enabled = false;
			GameObject.Find("leftSmallPimple1").transform.GetChild(0).GetComponent<Image>().enabled = true;
		}
		if(StaticVariables.leftsmallPimple2){
			GameObject.Find("leftSmallPimple2").GetComponent<Image>().enabled = false;
			GameObject.Find("leftSmallPimple2").transform.GetChild(0).GetComponent<Image>().enabled = true;
		}
		if(StaticVariables.rightsmallPimple3){
			GameObject.Find("RightSmallPimple").GetComponent<Image>().enabled = false;
			GameObject.Find("RightSmallPimple").transform.GetChild(0).GetComponent<Image>().enabled = true;
		}

		if(StaticVariables.leftsmallPimple1 && StaticVariables.leftsmallPimple2 && StaticVariables.rightsmallPimple3)
		{
			StaticVariables.injection2Used = true;

		}
	}


	/// <summary>
	/// Ends a drag. It undoes the carrying rotation of the syringe in levels 1 and 2, and sends the
	/// paired drag images back to startingPoint with a restore scheduled. Other movable items also
	/// return to startingPoint. In level 4 the open hint popup is shrunk and the face is restored
	/// after mouthOpentool.
	/// </summary>
	public void EndDrag(RectTransform image)
	{
		// In level 2 the rotation and scale reset happen on any movable drop of the syringe. In
		// level 1 they wait for InjectionFillingComplete.
		if (StaticVariables.LevelNO == 2 && image.gameObject.name == "Injection" && image.gameObject.tag != "NotMove") 
		{  
			image.transform.localScale = new Vector3(1,1,0);
			iTween.RotateTo(image.gameObject , iTween.Hash("z", 325, "time", 0.2));
		}
		else if (StaticVariables.LevelNO == 1 && StaticVariables.InjectionFillingComplete) {

			if(image.gameObject.name == "Injection" && image.gameObject.tag != "NotMove")
			{
				iTween.RotateTo(image.gameObject , iTween.Hash("z", 325, "time", 0.2));
			}
		}


		if (image.gameObject.name == "dripOnTray" && image.gameObject.tag != "NotMove") 
		{
			// The drag image tweens back over 1 s after a 0.1 s delay, but the restore runs at 0.3
			// s. From then on the tray image is visible at its slot and the drag image is hidden
			// for the rest of its tween.
			iTween.MoveTo (dripMove, iTween.Hash ("position", startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			print ("End Drip Move" + image.gameObject.name);
			Invoke("dripTrayVisible",0.3f);
		}

		else if (image.gameObject.name == "tape" && image.gameObject.tag != "NotMove") 
		{
			iTween.MoveTo (plaster, iTween.Hash ("position", startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			Invoke("plasterVisible",0.3f);
		}

		else if (image.gameObject.name == "patta1" && image.gameObject.tag != "NotMove") 
		{
			iTween.MoveTo (patta2, iTween.Hash ("position", startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			Invoke("pattaVisible",0.3f);
			GameObject.Find("arrow").GetComponent<Image>().enabled = true;
			hint1.GetComponent<Image>().enabled = false;

		}


		else if (image.name == "tweezer" && image.gameObject.tag != "NotMove") 
		{
			GameObject.Find("hint1").GetComponent<Image>().enabled = false;
			iTween.MoveTo (image.gameObject, iTween.Hash ("position", startingPoint, "time", 1, "islocal", false, "delay", 0.1,"isRunning",false));
		}
		else if (image.gameObject.name  == "canola" && image.gameObject.tag != "NotMove") 
		{
			iTween.MoveTo (canola2, iTween.Hash ("position", startingPoint, "time", 1, "islocal", false, "delay", 0.1));
			Invoke("canolaVisible",0.3f);
			GameObject.Find("arrow").GetComponent<Image>().enabled = true;
			GameObject.Find("hint1").GetComponent<Image>().enabled = false;
			
		}
		else if(image.gameObject.tag != "NotMove"){
			print ("EndDrag" + image.tag);
			if(StaticVariables.LevelNO == 4)
			{
				// Shrinks whichever popup the last BeginDrag indexed, provided its Image is
				// enabled. Dropping any movable level 4 item, including the plunger handle, closes
				// it.
				if(Gamehints[StaticVariables.hintIndex].GetComponent<Image>().enabled)
				{
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().from = new Vector3(1,1,1);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().to = new Vector3(0,0,0);
					Gamehints[StaticVariables.hintIndex].GetComponent<TweenScale>().PlayForward();
				}
			}
			// A handle is never moved to the pointer, and BeginDrag keeps no starting point for it.
			if (image.name != "InjHandle") {
				iTween.MoveTo (image.gameObject, iTween.Hash ("position", startingPoint, "time", 1, "islocal", false, "delay", 0.1,"isRunning",false));
			}
			if(StaticVariables.LevelNO == 1)
			{
				GameObject.Find("arrow").GetComponent<Image>().enabled = false;
			}

			else if(StaticVariables.LevelNO == 4 && image.gameObject.name == "mouthOpentool")
			{
				character[StaticVariables.CharacterNo].GetComponent<Image>().enabled = true;
				character[StaticVariables.CharacterNo].transform.GetChild(1).GetComponent<Image>().enabled = false;
				mouthOpen = false;

			}
		}

	}

	/// <summary>
	/// Scheduled by Invoke 3 s after syringe filling completes in levels 2 and 4. It points hint1
	/// from a fixed start to that level's next target.
	/// </summary>
	public void hintMove()
	{   
		if (StaticVariables.LevelNO == 2) {
			GameObject.Find("hint1").GetComponent<Image>().enabled = true;
			GameObject.Find("hint1").GetComponent<TweenPosition>().from = new Vector3(263,-321,0);
			GameObject.Find("hint1").GetComponent<TweenPosition>().to = new Vector3(-155,212,0);
			GameObject.Find("hint1").GetComponent<TweenPosition>().PlayForward();
		} else if (StaticVariables.LevelNO == 4) {
			GameObject.Find("hint1").GetComponent<Image>().enabled = true;
			GameObject.Find("hint1").GetComponent<TweenPosition>().from = new Vector3(297,-369,0);
			GameObject.Find("hint1").GetComponent<TweenPosition>().to = new Vector3(152,107,0);
			GameObject.Find("hint1").GetComponent<TweenPosition>().PlayForward();
		}

	}

	/// <summary>
	/// Called 1.5 s after the canola leaves. It stops any running arrow loop before placing the
	/// arrow and starting a new ping-pong loop over 40 local units.
	/// </summary>
	public void hintafterNeedleMove()
	{  
		iTween.Stop (GameObject.Find("arrow"));
		GameObject.Find("arrow").GetComponent<Image>().enabled = true;
		GameObject.Find("arrow").transform.localPosition = new Vector3(26,-306,0);
		iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position",new Vector3(26,-266,0),"time", 1f,"looptype", iTween.LoopType.pingPong,"islocal",true));	
	}

	/// <summary>
	/// Restore helpers invoked 0.3 s into EndDrag. Each re-enables the tray image and hides its
	/// drag image, undoing the swap made in BeginDrag.
	/// </summary>
	void dripTrayVisible()
	{   
		dripOnTray.GetComponent<Image>().enabled = true;
		dripMove.GetComponent<Image>().enabled = false;
	}

	void plasterVisible()
	{   print ("pattaVisible");
		tape.GetComponent<Image>().enabled = true;
		plaster.GetComponent<Image>().enabled = false;
	}

	void pattaVisible()
	{
		patta1.GetComponent<Image>().enabled = true;
		patta2.GetComponent<Image>().enabled = false;
	}

	void canolaVisible()
	{
		canola.GetComponent<Image>().enabled = true;
		canola2.GetComponent<Image>().enabled = false;
	}

	/// <summary>
	/// Handles a press without a drag. Pressing patta2 after it is placed sets thirdPattaVisible,
	/// which allows the level 3 vein reveal in BeginDrag and veinVisibleFunction. Once
	/// cottonbudUsed is set, the pressed image is not checked by name. Any image routed here is
	/// hidden, its parent is shown and slid away, and the bandage is brought in.
	/// </summary>
	public void pointerDown(RectTransform image)
	{
		if (image.name == "patta2" && StaticVariables.patta2MoveToHand) {
			image.GetComponent<Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<Image>().enabled = true;
			StaticVariables.thirdPattaVisible = true;
			GameObject.Find("arrow").GetComponent<Image>().enabled = false;
			hint1.GetComponent<Image>().enabled = true;
			GameObject.Find("hint1").transform.localPosition = new Vector3(-65,-145,0);
			iTween.RotateTo(hint1, iTween.Hash("z",40,"time",0.5f,"looptype", iTween.LoopType.pingPong));
			GameObject.Find("hint3").GetComponent<Image>().enabled = true;

		} else if (StaticVariables.cottonbudUsed) {
			GameObject.Find ("arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("hint3").GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().enabled = false;
			image.transform.parent.GetComponent<Image> ().enabled = true;
			iTween.MoveTo (image.transform.parent.gameObject, iTween.Hash ("x",-500,"delay",0.5));
			GameObject.Find ("Vein").GetComponent<Image> ().enabled = false;
			iTween.MoveTo(GameObject.Find("bandageApply"), iTween.Hash("x",-40,"delay",1.0,"islocal",true));
			// The arrow hint is delayed 1.5 s, until after the parent's slide (0.5 s delay) and
			// the bandage move (1.0 s delay) have begun.
			Invoke ("hintsShow",1.5f);

			
		}

	}

	/// <summary>
	/// Stops any earlier arrow loop, then points the arrow down (-90 degrees) and loops it over 35
	/// local units.
	/// </summary>
	public void hintsShow()
	{   print ("hintsShw");
		iTween.Stop (GameObject.Find("arrow"));
		GameObject.Find("arrow").GetComponent<Image>().enabled = true;
		GameObject.Find("arrow").transform.localPosition = new Vector3(-10,-335,0);
		GameObject.Find ("arrow").transform.localRotation = Quaternion.Euler (0, 0, -90);
		iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position",new Vector3(-10,-300,0),"time", 1f,"looptype", iTween.LoopType.pingPong,"islocal",true));	
	}


	/// <summary>
	/// Reveals the vein from a press. In level 2 it waits until the drip injection is used, then
	/// sets VeinVisible, which unlocks the tweezer in BeginDrag. It also slides the tools layer in
	/// and re-aims hint1. In level 3 it does what the VeinChild path in BeginDrag does, and
	/// VeinVisibleForBlood makes it run once.
	/// </summary>
	public void veinVisibleFunction(RectTransform image)
	{
		if(StaticVariables.LevelNO == 2 && StaticVariables.injectionUsedInDrip)
		{print ("2222");
			iTween.Stop(GameObject.Find("hint1"));
			StaticVariables.VeinVisible = true;
			GameObject.Find("Vein").GetComponent<Image>().enabled = true;
			image.GetComponent<Image>().enabled = false;
			GameObject toolLayer  = GameObject.Find("toolsLayer");
			iTween.MoveTo(toolLayer, iTween.Hash("x",0,"islocal",true));
			GameObject.Find("hint1").transform.localRotation = Quaternion.Euler(0,0,75);
			GameObject.Find("hint1").GetComponent<TweenPosition>().from = new Vector3(-98,-324,0);
			GameObject.Find("hint1").GetComponent<TweenPosition>().to = new Vector3(-41,-178,0);
			GameObject.Find("hint1").GetComponent<TweenPosition>().PlayForward();

		} else if (StaticVariables.LevelNO == 3 && StaticVariables.thirdPattaVisible && !StaticVariables.VeinVisibleForBlood) {
			print ("Vein Click");
			StaticVariables.VeinVisibleForBlood = true;
			image.transform.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Vein").GetComponent<Image> ().enabled = true;
			image.GetComponent<Image> ().enabled = false;
			hint1.GetComponent<Image> ().enabled = false;
			iTween.Stop(hint1);
			iTween.Stop (GameObject.Find ("arrow"));

			GameObject.Find ("arrow").GetComponent<Image> ().enabled = true;
			GameObject.Find ("arrow").transform.localPosition = new Vector3 (-30, -287, 0);
			GameObject.Find ("arrow").transform.localRotation = Quaternion.Euler (0, 0, -90);
			iTween.MoveTo (GameObject.Find ("arrow"), iTween.Hash ("position",new Vector3(-30,-220,0),"time", 1f,"looptype", iTween.LoopType.pingPong,"islocal",true));	

		}
		
	}

	/// <summary>
	/// Loads the LevelSelection scene and then calls StaticVariables.resetAllVariables. The
	/// progress flags are static, so they outlive the scene, and every gate in BeginDrag and Drag
	/// reads them.
	/// </summary>
	public void nextPatient()
	{
		Application.LoadLevel ("LevelSelection");
		StaticVariables.resetAllVariables ();
	
	}

	
}
