/*
 * Holds game progress in static fields that every script can read and write without a reference to
 * an instance, so the values persist across scene loads. Most are booleans recording whether a
 * step has happened, plus a few integer counters. resetAllVariables sets every flag back to false
 * and the three counters to 0. It never touches CharacterNo or LevelNO.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {
	public static int CharacterNo;
	/// <summary>
	/// LevelNO starts at 4 when the class is first used. Being static, any value assigned later
	/// stays until code assigns it again, and a reset does not restore it.
	/// </summary>
	public static int LevelNO = 4;
	public static bool injectionCollideWithCottonShade;
	public static bool injectionMoveToTray;
	public static bool needleAttachToInjection;
	public static bool bottleCollideToNeedle;
	public static bool InjectionUsed;
	public static bool tweezerButtock;
	public static bool bottleFilledwithBlood;
	public static bool patta2MoveToHand;
	public static bool thirdPattaVisible;
	public static bool VeinVisibleForBlood;
	public static bool tweezerDoneForBlood;
	public static bool canolaMoveToCottonShade;
	public static bool bottleMoveOut;
	public static bool needleMoveOut;
	public static bool bloodPaperMoveTo;
	public static bool bottlefilled;
	public static bool cottonbudUsed;
	public static bool tweezerBlood;
	public static bool VeinVisible;
	public static bool injectionMoveTray;
	public static bool bottleCollideToInjNeedle;
	public static bool InjNeedleCollideWithDrip;
	public static bool InjectionFillingComplete;
	public static bool tweezerDone;
	public static bool needleMoveToCottonShade;
	public static bool injectionUsedInDrip;
	public static bool dripMoveToStand;
	public static bool tweezerDrip;
	public static bool injectionMoveTrayOral;
	public static bool bottleCollideToInjNeedleOral;
	public static bool injectionFillingOral;
	
	/// <summary>
	/// These three are integer counters rather than flags, and a reset returns each of them to 0.
	/// </summary>
	public static int valueX;
	public static int woundUsed;
	public static int hintIndex;
	public static bool sprayUsed;
	public static bool injectionCollidetoLeftPimple;
	public static bool injectionCollidetoRightPimple;
	public static bool injection1Used;
	public static bool injection2Used;
	public static bool leftsmallPimple1;
	public static bool leftsmallPimple2;
	public static bool rightsmallPimple3;
	public static bool woundCreamUsed;
	public static bool injection2CollideWithPimple;
	public static bool sprayCollideWithDirt;
	public static bool Inj1CollideWithPimple;
	public static bool woundCreamCollideWithPimple;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Call this before a fresh attempt so that no flag from an earlier run carries over. It
	/// assigns false to every boolean declared above and 0 to valueX, woundUsed and hintIndex.
	/// CharacterNo and LevelNO keep their current values. Being static, it can be called from
	/// anywhere without an instance.
	/// </summary>
	public static void resetAllVariables(){
	
		injectionCollideWithCottonShade = false;
		injectionMoveToTray = false;
		needleAttachToInjection = false;
		bottleCollideToNeedle = false;
		InjectionUsed = false;
		tweezerButtock = false;
		bottleFilledwithBlood = false;
		patta2MoveToHand = false;
		thirdPattaVisible = false;
		VeinVisibleForBlood = false;
		tweezerDoneForBlood = false;
		canolaMoveToCottonShade = false;
		bottleMoveOut = false;
		needleMoveOut = false;
		bloodPaperMoveTo = false;
		bottlefilled = false;
		cottonbudUsed = false;
		tweezerBlood = false;
		VeinVisible = false;
		injectionMoveTray = false;
		bottleCollideToInjNeedle = false;
		InjNeedleCollideWithDrip = false;
		InjectionFillingComplete = false;
		tweezerDone = false;
		needleMoveToCottonShade = false;
		injectionUsedInDrip = false;
		dripMoveToStand = false;
		tweezerDrip = false;
		injectionMoveTrayOral = false;
		bottleCollideToInjNeedleOral = false;
		injectionFillingOral = false;
		
		valueX = 0;
		woundUsed = 0;
		hintIndex = 0;
		sprayUsed = false;
		
		// Any flag added to the class must also be cleared here, or it will survive a reset.
		injectionCollidetoLeftPimple = false;
		injectionCollidetoRightPimple = false;
		injection1Used = false;
		injection2Used = false;
		leftsmallPimple1 = false;
		leftsmallPimple2 = false;
		rightsmallPimple3 = false;
		woundCreamUsed = false;
		injection2CollideWithPimple = false;
		sprayCollideWithDirt = false;
		Inj1CollideWithPimple = false;
		woundCreamCollideWithPimple = false;
		
	}
}
