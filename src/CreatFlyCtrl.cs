/*
 * Spawns planes and bombs starting five seconds after start. Planes appear at random creation
 * points every 0.5 to 3 seconds until the list holds seven. Update calls each plane's Move and
 * sends it back to a random creation point with a fresh five-second life when its lifeTime runs
 * out. A bomb aimed at a random explosion point is made on its own timer.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreatFlyCtrl : MonoBehaviour
{
    public Transform[] creatPoints;
    public GameObject[] list;

    public Transform[] expoPoint;
    public GameObject expoEffect;
    public List<PlaneItem> planes;
    bool expo = true;
    void Start()
    {
        Invoke("CreatNew", 5);
        Invoke("CreatExpo", 5);

    }

    void CreatNew()
    {
        GameObject plane = Instantiate(list[Random.Range(0, list.Length)], creatPoints[Random.Range(0, creatPoints.Length)].position, Quaternion.identity) as GameObject;
        planes.Add(plane.GetComponent<PlaneItem>());
        if (planes.Count < 7)
        {
            Invoke("CreatNew", Random.Range(0.5f, 3));
        }

    }
    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < planes.Count; i++)
        {
            planes[i].Move();
            if (planes[i].lifeTime <= 0)
            {
                planes[i].transform.position = creatPoints[Random.Range(0, creatPoints.Length)].position;
                planes[i].lifeTime = 5;
            }
        }

    }
    private void CreatExpo()
    {
        GameObject bomb = new GameObject();
        bomb.name = "Bomb";
        bomb.AddComponent<Bomb>().target = expoPoint[Random.Range(0, expoPoint.Length)];
        bomb.GetComponent<Bomb>().expoEffect = expoEffect;
        // Integer Random.Range(5, 6) excludes 6, so the next bomb always comes after 5 seconds.
        Invoke("CreatExpo", Random.Range(5, 6));
    }
}
