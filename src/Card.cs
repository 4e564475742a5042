/*
 * Plain data holder for one card's suit, number, flag and index; the empty constructor leaves them
 * zero and false.
 */
using UnityEngine;

public class Card
{
    public int number;
    public int suit;
    public bool status;
    public int index;
    public Card()
    {

    } 
    /// <summary>
    /// The suit comes before the value here, which is the reverse of the field order above.
    /// </summary>
    public Card(int deckSuit, int deckValue,bool cardsStatus,int index1)
    {
        this.suit = deckSuit;
        this.number = deckValue;
        this.status = cardsStatus;
        this.index = index1;
    }
}
