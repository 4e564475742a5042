using System.Collections;
using UnityEngine;

/// <summary>
/// The deal: shows the human's cards one by one, then fans the two rows.
/// </summary>
public class PlayerAnimations : MonoBehaviour
{
    public static PlayerAnimations playeranimation;
    public static int FirstTurnPlayer;

    void Awake()
    {
        playeranimation = this;
    }

    /// <summary>
    /// Ends within firstDelay + 13 × perCardDelay, the time CardsLogic waits for it.
    /// </summary>
    public IEnumerator playanimation(float firstDelay, float perCardDelay)
    {
        CardsLogic logic = CardsLogic.cardlogic;
        GameObject[] rows = { logic.player1Hand1, logic.player1Hand2 };
        foreach (GameObject row in rows)
        {
            foreach (Transform card in row.transform)
            {
                card.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        yield return new WaitForSeconds(firstDelay);
        bool first = true;
        foreach (GameObject row in rows)
        {
            foreach (Transform card in row.transform)
            {
                if (!first)
                {
                    yield return new WaitForSeconds(perCardDelay);
                }
                first = false;
                card.GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        logic.SetCardsPosition(logic.player1Hand1);
        logic.SetCardsPosition(logic.player1Hand2);
    }
}
