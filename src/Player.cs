using System.Collections.Generic;

/// <summary>
/// One seat at the table: its hand in deal order (grouped by suit code), the suit counts the
/// bidding and play rules read, and its trick state.
/// </summary>
public class Player
{
    public string name;
    public int playerId;
    public int partnerId;
    public List<Card> cards = new List<Card>();
    public bool isPlayerSenior;
    public int tricks_won;
    public int score;
    public int ClubCount;
    public int DiamondCount;
    public int SpadesCount;
    public int HeartCount;
    public int leastSuitNo;
    public int suitToClaculate;
    public int consecutive_sir;

    public Player(string name, int playerId, int partnerId)
    {
        this.name = name;
        this.playerId = playerId;
        this.partnerId = partnerId;
    }

    /// <summary>
    /// Adds each card to the count of its suit code 1 to 4, named as GamePlay names the codes (3
    /// Spades, 4 Heart); the deck deals Hearts as 3 and Spades as 4. The callers zero the counts.
    /// </summary>
    public void suitCardCalculator()
    {
        foreach (Card card in cards)
        {
            if (card.suit == 1)
                ClubCount++;
            else if (card.suit == 2)
                DiamondCount++;
            else if (card.suit == 3)
                SpadesCount++;
            else
                HeartCount++;
        }
    }

    public int getSuitCount(int suit)
    {
        if (suit == 1)
            return ClubCount;
        else if (suit == 2)
            return DiamondCount;
        else if (suit == 3)
            return SpadesCount;
        else
            return HeartCount;
    }

    /// <summary>
    /// Returns the lowest card of [start, end) above previous, and the seat then holds the trick.
    /// When none is above, the lowest card of the range is returned and the seat does not hold it.
    /// </summary>
    public int checkLeastGreaterCard(Card previous, int start, int end)
    {
        for (int i = start; i < end; i++)
        {
            if (cards[i].number > previous.number)
            {
                isPlayerSenior = true;
                return i;
            }
        }
        isPlayerSenior = false;
        return start;
    }

    /// <summary>
    /// The human's side of the same rule: the cards of [start, end) above previous become playable,
    /// or the whole range when none is above.
    /// </summary>
    public void checkLeastGreaterCardDisabler(Card previous, int start, int end)
    {
        int first = start;
        while (first < end && cards[first].number <= previous.number)
        {
            first++;
        }
        if (first == end)
        {
            first = start;
        }
        GamePlay.gameplayinstance.enableRung(this, first, end);
    }

    public bool checkRungSuit(int suit)
    {
        return suit == CardsLogic.selectedRung;
    }
}
