/*
 * Drives scene 0, the main menu, and the LevelSelection scene through timed engine runs and host
 * commands. Assertions read object activity, printed OpenURL lines, the loaded level and the
 * static game state. The ad flag is cleared first so that its later value can only come from
 * loading the menu.
 */
using GssAdSdk;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void TheMenuBlinksShowsItsButtonsAndOpensItsLinks()
	{
		TenlogixAds.tenlogixAdsSdk_initialized = false;
		Load(0);
		Assert.True(TenlogixAds.tenlogixAdsSdk_initialized);
		MainMenuScript menu = Object("MainMenu").GetComponent<MainMenuScript>();
		// At 0.5 s the first eye frame shows. At 1.1 s the second frame shows. By 1.6 s the
		// buttons appear, and at 2.1 s the first frame is back.
		Engine.Run(0.5f);
		Assert.True(menu.eyesBlinking1.activeSelf && !menu.eyesBlinking2.activeSelf && !menu.btns.activeSelf);
		Engine.Run(0.6f);
		Assert.True(!menu.eyesBlinking1.activeSelf && menu.eyesBlinking2.activeSelf && !menu.btns.activeSelf);
		Engine.Run(0.5f);
		Assert.True(menu.btns.activeSelf);
		Engine.Run(0.5f);
		Assert.True(menu.eyesBlinking1.activeSelf && !menu.eyesBlinking2.activeSelf);
		// The trailing wait lets a frame end, since a level load requested by Play only takes
		// effect then.
		Play("click Privacy", "click MoreApps", "click RateApp", "click Play", "wait 0.1");
		Assert.Contains("OpenURL http://gamestudio.example/privacy.html", Output);
		Assert.Contains("OpenURL " + AdNetworkID_Android.MORE_APPS_URL, Output);
		Assert.Contains("OpenURL " + AdNetworkID_Android.RateApp_URL, Output);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TheSeededPatientIsTreatedOnlyAfterThePopup()
	{
		// The fixed seed sets which patient the Random.Range calls pick, so Character0 leads to
		// level 1.
		UnityEngine.Random.InitState(16);
		Load(Scenes.LevelSelection);
		// The first click only records the level and character. The second click, 0.5 s later,
		// brings up the Bg0 popup, and the level loads between 0.4 s and 0.6 s after that.
		Play("wait 1", "click Character0", "wait 0.6");
		Assert.Equal(1, StaticVariables.LevelNO);
		Assert.Equal(0, StaticVariables.CharacterNo);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.Null(Object("Bg0"));
		Play("wait 0.5", "click Character0");
		Assert.NotNull(Object("Bg0"));
		Play("wait 0.4");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Play("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheMusicOutlivesASceneLoadUntilHomeDestroysIt()
	{
		Load(0);
		Play("wait 2", "click Play", "wait 0.1");
		Assert.NotNull(Object("audio"));
		Play("click Home", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		// Single proves that the kept music object is not duplicated when scene 0 loads again.
		Assert.Single(Engine.AllObjects(), o => o.name == "audio");
	}

	[Fact]
	public void TheMenuRotatorTurns()
	{
		Load(0);
		Engine.Run(1f);
		float turned = Object("p1").transform.localRotation.eulerAngles.y;
		// The range allows for the frame step around a turn of about 90 degrees in one second.
		// Since eulerAngles gives 0..360, a turn the other way would read near 270 and fail.
		Assert.InRange(turned, 85f, 91f);
	}
}
