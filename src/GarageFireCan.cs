/*
 * Registers for PlayFire at start, and each notification plays every particle system in list along
 * with the Fireball sound.
 */
using UnityEngine;
public class GarageFireCan : MonoBehaviour
{
    public ParticleSystem[] list;
    
    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "PlayFire");
    }
    void PlayFire(NotificationCenter.Notification note)
    {
        for (int i = 0; i < list.Length; i++)
        {
            list[i].Play();
        }
        DarkTonic.MasterAudio.MasterAudio.PlaySound("Fireball");
    }
}
