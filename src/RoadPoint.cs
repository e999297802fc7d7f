/*
 * Destroys itself at start. Before that, a point with no next that overlaps another RoadPoint
 * takes over that point's next and destroys it, merging the two points.
 */
using UnityEngine;
public class RoadPoint : MonoBehaviour
{
    public RoadPoint next;
	// Use this for initialization
	void Start ()
	{
        Destroy(this.gameObject);
    }
    void LoadCar()
    {
        
    }

	// Update is called once per frame
	void Update ()
	{
	
	}
    void OnDrawGizmos()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (next == null)
        {
            if (other.GetComponent<RoadPoint>())
            {
                next = other.GetComponent<RoadPoint>().next;
                Destroy(other.gameObject);
            }
        }
        
    }
}
