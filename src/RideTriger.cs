/*
 * Lets the car be boarded or left by key. V fades and calls DoRide, and C fades and calls
 * DoUnRide, each playing the Ride sound. These enable or disable the car's VehicleController and
 * post RideCar or UnRideCar with this trigger in the data table.
 */
using UnityEngine;
using System.Collections;
using DarkTonic.MasterAudio;

public class RideTriger : MonoBehaviour
{
	public GameObject car;
	public bool havePeople;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (Input.GetKeyDown(KeyCode.V))
        {
            // FadeEffect is given this object and the method name, and the ride itself happens in
            // DoRide.
            FadeEffect.DoFade(1, gameObject, "DoRide", 0);
            MasterAudio.PlaySound("Ride");
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            FadeEffect.DoFade(1, gameObject, "DoUnRide", 0);
            MasterAudio.PlaySound("Ride");
        }
	
	}
    void DoUnRide()
    {
        
        // Observers find the trigger under the "RideCar" key in both the RideCar and UnRideCar
        // notifications.
        Hashtable data = new Hashtable();
        data.Add("RideCar", this);
        if (car.GetComponent<VehicleController>())
        {
            car.GetComponent<VehicleController>().isCanUse = false;
        }
        NotificationCenter.DefaultCenter.PostNotification(this, "UnRideCar", data);

    }
    void DoRide()
    {
        car.GetComponent<VehicleController>().isCanUse = true;
        Hashtable data = new Hashtable();
        data.Add("RideCar", this);
        NotificationCenter.DefaultCenter.PostNotification(this, "RideCar", data);

    }
    void OnTriggerEnter(Collider other)
    {
        havePeople = true;
    }
    void OnTriggerExit(Collider other)
    {
        havePeople = false;
    }
}
