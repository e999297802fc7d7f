/*
 * Each Move call goes forward at speed units per second and counts lifeTime down by the frame
 * time.
 */
using UnityEngine;
public class PlaneItem : MonoBehaviour
{
    public float lifeTime = 5;
    public float speed = 100;
    // Use this for initialization
    void Start()
    {

    }

    public void Move()
    {
        lifeTime -= Time.deltaTime;
        transform.Translate(0,0, speed*Time.deltaTime);

    }
}
