/*
 * Checks the rules the jobs depend on: suit counting, the least-greater-card search, which cards
 * are playable at every turn, final scoring in each mode, the level thresholds, who leads after
 * bids or passes, and rewarded-video pay. Most tests start a game and then overwrite static fields
 * such as bids, tricks, cards, suits or the reached level. They then call a single method, private
 * ones by name through Call, and compare the fields or screen text it leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static G;

/// <summary>The rules the jobs rest on.</summary>
public class RuleTests
{
    [Theory]
    [InlineData(1, "ClubCount")]
    [InlineData(2, "DiamondCount")]
    [InlineData(3, "SpadesCount")]
    [InlineData(4, "HeartCount")]
    public void Player_CountsEachSuitCodeInItsOwnCount(int suit, string count)
    {
        Host.Start(1, null);
        Player p = new Player("x", 1, 3);
        p.cards.Add(new Card(suit, 2, true, 0));
        p.cards.Add(new Card(suit, 9, true, 0));
        // suit % 4 + 1 is the next suit code, wrapping from 4 to 1, so this card always falls in a
        // different count.
        p.cards.Add(new Card(suit % 4 + 1, 5, true, 0));
        p.suitCardCalculator();
        Assert.Equal(2, p.getSuitCount(suit));
        // Reflection reads the public count field named in the row, so each suit code is tied to
        // its own field.
        Assert.Equal(2, (int)typeof(Player).GetField(count).GetValue(p));
        Assert.Equal(1, p.getSuitCount(suit % 4 + 1));
    }

    [Theory]
    [InlineData(6, 0, 5, 2, true)]      // lowest card above
    [InlineData(11, 1, 5, 4, true)]
    [InlineData(13, 0, 5, 0, false)]    // none above: lowest of the range
    [InlineData(5, 0, 2, 0, false)]     // cards past the range do not count
    [InlineData(1, 1, 3, 1, true)]
    public void Player_CheckLeastGreaterCard(int previous, int start, int end, int index, bool senior)
    {
        Host.Start(1, null);
        Player p = new Player("x", 1, 3);
        // The hand holds ranks 2, 5, 9, 11 and 13 at positions 0 to 4, with each card index set to
        // rank - 1.
        foreach (int n in new[] { 2, 5, 9, 11, 13 })
            p.cards.Add(new Card(1, n, true, n - 1));
        // isPlayerSenior starts as the opposite of the expected value, so the assertion proves the
        // method sets it. The return value is a position in the hand, and end is exclusive: with
        // previous 5 and range 0..2, only ranks 2 and 5 are searched, none is higher, and the
        // result is position 0 with senior false.
        p.isPlayerSenior = !senior;
        Assert.Equal(index, p.checkLeastGreaterCard(new Card(1, previous, true, previous - 1), start, end));
        Assert.Equal(senior, p.isPlayerSenior);
    }

    /// <summary>
    /// The human's (or partner's) playable cards at a turn: lead anything but trump until a trump
    /// is out (or only trumps are left); follow suit and beat the best card when able; void,
    /// trump (over-trump when able); else anything.
    /// </summary>
    static void CheckLegal(Player p)
    {
        // The partner's turns in pairs mode are checked against p3's two-row display, and all
        // other turns against the human's rows.
        List<Transform> row = p == CL.p3 ? Row(CL.player3Hand1, CL.player3Hand2) : Row(CL.player1Hand1, CL.player1Hand2);
        List<Card> hand = p.cards, table = GP.table_thrown_cards_list;
        int trump = CardsLogic.selectedRung;
        Assert.Equal(hand.Select(Name), row.Select(t => t.GetComponent<SpriteRenderer>().sprite.name));
        Func<Card, bool> legal;
        if (table.Count == 0)
        {
            // A trump counts as out once any sprite under Tabletop has the trump suit.
            bool out_ = GameObject.Find("Tabletop").transform.Cast<Transform>()
                .Any(t => Parse(t.GetComponent<SpriteRenderer>().sprite.name).suit == trump);
            legal = c => out_ || c.suit != trump || hand.All(h => h.suit == trump);
        }
        else
        {
            // The best card so far is found by folding the table with Beats, keeping the earlier
            // card unless a later one beats it.
            Card best = table.Aggregate((a, b) => Beats(b, a) ? b : a);
            // The suit to follow is the led suit if the hand holds it, otherwise trump if held; 0
            // means no suit is required and any card is legal.
            int suit = hand.Any(c => c.suit == table[0].suit) ? table[0].suit : hand.Any(c => c.suit == trump) ? trump : 0;
            // A higher card is forced only when the best card is in the suit to follow and the
            // hand holds one above it.
            bool over = best.suit == suit && hand.Any(c => c.suit == suit && c.index > best.index);
            legal = c => suit == 0 || c.suit == suit && (!over || c.index > best.index);
        }
        // The trump and table cards are prefixed to both sides, so a failing comparison shows the
        // position it failed in.
        string state = "trump " + trump + ", table " + string.Join(", ", table.Select(Name)) + ": ";
        Assert.Equal(state + string.Join(", ", hand.Select(c => Name(c) + (legal(c) ? "*" : ""))),
            state + string.Join(", ", row.Select(t => t.GetComponent<SpriteRenderer>().sprite.name + (t.GetComponent<MyPlayer>().enableCard ? "*" : ""))));
    }

    [Theory]
    [InlineData(1, 1, "click BidPass")]
    [InlineData(1, 13, "click Bid 5")]
    [InlineData(2, 5, "click Auction 5|click Auction 7|click Trump 2")]
    [InlineData(2, 6, "click AuctionPass")]
    [InlineData(3, 1, "click Pair 13|click Trump 4")]
    [InlineData(3, 1, "click PairPass")]
    [InlineData(3, 3, "click PairPass")]
    public void EveryTurn_OnlyLegalCardsArePlayable_TheBestCardTakesTheTrick(int mode, int seed, string bidding)
    {
        Host.Start(seed, null);
        Game(mode, "click Hands 1");
        Run(bidding.Split('|'));
        // The leader is read before play begins, because later tricks change BiggestGreater.
        int leader = CL.BiggestGreater;
        Play(CheckLegal);
        Run("wait 1.5");
        CheckTricks(leader);
    }

    [Fact]
    public void AHandOfOnlyTrumpsMayLead()
    {
        Host.Start(1, null);
        Game(1, "click Hands 1", "click Bid 13");
        List<Transform> row = Row(CL.player1Hand1, CL.player1Hand2);
        // The loop walks from the end so that RemoveAt keeps lower positions valid. Every card is
        // disabled first, and only suit 3 cards stay, which leaves three hearts.
        for (int i = 12; i >= 0; i--)
        {
            row[i].GetComponent<MyPlayer>().enableCard = false;
            if (CL.p1.cards[i].suit == 3)
                continue;
            row[i].SetParent(null);
            row[i].gameObject.SetActive(false);
            CL.p1.cards.RemoveAt(i);
        }
        // The flag is cleared before EnableCardforFirstTurn runs again, so it is recomputed from
        // the trump-only hand, which may now lead.
        GamePlay.rungOnHai = false;
        GP.EnableCardforFirstTurn();
        Assert.Equal(new[] { "Heart 8*", "Heart 9*", "Heart 10*" }, Cards(Host.Screen(), "hand"));
        Run("tap 1");
        Assert.Equal(2, CL.p1.cards.Count);
    }

    [Theory]
    // mode 1: bid met keeps the trick score; short: -10 x bid; bid 0: +50 without tricks, -50 with.
    [InlineData(1, new[] { 3, 5, 2, 0 }, new[] { 4, 1, 1, 7 }, new[] { 31, 10, 10, 7 }, new[] { 31, -50, -20, -50 })]
    [InlineData(1, new[] { 0, 1, 0, 4 }, new[] { 0, 1, 8, 4 }, new[] { 0, 10, 8, 40 }, new[] { 50, 10, -50, 40 })]
    [InlineData(1, new[] { 5, 0, 0, 3 }, new[] { 2, 0, 6, 1 }, new[] { 20, 0, 6, 10 }, new[] { -50, 50, -50, -30 })]
    // mode 2: tricks, or -bid when short; bid 0 without tricks: minus the lowest score.
    [InlineData(2, new[] { 7, 0, 0, 0 }, new[] { 8, 3, 2, 0 }, new[] { 8, 3, 2, 0 }, new[] { 8, 3, 2, 0 })]
    [InlineData(2, new[] { 0, 7, 0, 0 }, new[] { 3, 5, 3, 2 }, new[] { 3, 5, 3, 2 }, new[] { 3, -7, 3, 2 })]
    [InlineData(2, new[] { 7, 0, 0, 0 }, new[] { 5, 4, 4, 0 }, new[] { 5, 4, 4, 0 }, new[] { -7, 4, 4, 7 })]
    [InlineData(2, new[] { 0, 0, 6, 0 }, new[] { 3, 3, 5, 2 }, new[] { 3, 3, 5, 2 }, new[] { 3, 3, -6, 2 })]
    [InlineData(2, new[] { 0, 0, 0, 6 }, new[] { 4, 0, 4, 5 }, new[] { 4, 0, 4, 5 }, new[] { 4, 6, 4, -6 })]
    // mode 3: team scores; the bidding team's tricks or -bid, a team under 2 gets minus the highest bid.
    [InlineData(3, new[] { 9, 0, 0, 0 }, new[] { 10, 3, 10, 3 }, new[] { 10, 3, 10, 3 }, new[] { 10, 3, 10, 3 })]
    [InlineData(3, new[] { 9, 0, 0, 0 }, new[] { 6, 7, 6, 7 }, new[] { 6, 7, 6, 7 }, new[] { -9, 7, -9, 7 })]
    [InlineData(3, new[] { 0, 0, 0, 9 }, new[] { 5, 8, 5, 8 }, new[] { 5, 8, 5, 8 }, new[] { 5, -9, 5, -9 })]
    [InlineData(3, new[] { 9, 0, 0, 0 }, new[] { 12, 1, 12, 1 }, new[] { 12, 1, 12, 1 }, new[] { 12, -9, 12, -9 })]
    [InlineData(3, new[] { 0, 0, 9, 0 }, new[] { 9, 4, 9, 4 }, new[] { 9, 4, 9, 4 }, new[] { 9, 4, 9, 4 })]
    [InlineData(3, new[] { 0, 8, 0, 0 }, new[] { 6, 7, 6, 7 }, new[] { 6, 7, 6, 7 }, new[] { 6, -8, 6, -8 })]
    public void CalculateFinalScore_ByMode(int mode, int[] bids, int[] tricks, int[] scores, int[] expected)
    {
        Host.Start(1, null);
        Game(mode);
        SaveForNextHand.handsOfGames = 3;
        Player[] seats = { CL.p1, CL.p2, CL.p3, CL.p4 };
        CL.player1Bid = bids[0];
        CL.player2Bid = bids[1];
        CL.player3Bid = bids[2];
        CL.player4Bid = bids[3];
        for (int i = 0; i < 4; i++)
        {
            seats[i].tricks_won = tricks[i];
            // Example from mode 1: bid 3 with 4 tricks keeps 31, bid 5 with 1 trick gives -50, and
            // bid 0 with 7 tricks gives -50. In mode 2, seat 1 bid 7 and took 5, giving -7, and
            // seat 4 bid 0 with no tricks, giving minus that lowest score, 7. In mode 3, a team
            // that bid 9 and took 6 gets -9.
            seats[i].score = scores[i];
        }
        Call(GP, "CalculateFinalScore");
        Assert.Equal(expected, seats.Select(p => p.score));
        if (mode == 3)
            Assert.Equal(new[] { "Team 1:         " + expected[0], "Team 2:         " + expected[1] }, CL.scoresPair.Select(t => t.text.Trim()));
        else
            Assert.Equal(expected.Select(e => e.ToString()), CL.scores.Take(4).Select(t => t.text));
    }

    [Theory]
    [InlineData(0, 99, 0)]
    [InlineData(0, 100, 1)]
    [InlineData(1, 499, 1)]
    [InlineData(1, 500, 2)]
    [InlineData(2, 999, 2)]
    [InlineData(2, 1000, 3)]
    [InlineData(3, 1999, 3)]
    [InlineData(3, 2000, 4)]
    [InlineData(4, 3499, 4)]
    [InlineData(4, 3500, 5)]
    [InlineData(5, 6999, 5)]
    [InlineData(5, 7000, 6)]
    [InlineData(6, 6999, 6)]
    [InlineData(6, 7000, 7)]
    [InlineData(7, 11999, 7)]
    [InlineData(7, 12000, 8)]
    [InlineData(7, 17000, 9)]
    [InlineData(8, 12000, 8)]   // a level made at an earlier hand is not made again
    [InlineData(8, 17000, 9)]
    public void CheckForLevelCompletion_Thresholds(int reached, int coins, int expected)
    {
        Host.Start(1, null);
        Game(1);
        LevelGridScript.rechedLevelNumber = reached;
        PlayerPrefs.SetInt("Total_Coins", coins);
        GP.CheckForLevelCompletion();
        Assert.Equal(expected, LevelGridScript.rechedLevelNumber);
        // The Grid keeps 7 cells and gains one per level made past max(7, reached). For example,
        // reached 7 with 17000 coins makes level 9, giving 7 + 2 = 9 cells; reached 8 with 12000
        // coins makes nothing, leaving 7.
        Assert.Equal(7 + Math.Max(0, expected - Math.Max(7, reached)), GameObject.Find("Grid").transform.childCount);
        if (expected > reached)
            Assert.Equal("level " + expected, GP.LevelNumberText.text);
    }

    [Theory]
    [InlineData(5, 3, 2, 1, 1, 1)]
    [InlineData(2, 6, 1, 0, 2, 4)]
    [InlineData(1, 2, 7, 3, 3, 3)]
    [InlineData(1, 2, 3, 4, 4, 2)]
    [InlineData(5, 5, 0, 0, 4, 2)]   // strict comparisons: a tie at the top goes to seat 4's branch
    [InlineData(0, 4, 4, 1, 4, 2)]
    public void Mode1Bids_TheStrictlyHighestBidderLeads(int b1, int b2, int b3, int b4, int winner, int startPlayer)
    {
        Host.Start(1, null);
        Game(1, "click Hands 1");
        CL.player1Bid = b1;
        CL.player2Bid = b2;
        CL.player3Bid = b3;
        CL.player4Bid = b4;
        // Bids are compared strictly, so in the rows with tied top bids (5, 5 and 4, 4) seat 4
        // wins. The start player differs from the winner: for example, winner 4 gives startPlayer
        // 2 and winner 2 gives 4.
        Call(CL, "CalculateLargestBidderForNonAuction");
        Assert.Equal(winner, CL.BiggestGreater);
        Assert.Equal(startPlayer, CardsLogic.startPlayer);
    }

    [Fact]
    public void Mode1_NobodyBids_ThePlayerGetsFourAndLeads()
    {
        Host.Start(1, null);
        Game(1, "click Hands 1");
        // Computer seats bid on their cards of block 26-38; moved out of it they all pass.
        foreach (Player p in new[] { CL.p2, CL.p3, CL.p4 })
            foreach (Card c in p.cards.Where(c => c.index >= 26 && c.index <= 38))
                c.index -= 26;
        string[] hand = Cards(Run("click BidPass"), "hand");
        Assert.Equal(new[] { 4, 0, 0, 0 }, new[] { CL.player1Bid, CL.player2Bid, CL.player3Bid, CL.player4Bid });
        Assert.Equal(1, CL.BiggestGreater);
        // Seat 1 takes the bid of 4 and leads, and every card except a heart is playable.
        Assert.Equal(hand.Select(c => !c.StartsWith("Heart")), hand.Select(c => c.EndsWith("*")));
        Run("tap 1");
        Assert.Equal(12, CL.p1.cards.Count);
    }

    [Theory]
    [InlineData(2, "click AuctionPass", 4)]
    [InlineData(3, "click PairPass", 7)]
    public void Mode2And3_EverySeatPasses_ThePlayerTakesTheMinimumAndPicksTrump(int mode, string pass, int bid)
    {
        Host.Start(2, null);
        string s = Game(mode, "click Hands 1", pass);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { CL.player2Bid, CL.player3Bid, CL.player4Bid });
        Assert.Equal(1, CL.BiggestGreater);
        Assert.Contains("Trump 1, Trump 2, Trump 3, Trump 4", s);
        // The minimum taken when everyone passes is 4 in mode 2 and 7 in mode 3.
        Assert.Equal(bid, CL.player1Bid);
    }

    [Fact]
    public void Mode2_NoSeatPasses_TheHumanOutbidsAll_TheTrumpPanelOpens()
    {
        Host.Start(1, null);
        Game(2, "click Hands 1");
        Player[] bots = { CL.p4, CL.p3, CL.p2 };   // in bidding order; longest suits 6, 7, 8
        for (int b = 0; b < 3; b++)
            for (int j = 0; j < 13; j++)
                bots[b].cards[j].suit = j < 6 + b ? 1 : 2 + j % 3;
        Run("click Auction 5");
        Assert.Equal(new[] { 5, 8, 7, 6 }, new[] { CL.player1Bid, CL.player2Bid, CL.player3Bid, CL.player4Bid });
        string s = Run("click Auction 9");
        Assert.Equal(1, CL.BiggestGreater);
        Assert.Contains("Trump 1, Trump 2, Trump 3, Trump 4", s);
    }

    [Fact]
    public void RewardedVideo_PaysOnce_ACloseWithoutARewardPaysNothing()
    {
        Host.Start(1, null);
        Run("wait 3", "click WatchVideo");
        Assert.Equal(150, PlayerPrefs.GetInt("Total_Coins"));
        // Closing the video after its reward was paid must not pay again; the handler is called
        // directly with a null sender and empty arguments.
        Googlemobileadsmanager.Instance.HandleRewardBasedVideoClosed(null, EventArgs.Empty);
        Assert.Equal(150, PlayerPrefs.GetInt("Total_Coins"));
    }
}
