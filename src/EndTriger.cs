/*
 * Posts MissionComplete whenever an object tagged Player enters the trigger.
 */
using UnityEngine;

public class EndTriger : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
        }
    }
}
