using UnityEngine;
/// <summary>
/// Counts how many objects named "ParkCube" are inside this trigger and remembers the last one that
/// entered.
/// </summary>
public class ParkTriger : MonoBehaviour
{
   
	public int hitCount;
	public Transform target;
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="ParkCube")
		{
			hitCount++;
			target = other.transform;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name=="ParkCube")
		{
			hitCount--;
			// target is cleared only when no ParkCube is left inside.
			if(hitCount==0)
			{
				target = null;
			}
		}
	}
}
