/*
 * Each test drives one job end to end. It starts the host with a number, sends text commands
 * through Run, Game, Play and Press from the static G helpers, then checks what comes back: the
 * screen text from Run, PlayerPrefs, and static fields of the game classes. PlayerPrefs written
 * between Host.Start and the first wait are read when the menu or game opens. Several tests call
 * Host.Start again partway through so that the next path starts from a fresh splash.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static G;

/// <summary>One test a job (DESIGN.md, "The jobs"), driven through the host's scenes.</summary>
public class JobTests
{
    [Fact]
    public void J01_Splash_OpensTheMenuAfterTwoSecondsOrOnATap_EscapeQuits()
    {
        // The splash switches at two seconds: 1.5 seconds still shows Splash, and one more second
        // (2.5 in total) passes the mark and opens Start.
        Host.Start(1, null);
        Assert.Equal("Splash", Engine.SceneName);
        Run("wait 1.5");
        Assert.Equal("Splash", Engine.SceneName);
        Run("wait 1");
        Assert.Equal("Start", Engine.SceneName);

        // The host restarts so that the tap and Escape paths each begin on a new splash rather
        // than on the menu already reached.
        Host.Start(1, null);
        Run("tap");
        Assert.Equal("Start", Engine.SceneName);

        Host.Start(1, null);
        Run("key Escape");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void J02_Menu_ShowsCoinsAndLevel_NamesAreKeptAndShownInTheGame()
    {
        Host.Start(1, null);
        // This is set after the start but before the three-second wait, so the menu reads it as it
        // opens; reached level 4 is expected to show as progress 0.4.
        PlayerPrefs.SetInt("RechedLevel", 4);
        string s = Run("wait 3");
        // With Total_Coins unset, the menu shows a balance of 100, which is the same starting
        // figure J11 builds on.
        Assert.Contains("CoinText: 100", s);
        Assert.Contains("level progress: 0.4", s);
        string[] names = { "Ann", "Bob", "Cem", "Dan" };
        // All four names are typed before Mode 1 starts the game, so the test checks both the
        // stored prefs and the table labels in CL.Names, which are trimmed before comparing.
        Run("type PlayerName Ann", "type PlayerName1 Bob", "type PlayerName2 Cem", "type PlayerName3 Dan", "click Mode 1");
        Assert.Equal("Bob", PlayerPrefs.GetString("PlayerName1"));
        Assert.Equal(names, CL.Names.Select(t => t.text.Trim()));
    }

    [Fact]
    public void J03_Settings_SpeedSoundPanelsPagesAndResetKey()
    {
        Host.Start(1, null);
        Run("wait 3");
        // These values are set after the menu is open, so key R has something to reset: coins go
        // back to 100, the level to 0, and the Speed key is deleted.
        PlayerPrefs.SetInt("Total_Coins", 700);
        PlayerPrefs.SetInt("RechedLevel", 3);
        PlayerPrefs.SetInt("Speed", 1);
        Run("key R");
        Assert.Equal(100, PlayerPrefs.GetInt("Total_Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("RechedLevel"));
        Assert.False(PlayerPrefs.HasKey("Speed"));

        Assert.Contains("SpeedText", Run("click Settings"));
        Assert.Contains("High", Run("click Speed"));
        // Choosing High must close the option list, which the screen prints as comma-separated
        // buttons, so "High," must no longer appear; the choice is stored as Speed 3.
        string s = Run("click High");
        Assert.Contains("SpeedText: High Speed", s);
        Assert.DoesNotContain("High,", s);
        Assert.Equal(3, PlayerPrefs.GetInt("Speed"));
        Assert.Contains("InfoText", Run("click Info"));
        Assert.DoesNotContain("SpeedText", Run("click SettingsClose"));
        Assert.DoesNotContain("InfoText", Run("click InfoClose"));

        Assert.Contains("Level page 2", Run("click LevelNext"));
        Assert.Contains("Level page 1", Run("click LevelBack"));
        // The level pages wrap around: Back from page 1 goes to page 3.
        Assert.Contains("Level page 3", Run("click LevelBack"));

        // Muting in the menu must survive into the game. The game also picks up the High speed
        // chosen above as a 0.05 card-throw animation time.
        Run("click MenuSound");
        Assert.True(Muted);
        Assert.Equal(0, PlayerPrefs.GetInt("audio"));
        Run("click Mode 1");
        Assert.Equal(0.05f, CardsLogic.Throw_cardAnimation);
        Assert.True(Muted);
        Run("click Sound");
        Assert.False(Muted);
        Assert.Equal(1, PlayerPrefs.GetInt("audio"));
    }

    [Fact]
    public void J04_Ads_RewardedVideoPaysFifty_InterstitialOnFirstRunAndAfterAHand_BannerRemovedInTheGame()
    {
        // The ad calls are checked through their Console.Error log, so stderr is redirected to a
        // StringWriter and restored in the finally block, leaving the writer clean for other
        // tests.
        TextWriter err = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            Host.Start(1, null);
            Run("wait 3");
            // Exactly one interstitial appears on the first run, before any hand is played.
            Assert.Single(Regex.Matches(log.ToString(), "Ad shown: interstitial"));
            Run("click WatchVideo");
            Assert.Contains("Ad shown: rewarded video", log.ToString());
            // A rewarded video pays 50 on top of the starting 100.
            Assert.Equal(150, PlayerPrefs.GetInt("Total_Coins"));
            Assert.DoesNotContain("Ad removed: banner", log.ToString());
            // The banner is still present in the menu and is removed only once a game scene is
            // running.
            Game(1, "click Hands 1", "click Bid 13");
            Assert.Contains("Ad removed: banner", log.ToString());
            Play();
            // Playing the hand out adds a second interstitial, for two in total.
            Assert.Equal(2, Regex.Matches(log.ToString(), "Ad shown: interstitial").Count);
        }
        finally
        {
            Console.SetError(err);
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void J05_StartAGame_DealsThirteenSortedCardsASeat_NoCardTwice_TheDealShowsTheHand(int mode)
    {
        Host.Start(2, null);
        string s = Game(mode);
        Player[] seats = { CL.p1, CL.p2, CL.p3, CL.p4 };
        foreach (Player p in seats)
        {
            // Every seat holds 13 cards whose indices are already in ascending order. Across all
            // four seats the 52 indices are distinct, so no card is dealt twice.
            Assert.Equal(13, p.cards.Count);
            Assert.Equal(p.cards.Select(c => c.index).OrderBy(i => i), p.cards.Select(c => c.index));
        }
        Assert.Equal(52, seats.SelectMany(p => p.cards).Select(c => c.index).Distinct().Count());
        // The hand row on screen lists the human's cards in the same order as CL.p1.cards.
        Assert.Equal(CL.p1.cards.Select(Name), Cards(s, "hand"));
    }

    [Fact]
    public void J06_BuyHands_TenCoinsAHand_ButtonsCostingMoreThanTheBalanceDisabled()
    {
        Host.Start(1, null);
        // A hand costs 10 coins, so with 50 coins Hands 5 is affordable while Hands 7 (70) and
        // Hands 13 (130) are disabled.
        PlayerPrefs.SetInt("Total_Coins", 50);
        string s = Game(1);
        Assert.Contains("Hands 5, Hands 7 [disabled]", s);
        Assert.Contains("Hands 13 [disabled]", s);
        // Clicking a disabled button reports that it is not interactable and changes nothing.
        Assert.Contains("not interactable", Run("click Hands 7"));
        // Buying five hands spends the full 50, records 5 hands, and moves straight on to bidding.
        s = Run("click Hands 5");
        Assert.Equal(0, PlayerPrefs.GetInt("Total_Coins"));
        Assert.Equal(5, SaveForNextHand.handsOfGames);
        Assert.Contains("Coins: 0", s);
        Assert.Contains("BidPass", s);
    }

    [Fact]
    public void J07_Mode1Bids_TheHumanBidsOrPasses_ComputerSeatsBid_TheHighestBidderLeads()
    {
        Host.Start(1, null);
        // With host number 1 and the human passing, the computer seats bid 2, 1 and 3.
        string s = Game(1, "click Hands 1", "click BidPass");
        Assert.Equal(new[] { 0, 2, 1, 3 }, new[] { CL.player1Bid, CL.player2Bid, CL.player3Bid, CL.player4Bid });
        Assert.Contains("Tricks 2: 0 : 2", s);
        // Seat 4 bid highest and leads; seats 3 and 2 follow, then the human's turn.
        Assert.Equal(4, CL.BiggestGreater);
        // Seat 4 holds the highest bid and leads; seats 3 and 2 then play, so three cards lie on
        // the table when the human's turn comes, and at least one hand card is marked playable
        // with "*".
        Assert.Equal(3, Cards(s, "table").Length);
        Assert.Contains(Cards(s, "hand"), c => c.EndsWith("*"));

        Host.Start(1, null);
        // A bid of 13 beats every computer bid, so the human leads onto an empty table. Tapping
        // the first card plays it and leaves 12.
        s = Game(1, "click Hands 1", "click Bid 13");
        Assert.Equal(1, CL.BiggestGreater);
        Assert.Empty(Cards(s, "table"));
        Assert.Contains(Cards(s, "hand"), c => c.EndsWith("*"));
        Run("tap 1");
        Assert.Equal(12, CL.p1.cards.Count);
    }

    [Fact]
    public void J08_Mode2Auction_SecondChance_TheHumanPicksTrump()
    {
        Host.Start(5, null);
        // With host number 5, the human's Auction 5 is answered by seat 4 at 6. The human then
        // gets a second chance, where 6 is disabled and 7 is the lowest offer allowed.
        string s = Game(2, "click Hands 1", "click Auction 5");
        Assert.Equal(6, CL.player4Bid);
        Assert.Contains("Auction 6 [disabled], Auction 7,", s);
        s = Run("click Auction 7");
        Assert.Contains("Trump 1, Trump 2", s);
        // Winning the auction opens the trump panel. Trump 2 sets selectedRung to 2, shows
        // Diamond, closes the panel, and hands the opening lead to the human.
        s = Run("click Trump 2");
        Assert.Equal(2, CardsLogic.selectedRung);
        Assert.Equal(7, CL.player1Bid);
        Assert.Contains("trump: Diamond", s);
        Assert.DoesNotContain("Trump 2", s);
        Assert.Empty(Cards(s, "table"));
        Assert.Contains(Cards(s, "hand"), c => c.EndsWith("*"));
    }

    [Fact]
    public void J09_Mode3Pairs_PartnerRowsShown_TheHumanPlaysThePartnersCards()
    {
        Host.Start(1, null);
        string s = Game(3, "click Hands 1", "click Pair 13", "click Trump 2");
        // In pairs mode the partner's 13 cards are shown on a second row, and the human plays them
        // as well.
        Assert.Equal(13, Cards(s, "partner").Length);
        Play();
        Assert.Empty(Row(CL.player3Hand1, CL.player3Hand2));
        // Team tricks are tallied on p1 and p2, which between them account for all 13 tricks once
        // the hand ends.
        Assert.Equal(13, CL.p1.tricks_won + CL.p2.tricks_won);
        Assert.Contains("Team 1:", Host.Screen());
    }

    [Fact]
    public void J10_Tricks_OnlyPlayableCardsTap_TheWinnerTakesAndLeads_ThirteenTricks()
    {
        Host.Start(1, null);
        string s = Game(1, "click Hands 1", "click Bid 13");
        // In mode 1 hearts are trump and none has been played yet, so a heart is not playable at
        // the opening lead; tapping it returns an identical screen.
        int trump = Array.FindIndex(Cards(s, "hand"), c => c.StartsWith("Heart"));
        Assert.False(Cards(s, "hand")[trump].EndsWith("*"));
        Assert.Equal(s, Run("tap " + (trump + 1)));
        Play();
        // CheckTricks is given seat 1 as the first leader, because the human's bid of 13 won.
        CheckTricks(1);
        Assert.Equal(13, CL.p1.tricks_won + CL.p2.tricks_won + CL.p3.tricks_won + CL.p4.tricks_won);
        Assert.Empty(Cards(Host.Screen(), "table"));
    }

    [Fact]
    public void J11_HandEnd_ScoresWithNames_CoinsWithBonus_Stats()
    {
        Host.Start(4, null);
        Game(1, "click Hands 1", "click Bid 4");
        Play();
        string s = Host.Screen();
        int[] bids = { CL.player1Bid, CL.player2Bid, CL.player3Bid, CL.player4Bid };
        Player[] seats = { CL.p1, CL.p2, CL.p3, CL.p4 };
        for (int i = 0; i < 4; i++)
        {
            int b = bids[i], t = seats[i].tricks_won;
            // The score rule per seat: a bid of 0 gives +50 with no tricks and -50 otherwise; a
            // short seat gets -10 x bid; a met bid gives 10 x bid plus overtricks. For example,
            // bid 4 with 6 tricks gives 40 + 2 = 42.
            int score = b == 0 ? (t == 0 ? 50 : -50) : t < b ? -b * 10 : 10 * b + t - b;
            Assert.Contains("Score " + (i + 1) + ": " + score, s);
        }
        // One hand bought (-10); the human met a bid higher than every other: score and 20 more.
        Assert.Equal(6, CL.p1.tricks_won);
        // 100 starting coins, minus 10 for the hand, plus the score of 42, plus the 20 bonus,
        // makes 152.
        Assert.Equal(100 - 10 + 42 + 20, PlayerPrefs.GetInt("Total_Coins"));
        Assert.Contains("Toast: +20 coins", s);
        Assert.Contains("PlayAgain", s);
        // A single won hand updates all four stats keys: TotalGames, WinGames and GamesWon become
        // 1, and GamesLost stays 0.
        Assert.Equal(1, PlayerPrefs.GetInt("TotalGames"));
        Assert.Equal(1, PlayerPrefs.GetInt("WinGames"));
        Assert.Equal(1, PlayerPrefs.GetInt("GamesWon"));
        Assert.Equal(0, PlayerPrefs.GetInt("GamesLost"));
        // The score panel names the seats as the table does.
        for (int i = 0; i < 4; i++)
            Assert.Contains("ScoreName " + (i + 1) + ": " + CL.Names[i].text.Trim(), s);
    }

    [Fact]
    public void J12_NextHand_LevelUpPanel_PlayAgain()
    {
        Host.Start(4, null);
        // With 600 coins and level 1, the coins after buying three hands and scoring the first one
        // reach the 500 threshold for level 2 when NextHand is clicked.
        PlayerPrefs.SetInt("Total_Coins", 600);
        PlayerPrefs.SetInt("RechedLevel", 1);
        Game(1, "click Hands 3", "click Bid 4");
        Play();
        int total = Save.Player1Score;
        string s = Run("click NextHand");
        Assert.Equal(2, LevelGridScript.rechedLevelNumber);
        Assert.Contains("LevelNumber: level 2", s);
        Assert.True(GameObject.Find("LevelCompleteAnimation").GetComponent<Animator>().GetBool("panelIn"));
        // After the level-up panel, the next hand starts within five seconds: the hand counter
        // reaches 2, the score carries over, and bidding opens without the hand-buying buttons.
        s = Run("wait 5");
        Assert.Equal(2, Save.i);
        Assert.Equal(total, Save.Player1Score);
        Assert.Contains("BidPass", s);
        Assert.DoesNotContain("Hands 1", s);

        Run("click Bid 4");
        Play();
        // The third hand ends the three bought. PlayAgain appears and the running score is reset
        // to 0.
        Run("click NextHand", "wait 3", "click Bid 4");
        Play();
        Assert.Contains("PlayAgain", Host.Screen());
        Assert.Equal(0, Save.Player1Score);
        // Past level 7 a level is made for every 5000 coins over 7000.
        LevelGridScript.rechedLevelNumber = 7;
        PlayerPrefs.SetInt("Total_Coins", 12000);
        // PlayAgain runs the level check again: with 12000 coins at level 7 it makes level 8 and
        // adds an eighth cell to the Grid, then returns to hand buying.
        Press("PlayAgain");
        Assert.Equal(8, LevelGridScript.rechedLevelNumber);
        Assert.Equal(8, GameObject.Find("Grid").transform.childCount);
        Assert.Contains("Hands 1", Run("wait 5"));
    }

    [Fact]
    public void J13_Pause_Resume_QuitMenu_BackToTheMenu()
    {
        Host.Start(1, null);
        Game(1, "click Hands 1");
        // The human passes, and then the game is paused at once, so no computer seat has played
        // yet.
        Press("BidPass");
        string s = Run("click Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("PauseOrEnd: Paused", s);
        // With timeScale at 0, three seconds of waiting put no cards on the table.
        Assert.Empty(Cards(Run("wait 3"), "table"));
        // After Resume, 1.5 seconds is enough for all three computer seats to play.
        s = Run("click Resume", "wait 1.5");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(3, Cards(s, "table").Length);

        // The quit menu also stops time, and Cancel restores it.
        Assert.Contains("QuitMenuText", Run("click QuitMenu"));
        Assert.Equal(0f, Time.timeScale);
        Assert.DoesNotContain("QuitMenuText", Run("click QuitCancel"));
        Assert.Equal(1f, Time.timeScale);

        Assert.Contains("PopupOfQuitText", Run("click Pause", "click QuitToMain"));
        // Going back to the menu must reset timeScale to 1; otherwise the next game would stay
        // frozen. Mode 1 then deals a fresh 13-card hand.
        Run("click BackToMenu");
        Assert.Equal("Start", Engine.SceneName);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(13, Cards(Run("click Mode 1"), "hand").Length);
    }

    [Theory]
    [InlineData(1, "click Bid 13")]
    [InlineData(2, "click Auction 13|click Trump 1")]
    [InlineData(3, "click Pair 13|click Trump 1")]
    public void J14_Redeal_OfferedAtTheHumansFirstLead_TheDealRunsAgainAndTheHumanLeads(int mode, string bidding)
    {
        Host.Start(1, null);
        string s = Game(mode);
        // The Redeal button must not appear at any step of buying or bidding. Each step gets 1.5
        // seconds so the computer seats can respond before the next check.
        foreach (string c in ("click Hands 1|" + bidding).Split('|'))
        {
            Assert.DoesNotContain("Redeal", s);
            s = Run(c, "wait 1.5");
        }
        Assert.Contains("Redeal", s);
        Press("Redeal");
        // One frame after Redeal, the hand row is empty while the deal runs again.
        Engine.Frame(1 / 30f);
        Assert.Empty(Cards(Host.Screen(), "hand"));
        // No card is played while the deal runs again.
        Run("tap 4");
        Assert.Equal(13, CL.p1.cards.Count);
        // After three seconds the new hand is dealt and playable, and the human's next tap leads
        // and removes the Redeal offer.
        s = Run("wait 3");
        Assert.Equal(13, Cards(s, "hand").Length);
        Assert.Contains(Cards(s, "hand"), c => c.EndsWith("*"));
        Assert.DoesNotContain("Redeal", Run("tap 4"));
        Assert.Equal(12, CL.p1.cards.Count);
        // The partner row is shown again only in pairs mode.
        Assert.Equal(mode == 3, Shown("P3Hand 1"));
    }

    [Fact]
    public void J15_Rules_InfoPanelToggles_RulesNLoadsBuildIndexN()
    {
        Host.Start(1, null);
        Run("wait 3");
        Assert.Contains("RulesText", Run("click RulesInfo"));
        Assert.DoesNotContain("RulesText", Run("click RulesInfo"));
        Run("click RulesInfo");
        // Rules N loads build index N: index 0 is the Splash scene and index 1 is Start.
        Press("Rules 0");
        Engine.Frame(1 / 30f);
        Assert.Equal("Splash", Engine.SceneName);
        Run("wait 3", "click RulesInfo");
        GameObject menu = GameObject.Find("Main_Menu");
        Press("Rules 1");
        Engine.Frame(1 / 30f);
        Assert.Equal("Start", Engine.SceneName);
        // Reloading Start destroys the old Main_Menu object, which Unity's overloaded equality
        // then reports as null, and a new one is found in its place.
        Assert.True(menu == null && GameObject.Find("Main_Menu") != null);
    }

    [Fact]
    public void J16_SceneChanging_LoginPopupsStatsSoundAndExit()
    {
        Host.Start(1, null);
        // These stats are written before the three-second wait so the Stats panel reads them when
        // it opens.
        PlayerPrefs.SetInt("TotalGamesCount", 1);
        PlayerPrefs.SetInt("TotalGames", 5);
        PlayerPrefs.SetInt("GamesWon", 3);
        PlayerPrefs.SetInt("WinGames", 3);
        PlayerPrefs.SetInt("GamesLost", 2);
        Run("wait 3");
        string s = Run("click Stats");
        Assert.Contains("total_games: 5", s);
        Assert.Contains("Games_won: 3", s);
        Assert.Contains("Games_Lost: 2", s);
        Assert.Contains("How to play", Run("click HowToPlay"));
        s = Run("click HowToBack");
        Assert.DoesNotContain("How to play", s);
        Assert.Contains("total_games", s);

        // Options toggles the mute and the audio pref, while audioOffKr separately toggles
        // AudioListener.pause.
        Run("click Options");
        Assert.True(Muted);
        Assert.Equal(0, PlayerPrefs.GetInt("audio"));
        Run("click Options");
        Assert.False(Muted);
        Run("click audioOffKr");
        Assert.True(AudioListener.pause);
        Run("click audioOffKr");
        Assert.False(AudioListener.pause);

        // StartGame keeps the Start scene and shows the main menu there.
        Run("click StartGame");
        Assert.Equal("Start", Engine.SceneName);
        Assert.True(Shown("Main_Menu"));

        Run("click Multiplayer");
        Assert.False(Shown("Main_Menu"));
        foreach (string[] p in new[] { new[] { "Login_with_facebook", "FB_popup" }, new[] { "Login_as_guest", null },
            new[] { "Coins", "Coins_popup" }, new[] { "Shop", "Shop_popup" }, new[] { "Collect_Coins", "Collect_Coins_Popup" },
            new[] { "Multiplayer_Rooms", "Multiplayer_Rooms_Popup" }, new[] { "PlayWithFriends_Temp_popup", "Friends_Temp_popup" },
            new[] { "GameRooms_Temp_popup", "GameRooms_temp_popup" } })
        {
            // Each listed button opens its popup, which hides itself within 1.5 seconds; guest
            // login opens no popup, so only its click is sent.
            Run("click " + p[0]);
            if (p[1] == null)
                continue;
            Assert.True(Shown(p[1]), p[1]);
            Run("wait 1.5");
            Assert.False(Shown(p[1]), p[1]);
        }
        // After those clicks the logged-in parts of the multiplayer menu are shown and the
        // logged-out part is hidden.
        Assert.True(Shown("When_Logged_in") && Shown("top_bar_popup") && !Shown("When_not_logged_in"));
        Assert.Contains("Select_Partner_Title", Run("click Multiplayer_Rooms", "click New_Delhi", "click Create_Game", "click Select_Partner"));
        Run("click Back_from_Select_Player");
        Assert.True(Shown("Multiplayer_menu") && !Shown("Select_player_popup"));
        // Joining a game stays in the Start scene and closes the join-or-create popup.
        Run("click Multiplayer_Rooms", "click New_Delhi", "click Join_Game");
        Assert.Equal("Start", Engine.SceneName);
        Assert.False(Shown("Join_or_Create_popup"));
        Run("click Back_From_Multiplayer");
        Assert.True(Shown("Main_Menu") && !Shown("Multiplayer_menu"));
        Run("click Exit");
        Assert.True(Engine.Quit);
    }
}
