/*
 * Runs one hand of a four-seat trick-taking card game up to the start of play. Start deals a
 * shuffled 52-card deck into four sorted 13-card hands, Update plays the deal animation once and
 * then drives the bidding, and the UI calls the public handlers when the human picks a hand count,
 * a bid or a rung. The human is seat 1; p2, p3 and p4 bid on their own, one step per timer
 * interval, in three modes chosen by SaveForNextHand.mood: 1 uses the bid panel and a fixed rung
 * suit, 2 the auction panel and 3 the pair panel. After the last bid the winner is settled, the
 * rung is fixed by the winning computer's suit or by the human through a chooser, and that seat
 * gets the lead. The turn, rung and start state lives in static fields such as startPlayer,
 * selectedRung, tempBool, isStarted and player1CardsOn, which this class writes together with
 * GamePlay.gameStart and PlayerAnimations.FirstTurnPlayer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System;

/// <summary>
/// Scene controller for dealing and bidding; Awake publishes the live instance through the static
/// cardlogic field.
/// </summary>
public class CardsLogic : MonoBehaviour {


	/// <summary>
	/// Backing store for startPlayer; written through the property so that its side flags are
	/// raised.
	/// </summary>
	private static int splayer = 0;

	/// <summary>
	/// First of the two timing values passed to PlayerAnimations.playanimation; _totalPlayAnimSpeed
	/// counts it once and _playAnim2Speed thirteen times, once per card.
	/// </summary>
	private float _playAnim1Speed = 1f;
	private float _playAnim2Speed = 0.1f;

	/// <summary>
	/// How long playanimation and AutionAinmation wait for the deal animation: _playAnim1Speed plus
	/// 13 times _playAnim2Speed, e.g. 0.1 + 13 × 0.05 = 0.75 s at speed 2.
	/// </summary>
	private float _totalPlayAnimSpeed;

	public Animator cardThrowLeft;
	public Animator cardThrowright;
	public Animator cardThrowup;

	/// <summary>
	/// Set when SaveForNextHand.count reaches four bids; Update then waits a short pause before
	/// hiding the pass labels and moving on to the rung choice or to play.
	/// </summary>
	public bool isPassTextPlaced;

	private bool IsAuctionPanelOn;
	private bool IsPairPanelOn;

	/// <summary>
	/// Number of bids placed so far in auction and pair modes; reaching 4 triggers
	/// CalculateLargestBidder, and the one-time re-bid steps it back to 3.
	/// </summary>
	public int bidNo;

	/// <summary>
	/// Gives the human one extra bid when a computer leads after four bids in a hand the human
	/// opened; cleared on first use, so the re-bid happens at most once per hand.
	/// </summary>
	public bool bidAgain;
	/// <summary>
	/// Seat number whose extra hand rows are revealed in pair mode; starts at 1 and is changed when
	/// another seat's cards are shown.
	/// </summary>
	public int showCardsforplayer;

	/// <summary>
	/// Rung indicator images, indexed by suit number minus one.
	/// </summary>
	public Image[] rungs;

	/// <summary>
	/// Rebuilt in Start in suit-major order; Toss reads only each entry's status flag, addressed by
	/// list position 0–51, to mark cards already dealt.
	/// </summary>
	public List<Card> _deck = new List<Card> ();

	public GameObject nextHandObj;
	public GameObject PlayAgainObj;


	public GameObject nextHandObjPair;
	public GameObject PlayAgainObjPair;

	public GameObject rungsS, rungs3;


	private enum Suits
	{
		Club = 1,
		Diamond =2 ,
		Spades = 3,
		Hearts = 4
	}
	/// <summary>
	/// Holds a bid value while bids are made (Greater, auctions_bids, pair_bids) but a seat number
	/// 1–4 once CalculateLargestBidderForNonAuction settles a mode 1 winner.
	/// </summary>
	public int BiggestGreater;

	public GameObject gamesPopup;
	public Text gamesPopupText;

	/// <summary>
	/// Seat that opened the current bidding; mirrored from startPlayer in Start and after each
	/// human auction or pair bid.
	/// </summary>
	public static int startedPlayer;

	/// <summary>
	/// Whose turn it is in the bidding chain: 1 is the human, and Update moves the value 2 → 3 → 4
	/// → 1. Setting 1 raises isCardsShouldOn and setting 3 in pair mode raises isCards3ShouldOn;
	/// neither flag is cleared here.
	/// </summary>
	public static int startPlayer{
		set {
			splayer = value;
			if (value == 1) {
				isCardsShouldOn = true;
			}
			if (value == 3 && SaveForNextHand.mood == 3) {
				isCards3ShouldOn = true;
			}
		}
		get {
			return splayer;
		}
	}
	public Player p1, p2, p3, p4;
	public Text t;
	public Text[] Names;
	public Sprite[] Cards;
	public GameObject player3Name, player2Name, player4Name;

	public GameObject player1Hand1, player1Hand2;
	public GameObject player3Hand1, player3Hand2;
	public GameObject player2Hand1, player2Hand2;
	public GameObject player4Hand1, player4Hand2;


	public GameObject player2Hand,player3Hand,player4Hand;
	public bool flag1 = true;

	public static bool tosstrue,tossEnded,changeTurn;
	public static int turn,num1;

	public static bool player1CardsOn = false;
	/// <summary>
	/// When true, playanimation opens the hand-count panel instead of the bid panel.
	/// </summary>
	public static bool NoOfHands = false;
	public static string[] cardsName;

	/// <summary>
	/// Scratch buffer for the 13 indices drawn by Toss; it is overwritten for every player dealt.
	/// </summary>
	public static int[] num=new int[13];

	public static bool isCardsShouldOn = false;
	public static bool isCards3ShouldOn = false;
	public static bool flagiss=false;
	public static bool isStarted=false;

	/// <summary>
	/// True when the human won the bidding and must choose the rung; Update then shows the rungsS
	/// chooser instead of starting play, and clears it.
	/// </summary>
	private bool selectedRungS;
	/// <summary>
	/// Current rung as a suit number 1–4. Start sets 3, which is the suit whose index range 26–38
	/// rungCallup scores in mode 1.
	/// </summary>
	public static int selectedRung;

	public static bool flagistan=false;
	public Image RungShow;
	public RectTransform t2;

	public GamePlay gameplayObj;
	public Image[] rungCardss;
	public static bool controlU;
	private float wait1;

	/// <summary>
	/// Shared by the bidding-step delay and the post-bidding pass-label pause in Update; both add
	/// Time.deltaTime to it and reset it to 0 when they fire.
	/// </summary>
	private float timer;
	private float timerForPopup;
	public Animator[] rungAnimator;

	public static bool rungCaller;

	public GameObject popUp;
	public GameObject[] popUpTextObj, popUpImageObj;
	public Text popUpText1;
	public Text popUpText2;
	public Text popUpText3;

	public Image popUpImage1;
	public Image popUpImage2;
	public Image popUpImage3;

	public int[] rungCards=new int[5];
	public int yoTurn;


	public bool popupAllower;
	public AnimationClip anim,anim2;
	/// <summary>
	/// Seconds between computer bids; the pass-label pause lasts this plus 0.2 s.
	/// </summary>
	public float _timer_time = 0.5f;

	public GameObject bid_panel, hands_panel,GameEnd,GameEndPair;
	public GameObject auction_panel, pair_panel;



	public Text[] scores,scoresPair;
	public Camera cam;
	private GameObject player;


	public GameObject pair_handImageP1, pair_handImageP3;

	private float _risc;

	/// <summary>
	/// Bid per seat. 0 means a pass or a bid cleared after another seat won, and the winner is
	/// picked by comparing these four values directly.
	/// </summary>
	public int player1Bid;
	public int player2Bid;
	public int player3Bid;
	public int player4Bid;

	/// <summary>
	/// Enables the computer bidding chain in Update; set by each human bid handler and by a re-bid
	/// that falls through, and cleared when the chain returns to the human.
	/// </summary>
	public bool flag;
	/// <summary>
	/// Set once bidding is settled and play may begin.
	/// </summary>
	public static bool tempBool=false;

	private SaveForNextHand saveObj;

	/// <summary>
	/// Assigned in Awake; the static instance other code uses to reach this component.
	/// </summary>
	public static CardsLogic cardlogic;

	public GameObject myhend1,myhend2;
	public GameObject[] Blanckcards;

	/// <summary>
	/// Static card-throw and table-top durations; Start overwrites both from the speed table.
	/// </summary>
	public static float Throw_cardAnimation= 0.6f;
	public static float tableTopCardAnimationTime= 0.6f;

	public GameObject P1PassText, P2PassText,P3PassText, P4PassText;


	private LevelGridScript levelGridObj;

	public Text toastText;

	public bool animationbool;


	/// <summary>
	/// Read once when the component is created; Update uses it to choose between touch and mouse
	/// input.
	/// </summary>
	RuntimePlatform platform = Application.platform;

	/// <summary>
	/// Removes the banner ad through the ads manager's shared instance and publishes this component
	/// through cardlogic before Start runs.
	/// </summary>
	void Awake(){
		Googlemobileadsmanager.googleAdsMangerInstance.DestroyBanner();
		cardlogic = this;
	}


	/// <summary>
	/// Resets per-hand state, applies the speed setting, fills the name labels, works out the
	/// opening seat from the hand counter and deals the four hands. animationbool is set near the
	/// end, so the first Update starts the deal animation.
	/// </summary>
	void Start () {
		player2Name = GameObject.FindGameObjectWithTag ("player2name");
		player3Name = GameObject.FindGameObjectWithTag ("player3name");
		player4Name = GameObject.FindGameObjectWithTag ("player4name");

		levelGridObj = GameObject.Find ("levelCompleteCanvas").GetComponent<LevelGridScript> ();

		tempBool = false;
		isPassTextPlaced = false;
		// A missing or zero Speed falls back to the middle setting 2. A saved Speed outside 1–3
		// skips every case below and keeps the field initialisers, with _totalPlayAnimSpeed left
		// at 0.
		if(!PlayerPrefs.HasKey("Speed") || SaveForNextHand.Speed == 0)
		{
			SaveForNextHand.Speed = 2;
		}

		Debug.Log ("speed = " + SaveForNextHand.Speed);

		// speeds for card animations
		switch (SaveForNextHand.Speed) {
		// Speed 1 is the slowest: the deal wait is 0.7 + 13 × 0.1 = 2.0 s and computer bids come 1
		// s apart.
		case 1:
			_playAnim1Speed = 0.7f;
			_playAnim2Speed = 0.1f;
			_timer_time = 1f;
			_totalPlayAnimSpeed = _playAnim1Speed + 13 * _playAnim2Speed;
			Throw_cardAnimation = 0.6f;
			tableTopCardAnimationTime = 0.6f;
			break;
		case 2:
			_playAnim1Speed = 0.1f;
			_playAnim2Speed = 0.05f;
			_timer_time = 0.2f;
			_totalPlayAnimSpeed = _playAnim1Speed + 13 * _playAnim2Speed;
			Throw_cardAnimation = 0.2f;
			tableTopCardAnimationTime = 0.2f;
			break;
		// Speed 3 is the fastest: the deal wait is 0.02 + 13 × 0.01 = 0.15 s.
		case 3:
			_playAnim1Speed = 0.02f;
			_playAnim2Speed = 0.01f;
			_timer_time = 0.1f;
			_totalPlayAnimSpeed = _playAnim1Speed + 13 * _playAnim2Speed;
			Throw_cardAnimation = 0.05f;
			tableTopCardAnimationTime = 0.05f;
			break;
		}

		//--- disable pair images
		pair_handImageP1.SetActive (false);pair_handImageP3.SetActive (false);


		bidAgain = true;

		bidNo = 0;
		showCardsforplayer = 1;

		// Each name label falls back to a built-in default when its PlayerPrefs key is empty or
		// missing; GetString returns an empty string for a missing key.
		if (PlayerPrefs.GetString ("PlayerName") == string.Empty) {
			Names [0].text = "   Siz";
		} else {
			Names [0].text = "   "+ PlayerPrefs.GetString ("PlayerName");
		}

		if (PlayerPrefs.GetString ("PlayerName1") == string.Empty) {
			Names [1].text = "   Can";
		} else {
			Names [1].text = "   "+ PlayerPrefs.GetString ("PlayerName1");
		}

		if (PlayerPrefs.GetString ("PlayerName2") == string.Empty) {
			Names [2].text = "   Ali";
		} else {
			Names [2].text = "   "+PlayerPrefs.GetString ("PlayerName2");
		}

		if (PlayerPrefs.GetString ("PlayerName3") == string.Empty) {
			Names [3].text = "   Ece";
		} else {
			Names [3].text = "   "+PlayerPrefs.GetString ("PlayerName3");
		}


		// The three other seats' hand rows start hidden; pair mode reveals one of them later.
		player3Hand1.SetActive (false);
		player3Hand2.SetActive (false);
		player2Hand1.SetActive (false);
		player2Hand2.SetActive (false);
		player4Hand1.SetActive (false);
		player4Hand2.SetActive (false);

		// Forces a fixed 0.6 width-to-height ratio on the main camera whatever the screen shape.
		Camera.main.aspect = 0.6f;
		rungsS.SetActive (false);
		rungs3.SetActive (false);
		BiggestGreater = 0;
		flagiss = false;
		GameEnd.SetActive(false);
		GameEndPair.SetActive (false);
		nextHandObj.SetActive (false);
		PlayAgainObj.SetActive (false);

		nextHandObjPair.SetActive (false);
		PlayAgainObjPair.SetActive (false);
		auction_panel.SetActive (false);
		IsAuctionPanelOn = false;
		pair_panel.SetActive (false);
		IsPairPanelOn = false;

		// Defaults to the human opening. In auction and pair modes the hand counter below may move
		// the opener to a computer seat.
		startPlayer = 1;
		startedPlayer = 1;
		player1CardsOn = false;

		saveObj = GameObject.Find("NeverDestroy").GetComponent<SaveForNextHand>();
		// The hand counter saveObj.i picks the opener: remainder 1 is the human, 2 gives
		// startPlayer 2, 3 gives 3 and 0 gives 4; e.g. i = 6 leaves remainder 2. Greater forces
		// the computer tied to the same remainder to bid at least the minimum.
		if (SaveForNextHand.mood == 3 || SaveForNextHand.mood == 2) {
			startPlayer = 1;
			startedPlayer = 1;
			player1CardsOn = false;
			Debug.Log ("saveobj = " + saveObj.i % 4);
			if (saveObj.i % 4 == 1) {
				startPlayer = 1;
				startedPlayer = 1;
				player1CardsOn = false;
			} else if (saveObj.i % 4 == 2) {
				startPlayer = 2;
				startedPlayer = 2;
				player1CardsOn = true;
			} else if (saveObj.i % 4 == 3) {
				startPlayer = 3;
				startedPlayer = 3;
				player1CardsOn = true;
			} else {
				startPlayer = 4;
				startedPlayer = 4;
				player1CardsOn = true;
			}
		}
		// The rung defaults to suit 3, and all rung icons start hidden.
		selectedRung = 3;
		rungs[0].enabled = false;
		rungs[1].enabled = false;
		rungs[2].enabled = false;
		rungs[3].enabled = false;

		timer = 0;
		// Greater compares p.name against the name strings given here to decide which bid field to
		// write, so they must stay in step.
		p1 = new Player ("John", 1,3);
		p2 = new Player ("Tyrell", 2,4);
		p3 = new Player ("Rob", 3,1);
		p4 = new Player ("Tywin", 4,2);
		// The list position of each new entry is (i − 1) × 13 + (j − 1), the same index Toss draws
		// and the same one used for the Cards sprite array.
		_deck.Clear ();
		for (int i = 1; i <= 4; i++) {
			for (int j = 1; j <= 13; j++) {

				int l = i*j-1;
				_deck.Add (new Card (i, j,false,l)); // adding all cards of unique type
			}
		}

		// Deals 13 cards to each of the four Toss slots. The dealt flags in _deck persist across
		// the calls, so no two hands share a card; slot 2 fills p4 and slot 4 fills p2.
		for (int k = 0; k < 4; k++) {
			Toss (13, k+1); // 13 is the number of cards in a player's hand
		}

		isStarted = false;
		// p2 is the default first player for the animation until a bidding result changes it.
		PlayerAnimations.FirstTurnPlayer = 2;
		// Starts the deal animation on the first Update.
		animationbool = true;

		P1PassText.SetActive (false);
		P2PassText.SetActive (false);
		P3PassText.SetActive (false);
		P4PassText.SetActive (false);

	}

	/// <summary>
	/// detecting the card on the screen
	/// </summary>
	/// <param name="pos">Position.</param>
	void checkTouch(Vector2 pos){
		// Picks, among all colliders under the point, the one whose SpriteRenderer has the highest
		// sortingOrder. Ties keep the earlier hit, and every hit object needs a SpriteRenderer.
		RaycastHit2D[] hit = Physics2D.RaycastAll (cam.ScreenToWorldPoint(pos), Vector2.zero);

		if (hit != null) {
			var topOrder = 0;
			var topOrderIndex = -1;
			int a = 0;
			for (int i = 0; i < hit.Length; i++) {
				topOrder = hit [i].transform.gameObject.GetComponent<SpriteRenderer> ().sortingOrder;
				if (topOrder > topOrderIndex) {
					topOrderIndex = topOrder;
					a = i;
				}

			}
			if (hit.Length > 0) {
				player = hit [a].transform.gameObject;
		
				// For a playable card, turns its place in the two-row hand into an index into the
				// 13-card list: the second row adds the first row's child count, e.g. sibling 2 in
				// MyHand 2 with 6 cards above gives 8. Any parent other than the three named is
				// treated as P3Hand 2. A card whose enableCard is false keeps index 0 but still
				// receives the click.
				int j = 0;
				if (player.transform.gameObject.GetComponent<MyPlayer> ().enableCard) {
					if (hit[a].transform.parent.name == "MyHand 1") {
						j = hit [a].transform.GetSiblingIndex ();
					} else if (hit[a].transform.parent.name == "MyHand 2") {
						j = hit [a].transform.GetSiblingIndex () + player1Hand1.transform.childCount;
					} else if (hit[a].transform.parent.name == "P3Hand 1") {
						j = hit [a].transform.GetSiblingIndex ();
					} else {
						j = hit [a].transform.GetSiblingIndex () + player3Hand1.transform.childCount;
					}
				}

				player.transform.gameObject.GetComponent<MyPlayer> ().currentIndex = j;
				player.transform.gameObject.GetComponent<MyPlayer> ().OnPointerClick ();
			}

		}
	}

	/// <summary>
	/// Mode 1 bid handler for the human: records the bid, hands the turn to seat 2 and arms the
	/// computer chain in Update through flag. A bid of 0 is a pass and shows the pass label.
	/// </summary>
	public  void bids(int i){
		player1Bid = i;

		startPlayer = 2;
		player1CardsOn = true;
		bid_panel.SetActive (false);
		isStarted = true;
		flag = true;

		//--- This is where check for pass is implemented 
		SaveForNextHand.count++ ;
		Debug.Log ("1_count = " + SaveForNextHand.count);
		// SaveForNextHand.count counts the bids in the round; the fourth resets it to 0 and sets
		// isPassTextPlaced, so Update can hide the pass labels after a pause.
		if (SaveForNextHand.count == 4) {
			SaveForNextHand.count = 0;
			isPassTextPlaced = true;
		}
		if (i == 0) {
			P1PassText.SetActive (true);
		}

	}

	/// <summary>
	/// Auction-mode handler, in which 4 is the pass value. When the human's bid is the second or
	/// third of the round, a 4 is stored as 0 so it cannot win; as the first or the fourth bid it
	/// stays as a bid of 4.
	/// </summary>
	public void auctions_bids(int i){
		player1Bid = i;
		BiggestGreater = i;

		auction_panel.SetActive (false);
		IsAuctionPanelOn = false;
		startPlayer = 2;
		player1CardsOn = true;
		bidNo++;
		Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ bid_no = " + bidNo);
		if (bidNo >= 2 && bidNo < 4) {
			if (player1Bid == 4) {
				player1Bid = 0;
			}
		}
		gameplayObj.tricks_count [0].text = player1Bid.ToString ();
		// A human bid that completes four bids settles the auction at once.
		if (bidNo == 4) {
			CalculateLargestBidder ();
		}

		//--- This is where check for pass is implemented 
		SaveForNextHand.count++ ;
		Debug.Log ("1_count = " + SaveForNextHand.count);
		if (SaveForNextHand.count == 4) {
			SaveForNextHand.count = 0;
			isPassTextPlaced = true;
		}


		flag = true;

		// 4 is the pass value in auction mode, so it shows the human's pass label.
		if (i == 4) {
			P1PassText.SetActive (true);
		}
		startedPlayer = startPlayer;

	}
		
	/// <summary>
	/// Replays the deal animation and then gives the turn back to the human through
	/// AutionAinmation.
	/// </summary>
	public void passbid(){
		StartCoroutine (AutionAinmation());
	}

	/// <summary>
	/// Pair-mode handler, in which 7 is the pass value. Unlike the auction handler, the range here
	/// includes the fourth bid, so a 7 or a 4 becomes 0 as the second, third or fourth bid and
	/// stays only as the first.
	/// </summary>
	public void pair_bids(int i){
		player1Bid = i;
		BiggestGreater = i;
		pair_panel.SetActive (false);
		IsPairPanelOn = false;
		startPlayer = 2;
		player1CardsOn = true;
		bidNo++;
		if (bidNo >= 2 && bidNo <= 4) {
			if (player1Bid == 7 || player1Bid == 4) {
				player1Bid = 0;
			}
		}
		gameplayObj.tricks_count [0].text = player1Bid.ToString ();
		if (bidNo == 4) {
			CalculateLargestBidder ();
		}
		flag = true;

		//--- This is where check for pass is implemented 
		SaveForNextHand.count++ ;
		Debug.Log ("9_count = " + SaveForNextHand.count);
		if (SaveForNextHand.count == 4) {
			SaveForNextHand.count = 0;
			isPassTextPlaced = true;
		}
		Debug.Log ("1_count = " + SaveForNextHand.count);
		if (i == 7) {
			P1PassText.SetActive (true);
		}
		startedPlayer = startPlayer;
		Debug.Log ("%% Starting player = " + startPlayer);
	}

	/// <summary>
	/// Stores the chosen number of hands and charges 10 coins per hand, e.g. 3 hands costs 30 coins
	/// and shows "-30 coins"; it then opens the bid panel that matches the mode.
	/// </summary>
	public void hands(int i){
		SaveForNextHand.handsOfGames = i;
		Debug.Log ("hands = " + i);
		GlobleVariables.Instance.Coins -= i * 10;
		handsNonInteractable(i,"-");
		gameplayObj.Coins_Text.text = GlobleVariables.Instance.Coins.ToString ();
		hands_panel.SetActive(false);
		if (SaveForNextHand.mood == 1) {
			bid_panel.SetActive (true);
		} else if (SaveForNextHand.mood == 2) {
			auction_panel.SetActive (true);
			IsAuctionPanelOn = true;
		} else {
			pair_panel.SetActive (true);
			IsPairPanelOn = true;
		}
	}

	/// <summary>
	/// Fans a row of cards around its middle child: cards at the same distance from the centre get
	/// the same z and mirrored tilts, x degrees on the left and 360 − x on the right, with z
	/// dropping outward. Only up to three pairs are placed, so rows longer than 6 (even) or 7 (odd)
	/// leave their outer cards unchanged.
	/// </summary>
	public void SetCardsPosition(GameObject Hand) {
		int a=0,b=0;

		// Even count, e.g. 6: a = 2 and b = 3 are the two middle children, and step i moves
		// outward to a − i and b + i, giving the pairs (2,3), (1,4) and (0,5).
		if (Hand.transform.childCount % 2 == 0) { 
			a = Hand.transform.childCount / 2 - 1; 
			b = Hand.transform.childCount / 2;
			for (int i = 0; i < Hand.transform.childCount / 2; i++) {
				if (i == 0) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.transform.localPosition = new Vector3 (temp.transform.localPosition.x, temp.transform.localPosition.y, .09f);
					temp.transform.localEulerAngles = new Vector3 (0, 0, 4.3729f);
					GameObject temp2 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp2.transform.localPosition = new Vector3 (temp2.transform.localPosition.x, temp2.transform.localPosition.y, .09f);
					temp2.transform.localEulerAngles = new Vector3 (0, 0, (360 - 4.3729f));
				} else if (i == 1) {
					GameObject temp3 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp3.transform.localPosition = new Vector3 (temp3.transform.localPosition.x, temp3.transform.localPosition.y, .010f);
					temp3.transform.localEulerAngles = new Vector3 (0, 0, 5.7f);
					GameObject temp4 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp4.transform.localPosition = new Vector3 (temp4.transform.localPosition.x, temp4.transform.localPosition.y, .010f);
					temp4.transform.localEulerAngles = new Vector3 (0, 0, (360 - 5.7000001f));
				} else if (i == 2) {
					GameObject temp5 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp5.transform.localPosition = new Vector3 (temp5.transform.localPosition.x, temp5.transform.localPosition.y, -.09f);
					temp5.transform.localEulerAngles = new Vector3 (0, 0, 7f);
					GameObject temp6 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp6.transform.localPosition = new Vector3 (temp6.transform.localPosition.x, temp6.transform.localPosition.y, -.09f);
					temp6.transform.localEulerAngles = new Vector3 (0, 0, (360 - 7));
				}
			}
		} else {
			// Odd count, e.g. 7: a = b = 3 is the single centre card, laid flat at step 0; steps
			// 1–3 then place (2,4), (1,5) and (0,6).
			a = Hand.transform.childCount / 2 ;
			b = Hand.transform.childCount / 2;
			for (int i = 0; i < Hand.transform.childCount / 2+1; i++) {
				if (i == 0) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.transform.localPosition = new Vector3 (temp.transform.localPosition.x, temp.transform.localPosition.y, .13f);
					temp.transform.localEulerAngles = new Vector3 (0, 0, 0);
				}else if (i == 1) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.transform.localPosition = new Vector3 (temp.transform.localPosition.x, temp.transform.localPosition.y, .09f+.00000042f);
					temp.transform.localEulerAngles = new Vector3 (0, 0, 4.3729f);
					GameObject temp2 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp2.transform.localPosition = new Vector3 (temp2.transform.localPosition.x, temp2.transform.localPosition.y, .09f+.00000042f);
					temp2.transform.localEulerAngles = new Vector3 (0, 0, 355.6271f);
				} else if (i == 2) {
					GameObject temp3 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp3.transform.localPosition = new Vector3 (temp3.transform.localPosition.x, temp3.transform.localPosition.y, .010f-.000000173f);
					temp3.transform.localEulerAngles = new Vector3 (0, 0, 5.7f);
					GameObject temp4 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp4.transform.localPosition = new Vector3 (temp4.transform.localPosition.x, temp4.transform.localPosition.y, .010f-.000000173f);
					temp4.transform.localEulerAngles = new Vector3 (0, 0, (360 - 5.7f));
				} else if (i == 3) {
					GameObject temp5 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp5.transform.localPosition = new Vector3 (temp5.transform.localPosition.x, temp5.transform.localPosition.y, -.09f+.00000016f);
					temp5.transform.localEulerAngles = new Vector3 (0, 0, 7f);
					GameObject temp6 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp6.transform.localPosition = new Vector3 (temp6.transform.localPosition.x, temp6.transform.localPosition.y, -.09f+.00000016f);
					temp6.transform.localEulerAngles = new Vector3 (0, 0, (360 - 7));
				}
			}
		}
	}

	/// <summary>
	/// Runs the deal: shows the placeholder cards, starts the PlayerAnimations deal coroutine,
	/// waits for all 13 cards, then opens either the bid panel for the mode or, when NoOfHands is
	/// set, the hand-count panel with its buttons gated by coins.
	/// </summary>
	public IEnumerator playanimation(){

		Blanckcards [0].SetActive (true);
		Blanckcards [1].SetActive (true);
		Blanckcards [2].SetActive (true);
		bid_panel.SetActive (false);

		StartCoroutine (PlayerAnimations.playeranimation.playanimation(_playAnim1Speed,_playAnim2Speed));
		yield return new WaitForSeconds (_totalPlayAnimSpeed);  // time for complete animation of 13 cards
		gameplayObj.tricks_count [0].text = player1Bid.ToString();
		myhend1.SetActive (false);
		myhend2.SetActive (false);
		yield return new WaitForSeconds (1f);
		Blanckcards [0].SetActive (false);
		Blanckcards [1].SetActive (false);
		Blanckcards [2].SetActive (false);
		// In auction and pair modes the panel opens only when startPlayer is 1, that is when the
		// human opens the bidding.
		if (NoOfHands == false)
		{
			if (SaveForNextHand.mood == 1) { 
				bid_panel.SetActive (true);
			} else if (SaveForNextHand.mood == 2) {
				if (startPlayer == 1) {
					auction_panel.SetActive (true);
					IsAuctionPanelOn = true;
				}
			} else {
				if (startPlayer == 1) {
					pair_panel.SetActive (true);
					IsPairPanelOn = true;
				}
			}
		}
		else
		{

			// Hand-count button k (child k, 1–7) needs at least 20k − 10 coins, e.g. 60 coins
			// enables children 1–3 and disables 4–7. A disabled button also shows its own second
			// child.
			if (GlobleVariables.Instance.Coins < 130) {
				hands_panel.transform.GetChild(7).GetComponent<Button>().interactable =false;
				hands_panel.transform.GetChild (7).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (true);
			} else {
				hands_panel.transform.GetChild (7).GetComponent<Button>().interactable = true;
				hands_panel.transform.GetChild (7).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (false);
			}

			if (GlobleVariables.Instance.Coins < 110) {
				hands_panel.transform.GetChild(6).GetComponent<Button>().interactable =false;
				hands_panel.transform.GetChild (6).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (true);
			} else {
				hands_panel.transform.GetChild (6).GetComponent<Button>().interactable = true;
				hands_panel.transform.GetChild (6).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (false);
			}

			if (GlobleVariables.Instance.Coins < 90) {
				hands_panel.transform.GetChild(5).GetComponent<Button>().interactable =false;
				hands_panel.transform.GetChild (5).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (true);
			} else {
				hands_panel.transform.GetChild (5).GetComponent<Button>().interactable = true;
				hands_panel.transform.GetChild (5).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (false);
			}

			if (GlobleVariables.Instance.Coins < 70) {
				hands_panel.transform.GetChild(4).GetComponent<Button>().interactable =false;
				hands_panel.transform.GetChild (4).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (true);
			} else {
				hands_panel.transform.GetChild (4).GetComponent<Button>().interactable = true;
				hands_panel.transform.GetChild (4).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (false);
			}

			if (GlobleVariables.Instance.Coins < 50) {
				hands_panel.transform.GetChild(3).GetComponent<Button>().interactable =false;
				hands_panel.transform.GetChild (3).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (true);
			} else {
				hands_panel.transform.GetChild (3).GetComponent<Button>().interactable = true;
				hands_panel.transform.GetChild (3).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (false);
			}

			if (GlobleVariables.Instance.Coins < 30) {
				hands_panel.transform.GetChild(2).GetComponent<Button>().interactable =false;
				hands_panel.transform.GetChild (2).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (true);
			} else {
				hands_panel.transform.GetChild (2).GetComponent<Button>().interactable = true;
				hands_panel.transform.GetChild (2).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (false);
			}

			if (GlobleVariables.Instance.Coins < 10) {
				hands_panel.transform.GetChild(1).GetComponent<Button>().interactable =false;
				hands_panel.transform.GetChild (1).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (true);
			} else {
				hands_panel.transform.GetChild (1).GetComponent<Button>().interactable = true;
				hands_panel.transform.GetChild (1).GetComponent<Button> ().gameObject.transform.GetChild (1).GetComponent<Button> ().gameObject.SetActive (false);
			}
			hands_panel.SetActive(true);
		}
	}


	/// <summary>
	/// Replays the deal animation after a pass, keeping GamePlay.gameStart false until it ends, and
	/// then returns the turn to the human. In pair mode it also shows the P3 hand rows and hides
	/// the third seat's name and trick label.
	/// </summary>
	public IEnumerator AutionAinmation(){
		GamePlay.gameStart = false;
		Blanckcards [0].SetActive (true);
		Blanckcards [1].SetActive (true);
		Blanckcards [2].SetActive (true);
		PlayerAnimations.playeranimation.StartCoroutine (PlayerAnimations.playeranimation.playanimation(_playAnim1Speed,_playAnim2Speed)); 
		yield return new WaitForSeconds (_totalPlayAnimSpeed);  // time for complete animation of all 13 cards 
		myhend1.SetActive (false);
		myhend2.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		Blanckcards [0].SetActive (false);
		Blanckcards [1].SetActive (false);
		Blanckcards [2].SetActive (false);
		yield return new WaitForSeconds (0.5f);
			// The turn goes back to the human whoever held it before.
			startPlayer = 1;
			startedPlayer = 1;
			player1CardsOn = false;
		GamePlay.gameStart = true;
		if (SaveForNextHand.mood == 3) {

			player3Hand1.SetActive(true);player3Hand2.SetActive(true);
			showCardsforplayer = 3;
			player3Name.SetActive (false);
			gameplayObj.tricks_count [2].enabled = false;
		}
	}


	/// <summary>
	/// After an initial delay, writes "tricks : bid" for each seat in order, one second apart.
	/// </summary>
	IEnumerator setBidTexts(float _time){
		yield return new WaitForSeconds (_time);
		gameplayObj.tricks_count[0].text = p1.tricks_won + " : " +player1Bid;
		yield return new WaitForSeconds (1f);
		gameplayObj.tricks_count[1].text = p2.tricks_won + " : " +player2Bid;
		yield return new WaitForSeconds (1f);
		gameplayObj.tricks_count[2].text = p3.tricks_won + " : " +player3Bid;
		yield return new WaitForSeconds (1f);
		gameplayObj.tricks_count[3].text = p4.tricks_won + " : " +player4Bid;
	}

	/// <summary>
	/// Runs every frame: starts the deal once, feeds touches to checkTouch, advances at most one
	/// computer bid per _timer_time, and handles the pause after the last bid.
	/// </summary>
	void Update () {

		// animationbool is set at the end of Start, so the deal coroutine starts once on the first
		// frame.
		if (animationbool) {
							StartCoroutine (playanimation());
			animationbool = false;
			}
		
		//-- getting touch input on screen
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
			// Only the Began phase of the first touch on Android or iOS, or a left click in the
			// macOS editor, reaches checkTouch; other platforms get no card input here.
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					checkTouch (Input.GetTouch (0).position);
				}
			}
		} else if (platform == RuntimePlatform.OSXEditor) {
			//-- getting touch from mouse in the editor
			if (Input.GetMouseButtonDown (0)) {
				checkTouch (Input.mousePosition);
			}
		}		                                    
		// Computer bidding runs as a chain: value 2 bids for p4, 3 for p3 and 4 for p2, and then
		// the turn returns to the human. Each step waits _timer_time and needs flag and fewer than
		// four bids, and the else-if order lets only one step run per frame.
		if (startPlayer == 4 && flag && bidNo < 4) { 
			timer += Time.deltaTime;
			if (timer > _timer_time) {
				flag = false;
				startPlayer = 1;
				player1CardsOn = false;
				timer = 0;
				// In mode 1 the human always bids first, since Start only moves the opener in the
				// other modes, so p2's bid completes the round: all four labels are written and
				// the winner is settled.
				if (SaveForNextHand.mood == 1) {
					player2Bid = rungCallup (p2);
					GamePlay.gameStart = true;
					gameplayObj.tricks_count [0].text = p1.tricks_won + " : " +player1Bid;
					gameplayObj.tricks_count [1].text = p2.tricks_won + " : " +player2Bid;
					gameplayObj.tricks_count [2].text = p3.tricks_won + " : " +player3Bid;
					gameplayObj.tricks_count [3].text = p4.tricks_won + " : " +player4Bid;
					rungs [2].enabled = true;
					CalculateLargestBidderForNonAuction ();
				} else {
					// In auction and pair modes Greater writes player2Bid, and the fourth bid
					// settles the round.
					Greater (p2);
					bidNo++;
					Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
					if (bidNo == 4) {
						CalculateLargestBidder ();
					} else {
						// The panel reopens with the buttons up to the strict highest computer bid
						// locked: pair children 0 to bid − 8, auction children 0 to bid − 5, e.g.
						// an auction bid of 6 locks children 0 and 1. A tie at the top leaves
						// cFirstBid at 0, and then nothing is locked.
						if (startPlayer == 1) {
							int cFirstBid = 0;
							if (player2Bid > player3Bid && player2Bid > player4Bid) {
								cFirstBid = player2Bid;
							} else if (player3Bid > player2Bid && player3Bid > player4Bid) {
								cFirstBid = player3Bid;
							} else if (player4Bid > player3Bid && player4Bid > player2Bid) {
								cFirstBid = player4Bid;
							}

							if (SaveForNextHand.mood == 3) {
								for (int i = 0; i <= cFirstBid - 8; i++) {
									pair_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
								}
								pair_panel.SetActive (true);
								IsPairPanelOn = true;
							} else {
								for (int i = 0; i <= cFirstBid - 5; i++) {
									auction_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
								}
								auction_panel.SetActive (true);
								IsAuctionPanelOn = true;
								Debug.Log ("3_startPlayer = " + startPlayer);
							}
						}
					}
					// After the fourth bid CalculateLargestBidder has written the labels.
					if (bidNo != 4)
						gameplayObj.tricks_count [1].text = player2Bid.ToString ();
				}
			
				//------------ Here the check for PASS on bids begins -------
				if (player2Bid == 0) {
					// A computer bid of 0 shows that seat's pass label.
					P2PassText.SetActive (true);
				}
				// Each computer bid counts toward the same four-bid total as the human handlers,
				// with the same reset and isPassTextPlaced flag on the fourth.
				SaveForNextHand.count++ ;
				Debug.Log ("4_count = " + SaveForNextHand.count);
				if (SaveForNextHand.count == 4) {
					SaveForNextHand.count = 0;
					isPassTextPlaced = true;
				}
			}
	    } else if (startPlayer == 3 && flag && bidNo < 4) {
			// Value 3 bids for p3 and passes the turn on to value 4.
			timer += Time.deltaTime;
			if (timer > _timer_time) {
				startPlayer = 4;
				timer = 0;
				player1CardsOn = true;
				if (SaveForNextHand.mood == 1) {
					player3Bid = rungCallup (p3);
				} else {
					Greater (p3);
					bidNo++;
					Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
					if (bidNo == 4) {
						CalculateLargestBidder ();
					}
				}
				if (bidNo != 4)
					gameplayObj.tricks_count [2].text = player3Bid.ToString ();
				//------------ Here the check for PASS on bids begins -------
				if (player3Bid == 0) {
					P3PassText.SetActive (true);
				}
				//------------ Here the check for PASS on bids ends here -----
				SaveForNextHand.count++ ;
				Debug.Log ("3_count = " + SaveForNextHand.count);
				if (SaveForNextHand.count == 4) {
					SaveForNextHand.count = 0;
					isPassTextPlaced = true;
				}

			}
		} else if (startPlayer == 2 && flag && bidNo < 4) {
			// Value 2 bids for p4, the first computer after the human.
			timer += Time.deltaTime;
			if (timer > _timer_time) {
				startPlayer = 3;
				timer = 0;
				player1CardsOn = true;
				if (SaveForNextHand.mood == 1) {
					player4Bid = rungCallup (p4);
				} else { 
					Greater (p4);
					bidNo++;
					Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
					if (bidNo == 4) {
						CalculateLargestBidder ();
					}
				}
				if (bidNo != 4)
					gameplayObj.tricks_count [3].text = player4Bid.ToString ();
				//------------ Here the check for PASS on bids begins -------
				if (player4Bid == 0) {
					P4PassText.SetActive (true);
				}
				//------------ Here the check for PASS on bids ends here -----
				SaveForNextHand.count++ ;
				Debug.Log ("4_count = " + SaveForNextHand.count);
				if (SaveForNextHand.count == 4) {
					SaveForNextHand.count = 0;
					isPassTextPlaced = true;
				}
			} 
		} 

		// Pause after bidding in pair mode: it runs only while the pair panel is closed and
		// isPassTextPlaced is set. After _timer_time + 0.2 s it either opens the human's rung
		// chooser or marks play started, and hides all pass labels.
		if (SaveForNextHand.mood == 3) {
			if (P2PassText.activeSelf || P3PassText.activeSelf || P4PassText.activeSelf || P1PassText.activeSelf || isPassTextPlaced) {
				if (!IsPairPanelOn && isPassTextPlaced) {
					timer += Time.deltaTime;
					if (timer > _timer_time + 0.2f) {
						isPassTextPlaced = false;
						timer = 0;
						Debug.Log ("selectedrungs " + selectedRungS);
						if (selectedRungS) {
							selectedRungS = false;
							rungsS.SetActive (true);
						} else {
							isStarted = true;
							tempBool = true;

						}
						Debug.Log ("tempbool = " + tempBool);
						P1PassText.SetActive (false);
						P2PassText.SetActive (false);
						P3PassText.SetActive (false);
						P4PassText.SetActive (false);
					}
				}
			}
		} else if (SaveForNextHand.mood == 2) {
			// Auction mode uses the same pause, with the auction panel in place of the pair panel.
			if (P2PassText.activeSelf || P3PassText.activeSelf || P4PassText.activeSelf || P1PassText.activeSelf || isPassTextPlaced) {
				if (!IsAuctionPanelOn && isPassTextPlaced) {
					timer += Time.deltaTime;
					if (timer > _timer_time + 0.2f) {
						isPassTextPlaced = false;
						timer = 0;
						if (selectedRungS) {
							selectedRungS = false;
							rungsS.SetActive (true);
						} else {
							isStarted = true;
							tempBool = true;
						}
						Debug.Log ("tempbool = " + tempBool);
						P1PassText.SetActive (false);
						P2PassText.SetActive (false);
						P3PassText.SetActive (false);
						P4PassText.SetActive (false);
					}
				}
			}
		} else {
			// In mode 1, when pass labels are showing, the code waits for isPassTextPlaced and the
			// same pause. With labels but no isPassTextPlaced, or with no labels at all, it acts
			// at once, so tempBool is set on each such frame unless the rung chooser is pending.
			if (P2PassText.activeSelf || P3PassText.activeSelf || P4PassText.activeSelf || P1PassText.activeSelf) {
				if(isPassTextPlaced) {
					timer += Time.deltaTime;
					if (timer > _timer_time + 0.2f) {
						isPassTextPlaced = false;
						timer = 0;
						if (selectedRungS) {
							selectedRungS = false;
							rungsS.SetActive (true);
						} else {
							isStarted = true;
							tempBool = true;

						}
						Debug.Log ("tempbool = " + tempBool);
						P1PassText.SetActive (false);
						P2PassText.SetActive (false);
						P3PassText.SetActive (false);
						P4PassText.SetActive (false);
					}
				} else {
					if (selectedRungS) {
						selectedRungS = false;
						rungsS.SetActive (true);
					} else {
						tempBool = true;

					}
				}
			} else {
				if (selectedRungS) {
					selectedRungS = false;
					rungsS.SetActive (true);
				} else {
					tempBool = true;

				}
			}
		}
	}


	/// <summary>
	/// Settles mode 1 after p2's bid. A strict highest bid picks the winner and the matching
	/// starting value (1, 4, 3 or 2 for p1 to p4, as in Update's chain); anything else, including
	/// any tie at the top, falls to seat 4. BiggestGreater receives the winning seat, and if all
	/// four bids are 0 the human is given a bid of 4.
	/// </summary>
	private void CalculateLargestBidderForNonAuction() {

		if (player1Bid != 0 || player2Bid != 0 || player3Bid != 0 || player4Bid != 0) {
			if (player1Bid > player2Bid && player1Bid > player3Bid && player1Bid > player4Bid) {
				BiggestGreater = 1;
				// Unlocks the human's cards whose index lies outside 26–38, the index range of
				// suit 3 as Toss derives suits (26 / 13 + 1 = 3).
				disableCards (26, 38);
				startPlayer = 1;
				GamePlay.gameStart = true;
				player1CardsOn = false;

			} else if (player2Bid > player1Bid && player2Bid > player3Bid && player2Bid > player4Bid) {
				BiggestGreater = 2;
				startPlayer = 4;
				player1CardsOn = true;
				GamePlay.gameStart = true;

			} else if (player3Bid > player1Bid && player3Bid > player2Bid && player3Bid > player4Bid) {
				startPlayer = 3;
				GamePlay.gameStart = true;
				BiggestGreater = 3;
				player1CardsOn = true;

			} else {
				BiggestGreater = 4;
				startPlayer = 2;
				GamePlay.gameStart = true;
				player1CardsOn = true;
			}
		} else {
			player1Bid = 4;
			BiggestGreater = 1;
			disableCards (26, 38);
		}
	}

	/// <summary>
	/// Settles auction and pair bidding after the fourth bid. A strict top bid by the human leads
	/// to the rung chooser. A lead by p2, by p3 or otherwise by p4 fixes the rung from that
	/// player's suitToClaculate, clears the other bids and sets who starts, unless the one-time
	/// re-bid applies.
	/// </summary>
	private void CalculateLargestBidder() {

		if (player1Bid != 0 || player2Bid != 0 || player3Bid != 0 || player4Bid != 0) {
			if (player1Bid > player2Bid && player1Bid > player3Bid && player1Bid > player4Bid) {
				
				BiggestGreater = 1;

				//  ---------------- clearing other bids -----------------
				player2Bid = 0;player3Bid = 0;player4Bid = 0;
				gameplayObj.tricks_count [0].text = p1.tricks_won + " : " +player1Bid;
				gameplayObj.tricks_count [1].text = p2.tricks_won.ToString();
				gameplayObj.tricks_count [2].text = p3.tricks_won.ToString();
				gameplayObj.tricks_count [3].text = p4.tricks_won.ToString();
				// Update sees this flag and opens the rungsS chooser after the pass pause.
				selectedRungS = true;
				Debug.Log ("selectedrungs true");

			} else if (player2Bid > player1Bid && player2Bid > player3Bid && player2Bid > player4Bid) {
				// Re-bid: in a hand the human opened (saveObj.i % 4 == 1), and only once, a
				// computer lead sends the turn back to the human with bidNo stepped back to 3. If
				// the human's earlier bid was a real one (above 7 in pair mode, above 4 otherwise)
				// the panel reopens with buttons up to the leading bid locked. Otherwise bidNo
				// returns to 4 and this method runs again, now skipping the re-bid because
				// bidAgain is false.
				if (saveObj.i % 4 == 1 && bidAgain==true) {
						bidAgain = false;
						startPlayer = 1;
						player1CardsOn = false;
					    bidNo--;
						if (SaveForNextHand.mood == 3) {
							if (player1Bid > 7) {
								for (int i = 0; i <= player2Bid - 8; i++) {
									pair_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
								}
								pair_panel.SetActive (true);
								IsPairPanelOn = true;
							} else {
							bidNo++;
								Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
							if (bidNo == 4) {
								CalculateLargestBidder ();
							}
								flag = true;
							}	
						}else if (player1Bid > 4) {
							for (int i = 0; i <= player2Bid - 5; i++) {
								auction_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
							}
							auction_panel.SetActive (true);
							IsAuctionPanelOn = true;
						} else {
							bidNo++;
							Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
							if (bidNo == 4) {
								CalculateLargestBidder ();
							}
							flag = true;
						}
				} else {
					Debug.Log ("player 2");
					// Without a re-bid, p2's chosen suit becomes the rung and its icon is shown;
					// startPlayer 4 and FirstTurnPlayer 2 give p2 the lead.
					selectedRung = p2.suitToClaculate;
					rungs [p2.suitToClaculate - 1].enabled = true;
					BiggestGreater = 2;

					//  ---------------- clearing other bids -----------------
					player1Bid = 0;player3Bid = 0;player4Bid = 0;

					startPlayer = 4;
					player1CardsOn = true;
					GamePlay.gameStart = true;

					// ---------- echoing tricks ---
					gameplayObj.tricks_count [0].text = p1.tricks_won.ToString ();
					gameplayObj.tricks_count [1].text = p2.tricks_won + " : " +player2Bid;
					gameplayObj.tricks_count [2].text = p3.tricks_won.ToString ();
					gameplayObj.tricks_count [3].text = p4.tricks_won.ToString ();
					// In pair mode the player2Hand rows are revealed, and the fourth seat's name
					// and trick label are hidden.
					if (SaveForNextHand.mood == 3) {
						player2Hand1.SetActive(true);player2Hand2.SetActive(true);
						showCardsforplayer = 2;
						player4Name.SetActive (false);
						gameplayObj.tricks_count [3].enabled = false;
						gameplayObj.tricks_count [1].text = p2.tricks_won + " : " +player2Bid;
					}
					PlayerAnimations.FirstTurnPlayer = 2;
				}
			} else if (player3Bid > player1Bid && player3Bid > player2Bid && player3Bid > player4Bid) {
				
				// Same re-bid rule as for p2, with player3Bid as the bid to beat.
				if (saveObj.i % 4 == 1 && bidAgain ==true) {
					startPlayer = 1;
					bidNo--;
					bidAgain = false;
					player1CardsOn = false;
						if (SaveForNextHand.mood == 3) {
							if (player1Bid > 7) {
								for (int i = 0; i <= player3Bid - 8; i++) {
									pair_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
								}
								pair_panel.SetActive (true);
								IsPairPanelOn = true;
							} else {
							bidNo++;
								Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
							if (bidNo == 4) {
								CalculateLargestBidder ();
							}
								flag = true;
							}	
						}else if (player1Bid > 4) {
							for (int i = 0; i <= player3Bid - 5; i++) {
								auction_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
							}
							auction_panel.SetActive (true);
							IsAuctionPanelOn = true;
						} else {
							bidNo++;
							Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
							if (bidNo == 4) {
								CalculateLargestBidder ();
							}
							flag = true;
						}
				} else {
					Debug.Log ("player 3");
					selectedRung = p3.suitToClaculate;
					rungs [p3.suitToClaculate - 1].enabled = true;

					// selectRungs3 also unlocks p3's cards outside the rung, sets startPlayer 3
					// and marks play started; its pair-mode settings are repeated below.
					selectRungs3 (selectedRung);
					startPlayer = 3;
					GamePlay.gameStart = true;

					// ---------- echoing  tricks ------
					gameplayObj.tricks_count [0].text = p1.tricks_won.ToString ();
					gameplayObj.tricks_count [1].text = p2.tricks_won.ToString ();
					gameplayObj.tricks_count [2].text = p3.tricks_won + " : " +player3Bid;
					gameplayObj.tricks_count [3].text = p4.tricks_won.ToString ();

					player1CardsOn = true;
					//  ---------------- clearing other bids -----------------
					BiggestGreater = 3;
					player1Bid = 0;player2Bid = 0;player4Bid = 0;
					if (SaveForNextHand.mood == 3) {
						player3Hand1.SetActive(true);player3Hand2.SetActive(true);
						player3Name.SetActive (false);
						showCardsforplayer = 3;
						gameplayObj.tricks_count [2].enabled = false;
						gameplayObj.tricks_count [0].text = p3.tricks_won + " : " +player3Bid;
					}
					PlayerAnimations.FirstTurnPlayer = 3;
				}
			} else if (saveObj.i % 4 == 1 && bidAgain==true) {
					bidAgain = false;
					startPlayer = 1;
					bidNo--;
					player1CardsOn = false;
					if (SaveForNextHand.mood == 3) {
						if (player1Bid > 7) {
							for (int i = 0; i <= player4Bid - 8; i++) {
								pair_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
							}
							pair_panel.SetActive (true);
							IsPairPanelOn = true;
						} else {
						bidNo++;
							Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
						if (bidNo == 4) {
							CalculateLargestBidder ();
						}
							flag = true;
						}	
					}else if (player1Bid > 4) {
						for (int i = 0; i <= player4Bid - 5; i++) {
							auction_panel.transform.GetChild (i).GetComponent<Button> ().interactable = false;
						}
						auction_panel.SetActive (true);
						IsAuctionPanelOn = true;
					} else {
						bidNo++;
						Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@2 bid no = " + bidNo);
						if (bidNo == 4) {
							CalculateLargestBidder ();
						}
						flag = true;
					}
			} else {
				// p4 takes the contract; startPlayer 2 and FirstTurnPlayer 4 give it the lead.
				Debug.Log ("player 4");
				selectedRung = p4.suitToClaculate;

				rungs [p4.suitToClaculate - 1].enabled = true;
				BiggestGreater = 4;

				// ----------- clearing other players' bids ---
				player1Bid = 0;player3Bid = 0;player2Bid = 0;
				startPlayer = 2;
				GamePlay.gameStart = true;

				player1CardsOn = true;

				// ----- echoing tricks -----
				gameplayObj.tricks_count [0].text = p1.tricks_won.ToString ();
				gameplayObj.tricks_count [1].text = p2.tricks_won.ToString ();
				gameplayObj.tricks_count [2].text = p3.tricks_won.ToString ();
				gameplayObj.tricks_count [3].text = p4.tricks_won + " : " +player4Bid;
				if (SaveForNextHand.mood == 3) {
					player4Hand1.SetActive(true);player4Hand2.SetActive(true);
					showCardsforplayer = 4;
					gameplayObj.tricks_count [1].enabled = false;
					gameplayObj.tricks_count [3].text = p4.tricks_won + " : " +player4Bid;
					player2Name.SetActive (false);
				}
				PlayerAnimations.FirstTurnPlayer = 4;
			}
		} else {
			// Everyone passed: the human is given the minimum bid, 4, or 8 in pair mode, and must
			// choose the rung.
			player1Bid = 4;
			if (SaveForNextHand.mood == 3) {
				player1Bid = 8;
			}
			BiggestGreater = 1;
			player2Bid = 0; player3Bid = 0; player4Bid = 0;
			gameplayObj.tricks_count [0].text = p1.tricks_won + " : " +player1Bid;
			gameplayObj.tricks_count [1].text = p2.tricks_won.ToString ();
			gameplayObj.tricks_count [2].text = p3.tricks_won.ToString ();
			gameplayObj.tricks_count [3].text = p4.tricks_won.ToString ();
			selectedRungS = true;
			Debug.Log ("selectedrungs true");
		}

	}

	/// <summary>
	/// Computer bid for auction and pair modes, based on the longest suit greater1 reports after
	/// the suit counts are zeroed and suitCardCalculator is called.
	/// </summary>
	public void Greater(Player p) {
		p.ClubCount = 0;
		p.DiamondCount = 0;
		p.SpadesCount = 0;
		p.HeartCount = 0;
		p.suitCardCalculator ();

		int[] bidInfo = greater1 (p);
		// Only a suit of at least 5 cards produces a bid: its length in auction mode and length +
		// 3 otherwise, e.g. 6 cards bids 6 or 9. The bid stands only if it strictly beats every
		// other current bid; otherwise it becomes 0.
		if (bidInfo [0] >= 5 || (BiggestGreater == 0 && bidInfo [0] >= 5)) {
			if (SaveForNextHand.mood == 2) {
				BiggestGreater = bidInfo [0];
			} else {
				if (bidInfo [0] < 8) {
					BiggestGreater = bidInfo [0] + 3;
				} else {
					BiggestGreater = bidInfo [0] + 3;
				}
			}
			if (p.name == "Tyrell") {
					player2Bid = BiggestGreater;
					if (player2Bid > player1Bid && player2Bid > player3Bid && player2Bid > player4Bid) {
						player2Bid = BiggestGreater;
						p2.suitToClaculate = bidInfo [1];
					} else {
						player2Bid = 0;
						p2.suitToClaculate = 0;
						// The computer that opens this hand (remainder 0 for p2, 3 for p3, 2 for
						// p4, as Start assigns the opener) never ends on 0: it bids the minimum, 7
						// in pair mode or 4 otherwise, with a random suit 1–4, since
						// Random.Range's int upper bound is exclusive.
						if (saveObj.i % 4 == 0) {
						if (SaveForNextHand.mood == 3) {
							player2Bid = 7;
							p2.suitToClaculate = UnityEngine.Random.Range (1, 5);
						} else {
							player2Bid = 4;
							p2.suitToClaculate = UnityEngine.Random.Range (1,5);
						}
						}
					}
			} else if (p.name == "Rob") {
					player3Bid = BiggestGreater;
					if (player3Bid > player1Bid && player3Bid > player2Bid && player3Bid > player4Bid) {
						player3Bid = BiggestGreater;
						p3.suitToClaculate = bidInfo [1];
					} else {
						player3Bid = 0;
						p3.suitToClaculate = 0;
					if (saveObj.i % 4 == 3) {
						if (SaveForNextHand.mood == 3) {
							player3Bid = 7;
							p3.suitToClaculate = UnityEngine.Random.Range (1, 5);
						} else {
							player3Bid = 4;
							p3.suitToClaculate =  UnityEngine.Random.Range (1, 5);
						}
					}
					}
			} else if (p.name == "Tywin") {
					player4Bid = BiggestGreater;
					if (player4Bid > player1Bid && player4Bid > player3Bid && player4Bid > player2Bid) {
						player4Bid = BiggestGreater;
						p4.suitToClaculate = bidInfo [1];
					} else {
						player4Bid = 0;
						p4.suitToClaculate = 0;
					if (saveObj.i % 4 == 2) {
						if (SaveForNextHand.mood == 3) {
							player4Bid = 7;
							p4.suitToClaculate = UnityEngine.Random.Range (1, 5);
						} else {
							player4Bid = 4;
							p4.suitToClaculate = UnityEngine.Random.Range (1,5);
						}
					}
					}
			}
		} else {
			// A short suit makes the seat pass with 0, unless it is this hand's opener, which gets
			// the same forced minimum as above.
			if (p.name == "Tyrell") {	
				player2Bid = 0;
				if (saveObj.i % 4 == 0) {
					if (SaveForNextHand.mood == 3) {
						player2Bid = 7;
						p2.suitToClaculate = UnityEngine.Random.Range (1, 5);
					} else {
						player2Bid = 4;
						p2.suitToClaculate =UnityEngine.Random.Range (1,5);
					}
				}
			} else if (p.name == "Rob") {
				player3Bid = 0;
				if (saveObj.i % 4 == 3) {
					if (SaveForNextHand.mood == 3) {
						player3Bid = 7;
						p3.suitToClaculate = UnityEngine.Random.Range (1, 5);
					} else {
						player3Bid = 4;
						p3.suitToClaculate =UnityEngine.Random.Range (1,5);
					}
				}
			} else if (p.name == "Tywin") {
				player4Bid = 0;
				if (saveObj.i % 4 == 2) {
					if (SaveForNextHand.mood == 3) {
						player4Bid = 7;
						p4.suitToClaculate = UnityEngine.Random.Range (1, 5);
					} else {
						player4Bid = 4;
						p4.suitToClaculate =  UnityEngine.Random.Range (1,5);
					}
				}
			}
		}
		// The counts are zeroed again so nothing carries over to the next caller.
		p.ClubCount = 0;
		p.DiamondCount = 0;
		p.SpadesCount = 0;
		p.HeartCount = 0;
	}
	// this function checks which suit has the maximum count after assigning cards to variables
	public int[] greater1(Player p)  {
		// Returns {count, suit} for the longest suit. Ties go to the first in the order 1 Club, 2
		// Diamond, 3 Spades, 4 Hearts, e.g. counts 4, 4, 3, 2 give {4, 1}.
		int[] suit=new int[2];
		if (p.ClubCount >= p.DiamondCount && p.ClubCount >= p.SpadesCount && p.ClubCount >= p.HeartCount) {
			suit [0] = p.ClubCount;
			suit [1] = 1 ;
		} else if (p.DiamondCount >= p.ClubCount && p.DiamondCount >= p.SpadesCount && p.DiamondCount >= p.HeartCount) {
			suit [0] =  p.DiamondCount;
			suit [1] = 2 ;
		} else if (p.SpadesCount >= p.ClubCount && p.SpadesCount >= p.DiamondCount && p.SpadesCount >= p.HeartCount) {
			suit [0]= p.SpadesCount;
			suit [1] = 3;
		} else {
			suit [0]= p.HeartCount;
			suit [1] = 4;
		}

		return suit;
	}

	/// <summary>
	/// Mode 1 computer bid: scores each of the first 13 cards whose index lies in 26–38. Index 38
	/// scores 2.5, 35–37 score 2, 32–34 score 1.5 and the rest 1, while other suits score nothing.
	/// The bid is the score truncated to an integer and then halved by integer division, e.g. cards
	/// 38, 36 and 30 give 5.5 → 5 → 2.
	/// </summary>
	private int rungCallup(Player p) {
		float summer = 0.0f;
		int num = 0;    // bidding number returned to caller
		for (int i = 0; i < 13; i++) {
			if (p.cards[i].index >= 26 && p.cards[i].index <= 38) {
				if (p.cards[i].index == 38) {
					// bell card, giving more weightage
					summer = summer + 2.5f;
				} else if (p.cards[i].index >= 35 && p.cards[i].index <= 37) {
					// khasa cards, giving more weightage
					summer = summer + 2f;
				} else if (p.cards[i].index >= 32 && p.cards[i].index <= 34) {
					// 10 of rung, giving more weightage
					summer = summer + 1.5f;
				} else {
				summer = summer +1;
				}
			}
			// Recomputed on every pass of the loop; only the value after the last card counts.
			num = (int)summer / 2;
		}
		// A zero bid shows the seat's pass label; only p2, the last computer to bid in mode 1,
		// also sets isPassTextPlaced.
		if(this.p2 == p &&  num == 0){
			P2PassText.SetActive(true);
			isPassTextPlaced = true;
		} else if(this.p3 == p &&  num == 0){
			P3PassText.SetActive(true);
		} else if(this.p4 == p &&  num == 0){
			P4PassText.SetActive(true);
		}
		return num;
	}

	/// <summary>
	/// Deals size cards to one slot. It draws distinct deck indices, marks them dealt, sorts them
	/// and derives suit = index / 13 + 1 and number = index % 13 + 1, e.g. 27 gives suit 3, number
	/// 2. Slot 1 is the human, in rows of 6 and 7 with their sprites left disabled; slot 2 fills
	/// p4, slot 3 p3 and slot 4 p2.
	/// </summary>
	void Toss(int size,int player){
		for (int k = 0; k < size; k++) {
			num [k] = UnityEngine.Random.Range (0, 52);      // generating random number to pick one random card
			// Draws again while the card is already dealt; the loop ends once an undealt index
			// comes up, and by the last card of the fourth slot only one of the 52 remains.
			while (_deck[num[k]].status) {
				num [k] = UnityEngine.Random.Range (0, 52);  // generating random number to pick one random card
			}
			_deck [num [k]].status = true;
		}
		// Sorting the indices orders each hand by suit and then by number, because the index order
		// is suit-major.
		num=InsertionSorting(num,size);
		for (int k = 0; k < size; k++) {
			int Suit = num [k] / 13 + 1;
			int Number = num[k] % 13 + 1;

			if (player == 1)
			{
				if (k < 6) {
					player1Hand1.transform.GetChild (k).GetComponent<SpriteRenderer> ().sprite = Cards [num[k]]; // assigning card to player name by setting sprite image
					player1Hand1.transform.GetChild (k).GetComponent<SpriteRenderer> ().enabled=false;
				} else {
					player1Hand2.transform.GetChild (k-6).GetComponent<SpriteRenderer> ().sprite = Cards [num [k]]; // assigning card to player name by setting sprite image
					player1Hand2.transform.GetChild (k - 6).GetComponent<SpriteRenderer> ().enabled=false;
				}
				p1.cards.Add (new Card (Suit, Number, true, num[k])); // adding card to player 1's hand i.e. array
			}
			else if (player == 2)
			{
				// Pair mode also paints the seat's two-row layout, so the hand can later be shown
				// face up.
				if (SaveForNextHand.mood == 3) {
					if (k < 6) {
						player2Hand1.transform.GetChild (k).GetComponent<SpriteRenderer> ().sprite = Cards [num[k]]; // assigning card to player name by setting sprite image
					} else {
						player2Hand2.transform.GetChild (k-6).GetComponent<SpriteRenderer> ().sprite = Cards [num [k]]; // assigning card to player name by setting sprite image
					}
				}
				player4Hand.transform.GetChild (k).GetComponent<SpriteRenderer> ().sprite = Cards [num[k]]; // assigning card to player name by setting sprite image
				p4.cards.Add (new Card (Suit,Number, true,num[k])); // adding card to player 4's hand i.e. array
			}
			else if (player == 3)
			{
				if (SaveForNextHand.mood == 3) {
					if (k < 6) {
						player3Hand1.transform.GetChild (k).GetComponent<SpriteRenderer> ().sprite = Cards [num[k]]; // assigning card to player name by setting sprite image
					} else {
						player3Hand2.transform.GetChild (k-6).GetComponent<SpriteRenderer> ().sprite = Cards [num [k]]; // assigning card to player name by setting sprite image
					}
				}
				player3Hand.transform.GetChild (k).GetComponent<SpriteRenderer> ().sprite = Cards [num[k]]; // assigning card to player name by setting sprite image
				p3.cards.Add (new Card (Suit,Number, true,num[k])); // adding card to player 3's hand i.e. array
			}
			else
			{
				if (SaveForNextHand.mood == 3) {
					if (k < 6) {
						player4Hand1.transform.GetChild (k).GetComponent<SpriteRenderer> ().sprite = Cards [num[k]]; // assigning card to player name by setting sprite image
					} else {
						player4Hand2.transform.GetChild (k-6).GetComponent<SpriteRenderer> ().sprite = Cards [num [k]]; // assigning card to player name by setting sprite image
					}
				}
				player2Hand.transform.GetChild (k).GetComponent<SpriteRenderer> ().sprite = Cards [num[k]]; // assigning card to player name by setting sprite image
				p2.cards.Add (new Card (Suit,Number, true,num[k])); // adding card to player 2's hand i.e. array
			}
		}
	}
	/// <summary>
	/// Sets the rung from a choice of 1–4, shows its sprite loaded from Resources under that
	/// number, hides the object named "Hand 4" and announces the choice in a popup; any other value
	/// changes nothing.
	/// </summary>
	public void SelectRung(int i){
		GameObject rung=GameObject.Find ("Hand 4");
		if(i==1){
			selectedRung = 1;
			RungShow.color = new Color(255f, 255f, 255f, 255f);
			Sprite s1=(Sprite)Resources.Load ("1",typeof(Sprite));
			RungShow.sprite = s1;
			rung.SetActive (false);
			string rungText = "You selected Club as RUNG";
			StartCoroutine (popUps (rungText));
		}
		else if(i==2){
			selectedRung = 2;
			RungShow.color = new Color (255f, 255f, 255f, 255f);
			Sprite s1=(Sprite)Resources.Load ("2",typeof(Sprite));
			RungShow.sprite = s1;
			rung.SetActive (false);
			string rungText = "You selected Diamond as RUNG";
			StartCoroutine (popUps (rungText));
		}
		else if(i==3){
			selectedRung = 3;
			RungShow.color = new Color (255f, 255f, 255f, 255f);
			Sprite s1=(Sprite)Resources.Load ("3",typeof(Sprite));
			RungShow.sprite = s1;
			rung.SetActive (false);
			string rungText = "You selected Heart as RUNG";
			StartCoroutine (popUps (rungText));
		}
		else if(i==4){
			selectedRung = 4;
			RungShow.color = new Color(255f, 255f, 255f, 255f);
			Sprite s1=(Sprite)Resources.Load ("4",typeof(Sprite));
			RungShow.sprite = s1;
			rung.SetActive (false);
			string rungText = "You selected Spades as RUNG";
			StartCoroutine (popUps (rungText));
		}
	}
	/// <summary>
	/// Shows the text for 1.7 s, then raises the static rungCaller and flagistan flags.
	/// </summary>
	private IEnumerator popUps(string s){
		gamesPopup.SetActive (true);
		gamesPopupText.text = s;
		yield return new WaitForSeconds (1.7f);
		gamesPopup.SetActive (false);
		rungCaller = true;
		flagistan = true;
	}
	/// <summary>
	/// Fixes the rung chosen for p3. Suit i covers indices (i − 1) × 13 to (i − 1) × 13 + 12, and
	/// p3's cards outside that range are unlocked; any value other than 1–3 means suit 4. It then
	/// gives the lead to value 3 and marks play started.
	/// </summary>
	public void selectRungs3(int i){
		if(i==1){
			selectedRung = 1;
			rungs [0].enabled = true;
			disableCardsFor3 (0, 12);
		}
		else if(i==2){
			selectedRung = 2;
			rungs [1].enabled = true;
			disableCardsFor3 (13, 25);
		}
		else if(i==3){
			selectedRung = 3;
			rungs [2].enabled = true;
			disableCardsFor3 (26, 38);
		}
		else{
			selectedRung = 4;
			rungs [3].enabled = true;
			disableCardsFor3 (39, 51);
		}

		player1CardsOn = true;
		startPlayer = 3;
		GamePlay.gameStart = true;
		isStarted = true;
		rungs3.SetActive (false);
		if (SaveForNextHand.mood == 3) {
			showCardsforplayer = 3;
			gameplayObj.tricks_count [2].enabled = false;
		}
	}
	/// <summary>
	/// Handles the human's choice in the rungsS chooser. It uses the same suit ranges as
	/// selectRungs3 but unlocks the human's cards, gives the human the lead, sets tempBool and
	/// closes the chooser; in pair mode it also reveals the P3 hand rows.
	/// </summary>
	public void selectRungss(int i){
		if(i==1){
			selectedRung = 1;
			rungs [0].enabled = true;
			disableCards (0, 12);
		}
		else if(i==2){
			selectedRung = 2;
			rungs [1].enabled = true;
			disableCards (13, 25);
		}
		else if(i==3){
			selectedRung = 3;
			rungs [2].enabled = true;
			disableCards (26, 38);
		}
		else{
			selectedRung = 4;
			rungs [3].enabled = true;
			disableCards (39, 51);
		}

		player1CardsOn = true;
		startPlayer = 1;
		GamePlay.gameStart = true;
		tempBool = true;
		isStarted = true;
		rungsS.SetActive (false);
		if (SaveForNextHand.mood == 3) {
			player3Hand1.SetActive(true);player3Hand2.SetActive(true);
			player3Name.SetActive (false);
			showCardsforplayer = 3;
			gameplayObj.tricks_count [2].enabled = false;
		}
		PlayerAnimations.FirstTurnPlayer = 2;

		Debug.Log ("animation");
	}
	/// <summary>
	/// Maps 1–4 to a suit label with a trailing space, in the same order as SelectRung's messages;
	/// any other number gives an empty string.
	/// </summary>
	string suitChecker(int num)
	{
		string suit = "";
		if (num == 1) {
			suit = "Club ";
		} else if (num == 2) {
			suit = "Diamond ";
		} else if (num == 3) {
			suit = "Heart ";
		} else if (num == 4) {
			suit = "Spades ";
		}
		return suit;
	}
	/// <summary>
	/// Sets enableCard on each of the human's 13 cards whose index lies outside start–end; cards
	/// inside the range are left as they are. It assumes a full hand with the first 6 cards in
	/// player1Hand1.
	/// </summary>
	public void disableCards(int start, int end){
		// enabling player1 cards
		for (int i = 0; i < 13; i++) {
			if (i < 6) {
				if (p1.cards [i].index < start || p1.cards [i].index > end) {
					player1Hand1.transform.GetChild (i).GetComponent<MyPlayer> ().enableCard = true;
				}
			} else {
				if (p1.cards [i].index < start || p1.cards [i].index > end) {
					player1Hand2.transform.GetChild (i-6).GetComponent<MyPlayer> ().enableCard = true;
				}
			}
		}
	}
	/// <summary>
	/// Same unlock as disableCards, applied to p3's cards and hand rows.
	/// </summary>
	public void disableCardsFor3(int start, int end){
		// enabling player3 cards
		for (int i = 0; i < 13; i++) {
			if (i < 6) {
				if (p3.cards [i].index < start || p3.cards [i].index > end) {
					player3Hand1.transform.GetChild (i).GetComponent<MyPlayer> ().enableCard = true;
				}
			} else {
				if (p3.cards [i].index < start || p3.cards [i].index > end) {
					player3Hand2.transform.GetChild (i-6).GetComponent<MyPlayer> ().enableCard = true;
				}
			}
		}
	}
	/// <summary>
	/// Same unlock as disableCards, but it walks the rows' current child counts and maps child i of
	/// row 2 to p1.cards[i + row 1 count].
	/// </summary>
	public void disableC(int start, int end){


		for (int i = 0; i < player1Hand1.transform.childCount; i++) {
			if (p1.cards [i].index < start || p1.cards [i].index > end) {
				player1Hand1.transform.GetChild (i).GetComponent<MyPlayer> ().enableCard = true;
			}
		}
		for (int i = 0; i < player1Hand2.transform.childCount; i++) {
			if (p1.cards [i + player1Hand1.transform.childCount].index < start || p1.cards [i + player1Hand1.transform.childCount].index > end) {
				player1Hand2.transform.GetChild (i).GetComponent<MyPlayer> ().enableCard = true;
			}
		}
	}
	/// <summary>
	/// The disableC walk applied to p3's cards and hand rows.
	/// </summary>
	public void disableCards3(int start, int end){


		for (int i = 0; i < player3Hand1.transform.childCount; i++) {
			if (p3.cards [i].index < start || p3.cards [i].index > end) {
				player3Hand1.transform.GetChild (i).GetComponent<MyPlayer> ().enableCard = true;
			}
		}
		for (int i = 0; i < player3Hand2.transform.childCount; i++) {
			if (p3.cards [i + player3Hand1.transform.childCount].index < start || p3.cards [i + player3Hand1.transform.childCount].index > end) {
				player3Hand2.transform.GetChild (i).GetComponent<MyPlayer> ().enableCard = true;
			}
		}
	}
	/// <summary>
	/// Lays out a row at fixed anchored positions rather than keeping each card's x and y, pairing
	/// the children outward from the middle as SetCardsPosition does. Even rows up to 6 and odd
	/// rows up to 7 are placed, and the right-hand tilts use 360 − x.
	/// </summary>
	public void SetUpperCardsPositionForPlayer2and4(GameObject Hand) {
		int a=0,b=0;

		if (Hand.transform.childCount % 2 == 0) { 
			a = Hand.transform.childCount / 2 - 1; 
			b = Hand.transform.childCount / 2;
			for (int i = 0; i < Hand.transform.childCount / 2; i++) {
				if (i == 0) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (8.157507f,2.2f, 0.09f);
					temp.transform.localEulerAngles = new Vector3 (0,0, 0f);
					GameObject temp2 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp2.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (10.96664f,2.2f, 0.09f);
					temp2.transform.localEulerAngles = new Vector3 (0, 0, 0f);
				} else if (i == 1) {
					GameObject temp3 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp3.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (5.945938f,2.13f, 0.01f);
					temp3.transform.localEulerAngles = new Vector3 (0, 0, 3f);
					GameObject temp4 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp4.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (13.16966f,2.14f, 0.01f);
					temp4.transform.localEulerAngles = new Vector3 (0, 0, -3f+360);						//-3
				
				} else if (i == 2) {
					GameObject temp5 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp5.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (3.735797f,1.9f, -0.09f);
					temp5.transform.localEulerAngles = new Vector3 (0, 0, 6f);
					GameObject temp6 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp6.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (15.36925f,2f, -0.09f);
					temp6.transform.localEulerAngles = new Vector3 (0, 0, -6f+360);						//-6
				}
			}
		} else {
			a = Hand.transform.childCount / 2 ;
			b = Hand.transform.childCount / 2;
			for (int i = 0; i < Hand.transform.childCount / 2+1; i++) {
				if (i == 0) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (9.66f,2.2f, 0.09f+.00000015f);
					temp.transform.localEulerAngles = new Vector3 (0, 0, 0);
				}else if (i == 1) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (7.59f,2.13f, 0.01f+.00000011f);
					temp.transform.localEulerAngles = new Vector3 (0, 0, 3f);
					GameObject temp2 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp2.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (12.17f,2.14f, 0.01f+.00000011f);
					temp2.transform.localEulerAngles = new Vector3 (0, 0, 0-3f+360);	// 357
				} else if (i == 2) {
					GameObject temp3 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp3.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (5.49f,1.9f, -0.08999968f);
					temp3.transform.localEulerAngles = new Vector3 (0, 0, 6f);
					GameObject temp4 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp4.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (14.4f,2f, -0.08999985f);
					temp4.transform.localEulerAngles = new Vector3 (0, 0, -6f+360);	// 354
				} else if (i == 3) {
					GameObject temp5 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp5.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (1f,1f, -0.09f+.00000016f);
					temp5.transform.localEulerAngles = new Vector3 (0, 0, 7f);
					GameObject temp6 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp6.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (1f,1f, -0.09f+.00000016f);
					temp6.transform.localEulerAngles = new Vector3 (0, 0, -7f+360);	// 353
				}
			}
		}
	}
	/// <summary>
	/// The lower-row counterpart, with its own fixed positions and the same pairing and limits.
	/// </summary>
	public void SetLowerCardsPositionForPlayer2and4(GameObject Hand) {
		int a=0,b=0;

		if (Hand.transform.childCount % 2 == 0) { 
			a = Hand.transform.childCount / 2 - 1; 
			b = Hand.transform.childCount / 2;
			for (int i = 0; i < Hand.transform.childCount / 2; i++) {
				if (i == 0) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (8.59f,3.6f, 0.09f);
					temp.transform.localEulerAngles = new Vector3 (0,0,0);
					GameObject temp2 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp2.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (11.24f,3.6f, 0.09f);
					temp2.transform.localEulerAngles = new Vector3 (0, 0, 0);
				} else if (i == 1) {
					GameObject temp3 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp3.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (6.6f,3.55f, 0.01f);
					temp3.transform.localEulerAngles = new Vector3 (0, 0, 3f);
					GameObject temp4 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp4.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (12.93f,3.54f, 0.01f);
					temp4.transform.localEulerAngles = new Vector3 (0, 0, 357f);
				} else if (i == 2) {
					GameObject temp5 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp5.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (4.48f,3.34f, -0.09f);
					temp5.transform.localEulerAngles = new Vector3 (0, 0, 6f);
					GameObject temp6 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp6.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (14.92f,3.4f, -0.09f);
					temp6.transform.localEulerAngles = new Vector3 (0, 0, 354f);
				}
			}
		} else {
			a = Hand.transform.childCount / 2 ;
			b = Hand.transform.childCount / 2;
			for (int i = 0; i < Hand.transform.childCount / 2+1; i++) {
				if (i == 0) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (9.855f,3.76f, 0.13f);
					temp.transform.localEulerAngles = new Vector3 (0, 0, 0);
				}else if (i == 1) {
					GameObject temp = Hand.transform.GetChild (a - i).transform.gameObject;
					temp.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (7.754999f,3.67f, 0.09f+.00000042f);
					temp.transform.localEulerAngles = new Vector3 (0, 0, 4.3729f);
					GameObject temp2 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp2.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (11.955f,3.66f, 0.09f+.00000042f);
					temp2.transform.localEulerAngles = new Vector3 (0, 0, 355.6271f);
				} else if (i == 2) {
					GameObject temp3 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp3.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (5.654999f,3.44f, 0.009999827f);
					temp3.transform.localEulerAngles = new Vector3 (0, 0, 5.7f);
					GameObject temp4 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp4.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (14.055f,3.47f, 0.009999827f);
					temp4.transform.localEulerAngles = new Vector3 (0, 0, 354.3f);
				} else if (i == 3) {
					GameObject temp5 = Hand.transform.GetChild (a - i).transform.gameObject;
					temp5.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (3.554999f,3.155f, -0.09f+.00000016f);
					temp5.transform.localEulerAngles = new Vector3 (0, 0, 7f);
					GameObject temp6 = Hand.transform.GetChild (b + i).transform.gameObject;
					temp6.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (16.155f,3.28f, -0.09f+.00000016f);
					temp6.transform.localEulerAngles = new Vector3 (0, 0, 353f);
				}
			}
		}
	}

	/// <summary>
	/// Sorts the first size entries in ascending order in place and returns the same array. Each
	/// entry swaps left until a smaller or equal neighbour stops it, e.g. 5, 2, 9 becomes 2, 5, 9.
	/// </summary>
	private int[] InsertionSorting(int[] num,int size)
	{
		for (int i = 1; i < size; i++) {
			int j = i;
			while (j > 0)
			{
				if (num [j - 1] > num [j]) {
					int temp1;
					temp1 = num [j - 1];
					num [j - 1] = num [j];
					num [j] = temp1;
					j--;
				}
				else{
					break;
				}
			}
		}
		return num;
	}

	// message to be passed as argument for changing the toast message dynamically according to use
	public void handsNonInteractable(int i){
		// Shows "N coins" for 2 s, where N is ten times i.
		StartCoroutine(showTextTime(2f,i));
	}

	/// <summary>
	/// Same toast with a prefix before the amount, e.g. hands(3) shows "-30 coins".
	/// </summary>
	public void handsNonInteractable(int i,string initial){
		StartCoroutine(showTextTime(2f,i,initial));
	}

	/// <summary>
	/// Clears the toast after the delay, whatever text it shows by then.
	/// </summary>
	private IEnumerator showTextTime(float _time,int coins){
		toastText.text = coins * 10 + " coins";
		yield return new WaitForSeconds(_time);
		Debug.Log ("+20 coins");
		toastText.text = string.Empty;
	}

	private IEnumerator showTextTime(float _time,int coins,string initial){
		toastText.text = initial + coins * 10 + " coins";
		yield return new WaitForSeconds(_time);
		toastText.text = string.Empty;
	}
}
