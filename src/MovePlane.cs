/*
 * A platform that carries the player. Entering the trigger stores the player and starts the
 * platform looping along points one second later. Update moves it and measures its velocity from
 * the change in position. FixedUpdate moves the player's root by that velocity so the player rides
 * along until leaving the trigger.
 */
using UnityEngine;
public class MovePlane : MonoBehaviour
{
    public GameObject target;
    public Transform[] points;
    public float speed;
    public int nowIndex;
    public Vector3 moveVecSpeed;
    public bool move;
    Vector3 oldPosition;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame

    void Update()
    {
        if (move)
        {
            transform.position = Vector3.MoveTowards(transform.position, points[nowIndex].position, speed * Time.deltaTime);
            // Within 0.1 units the point counts as reached, and the index advances, wrapping to 0
            // after the last point.
            if (Vector3.Distance(transform.position,points[nowIndex].position)<0.1f)
            {
                nowIndex++;
                if (nowIndex >= points.Length)
                {
                    nowIndex = 0;
                }
            }
        }
        // While the platform stands still this is zero, so FixedUpdate does not push the rider.
        moveVecSpeed = (transform.position - oldPosition) / Time.deltaTime;
        oldPosition = transform.position;
    }
    void FixedUpdate()
    {
        if (target != null)
        {
            target.transform.root.Translate(moveVecSpeed * Time.deltaTime);
        }

    }
    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        if (points.Length > 0)
        {
            for (int i = 0; i < points.Length; i++)
            {
                // The last index is skipped, so only the segments between points are drawn and the
                // loop back to point 0 is not.
                if (i != points.Length-1)
                {
                    Gizmos.DrawLine(points[i].position, points[i + 1].position);
                }
                
            }
        }

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            target = other.gameObject;
            Invoke("SetMove", 1.0f);
            
        }
    }

    void SetMove()
    {
        move = true;

    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player" && target!=null && target == other.gameObject)
        {
            target = null;

        }
    }
}
