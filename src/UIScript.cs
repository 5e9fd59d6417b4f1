/*
 * Runs one gameplay level. The scene starts frozen behind an objective panel, and BtnOk unfreezes
 * it and sets isGameStart. The static flags isGameStart, isGamePuased and isGameOver are visible
 * to other scripts and gate the dialogs, so success, failure, pause and unfinished panels open
 * only during live play, and success or failure ends it. The score is kept in PlayerPrefs "score",
 * raised by SetScore and added to "totalScore" when a level ends, and Update copies both values
 * into the labels every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine;

public class UIScript : MonoBehaviour {

	public int score;
	public int targetCoins;
	int gameTime;
	public Text mainTimeText;
	public Text TotalScorSucces;
	public Text TotalScorFailed;
	public Text scoreSuccess;
	public Text scoreFailed;
	public GameObject objective;
	public GameObject controlls;
	public GameObject dia_pause;
	public GameObject dia_success;
	public GameObject dia_failed;
	public GameObject dia_unfinish;
	public GameObject loading;
	public GameObject timebar;
	public GameObject btn_pause;
	public GameObject[] hideAll;
	public static bool isGameStart;
	public static bool isGameOver;
	public static bool isGamePuased;
	public static bool isBulletHit;
	public bool checktotalscore;
	public GameObject[] activeVehicle;
	public bool chkactive;
	void Awake()
	{
		AdsTest.InitializAds();
	}
	void Start () {
		chkactive = false;
		isBulletHit = false;

		// Time stays frozen until BtnOk, so nothing moves while the objective panel is shown.
		Time.timeScale = 0;
		isGamePuased = false;
		isGameOver = false;
		isGameStart = false;
		objective.SetActive(true);
		checktotalscore = false;
		// Writes the inspector's starting score, so the labels and totals don't carry the previous
		// level's value.
		PlayerPrefs.SetInt("score", score);

		for (int i = 0; i <activeVehicle.Length; i++)
		{

		    // Only the entry at the saved index is enabled. An index outside the array enables
		    // none, and the other entries keep their scene state.
		    if(i==PlayerPrefs.GetInt("SelectedTruck"))
			{
				activeVehicle[i].SetActive(true);
			}
		}


	}
	
	void Update () {
		scoreSuccess.text = PlayerPrefs.GetInt("score").ToString();
		TotalScorSucces.text = PlayerPrefs.GetInt("totalScore").ToString();
		TotalScorFailed.text = PlayerPrefs.GetInt("totalScore").ToString();
	}

	public void Dia_Success()
	{
		// The unlock count is the build index minus two; for example, finishing scene 5 stores 3.
		// It is only ever raised, and this runs before the live-play check.
		if (PlayerPrefs.GetInt("unlockedLevels") < (Application.loadedLevel-2))
		{
            PlayerPrefs.SetInt("unlockedLevels", Application.loadedLevel - 2);
		}
		if (isGamePuased == false && isGameOver == false && isGameStart == true)
		{   
			Time.timeScale = 0;
			dia_success.SetActive(true);
			AdsTest._ShowAdmobIntertitial();
			isGameOver = true;
			DeactiveActiveAll(false);
			// isGameOver, set above, limits this addition to once per play.
			PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") + PlayerPrefs.GetInt("score"));
			AudioListener.volume = 0;
		}
	}

	public void Dia_Failed()
	{
		if (isGamePuased == false && isGameOver == false && isGameStart == true)
		{
			Time.timeScale = 0;
			AudioListener.volume = 0;
			isGameOver = true;
			AdsTest._ShowAdmobIntertitial();
			dia_failed.SetActive(true);
			DeactiveActiveAll(false);
			PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") + PlayerPrefs.GetInt("score"));
		}
	}

	public void Dia_Paused()
	{
		if (isGamePuased == false && isGameOver == false && isGameStart == true)
		{
			if (PlayerPrefs.GetInt("LevelFlagsssmmmm") == 0)
			{
				StartCoroutine(ShowUnityAdWhenReady());
				PlayerPrefs.SetInt("LevelFlagsssmmmm", 1);
			}
			else
			{
				AdsTest._ShowAdmobIntertitial();
				PlayerPrefs.SetInt("LevelFlagsssmmmm", 0);
			}
			AudioListener.volume = 0;
			isGamePuased = true;
			Time.timeScale = 0;
			dia_pause.SetActive(true);
			DeactiveActiveAll(false);
		}
	}

	public void Dia_UnFinish()
	{
		// Shows its panel without freezing time or ending the game; BtnOk later hides it and
		// resumes.
		if (isGamePuased == false && isGameOver == false && isGameStart == true)
		{
			dia_unfinish.SetActive(true);
			DeactiveActiveAll(false);
		}
	}

	public void Btn_MainMenu()
	{
		loading.SetActive(true);
		Application.LoadLevel(1);
	}

	public void Btn_Paused()
	{
		Dia_Paused();
	}

	public void Btn_Restart()
	{
		// Time scale and volume are global and survive scene loads, so they are restored before
		// the reload.
		Time.timeScale = 1;
		loading.SetActive(true);
		AudioListener.volume = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Btn_Resume()
	{
		isGamePuased = false;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		dia_pause.SetActive(false);
		DeactiveActiveAll(true);
	}

	public void Btn_Next()
	{
		loading.SetActive(true);
		AudioListener.volume = 1;
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void DeactiveActiveAll(bool active)
	{
		foreach (GameObject g in hideAll)
		{
			g.SetActive(active);

		}

	}


	public void SetScore()
	{
		score += 10;
		PlayerPrefs.SetInt("score", score);
	}

	public void BtnOk()
	{
		controlls.SetActive(true);
		objective.SetActive(false);
		dia_unfinish.SetActive(false);
		isGameStart = true;
		DeactiveActiveAll(true);
		Time.timeScale = 1;
	}

	

	public void BtnLevels()
	{
		loading.SetActive(true);
		Application.LoadLevel(1);
	}

	public void btn_NextLevel()
	{
		
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	IEnumerator ShowUnityAdWhenReady()
	{
		// Uses real-time waits because timeScale is 0 while paused, which would stall a scaled
		// WaitForSeconds forever.
		while (!Advertisement.IsReady())
			yield return new WaitForSecondsRealtime(0.5f);

		Advertisement.Show();
	}
}
