/*
 * Checks scripts that spawn, move, animate or remove level objects, by running the engine for set
 * times and then reading transforms, materials, animator states and the active scene. Clones are
 * found as name(Clone) through GameObject.Find. MasterAudio.playing lists the sounds still
 * playing, so Bomb can check that the drop sound is gone and Expo is playing.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>Scripts that make, move, animate or remove objects of the level.</summary>
public class WorldTests : SceneTest
{
    [Fact]
    public void Audience()
    {
        Audience audience = Add<Audience>();
        audience.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material();
        audience.animator = audience.gameObject.AddComponent<MeshAnimator>();
        audience.list = [new Texture()];
        // No frame is picked in the first 0.1 s, so the index is -1. By 0.22 s the renderer's own
        // material has the listed texture, and a frame from 0 to 4 plays.
        Engine.Run(0.1f);
        Assert.Equal(-1, audience.animator.playingIndex);
        Engine.Run(0.12f);
        Assert.Same(audience.list[0], audience.GetComponent<MeshRenderer>().material.GetTexture("_MainTex"));
        Assert.InRange(audience.animator.playingIndex, 0, 4);
    }

    [Fact]
    public void Bomb()
    {
        Bomb bomb = Add<Bomb>();
        Transform falling = bomb.transform;
        bomb.target = new GameObject("Target").transform;
        bomb.target.position = new Vector3(3, 0, 4);
        bomb.expoEffect = new GameObject("Effect");
        // The drop sound is started on the bomb's transform, so the test can see it leave the
        // playing list.
        MasterAudio.PlaySound3DAndForget("dropbomb", falling);
        // The bomb is removed between 0.9 and 1.6 s. It plays Expo on its transform, and the
        // effect is cloned at the target's position, not at the bomb's.
        Engine.Run(0.9f);
        Assert.True(bomb);
        Engine.Run(0.7f);
        Assert.False(bomb);
        Assert.Equal([("Expo", falling)], MasterAudio.playing);
        Assert.Equal(bomb.target.position, GameObject.Find("Effect(Clone)").transform.position);
    }

    [Fact]
    public void CreatFlyCtrl()
    {
        CreatFlyCtrl ctrl = Add<CreatFlyCtrl>();
        ctrl.creatPoints = [new GameObject("Spawn").transform];
        ctrl.list = [Add<PlaneItem>("Plane").gameObject];
        ctrl.expoPoint = [new GameObject("Point").transform];
        ctrl.expoEffect = new GameObject("Effect");
        ctrl.planes = [];
        // There are no planes before 5 s. The first plane comes with a Bomb aimed at the only expo
        // point.
        Engine.Run(4.9f);
        Assert.Empty(ctrl.planes);
        Engine.Run(0.2f);
        Assert.Same(ctrl.expoPoint[0], GameObject.Find("Bomb").GetComponent<Bomb>().target);
        PlaneItem first = ctrl.planes[0];
        Assert.InRange(first.transform.position.z, 1, 20);
        // Its life runs out after 5 s: back at the spawn point with 5 s more.
        Engine.Run(5);
        Assert.InRange(first.lifeTime, 4.8f, 5);
        Assert.InRange(first.transform.position.z, 0, 20);
        // At about 35 s in all there are 7 planes, one every 5 s from 5 s on.
        Engine.Run(25);
        Assert.Equal(7, ctrl.planes.Count);
    }

    [Fact]
    public void Dontde()
    {
        Dontde keep = Add<Dontde>();
        GameObject rock = new("Rock");
        new GameObject("Tree");
        new GameObject("Tree");
        Engine.Step();
        // DestroyTrees removes every object named Tree and leaves the Rock.
        keep.gameObject.SendMessage("DestroyTrees");
        Assert.Null(GameObject.Find("Tree"));
        Assert.True(rock);
        // The load clears the Rock but keeps the Dontde object, as objects kept through
        // DontDestroyOnLoad are.
        SceneManager.LoadScene("Level2");
        Assert.True(keep);
        Assert.False(rock);
    }

    [Fact]
    public void DriverMan()
    {
        Animator animator = Add<Animator>();
        animator.gameObject.AddComponent<DriverMan>();
        // An axis of 0.3 already counts as a right turn; -1 turns left, and 0 idles.
        foreach ((float axis, string state) in new[] { (0.3f, "DriveTurnRight"), (-1f, "DriveTurnLeft"), (0f, "IdleDrive") })
        {
            CrossPlatformInputManager.SetAxis("Horizontal", axis);
            Engine.Step();
            Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName(state));
        }
    }

    [Fact]
    public void ItemCreator()
    {
        ItemCreator creator = Add<ItemCreator>();
        creator.itemList = [new GameObject("Item")];
        creator.transform.position = new Vector3(1, 2, 3);
        // One step spawns the item at the creator's position and removes the creator.
        Engine.Step();
        Assert.False(creator);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Item(Clone)").transform.position);
    }

    [Fact]
    public void Replace()
    {
        Transform parent = new GameObject("Parent").transform;
        GameObject holder = new("Holder");
        // The holder is set up while inactive, so Replace only sees its parent and position once
        // the holder is activated.
        holder.SetActive(false);
        holder.transform.parent = parent;
        holder.transform.position = new Vector3(1, 2, 3);
        holder.AddComponent<Replace>().replaceObj = new GameObject("Tree");
        holder.SetActive(true);
        Engine.Step();
        Assert.False(holder);
        Transform copy = GameObject.Find("Tree(Clone)").transform;
        // The clone takes the holder's parent and its world position (1, 2, 3).
        Assert.Same(parent, copy.parent);
        Assert.Equal(new Vector3(1, 2, 3), copy.position);
    }

    [Fact]
    public void RotateItem()
    {
        RotateItem item = Add<RotateItem>();
        item.rotateSpeed = 30;
        // After 1 s at speed 30, y is about 30, x is 270 and z is 0.
        Engine.Run(1);
        Vector3 angles = item.transform.localEulerAngles;
        Assert.Equal((270, 0), (angles.x, angles.z));
        Assert.Equal(30, angles.y, 1);
    }

    [Fact]
    public void Cartest()
    {
        Cartest scroll = Add<Cartest>();
        scroll.material = new Material();
        scroll.speed = 0.5f;
        // The offset grows by speed per second and wraps below 1: 0.5 at 1 s, then 0.5 × 2.1 =
        // 1.05 at 2.1 s, read as about 0.05.
        Engine.Run(1);
        Assert.Equal(0.5f, scroll.material.GetTextureOffset("_MainTex").x, 2);
        Engine.Run(1.1f);
        Assert.InRange(scroll.material.GetTextureOffset("_MainTex").x, 0, 0.06f);
    }

    [Fact]
    public void Pai()
    {
        Pai pai = Add<Pai>();
        Material shared = new();
        pai.gameObject.AddComponent<MeshRenderer>().sharedMaterial = shared;
        // Red goes 0.5, 1, 0.5 in 0.8 s steps on pai.mat, while the shared material keeps red 1,
        // so the script changes only its renderer's own copy.
        foreach (float red in new[] { 0.5f, 1, 0.5f })
        {
            Engine.Run(0.8f);
            Assert.Equal(red, pai.mat.color.r, 1);
        }
        Assert.Equal(1, shared.color.r);
        // OnDrawGizmos sets the gizmo colour to red.
        pai.gameObject.SendMessage("OnDrawGizmos");
        Assert.Equal(Color.red, Gizmos.color);
    }
}
