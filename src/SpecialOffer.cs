/*
 * Starts a store purchase for key on click. On success it adds AddCoin to the user's money, turns
 * interstitial ads off when removeAd is set, and removes the offer.
 */
using UnityEngine;

public class SpecialOffer : ZallalinComponent
{
    public string key;
    public int AddCoin;
    public bool removeAd;
    public void ClickBuy()
    {

        ZallalinSDK.Instance().BillItem(this, key);
    
    }
    // Called when the purchase succeeds.
    public override void BuySucceeded()
    {
        Main.Sington().GetUserData().money += AddCoin;
        Debug.Log("BuyOK");
        if (removeAd)
        {
            ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        }
        Destroy(gameObject);
    }
}
