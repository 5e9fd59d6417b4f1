/*
 * Runs the main menu scene: on start it shows a banner, alternates between a Unity ad and an AdMob
 * interstitial on successive visits using a PlayerPrefs flag, and slides the buttons and title
 * texts into place with iTween. Both play buttons load scene index 2. Escape or the exit button
 * opens a confirmation dialog and hides the hideAll objects; isExitCalled guards this until
 * ButtonNo restores them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{

	public GameObject[] hideAll;
	public GameObject exitDia;
	public GameObject[] buttons;
	public GameObject manuText;
	public GameObject manutextVS;
	bool isExitCalled = false;

	void Awake()
	{
		AdsTest.InitializAds();
	}

	// Use this for initialization
	void Start()
	{

		// Banner ad begin
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.TOP_BANNER, AdmobAd.AdLayout.Center);
		AdmobAd.Instance().ShowBannerAd();
		AdsTest._LoadChartboostGameOver();
		// GetInt returns 0 for an unset key, so the first visit takes the Unity ad branch; after
		// that the flag flips each time the menu starts.
		if (PlayerPrefs.GetInt("LevelFlagsss") == 0)
		{
			StartCoroutine(ShowUnityAdWhenReady());
			PlayerPrefs.SetInt("LevelFlagsss", 1);
		}
		else
		{
			AdsTest._ShowAdmobIntertitial();
			PlayerPrefs.SetInt("LevelFlagsss", 0);
		}
		AudioListener.volume = 1;
		// The gameplay scene can leave time frozen or audio muted, and both settings outlast a
		// scene load, so they are reset here.
		Time.timeScale = 1;
		isExitCalled = false;
		iTween.MoveTo(buttons[0], iTween.Hash("y", Utils.getY(400f), "loopType", iTween.LoopType.none, "time", 1f));
		iTween.MoveTo(buttons[1], iTween.Hash("y", Utils.getY(280f), "loopType", iTween.LoopType.none, "time", 3f));
		iTween.MoveTo(buttons[2], iTween.Hash("y", Utils.getY(190f), "loopType", iTween.LoopType.none, "time", 5f));
		iTween.MoveTo(manuText, iTween.Hash("x", Utils.getX(600f), "loopType", iTween.LoopType.none, "time", .5f));
		iTween.MoveTo(manutextVS, iTween.Hash("x", Utils.getX(400f), "loopType", iTween.LoopType.none, "time", 1f));

		if (PlayerPrefs.GetInt("RateUs") == 1)
		{
			PlayerPrefs.SetInt("RateUs", 0);
		}
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			ButtonExit();
	}

	public void ButtonPlay()
	{
		Debug.Log("playyyyy");
		Application.LoadLevel(2);

	}
	public void playButton()
	{

		Debug.Log("playyyyy");
		Application.LoadLevel(2);
	}

	public void ButtonMore()
	{
		AdsTest.MoreApps();
	}

	public void ButtonYes()
	{
		Application.Quit();
	}

	public void ButtonNo()
	{
		isExitCalled = false;
		exitDia.SetActive(false);
		foreach (GameObject g in hideAll)
		{
			g.SetActive(true);

		}
	}

	public void ButtonExit()
	{
		// Stops repeated Escape presses from showing another ad while the dialog is already open.
		if (isExitCalled == false)
		{
			if (PlayerPrefs.GetInt("LevelFsss") == 0)
			{
				AdsTest._ShowChartboostIntertitial();
				PlayerPrefs.SetInt("LevelFsss", 1);
			}
			else
			{
				AdsTest._ShowAdmobIntertitial();
				PlayerPrefs.SetInt("LevelFsss", 0);
			}

			isExitCalled = true;
			exitDia.SetActive(true);
			foreach (GameObject g in hideAll)
			{
				g.SetActive(false);

			}
		}
	}

	IEnumerator ShowUnityAdWhenReady()
	{
		// Polls every half second; scaled WaitForSeconds works here because Start has already set
		// timeScale to 1.
		while (!Advertisement.IsReady())
			yield return new WaitForSeconds(0.5f);

		Advertisement.Show();
	}

}
