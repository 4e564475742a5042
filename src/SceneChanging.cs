/*
 * Drives the menu scene: Start copies a profile picture and name from objects named FB_Avatar and
 * FB_Username, syncs the sound button and loads game statistics from PlayerPrefs. Button handlers
 * open and close popups, and the popups opened with Popup_timer are all hidden again after three
 * seconds. Scene changes first broadcast OnLoadingLevel so the avatar and name objects are
 * detached and kept across the load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SceneChanging : MonoBehaviour
{
	AudioSource zebra;

	public GameObject When_Logged_in;
	public GameObject When_not_logged_in;

	/// <summary>
	/// Set by both login methods; when set at Start, the logged-in view and top bar are shown.
	/// </summary>
	bool i_dont_know_what_is_this;

	public GameObject Friends_Temp_popup, GameRooms_temp_popup, networkAlert, FB_popup, Stats_Popup, How_to_play_Popup, Collect_Coins_Popup, Shop_popup, Coins_popup, Multiplayer_Rooms_Popup, Join_or_Create_popup, Select_player_popup,top_bar_popup;
	public GameObject PlayWithFriends_gameobject, Select_Partner_GameObject;

	public Image FB_Image;

	public GameObject Main_Menu, Multiplayer_menu;
	public Button soundButton, soundButton1, HowToback, single_player_button, multi_player_button, stats_button, how_to_play_button, back_button;

	public Image stats;
	public Sprite soundOn, soundOf;
	int totalGames, totalGames_count, GamesWon, GamesLost;

	public Text total_games, Games_won, Games_Lost;
	public void Start()
	{
		zebra = camera.GetComponent<AudioSource>();
		// An FB_Avatar at sibling index 1, or an FB_Username at index 6, is destroyed after its
		// image or text has been copied.
		if(profilePic)
		{
			profilePic.GetComponent<Image>().sprite =  GameObject.Find ("FB_Avatar").GetComponent<Image>().sprite;
			Debug.Log(GameObject.Find ("FB_Avatar").transform.GetSiblingIndex());
			if(GameObject.Find ("FB_Avatar").transform.GetSiblingIndex() == 1)
			{
				Destroy(GameObject.Find ("FB_Avatar"));
			}
		}

		if(Profilename)
		{
			Profilename.GetComponent<Text>().text = GameObject.Find ("FB_Username").GetComponent<Text>().text;
			Debug.Log(GameObject.Find ("FB_Username").transform.GetSiblingIndex());
			if(GameObject.Find ("FB_Username").transform.GetSiblingIndex() == 6)
			{
				Destroy(GameObject.Find ("FB_Username"));
			}
		}
		if (i_dont_know_what_is_this)
		{
			networkAlert.SetActive(false);
			When_not_logged_in.SetActive(false);
			When_Logged_in.SetActive(true);
			top_bar_popup.SetActive(true);
		}
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (AudioListener.pause)
		{
			soundButton1.image.overrideSprite = soundOf;
		}
		else
		{
			soundButton1.image.overrideSprite = soundOn;
		}
		
		print("Scene changing start called");
		totalGames_count = PlayerPrefs.GetInt("TotalGamesCount");
		Debug.Log(totalGames_count);
		// A zero count marks a first run: it is set to 1 and the totals are zeroed, while the
		// fields keep their default of 0 for showStats.
		if(totalGames_count == 0)
		{
			totalGames_count += 1;
			PlayerPrefs.SetInt("TotalGamesCount", totalGames_count);
			PlayerPrefs.SetInt ("TotalGames", 0);
			PlayerPrefs.SetInt ("GamesWon", 0);
			PlayerPrefs.SetInt ("GamesLost", 0);
			
		}
		else
		{
			totalGames_count = PlayerPrefs.GetInt("TotalGamesCount");
			totalGames = PlayerPrefs.GetInt ("TotalGames");
			GamesWon = PlayerPrefs.GetInt ("GamesWon");
			GamesLost = PlayerPrefs.GetInt ("GamesLost");
    }
    }
    public void StartGame()
	{
		// Reaches OnLoadingLevel on this GameObject and its children before the new scene replaces
		// them.
		BroadcastMessage ("OnLoadingLevel");
		Application.LoadLevel("Shuffle 1");
	}
	
	public void MainMenu()
	{
		BroadcastMessage("OnLoadingLevel");
		Application.LoadLevel("MenuScene");
	}

	public void ExitToMain()
	{
		BroadcastMessage ("OnLoadingLevel");
		Application.LoadLevel ("MenuScene");
	}

	void OnLoadingLevel()
	{
		if(GameObject.Find("FB_Avatar"))
		{
			// Detaching from the parent is needed before DontDestroyOnLoad, which keeps only root
			// objects.
			GameObject.Find("FB_Avatar").transform.parent = null;
			GameObject.Find("FB_Username").transform.parent = null;
			DontDestroyOnLoad(GameObject.Find("FB_Avatar"));
			DontDestroyOnLoad(GameObject.Find("FB_Username"));
		}
	}

	public void Exit()
	{
		Application.Quit ();
	}

	public void Options()
	{
		// Stores 0 when muting and 1 when unmuting under the same "audio" key that SaveForNextHand
		// reads.
		if(!zebra.mute)
		{ 
			Debug.Log("audio.mute == false");
			PlayerPrefs.SetInt("audio",0);
			zebra.mute = true;
			soundButton.image.overrideSprite = soundOf;
		}
		else
		{
			Debug.Log("audio.mute == true");
			zebra.mute = false;
			PlayerPrefs.SetInt("audio",1);
			soundButton.image.overrideSprite = soundOn;
		}
	}

	public void audioOffKr()
	{
		// Pausing AudioListener stops all sound in the game, unlike Options, which mutes only the
		// camera's source.
		if(AudioListener.pause)
		{ 
			Debug.Log("audio.mute == false");
			AudioListener.pause = false;
			soundButton1.image.overrideSprite = soundOn;
		}
		else
		{
			Debug.Log("audio.mute == true");
			AudioListener.pause = true;
			soundButton1.image.overrideSprite = soundOf;
		}
	}

	public void showStats()
	{
		total_games.text = totalGames.ToString();
		Games_won.text = GamesWon.ToString();
		Games_Lost.text = GamesLost.ToString();
	}

	public void HowToPlay()
	{
        Debug.Log("How to play function called..!");

        How_to_play_Popup.SetActive(true);
    }

    public void HowToBack()
	{
        Debug.Log("How to back function called");
        How_to_play_Popup.SetActive(false);
        single_player_button.gameObject.SetActive(true);
        multi_player_button.gameObject.SetActive(true);
        stats_button.gameObject.SetActive(true);
        how_to_play_button.gameObject.SetActive(true);
    }

    public void Multiplayer()
	{
		Main_Menu.SetActive(false);
		Multiplayer_menu.SetActive(true);
	}

	public void Login_as_guest()
	{
		networkAlert.SetActive(false);
		i_dont_know_what_is_this = true;
		top_bar_popup.SetActive(true);
		When_not_logged_in.SetActive(false);
		When_Logged_in.SetActive(true);
	}

	public void Login_with_facebook()
	{
		i_dont_know_what_is_this = true;
		FB_popup.SetActive(true);
		StartCoroutine(Popup_timer(true));

	}

	/// <summary>
	/// With input true, waits three seconds and then hides all eight popups, so a popup opened just
	/// before closes after three seconds.
	/// </summary>
	IEnumerator Popup_timer(bool input)
	{
        yield return new WaitForSeconds(3);
		FB_popup.SetActive(!input);
		Stats_Popup.SetActive(!input);
		Collect_Coins_Popup.SetActive(!input);
		Shop_popup.SetActive(!input);
		Coins_popup.SetActive(!input);
		Multiplayer_Rooms_Popup.SetActive(!input);
		Friends_Temp_popup.SetActive(!input);
		GameRooms_temp_popup.SetActive(!input);
    }

	public void Back_From_Multiplayer()
	{
		Multiplayer_menu.SetActive(false);
		Main_Menu.SetActive(true);
	}

	public void Stats()
	{
		Stats_Popup.SetActive(true);
	}

	/// <summary>
	/// Hides the other popups first so only the coin collection popup shows until Popup_timer
	/// closes them all.
	/// </summary>
	public void Collect_Coins()
	{
		FB_popup.SetActive(false);
		Stats_Popup.SetActive(false);
		Shop_popup.SetActive(false);
		Coins_popup.SetActive(false);
		Multiplayer_Rooms_Popup.SetActive(false);

		Collect_Coins_Popup.SetActive(true);
		StartCoroutine(Popup_timer(true));
	}

	public void Shop()
	{
		FB_popup.SetActive(false);
		Stats_Popup.SetActive(false);
		Collect_Coins_Popup.SetActive(false);
		Coins_popup.SetActive(false);
		Multiplayer_Rooms_Popup.SetActive(false);

		Shop_popup.SetActive(true);
		StartCoroutine(Popup_timer(true));
	}

	public void Coins()
	{
		FB_popup.SetActive(false);
		Stats_Popup.SetActive(false);
		Collect_Coins_Popup.SetActive(false);
		Shop_popup.SetActive(false);
		Multiplayer_Rooms_Popup.SetActive(false);

		Coins_popup.SetActive(true);
		StartCoroutine(Popup_timer(true));
	}

	public void Multiplayer_Rooms()
	{
		FB_popup.SetActive(false);
		Stats_Popup.SetActive(false);
		Collect_Coins_Popup.SetActive(false);
		Shop_popup.SetActive(false);
		Coins_popup.SetActive(false);

		Multiplayer_Rooms_Popup.SetActive(true);
		StartCoroutine(Popup_timer(true));

	}
	public void New_Delhi()
	{
		Join_or_Create_popup.SetActive(true);
	}
	public void Create_Game()
	{
		Join_or_Create_popup.SetActive(false);
		Select_player_popup.SetActive(true);
		Multiplayer_Rooms_Popup.SetActive(false);
		Multiplayer_menu.SetActive(false);
	}

	public void Join_Game()
	{
		// The found object is kept through the load of the "Rung" scene.
		DontDestroyOnLoad(GameObject.Find("ButtonGameObject1"));
		Join_or_Create_popup.SetActive(false);
		Application.LoadLevel("Rung");
	}

	public void Back_from_Select_Player()
	{
		Select_player_popup.SetActive(false);
		Multiplayer_menu.SetActive(true);
	}

	public void Select_Partner()
	{
		Select_Partner_GameObject.SetActive(true);
	}

	public void PlayWithFriends_Temp_popup()
	{
		Friends_Temp_popup.SetActive(true);
		StartCoroutine(Popup_timer(true));
	}

	public void GameRooms_Temp_popup()
	{
		GameRooms_temp_popup.SetActive(true);
		StartCoroutine(Popup_timer(true));
	}

	public GameObject camera;
	public GameObject profilePic;
	public GameObject Profilename;

}
