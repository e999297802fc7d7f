// The start: does what Unity would do for one small level. It builds the car, a star, a parking
// area and an end, then drives through them with trigger events and frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.LoadScene("Level1");
new GameObject("Observer").AddComponent<Observer>();

GameObject car = new GameObject("Car") { tag = "Player" };
Collider body = car.AddComponent<Collider>();
car.AddComponent<Rigidbody>();
GameObject cube = new GameObject("ParkCube");
Collider parkCube = cube.AddComponent<Collider>();
cube.transform.parent = car.transform;

GameObject star = new GameObject("Star");
star.AddComponent<EatStar>();

// The ParkInfo prefab: a bar image under the info object.
GameObject info = new GameObject("ParkInfo");
GameObject barImage = new GameObject("Bar");
barImage.transform.parent = info.transform;
info.AddComponent<ParkInfo>().bar = barImage.AddComponent<Image>();
Engine.AddResource("ParkInfo", info);

ParkArea area = new GameObject("ParkArea").AddComponent<ParkArea>();
area.center = new GameObject("Center").AddComponent<ParkTriger>();
area.Sides = new ParkTriger[4];
for (int i = 0; i < 4; i++)
{
    area.Sides[i] = new GameObject("Side" + i).AddComponent<ParkTriger>();
}

GameObject end = new GameObject("End");
end.AddComponent<EndTriger>();

Engine.Step();
star.SendMessage("OnTriggerEnter", body);
Engine.Step();

// Into the parking place over one side, then standing still inside it.
area.Sides[0].gameObject.SendMessage("OnTriggerEnter", parkCube);
area.center.gameObject.SendMessage("OnTriggerEnter", parkCube);
Engine.Run(0.5f);
area.Sides[0].gameObject.SendMessage("OnTriggerExit", parkCube);
for (int i = 0; i < 6 && !area.succeed; i++)
{
    Engine.Run(0.4f);
    if (area.bar)
    {
        Console.WriteLine("Parking: " + Math.Round(area.bar.bar.fillAmount * 100) + "%");
    }
}
Engine.Step();

end.SendMessage("OnTriggerEnter", body);
Engine.Step();

/// <summary>Prints the notifications as they come.</summary>
class Observer : MonoBehaviour
{
    void Awake()
    {
        foreach (string name in new[] { "EatStar", "ParkComplete", "MissionComplete" })
        {
            NotificationCenter.DefaultCenter.AddObserver(this, name);
        }
    }
    void EatStar(NotificationCenter.Notification note) => Console.WriteLine(note.name);
    void ParkComplete(NotificationCenter.Notification note) => Console.WriteLine(note.name);
    void MissionComplete(NotificationCenter.Notification note) => Console.WriteLine(note.name);
}
