using UnityEngine;
using GameDataEditor;
/// <summary>
/// Applies the saved wheel texture of the car named CarName to the shared wheel material, and runs
/// again on the "FreashPartyBusSurface" notification.
/// </summary>
public class PartyBus : MonoBehaviour
{
    public Material body;
    public Material wheel;
    public string CarName = "car1";
    void Awake()
    {
      
        this.FreashPartyBusSurface();
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface");
    }
    
    public void FreashPartyBusSurface()
    {
        GDECarData temp;
        string key = CarName;
        // If no entry exists for the key, temp stays null and nothing is changed.
        Main.Sington().GetGameDate().TryGetCustom(key, out temp);
        
        if (temp != null)
        {
            Texture tt = Resources.Load("CarTex/" + temp.nowwheel.resouce) as Texture;
            // wheel is a shared material asset, so every renderer using it changes too.
            wheel.SetTexture("_MainTex", tt);
         // index counts the unlocked boards.
         int index=0;
          for(int i=0;i<temp.borad_list.Count;i++)
          {
              if (temp.borad_list[i].isunlcok)
              {
                  index++;
              }
          }
        }

    }
}
