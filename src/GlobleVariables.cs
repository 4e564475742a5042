/*
 * Keeps the player's coin total in PlayerPrefs and copies it into an optional UI Text whenever it
 * is read on enable or written. The first copy to wake becomes the static instance and persists
 * across scene loads, and later copies are destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobleVariables : MonoBehaviour
{
    static GlobleVariables globleVariables;

    public static GlobleVariables Instance
    {
        get
        {

            return globleVariables;




        }
    }


    public Text CoinText;
  

    private void OnEnable()
    {

        string coins = Coins.ToString();
        if (CoinText != null)
        {
            CoinText.text = coins;
        }
      

    }

    public int Coins
    {
        get
        {
     

            // On a fresh install the key is absent, so 100 is stored and returned; later reads
            // return whatever was saved last.
            if (!PlayerPrefs.HasKey("Total_Coins"))
            {
                PlayerPrefs.SetInt("Total_Coins", 100);
            }
            return PlayerPrefs.GetInt("Total_Coins");

        }
        set
        {
            Debug.Log("set coin value:" + value);
            PlayerPrefs.SetInt("Total_Coins", value);
            
            // CoinText is optional, so the saved total still changes with no label assigned.
            if (CoinText != null)
            {
                CoinText.text = string.Empty + value;
            }
            
            Debug.Log("Total coin ====:-" + PlayerPrefs.GetInt("Total_Coins").ToString());


            
            

        }
    }
    public GameObject InAppPanel;
    // Use this for initialization
    void Awake()
    {
       

        // Instance stays null until some copy has run Awake.
        if (globleVariables == null)
        {
            globleVariables = this;
        }
        else if (globleVariables != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(this.gameObject);

    }
}
