/*
 * A crate named "good" for GoodTriger's count. On its first collision with the player it plays a
 * crash sound and is destroyed five seconds later, and if addForce is set it is launched upward
 * with a large random spin.
 */
using UnityEngine;
using System;
public class HitedBox : MonoBehaviour
{
    bool hasDestroy;
    public bool addForce;

    void Start()
    {
        gameObject.name = "good";
        GetComponent<Rigidbody>().Sleep();
    }

	// Update is called once per frame
	void Update ()
	{
	
	}
    void OnCollisionEnter(Collision collision)
    {
        if (hasDestroy)
        {
            return;
        }
        if (collision.gameObject.tag == "Player")
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound("Crash");
            Destroy(gameObject, 5);
            hasDestroy = true;
            if (addForce)
            {
                // Random.Range(0, 0) returns 0, so the impulse is purely vertical, from 1000 to
                // 1500.
                GetComponent<Rigidbody>().AddForce(new Vector3(UnityEngine.Random.Range(0, 0), UnityEngine.Random.Range(1000, 1500), UnityEngine.Random.Range(0, 0)), ForceMode.Impulse);
                // The angular velocity limit is raised so the large torque can show as fast
                // spinning.
                GetComponent<Rigidbody>().maxAngularVelocity = 100f;
                GetComponent<Rigidbody>().drag = 0.6f;
                GetComponent<Rigidbody>().AddTorque(new Vector3(UnityEngine.Random.Range(2500, 5000), UnityEngine.Random.Range(2500, 5000), UnityEngine.Random.Range(2500, 5000)), ForceMode.Impulse);
            }
        }
    }
}
