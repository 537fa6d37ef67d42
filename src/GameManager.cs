/*
 * Runs one driving level. At start it activates the car chosen in the showroom and sets up the HUD
 * for the game mode stored in PlayerPrefs. In the score mode (GameMode 1) it also freezes time
 * behind a start panel that shows the target for the selected level. Each frame Update reads
 * GameMode again: it counts down the 60-second timer in mode 3, drains the fuel slider in mode 2,
 * and in mode 1 compares GameoverScript.scores with the same per-level target. Reaching that
 * target once adds it to the saved "highscores" total, unlocks the next level, may show an ad,
 * opens the win panel and pauses the game. StartPlayBtn undoes the start-panel pause, and
 * NextButton loads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Indexed by CarShowroom.carindex in Start. That index must lie within the array, or Start
	/// throws before any mode setup runs.
	/// </summary>
	public GameObject[] Cars;
	[SerializeField]
	private GameObject WinPanel;
	/// <summary>
	/// Set once the mode-1 target is reached. It stops Update from granting the reward, unlocking
	/// and playing the sound again, because Update keeps being called every frame while
	/// Time.timeScale is 0.
	/// </summary>
	private bool isgameWin;
	/// <summary>
	/// Reset to false in Start and set true by NextButton just before the scene load. Statics are
	/// not reset by a scene load, so code running after the load still sees true.
	/// </summary>
	public static bool isNextBtn;
	[SerializeField]
	private GameObject Ui;
	[SerializeField]
	private GameObject StartPanel;
	[SerializeField]
	private Text StartInfoText;
	[SerializeField]
	private Text LevelText;
	/// <summary>
	/// Filled only in the level-10 branch of Start. StartPlayBtn checks it for null, so in every
	/// other level it re-enables nothing.
	/// </summary>
	private AudioSource[] audioSources;
	public AudioClip carlevelcomplte;
	public float FuelTotalhealth=100;
	public float FuelHealthSpeed=10;
	public GameObject SliderCanvasNew,Timermodeobject,Fuelmodeobject;
	/// <summary>
	/// Seconds left in timer mode (3). Start sets 60 and Update subtracts Time.deltaTime, so the
	/// countdown stands still while timeScale is 0.
	/// </summary>
	public float timermain;
	public Text timermaintext;
	public GameObject timermainimg;
	public float FuelHealth;
	/// <summary>
	/// Seconds elapsed in fuel mode (2). Once it passes 2 the fuel slider starts draining, and
	/// nothing shown resets it.
	/// </summary>
	public float TimerFuel;
	public Slider Fuelcurrenthealth;
	public GameObject sliderFuel;
	string timeString;
	/// <summary>
	/// Cleared in Start and set by NextButton. Like isNextBtn, it keeps its value across the scene
	/// load.
	/// </summary>
	public static bool gamestart;

	/// <summary>
	/// Set in Awake to the most recently awakened GameManager. A later one replaces it, and nothing
	/// here clears it when this object is destroyed.
	/// </summary>
	private static GameManager instance = null;
	public static GameManager Instance
	{
		get{ return instance;}
	}
	
	void Awake()
	{
		instance = this;
	}

	

	void Start () 
	{
		// Overrides any Inspector value. GetTimeString(60) shows this as "01:00".
		timermain = 60;
		// Every branch activates the same car, Cars[CarShowroom.carindex], so the PlayerPrefs
		// checks only decide whether any car is shown. The first key defaults to 0, so a fresh
		// install always takes the first branch. If that key is nonzero and none of car1purchased
		// to car14purchased is 1, no car is activated.
		if(PlayerPrefs.GetInt("carpurchased",0)==0)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("car1purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("car2purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("car3purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("car4purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car5purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car6purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car7purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car8purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car9purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car10purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car11purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car12purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car13purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car14purchased",0) == 1)
		{
			Cars [CarShowroom.carindex].SetActive(true);
		}


		// Cleared before mode setup. NextButton is the only shown code that sets it true.
		gamestart = false;
		// GameMode 1 is the score mode. All three mode HUD objects are hidden, and each of levels
		// 1 to 20 opens the start panel with its score target and pauses. These texts must match
		// the thresholds Update checks, e.g. level 3 shows 140 and Update wins at scores >= 140. A
		// level outside 1 to 20 gets no panel and no pause.
		if (PlayerPrefs.GetInt("GameMode", 0) == 1) 
		{
			SliderCanvasNew.SetActive(false);
			Timermodeobject.SetActive(false);
			Fuelmodeobject.SetActive(false);
			if (levelSelecterScript.LevelSelected == 1)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 100 Score For Level Completion";
				// Plain concatenation with no space, so level 1 shows "Level1".
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;

				Ui.SetActive (false);
				// Freezes deltaTime-driven motion until StartPlayBtn sets the scale back to 1.
				// Update still runs meanwhile.
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 2)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 120 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;

				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 3)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 140 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;

				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 4)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 150 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;

				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 5)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 170 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 6)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 200 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 7)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 220 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 8)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 240 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 9)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 250 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 10)
			{
				// Only level 10 also silences sound while the panel is up. FindObjectsOfType
				// returns just the sources on objects active at this moment, and StartPlayBtn
				// re-enables exactly this array.
				audioSources = GameObject.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
				foreach(AudioSource audio in audioSources) 
					audio.enabled = false;
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 280 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 11)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 300 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 12)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 320 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 13)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 340 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 14)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 360 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 15)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 390 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 16)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 410 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 17)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 430 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 18)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 450 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 19)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 480 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				Time.timeScale = 0;
			}
			else if (levelSelecterScript.LevelSelected == 20)
			{
				StartPanel.SetActive(true);
				StartInfoText.text = "Earn 500 Score For Level Completion";
				LevelText.text = "Level" + levelSelecterScript.LevelSelected;
				Ui.SetActive (false);
				// Level 20 has the highest shown target, 500, which is also the last threshold
				// Update checks.
				Time.timeScale = 0;
			}

		}
		// Fuel mode hides only the timer HUD, so SliderCanvasNew and Fuelmodeobject keep their
		// scene state.
		if( PlayerPrefs.GetInt("GameMode",0)==2)
		{
			Timermodeobject.SetActive(false);
		}
		// Timer mode shows the timer HUD and hides the fuel HUD. Update additionally hides
		// SliderCanvasNew on every frame in this mode.
		if( PlayerPrefs.GetInt("GameMode",0)==3)
		{
			Timermodeobject.SetActive(true);
			Fuelmodeobject.SetActive(false);
		}
		// Mode 4 hides both mode HUDs, and Update keeps SliderCanvasNew hidden each frame.
		if( PlayerPrefs.GetInt("GameMode",0)==4)
		{
			Timermodeobject.SetActive(false);
			Fuelmodeobject.SetActive(false);
		}
		
		isNextBtn = false;
	}
		
	/// <summary>
	/// Formats a whole number of seconds as mm:ss with zero padding. Integer division and remainder
	/// split the value: 125 gives 2 and 5, the first branch yields "02:05", and 754 gives 12 and 34
	/// for "12:34". Minutes are not capped at 59, so 6000 gives "100:00".
	/// </summary>
	public string GetTimeString(int timeTkn)
	{		
		//Display in minute and seconds
		int minutes = timeTkn / 60;
		int seconds = timeTkn % 60;	
		
		if (seconds < 10 && minutes < 10) {
			timeString = "0" + minutes.ToString () + ":0" + seconds.ToString ();	
		} else if (seconds > 9 && minutes < 10) {
			timeString = "0" + minutes.ToString () + ":" + seconds.ToString ();
		} else if (seconds < 10 && minutes > 9) {
			timeString = minutes.ToString () + ":0" + seconds.ToString ();
		} else {
			timeString = minutes.ToString () + ":" + seconds.ToString ();		
		}		
		
		// The result is also kept in the timeString field, which every call overwrites.
		return timeString;
	}
	/// <summary>
	/// Hooked to the start panel's play button. It undoes the freeze, and the muting of level 10, applied in Start.
	/// </summary>
	public void StartPlayBtn()
	{
		StartPanel.SetActive(false);
		Ui.SetActive(true);
		// Restores normal speed, so the timer and other deltaTime-driven code resume from where
		// they were frozen.
		Time.timeScale = 1.0f;
		if (audioSources != null)
			foreach (AudioSource audio in audioSources)
				audio.enabled = true;
	}

	public void NextButton()
	{
		// Both statics are set before the load because the load replaces this scene's objects
		// while statics keep their values. Time.timeScale is global and is not changed here, so
		// the loaded scene starts with whatever value is current, which is 0 if this runs after a
		// win in Update.
		gamestart = true;

		isNextBtn = true;

		// Loads by build index, here 2.
		Application.LoadLevel(2);	
	}

	
	void Update () 
	{
		// Called on every frame whatever the mode, so AdsManager.Instance must already exist
		// before this scene's first Update.
		AdsManager.Instance.HideBannner();
		if (PlayerPrefs.GetInt ("GameMode", 0) == 3) 
		{
			// Scaled frame time is subtracted, so after 15 seconds of play the value is 45.
			timermain -= Time.deltaTime;
			timermaintext.text = string.Format ("{00:00}", timermain);
			// The int cast truncates toward zero, so 44.6 seconds left shows as "00:44".
			timermaintext.text = GetTimeString ((int)timermain);
		}
		if (PlayerPrefs.GetInt ("GameMode", 0) == 2) 
		{
			// Once the total passes 2 seconds, 0.06 is taken from the slider on every frame rather
			// than per second, so at 60 frames per second the value falls by 3.6 each second.
			TimerFuel += Time.deltaTime;
			if (TimerFuel > 2)
			{
				Fuelcurrenthealth.value -= 0.06f;
			}
		}
		// The timer image follows the mode every frame: it is shown only in mode 3 and hidden
		// otherwise, while mode 3 also keeps SliderCanvasNew hidden.
		if (PlayerPrefs.GetInt ("GameMode", 0) == 3)
		{
			SliderCanvasNew.SetActive (false);
			timermainimg.SetActive (true);
		} 
		else 
		{
			timermainimg.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("GameMode", 0) == 4)
		{
			SliderCanvasNew.SetActive (false);
		}
		// Score-mode win check, run every frame. On the first frame GameoverScript.scores reaches
		// the level's threshold, it adds that threshold to the saved "highscores" float and shows
		// an ad unless "Removeads" is nonzero. It then plays the completion clip, stores the next
		// level's unlock key, opens WinPanel, hides the HUD and sets timeScale to 0.
		if( PlayerPrefs.GetInt("GameMode",0)==1)
		{
			if(levelSelecterScript.LevelSelected == 1)
			{
				// For example, level 1 with scores at 105 passes once, then isgameWin blocks later
				// frames, so "highscores" rises by exactly 100, not 105.
				if(GameoverScript.scores >= 100 && !isgameWin)
				{
					if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     // Adds the fixed threshold, not the actual score, to a running float total.
				     // GetFloat without a default returns 0 for a missing key.
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+100);
			       }
				   // Any nonzero "Removeads" skips the ad call, and a missing key counts as 0.
				   if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					// The loop variable audio from Start is scoped to that loop, so this audio is
					// a member inherited by this MonoBehaviour.
					audio.PlayOneShot(carlevelcomplte);
				  // The key "Level" plus the next level number, storing that number, records the
				  // unlock: winning level 1 writes Level2 = 2.
				  PlayerPrefs.SetInt("Level2",2);
					WinPanel.SetActive(true);
					Ui.SetActive(false);
                    // Set before the pause so that the following frames, which still reach this
                    // check while timeScale is 0, skip the block.
                    isgameWin = true;
					Time.timeScale=0;
				}
			}
			else if(levelSelecterScript.LevelSelected == 2)
			{
				if(GameoverScript.scores >= 120 && !isgameWin)
				{
					if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+120);
			       }
				    if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
				  PlayerPrefs.SetInt("Level3",3);
					WinPanel.SetActive(true);
					Ui.SetActive(false);
                    isgameWin = true;
					Time.timeScale=0;
				}
			}
			else if(levelSelecterScript.LevelSelected == 3)
			{
				if(GameoverScript.scores >= 140 && !isgameWin)
				{
					if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+140);
			       }
				    if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
				  PlayerPrefs.SetInt("Level4",4);
					WinPanel.SetActive(true);
					Ui.SetActive(false);
                    isgameWin = true;
					Time.timeScale=0;
				}
			}
			else if(levelSelecterScript.LevelSelected == 4)
			{
				if(GameoverScript.scores >= 150 && !isgameWin)
				{
					if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+150);
			       }
				    if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
				  PlayerPrefs.SetInt("Level5",5);
					WinPanel.SetActive(true);
					Ui.SetActive(false);
                    isgameWin = true;
					Time.timeScale=0;
				}
			}
				else if(levelSelecterScript.LevelSelected == 5)
				{
					if(GameoverScript.scores >= 170 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+170);
			       }
					    if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
					  PlayerPrefs.SetInt("Level6",6);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
			else if(levelSelecterScript.LevelSelected == 6)
				{
					if(GameoverScript.scores >= 200 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+200);
			       }
					     if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
				  PlayerPrefs.SetInt("Level7",7);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 7)
				{
					if(GameoverScript.scores >= 220 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+220);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
				   PlayerPrefs.SetInt("Level8",8);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 8)
				{
					if(GameoverScript.scores >= 240 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+240);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
				  PlayerPrefs.SetInt("Level9",9);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 9)
				{
					// Level 9 needs 250, adds 250 to "highscores" and writes Level10 = 10.
					if(GameoverScript.scores >= 250 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+250);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
					PlayerPrefs.SetInt("Level10",10);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}

				else if(levelSelecterScript.LevelSelected == 10)
				{
					// Level 10 needs 280 and writes Level11 = 11. Its start-time muting was
					// already undone by StartPlayBtn, not by this block.
					if(GameoverScript.scores >= 280 && !isgameWin)
					{
					if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+280);
			       }
					if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
				  PlayerPrefs.SetInt("Level11",11);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 11)
				{
					if(GameoverScript.scores >= 300 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+300);
			       }
					     if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
				      PlayerPrefs.SetInt("Level12",12);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 12)
				{
					if(GameoverScript.scores >= 320 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+320);
			       }
					    if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						 audio.PlayOneShot(carlevelcomplte);
				     PlayerPrefs.SetInt("Level13",13);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 13)
				{
					if(GameoverScript.scores >= 340 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+340);
			       }
					     if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
					 PlayerPrefs.SetInt("Level14",14);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 14)
				{
					if(GameoverScript.scores >= 360 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+360);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
					      PlayerPrefs.SetInt("Level15",15);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 15)
				{
					// Level 15 needs 390 and writes Level16 = 16, following the same next-level
					// key pattern.
					if(GameoverScript.scores >= 390 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+390);
			       }
					   if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
				     PlayerPrefs.SetInt("Level16",16);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 16)
				{
					if(GameoverScript.scores >= 410 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+410);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
				   PlayerPrefs.SetInt("Level17",17);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 17)
				{
					if(GameoverScript.scores >= 430 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+430);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
				  PlayerPrefs.SetInt("Level18",18);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 18)
				{
					if(GameoverScript.scores >= 450 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+450);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
					audio.PlayOneShot(carlevelcomplte);
				   PlayerPrefs.SetInt("Level19",19);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 19)
				{
					if(GameoverScript.scores >= 480 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+480);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
				   PlayerPrefs.SetInt("Level20",20);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
				else if(levelSelecterScript.LevelSelected == 20)
				{
					// Level 20 needs 500 and writes Level21 = 21. For any LevelSelected outside 1
					// to 20, nothing in mode 1 ever opens the win panel.
					if(GameoverScript.scores >= 500 && !isgameWin)
					{
						if(PlayerPrefs.GetInt("GameMode",0)==1)
			       {
				     PlayerPrefs.SetFloat("highscores",PlayerPrefs.GetFloat("highscores")+500);
			       }
						if(PlayerPrefs.GetInt("Removeads",0)==0)
					{
						AdsManager.Instance.ShowUnityAdmobStartapp ();
					}
						audio.PlayOneShot(carlevelcomplte);
				     PlayerPrefs.SetInt("Level21",21);
						WinPanel.SetActive(true);
						Ui.SetActive(false);
                        isgameWin = true;
						Time.timeScale=0;
					}
				}
			
				

		}
				
	}
}
