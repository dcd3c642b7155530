/*
 * Checks audioPlay.audioClipSound on the "Clips" object of scene 1 by reading the AudioSource
 * lines printed to the console: the first argument picks the clip, and the second sets how long
 * before it plays.
 */
using UnityEngine;
using Xunit;

public class AudioTests : GameTest
{
	[Fact]
	public void AClipPlaysAfterItsDelayAndNotBefore()
	{
		Load(1);
		Object("Clips").GetComponent<audioPlay>().audioClipSound(3, 1);
		Engine.Run(0.9f);
		Assert.DoesNotContain("plays rubbing", Output);
		Engine.Run(0.2f);
		Assert.Contains("AudioSource Clips plays rubbing", Output);
	}

	[Theory]
	[InlineData(0, "needleAttach")]
	[InlineData(1, "bottleSnape")]
	[InlineData(2, "injectionSuck")]
	[InlineData(3, "rubbing")]
	[InlineData(4, "insert")]
	[InlineData(5, "ouch")]
	[InlineData(6, "bandage")]
	[InlineData(7, "bottlefill")]
	[InlineData(8, "spraySound")]
	[InlineData(9, "ointmentSound")]
	[InlineData(10, "suckerSound")]
	[InlineData(11, "congratesSound")]
	[InlineData(12, null)]
	public void EachNumberPlaysItsClipAndOthersNothing(int number, string clip)
	{
		Load(1);
		Object("Clips").GetComponent<audioPlay>().audioClipSound(number, 0);
		Engine.Frame();
		// The expected line ends in "\n" after any "\r" is dropped, so the clip name must match in
		// full and not just as the start of a longer name.
		if (clip == null)
			Assert.DoesNotContain("plays", Output);
		else
			Assert.Contains("AudioSource Clips plays " + clip + "\n", Output.Replace("\r", ""));
	}
}
