/*
 * Runs the main menu. Start restores saved speed, player names, coin and win counters, the audio
 * state and the score label. Buttons then flip settings, info and speed panels, step through three
 * level views, and start a game through Load. Load saves the names, marks this object to survive
 * the scene change and opens the game scene. Coins, time and speed all live in PlayerPrefs, so
 * Update's R key reset and the time checks act on the same stored keys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class SaveForNextHand : MonoBehaviour
{
    /// <summary>
    /// Indexed by countlevel, so the MoveGuiElement methods need countlevel, countlevel + 1 or
    /// countlevel - 1 to be valid indexes.
    /// </summary>
    public RectTransform[] levlesrecttrans;
    public Vector2[] targetPositionlevelsin;
    public Vector2[] targetPositionlevelsout;
    public int animationTime = 0;
    /// <summary>
    /// Static, so its value is kept across scene loads and shared by every instance.
    /// </summary>
    public static int CurrentLevelNumber = 1;
    public int Player1Score = 0;
    public int Player2Score = 0;
    public int Player3Score = 0;
    public int Player4Score = 0;
    /// <summary>
    /// Counts calls to Load on this object; Load sets CardsLogic.NoOfHands only when this reaches
    /// 1.
    /// </summary>
    public int i = 0;
    public static int handsOfGames;
    public static int mood;
    public static int count;
    public Text Score;
    public InputField playerName_input;
    public InputField playerName_input1;
    public InputField playerName_input2;
    public InputField playerName_input3;
    public GameObject info_gameobject;
    public Camera camera;
    public GameObject setting_gameobject;
    /// <summary>
    /// Starts true, so the first Audio_Manager call shows the settings panel.
    /// </summary>
    private bool setting = true;
    private bool info = true;
    public Sprite sound_on;
    public Sprite sound_off;
    public Sprite sound_on2;
    public Sprite sound_off2;
    /// <summary>
    /// 1 means sound on, any other value mutes the camera's AudioSource.
    /// </summary>
    private int game_audio = 1;
    public Button audio_button1;
    public Button audio_button2;
    public Button audio_button3;
    private int coins;
    public GameObject[] level3;
    /// <summary>
    /// Shared by Nextbutton, BAckButton and the MoveGuiElement methods; kept in the range 0 to 2 by
    /// the two buttons.
    /// </summary>
    public int countlevel;
    /// <summary>
    /// Set in Start, so it refers to the most recently started instance.
    /// </summary>
    public static SaveForNextHand savefornexthand;
    public Vector3 startposition;
    public Vector3 endposition;
    public Image levelprogress;

    /// <summary>
    /// Returns 2 when nothing is stored; the setter writes straight to PlayerPrefs.
    /// </summary>
    public static int Speed { 
        get
        {
             if (!PlayerPrefs.HasKey("Speed"))
                 return 2;
            return PlayerPrefs.GetInt("Speed");
        }
        set
        {
            PlayerPrefs.SetInt("Speed",value);
        }
    }

    private void OnEnable()
    {
        Debug.Log("levelgridscirpt :-" + LevelGridScript.rechedLevelNumber);
        // A reached level of 4 gives a fill of 0.4; OnEnable runs before Start, so the bar and
        // score are set on the first frame.
        levelprogress.fillAmount = LevelGridScript.rechedLevelNumber/10f;

        Score.text = PlayerPrefs.GetInt("Total_Coins").ToString();
        Debug.Log("progress :-" + levelprogress.fillAmount);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            // Pressing R puts the stored coins back at 100, zeroes the saved time and reached
            // level, and clears the day, month and speed keys.
            PlayerPrefs.SetInt("Total_Coins",100);
            PlayerPrefs.SetInt("currentTime",0);
            PlayerPrefs.SetInt("RechedLevel", 0);
            PlayerPrefs.DeleteKey("Today");
            PlayerPrefs.DeleteKey("ThisMonth");
                   PlayerPrefs.DeleteKey("Speed");
        }
    }

    //stats screen levels move
    public void MoveGuiElement(Vector2 position)
    {
        levlesrecttrans[countlevel].anchoredPosition = position;
    }

    public void MoveGuiElement2(Vector2 position)
    {
        levlesrecttrans[countlevel + 1].anchoredPosition = position;
    }

    public void MoveGuiElement3(Vector2 position)
    {
        levlesrecttrans[countlevel - 1].anchoredPosition = position;
    }
    IEnumerator levelaimationsliderback()
    {
        levlesrecttrans[countlevel].anchoredPosition = Vector3.Lerp(startposition, endposition, 1);

        levlesrecttrans[countlevel + 1].anchoredPosition = Vector3.Lerp(endposition, startposition, 1);//positions front
        yield return new WaitForSeconds(1);
    }
    IEnumerator levelaimationsliderprivius()
    {
        yield return new WaitForSeconds(1);
    }
    private void Awake()
    {
    }
    void Start()
    {
        savefornexthand = this;


        // Each case calls the matching click handler, which stores the speed again, sets the label
        // and closes the speed panel; a stored value other than 1, 2 or 3 leaves the label
        // unchanged.
        Speed = PlayerPrefs.GetInt("Speed", 2);
        switch (Speed)
        {
            case 1:
                SpeedText.text = "Low Speed";
                OnLowSpeedClick();
                break;
            case 2:
                SpeedText.text = "Medium Speed";
                OnMeduimSpeedClick();
                break;
            case 3:
                SpeedText.text = "High Speed";
                OnHighSpeedClick();
                break;
        }
        if (playerName_input != null)
        {
            playerName_input.text = PlayerPrefs.GetString("PlayerName");
        }

        if (playerName_input1 != null)
        {
            playerName_input1.text = PlayerPrefs.GetString("PlayerName1");
        }

        if (playerName_input2 != null)
        {
            playerName_input2.text = PlayerPrefs.GetString("PlayerName2");
        }

        if (playerName_input3 != null)
        {
            playerName_input3.text = PlayerPrefs.GetString("PlayerName3");
        }

        // A missing or negative coin count is stored as 0; the last branch writes back the same
        // value.
        if (!PlayerPrefs.HasKey("Coins"))
        {
            PlayerPrefs.SetInt("Coins", 0);
        }
        else if (PlayerPrefs.GetInt("Coins") < 0)
        {
            PlayerPrefs.SetInt("Coins", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins"));
        }

        // A missing or negative win count resets both WinGames and TotalGames to 0.
        if (!PlayerPrefs.HasKey("WinGames"))
        {
            PlayerPrefs.SetInt("WinGames", 0);
            PlayerPrefs.SetInt("TotalGames", 0);
        }
        else if (PlayerPrefs.GetInt("WinGames") < 0)
        {
            PlayerPrefs.SetInt("WinGames", 0);
            PlayerPrefs.SetInt("TotalGames", 0);
        }
        else
        {
            PlayerPrefs.SetInt("WinGames", PlayerPrefs.GetInt("WinGames"));
            PlayerPrefs.SetInt("TotalGames", PlayerPrefs.GetInt("TotalGames"));
        }
        if(!PlayerPrefs.HasKey("audio"))
        {
            game_audio = 1;
        }
        else
        {
            game_audio = PlayerPrefs.GetInt("audio");
        }
        // The same three buttons take one sprite pair here and in Sound_Manipulation, keeping them
        // in step with the mute state.
        if (game_audio == 1)
        {
            camera.GetComponent<AudioSource>().mute = false;
            audio_button1.image.sprite = sound_on;
            audio_button2.image.sprite = sound_on;
            audio_button3.image.sprite = sound_on;
        }
        else
        {
            camera.GetComponent<AudioSource>().mute = true;
            audio_button1.image.sprite = sound_off;
            audio_button2.image.sprite = sound_off;
            audio_button3.image.sprite = sound_off;
        }

        // Writes the stored value back through the CurrentTime property, leaving it unchanged.
        CurrentTime = PlayerPrefs.GetInt("currentTime");

		if (Score != null)
		{
			Score.text = PlayerPrefs.GetInt ("Total_Coins").ToString();
		}
	}
	public void Nextbutton()
	{
        countlevel++;
        Debug.Log("countlevel :-" + countlevel);
        // Wraps forward: from 2 the count becomes 3 and is reset to 0.
        if (countlevel < 3)
        {
            SwitchLevel(countlevel);
        }
        else
        {
            Debug.Log("countlevel else:-" + countlevel);
            countlevel = 0;
            SwitchLevel(countlevel);
        }
    }
    public void BAckButton()
    {
        countlevel--;
        Debug.Log("countlevel :-" + countlevel);
        // Wraps backward: from 0 the count becomes -1 and is set to 2.
        if (countlevel >= 0)
        {
            SwitchLevel(countlevel);

        }
        else
        {
            countlevel = 2;

            SwitchLevel(countlevel);
        }
    }

    void SwitchLevel(int index)
    {
        // Activates only the entry at index and deactivates every other one, so exactly one level
        // view is shown when index is in range.
        for (int i = 0; i < level3.Length; i++)
        {
            if (i == index)
            {
                level3[i].gameObject.SetActive(true);
            }
            else
            {
                level3[i].gameObject.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Compares times of day only, with no date, so a gap over midnight is taken as the next day.
    /// For example, 01:00:00 after 23:00:00 gives 7200. Whole days in between are not counted.
    /// </summary>
    void CheckForEveryDayCheck()
    {
        currentHours = System.DateTime.UtcNow.Hour;
        currentMinutes = System.DateTime.UtcNow.Minute;
        currentSeconds = System.DateTime.UtcNow.Second;

        Debug.Log("current Hours = " + currentHours);
        Debug.Log("current Minutes = " + currentMinutes);
        Debug.Log("current Seconds = " + currentSeconds);

        int previousHours = PlayerPrefs.GetInt("Hours");
        int previousMinutes = PlayerPrefs.GetInt("Minutes");
        int previousSeconds = PlayerPrefs.GetInt("Seconds");

        Debug.Log("last Hours = " + previousHours);
        Debug.Log("last Minutes = " + previousMinutes);
        Debug.Log("last Seconds = " + previousSeconds);

        // For example, 02:15:30 gives 2 * 3600 + 15 * 60 + 30 = 8130.
        int currentTimeInSeconds = currentHours * 60 * 60 + currentMinutes * 60 + currentSeconds;

        Debug.Log("current Time In Seconds = " + currentTimeInSeconds);

        int lastTimeInSeconds = (previousHours * 60 * 60) + (previousMinutes * 60) + previousSeconds;

        Debug.Log("last Time In Seconds = " + lastTimeInSeconds);

        int totalTime;
        int diffTime = 0;
        diffTime = currentTimeInSeconds - lastTimeInSeconds;
        if (diffTime < 0)
            diffTime += 24 * 60 * 60;
        Debug.Log("diff Time In Seconds = " + diffTime);

        int diffH = diffTime / 3600;

        Debug.Log("hours = " + diffH);

        // Here Min first holds the seconds left over after whole hours; Sec then takes the whole
        // minutes of that and Min the seconds below a minute.
        int Min = diffTime;

        if (diffH > 0)
        {
            Min = diffTime - (diffH * 60 * 60);
        }

        Debug.Log("remaining minutes = " + Min);

        // Trace for a gap of 3725: diffH is 1, Min becomes 125, Sec becomes 2 and Min ends at 5.
        int Sec = Min / 60;

        Min = Min - Sec * 60;

        Debug.Log("remaining seconds = " + Min);

        Debug.Log("Diff Hours = " + diffH);
        Debug.Log("Diff Minutes = " + Sec);
        Debug.Log("Diff Seconds = " + Min);

        // Adds 50 coins per whole minute in Sec, then clears Sec, so those minutes do not reach
        // totalTime; for 3725 this adds 100 coins and totalTime is 3605.
        if (Sec >= 1)
        {
            GlobleVariables.Instance.Coins += (Sec * 50);
            Sec = 00;
            Debug.Log("Day Increased");
        }

        totalTime = diffH * 60 * 60 + Sec * 60 + Min;

        CurrentTime += totalTime;
    }

    int currentHours;
    int currentMinutes;
    int currentSeconds;

    public void Load(int value)
    {
        Googlemobileadsmanager.googleAdsMangerInstance.DestroyBanner();
        if (playerName_input != null)
        {
            PlayerPrefs.SetString("PlayerName", playerName_input.text);
            Googlemobileadsmanager.googleAdsMangerInstance.DestroyBanner();
        }
        if (playerName_input1 != null)
        {
            Googlemobileadsmanager.googleAdsMangerInstance.DestroyBanner();
            PlayerPrefs.SetString("PlayerName1", playerName_input1.text);
        }
        if (playerName_input2 != null)
        {
            Googlemobileadsmanager.googleAdsMangerInstance.DestroyBanner();
            PlayerPrefs.SetString("PlayerName2", playerName_input2.text);
        }
        if (playerName_input3 != null)
        {
            Googlemobileadsmanager.googleAdsMangerInstance.DestroyBanner();
            PlayerPrefs.SetString("PlayerName3", playerName_input3.text);
        }
        mood = value;
        // The object survives the scene load, so fields like i keep their values into the next
        // scene.
        DontDestroyOnLoad(this.gameObject);
        i++;
        if (i == 1)
        {
            CardsLogic.NoOfHands = true;

        }
        // count and mood are static, so the next scene reads the mode passed in value and a count
        // of 0.
        count = 0;
        SceneManager.LoadScene("batak 1");
    }

    /// <summary>
    /// Audio_Manager and Info each keep their own flag, so each panel is shown and hidden in turn.
    /// </summary>
    public void Audio_Manager()
    {
        setting_gameobject.SetActive(setting);
        setting = !setting;
    }

    public void Info()
    {
        info_gameobject.SetActive(info);
        info = !info;
    }

    public void Sound_Manipulation()
    {
        // Flips between 1 and 0, then saves the result so Start restores it next time.
        game_audio = 1 - game_audio;
        if (game_audio == 1)
        {
            camera.GetComponent<AudioSource>().mute = false;
            audio_button1.image.sprite = sound_on;
            audio_button2.image.sprite = sound_on;
            audio_button3.image.sprite = sound_on;
        }
        else
        {
            camera.GetComponent<AudioSource>().mute = true;
            audio_button1.image.sprite = sound_off;
            audio_button2.image.sprite = sound_off;
            audio_button3.image.sprite = sound_off;
        }
        PlayerPrefs.SetInt("audio", game_audio);
    }
    public GameObject speedPanel;
	public Text SpeedText;
    /// <summary>
    /// Opens the speed panel; each of the three speed handlers and OnCloseClick closes it again.
    /// </summary>
    public void OnSpeedClick()
    {
        speedPanel.SetActive(true);
    }

    public void OnLowSpeedClick()
    {
        Speed = 1;
        SpeedText.text = "Low Speed";
        speedPanel.SetActive(false);
    }

    public void OnMeduimSpeedClick()
    {
        Speed = 2;
        SpeedText.text = "Medium Speed";
        speedPanel.SetActive(false);
    }

    public void OnHighSpeedClick()
    {
        Speed = 3;
        SpeedText.text = "High Speed";
        speedPanel.SetActive(false);
    }

    public void OnCloseClick()
    {
        speedPanel.SetActive(false);
    }

    /// <summary>
    /// Backed only by the "currentTime" key, so every read and write goes through PlayerPrefs.
    /// </summary>
    private int CurrentTime
    {
        get
        {
            return PlayerPrefs.GetInt("currentTime");
        }
        set
        {
            PlayerPrefs.SetInt("currentTime", value);
        }
    }

    IEnumerator EachSecond()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);

            // Adds one each second; reading 60 resets it to 0 and adds 50 coins, while a stored
            // value of 950 or more is left to keep growing.
            CurrentTime++;

            Debug.Log("Current time = " + CurrentTime);

            if (CurrentTime >= 60&& CurrentTime < 950)
            {
                Debug.Log("Day increamented");
                CurrentTime = 00;
                GlobleVariables.Instance.Coins += 50;
            }
        }
	}

    public void Watchvideoads()
    {
        // Hands off to the ad manager's shared instance to show a rewarded ad.
        Googlemobileadsmanager.Instance.ShowRewardAd();
    }

}
