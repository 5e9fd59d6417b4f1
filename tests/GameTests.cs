/*
 * Tests that drive the game by opening scenes by index with Host.Open and sending named lines with
 * Host.Line. They then check the effects: the console log written by the ad stubs, PlayerPrefs,
 * Time.timeScale, AudioListener.volume, Application's fields and the active flags of objects in
 * Host.objects. The constructor runs before each test, clears PlayerPrefs and sends Console output
 * into one StringWriter. Statics such as Time.timeScale and Advertisement.ready are not reset by
 * the constructor, so a test sets any it depends on.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Each test opens its scenes through the host, as the game runs; PlayerPrefs start empty.
public class GameTests
{
	/// <summary>
	/// Collects every Debug.Log line, because Debug.Log writes to Console.
	/// </summary>
	StringWriter log = new StringWriter();

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
	}

	/// <summary>
	/// Clearing the builder after reading means each call returns only the output since the last
	/// call, so a bare Log() discards earlier messages before the next step.
	/// </summary>
	string Log()
	{
		string text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	/// <summary>
	/// Reads the flag that SetActive writes.
	/// </summary>
	static bool Shown(string name)
	{
		return Host.objects[name].activeSelf;
	}

	[Fact]
	public void MenuShowsBannerAlternatesAdsRestoresSoundAndSlidesButtonsIn()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		// Frozen time and zero volume go in before the menu opens, so the later asserts prove that
		// opening the menu sets both back to 1.
		Time.timeScale = 0;
		AudioListener.volume = 0;
		Host.Open(1);
		string first = Log();
		Assert.Contains("AdMob: banner shown", first);
		Assert.Contains("Unity Ads: video ad shown", first);
		Assert.DoesNotContain("AdMob: interstitial shown", first);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
		// On the stub's 1280 x 720 screen Utils scales y by 1.5 and x by 1.6, so 600 is y 400 and
		// 960 is x 600 in the 800 x 480 layout.
		Assert.Equal(600f, Host.objects["buttons0"].transform.position.y);
		Assert.Equal(960f, Host.objects["manuText"].transform.position.x);
		// On the second opening the menu shows the AdMob interstitial and no Unity Ads, so the two
		// ad sources alternate between openings.
		Host.Open(1);
		string second = Log();
		Assert.Contains("AdMob: interstitial shown", second);
		Assert.DoesNotContain("Unity Ads", second);
	}

	[Fact]
	public void EscapeOpensExitDialogOnceNoClosesItYesQuits()
	{
		Host.Open(1);
		Log();
		Host.Line("Escape");
		Assert.Contains("Chartboost: interstitial shown", Log());
		Assert.True(Shown("exitDia"));
		Assert.False(Shown("buttons0"));
		// A second Escape while the dialog is open must log nothing containing "shown", so no ad
		// and no dialog again.
		Host.Line("Escape");
		Assert.DoesNotContain("shown", Log());
		Host.Line("ButtonNo");
		Assert.False(Shown("exitDia"));
		Assert.True(Shown("manutextVS"));
		Host.Line("Escape");
		Assert.Contains("AdMob: interstitial shown", Log());
		Host.Line("ButtonYes");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void PlayLoadsFirstLevelAndMoreShowsMoreApps()
	{
		Host.Open(1);
		Host.Line("ButtonMore");
		Assert.Contains("Chartboost: more apps shown", Log());
		Host.Line("ButtonPlay");
		Assert.Equal(2, Application.loadedLevel);
		Assert.IsType<UIScript>(Host.script);
		Host.Open(1);
		Host.Line("playButton");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelWaitsForBriefingWithOnlySelectedTruck()
	{
		PlayerPrefs.SetInt("SelectedTruck", 1);
		Host.Open(3);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("objective"));
		Assert.False(Shown("truck0"));
		Assert.True(Shown("truck1"));
		foreach (string button in new[] { "Dia_Success", "Dia_Failed", "Btn_Paused", "Dia_UnFinish" })
			Host.Line(button);
		Assert.False(Shown("dia_success") || Shown("dia_failed") || Shown("dia_pause") || Shown("dia_unfinish"));
		Host.Line("BtnOk");
		Assert.True(Shown("controlls"));
		Assert.False(Shown("objective"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseAndResumeAlternateAds()
	{
		Host.Open(2);
		Host.Line("BtnOk");
		Log();
		// Unity Ads reports not ready during the first pause and ready again before the Escape
		// pause.
		Advertisement.ready = false;
		Host.Line("Btn_Paused");
		Advertisement.ready = true;
		Host.Line("Escape");
		Assert.Contains("Unity Ads: video ad shown", Log());
		Assert.True(Shown("dia_pause"));
		Assert.False(Shown("btn_pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Host.Line("Btn_Resume");
		Assert.False(Shown("dia_pause"));
		Assert.True(Shown("btn_pause"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Host.Line("Btn_Paused");
		Assert.Contains("AdMob: interstitial shown", Log());
	}

	[Fact]
	public void SuccessShowsScoreAddsItOnceAndNeverLowersUnlock()
	{
		Host.Open(5);
		// Two SetScore lines and then success in scene 5 give a score of 20 and set unlockedLevels
		// to 3.
		foreach (string button in new[] { "BtnOk", "SetScore", "SetScore", "Dia_Success" })
			Host.Line(button);
		Assert.True(Shown("dia_success"));
		Assert.Contains("AdMob: interstitial shown", Log());
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(3, PlayerPrefs.GetInt("unlockedLevels"));
		Assert.Equal("20", ((UIScript)Host.script).scoreSuccess.text);
		// A second success leaves the total at 20, so the score is added once.
		Host.Line("Dia_Success");
		Assert.Equal("20", ((UIScript)Host.script).TotalScorSucces.text);
		Host.Open(4);
		Host.Line("BtnOk");
		Host.Line("Dia_Success");
		Assert.Equal(3, PlayerPrefs.GetInt("unlockedLevels"));
	}

	[Fact]
	public void FailureAfterRestartAddsNoOldScoreAndUnfinishedKeepsTimeRunning()
	{
		Host.Open(2);
		foreach (string button in new[] { "BtnOk", "Dia_UnFinish" })
			Host.Line(button);
		Assert.True(Shown("dia_unfinish"));
		Assert.False(Shown("controlls"));
		Assert.Equal(1, Time.timeScale);
		// The restart comes between SetScore and the failure, so totalScore must stay 0.
		foreach (string button in new[] { "BtnOk", "SetScore", "Btn_Restart", "BtnOk", "Dia_Failed" })
			Host.Line(button);
		Assert.False(Shown("dia_unfinish"));
		Assert.True(Shown("dia_failed"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("totalScore"));
	}

	[Fact]
	public void LevelButtonsLoadTheirScenes()
	{
		Host.Open(3);
		// Each button is checked through Application.loadedLevel: restart gives 3, next 4, the
		// next-level button 5.
		Host.Line("Btn_Restart");
		Assert.Equal(3, Application.loadedLevel);
		Host.Line("Btn_Next");
		Assert.Equal(4, Application.loadedLevel);
		Host.Line("btn_NextLevel");
		Assert.Equal(5, Application.loadedLevel);
		Host.Line("Btn_MainMenu");
		Assert.IsType<MainMenuScript>(Host.script);
		Host.Open(3);
		Host.Line("BtnLevels");
		Assert.Equal(1, Application.loadedLevel);
	}
}
