/*
 * Decides when a car is parked. The center trigger must hold the car's ParkCube, none of the four
 * sides may, and its flat speed must stay under 0.1 for completeTime seconds. Meanwhile a bar
 * loaded from Resources shows progress. On success the bar is removed, ParkOK is sent and the
 * notification is posted.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class ParkArea : MonoBehaviour
{
	public ParkTriger[] Sides; 
	public ParkTriger center;
	public float angle;
	public float time;
	public float progress;// 0.0 to 1.0
	public bool succeed;
	private float targetSpeed;
	public ParkInfo bar;
	public float completeTime=2;
	public string ParkCompleteSendMessge="ParkComplete";
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(succeed)
		{
			return;
		}
		if(center.hitCount>0&&!succeed)
		{
			Vector3 velocity = center.target.parent.GetComponent<Rigidbody>().velocity;
			// Only horizontal speed counts toward the stillness test.
			velocity.y=0;
			targetSpeed = velocity.magnitude;
			if(Sides[0].hitCount==0&&Sides[1].hitCount==0&&Sides[2].hitCount==0&&Sides[3].hitCount==0&&center.hitCount>0&&targetSpeed<0.1f)
			{
				if(!bar)
				{
					bar = (Instantiate(Resources.Load("ParkInfo"))as GameObject).GetComponent<ParkInfo>();
				}
				
				time+=Time.deltaTime;
				if(time>=completeTime)
				{
					time=completeTime;
					succeed =true;
					if(bar)
					{
						Destroy(bar.gameObject);
					}
					gameObject.SendMessage("ParkOK",center.target.gameObject,SendMessageOptions.DontRequireReceiver);
					NotificationCenter.DefaultCenter.PostNotification(this,ParkCompleteSendMessge);
				}
				bar.SetBar(progress);
			}
			else
			{
				// Any broken condition resets the timer, so the conditions must hold without a
				// break for the full completeTime.
				time =0;
			}
			progress=time/completeTime;
		}
		else
		{
			if(bar)
			{
				Destroy(bar.gameObject);
			}
		}
		
	}
}
