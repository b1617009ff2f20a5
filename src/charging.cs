/*
 * Stays alive across scene loads and, on Android, starts a payment helper, registers this object's
 * name to receive its results and shows a game-start interstitial ad. handleResult splits the
 * result string at commas and, only when the first field is "1", credits gold in PlayerPrefs
 * according to the product code in the second field.
 */
using UnityEngine;

public class charging : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    void Awake()
    {
        // Keeping this object across scene loads keeps the object whose name is registered below
        // present in later scenes.
        DontDestroyOnLoad(gameObject);
        if (Application.platform == RuntimePlatform.Android)
        {
            PaymentSDK.getInstance.initPaymentSDK();
            PaymentSDK.getInstance.setHandleName(gameObject.name);
            Adunion4Unity.Instance.showInterstitialAd("gamestart");
        }
    }

    public void handleResult(string result)
    {
        // For example, "1,3" adds 4000 gold. Codes 1, 2, 3 and 4 add 1000, 2000, 4000 and 10000,
        // code 6 adds 500 and sets gunlock2 to 1, and code 5 or any other code changes nothing.
        string[] results = result.Split(new char[] { ',' });
        if (results[0] == "1")
        {
            if (results[1] == "1")
            {
                int gold = PlayerPrefs.GetInt("gold");
                gold += 1000;
                PlayerPrefs.SetInt("gold", gold);
            }
            if (results[1] == "2")
            {
                int gold = PlayerPrefs.GetInt("gold");
                gold += 2000;
                PlayerPrefs.SetInt("gold", gold);
            }
            if (results[1] == "3")
            {
                int gold = PlayerPrefs.GetInt("gold");
                gold += 4000;
                PlayerPrefs.SetInt("gold", gold);
            }
            if (results[1] == "4")
            {
                int gold = PlayerPrefs.GetInt("gold");
                gold += 10000;
                PlayerPrefs.SetInt("gold", gold);
            }
            if (results[1] == "5")
            {
            }
            if (results[1] == "6")
            {
                int gold = PlayerPrefs.GetInt("gold");
                gold += 500;
                PlayerPrefs.SetInt("gold", gold);
                PlayerPrefs.SetInt("gunlock2", 1);

            }
        }
    }
}
