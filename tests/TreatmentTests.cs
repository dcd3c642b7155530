/*
 * Plays full treatments from scripted level files and checks the separate pieces of a level: the
 * microscope stick, the NextPatient reset, the star fade and the blood cell drift. Each level file
 * is a list of host commands. The line "look" splits it into the play up to the congratulations
 * popup and what follows.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TreatmentTests : GameTest
{
	// Plays the example's level file, with its seed, from the menu to the popup and on.
	[Theory]
	[InlineData(1, 1, "needleAttach bottleSnape injectionSuck rubbing ouch congratesSound")]
	[InlineData(2, 3, "bottleSnape injectionSuck insert rubbing bandage congratesSound")]
	[InlineData(3, 13, "rubbing bottlefill congratesSound")]
	[InlineData(4, 2, "bottleSnape injectionSuck spraySound insert ointmentSound suckerSound congratesSound")]
	public void ATreatmentPlaysThroughToTheCongratulations(int level, int seed, string clips)
	{
		// The seed fixes which patients the random calls offer, so that the file's clicks land on
		// this level.
		UnityEngine.Random.InitState(seed);
		Load(0);
		string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "level" + level + ".txt"));
		int look = Array.LastIndexOf(lines, "look");
		// The ranges split the file at the last "look": lines before it go first, and the second
		// part starts with "look" itself.
		Play(lines[..look]);
		Assert.Equal(level, Application.loadedLevel);
		Assert.True(Shown("congratesPopup") && Shown("Star0") && Shown("Star1") && Shown("Star2") && Shown("NextPatient"));
		// By the time of the popup, every step flag and counter must have been cleared.
		Assert.True(FlagsClear());
		foreach (string clip in clips.Split(' '))
			Assert.Contains("plays " + clip, Output);
		Play(lines[look..]);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TheStickMovesTheMaskWithinItsBoundsAndBackEndsTheLevel()
	{
		Load(3);
		SlideIn("bloodPaper", -40);
		Play("drag bloodPaper Microscope", "stick 0.4 -0.4 1");
		GameObject mask = Object("maskImage");
		Assert.Equal(new Vector3(0, 0, 0), mask.transform.localPosition);
		Play("stick 1 1 3");
		// A push to the corner stops the mask at its bound. The bounds are asymmetric: x runs from
		// -231 to 231, and y from -396 to 324.
		Assert.Equal(new Vector3(231, 324, 0), mask.transform.localPosition);
		Play("stick -1 -1 5");
		Assert.Equal(new Vector3(-231, -396, 0), mask.transform.localPosition);
		// Back ends this level: the popup and stars show, and the red scene and the stick are
		// removed.
		Play("click Back");
		Assert.True(Shown("congratesPopup") && Shown("Star2") && Shown("NextPatient"));
		Assert.Null(Object("RedScene"));
		Assert.Null(Object("stick"));
	}

	[Fact]
	public void NextPatientLoadsLevelSelectionAndClearsEveryFlag()
	{
		Load(1);
		SlideIn("bandageApply", -11);
		Play("drag bandageApply cottonShade", "wait 1");
		// Every bool flag is set true and three counters are set to 2, so FlagsClear can only pass
		// if NextPatient resets them.
		foreach (FieldInfo field in typeof(StaticVariables).GetFields(BindingFlags.Public | BindingFlags.Static))
			if (field.FieldType == typeof(bool))
				field.SetValue(null, true);
		StaticVariables.valueX = StaticVariables.woundUsed = StaticVariables.hintIndex = 2;
		Play("click NextPatient", "wait 0.1");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.True(FlagsClear());
	}

	[Fact]
	public void TheStarsFadeOutAndIn()
	{
		Load(1);
		Image star = Object("Star0").GetComponent<Image>();
		// At 1.5 s the star is still fully opaque. By 4 s its alpha is between 0.1 and 0.4, and
		// one second later it is rising again.
		Engine.Run(1.5f);
		Assert.Equal(1f, star.alpha);
		Engine.Run(2.5f);
		float faded = star.alpha;
		Assert.InRange(faded, 0.1f, 0.4f);
		Engine.Run(1f);
		Assert.True(star.alpha > faded);
	}

	[Fact]
	public void TheBloodCellsDriftOutAndBack()
	{
		Load(3);
		SlideIn("bloodPaper", -40);
		Play("drag bloodPaper Microscope");
		Transform cell = Object("whitecell1").transform;
		Vector3 start = cell.localPosition;
		// After 5 s the cell is near (74, -305). After 10 s it is back within 2 of its starting x,
		// so it moves out and then back.
		Engine.Run(5f);
		Assert.InRange(cell.localPosition.x, 73f, 75f);
		Assert.InRange(cell.localPosition.y, -306f, -304f);
		Engine.Run(5f);
		Assert.InRange(cell.localPosition.x, start.x, start.x + 2f);
	}
}
