/*
 * Runs the table of a four-seat trick-taking card game. Update waits about 0.6 s per computer seat
 * and calls player2, player3 or player4. Each picks a card index, moves that card onto the
 * Tabletop object, records it in table_thrown_cards_list and calls SetCardAtPosition, whose
 * coroutine advances myTurn and CardsLogic.startPlayer. On the fourth card it credits the trick to
 * the isPlayerSenior player, who leads next, and after 13 tricks CalculateFinalScore settles bids
 * into SaveForNextHand totals. For the human seat, player1 and the *_Disabler helpers only mark
 * which cards MyPlayer may play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
/// <summary>
/// Holds the per-hand state of the table. Several flags are static, so other scripts share them and
/// they keep their values when the scene is loaded again; Start resets them for each new hand. Card
/// choice assumes each Player's cards list is grouped into suit blocks in suit order 1 to 4, with
/// block starts taken from ClubCount, DiamondCount, SpadesCount and HeartCount, which
/// suitCardCalculator fills and callers reset to zero after use.
/// </summary>
public class GamePlay : MonoBehaviour
{
    public AudioClip card_sound;
    private int totalGames;
    private int totalGames_count;
    private int GamesWon;
    private int GamesLost;
    public AudioClip TurnSound;
    public AudioClip playCard;
    /// <summary>
    /// Tricks finished in the current hand. SetCardAtPosition1 increments it after each fourth card
    /// and calls CalculateFinalScore when it reaches 13; Update stops driving computer seats from
    /// then on.
    /// </summary>
    public int total_trick_count;
    public int trick_count_won;
    /// <summary>
    /// Snapshot of total_trick_count taken by each computer seat just before its card is placed.
    /// </summary>
    public int total_trick_count_321;
    /// <summary>
    /// Delay accumulators for the seats Update drives when CardsLogic.startPlayer is 4 (timer), 3
    /// (timer1) and 2 (timer2). A seat moves once its value passes 0.6 s. Each value is zeroed only
    /// while startPlayer is 1 and is lowered by 1 after its seat plays, so without a reset in
    /// between 0.61 becomes -0.39 and the next wait is about a second longer.
    /// </summary>
    private float timer;
    private float timer1;
    private float timer2;
    public float wonTimer;
    public Text wonText;
    public Transform parentToReturnTo;
    /// <summary>
    /// Static; Update drives no computer seat while this is false. Start sets it false for each new
    /// hand.
    /// </summary>
    public static bool gameStart;
    /// <summary>
    /// Card index the current computer seat will play, used both in its Player.cards list and among
    /// its hand's child transforms. SetCardAtPosition1 sets it to -2 after each trick, so every
    /// seat assigns it before using it.
    /// </summary>
    private int index;
    public Text timertext;
    public Animator[] hands;
    public static RectTransform t;
    public static RectTransform t1;
    public static RectTransform t2;
    public static RectTransform t3;
    public bool OneTimeSortingFlag;
    /// <summary>
    /// Cards already played in the current trick. SetCardAtPosition1 raises it once per card, and
    /// the seat methods read it before their card is counted, so 0 means leading and 3 means
    /// playing last. It returns to 0 only after the 1.5 s pause that follows the fourth card.
    /// </summary>
    public int myTurn;
    /// <summary>
    /// Position of the latest card in the trick, 1 to 4, which SetLayerofCard turns into sorting
    /// order 25 to 28.
    /// </summary>
    public int myTurnTempForLayerSetting;
    public static bool sortingComplete;
    public static bool cardThrownCheck;
    /// <summary>
    /// Shared game model: the four Player objects, their bids, the hand transforms and the score
    /// texts are all read from here.
    /// </summary>
    public CardsLogic cardsLogicObj;
    public bool surController;
    public bool surController_Controller;
    public Sprite backCard;
    public GameObject obj;
    public RectTransform rt;
    public bool surFlag;
    public bool consectiveP1;
    public bool consectiveP2;
    public bool consectiveP3;
    public bool consectiveP4;

    public int total_trick_count_temp;

    public int firstTimeEntered;
    public Text[] tricks_count;
    public Text tricks_won_count;
    public bool wonTheGame;
    public GameObject endMenu;
    public GameObject popupOfQuit;
    public GameObject playAgain;
    public GameObject resume;

    private bool saveFlag;
    public Image[] turns;
    public Image[] firstSur;
    private int soundValue;
    public Slider[] timersSlider;

    /// <summary>
    /// Cards of the trick in progress, in play order, so index 0 is always the led card. The seat
    /// methods index it by how many cards came before them; it is cleared when the trick is swept
    /// away.
    /// </summary>
    public List<Card> table_thrown_cards_list = new List<Card>();

    public GameObject winImage;
    public Text wonTheText;
    public Text pauseOrEnd;

    private bool isSeniore;
    /// <summary>
    /// Static. Becomes true once a card of CardsLogic.selectedRung reaches the table or a leader
    /// holds only that suit. While it is false, EnableCardforFirstTurn restricts the human's lead
    /// through disableC. Start resets it for each hand.
    /// </summary>
    public static bool rungOnHai;
    public Camera camera;
    public GameObject quitmenu;
    public GameObject setting_gameobject;
    public Sprite sound_on;
    public Sprite sound_off;
    private bool flag111 = true;
    private bool setting = true;
    /// <summary>
    /// 1 means sound on and 0 muted; saved under the audio PlayerPrefs key and flipped by
    /// Sound_Manipulation.
    /// </summary>
    private int game_audio=1;
    private bool isFirst = true;
    public Button audio_button;
    public GameObject prefabObject;
    public Text Coins_Text;
    /// <summary>
    /// Found in Start; CheckForLevelCompletion parents new level tiles under its gridObject.
    /// </summary>
    private LevelGridScript levelGridObj;
    private SaveForNextHand saveObj;
    public Text LevelNumberText;
    /// <summary>
    /// Set in Awake to the latest instance, so other scripts can reach the active table.
    /// </summary>
    public static GamePlay gameplayinstance;
    /// <summary>
    /// Static gate for Update: cleared just before a computer seat plays so that seat moves only
    /// once, and set again by SetCardAtPosition1 after the turn has moved on.
    /// </summary>
    public static bool flag = true;
    void Awake()
    {
      // Awake runs before any Start in the scene, so the instance is published before other
      // scripts' Start methods run.
      gameplayinstance=this;
      Googlemobileadsmanager.googleAdsMangerInstance.DestroyBanner();
      firstTimeEntered=0;
    }

    /// <summary>
    /// Undoes quitMenu: restoring timeScale to 1 lets the seat delays in Update, the trick pause
    /// coroutine and tweens on scaled time advance again.
    /// </summary>
    public void quitCancel()
    {
       Time.timeScale=1;
       quitmenu.SetActive(false);
    }
    public void quitMenu()
    {
      // A timeScale of 0 makes Time.deltaTime 0, which freezes the seat delays in Update and the
      // 1.5 s wait in SetCardAtPosition1 while the quit menu is open.
      Time.timeScale=0;
      quitmenu.SetActive(true);
    }
    /// <summary>
    /// Resets the per-hand state. The static flags are reset here as well, because they keep their
    /// values from the previous hand when the scene is loaded again.
    /// </summary>
    void Start()
    {
       OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
       .HandleNotificationOpened(HandleNotificationOpened)
       .EndInit();
       OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;
       // GameObject.Find returns null when no object has that name, so the NeverDestroy and
       // levelCompleteCanvas objects must exist in the scene, or the GetComponent calls throw.
       saveObj=GameObject.Find("NeverDestroy").GetComponent<SaveForNextHand>();
       levelGridObj=GameObject.Find("levelCompleteCanvas").GetComponent<LevelGridScript>();  
       
       // Coin balance shown from the shared GlobleVariables instance, which CalculateFinalScore
       // raises at match end.
       Coins_Text.text=GlobleVariables.Instance.Coins.ToString();
       // Time and the quit menu are reset so a scene reloaded after quitMenu starts running
       // normally.
       Time.timeScale=1;
       quitmenu.SetActive(false);
       // With no saved audio preference the game starts with sound on.
       if(!PlayerPrefs.HasKey("audio"))
       {
           game_audio=1;
       }
       else
       {
           game_audio=PlayerPrefs.GetInt("audio");
       }
       if(game_audio==1)
        {
            camera.GetComponent<AudioSource>().mute=false;
            audio_button.image.sprite=sound_on;
        }
        else
        {
            camera.GetComponent<AudioSource>().mute=true;
            audio_button.image.sprite=sound_off;
        }
       // DOTween is initialised before any card tween in this scene runs.
       DOTween.Init();
       rungOnHai = false;
       // -1 is Unity's SleepTimeout.NeverSleep, keeping the screen on during play.
       Screen.sleepTimeout = -1;
       total_trick_count_321 = 0;
       saveFlag = true;
        trick_count_won = 0;
        total_trick_count = 0;
        timer = 0.0f;
       timer1 = 0.0f;
       timer2 = 0.0f;
       wonTimer = 0.0f;
        gameStart = false;
        flag = true;
        index = 0;
        flag111 = true;
        wonTheGame = false;
        totalGames_count = 0;
        // trick_count_won was set to 0 just above, so this starts at 0 too.
        total_trick_count_temp = trick_count_won;
        consectiveP1 = false;
        consectiveP2 = false;
        consectiveP3 = false;
        consectiveP4 = false;
        surFlag = false;
        surController_Controller = true;
        surController = false;
        sortingComplete = false;
        cardThrownCheck = false;
       myTurn = 0;
       myTurnTempForLayerSetting = 0;
       OneTimeSortingFlag = true;

    }
    /// <summary>
    /// Handler passed to the notification builder in Start; opening a notification triggers no
    /// action in the game.
    /// </summary>
    static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {

    }
    /// <summary>
    /// Swaps the end menu for the quit confirmation without changing timeScale.
    /// </summary>
    public void quitToMain()
    {
        endMenu.SetActive(false);
        popupOfQuit.SetActive(true);
    }
    /// <summary>
    /// Hides the end menu only; timeScale stays as pause left it.
    /// </summary>
    public void quitToMainDasti()
    {
        endMenu.SetActive(false);
    }
    /// <summary>
    /// Closes both menus and resumes scaled time after pause.
    /// </summary>
    public void resumeGame()
    {
        endMenu.SetActive(false);
        popupOfQuit.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Shows the end menu in its pause form, with resume visible and play-again hidden, and freezes
    /// scaled time.
    /// </summary>
    public void pause()
    {
        resume.SetActive(true);
        playAgain.SetActive(false);

        endMenu.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Builds the display prefix for a suit number: 1 Club, 2 Diamond, 3 Spades, 4 Heart, each with
    /// trailing space so a card number can be appended, as in "Club " + 5. Any other number gives
    /// an empty string.
    /// </summary>
    public string suitChecker(int num)
    {
        string str = string.Empty;
        if (num == 1)
            str = "Club ";
        else if (num == 2)
            str = "Diamond ";
        else if (num == 3)
            str = "Spades ";
        else if (num == 4)
            str = "Heart  ";
        return str;
    }
    /// <summary>
    /// Turns a suit word from a card's object name into a number: Club 1, Diamond 2, Heart 3,
    /// Spades 4. Any other text, including a word that still carries the trailing space from
    /// suitChecker, gives 0.
    /// </summary>
    public int suitCheckerstringToInt(string suit)
    {
        int res = 0;
        if (suit == "Club")
            res = 1;
        else if (suit == "Diamond")
            res = 2;
        else if (suit == "Heart")
            res = 3;
        else if (suit == "Spades")
            res = 4;
        return res;
    }
    /// <summary>
    /// Returns the index in p.cards of the middle card of one suit block, so counts must already be
    /// filled by suitCardCalculator. avgNo is half the suit count rounded half up: 5 cards give 2.5
    /// + 0.5 = 3, the third card; 4 cards give 2.5, truncated to 2, the second card. The block
    /// start is the sum of the counts of the suits before it in order 1 to 4.
    /// </summary>
    public int getAverageNoCard(Player p, int leastSuitNo)
    {
        int compare1 = p.getSuitCount(leastSuitNo);
        int smallestCardIndexInVectorAndLaterForDisplayIndex=0;
        double testFloat = compare1 / 2.0;
        testFloat += 0.5;
        int avgNo = (int)testFloat;
        // Any suit number other than 1, 2 or 3 falls to the last block, including the 0 that
        // getMinimumCountSuit returns when no non-rung suit is held. A count of 0 gives avgNo 0
        // and so the index just before the block.
        if (leastSuitNo == 1)
        {
            //play club avg card
            smallestCardIndexInVectorAndLaterForDisplayIndex = avgNo - 1;
        }
        else if (leastSuitNo == 2)
        {//play diamond avg card
            smallestCardIndexInVectorAndLaterForDisplayIndex = p.ClubCount + avgNo - 1;
        }
        else if (leastSuitNo == 3)
        {//play spade avg
            smallestCardIndexInVectorAndLaterForDisplayIndex = p.ClubCount + p.DiamondCount + avgNo - 1;
        }
        else
        {
            // play heart avg (leastSuitNo==4)
            smallestCardIndexInVectorAndLaterForDisplayIndex = p.ClubCount + p.DiamondCount + p.SpadesCount + avgNo - 1;
        }
        return smallestCardIndexInVectorAndLaterForDisplayIndex;
    }
    /// <summary>
    /// Maps an object name of the form suit, space, number to a deck index from 0 to 51: Club 0-12,
    /// Diamond 13-25, Heart 26-38, Spades 39-51. For example "Diamond 5" gives 13 + 5 - 1 = 17. A
    /// name without a space throws IndexOutOfRangeException, a non-numeric second part throws
    /// FormatException, and an unknown suit word gives 0.
    /// </summary>
    public int map_gameObject_to_card(string cardName)
    {
        string[] myArray = cardName.Split(' ');

        int index = 0;
        if (myArray[0] == "Club")
        {
            index = int.Parse(myArray[1]);
            index--;
        }
        else if (myArray[0] == "Diamond")
        {
            index = int.Parse(myArray[1]);
            index = 13 + index - 1;
        }
        else if (myArray[0] == "Heart")
        {
            index = int.Parse(myArray[1]);
            index = 26 + index - 1;
        }
        else if (myArray[0] == "Spades")
        {
            index = int.Parse(myArray[1]);
            index = 39 + index - 1;
        }
        return index;
    }
    /// <summary>
    /// Per-trick scoring for mood 1, called once per finished trick. The trick goes to the first of
    /// p1 to p4 whose isPlayerSenior is set, or to p4 if none is. Up to the bid each trick is worth
    /// 10 and sets the score to tricks × 10; each trick past the bid adds 1. For a bid of 3 and
    /// five tricks the score runs 10, 20, 30, 31, 32. CalculateFinalScore later overrides this for
    /// missed or zero bids.
    /// </summary>
    private void CalculateScore()
    {
        if (cardsLogicObj.p1.isPlayerSenior==true)
        {
            cardsLogicObj.p1.tricks_won++;
            if (cardsLogicObj.p1.tricks_won <= cardsLogicObj.player1Bid)
            {
                cardsLogicObj.p1.score = cardsLogicObj.p1.tricks_won * 10;
            }
            else
            {
                cardsLogicObj.p1.score++;
            }

        }
        else if (cardsLogicObj.p2.isPlayerSenior == true)
        {
            cardsLogicObj.p2.tricks_won++;
            if (cardsLogicObj.p2.tricks_won <= cardsLogicObj.player2Bid)
            {
                cardsLogicObj.p2.score = cardsLogicObj.p2.tricks_won * 10;
            }
            else
            {
                cardsLogicObj.p2.score++;
            }
        }
        else if (cardsLogicObj.p3.isPlayerSenior == true)
        {
            cardsLogicObj.p3.tricks_won++;
            if (cardsLogicObj.p3.tricks_won <= cardsLogicObj.player3Bid)
            {
                cardsLogicObj.p3.score = cardsLogicObj.p3.tricks_won * 10;
            }
            else
            {
                cardsLogicObj.p3.score++;
            }
        }
        else
        {
            cardsLogicObj.p4.tricks_won++;
            if (cardsLogicObj.p4.tricks_won <= cardsLogicObj.player4Bid)
            {
                cardsLogicObj.p4.score = cardsLogicObj.p4.tricks_won * 10;
            }
            else
            {
                cardsLogicObj.p4.score++;
            }
        }
    }
       /// <summary>
       /// Per-trick scoring for the other moods: the winner's score simply equals its trick count.
       /// In mood 3 partners share one count, p1 with p3 and p2 with p4. When the second seat of a
       /// pair wins, the first seat's count is raised and copied back: with p1 and p3 both on 2, a
       /// trick for p3 sets p3 to 3, raises p1 to 3 and copies 3 back to p3.
       /// </summary>
       private void CalculateScoreforAuction()
    {
        if (cardsLogicObj.p1.isPlayerSenior==true)
        {
            cardsLogicObj.p1.tricks_won++;
            cardsLogicObj.p1.score=cardsLogicObj.p1.tricks_won;
           if(SaveForNextHand.mood==3)
           {
               cardsLogicObj.p1.score=cardsLogicObj.p1.tricks_won;
               cardsLogicObj.p3.tricks_won=cardsLogicObj.p1.tricks_won;
            
           }
            
                

        }
        else if (cardsLogicObj.p2.isPlayerSenior == true)
        {
            cardsLogicObj.p2.tricks_won++;
            cardsLogicObj.p2.score=cardsLogicObj.p2.tricks_won;
            if(SaveForNextHand.mood==3)
            {
                cardsLogicObj.p2.score=cardsLogicObj.p2.tricks_won;
               cardsLogicObj.p4.score=cardsLogicObj.p2.tricks_won;
               cardsLogicObj.p4.tricks_won=cardsLogicObj.p2.tricks_won;
            
            }
        }
        else if (cardsLogicObj.p3.isPlayerSenior == true)
        {
            cardsLogicObj.p3.tricks_won++;
            cardsLogicObj.p3.score=cardsLogicObj.p3.tricks_won;
            if(SaveForNextHand.mood==3)
              {
               cardsLogicObj.p1.tricks_won++;
               cardsLogicObj.p1.score=cardsLogicObj.p1.tricks_won;
               cardsLogicObj.p3.score=cardsLogicObj.p1.tricks_won;
               cardsLogicObj.p3.tricks_won=cardsLogicObj.p1.tricks_won;
               
              }
        }
        else
        {
            cardsLogicObj.p4.tricks_won++;
            cardsLogicObj.p4.score=cardsLogicObj.p4.tricks_won;
            if(SaveForNextHand.mood==3)

          {
               cardsLogicObj.p2.tricks_won++;
               cardsLogicObj.p2.score=cardsLogicObj.p2.tricks_won;
               cardsLogicObj.p4.score=cardsLogicObj.p2.tricks_won;
               cardsLogicObj.p4.tricks_won=cardsLogicObj.p2.tricks_won;
               
          }
        }
    }
    /// <summary>
    /// Plays the card sound and raises the newest Tabletop child, which must be the card just
    /// reparented there, to sorting order 24 plus myTurnTempForLayerSetting, so each card of a
    /// trick draws over the ones before it. Values outside 1 to 4 leave the order unchanged, and
    /// Tabletop must have at least one child.
    /// </summary>
    public void SetLayerofCard()
    {
        camera.GetComponent<AudioSource>().PlayOneShot(card_sound);
    if (myTurnTempForLayerSetting == 1)
     {
            Transform tableNames7 = GameObject.Find("Tabletop").transform;
            Transform layer_card = tableNames7.GetChild(tableNames7.childCount - 1);
            layer_card.GetComponent<SpriteRenderer>().sortingOrder = 25;

    }
    else if(myTurnTempForLayerSetting == 2)
    {
            Transform tableNames7 = GameObject.Find("Tabletop").transform;
            Transform layer_card = tableNames7.GetChild(tableNames7.childCount - 1);
            layer_card.GetComponent<SpriteRenderer>().sortingOrder = 26;
    }
    else if(myTurnTempForLayerSetting == 3)
    {
            Transform tableNames7 = GameObject.Find("Tabletop").transform;
            Transform layer_card = tableNames7.GetChild(tableNames7.childCount - 1);
            layer_card.GetComponent<SpriteRenderer>().sortingOrder =27;
    }
    else if(myTurnTempForLayerSetting == 4)
    {
            Transform tableNames7 = GameObject.Find("Tabletop").transform;
            Transform layer_card = tableNames7.GetChild(tableNames7.childCount - 1);
            layer_card.GetComponent<SpriteRenderer>().sortingOrder = 28;
    }
}
    /// <summary>
    /// Runs after every card is placed. StartCoroutine executes it at once up to its first yield,
    /// so when SetCardAtPosition returns myTurn is already raised and, on a fourth card, the trick
    /// is already scored. On the fourth card it shows trick counts, waits 1.5 s, sweeps the four
    /// cards toward the winner and gives that player the lead. After the first three cards it
    /// passes the turn to the next code in the cycle 1, 2, 3, 4.
    /// </summary>
    IEnumerator SetCardAtPosition1()
    {
        myTurn++;
        if (myTurn == 4)
        {
            // Mood 1 shows every seat as tricks won : bid. Other moods show the bid only beside
            // the seat named by BiggestGreater, and plain trick counts for the rest.
            if (SaveForNextHand.mood == 1)
            {
                CalculateScore();
                tricks_count[0].text= cardsLogicObj.p1.tricks_won+" : "+cardsLogicObj.player1Bid;
                tricks_count[1].text= cardsLogicObj.p2.tricks_won+" : "+cardsLogicObj.player2Bid;
                tricks_count[2].text= cardsLogicObj.p3.tricks_won+" : "+cardsLogicObj.player3Bid;
                tricks_count[3].text= cardsLogicObj.p4.tricks_won+" : "+cardsLogicObj.player4Bid;
            }
            else
            {
                CalculateScoreforAuction();
                
                if(cardsLogicObj.BiggestGreater==1)
                {
                    tricks_count[0].text = cardsLogicObj.p1.tricks_won + " : " + cardsLogicObj.player1Bid;
                    tricks_count[1].text = cardsLogicObj.p2.tricks_won+"";
                    tricks_count[2].text = cardsLogicObj.p3.tricks_won+"";
                    tricks_count[3].text = cardsLogicObj.p4.tricks_won+"";
                }
                else if(cardsLogicObj.BiggestGreater==2)
                {
                     tricks_count[0].text = cardsLogicObj.p1.tricks_won+"";
                    tricks_count[1].text = cardsLogicObj.p2.tricks_won + " : " + cardsLogicObj.player2Bid;
                    tricks_count[2].text = cardsLogicObj.p3.tricks_won+"";
                    tricks_count[3].text = cardsLogicObj.p4.tricks_won+"";
                    if(SaveForNextHand.mood==3 && cardsLogicObj.showCardsforplayer==4)
                    tricks_count[1].text = cardsLogicObj.p2.tricks_won + " : " + cardsLogicObj.player2Bid;

                }
                else if(cardsLogicObj.BiggestGreater==3)
                {
                    tricks_count[0].text = cardsLogicObj.p1.tricks_won+"";
                    tricks_count[1].text = cardsLogicObj.p2.tricks_won+"";
                    tricks_count[2].text = cardsLogicObj.p3.tricks_won+" : "+cardsLogicObj.player3Bid;
                    tricks_count[3].text = cardsLogicObj.p4.tricks_won+"";
                     if(SaveForNextHand.mood==3 && cardsLogicObj.showCardsforplayer==3)
                    tricks_count[0].text = cardsLogicObj.p3.tricks_won + " : " + cardsLogicObj.player3Bid;

                }
                else
                {
                    tricks_count[0].text = cardsLogicObj.p1.tricks_won+"";
                    tricks_count[1].text = cardsLogicObj.p2.tricks_won + "";
                    tricks_count[2].text = cardsLogicObj.p3.tricks_won + "";
                    tricks_count[3].text = cardsLogicObj.p4.tricks_won + " : " + cardsLogicObj.player4Bid;
                    if(SaveForNextHand.mood==3 && cardsLogicObj.showCardsforplayer==2)
                    tricks_count[3].text = cardsLogicObj.p4.tricks_won + " : " + cardsLogicObj.player4Bid;


                }
            }
            //freezing position for some time
            float time = 0.0f;

            // Counts scaled frame time, so the pause stretches while timeScale is 0 and the four
            // cards stay visible for 1.5 s of play time.
            while (time <= (1.5f))
            {
                time += Time.deltaTime;
                yield return null;
            }
            if (time >= 1.5f)
            {
                myTurn = 0;
                // The winner leads the next trick. Turn codes map to seats as Update dispatches
                // them: startPlayer 2 runs p4, 3 runs p3, 4 runs p2 and 1 waits for the human. The
                // four newest Tabletop children, this trick's cards, slide toward the winner's
                // side over CardsLogic.tableTopCardAnimationTime.
                if (cardsLogicObj.p4.isPlayerSenior == true)
                {
                    Transform tableNames4 = GameObject.Find("Tabletop").transform;
                    for (int i = 1; i < 5; i++)
                    {
                        Transform cardFat = tableNames4.GetChild(tableNames4.childCount - i);
                        cardFat.transform.DOLocalMove(new Vector2(15.6f, 2.78396f), CardsLogic.tableTopCardAnimationTime);
                    }
                    flag = true;
                    CardsLogic.startPlayer = 2;
                    CardsLogic.player1CardsOn = true;

                }
                else if (cardsLogicObj.p3.isPlayerSenior == true)
                {
                    // In mood 3 with showCardsforplayer 3 the human plays p3's hand, so that
                    // hand's allowed leading cards are set up here.
                    if (SaveForNextHand.mood == 3)
                    {
                        if (cardsLogicObj.showCardsforplayer == 3)
                            EnableCardforFirstTurnforPlayer3();
                    }
                    Transform tableNames1 = GameObject.Find("Tabletop").transform;
                    for (int i = 1; i < 5; i++)
                    {
                        

                        Transform cardFat = tableNames1.GetChild(tableNames1.childCount - i);
                        cardFat.transform.DOLocalMove(new Vector2(0.8938737f, 24.1f), CardsLogic.tableTopCardAnimationTime);
                    }
                    flag = true;
                    CardsLogic.startPlayer = 3;
                    CardsLogic.player1CardsOn = true;

                }
                else if (cardsLogicObj.p2.isPlayerSenior == true)
                {
                    Transform tableNames2 = GameObject.Find("Tabletop").transform;
                    for (int i = 1; i < 5; i++)
                    {
                        Transform cardFat = tableNames2.GetChild(tableNames2.childCount - i);
                        cardFat.transform.DOLocalMove(new Vector2(-13.7f, 2.78396f), CardsLogic.tableTopCardAnimationTime);
                    }
                    flag = true;
                    CardsLogic.startPlayer = 4;
                    CardsLogic.player1CardsOn = true;

                }
                else
                {
                    // The human won, so their lead restrictions are set before the turn passes to
                    // them.
                    EnableCardforFirstTurn();
                    Transform tableNames3 = GameObject.Find("Tabletop").transform;
                    for (int i = 1; i < 5; i++)
                    {
                        Transform cardFat = tableNames3.GetChild(tableNames3.childCount - i);
                        cardFat.transform.DOLocalMove(new Vector2(0.88f,-16.73f), CardsLogic.tableTopCardAnimationTime);
                    }
                    flag = true;
                    CardsLogic.player1CardsOn = false;
                    CardsLogic.startPlayer = 1;


                }

                // index -2 means no card is chosen until a seat picks again. The list must be
                // emptied so that index 0 is the next trick's lead.
                total_trick_count++;
                index = -2;
                table_thrown_cards_list.Clear(); //clear the sortest vector

            }
            // Checked only on a fourth card, so final scoring runs once, right after the
            // thirteenth trick is swept.
            if (total_trick_count == 13)
            {
                CalculateFinalScore();
            }

        }
        else if (myTurn >= 1 && myTurn <= 3)
        {
            if (CardsLogic.startPlayer == 4)
            {
                player1(cardsLogicObj.p1);
                CardsLogic.startPlayer = 1;
                CardsLogic.player1CardsOn = false;
            }
            else if (CardsLogic.startPlayer == 2)
            {
                if (SaveForNextHand.mood == 3)
                {
                    if (cardsLogicObj.showCardsforplayer == 3)
                        player1(cardsLogicObj.p3);
                }
                CardsLogic.startPlayer = 3;
                CardsLogic.player1CardsOn = true;
            }
            else if (CardsLogic.startPlayer == 3)
            {
                CardsLogic.startPlayer = 4;
                CardsLogic.player1CardsOn = true;
            }
            else
            {
                CardsLogic.startPlayer = 2;
                CardsLogic.player1CardsOn = true;
            }
            flag = true;
        }
    }
    /// <summary>
    /// Hides the four newest Tabletop children, the cards of the last trick; Tabletop must hold at
    /// least four.
    /// </summary>
    public void disableCards()
    {
        Transform tableNames5 = GameObject.Find("Tabletop").transform;
        for (int i = 0; i < 4; i++)
        {
            Transform cardFat = tableNames5.GetChild(tableNames5.childCount - i - 1);
            cardFat.gameObject.SetActive(false);

        }
    }
    /// <summary>
    /// Settles the hand after the thirteenth trick. It adjusts each seat's score for its bid, adds
    /// the results to the running totals on the NeverDestroy object, updates stats and coins, and
    /// shows the end panel with either next-hand or play-again controls. SaveForNextHand.mood picks
    /// the rules: 1 uses tens and a 50-point zero bid, 2 scores each seat alone by tricks, 3 scores
    /// p1 with p3 and p2 with p4 as teams.
    /// </summary>
    private void CalculateFinalScore()
    {
        if (SaveForNextHand.mood == 1)
        {
            Debug.Log("----- p1 = " + cardsLogicObj.p1.tricks_won);
            Debug.Log("----- p2 = " + cardsLogicObj.p2.tricks_won);
            Debug.Log("----- p3 = " + cardsLogicObj.p3.tricks_won);
            Debug.Log("----- p4 = " + cardsLogicObj.p4.tricks_won);
            // A positive bid that falls short scores ten times the bid, negative. A bid that is
            // met keeps the score built up trick by trick.
            if (cardsLogicObj.player1Bid > 0)
            {
                if (cardsLogicObj.p1.tricks_won < cardsLogicObj.player1Bid)
                {
                    cardsLogicObj.p1.score = cardsLogicObj.player1Bid * -10;
                }

            }
            else if (cardsLogicObj.player1Bid == 0 && cardsLogicObj.p1.tricks_won == 0)
            {
                cardsLogicObj.p1.score = 50;

            }
            else if (cardsLogicObj.player1Bid == 0 && cardsLogicObj.p1.tricks_won > 0)
            {
                cardsLogicObj.p1.score = -50;

            }

            if (cardsLogicObj.player2Bid > 0)
            {
                if (cardsLogicObj.p2.tricks_won < cardsLogicObj.player2Bid)
                {
                    cardsLogicObj.p2.score = cardsLogicObj.player2Bid * -10;
                }

            }
            else if (cardsLogicObj.player2Bid == 0 && cardsLogicObj.p2.tricks_won == 0)
            {
                cardsLogicObj.p2.score = 50;

            }
            else if (cardsLogicObj.player2Bid == 0 && cardsLogicObj.p2.tricks_won > 0)
            {
                cardsLogicObj.p2.score = -50;

            }

            if (cardsLogicObj.player3Bid > 0)
            {
                if (cardsLogicObj.p3.tricks_won < cardsLogicObj.player3Bid)
                {
                    cardsLogicObj.p3.score = cardsLogicObj.player3Bid * -10;
                }

            }
            else if (cardsLogicObj.player3Bid == 0 && cardsLogicObj.p3.tricks_won == 0)
            {
                cardsLogicObj.p3.score = 50;

            }
            else if (cardsLogicObj.player3Bid == 0 && cardsLogicObj.p3.tricks_won > 0)
            {
                cardsLogicObj.p3.score = -50;

            }

            if (cardsLogicObj.player4Bid > 0)
            {
                if (cardsLogicObj.p4.tricks_won < cardsLogicObj.player4Bid)
                {
                    cardsLogicObj.p4.score = cardsLogicObj.player4Bid * -10;
                }

            }
            else if (cardsLogicObj.player4Bid == 0 && cardsLogicObj.p4.tricks_won == 0)
            {
                cardsLogicObj.p4.score = 50;

            }
            else if (cardsLogicObj.player4Bid == 0 && cardsLogicObj.p4.tricks_won > 0)
            {
                cardsLogicObj.p4.score = -50;

            }
        }
        else
        {       
            if (cardsLogicObj.player1Bid == 0 && cardsLogicObj.p1.tricks_won == 0)
            {
                cardsLogicObj.p1.score = 0;
            }
            else if(SaveForNextHand.mood==3)
            {             
                if(cardsLogicObj.player1Bid>cardsLogicObj.player3Bid)
                {
                 if(cardsLogicObj.p1.tricks_won<cardsLogicObj.player1Bid)
                 {
                     cardsLogicObj.p1.score = cardsLogicObj.player1Bid * -1;
                     cardsLogicObj.p3.score=cardsLogicObj.player1Bid * -1;
                     

                 }
                 else
                 { 
                     cardsLogicObj.p1.score=cardsLogicObj.p1.tricks_won;
                    cardsLogicObj.p3.score=cardsLogicObj.p1.tricks_won;

                 }

                }

            }
            else
            {
                 if (cardsLogicObj.p1.tricks_won < cardsLogicObj.player1Bid)
                {
                    cardsLogicObj.p1.score = cardsLogicObj.player1Bid * -1;
                }
                else
                {
                    cardsLogicObj.p1.score=cardsLogicObj.p1.tricks_won;
                }
            }

            if (cardsLogicObj.player2Bid == 0 && cardsLogicObj.p2.tricks_won == 0)
            {
                cardsLogicObj.p2.score = 0;
            }
           else if(SaveForNextHand.mood==3)
            {
                  if(cardsLogicObj.player2Bid >cardsLogicObj.player4Bid)
                  {
                      if(cardsLogicObj.p2.tricks_won<cardsLogicObj.player2Bid)
                      {
                          cardsLogicObj.p2.score = cardsLogicObj.player2Bid * -1;
                            cardsLogicObj.p4.score=cardsLogicObj.player2Bid * -1;
                      }
                      else
                      {
                           cardsLogicObj.p2.score=cardsLogicObj.p2.tricks_won;
                           cardsLogicObj.p4.score=cardsLogicObj.p2.tricks_won;
                      }

                  }
            }
            else
            {
                if (cardsLogicObj.p2.tricks_won < cardsLogicObj.player2Bid)
                {
                    cardsLogicObj.p2.score = cardsLogicObj.player2Bid * -1;
                }
                else
                {
                    cardsLogicObj.p2.score=cardsLogicObj.p2.tricks_won;
                }
            }

            if (cardsLogicObj.player3Bid == 0 && cardsLogicObj.p3.tricks_won == 0)
            {
                cardsLogicObj.p3.score = 0;
            }
             else if(SaveForNextHand.mood==3)
            {
                  if(cardsLogicObj.player3Bid>cardsLogicObj.player1Bid)
                  {
                      if (cardsLogicObj.p3.tricks_won < cardsLogicObj.player3Bid)
                    {
                        cardsLogicObj.p1.score = cardsLogicObj.player3Bid * -1;
                        cardsLogicObj.p3.score=cardsLogicObj.player3Bid * -1;
                    }
                    else
                    {
                        cardsLogicObj.p1.score=cardsLogicObj.p3.tricks_won;
                        cardsLogicObj.p3.score=cardsLogicObj.p3.tricks_won;
                    }

                  }

            }
            else
            {
                 if (cardsLogicObj.p3.tricks_won < cardsLogicObj.player3Bid)
                {
                    cardsLogicObj.p3.score = cardsLogicObj.player3Bid * -1;
                }
                else
                {
                     cardsLogicObj.p3.score=cardsLogicObj.p3.tricks_won;
                }
            }


            if (cardsLogicObj.player4Bid == 0 && cardsLogicObj.p4.tricks_won == 0)
            {
                cardsLogicObj.p4.score = 0;
            }
             else if(SaveForNextHand.mood==3)
            {
                  if(cardsLogicObj.player4Bid>cardsLogicObj.player2Bid)
                  {
                      if(cardsLogicObj.p4.tricks_won<cardsLogicObj.player4Bid)
                      {
                          cardsLogicObj.p4.score = cardsLogicObj.player4Bid * -1;
                           cardsLogicObj.p2.score=cardsLogicObj.player4Bid * -1;

                      }
                      else
                      {
                        cardsLogicObj.p4.score = cardsLogicObj.p4.tricks_won;
                        cardsLogicObj.p2.score=cardsLogicObj.p4.tricks_won;

                      }

                  }

            }
            else
            {
                if (cardsLogicObj.p4.tricks_won < cardsLogicObj.player4Bid)
                {
                    cardsLogicObj.p4.score = cardsLogicObj.player4Bid * -1;
                }
                else
                {
                    cardsLogicObj.p4.score=cardsLogicObj.p4.tricks_won;
                }

            }


            // Seats that bid zero and took nothing score the negative of greaterNo(), which
            // returns the lowest of the four current scores. With other scores -6, 4 and 3, p1's 0
            // becomes 6. Seats are handled in order, so a score already set for an earlier seat is
            // included when a later one is computed.
            if (cardsLogicObj.player1Bid == 0 && cardsLogicObj.p1.tricks_won == 0)
            {
                cardsLogicObj.p1.score = greaterNo() * -1;
                Debug.Log("greaterNo p1= "+greaterNo());
                if(SaveForNextHand.mood==3)
                {
                    cardsLogicObj.p3.score=cardsLogicObj.p1.score;

                }
               
            }
            if (cardsLogicObj.player2Bid == 0 && cardsLogicObj.p2.tricks_won == 0)
            {
                cardsLogicObj.p2.score =  greaterNo() * -1;
                Debug.Log("greaterNo p2= "+greaterNo());
            }
            if (cardsLogicObj.player3Bid == 0 && cardsLogicObj.p3.tricks_won == 0)
            {
                cardsLogicObj.p3.score =  greaterNo() * -1;
                Debug.Log("greaterNo p3= "+greaterNo());
            }
            if (cardsLogicObj.player4Bid == 0 && cardsLogicObj.p4.tricks_won == 0)
            {
                cardsLogicObj.p4.score =  greaterNo() * -1;
                Debug.Log("greaterNo p4 = "+greaterNo());
            }
            else if (cardsLogicObj.player4Bid > 0 && cardsLogicObj.p4.tricks_won > 0)
            {

                // In mood 3 p2 takes p4's score when p4 bid and took at least one trick, keeping
                // the pair equal.
                if(SaveForNextHand.mood==3)
                {
                    cardsLogicObj.p2.score=cardsLogicObj.p4.score;

                }
                
            }




        }
        // The same object Start stored in saveObj; it keeps running totals and the hand counter
        // between hands.
        SaveForNextHand obj = GameObject.Find("NeverDestroy").GetComponent<SaveForNextHand>();
           
        if (SaveForNextHand.mood != 3)
        {
            obj.Player1Score = obj.Player1Score + (cardsLogicObj.p1.score);
            obj.Player2Score = obj.Player2Score + (cardsLogicObj.p2.score);
            obj.Player3Score = obj.Player3Score + (cardsLogicObj.p3.score);
            obj.Player4Score = obj.Player4Score + (cardsLogicObj.p4.score);
        }
        else
        {
            // Mood 3 only: any score below 2 becomes minus the highest of the four bids, from
            // greaterNoBid. With a top bid of 9, a score of 1 becomes -9.
            if (cardsLogicObj.p1.score < 2)
            {
                cardsLogicObj.p1.score = greaterNoBid() * -1;
            }
            if (cardsLogicObj.p2.score < 2)
            {
                cardsLogicObj.p2.score = greaterNoBid() * -1;
            }
            if (cardsLogicObj.p3.score < 2)
            {
                cardsLogicObj.p3.score = greaterNoBid() * -1;
            }
            if (cardsLogicObj.p4.score < 2)
            {
                cardsLogicObj.p4.score = greaterNoBid() * -1;
            }
            obj.Player1Score = obj.Player1Score + (cardsLogicObj.p1.score);
            obj.Player2Score = obj.Player2Score + (cardsLogicObj.p2.score);
            obj.Player3Score = obj.Player3Score + (cardsLogicObj.p3.score);
            obj.Player4Score = obj.Player4Score + (cardsLogicObj.p4.score);
        }
        // Hand counter read before it may be reset below; compared with
        // SaveForNextHand.handsOfGames to decide whether the match is over.
        int n = obj.i;
        if (SaveForNextHand.mood != 3)
        {
            cardsLogicObj.scores[0].text = obj.Player1Score.ToString();
            cardsLogicObj.scores[1].text = obj.Player2Score.ToString();
            cardsLogicObj.scores[2].text = obj.Player3Score.ToString();
            cardsLogicObj.scores[3].text = obj.Player4Score.ToString();
            // Seat names come from PlayerPrefs with a built-in default, since GetString returns an
            // empty string for a missing key.
            if (PlayerPrefs.GetString("PlayerName") == string.Empty)
                cardsLogicObj.scores[4].text = "   Siz";
            else
                cardsLogicObj.scores[4].text = "   " + PlayerPrefs.GetString("PlayerName");
            if (PlayerPrefs.GetString("PlayerName1") == string.Empty)
                cardsLogicObj.scores[5].text = "   Can";
            else
                cardsLogicObj.scores[5].text = "   " + PlayerPrefs.GetString("PlayerName1");
            if (PlayerPrefs.GetString("PlayerName2") == string.Empty)
                cardsLogicObj.scores[6].text = "   Ali";
            else
                cardsLogicObj.scores[6].text = "   " + PlayerPrefs.GetString("PlayerName2");
            if (PlayerPrefs.GetString("PlayerName3") == string.Empty)
                cardsLogicObj.scores[7].text = "   Ece";
            else
                cardsLogicObj.scores[7].text = "   " + PlayerPrefs.GetString("PlayerName3");
        }
        else
        {
            cardsLogicObj.scoresPair[0].text = "   Team 1:         " + obj.Player1Score;
            cardsLogicObj.scoresPair[1].text = "   Team 2:         " + obj.Player2Score;

        }


        // Every hand counts as a game. The human counts as winning when Player1Score is at least
        // each other total, so ties count as wins.
        PlayerPrefs.SetInt("TotalGames", (PlayerPrefs.GetInt("TotalGames")) + 1);
        if (obj.Player1Score >= obj.Player2Score && obj.Player1Score >= obj.Player3Score && obj.Player1Score >= obj.Player4Score)
        {
            PlayerPrefs.SetInt("WinGames", (PlayerPrefs.GetInt("WinGames")) + 1);
            Debug.Log("winGames " + PlayerPrefs.GetInt("WinGames"));
            saveStats(true);
        }
        else
        {
            PlayerPrefs.SetInt("WinGames", (PlayerPrefs.GetInt("WinGames")));
            saveStats(false);

        }
        float temp_AveragePercentage = (((float)(PlayerPrefs.GetInt("WinGames")) / (float)(PlayerPrefs.GetInt("TotalGames"))) * 100);


        // Match end: a positive human total is added to coins, as is in mood 1 and times 10 in
        // other moods, both in memory and in PlayerPrefs. The totals and counters then reset and
        // the play-again controls appear; otherwise the next-hand controls appear.
        if (n >= SaveForNextHand.handsOfGames)
        {
            if (SaveForNextHand.mood == 1)
            {
                if (obj.Player1Score > 0)
                {
                    GlobleVariables.Instance.Coins = GlobleVariables.Instance.Coins + (obj.Player1Score);
                    PlayerPrefs.SetInt("Coins", (PlayerPrefs.GetInt("Coins") + (obj.Player1Score)));
                    Debug.Log(" _______________coins = " + PlayerPrefs.GetInt("Coins"));
                }
            }
            else
            {
                if (obj.Player1Score > 0)
                {
                    GlobleVariables.Instance.Coins = GlobleVariables.Instance.Coins + (obj.Player1Score*10);
                    PlayerPrefs.SetInt("Coins", (PlayerPrefs.GetInt("Coins") + (obj.Player1Score*10)));
                    Debug.Log(" _______________coins = " + PlayerPrefs.GetInt("Coins"));
                }
            }
            SaveForNextHand.handsOfGames = 0;
            obj.i = 0;
            obj.Player1Score = 0;
            obj.Player2Score = 0;
            obj.Player3Score = 0;
            obj.Player4Score = 0;
            // The single-seat and team versions of the controls are switched on together.
            cardsLogicObj.PlayAgainObj.SetActive(true);
            cardsLogicObj.PlayAgainObjPair.SetActive(true);
        }
        else
        {
            cardsLogicObj.nextHandObj.SetActive(true);
            cardsLogicObj.nextHandObjPair.SetActive(true);
            CardsLogic.NoOfHands = false;
        }
        if (SaveForNextHand.mood != 3)
        {
            // Remembered so LoadIt can hide whichever end panel was shown.
            gameendpanel=cardsLogicObj.GameEnd;
            cardsLogicObj.GameEnd.SetActive(true);
            if (SaveForNextHand.mood == 1)
            {
                // Bonus of 20 coins, added in memory only, when the human met a bid strictly
                // higher than every other seat's bid; mood 1 needs a bid above 0 and mood 2 a bid
                // above 4. handsNonInteractable is called with 2 and a plus sign at the same time.
                if (cardsLogicObj.player1Bid > 0)
                {
                    Debug.Log("statred player = " + obj.i);
                    if (cardsLogicObj.p1.tricks_won >= cardsLogicObj.player1Bid && cardsLogicObj.player1Bid > cardsLogicObj.player2Bid && cardsLogicObj.player1Bid > cardsLogicObj.player3Bid && cardsLogicObj.player1Bid > cardsLogicObj.player4Bid)
                    {
                        cardsLogicObj.handsNonInteractable(2, ("" + "+"));
                        GlobleVariables.Instance.Coins= GlobleVariables.Instance.Coins + 20;
                        
                    }

                }
            }
            else if (SaveForNextHand.mood == 2)
            {
                if (cardsLogicObj.player1Bid > 4)
                {
                    Debug.Log("statred player = " + obj.i);
                    if (cardsLogicObj.p1.tricks_won >= cardsLogicObj.player1Bid && cardsLogicObj.player1Bid > cardsLogicObj.player2Bid && cardsLogicObj.player1Bid > cardsLogicObj.player3Bid && cardsLogicObj.player1Bid > cardsLogicObj.player4Bid)
                    {
                        cardsLogicObj.handsNonInteractable(2, ("" + "+"));
                        GlobleVariables.Instance.Coins = GlobleVariables.Instance.Coins + 20;
                     }

                }
            }

        }
        else
        {
            gameendpanel=cardsLogicObj.GameEndPair;
            cardsLogicObj.GameEndPair.SetActive(true);
            // Mood 3 bonus: a bid above 7, met, and strictly higher than p2's bid.
            if (SaveForNextHand.mood == 3)
            {
                if (cardsLogicObj.player1Bid > 7)
                {
                    if (cardsLogicObj.p1.tricks_won >= cardsLogicObj.player1Bid && cardsLogicObj.player1Bid > cardsLogicObj.player2Bid )
                    {
                        cardsLogicObj.handsNonInteractable(2, "" + "+");
                        GlobleVariables.Instance.Coins = GlobleVariables.Instance.Coins + 20;
                       
                    }

                }
            }
        }
        // The interstitial is requested after every hand, not only at match end.
        Googlemobileadsmanager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// Lets the level-complete panel show for 2 s, switches its animator from panelIn to panelOut,
    /// waits 1 s more and loads the next hand through SaveForNextHand.Load. WaitForSeconds uses
    /// scaled time, so a timeScale of 0 holds it.
    /// </summary>
    IEnumerator OutPanelAnimation(Animator panel_anim)
    {
        yield return new WaitForSeconds(2.0f);
        panel_anim.SetBool("panelIn", false);
        panel_anim.SetBool("panelOut", true);
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("NeverDestroy").GetComponent<SaveForNextHand>().Load(SaveForNextHand.mood);
    }
    /// <summary>
    /// Grants at most one level per call up to level 7, with coin thresholds 100, 500, 1000, 2000,
    /// 3500, 7000 and 7000 for levels 1 to 7. When a level is granted the panel animation plays and
    /// OutPanelAnimation loads the next hand; otherwise the next hand loads at once.
    /// </summary>
    public void CheckForLevelCompletion()
    {
         
        Debug.Log("rechedlevelnumber = "+LevelGridScript.rechedLevelNumber);
           Debug.Log("coins = "+GlobleVariables.Instance.Coins);
        // A reached level above 6 switches from the fixed thresholds to tiles made per 5000 coins.
        if(LevelGridScript.rechedLevelNumber>6)
        {
            // One level for every 5000 coins over 7000, less the levels past 7 already reached.
            // The division is done in int, so the result is truncated. For example, 17500 coins at
            // level 7 gives (17500 - 7000) / 5000 = 2 levels, and at level 8 gives 1.
            int numberOfLevelsToBeMade=GlobleVariables.Instance.Coins-7000-(LevelGridScript.rechedLevelNumber-7)*5000;
            float numb_float=numberOfLevelsToBeMade/5000;
            int n=(int)numb_float;
            Debug.Log("n = "+n);
            if(n>=1)
            {
                            GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                            Debug.Log("level completed ");
                            if (animPanel != null)
                            {
                                Animator anim = animPanel.GetComponent<Animator>();
                                if (anim != null)
                                {
                                    anim.SetBool("panelOut", false);
                                    anim.SetBool("panelIn", true);
                                    StartCoroutine(OutPanelAnimation(anim));
                                }
                            }
                           
                        // Each new level becomes a tile under the level grid with the next number
                        // and a coin target of 7000 + number × 5000, so from level 7 the first
                        // tile is level 8 with a target of 47000.
                        for(int i=0;i<n;i++)
                        {
                            GameObject inst=Instantiate(prefabObject);
                            Level levelObject=inst.GetComponent<Level>();
                            levelObject.LevelNumber= LevelGridScript.rechedLevelNumber+1;
                            LevelGridScript.lastLevelNumber=levelObject.LevelNumber;
                            levelObject.NoOfCoinsToComplete=7000+(LevelGridScript.rechedLevelNumber+1)*(5000);
                            inst.transform.SetParent(levelGridObj.gridObject.transform);
                            LevelGridScript.rechedLevelNumber=LevelGridScript.rechedLevelNumber+1;
                        }
                        // Shows the number of the last tile made.
                        LevelNumberText.text = "level " + LevelGridScript.lastLevelNumber;

                       

                               

            }
            else
            {
                // No new level: the next hand loads at once.
                GameObject.Find("NeverDestroy").GetComponent<SaveForNextHand>().Load(SaveForNextHand.mood);
            }



           

        }
        else
        {
        Debug.Log("rechedLevelNumber= "+LevelGridScript.rechedLevelNumber);
        // Levels up to 7 are checked one step at a time, so a large coin balance still gives only
        // one level per hand.
        if(LevelGridScript.rechedLevelNumber==0 && GlobleVariables.Instance.Coins>=100)
        {
            LevelGridScript.rechedLevelNumber =1;
                        GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                        Debug.Log("level completed ");
                        if(LevelNumberText!=null)
                        {
                        LevelNumberText.text= "level "+1;
                        }
                        if (animPanel != null)
                        {
                            Animator anim = animPanel.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.SetBool("panelOut", false);
                                anim.SetBool("panelIn", true);
                                StartCoroutine(OutPanelAnimation(anim));
                            }
                        }
            

        }
        else if(LevelGridScript.rechedLevelNumber==1 && GlobleVariables.Instance.Coins>=500)
        {
             LevelGridScript.rechedLevelNumber=2;
                        GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                        Debug.Log("level completed ");
                        LevelNumberText.text= "level "+2;
                        if (animPanel != null)
                        {
                            Animator anim = animPanel.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.SetBool("panelOut", false);
                                anim.SetBool("panelIn", true);
                                StartCoroutine(OutPanelAnimation(anim));
                            }
                        }
           
        }
        else if(LevelGridScript.rechedLevelNumber==2 && GlobleVariables.Instance.Coins>=1000)
        {
               LevelGridScript.rechedLevelNumber=3;
                        GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                        Debug.Log("level completed ");
                        LevelNumberText.text= "level "+3;
                        if (animPanel != null)
                        {
                            Animator anim = animPanel.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.SetBool("panelOut", false);
                                anim.SetBool("panelIn", true);
                                StartCoroutine(OutPanelAnimation(anim));
                            }
                        }
        }
        else if(LevelGridScript.rechedLevelNumber==3 && GlobleVariables.Instance.Coins>=2000)
        {
               LevelGridScript.rechedLevelNumber=4;
                        GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                        Debug.Log("level completed ");
                        LevelNumberText.text= "level "+4;
                        if (animPanel != null)
                        {
                            Animator anim = animPanel.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.SetBool("panelOut", false);
                                anim.SetBool("panelIn", true);
                                StartCoroutine(OutPanelAnimation(anim));
                            }
                        }
        }
        else if(LevelGridScript.rechedLevelNumber==4 && GlobleVariables.Instance.Coins>=3500)
        {
              LevelGridScript.rechedLevelNumber=5;
                        GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                        Debug.Log("level completed ");
                        LevelNumberText.text= "level "+5;
                        if (animPanel != null)
                        {
                            Animator anim = animPanel.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.SetBool("panelOut", false);
                                anim.SetBool("panelIn", true);
                                StartCoroutine(OutPanelAnimation(anim));
                            }
                        }
           
        }
        else if(LevelGridScript.rechedLevelNumber==5 && GlobleVariables.Instance.Coins>=7000)
        {
              LevelGridScript.rechedLevelNumber=6;
                        GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                        Debug.Log("level completed ");
                        LevelNumberText.text= "level "+6;
                        if (animPanel != null)
                        {
                            Animator anim = animPanel.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.SetBool("panelOut", false);
                                anim.SetBool("panelIn", true);
                                StartCoroutine(OutPanelAnimation(anim));
                            }
                        }
          
        }
         else if(LevelGridScript.rechedLevelNumber==6 && GlobleVariables.Instance.Coins>=7000)
        {
              LevelGridScript.rechedLevelNumber=7;
                        GameObject animPanel = GameObject.Find("LevelCompleteAnimation");
                        Debug.Log("level completed ");
                        LevelNumberText.text= "level "+7;
                        if (animPanel != null)
                        {
                            Animator anim = animPanel.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.SetBool("panelOut", false);
                                anim.SetBool("panelIn", true);
                                StartCoroutine(OutPanelAnimation(anim));
                            }
                        }
           
        }
        

        else
        {
            // No threshold met: the next hand loads at once.
            GameObject.Find("NeverDestroy").GetComponent<SaveForNextHand>().Load(SaveForNextHand.mood);
        }
        }
       
    }
    /// <summary>
    /// Leaves the end panel: clears bidding state, runs the level check, which loads the next hand
    /// now or after the level animation, and hides the panel stored by CalculateFinalScore, which
    /// must have run first.
    /// </summary>
    public void LoadIt()
    {
     
         cardsLogicObj.isPassTextPlaced=false;
                   cardsLogicObj.bidNo=0;
       CheckForLevelCompletion();
       
        gameendpanel.SetActive(false);
    }
    /// <summary>
    /// End panel shown by the last CalculateFinalScore call.
    /// </summary>
    private GameObject gameendpanel;
    /// <summary>
    /// Returns the lowest of the four current scores.
    /// </summary>
    int greaterNo()
    {
        int tempNumber = (cardsLogicObj.p1.score);
        if (tempNumber > cardsLogicObj.p2.score)
        {
            tempNumber = cardsLogicObj.p2.score;
        }
        if (tempNumber > cardsLogicObj.p3.score)
        {
            tempNumber = cardsLogicObj.p3.score;
        }
        if (tempNumber > cardsLogicObj.p4.score)
        {
            tempNumber = cardsLogicObj.p4.score;
        }
        return tempNumber;
    }
    /// <summary>
    /// Returns the highest of the four bids.
    /// </summary>
    int greaterNoBid()
    {
        int max = cardsLogicObj.player1Bid;
        if (max < cardsLogicObj.player2Bid)
        {
            max = cardsLogicObj.player2Bid;
        }
        if (max < cardsLogicObj.player3Bid)
        {
            max = cardsLogicObj.player3Bid;
        }
        if (max < cardsLogicObj.player4Bid)
        {
            max = cardsLogicObj.player4Bid;
        }
        return max;
    }
    /// <summary>
    /// Called by each computer seat after placing its card, so the turn and trick bookkeeping in
    /// SetCardAtPosition1 runs.
    /// </summary>
    public void SetCardAtPosition()
    {
        StopCoroutine("SetCardAtPosition1");
  
        StartCoroutine(SetCardAtPosition1());
    }
    /// <summary>
    /// Drives the computer seats while CardsLogic.tempBool and gameStart are set and fewer than 13
    /// tricks are done. A turn code of 1 means the human is to play, so the three delays reset.
    /// Code 4 runs player2, 3 runs player3 and 2 runs player4, each after its own delay passes 0.6
    /// s and only while flag is set; flag is cleared first so the seat plays once.
    /// </summary>
    private void Update()
    {
        if (CardsLogic.tempBool == true && gameStart == true && total_trick_count < 13)
        {
            if (CardsLogic.startPlayer == 1)
            {
                timer = 0.0f;
                timer1 = 0.0f;
                timer2 = 0.0f;
             
            }
            else if (CardsLogic.startPlayer == 4 && flag == true)
            {

                timer += Time.deltaTime;
                if (timer > 0.6f)
                {
                    flag = false;
                    player2();
                }
            }
            else if (CardsLogic.startPlayer == 3 && flag == true)
            {
                             
                 // In mood 3 with showCardsforplayer 3 the human plays p3's cards, so seat 3 is
                 // not played automatically.
                 if (SaveForNextHand.mood != 3)
                {
                   
                    timer1 += Time.deltaTime;
                    if (timer1 > 0.6f)
                    {
                        flag = false;
                        player3();
                    }
                }
                else
                {
                    if (SaveForNextHand.mood == 3 && cardsLogicObj.showCardsforplayer != 3)
                    {
                        timer1 += Time.deltaTime;
                        if (timer1 > 0.6f)
                        {
                            flag = false;
                            player3();
                        }
                    }
                }
            }
            else if (CardsLogic.startPlayer == 2 && flag == true)
            {

                timer2 += Time.deltaTime;
                if (timer2 > 0.6f)
                {
                    flag = false;
                    player4();
                }
            }

        }
    }
    /// <summary>
    /// Chooses and plays p2's card. Counts are computed first because all the index arithmetic
    /// depends on them. Leading, it plays the middle card of the shortest non-rung suit and becomes
    /// senior. Second, it answers the led card through turn1Handler; third or fourth, it uses
    /// heavy_wala_check against the lead and the current senior's card.
    /// </summary>
    public void player2()
    {
        cardsLogicObj.p2.suitCardCalculator();
        cardsLogicObj.p2.leastSuitNo = getMinimumCountSuit(cardsLogicObj.p2);
        string str = "Club 2";
        if (myTurn == 0)
        {
            // only_color_suit_left returns the rung when p2 holds nothing else, forcing a rung
            // lead and setting rungOnHai.
            int temp_var = only_color_suit_left(cardsLogicObj.p2);
            if (temp_var != -1)
            {
                rungOnHai = true;
                index = getAverageNoCard(cardsLogicObj.p2, temp_var);
            }
            else
                index = getAverageNoCard(cardsLogicObj.p2, cardsLogicObj.p2.leastSuitNo);
            cardsLogicObj.p2.isPlayerSenior = true;
        }
        else if (myTurn == 1)
        {
            // Second place passes the led card for both arguments, since the leader is still
            // senior.
            index = turn1Handler(cardsLogicObj.p2, table_thrown_cards_list[0], table_thrown_cards_list[0]);
        }
        else if (myTurn == 2 || myTurn == 3)
        {
            // The earlier cards come from the seats before p2 in the play order p1, p4, p3, p2, so
            // the senior's card is found by position: at third place p4's card is index 0 and p3's
            // index 1; at fourth place p1, p4 and p3 hold 0, 1 and 2.
            if (myTurn == 2)
            {
                if (cardsLogicObj.p3.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p2, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                }
                if (cardsLogicObj.p4.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p2, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                }
            }
            else
            {
                if (cardsLogicObj.p3.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p2, table_thrown_cards_list[0], table_thrown_cards_list[2]);
                }
                if (cardsLogicObj.p4.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p2, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                }
                if (cardsLogicObj.p1.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p2, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                }
            }
        }
        // Only one seat may be senior; if p2 holds seniority after this choice, the others are
        // cleared.
        if (cardsLogicObj.p2.isPlayerSenior == true)
        {
            cardsLogicObj.p1.isPlayerSenior = false;
            cardsLogicObj.p3.isPlayerSenior = false;
            cardsLogicObj.p4.isPlayerSenior = false;
        }
        str = suitChecker(cardsLogicObj.p2.cards[index].suit);
        str += cardsLogicObj.p2.cards[index].number;
        if (cardsLogicObj.p2.cards[index].suit == CardsLogic.selectedRung)
            rungOnHai = true;
        // A copy goes into the trick list before removal, because RemoveAt shifts every later card
        // down by one. The hand transform is then read with the same index, so its children and
        // the cards list must be in the same order.
        table_thrown_cards_list.Add(new Card(cardsLogicObj.p2.cards[index].suit, cardsLogicObj.p2.cards[index].number, true, cardsLogicObj.p2.cards[index].index));
        cardsLogicObj.p2.cards.RemoveAt(index);
        Transform child=null;
        // When showCardsforplayer is 4, p2's cards sit in two rows under player4Hand1 and
        // player4Hand2, and an index past the first row's child count continues in the second:
        // with 7 children in row one, index 9 is row two child 2.
        if(cardsLogicObj.showCardsforplayer==4)
        {
            if (index < cardsLogicObj.player4Hand1.transform.childCount)
             child = cardsLogicObj.player4Hand1.transform.GetChild(index);
            else
            {
                int temp_index = index - cardsLogicObj.player4Hand1.transform.childCount;
                child = cardsLogicObj.player4Hand2.transform.GetChild(temp_index);
            }
            child.transform.SetParent(GameObject.Find("Tabletop").GetComponent<Transform>());
            // Taken from myTurn before SetCardAtPosition raises it, so the card gets sorting order
            // 24 + its position.
            myTurnTempForLayerSetting = myTurn + 1;

            SetLayerofCard();
            // Flattens the card for the table, with z scale and z position 0 and no rotation, then
            // tweens it to p2's spot over CardsLogic.Throw_cardAnimation.
            child.transform.localScale = new Vector3(1.0f, 0.9f, 0);
            child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y, 0);
            child.transform.eulerAngles = new Vector3(0, 0, 0);
            child.transform.DOLocalMove(new Vector2(-0.6523581f, 2.78396f), CardsLogic.Throw_cardAnimation);
            // The two remaining rows are laid out again after the card leaves.
            cardsLogicObj.SetUpperCardsPositionForPlayer2and4(cardsLogicObj.player4Hand1);
            cardsLogicObj.SetLowerCardsPositionForPlayer2and4(cardsLogicObj.player4Hand2);
             total_trick_count_321 = total_trick_count;
             // If this was the fourth card, the trick is scored inside this call before it
             // returns.
             SetCardAtPosition();
        }
        else
        {
            child = cardsLogicObj.player2Hand.transform.GetChild(index);
             child.SetParent(GameObject.Find("Tabletop").GetComponent<Transform>());
            myTurnTempForLayerSetting = myTurn + 1;

            SetLayerofCard();
            child.transform.localScale = new Vector3(1.0f, 0.9f, 0);
            child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y, 0);
            child.transform.eulerAngles = new Vector3(0, 0, 0);
            child.transform.DOLocalMove(new Vector2(-0.6523581f, 2.78396f), CardsLogic.Throw_cardAnimation);
             total_trick_count_321 = total_trick_count;
             SetCardAtPosition();

        }
       
        // Lengthens this seat's next wait by one second unless Update resets timer first. The suit
        // counts are zeroed so the next calculation starts from zero.
        timer--;
        surFlag = true;
        cardsLogicObj.p2.ClubCount = 0;
        cardsLogicObj.p2.DiamondCount = 0;
        cardsLogicObj.p2.HeartCount = 0;
        cardsLogicObj.p2.SpadesCount = 0;
    }
    /// <summary>
    /// Same choice as player2 for p3, whose cards always sit in the single player3Hand row and go
    /// to p3's spot on the table. In the play order p1, p4, p3, p2, at third place p1's card is
    /// index 0 and p4's index 1; at fourth place p2, p1 and p4 hold 0, 1 and 2.
    /// </summary>
    public void player3()
    {
        cardsLogicObj.p3.suitCardCalculator();
        cardsLogicObj.p3.leastSuitNo = getMinimumCountSuit(cardsLogicObj.p3);
        string str = "Club 2";
        if (myTurn == 0)
        {
            int temp_var = only_color_suit_left(cardsLogicObj.p3);
            if (temp_var != -1)
            {
                rungOnHai = true;
                index = getAverageNoCard(cardsLogicObj.p3, temp_var);
            }
            else
                index = getAverageNoCard(cardsLogicObj.p3, cardsLogicObj.p3.leastSuitNo);
            cardsLogicObj.p3.isPlayerSenior = true;
        }
        else if (myTurn == 1)
        {
            index = turn1Handler(cardsLogicObj.p3, table_thrown_cards_list[0], table_thrown_cards_list[0]);
        }
        else if (myTurn == 2 || myTurn == 3)
        {
            if (myTurn == 2)
            {
                if (cardsLogicObj.p4.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p3, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                }
                if (cardsLogicObj.p1.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p3, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                }
            }
            else
            {
                if (cardsLogicObj.p4.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p3, table_thrown_cards_list[0], table_thrown_cards_list[2]);
                }
                if (cardsLogicObj.p1.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p3, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                }
                if (cardsLogicObj.p2.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p3, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                }
            }
        }
        if (cardsLogicObj.p3.isPlayerSenior == true)
        {
            cardsLogicObj.p2.isPlayerSenior = false;
            cardsLogicObj.p4.isPlayerSenior = false;
            cardsLogicObj.p1.isPlayerSenior = false;
        }
        if (cardsLogicObj.p3.cards[index].suit == CardsLogic.selectedRung)
            rungOnHai = true;
        str = suitChecker(cardsLogicObj.p3.cards[index].suit);
        str += cardsLogicObj.p3.cards[index].number;
        table_thrown_cards_list.Add(new Card(cardsLogicObj.p3.cards[index].suit, cardsLogicObj.p3.cards[index].number, true, cardsLogicObj.p3.cards[index].index));
        cardsLogicObj.p3.cards.RemoveAt(index);
        // Fetched after RemoveAt, which changes only the list; the transform still holds the card
        // at this index.
        Transform child = cardsLogicObj.player3Hand.transform.GetChild(index);
        child.SetParent(GameObject.Find("Tabletop").GetComponent<Transform>());
        myTurnTempForLayerSetting = myTurn + 1;
        SetLayerofCard();
        child.transform.localScale = new Vector3(1.0f, 0.9f, 0);
        child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y, 0);
        child.transform.eulerAngles = new Vector3(0, 0, 0);
        child.transform.DOLocalMove(new Vector2(0.8938737f, 5.65f), CardsLogic.Throw_cardAnimation);
        total_trick_count_321 = total_trick_count;
        SetCardAtPosition();
        surFlag = true;
        cardsLogicObj.p3.ClubCount = 0;
        cardsLogicObj.p3.DiamondCount = 0;
        cardsLogicObj.p3.HeartCount = 0;
        cardsLogicObj.p3.SpadesCount = 0;
        // As with timer in player2, this seat's next wait grows by one second unless Update resets
        // it.
        timer1--;
    }
    /// <summary>
    /// Same choice for p4. In the play order p1, p4, p3, p2, at third place p2's card is index 0
    /// and p1's index 1; at fourth place p3, p2 and p1 hold 0, 1 and 2.
    /// </summary>
    public void player4()
    {
        cardsLogicObj.p4.suitCardCalculator();
        cardsLogicObj.p4.leastSuitNo = getMinimumCountSuit(cardsLogicObj.p4);
        string str = "Club 2";
        if (myTurn == 0)
        {
            int temp_var = only_color_suit_left(cardsLogicObj.p4);
            if (temp_var != -1)
            {
                rungOnHai = true;
                index = getAverageNoCard(cardsLogicObj.p4, temp_var);
            }
            else
                index = getAverageNoCard(cardsLogicObj.p4, cardsLogicObj.p4.leastSuitNo);
            cardsLogicObj.p4.isPlayerSenior = true;
        }
        else if (myTurn == 1)
        {
            index = turn1Handler(cardsLogicObj.p4, table_thrown_cards_list[0], table_thrown_cards_list[0]);
        }
        else if (myTurn == 2 || myTurn == 3)
        {
            if (myTurn == 2)
            {
                if (cardsLogicObj.p1.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p4, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                }
                if (cardsLogicObj.p2.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p4, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                }
            }
            else
            {
                if (cardsLogicObj.p3.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p4, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                }
                if (cardsLogicObj.p2.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p4, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                }
                if (cardsLogicObj.p1.isPlayerSenior == true)
                {
                    index = heavy_wala_check(cardsLogicObj.p4, table_thrown_cards_list[0], table_thrown_cards_list[2]);
                }
            }
        }
        if (cardsLogicObj.p4.isPlayerSenior == true)
        {
            cardsLogicObj.p3.isPlayerSenior = false;
            cardsLogicObj.p2.isPlayerSenior = false;
            cardsLogicObj.p1.isPlayerSenior = false;
        }
        if (cardsLogicObj.p4.cards[index].suit == CardsLogic.selectedRung)
            rungOnHai = true;
        str = suitChecker(cardsLogicObj.p4.cards[index].suit);
        str += cardsLogicObj.p4.cards[index].number;
        table_thrown_cards_list.Add(new Card(cardsLogicObj.p4.cards[index].suit, cardsLogicObj.p4.cards[index].number, true, cardsLogicObj.p4.cards[index].index));
        cardsLogicObj.p4.cards.RemoveAt(index);
        Transform child=null;
        // When showCardsforplayer is 2, p4's cards sit in two rows, and an index past
        // player2Hand1's child count continues in player2Hand2.
        if(cardsLogicObj.showCardsforplayer==2)
        {
            if (index < cardsLogicObj.player2Hand1.transform.childCount)
             child = cardsLogicObj.player2Hand1.transform.GetChild(index);
            else
            {
                int temp_index = index - cardsLogicObj.player2Hand1.transform.childCount;
                child = cardsLogicObj.player2Hand2.transform.GetChild(temp_index);
            }
            child.transform.SetParent(GameObject.Find("Tabletop").GetComponent<Transform>());
            child.transform.localScale = new Vector3(1.0f, 0.9f, 0);
            child.transform.eulerAngles = new Vector3(0, 0, 0);
            child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y, 0);
            child.transform.DOLocalMove(new Vector2(2.12f, 2.78396f), CardsLogic.Throw_cardAnimation);
            cardsLogicObj.SetUpperCardsPositionForPlayer2and4(cardsLogicObj.player2Hand1);
            cardsLogicObj.SetLowerCardsPositionForPlayer2and4(cardsLogicObj.player2Hand2);
             total_trick_count_321 = total_trick_count;
             SetCardAtPosition();
        }
        else
        {
             child = cardsLogicObj.player4Hand.transform.GetChild(index);
            child.SetParent(GameObject.Find("Tabletop").GetComponent<Transform>());
            child.transform.localScale = new Vector3(1.0f, 0.9f, 0);
            child.transform.eulerAngles = new Vector3(0, 0, 0);
            child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y, 0);
            child.transform.DOLocalMove(new Vector2(2.12f, 2.78396f), CardsLogic.Throw_cardAnimation);
             total_trick_count_321 = total_trick_count;
             SetCardAtPosition();
        }
        // SetCardAtPosition has already counted this card in myTurn.
        myTurnTempForLayerSetting = myTurn;
        // On a fourth card myTurn is still 4 here, because its reset waits for the 1.5 s pause, so
        // the card gets sorting order 28.
        SetLayerofCard();

        cardsLogicObj.p4.ClubCount = 0;
        cardsLogicObj.p4.DiamondCount = 0;
        cardsLogicObj.p4.HeartCount = 0;
        cardsLogicObj.p4.SpadesCount = 0;
        timer2--;
        surFlag = true;

    }
    /// <summary>
    /// Prepares the hand the human controls, p1 or p3, for a non-leading turn: it picks no card but
    /// sets MyPlayer.enableCard on the cards allowed to follow. The lead (myTurn 0) is handled by
    /// EnableCardforFirstTurn instead. Counts are zeroed before and after, since the Disabler
    /// helpers index the hand with them.
    /// </summary>
    public void player1(Player p)
    {
        p.ClubCount = 0;
        p.DiamondCount = 0;
        p.HeartCount = 0;
        p.SpadesCount = 0;
        p.suitCardCalculator();
        p.leastSuitNo = getMinimumCountSuit(p);
        string str = "Club 2";
        if (myTurn == 1)
        {
            turn1Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[0]);
        }
        else if (myTurn == 2 || myTurn == 3)
        {
            if (myTurn == 2)
            {
                // The name check identifies the p3 hand, whose earlier cards differ from p1's in
                // the play order p1, p4, p3, p2: at third place p3 sees p1 at index 0 and p4 at 1,
                // while p1 sees p3 at 0 and p2 at 1.
                if (p.name == "Rob")
                {
                    if (cardsLogicObj.p4.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                    }
                    if (cardsLogicObj.p1.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                    }
                }
                else
                {
                    if (cardsLogicObj.p2.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                    }
                    if (cardsLogicObj.p3.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                    }
                }
            }
            else
            {
                // At fourth place p3 sees p2, p1 and p4 at 0, 1 and 2, while p1 sees p4, p3 and
                // p2.
                if (p.name == "Rob")
                {
                    if (cardsLogicObj.p4.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[2]);
                    }
                    if (cardsLogicObj.p1.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                    }
                    if (cardsLogicObj.p2.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                    }
                }
                else
                {
                    if (cardsLogicObj.p2.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[2]);
                    }
                    if (cardsLogicObj.p3.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[1]);
                    }
                    if (cardsLogicObj.p4.isPlayerSenior == true)
                    {
                        heavy_wala_Disabler(p, table_thrown_cards_list[0], table_thrown_cards_list[0]);
                    }
                }
            }
        }
        p.ClubCount = 0;
        p.DiamondCount = 0;
        p.HeartCount = 0;
        p.SpadesCount = 0;
    }

    /// <summary>
    /// Sets which cards the human may use to lead. Once the rung has been played, or when only rung
    /// cards are left, any card is allowed. Until then, the rung's block of 13 deck indices is
    /// passed to disableC. Mood 1 always uses 26 to 38.
    /// </summary>
    public void EnableCardforFirstTurn()
    {
        if (rungOnHai == true || onlyRungLeft(cardsLogicObj.p1))
        {
            for (int i = 0; i < cardsLogicObj.player1Hand1.transform.childCount; i++)
            {
                cardsLogicObj.player1Hand1.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
            }
            for (int i = 0; i < cardsLogicObj.player1Hand2.transform.childCount; i++)
            {
                cardsLogicObj.player1Hand2.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
            }
        }
        else
        {
            if (SaveForNextHand.mood == 1)
            {
                cardsLogicObj.disableC(26, 38);
            }
            else
            {
                if (CardsLogic.selectedRung == 1)
                {
                    cardsLogicObj.disableC(0, 12);
                }
                else if (CardsLogic.selectedRung == 2)
                {
                    cardsLogicObj.disableC(13, 25);
                }
                else if (CardsLogic.selectedRung == 3)
                {
                    cardsLogicObj.disableC(26, 38);
                }
                else
                {
                    cardsLogicObj.disableC(39, 51);
                }
            }
        }
    }
    /// <summary>
    /// Lead setup for p3's hand when the human controls it in mood 3: any card once the rung has
    /// been played or only rung cards remain, otherwise the rung's block of 13 deck indices is
    /// passed to disableCards3. There is no fixed range for mood 1 here.
    /// </summary>
    public void EnableCardforFirstTurnforPlayer3()
    {
        if (rungOnHai == true || onlyRungLeft(cardsLogicObj.p3))
        {
            for (int i = 0; i < cardsLogicObj.player3Hand1.transform.childCount; i++)
            {
                cardsLogicObj.player3Hand1.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
            }
            for (int i = 0; i < cardsLogicObj.player3Hand2.transform.childCount; i++)
            {
                cardsLogicObj.player3Hand2.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
            }
        }
        else
        {
            if (CardsLogic.selectedRung == 1)
            {
                cardsLogicObj.disableCards3(0, 12);
            }
            else if (CardsLogic.selectedRung == 2)
            {
                cardsLogicObj.disableCards3(13, 25);
            }
            else if (CardsLogic.selectedRung == 3)
            {
                cardsLogicObj.disableCards3(26, 38);
            }
            else
            {
                cardsLogicObj.disableCards3(39, 51);
            }
        }
    }
    /// <summary>
    /// Human counterpart of heavy_wala_check for third or fourth place: marks allowed cards against
    /// the led card and the senior's card instead of returning an index. enableRung takes a start
    /// and an exclusive end index, so with 3 clubs and 4 diamonds the diamond block is
    /// enableRung(p, 3, 7).
    /// </summary>
    public void heavy_wala_Disabler(Player p, Card firstPlayer, Card SeniorPlayer)
    {
        // Lead not rung but beaten by a rung card: follow the led suit if possible and give up
        // seniority; else offer the rung cards that checkLeastGreaterCardDisabler picks against
        // the senior card; else allow any card.
        if (firstPlayer.suit != CardsLogic.selectedRung && SeniorPlayer.suit == CardsLogic.selectedRung)
        {
            if (has_suit(p, firstPlayer.suit))
            {
                p.isPlayerSenior = false;
                if (firstPlayer.suit == 1)
                {
                    enableRung(p, 0, p.ClubCount);
                }
                else if (firstPlayer.suit == 2)
                {
                    enableRung(p, p.ClubCount, p.DiamondCount + p.ClubCount);
                }
                else if (firstPlayer.suit == 3)
                {
                    enableRung(p, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
                }
                else
                {
                    enableRung(p, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
                }
            }
            else
            {
                if (has_suit(p, CardsLogic.selectedRung))
                {
                    if (CardsLogic.selectedRung == 1)
                    {
                        p.checkLeastGreaterCardDisabler(SeniorPlayer, 0, p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 2)
                    {
                        p.checkLeastGreaterCardDisabler(SeniorPlayer, p.ClubCount, p.DiamondCount + p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 3)
                    {
                        p.checkLeastGreaterCardDisabler(SeniorPlayer, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
                    }
                    else
                    {
                        p.checkLeastGreaterCardDisabler(SeniorPlayer, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
                    }
                }
                else
                {
                    p.isPlayerSenior = false;
                    check_smallest_card_without_rung_Disabler(p);
                }
            }
        }
        else if (firstPlayer.suit == CardsLogic.selectedRung && SeniorPlayer.suit == CardsLogic.selectedRung)
        {
            // Both cards are rung, so cardCheckerDisabler works inside the rung block.
            cardCheckerDisabler(p, firstPlayer, SeniorPlayer);
        }
        else if (firstPlayer.suit != CardsLogic.selectedRung && SeniorPlayer.suit != CardsLogic.selectedRung)
        {
            // No rung on the table yet: follow the led suit against the senior card; else allow
            // any rung card and take seniority; else allow any card.
            if (has_suit(p, firstPlayer.suit))
            {
                if (firstPlayer.suit == 1)
                {
                    p.checkLeastGreaterCardDisabler(SeniorPlayer, 0, p.ClubCount);
                }
                else if (firstPlayer.suit == 2)
                {
                    p.checkLeastGreaterCardDisabler(SeniorPlayer, p.ClubCount, p.DiamondCount + p.ClubCount);
                }
                else if (firstPlayer.suit == 3)
                { //spade
                    p.checkLeastGreaterCardDisabler(SeniorPlayer, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
                }
                else//hearts
                    p.checkLeastGreaterCardDisabler(SeniorPlayer, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
            }
            else
            {
                if (has_suit(p, CardsLogic.selectedRung))
                {
                    p.isPlayerSenior = true;
                    if (CardsLogic.selectedRung == 1)
                    {
                        enableRung(p, 0, p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 2)
                    {
                        enableRung(p, p.ClubCount, p.DiamondCount + p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 3)
                    {
                        enableRung(p, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
                    }
                    else
                    {
                        enableRung(p, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
                    }
                }


                else
                {
                    p.isPlayerSenior = false;
                    check_smallest_card_without_rung_Disabler(p);
                }
            }
        }
        else
            return;
    }

    /// <summary>
    /// Computer choice for third or fourth place. Returns an index into p.cards and updates
    /// p.isPlayerSenior; rungOnHai is set whenever the senior card is rung. A rung lead under a
    /// non-rung senior card falls to -1.
    /// </summary>
    public int heavy_wala_check(Player p, Card firstPlayer, Card SeniorPlayer)
    {
        // Led suit beaten by rung: following suit plays the first card of that suit's block and
        // cannot win; without the led suit, p tries to overtrump through checkLeastGreaterCard on
        // its rung block, else throws its lowest-numbered card.
        if (firstPlayer.suit != CardsLogic.selectedRung && SeniorPlayer.suit == CardsLogic.selectedRung)
        {
            rungOnHai = true;
            if (has_suit(p, firstPlayer.suit))
            {
                p.isPlayerSenior = false;
                return get_minimum_suit_card(p, firstPlayer.suit);
            }
            else
            {
                if (has_suit(p, CardsLogic.selectedRung))
                {
                    if (CardsLogic.selectedRung == 1)
                    {
                        return p.checkLeastGreaterCard(SeniorPlayer, 0, p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 2)
                    {
                        return p.checkLeastGreaterCard(SeniorPlayer, p.ClubCount, p.DiamondCount + p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 3)
                    {
                        return p.checkLeastGreaterCard(SeniorPlayer, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
                    }
                    else
                    {
                        return p.checkLeastGreaterCard(SeniorPlayer, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
                    }
                }
                else
                {
                    p.isPlayerSenior = false;
                    return check_smallest_card_without_rung(p);
                }
            }
        }
        else if (firstPlayer.suit == CardsLogic.selectedRung && SeniorPlayer.suit == CardsLogic.selectedRung)
        {
            rungOnHai = true;
            return cardChecker(p, firstPlayer, SeniorPlayer);
        }
        else if (firstPlayer.suit != CardsLogic.selectedRung && SeniorPlayer.suit != CardsLogic.selectedRung)
        {
            // No rung played: follow with checkLeastGreaterCard in the led suit's block; else
            // trump with the first rung card and become senior; else play the lowest-numbered
            // card.
            if (has_suit(p, firstPlayer.suit))
            {
                if (firstPlayer.suit == 1)
                {
                    return p.checkLeastGreaterCard(SeniorPlayer, 0, p.ClubCount);
                }
                else if (firstPlayer.suit == 2)
                {
                    return p.checkLeastGreaterCard(SeniorPlayer, p.ClubCount, p.DiamondCount + p.ClubCount);
                }
                else if (firstPlayer.suit == 3)
                {
                    return p.checkLeastGreaterCard(SeniorPlayer, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);

                }
                else
                    return p.checkLeastGreaterCard(SeniorPlayer, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
            }
            else
            {
                if (has_suit(p, CardsLogic.selectedRung))
                {
                    p.isPlayerSenior = true;
                    if (CardsLogic.selectedRung == 1)
                    {
                        return 0;
                    }
                    else if (CardsLogic.selectedRung == 2)
                    {
                        return p.ClubCount;
                    }
                    else if (CardsLogic.selectedRung == 3)
                    {
                        return p.DiamondCount + p.ClubCount;
                    }
                    else
                    {
                        return p.DiamondCount + p.ClubCount + p.SpadesCount;
                    }
                }
                else
                {
                    p.isPlayerSenior = false;
                    return check_smallest_card_without_rung(p);
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// Used when lead and senior card are both rung, so the led suit is the rung: follow with
    /// checkLeastGreaterCard against the senior card in that block, or drop the lowest-numbered
    /// card without seniority.
    /// </summary>
    private int cardChecker(Player p, Card firstCard, Card previousCard)
    {
        if (has_suit(p, firstCard.suit))
        {
            if (firstCard.suit == 1)
            {
                return p.checkLeastGreaterCard(previousCard, 0, p.ClubCount);
            }
            else if (firstCard.suit == 2)
            {
                return p.checkLeastGreaterCard(previousCard, p.ClubCount, p.DiamondCount + p.ClubCount);
            }
            else if (firstCard.suit == 3)
            {
                return p.checkLeastGreaterCard(previousCard, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
            }
            else
                return p.checkLeastGreaterCard(previousCard, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
        }
        else
        {
            p.isPlayerSenior = false;
            return check_smallest_card_without_rung(p);
        }
    }
    /// <summary>
    /// Human counterpart of cardChecker. It picks the block by CardsLogic.selectedRung, which
    /// equals the led suit in the only case heavy_wala_Disabler calls it.
    /// </summary>
    private void cardCheckerDisabler(Player p, Card firstCard, Card previousCard)
    {
        if (has_suit(p, firstCard.suit))
        {
            if (CardsLogic.selectedRung == 1)
            {
                p.checkLeastGreaterCardDisabler(previousCard, 0, p.ClubCount);
            }
            else if (CardsLogic.selectedRung == 2)
            {
                p.checkLeastGreaterCardDisabler(previousCard, p.ClubCount, p.DiamondCount + p.ClubCount);
            }
            else if (CardsLogic.selectedRung == 3)
            {
                p.checkLeastGreaterCardDisabler(previousCard, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
            }
            else
            {
                p.checkLeastGreaterCardDisabler(previousCard, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
            }
        }
        else
        {
            p.isPlayerSenior = false;
            check_smallest_card_without_rung_Disabler(p);
        }
    }
    /// <summary>
    /// Computer choice for second place, with the led card passed as both arguments. Following suit
    /// uses checkLeastGreaterCard in that block, and first, if no rung has been seen, rungOnHai
    /// takes p.checkRungSuit's result for the led suit. Unable to follow a non-rung lead, p trumps
    /// with its first rung card and becomes senior, or else plays its lowest-numbered card; a rung
    /// lead it cannot follow also gets the lowest-numbered card.
    /// </summary>
    public int turn1Handler(Player p, Card firstCard, Card previousCard)
    {
        if (has_suit(p, firstCard.suit))
        {
            if (rungOnHai == false)
            {
                rungOnHai = p.checkRungSuit(firstCard.suit);
            }
            if (firstCard.suit == 1)
            {
                return p.checkLeastGreaterCard(previousCard, 0, p.ClubCount);
            }
            else if (firstCard.suit == 2)
            {
                return p.checkLeastGreaterCard(previousCard, p.ClubCount, p.DiamondCount + p.ClubCount);
            }
            else if (firstCard.suit == 3)
            {
                return p.checkLeastGreaterCard(previousCard, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
            }
            else
                return p.checkLeastGreaterCard(previousCard, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
        }
        else
        {
            if (firstCard.suit != CardsLogic.selectedRung)
            {
                if (has_suit(p, CardsLogic.selectedRung))
                {
                    p.isPlayerSenior = true;
                    if (CardsLogic.selectedRung == 1)
                    {
                        return 0;
                    }
                    else if (CardsLogic.selectedRung == 2)
                    {
                        return p.ClubCount;
                    }
                    else if (CardsLogic.selectedRung == 3)
                    {
                        return p.DiamondCount + p.ClubCount;
                    }
                    else
                    {
                        return p.DiamondCount + p.ClubCount + p.SpadesCount;
                    }
                }
                else
                {
                    p.isPlayerSenior = false;
                    return check_smallest_card_without_rung(p);
                }
            }
            else
            {
                return check_smallest_card_without_rung(p);
            }

        }
    }
    /// <summary>
    /// Human counterpart of turn1Handler: the same cases, marking cards as playable instead of
    /// returning an index. It leaves rungOnHai unchanged.
    /// </summary>
    public void turn1Disabler(Player p, Card firstCard, Card previousCard)
    {
        if (has_suit(p, firstCard.suit))
        {
            if (firstCard.suit == 1)
            {
                p.checkLeastGreaterCardDisabler(previousCard, 0, p.ClubCount);
            }
            else if (firstCard.suit == 2)
            {
                p.checkLeastGreaterCardDisabler(previousCard, p.ClubCount, p.DiamondCount + p.ClubCount);
            }
            else if (firstCard.suit == 3)
            { //spade
                p.checkLeastGreaterCardDisabler(previousCard, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
            }
            else //heart
                p.checkLeastGreaterCardDisabler(previousCard, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
        }
        else
        {
            if (firstCard.suit != CardsLogic.selectedRung)
            {
                if (has_suit(p, CardsLogic.selectedRung))
                {
                    p.isPlayerSenior = true;
                    if (CardsLogic.selectedRung == 1)
                    {
                        enableRung(p, 0, p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 2)
                    {
                        enableRung(p, p.ClubCount, p.DiamondCount + p.ClubCount);
                    }
                    else if (CardsLogic.selectedRung == 3)
                    {
                        enableRung(p, p.DiamondCount + p.ClubCount, p.DiamondCount + p.ClubCount + p.SpadesCount);
                    }
                    else //4
                    {
                        enableRung(p, p.DiamondCount + p.ClubCount + p.SpadesCount, p.DiamondCount + p.ClubCount + p.HeartCount + p.SpadesCount);
                    }
                }
                else
                {
                    p.isPlayerSenior = false;
                    check_smallest_card_without_rung_Disabler(p);
                }
            }
            else
            {
                check_smallest_card_without_rung_Disabler(p);
            }

        }
    }
    /// <summary>
    /// Returns the card's suit for 1 to 3 and 4 for any other value.
    /// </summary>
    public int return_suit(Card c)
    {
        if (c.suit == 1)
            return 1;
        else if (c.suit == 2)
            return 2;
        else if (c.suit == 3)
            return 3;
        else
            return 4;
    }
    /// <summary>
    /// Marks cards from start up to the exclusive end passed as count as playable in the
    /// human-controlled hand, split over two rows: the p3 rows for the player matched by name, the
    /// p1 rows otherwise. An index past the first row continues in the second: with 7 in row one,
    /// index 9 is row two child 2.
    /// </summary>
    public void enableRung(Player p, int start, int count)
    {
        for (int i = start; i < count; i++)
        {
            if (p.name == "Rob")
            {
                if (i < cardsLogicObj.player3Hand1.transform.childCount)
                {
                    cardsLogicObj.player3Hand1.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
                }
                else
                {
                    cardsLogicObj.player3Hand2.transform.GetChild(i - cardsLogicObj.player3Hand1.transform.childCount).GetComponent<MyPlayer>().enableCard = true;
                }
            }
            else
            {
                if (i < cardsLogicObj.player1Hand1.transform.childCount)
                {
                    cardsLogicObj.player1Hand1.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
                }
                else
                {
                    cardsLogicObj.player1Hand2.transform.GetChild(i - cardsLogicObj.player1Hand1.transform.childCount).GetComponent<MyPlayer>().enableCard = true;
                }
            }
        }
    }
    /// <summary>
    /// Returns an index into p's rung block, or -1. With 5 or more rung cards (sahib case) it
    /// returns the block start; with 1 to 4 (kutti case) the block start if there is one card, else
    /// the next index. A card counts as high when its deck index exceeds its block start plus 7,
    /// that is 7, 20, 33 or 46. Both flags start true and each case clears only one of them on a
    /// high card, so the other flag still decides the return.
    /// </summary>
    public int point_8_Implemented(Player p)
    {
        bool sahib = true;
        bool kutti = true;
        bool koi_card_nai_hay = true;
        if (CardsLogic.selectedRung == 1)
        {
            if (p.ClubCount >= 5)
            {
                for (int i = 0; i < p.ClubCount; i++)
                {
                    if (p.cards[i].index > 7)
                    {
                        sahib = false;
                        break;
                    }
                }
                if (sahib == true)
                {
                    sahib = true;
                    kutti = false;
                    koi_card_nai_hay = false;
                }
            }
            else if (p.ClubCount <= 4 && p.ClubCount > 0)
            {
                for (int i = 0; i < p.ClubCount; i++)
                {
                    if (p.cards[i].index > 7)
                    {
                        kutti = false;
                        break;
                    }
                }
                if (kutti == true)
                {
                    kutti = true;
                    sahib = false;
                    koi_card_nai_hay = false;
                }
            }
            else
            {
                kutti = false;
                sahib = false;
                koi_card_nai_hay = true;
            }
        }
        else if (CardsLogic.selectedRung == 2)
        {
            if (p.DiamondCount >= 5)
            {
                for (int i = p.ClubCount; i < p.ClubCount + p.DiamondCount; i++)
                {
                    if (p.cards[i].index > 20)
                    {
                        sahib = false;
                        break;
                    }
                }
                if (sahib == true)
                {
                    sahib = true;
                    kutti = false;
                    koi_card_nai_hay = false;
                }
            }
            else if (p.DiamondCount <= 4 && p.DiamondCount > 0)
            {
                for (int i = p.ClubCount; i < p.ClubCount + p.DiamondCount; i++)
                {
                    if (p.cards[i].index > 20)
                    {
                        kutti = false;
                        break;
                    }
                }
                if (kutti == true)
                {
                    kutti = true;
                    sahib = false;
                    koi_card_nai_hay = false;
                }
            }
            else
            {
                kutti = false;
                sahib = false;
                koi_card_nai_hay = true;
            }
        }
        else if (CardsLogic.selectedRung == 3)
        {
            if (p.HeartCount >= 5)
            {
                for (int i = p.ClubCount + p.DiamondCount; i < p.ClubCount + p.DiamondCount + p.HeartCount; i++)
                {
                    if (p.cards[i].index > 33)
                    {
                        sahib = false;
                        break;
                    }
                }
                if (sahib == true)
                {
                    sahib = true;
                    kutti = false;
                    koi_card_nai_hay = false;
                }
            }
            else if (p.HeartCount <= 4 && p.HeartCount > 0)
            {
                for (int i = p.ClubCount + p.DiamondCount; i < p.ClubCount + p.DiamondCount + p.HeartCount; i++)
                {
                    if (p.cards[i].index > 33)
                    {
                        kutti = false;
                        break;
                    }
                }
                if (kutti == true)
                {
                    kutti = true;
                    sahib = false;
                    koi_card_nai_hay = false;
                }
            }
            else
            {
                kutti = false;
                sahib = false;
                koi_card_nai_hay = true;
            }
        }
        else if (CardsLogic.selectedRung == 4)
        {
            if (p.SpadesCount >= 5)
            {
                for (int i = p.ClubCount + p.DiamondCount + p.HeartCount; i < p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount; i++)
                {
                    if (p.cards[i].index > 46)
                    {
                        sahib = false;
                        break;
                    }
                }
                if (sahib == true)
                {
                    sahib = true;
                    kutti = false;
                    koi_card_nai_hay = false;
                }
            }
            else if (p.SpadesCount <= 4 && p.SpadesCount > 0)
            {
                for (int i = p.ClubCount + p.DiamondCount + p.HeartCount; i < p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount; i++)
                {
                    if (p.cards[i].index > 46)
                    {
                        kutti = false;
                        break;
                    }
                }
                if (kutti == true)
                {
                    kutti = true;
                    sahib = false;
                    koi_card_nai_hay = false;
                }
            }
            else
            {
                kutti = false;
                sahib = false;
                koi_card_nai_hay = true;
            }
        }
        // With no rung cards both flags are cleared and the result is -1.
        if (sahib == true)
        {
            if (CardsLogic.selectedRung == 1)
                return 0;
            else if (CardsLogic.selectedRung == 2)
                return p.ClubCount;
            else if (CardsLogic.selectedRung == 3)
                return p.ClubCount + p.DiamondCount;
            else
                return p.ClubCount + p.DiamondCount + p.HeartCount;
        }
        else if (kutti == true)
        {
            if (CardsLogic.selectedRung == 1)
            {
                if (p.ClubCount == 1)
                    return 0;
                else
                    return 1;
            }
            else if (CardsLogic.selectedRung == 2)
            {
                if (p.DiamondCount == 1)
                    return p.ClubCount;
                else
                    return p.ClubCount + 1;
            }
            else if (CardsLogic.selectedRung == 3)
            {
                if (p.HeartCount == 1)
                    return p.ClubCount + p.DiamondCount;
                else
                    return p.ClubCount + p.DiamondCount + 1;
            }
            else
            {
                if (p.SpadesCount == 1)
                    return p.ClubCount + p.DiamondCount + p.HeartCount;
                else
                    return p.ClubCount + p.DiamondCount + p.HeartCount + 1;
            }

        }
        else if (koi_card_nai_hay)
            return -1;

        return -1;
    }
    /// <summary>
    /// When p has consecutive_sir 1 and is senior, returns the index of its highest-numbered card,
    /// keeping the first on ties; otherwise, or when the counts total 0, -1.
    /// </summary>
    public int check_senior(Player p)
    {
        int index_to_return = -1;
        if (p.consecutive_sir == 1 && p.isPlayerSenior == true)
        {
            if (p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount != 0)
            {
                int value = p.cards[0].number;
                index_to_return = 0;
                for (int i = 1; i < (p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount); i++)
                {
                    if (value < p.cards[i].number)
                    {
                        index_to_return = i;
                        value = p.cards[i].number;
                    }
                }
            }
            return index_to_return;
        }
        return -1;
    }
    /// <summary>
    /// Marks every card in the human-controlled hand as playable, using the suit counts as the hand
    /// size.
    /// </summary>
    public void check_smallest_card_without_rung_Disabler(Player p)
    {
        if (p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount != 0)
        {
            
            for (int i = 0; i < (p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount); i++)
            {
                 if (p.name == "Rob")
                {
                    if (i < cardsLogicObj.player3Hand1.transform.childCount)
                    {
                        cardsLogicObj.player3Hand1.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
                    }
                    else
                    {
                        cardsLogicObj.player3Hand2.transform.GetChild(i - cardsLogicObj.player3Hand1.transform.childCount).GetComponent<MyPlayer>().enableCard = true;
                    }
                }
                else
                {
                    if (i < cardsLogicObj.player1Hand1.transform.childCount)
                    {
                        cardsLogicObj.player1Hand1.transform.GetChild(i).GetComponent<MyPlayer>().enableCard = true;
                    }
                    else
                    {
                        cardsLogicObj.player1Hand2.transform.GetChild(i - cardsLogicObj.player1Hand1.transform.childCount).GetComponent<MyPlayer>().enableCard = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns the index of the lowest number among all of p's cards, the first one on ties, or -1
    /// when the counts total 0. Numbers are compared across suits and rung cards are included.
    /// </summary>
    public int check_smallest_card_without_rung(Player p)
    {
        int index_to_return = -1;
        if (p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount != 0)
        {
            int value = p.cards[0].number;
            index_to_return = 0;
            for (int i = 1; i < (p.ClubCount + p.DiamondCount + p.HeartCount + p.SpadesCount); i++)
            {
                if (value > p.cards[i].number)
                {
                    index_to_return = i;
                    value = p.cards[i].number;
                }
            }
        }
        return index_to_return;
    }
    /// <summary>
    /// Returns the lowest-numbered card whose suit is not rungSuit, or -1 when the counts total 0.
    /// It first steps past any leading run of rung cards, so p must hold at least one card of
    /// another suit.
    /// </summary>
    public int check_smallest_card_with_rung(Player p, int rungSuit)
    {
        int index_to_return = -1;
        if (p.ClubCount + p.DiamondCount + p.SpadesCount + p.HeartCount != 0)
        {
            int value = 0;
            int index = 0;
            index = 0;
            while (rungSuit == p.cards[index].suit)
            {
                index++;
            }
            value = p.cards[index].number;
            index_to_return = index;
            for (; index < (p.ClubCount + p.DiamondCount + p.SpadesCount + p.HeartCount); index++)
            {
                if (value > p.cards[index].number && rungSuit != p.cards[index].suit)
                {
                    index_to_return = index;
                    value = p.cards[index].number;
                }
            }
        }
        return index_to_return;
    }
    /// <summary>
    /// Suit of the led card; the trick list must not be empty.
    /// </summary>
    public int get_suit_to_check()
    {
        return table_thrown_cards_list[0].suit;
    }
    /// <summary>
    /// When p's partner is senior (p3 for playerId 1, p4 for 2, p1 for 3, p2 otherwise), returns a
    /// card for p: the first card of the led suit if p can follow, else the lowest non-rung card
    /// under a non-rung lead, else the lowest card. If the followed card beats the previous one
    /// (index 0 at myTurn 2, index 1 at myTurn 3) and that card is not rung, p1, p2, p3 or p4, by
    /// branch, becomes senior. Returns -1 when the partner is not senior.
    /// </summary>
    public int check_partner_senior(Player p)
    {
        int suit_of_previous = 0;
        int number_of_previous = 0;
        if (p.playerId == 1)//p3
        {
            if (cardsLogicObj.p3.isPlayerSenior == true)
            {
                int suit_to_check = get_suit_to_check();
                if (has_suit(p, suit_to_check))
                {
                    int number = get_minimum_suit_card(p, suit_to_check);
                    if (myTurn == 2)
                    {
                        number_of_previous = table_thrown_cards_list[0].number;
                        suit_of_previous = table_thrown_cards_list[0].suit;
                    }
                    else if (myTurn == 3)//heavy wala
                    {
                        number_of_previous = table_thrown_cards_list[1].number;
                        suit_of_previous = table_thrown_cards_list[1].suit;
                    }
                    if (cardsLogicObj.p1.cards[number].number > number_of_previous && suit_of_previous != CardsLogic.selectedRung)//heavy wala
                    {
                        cardsLogicObj.p1.isPlayerSenior = true;
                    }
                    return number;
                }
                else
                {
                    if (suit_to_check != CardsLogic.selectedRung)
                        return check_smallest_card_with_rung(p, CardsLogic.selectedRung);
                    else
                        return check_smallest_card_without_rung(p);

                }
            }
            else
                return -1;
        }
        else if (p.playerId == 2)//p4
        {
            if (cardsLogicObj.p4.isPlayerSenior == true)
            {
                int suit_to_check = get_suit_to_check();
                if (has_suit(p, suit_to_check))
                {
                    int number = get_minimum_suit_card(p, suit_to_check);
                    if (myTurn == 2)
                    {
                        number_of_previous = table_thrown_cards_list[0].number;
                        suit_of_previous = table_thrown_cards_list[0].suit;
                    }
                    else if (myTurn == 3)//heavy wala
                    {
                        number_of_previous = table_thrown_cards_list[1].number;
                        suit_of_previous = table_thrown_cards_list[1].suit;
                    }
                    if (cardsLogicObj.p2.cards[number].number > number_of_previous && suit_of_previous != CardsLogic.selectedRung)//heavy wala
                    {
                        cardsLogicObj.p2.isPlayerSenior = true;
                    }

                    return number;
                }
                else
                {
                    if (suit_to_check != CardsLogic.selectedRung)
                        return check_smallest_card_with_rung(p, CardsLogic.selectedRung);
                    else
                        return check_smallest_card_without_rung(p);
                }
            }
            else
                return -1;
        }
        else if (p.playerId == 3)//p1
        {
            if (cardsLogicObj.p1.isPlayerSenior == true)
            {
                int suit_to_check = get_suit_to_check();
                if (has_suit(p, suit_to_check))
                {
                    int number = get_minimum_suit_card(p, suit_to_check);
                    if (myTurn == 2)
                    {
                        number_of_previous = table_thrown_cards_list[0].number;
                        suit_of_previous = table_thrown_cards_list[0].suit;
                    }
                    else if (myTurn == 3)//heavy wala
                    {
                        number_of_previous = table_thrown_cards_list[1].number;
                        suit_of_previous = table_thrown_cards_list[1].suit;
                    }
                    if (cardsLogicObj.p3.cards[number].number > number_of_previous && suit_of_previous != CardsLogic.selectedRung)//heavy wala
                    {
                        cardsLogicObj.p3.isPlayerSenior = true;
                    }

                    return number;
                }
                else
                {
                    if (suit_to_check != CardsLogic.selectedRung)
                        return check_smallest_card_with_rung(p, CardsLogic.selectedRung);
                    else
                        return check_smallest_card_without_rung(p);
                }
            }
            else
                return -1;
        }
        else//p2
        {
            if (cardsLogicObj.p2.isPlayerSenior == true)
            {
                int suit_to_check = get_suit_to_check();
                if (has_suit(p, suit_to_check))
                {
                    int number = get_minimum_suit_card(p, suit_to_check);
                    if (myTurn == 2)
                    {
                        number_of_previous = table_thrown_cards_list[0].number;
                        suit_of_previous = table_thrown_cards_list[0].suit;
                    }
                    else if (myTurn == 3)//heavy wala
                    {
                        number_of_previous = table_thrown_cards_list[1].number;
                        suit_of_previous = table_thrown_cards_list[1].suit;
                    }
                    if (cardsLogicObj.p4.cards[number].number > number_of_previous && suit_of_previous != CardsLogic.selectedRung)//heavy wala
                    {
                        cardsLogicObj.p4.isPlayerSenior = true;
                    }
                    return number;
                }
                else
                {
                    if (suit_to_check != CardsLogic.selectedRung)
                        return check_smallest_card_with_rung(p, CardsLogic.selectedRung);
                    else
                        return check_smallest_card_without_rung(p);
                }
            }
            else
                return -1;
        }
    }
    /// <summary>
    /// Suit 1 reads ClubCount, 2 DiamondCount, 3 SpadesCount and 4 HeartCount; counts must be
    /// filled first, and any other suit number gives false.
    /// </summary>
    public bool has_suit(Player p, int suit)
    {
        if (suit == 1 && p.ClubCount > 0)
            return true;
        else if (suit == 1 && p.ClubCount == 0)
            return false;
        if (suit == 2 && p.DiamondCount > 0)
            return true;
        else if (suit == 2 && p.DiamondCount == 0)
            return false;
        if (suit == 3 && p.SpadesCount > 0)
            return true;
        else if (suit == 3 && p.SpadesCount == 0)
            return false;
        if (suit == 4 && p.HeartCount > 0)
            return true;
        else
            return false;
    }
    ///This function returns the min card index of that suit given

    public int get_minimum_suit_card(Player p, int suit)
    {
        // The start is the sum of the counts before it in suit order: with 3 clubs, 2 diamonds and
        // 4 spades, suit 4 starts at 9. Any other suit gives -1.
        if (suit == 1)
        {
            return 0;
        }
        else if (suit == 2)
        {
            return p.ClubCount;
        }
        else if (suit == 3)
        {
            return p.ClubCount + p.DiamondCount;
        }
        else if (suit == 4)
        {
            return p.ClubCount + p.DiamondCount + p.SpadesCount;
        }
        else
            return -1;
    }
    /// <summary>
    /// Returns CardsLogic.selectedRung when every card p holds is of that suit, with rung 3 checked
    /// on SpadesCount and rung 4 on HeartCount; otherwise, and for an empty hand, -1.
    /// </summary>
    public int only_color_suit_left(Player p)
    {
        if (CardsLogic.selectedRung == 1)
        {
            if (p.ClubCount > 0 && p.DiamondCount == 0 && p.HeartCount == 0 && p.SpadesCount == 0)
            {
                return 1;
            }
        }
        else if (CardsLogic.selectedRung == 2)
        {
            if (p.ClubCount == 0 && p.DiamondCount > 0 && p.HeartCount == 0 && p.SpadesCount == 0)
            {
                return 2;
            }
        }
        else if (CardsLogic.selectedRung == 3)
        {
            if (p.ClubCount == 0 && p.DiamondCount == 0 && p.HeartCount == 0 && p.SpadesCount > 0)
            {
                return 3;
            }
        }
        else if (CardsLogic.selectedRung == 4)
        {
            if (p.ClubCount == 0 && p.DiamondCount == 0 && p.HeartCount > 0 && p.SpadesCount == 0)
            {
                return 4;
            }
        }
        return -1;
    }

    /// <summary>
    /// Makes p1 senior when the current card is higher by deck index in the same suit, or is rung
    /// against a card of another suit. It never clears the flag.
    /// </summary>
    private void checkSenior(Card currentCardThrown, Card previousCardThrown)
    {
        if (currentCardThrown.suit == previousCardThrown.suit)
        {
            if (currentCardThrown.index > previousCardThrown.index)
                cardsLogicObj.p1.isPlayerSenior = true;
        }
        else
        {
            if (currentCardThrown.suit == CardsLogic.selectedRung)
                cardsLogicObj.p1.isPlayerSenior = true;
        }
    }

    /// <summary>
    /// Coroutine that, when p1 holds the led suit, enables MyPlayer only on children whose name
    /// maps through suitCheckerstringToInt to that suit number; otherwise it enables all children.
    /// Started with StartCoroutine, it does all of this before its single yield, and it zeroes p1's
    /// counts afterwards.
    /// </summary>
    public System.Collections.IEnumerator OverrideAllChildren(Transform pTransform)
    {
        cardsLogicObj.p1.suitCardCalculator();
        if (has_suit(cardsLogicObj.p1, get_suit_to_check()) == true)
        {
            foreach (Transform child in pTransform)
            {
                string tempString = child.name;
                var tempArray = tempString.Split(' ');
                int suitNumber = suitCheckerstringToInt(tempArray[0]);
                if (get_suit_to_check() != suitNumber)
                {
                    child.GetComponent<MyPlayer>().enabled = false;
                }
                else
                {
                    child.GetComponent<MyPlayer>().enabled = true;
                }
            }
        }
        else
        {
            foreach (Transform child in pTransform)
            {
                child.GetComponent<MyPlayer>().enabled = true;
            }
        }
        cardsLogicObj.p1.ClubCount = 0;
        cardsLogicObj.p1.DiamondCount = 0;
        cardsLogicObj.p1.HeartCount = 0;
        cardsLogicObj.p1.SpadesCount = 0;
        yield return true;
    }
    /// <summary>
    /// Disables MyPlayer on every child of pTransform in one step.
    /// </summary>
    public System.Collections.IEnumerator MakeChildFalse(Transform pTransform)
    {
        foreach (Transform child in pTransform)
        {
            child.GetComponent<MyPlayer>().enabled = false;
        }
        yield return true;
    }
    /// <summary>
    /// Enables MyPlayer on every child of pTransform in one step.
    /// </summary>
    public System.Collections.IEnumerator MakeChildTrue(Transform pTransform)
    {
        foreach (Transform child in pTransform)
        {
            child.GetComponent<MyPlayer>().enabled = true;
        }
        yield return true;
    }
    /// <summary>
    /// Returns the suit number of the shortest non-rung suit held, for leading. A suit qualifies
    /// when it is held and no longer than each other held non-rung suit; later checks overwrite
    /// earlier ones, so ties go to the higher suit number. Returns 0 when no non-rung suit is held
    /// or the rung is outside 1 to 4. With rung 1 and Diamond 3, Spades 2, Heart 2, diamonds fail,
    /// spades qualify, then hearts do, so the result is 4.
    /// </summary>
    public int getMinimumCountSuit(Player p1)
    {
        int lSN = 0;
        int rung = CardsLogic.selectedRung;
        if (rung != 1)
        {
            // otherA and otherB are the counts of the two remaining non-rung suits.
            int otherA = rung == 2 ? p1.HeartCount : (rung == 3 ? p1.DiamondCount : p1.SpadesCount);
            int otherB = rung == 2 ? p1.SpadesCount : (rung == 3 ? p1.HeartCount : p1.DiamondCount);
            if (rung >= 2 && rung <= 4 && p1.ClubCount != 0 &&
                ((p1.ClubCount <= otherA && p1.ClubCount <= otherB) ||
                 (p1.ClubCount <= otherA && otherB == 0) ||
                 (p1.ClubCount <= otherB && otherA == 0) ||
                 (otherA == 0 && otherB == 0)))
            {
                lSN = 1;
            }
        }
        if (rung != 2)
        {
            int otherA = rung == 1 ? p1.HeartCount : (rung == 3 ? p1.ClubCount : p1.SpadesCount);
            int otherB = rung == 1 ? p1.SpadesCount : (rung == 3 ? p1.HeartCount : p1.ClubCount);
            if ((rung == 1 || rung == 3 || rung == 4) && p1.DiamondCount != 0 &&
                ((p1.DiamondCount <= otherA && p1.DiamondCount <= otherB) ||
                 (p1.DiamondCount <= otherA && otherB == 0) ||
                 (p1.DiamondCount <= otherB && otherA == 0) ||
                 (otherA == 0 && otherB == 0)))
            {
                lSN = 2;
            }
        }
        if (rung != 3)
        {
            int otherA = rung == 1 ? p1.DiamondCount : p1.ClubCount;
            int otherB = rung == 4 ? p1.DiamondCount : p1.HeartCount;
            if ((rung == 1 || rung == 2 || rung == 4) && p1.SpadesCount != 0 &&
                ((p1.SpadesCount <= otherA && p1.SpadesCount <= otherB) ||
                 (p1.SpadesCount <= otherA && otherB == 0) ||
                 (p1.SpadesCount <= otherB && otherA == 0) ||
                 (otherA == 0 && otherB == 0)))
            {
                lSN = 3;
            }
        }
        if (rung != 4)
        {
            int otherA = rung == 1 ? p1.DiamondCount : p1.ClubCount;
            int otherB = rung == 3 ? p1.DiamondCount : p1.SpadesCount;
            if ((rung == 1 || rung == 2 || rung == 3) && p1.HeartCount != 0 &&
                ((p1.HeartCount <= otherA && p1.HeartCount <= otherB) ||
                 (p1.HeartCount <= otherA && otherB == 0) ||
                 (p1.HeartCount <= otherB && otherA == 0) ||
                 (otherA == 0 && otherB == 0)))
            {
                lSN = 4;
            }
        }
        return lSN;
    }
    /// <summary>
    /// Fills p's counts, checks whether only rung cards remain and zeroes the counts again so later
    /// callers start from zero.
    /// </summary>
    bool onlyRungLeft(Player p)
    {
        p.suitCardCalculator();
        bool onlyRung = only_color_suit_left(p) != -1;
        p.ClubCount = 0;
        p.DiamondCount = 0;
        p.HeartCount = 0;
        p.SpadesCount = 0;
        return onlyRung;
    }
    /// <summary>
    /// Adds one to GamesWon or GamesLost in PlayerPrefs; a missing key counts from 0.
    /// </summary>
    public void saveStats(bool Win_Status)
    {
        string key = Win_Status ? "GamesWon" : "GamesLost";
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
    }
    /// <summary>
    /// Destroys the persistent NeverDestroy object, which ends the running totals it holds,
    /// restores normal time after a pause and loads the Start scene.
    /// </summary>
    public void Back_To_Menu()
    {
        Destroy(GameObject.Find("NeverDestroy"));
        Time.timeScale = 1;
        Application.LoadLevel("Start");
    }
    /// <summary>
    /// 1 - game_audio flips between 1 and 0; the new state is applied to the camera's AudioSource
    /// and saved.
    /// </summary>
    public void Sound_Manipulation()
    {
        game_audio = 1 - game_audio;
        if (game_audio == 1)
        {
            camera.GetComponent<AudioSource>().mute = false;
            audio_button.image.sprite = sound_on;
        }
        else
        {
            camera.GetComponent<AudioSource>().mute = true;
            audio_button.image.sprite = sound_off;
        }
        PlayerPrefs.SetInt("audio", game_audio);
    }


}
