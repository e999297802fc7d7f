/*
 * Exercises scripts that react to trigger and collision messages sent by hand. Most tests first
 * send an untagged collider, then the Player car, often twice, to check that a second touch does
 * not repeat the effect. Results are read from the objects' state, from notifications through
 * Listener and from sounds through Played.
 */
using UnityEngine;
using Xunit;

/// <summary>Scripts driven by trigger and collision events, and the notifications they post.</summary>
public class TriggerTests : SceneTest
{
    [Fact]
    public void EatStar()
    {
        Listener listener = Listener.Of("EatStar");
        EatStar star = Add<EatStar>();
        Engine.Step();
        // One step turns the star by about 6 degrees about y.
        Assert.Equal(6, star.transform.localEulerAngles.y, 2);
        Enter(star, Other());
        Assert.Empty(listener.notes);
        // The second Player touch before the step still gives one note and one sound, so a star
        // pays out once.
        Enter(star, Player());
        Enter(star, Player());
        Engine.Step();
        Assert.False(star);
        Assert.Single(listener.notes);
        Assert.Equal(1, Played("EatStar"));
    }

    [Fact]
    public void EndTriger()
    {
        Listener listener = Listener.Of("MissionComplete");
        EndTriger end = Add<EndTriger>();
        Enter(end, Other());
        Enter(end, Player());
        // Only the player's touch posts MissionComplete, with the trigger itself as sender.
        Assert.Same(end, Assert.Single(listener.notes).sender);
    }

    [Fact]
    public void FireTriger()
    {
        FireTriger fire = Add<FireTriger>();
        fire.par = Add<ParticleSystem>();
        Enter(fire, Other());
        // An untagged collider does not light the fire.
        Assert.False(fire.par.isPlaying);
        Enter(fire, Player());
        // With playSound off for the second touch, Fireball has played just once, while the
        // particles play.
        fire.playSound = false;
        Enter(fire, Player());
        Assert.True(fire.par.isPlaying);
        Assert.Equal(1, Played("Fireball"));
    }

    [Fact]
    public void GarageFireCan()
    {
        GarageFireCan can = Add<GarageFireCan>();
        can.list = [Add<ParticleSystem>(), Add<ParticleSystem>()];
        Engine.Step();
        // PlayFire starts every listed particle system but only one Fireball sound.
        NotificationCenter.DefaultCenter.PostNotification(can, "PlayFire");
        Assert.All(can.list, p => Assert.True(p.isPlaying));
        Assert.Equal(1, Played("Fireball"));
    }

    [Fact]
    public void NotificationCenterSkipsDestroyedObserver()
    {
        Listener gone = Listener.Of("GoodChange");
        Listener live = Listener.Of("GoodChange");
        // Posting after the destroyed listener is removed still reaches the live listener exactly
        // once.
        Object.Destroy(gone.gameObject);
        Engine.Step();
        NotificationCenter.DefaultCenter.PostNotification(live, "GoodChange");
        Assert.Single(live.notes);
    }

    [Fact]
    public void GoodTriger()
    {
        Listener listener = Listener.Of("GoodChange");
        GoodTriger trigger = Add<GoodTriger>();
        trigger.transform.parent = new GameObject("Truck").transform;
        Collider good = Add<Collider>("good");
        good.transform.parent = trigger.transform;
        trigger.goods = [good.transform];
        // Start detaches each listed good from its parent.
        Engine.Step();
        Assert.Null(good.transform.parent);
        // Only listed goods count: good raises totleGoods to 1, Other leaves it, and leaving drops
        // it to 0, with a GoodChange note for each change, two in all.
        Enter(trigger, good);
        Enter(trigger, Other());
        Assert.Equal(1, trigger.totleGoods);
        Exit(trigger, good);
        Assert.Equal(0, trigger.totleGoods);
        Assert.Equal(2, listener.notes.Count);
    }

    [Fact]
    public void HitedBox()
    {
        HitedBox box = Add<HitedBox>();
        Rigidbody body = box.gameObject.AddComponent<Rigidbody>();
        box.addForce = true;
        Engine.Step();
        // Start renames the box to good.
        Assert.Equal("good", box.gameObject.name);
        void Hit(Collider other) => box.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other.gameObject });
        // A non-player hit leaves the body asleep, and in this stub any impulse would wake it.
        Hit(Other());
        Assert.True(body.IsSleeping());
        // Two player hits give one Crash sound and one impulse. With mass 1 the impulse adds
        // straight to velocity: y lands in 1000 to 1499, angular x in 2500 to 4999, and x stays 0.
        Hit(Player());
        Hit(Player());
        Assert.Equal(1, Played("Crash"));
        Assert.Equal(0, body.velocity.x);
        Assert.InRange(body.velocity.y, 1000, 1499);
        Assert.InRange(body.angularVelocity.x, 2500, 4999);
        // The box is removed between 4.9 and 5.1 s after the hit.
        Engine.Run(4.9f);
        Assert.True(box);
        Engine.Run(0.2f);
        Assert.False(box);
    }

    [Fact]
    public void BreakBridge()
    {
        Rigidbody piece = Add<Rigidbody>("Piece");
        piece.isKinematic = true;
        BreakBridge bridge = Add<BreakBridge>();
        bridge.gameObject.AddComponent<Collider>();
        bridge.bodys = [piece.transform];
        // An untagged collider starts nothing: there is no RockStartBreak after 3 s.
        Enter(bridge, Other());
        Engine.Run(3);
        Assert.Equal(0, Played("RockStartBreak"));
        // The first player touch moves the pieces off zero within a second.
        Enter(bridge, Player());
        Engine.Run(1);
        Assert.NotEqual(Vector3.zero, piece.transform.position);
        Enter(bridge, Player());
        // About 2 s after the first touch, the bridge collider is a trigger and the piece is
        // dynamic, with drag 0.6 and a y spin of 30 to 49. The second touch does not restart this:
        // each sound plays once, and the bridge is inactive by 5.2 s.
        Engine.Run(1.1f);
        Assert.True(bridge.GetComponent<Collider>().isTrigger);
        Assert.False(piece.isKinematic);
        Assert.Equal(0.6f, piece.drag);
        Assert.InRange(piece.angularVelocity.y, 30, 49);
        Engine.Run(3.1f);
        Assert.False(bridge.gameObject.activeSelf);
        Assert.Equal((1, 1), (Played("RockStartBreak"), Played("RockBreaked")));
    }

    [Fact]
    public void MovePlane()
    {
        Transform far = new GameObject("Far").transform;
        far.position = new Vector3(10, 0, 0);
        MovePlane plane = Add<MovePlane>();
        plane.points = [far, new GameObject("Near").transform];
        plane.speed = 5;
        Collider car = Player();
        Engine.Step();
        // After the player boards, the platform waits: at 0.9 s it is still at the origin. Moving
        // at speed 5 from about 1 s, it is near x 5 at 2 s, with the car riding at most 0.2
        // behind.
        Enter(plane, Other());
        Enter(plane, car);
        Engine.Run(0.9f);
        Assert.Equal(Vector3.zero, plane.transform.position);
        Engine.Run(1.1f);
        Assert.InRange(plane.transform.position.x, 4, 6);
        Assert.InRange(car.transform.position.x, plane.transform.position.x - 0.2f, plane.transform.position.x);
        // Past the far point it heads back to the first.
        Engine.Run(2.5f);
        Assert.InRange(plane.transform.position.x, 1.5f, 3.5f);
        // A Player collider that never boarded leaves target set; once the riding car leaves, the
        // car stays put as the platform moves.
        Exit(plane, Player());
        Assert.NotNull(plane.target);
        Exit(plane, car);
        Engine.Step();
        Vector3 left = car.transform.position;
        Engine.Run(0.5f);
        Assert.Equal(left, car.transform.position);
    }

    [Fact]
    public void RideTriger()
    {
        Listener listener = Listener.Of("RideCar", "UnRideCar");
        VehicleController vehicle = Add<VehicleController>("Car");
        RideTriger ride = Add<RideTriger>();
        ride.car = vehicle.gameObject;
        // havePeople follows any collider, tagged or not.
        Enter(ride, Other());
        Assert.True(ride.havePeople);
        Exit(ride, Other());
        Assert.False(ride.havePeople);
        // V enables the vehicle after about a second and posts RideCar with the trigger under that
        // data key; C then posts UnRideCar and disables it, and each plays Ride once.
        Engine.Press(KeyCode.V);
        Engine.Run(0.9f);
        Assert.False(vehicle.isCanUse);
        Engine.Run(0.2f);
        Assert.True(vehicle.isCanUse);
        Assert.Same(ride, listener.notes[0].data["RideCar"]);
        Engine.Press(KeyCode.C);
        Engine.Run(1.1f);
        Assert.False(vehicle.isCanUse);
        Assert.Equal(["RideCar", "UnRideCar"], listener.notes.ConvertAll(n => n.name));
        Assert.Equal(2, Played("Ride"));
    }

    [Fact]
    public void RoadPoint()
    {
        RoadPoint point = Add<RoadPoint>();
        RoadPoint touched = Add<RoadPoint>();
        touched.next = Add<RoadPoint>();
        // Touching another road point takes over that point's next.
        Enter(point, touched.gameObject.AddComponent<Collider>());
        Assert.Same(touched.next, point.next);
        // Inactive, the touched point does not remove itself: only the touch removes it.
        touched.gameObject.SetActive(false);
        // After the step, both the touched point and the touching point are gone.
        Engine.Step();
        Assert.False(touched);
        Assert.False(point);
    }
}
