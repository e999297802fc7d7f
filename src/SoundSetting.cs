/*
 * Binds the music and sound toggles to the stored audio volumes. Start turns a toggle off when its
 * volume is 0, and OnSound and OnMusic store 1 when on and 0 when off.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
public class SoundSetting : MonoBehaviour
{

    public Toggle music;
    public Toggle sound;
    // Use this for initialization
    void Start()
    {
        
       
            // Toggles are only switched off here and never on, so their scene state stands
            // whenever the volume is not 0.
            if (PersistentAudioSettings.MixerVolume == 0)
            {
                sound.isOn = false;
            }
            if (PersistentAudioSettings.MusicVolume ==0)
            {
                music.isOn = false;
            }
       
        


    }

    public void OnSound(bool ison)
    {
        if (ison)
        {
            PersistentAudioSettings.MixerVolume = 1;
        }
        else
        {
            PersistentAudioSettings.MixerVolume = 0;
        }
    }
    public void OnMusic(bool ison)
    {
        if (ison)
        {
            PersistentAudioSettings.MusicVolume = 1;
        }else
        {
          PersistentAudioSettings.MusicVolume = 0;  
        }
    }
}
