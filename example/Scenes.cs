/*
 * Builds the object tree of each scene in the build list when the engine loads it: Splash, the
 * menu (Start) and the card table (batak 1). Small helpers create named objects, parent them,
 * attach components and wire button listeners to methods of the game scripts, so the names Host
 * looks up exist. Most panels and popups get their children first and are deactivated last, so
 * they start hidden with their contents in place. The game scene links GamePlay and CardsLogic to
 * each other and fills their public fields. RedealOffer then shows or hides the Redeal button
 * every frame from the game's static state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three scenes of the build list, built in code as Unity would load them from scene files:
/// every object the scripts look up by name or tag, and every public field they read.
/// </summary>
public static class Scenes
{
    // ---------- helpers ----------

    static GameObject Go(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        // The position is local, so x and y are relative to the parent, and z is always 0.
        GameObject g = new GameObject(name);
        // Without a parent the object stays a scene root.
        if (parent != null)
            g.transform.SetParent(parent.transform);
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    static GameObject Off(GameObject g)
    {
        // The same object is returned so the call can be used inline in an assignment.
        g.SetActive(false);
        return g;
    }

    static Text Txt(string name, GameObject parent, string text = "")
    {
        // Text defaults to empty, which Screen does not print.
        Text t = Go(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Image Img(string name, GameObject parent)
    {
        return Go(name, parent).AddComponent<Image>();
    }

    static Button Btn(string name, GameObject parent, Action onClick)
    {
        GameObject g = Go(name, parent);
        g.AddComponent<Image>();
        Button b = g.AddComponent<Button>();
        // With a null action the button has no listener, so clicking it does nothing.
        if (onClick != null)
            b.onClick.AddListener(() => onClick());
        return b;
    }

    static InputField Input(string name, GameObject parent)
    {
        return Go(name, parent).AddComponent<InputField>();
    }

    static Animator Anim(GameObject g, string controller, float length, bool enabled, params StateMachineBehaviour[] behaviours)
    {
        // enabled sets whether the animator starts on. The controller is built from a name, a clip
        // length in seconds and any state behaviours.
        Animator a = g.AddComponent<Animator>();
        a.enabled = enabled;
        a.runtimeAnimatorController = new RuntimeAnimatorController(controller, length, behaviours);
        return a;
    }

    static Camera MainCamera()
    {
        GameObject g = Go("Main Camera");
        // The tag lets scripts find the camera by tag, and the AudioSource rides on the camera
        // object.
        g.tag = "MainCamera";
        g.AddComponent<AudioSource>();
        return g.AddComponent<Camera>();
    }

    // ---------- 0: Splash ----------

    public static void Splash()
    {
        GameObject logo = Go("Logo");
        logo.AddComponent<Image>();
        // The splash script gets the logo by reference; nothing else is built in this scene.
        Go("SplashScreen").AddComponent<SpalshScreen>().logo = logo;
    }

    // ---------- 1: Start (the menu) ----------

    public static void Menu()
    {
        Camera cam = MainCamera();
        GameObject canvas = Go("Canvas");
        GameObject main = Go("Main_Menu", canvas);

        // Coin holder and ad manager share one kept object (GlobleVariables keeps it across loads),
        // with the coin bar and in-app panel it shows in every scene.
        GameObject globals = Go("GlobleVariables");
        // CoinText and InAppPanel are children of the kept object, so they travel with it; the
        // panel starts hidden.
        GlobleVariables gv = globals.AddComponent<GlobleVariables>();
        gv.CoinText = Txt("CoinText", globals);
        gv.InAppPanel = Off(Go("InAppPanel", globals));
        globals.AddComponent<Googlemobileadsmanager>();

        // SaveForNextHand on NeverDestroy; its UI lives in the menu, not under NeverDestroy.
        GameObject settings = Go("SettingsPanel", canvas);
        GameObject info = Go("InfoPanel", canvas);
        GameObject speed = Go("SpeedPanel", canvas);
        // NeverDestroy is a separate root whose script points into objects under Canvas.
        SaveForNextHand s = Go("NeverDestroy").AddComponent<SaveForNextHand>();
        s.Score = Txt("Score", main);
        s.playerName_input = Input("PlayerName", main);
        s.playerName_input1 = Input("PlayerName1", main);
        s.playerName_input2 = Input("PlayerName2", main);
        s.playerName_input3 = Input("PlayerName3", main);
        s.camera = cam;
        s.info_gameobject = info;
        s.setting_gameobject = settings;
        s.sound_on = new Sprite("sound_on");
        s.sound_off = new Sprite("sound_off");
        s.sound_on2 = new Sprite("sound_on2");
        s.sound_off2 = new Sprite("sound_off2");
        s.levelprogress = Img("LevelProgress", main);
        s.speedPanel = speed;
        s.targetPositionlevelsin = new Vector2[3];
        s.targetPositionlevelsout = new Vector2[3];
        s.startposition = new Vector3(0, 0, 0);
        s.endposition = new Vector3(-20, 0, 0);
        for (int m = 1; m <= 3; m++)
        {
            // The loop variable is copied so each closure keeps its own value: "Mode 2" calls
            // Load(2), not the final value of m.
            int mode = m;
            Btn("Mode " + mode, main, () => s.Load(mode));
        }
        Btn("Settings", main, s.Audio_Manager);
        Btn("Info", main, s.Info);
        s.audio_button1 = Btn("MenuSound", main, s.Sound_Manipulation);
        Btn("WatchVideo", main, s.Watchvideoads);
        Btn("LevelBack", main, s.BAckButton);
        Btn("LevelNext", main, s.Nextbutton);
        s.level3 = new GameObject[3];
        s.levlesrecttrans = new RectTransform[3];
        // The three level pages go in level3 and levlesrecttrans under the same index.
        for (int p = 0; p < 3; p++)
        {
            GameObject page = Go("LevelPage " + (p + 1), main);
            Txt("LevelPage " + (p + 1) + " Title", page, "Level page " + (p + 1));
            s.level3[p] = page;
            s.levlesrecttrans[p] = page.GetComponent<RectTransform>();
            // Only page 1 starts visible; pages 2 and 3 are inactive.
            if (p > 0)
                page.SetActive(false);
        }

        s.SpeedText = Txt("SpeedText", settings);
        Btn("Speed", settings, s.OnSpeedClick);
        s.audio_button2 = Btn("SettingsSound", settings, s.Sound_Manipulation);
        Btn("SettingsClose", settings, s.Audio_Manager);
        // Settings is deactivated after its children are added, so Speed, SettingsSound and
        // SettingsClose exist but are hidden.
        Off(settings);

        Txt("InfoText", info, "Info");
        s.audio_button3 = Btn("InfoSound", info, s.Sound_Manipulation);
        Btn("InfoClose", info, s.Info);
        Off(info);

        Btn("Low", speed, s.OnLowSpeedClick);
        Btn("Medium", speed, s.OnMeduimSpeedClick);
        Btn("High", speed, s.OnHighSpeedClick);
        Btn("SpeedClose", speed, s.OnCloseClick);
        Off(speed);

        // Rules screen.
        GameObject rules = Go("RulesPanel", canvas);
        // The rules script sits on its own root, while its panel lives under Canvas.
        kurallar k = Go("Kurallar").AddComponent<kurallar>();
        k.info_gameobject = rules;
        Btn("RulesInfo", main, k.Info);
        Txt("RulesText", rules, "Rules");
        for (int r = 0; r < 2; r++)
        {
            // The index is copied per iteration, so "Rules 0" calls Load(0) and "Rules 1" calls
            // Load(1).
            int index = r;
            Btn("Rules " + index, rules, () => k.Load(index));
        }
        Off(rules);

        BuildSceneChanging(canvas, main, cam);
    }

    static void BuildSceneChanging(GameObject canvas, GameObject main, Camera cam)
    {
        // SceneChanging shares the menu's camera and Main_Menu object with SaveForNextHand.
        SceneChanging sc = Go("SceneChanging").AddComponent<SceneChanging>();
        sc.camera = cam.gameObject;
        sc.soundOn = new Sprite("soundOn");
        sc.soundOf = new Sprite("soundOf");
        sc.Main_Menu = main;

        // The multiplayer hub: sign-in panels, rooms, back to the main menu.
        GameObject multi = Go("Multiplayer_menu", canvas);
        sc.Multiplayer_menu = multi;
        // Both sign-in states are children of the hub. The logged-in panel starts off, so only the
        // guest and Facebook buttons show when the hub opens.
        GameObject notIn = Go("When_not_logged_in", multi);
        GameObject loggedIn = Go("When_Logged_in", multi);
        sc.When_not_logged_in = notIn;
        sc.When_Logged_in = loggedIn;
        Btn("Login_as_guest", notIn, sc.Login_as_guest);
        Btn("Login_with_facebook", notIn, sc.Login_with_facebook);
        Btn("Multiplayer_Rooms", loggedIn, sc.Multiplayer_Rooms);
        Btn("PlayWithFriends_Temp_popup", loggedIn, sc.PlayWithFriends_Temp_popup);
        Btn("GameRooms_Temp_popup", loggedIn, sc.GameRooms_Temp_popup);
        Off(loggedIn);
        sc.back_button = Btn("Back_From_Multiplayer", multi, sc.Back_From_Multiplayer);
        Btn("MainMenu", multi, sc.MainMenu);
        Btn("ExitToMain", multi, sc.ExitToMain);
        // The whole hub starts hidden, and its back button is stored on the script.
        Off(multi);

        sc.single_player_button = Btn("StartGame", main, sc.StartGame);
        sc.multi_player_button = Btn("Multiplayer", main, sc.Multiplayer);
        // The Stats button runs Stats, then showStats.
        sc.stats_button = Btn("Stats", main, () => { sc.Stats(); sc.showStats(); });
        sc.how_to_play_button = Btn("HowToPlay", main, sc.HowToPlay);
        sc.soundButton = Btn("Options", main, sc.Options);
        sc.soundButton1 = Btn("audioOffKr", main, sc.audioOffKr);
        Btn("Exit", main, sc.Exit);

        // The top bar holds FB_Image and the coin and shop buttons, and starts hidden.
        GameObject top = Go("top_bar_popup", canvas);
        sc.top_bar_popup = top;
        sc.FB_Image = Img("FB_Image", top);
        Btn("Coins", top, sc.Coins);
        Btn("Shop", top, sc.Shop);
        Btn("Collect_Coins", top, sc.Collect_Coins);
        Off(top);

        // Popups, each with a title, all closed at start.
        sc.networkAlert = Popup(canvas, "networkAlert", "No network");
        sc.FB_popup = Popup(canvas, "FB_popup", "Facebook login");
        sc.Stats_Popup = Popup(canvas, "Stats_Popup", "Stats");
        sc.total_games = Txt("total_games", sc.Stats_Popup);
        sc.Games_won = Txt("Games_won", sc.Stats_Popup);
        sc.Games_Lost = Txt("Games_Lost", sc.Stats_Popup);
        sc.stats = Img("StatsImage", sc.Stats_Popup);
        Btn("showStats", sc.Stats_Popup, sc.showStats);
        sc.How_to_play_Popup = Popup(canvas, "How_to_play_Popup", "How to play");
        sc.HowToback = Btn("HowToBack", sc.How_to_play_Popup, sc.HowToBack);
        sc.Collect_Coins_Popup = Popup(canvas, "Collect_Coins_Popup", "Collect coins");
        sc.Shop_popup = Popup(canvas, "Shop_popup", "Shop");
        sc.Coins_popup = Popup(canvas, "Coins_popup", "Coins");
        sc.Multiplayer_Rooms_Popup = Popup(canvas, "Multiplayer_Rooms_Popup", "Rooms");
        Btn("New_Delhi", sc.Multiplayer_Rooms_Popup, sc.New_Delhi);
        sc.Join_or_Create_popup = Popup(canvas, "Join_or_Create_popup", "Join or create");
        Btn("Create_Game", sc.Join_or_Create_popup, sc.Create_Game);
        Btn("Join_Game", sc.Join_or_Create_popup, sc.Join_Game);
        sc.Select_player_popup = Popup(canvas, "Select_player_popup", "Select player");
        Btn("Back_from_Select_Player", sc.Select_player_popup, sc.Back_from_Select_Player);
        Btn("Select_Partner", sc.Select_player_popup, sc.Select_Partner);
        // These two panels sit inside Select_player_popup and start off even when that popup
        // opens.
        sc.PlayWithFriends_gameobject = Off(Go("PlayWithFriends", sc.Select_player_popup));
        sc.Select_Partner_GameObject = Off(Go("Select_Partner_Panel", sc.Select_player_popup));
        Txt("Select_Partner_Title", sc.Select_Partner_GameObject, "Partner");
        sc.Friends_Temp_popup = Popup(canvas, "Friends_Temp_popup", "Play with friends");
        sc.GameRooms_temp_popup = Popup(canvas, "GameRooms_temp_popup", "Game rooms");
    }

    /// <summary>
    /// Returns the inactive popup so callers can add buttons and texts under it.
    /// </summary>
    static GameObject Popup(GameObject canvas, string name, string title)
    {
        GameObject g = Go(name, canvas);
        Txt(name + " Title", g, title);
        g.SetActive(false);
        return g;
    }

    // ---------- 2: batak 1 (the game) ----------

    static readonly string[] Suits = { "Club", "Diamond", "Heart", "Spades" };
    /// <summary>
    /// This one card-back sprite is shared by all rows, blank cards and GamePlay.backCard. Game
    /// assigns it before any Row call, and each load of the game scene makes a new one.
    /// </summary>
    static Sprite Back;

    /// <summary>A row of cards; the human's and partner's rows are tappable.</summary>
    static GameObject Row(string name, GameObject parent, int count, float x0, float y, float dx, bool tappable)
    {
        GameObject row = Go(name, parent);
        for (int i = 0; i < count; i++)
        {
            GameObject card = Go(name + " Card " + (i + 1), row, x0 + i * dx, y);
            card.AddComponent<SpriteRenderer>().sprite = Back;
            if (tappable)
            {
                card.AddComponent<MyPlayer>();
                card.AddComponent<BoxCollider2D>();
                Anim(card, "CardThrown", 0.3f, false, new CardThrown());
            }
        }
        return row;
    }

    public static void Game()
    {
        Camera cam = MainCamera();
        // This must be set before the Row calls below, which read it.
        Back = new Sprite("Back");

        GamePlay gp = Go("Scripts").AddComponent<GamePlay>();
        CardsLogic cl = Go("CardsLogic").AddComponent<CardsLogic>();
        // The two scripts reference each other, so both fields are set before either runs.
        gp.cardsLogicObj = cl;
        cl.gameplayObj = gp;
        // Serialized as ticked: Update's computer bidding waits for it when a computer seat opens
        // (auction and pair hands 2-4); no code sets it before the human's first bid.
        cl.flag = true;
        Go("PlayerAnimations").AddComponent<PlayerAnimations>();
        GameObject table = Go("Tabletop");

        // Level grid: 7 levels, and an inactive template (not under the grid) for new levels.
        GameObject levelCanvas = Go("levelCompleteCanvas");
        LevelGridScript grid = levelCanvas.AddComponent<LevelGridScript>();
        grid.gridObject = Go("Grid", levelCanvas);
        // Level i+1 gets costs[i] coins to complete: Level 3 needs 1000, and levels 6 and 7 both
        // need 7000.
        int[] costs = { 100, 500, 1000, 2000, 3500, 7000, 7000 };
        for (int i = 0; i < 7; i++)
        {
            Level level = Go("Level " + (i + 1), grid.gridObject).AddComponent<Level>();
            level.LevelNumber = i + 1;
            level.NoOfCoinsToComplete = costs[i];
        }
        Anim(Go("LevelCompleteAnimation", levelCanvas), "LevelCompleteAnimation", 1f, true);
        // The template is a root outside Grid and is inactive, so it is neither counted nor shown
        // as a level.
        GameObject template = Go("LevelPrefab");
        template.AddComponent<Level>();
        gp.prefabObject = Off(template);

        // Cards: the deck's 52 sprites, the hand rows.
        cl.Cards = new Sprite[52];
        // A card's index is suit·13 + rank - 1 in the Suits order: "Diamond 1" is 13 and "Spades
        // 13" is 51.
        for (int s = 0; s < 4; s++)
            for (int n = 1; n <= 13; n++)
                cl.Cards[s * 13 + n - 1] = new Sprite(Suits[s] + " " + n);
        GameObject cards = Go("Cards");
        // The human's two rows hold 6 and 7 cards, 13 in all; Host's tap numbers count through
        // them in this order.
        cl.player1Hand1 = Row("MyHand 1", cards, 6, -5, -10, 2, true);
        cl.player1Hand2 = Row("MyHand 2", cards, 7, -6, -13, 2, true);
        cl.player3Hand1 = Row("P3Hand 1", cards, 6, -5, 10, 2, true);
        cl.player3Hand2 = Row("P3Hand 2", cards, 7, -6, 13, 2, true);
        // The side seats' split rows are tightly spaced and not tappable.
        cl.player2Hand1 = Row("P2Hand 1", cards, 6, -20, -4, 0.5f, false);
        cl.player2Hand2 = Row("P2Hand 2", cards, 7, -21, -6, 0.5f, false);
        cl.player4Hand1 = Row("P4Hand 1", cards, 6, 20, -4, 0.5f, false);
        cl.player4Hand2 = Row("P4Hand 2", cards, 7, 21, -6, 0.5f, false);
        // Each opponent has one 13-card row, and these rows stay active.
        cl.player2Hand = Row("Player2Hand", cards, 13, -14, 6, 0.1f, false);
        cl.player3Hand = Row("Player3Hand", cards, 13, 0, 20, 0.1f, false);
        cl.player4Hand = Row("Player4Hand", cards, 13, 15, 6, 0.1f, false);
        // The partner's and side seats' split rows start off; only MyHand 1 and 2 and the 13-card
        // rows are active at load.
        Off(cl.player3Hand1);
        Off(cl.player3Hand2);
        Off(cl.player2Hand1);
        Off(cl.player2Hand2);
        Off(cl.player4Hand1);
        Off(cl.player4Hand2);
        cl.myhend1 = Go("MyHend 1", cards);
        cl.myhend2 = Go("MyHend 2", cards);
        cl.Blanckcards = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Three inactive blank cards showing the back. Blanckcards[0] is also RedealOffer's
            // deal object.
            cl.Blanckcards[i] = Go("BlankCards " + (i + 1), cards);
            cl.Blanckcards[i].AddComponent<SpriteRenderer>().sprite = Back;
            cl.Blanckcards[i].SetActive(false);
        }
        cl.pair_handImageP1 = Go("PairHandImageP1", cards);
        cl.pair_handImageP3 = Go("PairHandImageP3", cards);
        cl.cam = cam;
        cl.anim = new AnimationClip();
        cl.anim2 = new AnimationClip();
        cl.cardThrowLeft = Anim(Go("CardThrowLeft", cards), "CardThrowLeft", 0.3f, false);
        cl.cardThrowright = Anim(Go("CardThrowRight", cards), "CardThrowRight", 0.3f, false);
        cl.cardThrowup = Anim(Go("CardThrowUp", cards), "CardThrowUp", 0.3f, false);

        // The table UI.
        GameObject hud = Go("Canvas");
        gp.Coins_Text = Txt("Coins", hud);
        gp.LevelNumberText = Txt("LevelNumber", hud);
        gp.timertext = Txt("Timer", hud);
        gp.wonText = Txt("WonText", hud);
        gp.tricks_won_count = Txt("TricksWonCount", hud);
        cl.toastText = Txt("Toast", hud);
        cl.t = Txt("InfoText", hud);
        cl.Names = new Text[4];
        gp.tricks_count = new Text[4];
        gp.turns = new Image[4];
        gp.firstSur = new Image[4];
        gp.timersSlider = new Slider[4];
        gp.hands = new Animator[4];
        for (int i = 0; i < 4; i++)
        {
            // Seat i+1 gets "Name i+1". Seats 2 to 4 are also tagged "player2name" to
            // "player4name", and seat 1 has no tag.
            cl.Names[i] = Txt("Name " + (i + 1), hud);
            if (i > 0)
                cl.Names[i].gameObject.tag = "player" + (i + 1) + "name";
            gp.tricks_count[i] = Txt("Tricks " + (i + 1), hud);
            gp.turns[i] = Img("Turn " + (i + 1), hud);
            gp.firstSur[i] = Img("FirstSur " + (i + 1), hud);
            gp.timersSlider[i] = Go("TimerSlider " + (i + 1), hud).AddComponent<Slider>();
            gp.hands[i] = Anim(Go("HandAnim " + (i + 1), hud), "Hand", 0.3f, false);
        }
        cl.player2Name = cl.Names[1].gameObject;
        cl.player3Name = cl.Names[2].gameObject;
        cl.player4Name = cl.Names[3].gameObject;
        GameObject[] pass = new GameObject[4];
        for (int i = 0; i < 4; i++)
            pass[i] = Off(Txt("P" + (i + 1) + "PassText", hud, "Pass").gameObject);
        cl.P1PassText = pass[0];
        cl.P2PassText = pass[1];
        cl.P3PassText = pass[2];
        cl.P4PassText = pass[3];

        // Trump display: rungs index = suit code - 1 (deck blocks Club, Diamond, Heart, Spades).
        cl.rungs = new Image[4];
        cl.rungCardss = new Image[4];
        cl.rungAnimator = new Animator[4];
        for (int i = 0; i < 4; i++)
        {
            // Each trump image starts disabled, so Screen prints no trump line until the game
            // enables one.
            cl.rungs[i] = Img("Rung " + Suits[i], hud);
            cl.rungs[i].enabled = false;
            cl.rungCardss[i] = Img("RungCard " + (i + 1), hud);
            cl.rungAnimator[i] = Anim(Go("RungAnimator " + (i + 1), hud), "Rung", 0.3f, false);
        }
        cl.RungShow = Img("RungShow", hud);
        cl.t2 = cl.RungShow.GetComponent<RectTransform>();
        cl.rungsS = Go("Hand 4", hud);
        for (int i = 1; i <= 4; i++)
        {
            // The suit is copied per iteration, so "Trump 3" calls SelectRung(3), then
            // selectRungss(3).
            int suit = i;
            Btn("Trump " + suit, cl.rungsS, () => { cl.SelectRung(suit); cl.selectRungss(suit); });
        }
        // The trump picker ("Hand 4") starts off; RedealOffer hides Redeal while it is active.
        Off(cl.rungsS);
        cl.rungs3 = Off(Go("Rungs3", hud));

        cl.gamesPopup = Go("GamesPopup", hud);
        cl.gamesPopupText = Txt("GamesPopupText", cl.gamesPopup);
        Off(cl.gamesPopup);
        cl.popUp = Go("PopUp", hud);
        cl.popUpTextObj = new GameObject[3];
        cl.popUpImageObj = new GameObject[3];
        Text[] popTexts = new Text[3];
        Image[] popImages = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            // Text k and image k of the popup share an index, and the single fields below alias
            // index 0 to 2.
            popTexts[i] = Txt("PopUpText " + (i + 1), cl.popUp);
            popImages[i] = Img("PopUpImage " + (i + 1), cl.popUp);
            cl.popUpTextObj[i] = popTexts[i].gameObject;
            cl.popUpImageObj[i] = popImages[i].gameObject;
        }
        cl.popUpText1 = popTexts[0];
        cl.popUpText2 = popTexts[1];
        cl.popUpText3 = popTexts[2];
        cl.popUpImage1 = popImages[0];
        cl.popUpImage2 = popImages[1];
        cl.popUpImage3 = popImages[2];
        Off(cl.popUp);

        // Bid panels. The code disables auction/pair children by index.
        cl.bid_panel = Go("BidPanel", hud);
        // BidPass sends 0 and "Bid n" sends n. BidPass is child 0, so "Bid n" is child n.
        Btn("BidPass", cl.bid_panel, () => cl.bids(0));
        for (int v = 1; v <= 13; v++)
        {
            int bid = v;
            Btn("Bid " + bid, cl.bid_panel, () => cl.bids(bid));
        }
        cl.auction_panel = Go("AuctionPanel", hud);
        // "Auction 5" to "Auction 13" are children 0 to 8, and AuctionPass (sending 4) is child 9.
        for (int v = 5; v <= 13; v++)
        {
            int bid = v;
            Btn("Auction " + bid, cl.auction_panel, () => cl.auctions_bids(bid));
        }
        Btn("AuctionPass", cl.auction_panel, () => cl.auctions_bids(4));
        cl.pair_panel = Go("PairPanel", hud);
        // "Pair 8" to "Pair 13" are children 0 to 5, and PairPass (sending 7) is child 6.
        for (int v = 8; v <= 13; v++)
        {
            int bid = v;
            Btn("Pair " + bid, cl.pair_panel, () => cl.pair_bids(bid));
        }
        Btn("PairPass", cl.pair_panel, () => cl.pair_bids(7));
        Off(cl.bid_panel);
        Off(cl.auction_panel);
        Off(cl.pair_panel);

        // Hands panel: child 0 title, child n (1..7) buys 2n-1 hands; each has a label and a lock.
        cl.hands_panel = Go("HandsPanel", hud);
        Txt("HandsTitle", cl.hands_panel, "Hands to play");
        for (int n = 1; n <= 7; n++)
        {
            // count runs 1, 3, …, 13, and the label is count·10 coins: "Hands 13" shows "130
            // coins".
            int count = 2 * n - 1;
            Button b = Btn("Hands " + count, cl.hands_panel, () => cl.hands(count));
            Txt("Hands " + count + " Label", b.gameObject, count * 10 + " coins");
            // Each lock is a hidden child button of its hands button and calls
            // handsNonInteractable with the same count.
            Off(Btn("Lock " + count, b.gameObject, () => cl.handsNonInteractable(count)).gameObject);
        }
        Off(cl.hands_panel);

        // Hand end panels.
        cl.GameEnd = Go("GameEnd", hud);
        // scores 0 to 3 are the "Score" texts and 4 to 7 the "ScoreName" texts, each group in seat
        // order.
        cl.scores = new Text[8];
        for (int i = 0; i < 4; i++)
            cl.scores[i] = Txt("Score " + (i + 1), cl.GameEnd);
        for (int i = 0; i < 4; i++)
            cl.scores[4 + i] = Txt("ScoreName " + (i + 1), cl.GameEnd);
        // Both end-of-hand buttons, in both panels, call GamePlay.LoadIt.
        cl.nextHandObj = Btn("NextHand", cl.GameEnd, gp.LoadIt).gameObject;
        cl.PlayAgainObj = Btn("PlayAgain", cl.GameEnd, gp.LoadIt).gameObject;
        cl.GameEndPair = Go("GameEndPair", hud);
        cl.scoresPair = new Text[] { Txt("Team 1", cl.GameEndPair), Txt("Team 2", cl.GameEndPair) };
        cl.nextHandObjPair = Btn("NextHandPair", cl.GameEndPair, gp.LoadIt).gameObject;
        cl.PlayAgainObjPair = Btn("PlayAgainPair", cl.GameEndPair, gp.LoadIt).gameObject;
        Off(cl.GameEnd);
        Off(cl.GameEndPair);

        // Table buttons, pause menu, quit menu.
        RedealOffer offer = hud.AddComponent<RedealOffer>();
        // Redeal calls passbid and starts hidden; RedealOffer decides its visibility from the
        // first frame on.
        offer.redeal = Off(Btn("Redeal", hud, cl.passbid).gameObject);
        offer.table = table;
        offer.trumpPanel = cl.rungsS;
        offer.deal = cl.Blanckcards[0];
        Btn("Pause", hud, gp.pause);
        Btn("QuitMenu", hud, gp.quitMenu);
        gp.audio_button = Btn("Sound", hud, gp.Sound_Manipulation);
        gp.sound_on = new Sprite("sound_on");
        gp.sound_off = new Sprite("sound_off");
        gp.camera = cam;
        gp.card_sound = new AudioClip("card_sound");
        gp.TurnSound = new AudioClip("TurnSound");
        gp.playCard = new AudioClip("playCard");
        gp.backCard = Back;
        gp.obj = table;
        gp.rt = table.GetComponent<RectTransform>();
        // A card returns under MyHand 1's transform.
        gp.parentToReturnTo = cl.player1Hand1.transform;
        gp.winImage = Off(Go("WinImage", hud));
        gp.wonTheText = Txt("WonTheText", gp.winImage);
        gp.setting_gameobject = Off(Go("GameSettings", hud));

        gp.endMenu = Go("EndMenu", hud);
        gp.pauseOrEnd = Txt("PauseOrEnd", gp.endMenu, "Paused");
        gp.resume = Btn("Resume", gp.endMenu, gp.resumeGame).gameObject;
        gp.playAgain = Off(Go("PausePlayAgain", gp.endMenu));
        Btn("QuitToMain", gp.endMenu, gp.quitToMain);
        Btn("QuitToMainDasti", gp.endMenu, gp.quitToMainDasti);
        // Three buttons are named BackToMenu and two are named Resume. Host's Click picks the
        // first active one in build order, and EndMenu comes before PopupOfQuit and QuitMenuPanel.
        Btn("BackToMenu", gp.endMenu, gp.Back_To_Menu);
        Off(gp.endMenu);
        gp.popupOfQuit = Go("PopupOfQuit", hud);
        Txt("PopupOfQuitText", gp.popupOfQuit, "Quit to menu?");
        Btn("BackToMenu", gp.popupOfQuit, gp.Back_To_Menu);
        Btn("Resume", gp.popupOfQuit, gp.resumeGame);
        Off(gp.popupOfQuit);
        gp.quitmenu = Go("QuitMenuPanel", hud);
        Txt("QuitMenuText", gp.quitmenu, "Quit the game?");
        Btn("QuitCancel", gp.quitmenu, gp.quitCancel);
        Btn("BackToMenu", gp.quitmenu, gp.Back_To_Menu);
        Off(gp.quitmenu);
    }
}

/// <summary>
/// The scene's own rule for the Redeal button: shown only while seat 1 is about to lead the hand's
/// first trick, after the bidding and the trump pick, and not while the deal animation runs.
/// </summary>
public class RedealOffer : MonoBehaviour
{
    /// <summary>
    /// All four are scene objects assigned by Scenes.Game.
    /// </summary>
    public GameObject redeal, table, trumpPanel, deal;

    void Update()
    {
        // Assigned every frame, so Redeal shows only while every condition holds and hides as soon
        // as one fails. childCount 0 means no card at all is under Tabletop.
        redeal.SetActive(CardsLogic.tempBool && GamePlay.gameStart && CardsLogic.startPlayer == 1
            && table.transform.childCount == 0 && !trumpPanel.activeSelf && !deal.activeSelf);
    }
}
