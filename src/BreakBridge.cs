/*
 * Shakes the bridge pieces when the player first enters the trigger, then breakTime seconds later
 * releases them to physics with a random spin and deactivates the bridge three seconds after that.
 */
using UnityEngine;
using System;
using DarkTonic.MasterAudio;
using DG.Tweening;
public class BreakBridge : MonoBehaviour
{
    bool hasTouched;
    public Transform[] bodys;
    public float breakTime = 2;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // The root's tag is checked so any child collider of the player counts, and hasTouched
        // keeps the sequence from starting twice.
        if (other.transform.root.gameObject.tag == "Player" && !hasTouched)
        {
            for (int i = 0; i < bodys.Length; i++)
            {
                bodys[i].DOShakePosition(100, 0.1f, 3,90, false);
            }
            hasTouched = true;
            Invoke("Breaked", breakTime);
            MasterAudio.PlaySound("RockStartBreak");
           

        }

    }
    void Breaked()
    {
        GetComponent<Collider>().isTrigger = true;
        MasterAudio.PlaySound("RockBreaked");
        for (int i = 0; i < bodys.Length; i++)
        {
            // The shake tween is stopped first so it no longer moves a piece once physics takes
            // over.
            bodys[i].DOKill();
            bodys[i].gameObject.GetComponent<Rigidbody>().isKinematic = false;

            bodys[i].GetComponent<Rigidbody>().drag = 0.6f;
            bodys[i].GetComponent<Rigidbody>().AddTorque(new Vector3(UnityEngine.Random.Range(30, 50), UnityEngine.Random.Range(30, 50), UnityEngine.Random.Range(30, 50)), ForceMode.Impulse);
        }
        Invoke("Deactivate", 3);

    }
    void Deactivate()
    {
        gameObject.SetActive(false);
    }
}
