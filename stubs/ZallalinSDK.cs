// Stand-in for the game's ad and billing SDK: there is no store and no ad network here. A purchase is
// logged and never paid, so BuySucceeded is never called by the SDK; a paying store would call it.
using UnityEngine;

public class ZallalinSDK
{
    static readonly ZallalinSDK instance = new ZallalinSDK();

    /// <summary>Interstitial ads are on until CloseAdMobeInterstitialAllTheTime turns them off.</summary>
    public bool isAdmobInterstitialOpen = true;

    public static ZallalinSDK Instance() => instance;

    public void CloseAdMobeInterstitialAllTheTime() => isAdmobInterstitialOpen = false;

    public void BillItem(ZallalinComponent component, string key) => Debug.Log("BillItem " + key + ": no store, not paid");
}

public class ZallalinComponent : MonoBehaviour
{
    public virtual void BuySucceeded() { }
}
