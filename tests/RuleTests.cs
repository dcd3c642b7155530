/*
 * Checks the treatment rules in levels 1 to 4 with host commands: "drag" a tool onto a target,
 * "pull" a syringe handle, "wait" seconds and "click". It looks at tags, positions,
 * StaticVariables flags, Image visibility and printed lines. A tool that is out of turn gets the
 * "NotMove" tag, and the host reports tools that are off the screen or locked. SlideIn sets a tool
 * where its turn would put it, so a step can be tested without playing the steps before it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void AToolOutOfTurnIsLockedAndNeitherMovesNorTouches()
	{
		Load(1);
		GameObject needle = Object("needle");
		Vector3 start = needle.transform.position;
		// The needle's turn has not come, so the drag is refused: the needle keeps its place, gets
		// the NotMove tag and does not attach.
		Play("drag needle needleCollider", "wait 1");
		Assert.Equal("NotMove", needle.tag);
		Assert.Equal(start, needle.transform.position);
		Assert.False(StaticVariables.needleAttachToInjection);
		// bandageApply has not been slid in, so the host cannot reach it, and the level does not
		// end.
		Play("drag bandageApply cottonShade", "wait 1");
		Assert.Contains("bandageApply is off the screen", Output);
		Assert.False(Shown("congratesPopup"));
	}

	[Fact]
	public void AToolDroppedAwaySlidesBackAndIsNotTakenWhileMoving()
	{
		Load(1);
		SlideIn("tweezer", -211);
		Transform tweezer = Object("tweezer").transform;
		Vector3 start = tweezer.position;
		// A drag with no target drops the tweezer away from its place. It then takes up to 1.5 s
		// to slide back.
		Play("drag tweezer");
		Assert.NotEqual(start, tweezer.position);
		Play("wait 1.5");
		Assert.Equal(start, tweezer.position);
		// The first drag drops the tweezer away again. The second drag comes while it is still
		// sliding back, so it is refused. After 2 s the tweezer is back in place and the same drag
		// works.
		Play("drag tweezer", "drag tweezer cottonShade");
		Assert.False(StaticVariables.tweezerButtock);
		Play("wait 2", "drag tweezer cottonShade");
		Assert.True(StaticVariables.tweezerButtock);
	}

	[Fact]
	public void TheDripOnItsStandTakesNoDrag()
	{
		Load(2);
		// Fills the syringe and moves the drip onto its stand. After that, both the drip and its
		// moving copy report themselves locked.
		Play("drag Injection Image", "wait 1", "drag injectionBottle needleCollider", "wait 3", "pull Injection/InjHandle 75 -10", "wait 4", "drag dripOnTray Stand");
		Assert.True(StaticVariables.dripMoveToStand);
		Play("drag dripOnTray Stand", "drag dripMove Stand");
		Assert.Contains("dripOnTray is locked", Output);
		Assert.Contains("dripMove is locked", Output);
	}

	[Fact]
	public void TheSyringeIsPlacedOnTheTrayOnce()
	{
		Load(2);
		Play("drag Injection Image", "wait 1", "drag injectionBottle needleCollider", "wait 3");
		Transform injection = Object("Injection").transform;
		Vector3 filling = injection.localPosition;
		// Sending a second trigger enter for the same needle collider tests the run-once rule: the
		// syringe must not move from where filling left it.
		Object("Image").SendMessage("OnTriggerEnter2D", Object("needleCollider").GetComponent<Collider2D>());
		Assert.Equal(filling, injection.localPosition);
	}

	[Fact]
	public void TheDripLevelShowsTheVeinOnTheSecondDrag()
	{
		Load(2);
		// The first drag on VeinChild does not reveal the vein. Only the second drag does.
		Play("drag VeinChild");
		Assert.False(StaticVariables.VeinVisible || Shown("Vein"));
		Play("drag VeinChild");
		Assert.True(StaticVariables.VeinVisible && Shown("Vein"));
	}

	// Level 4 up to the open mouth with its three dirt spots sprayed.
	static readonly string[] MouthSprayed = { "drag Injection Image", "wait 1", "drag injectionBottle needleCollider", "wait 3", "pull Injection/InjHandle 75 -10", "wait 4",
		"drag mouthOpentool MouthCollider", "wait 1", "drag sprayBottle dirt", "wait 2", "drag sprayBottle dirt", "wait 2", "drag sprayBottle dirt", "wait 2" };

	[Fact]
	public void AHandleLetGoBeforeItsPlungeEndsStaysOnItsSyringe()
	{
		Load(4);
		Play(MouthSprayed);
		// A pull of 3 is let go before the plunge ends, so the handle must stay at its rest place
		// on the syringe.
		Play("drag Injection1 LeftPimple", "pull Injection1/InjHandle 3 10", "wait 2");
		Assert.Equal(new Vector3(0, -137, 0), Object("Injection1/InjHandle").transform.localPosition);
	}

	[Fact]
	public void TheMouthToolsUnlockOnlyAfterAllThreeSmallPimplesAndWounds()
	{
		Load(4);
		Play(MouthSprayed);
		// Injection1 treats both large pimples, so it is marked used. Injection2 treats only two
		// of the three small ones, so it is not.
		Play("drag Injection1 LeftPimple", "pull Injection1/InjHandle 40 10", "wait 2", "drag Injection1 RightPimple", "pull Injection1/InjHandle 3 10", "wait 2",
			"drag Injection2 leftSmallPimple1", "pull Injection2/InjHandle 40 -10", "wait 2", "drag Injection2 leftSmallPimple2", "pull Injection2/InjHandle 40 -10", "wait 2");
		Assert.True(StaticVariables.injection1Used);
		Assert.False(StaticVariables.injection2Used);
		// The cream stays locked until the third small pimple is done.
		Play("drag woundCream leftSmallPimple1/wound");
		Assert.Equal("NotMove", Object("woundCream").tag);
		Play("wait 2", "drag Injection2 RightSmallPimple", "pull Injection2/InjHandle 40 -10", "wait 2");
		Assert.True(StaticVariables.injection2Used);
		// Creaming two of the three wounds does not complete the step, and the sucker stays locked
		// until all three are done.
		Play("drag woundCream leftSmallPimple1/wound", "wait 2", "drag woundCream leftSmallPimple2/wound", "wait 2");
		Assert.False(StaticVariables.woundCreamUsed);
		Play("drag sucker water");
		Assert.Equal("NotMove", Object("sucker").tag);
		Play("wait 2", "drag woundCream RightSmallPimple/wound", "wait 2");
		Assert.True(StaticVariables.woundCreamUsed);
	}

	[Fact]
	public void WithNoFillTheLevelEndAndThePatientTapFallBack()
	{
		Load(1);
		SlideIn("bandageApply", -11);
		Play("drag bandageApply cottonShade", "wait 1");
		// With no ad initialised, ending the level prints the fallback line.
		Assert.Contains("AlternateAdCall fallback interstitial AdFail", Output);
		Assert.DoesNotContain("Advertisement shown", Output);
		UnityEngine.Random.InitState(1);
		Play("click NextPatient", "wait 2.5", "click Character0");
		// Split gives one more part than there are matches, so the count is 2: one fallback at the
		// level end and one when the next patient is tapped.
		Assert.Equal(2, Output.Split("AlternateAdCall fallback interstitial AdFail").Length - 1);
	}

	[Fact]
	public void AGivenAdIsShownInsteadOfTheFallback()
	{
		Load(1);
		// Initialising the advertisement in test mode makes an ad available, so it is shown and no
		// fallback is called.
		Advertisement.Initialize("test", true);
		SlideIn("bandageApply", -11);
		Play("drag bandageApply cottonShade", "wait 1");
		Assert.Contains("Advertisement shown", Output);
		Assert.DoesNotContain("AlternateAdCall", Output);
	}
}
