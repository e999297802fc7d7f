/*
 * Tests ParkArea's parking timer on a shared setup. A car body carries a ParkCube collider, the
 * area has four side triggers and a centre trigger, and the ParkInfo bar object is registered as a
 * resource. Trigger events are sent by hand, and the engine is run to check the bar, the reset
 * rules and what is sent once parking succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>ParkArea with its ParkTriger sides and centre, and the ParkInfo bar.</summary>
public class ParkTests : SceneTest
{
    readonly ParkArea area;
    readonly Rigidbody car;
    readonly Collider cube;

    // Field initializers would run before the base constructor resets the engine.
    public ParkTests()
    {
        (area, car, cube) = (Add<ParkArea>(), Add<Rigidbody>("Car"), Add<Collider>("ParkCube"));
        // Registered as a resource under this name, this object is cloned as the area's bar.
        GameObject info = new("ParkInfo");
        Image bar = Add<Image>("Bar");
        bar.transform.parent = info.transform;
        info.AddComponent<ParkInfo>().bar = bar;
        Engine.AddResource("ParkInfo", info);
        area.center = Add<ParkTriger>();
        area.Sides = [Add<ParkTriger>(), Add<ParkTriger>(), Add<ParkTriger>(), Add<ParkTriger>()];
        // The cube is a child of the car, so the car's speed can count while only the cube enters
        // the triggers.
        cube.transform.parent = car.transform;
    }

    [Fact]
    public void ParkArea()
    {
        Listener listener = Listener.Of("ParkComplete");
        Listener receiver = area.gameObject.AddComponent<Listener>();
        // A second cube leaving keeps the one still inside as the target.
        Collider second = Add<Collider>("ParkCube");
        Enter(area.center, second);
        Enter(area.center, cube);
        Exit(area.center, second);
        Engine.Run(1);
        Assert.Equal("ParkInfo(Clone)", area.bar.gameObject.name);
        // One second into a two-second timer, the bar is about half full.
        Assert.InRange(area.bar.bar.fillAmount, 0.45f, 0.5f);
        Engine.Run(1.1f);
        Assert.False(area.bar);
        Assert.Same(cube.gameObject, receiver.parked);
        Engine.Run(1);
        Assert.Same(area, Assert.Single(listener.notes).sender);
    }

    [Fact]
    public void ParkAreaResetsOnSideOrMotionAndDropsBarOnLeaving()
    {
        Enter(area.center, cube);
        Engine.Run(1);
        Enter(area.Sides[3], cube);
        Engine.Run(3);
        // While the car touches a side, the timer stays at 0.
        Assert.Equal(0, area.time);
        Exit(area.Sides[3], cube);
        Engine.Run(1);
        // A horizontal speed of 0.2 is already enough to reset the timer.
        car.velocity = new Vector3(0.2f, 0, 0);
        Engine.Step();
        Assert.Equal(0, area.time);
        // Only horizontal speed counts.
        car.velocity = new Vector3(0, 5, 0);
        Engine.Run(1);
        Assert.InRange(area.time, 0.9f, 1.1f);
        Exit(area.center, cube);
        Engine.Step();
        Assert.False(area.bar);
        Assert.False(area.succeed);
    }
}
