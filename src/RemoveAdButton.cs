/*
 * Greys the button out at start when the interstitial flag is off, and on release, only while it
 * is on, resets the time scale and opens the Shop scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;



public class RemoveAdButton : MonoBehaviour,IPointerUpHandler
{
    // Use this for initialization
    void Start()
    {
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            GetComponent<Image>().color = Color.gray;
        }

    }


    public void OnPointerUp(PointerEventData eventData)
    {

        if (ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            TimeManager.scale = 1;
            ChangeScene.StartChange("Shop", 2);
            

        }

    }
}
