using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A card of the human's rows ("MyHand 1/2") or of the partner's rows ("P3Hand 1/2"), played by a
/// tap when it is playable and it is that seat's turn.
/// </summary>
public class MyPlayer : MonoBehaviour
{
    public bool enableCard;
    public int currentIndex;

    public void OnPointerClick()
    {
        if (!enableCard || !GamePlay.gameStart || !CardsLogic.tempBool)
            return;
        CardsLogic cardsLogic = CardsLogic.cardlogic;
        GamePlay gamePlay = GamePlay.gameplayinstance;
        bool partnerRow = transform.parent.name.StartsWith("P3Hand");
        Player seat;
        GameObject row1, row2;
        Vector2 place;
        if (partnerRow)
        {
            if (CardsLogic.startPlayer != 3 || !CardsLogic.isCards3ShouldOn)
                return;
            CardsLogic.isCards3ShouldOn = false;
            seat = cardsLogic.p3;
            row1 = cardsLogic.player3Hand1;
            row2 = cardsLogic.player3Hand2;
            place = new Vector2(0.8938737f, 5.65f);
        }
        else
        {
            if (CardsLogic.startPlayer != 1 || !CardsLogic.isCardsShouldOn)
                return;
            CardsLogic.isCardsShouldOn = false;
            seat = cardsLogic.p1;
            row1 = cardsLogic.player1Hand1;
            row2 = cardsLogic.player1Hand2;
            place = new Vector2(0.8938737f, -0.1f);
        }

        Card card = seat.cards[currentIndex];
        List<Card> table = gamePlay.table_thrown_cards_list;
        // The card takes the trick when it opens it or beats the winning card: a higher index in
        // the same suit, or a rung on another suit.
        Card winning = table.Count > 0 ? table[0] : null;
        for (int i = 1; i < table.Count; i++)
        {
            if (Beats(table[i], winning))
                winning = table[i];
        }
        seat.isPlayerSenior = winning == null || Beats(card, winning);
        if (seat.isPlayerSenior)
        {
            foreach (Player other in new[] { cardsLogic.p1, cardsLogic.p2, cardsLogic.p3, cardsLogic.p4 })
            {
                if (other != seat)
                    other.isPlayerSenior = false;
            }
        }
        if (card.suit == CardsLogic.selectedRung)
            GamePlay.rungOnHai = true;
        table.Add(new Card(card.suit, card.number, true, card.index));
        seat.cards.RemoveAt(currentIndex);

        transform.SetParent(GameObject.Find("Tabletop").transform);
        gamePlay.myTurnTempForLayerSetting = gamePlay.myTurn + 1;
        gamePlay.SetLayerofCard();
        foreach (GameObject row in new[] { row1, row2 })
        {
            foreach (Transform child in row.transform)
                child.GetComponent<MyPlayer>().enableCard = false;
        }
        enableCard = false;
        cardsLogic.SetCardsPosition(row1);
        cardsLogic.SetCardsPosition(row2);

        transform.localScale = new Vector3(1.0f, 0.9f, 0);
        transform.eulerAngles = new Vector3(0, 0, 0);
        transform.DOLocalMove(place, CardsLogic.Throw_cardAnimation);
        // The Animator's CardThrown behaviour calls GamePlay.SetCardAtPosition when the throw ends,
        // which passes the turn on.
        GetComponent<Animator>().enabled = true;
    }

    static bool Beats(Card card, Card winning)
    {
        if (card.suit == winning.suit)
            return card.index > winning.index;
        return card.suit == CardsLogic.selectedRung;
    }
}
