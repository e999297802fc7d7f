/*
 * Puts the wheel texture of the game data entry named CarName on the wheel material on Awake, and
 * again on each FreashPartyBusSurface notification.
 */
using UnityEngine;
using GameDataEditor;
public class PartyBus : MonoBehaviour
{
    public Material body;
    public Material wheel;
    public string CarName = "car1";
    void Awake()
    {
      
        this.FreashPartyBusSurface();
        // Registering after the first refresh means later notifications reapply the texture from
        // the current data.
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface");
    }
    
    public void FreashPartyBusSurface()
    {
        GDECarData carData;
        // If no entry exists for CarName, carData stays null and nothing is changed.
        Main.Sington().GetGameDate().TryGetCustom(CarName, out carData);
        
        if (carData != null)
        {
            // The path is CarTex/ followed by the current wheel's resouce value.
            Texture texture = Resources.Load("CarTex/" + carData.nowwheel.resouce) as Texture;
            wheel.SetTexture("_MainTex", texture);
         int index=0;
          for(int i=0;i<carData.borad_list.Count;i++)
          {
              if (carData.borad_list[i].isunlcok)
              {
                  index++;
              }
          }
        }

    }
}
