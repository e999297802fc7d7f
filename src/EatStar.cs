/*
 * A spinning star pickup that, when the player touches it, destroys itself, posts an EatStar
 * notification and plays its sound.
 */
using UnityEngine;
public class EatStar : MonoBehaviour
{
    public  bool hasEat;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame

    void Update()
    {
        transform.Rotate(0, 300 * Time.deltaTime, 0);
    }
    void OnTriggerEnter(Collider other)
    {
        // Destroy takes effect later, so this flag stops a second touch in the meantime from
        // counting the star again.
        if (hasEat)
        {
            return;
        }
        if (other.gameObject.tag == "Player")
        {
            hasEat = true;
            Destroy(gameObject);
            NotificationCenter.DefaultCenter.PostNotification(this,"EatStar");
           
        
            DarkTonic.MasterAudio.MasterAudio.PlaySound("EatStar");
        }
    }
}
