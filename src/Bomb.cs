/*
 * After a random 1 to 1.5 seconds it stops its "dropbomb" sound group, spawns the explosion effect
 * at the target's position, plays "Expo" here and destroys itself.
 */
using UnityEngine;
using System;
public class Bomb : MonoBehaviour
{
    public Transform target;
    public GameObject expoEffect;
    // Use this for initialization
    void Start()
    {
        Invoke("Expo", UnityEngine.Random.Range(1f, 1.5f));
    }

    void Expo()
    {
        DarkTonic.MasterAudio.MasterAudio.StopSoundGroupOfTransform(transform, "dropbomb");
        GameObject obj = GameObject.Instantiate<GameObject>(expoEffect);
        obj.transform.position = target.position;
        DarkTonic.MasterAudio.MasterAudio.PlaySound3DAndForget("Expo", transform);
        Destroy(gameObject);
    }
}
