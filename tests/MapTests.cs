using System;
using UnityEngine;
using Xunit;

public class MapTests : SceneTest
{
    [Fact]
    public void CameraEasesTowardThePlayerInXAndY()
    {
        // The camera starts 10 units in front of the origin and the player at (10, 5, 0). After
        // 0.2 s the camera must sit strictly between start and target on both axes, so it eases
        // rather than snaps. After 3 more seconds it is within 0.001 of (10, 5, -10), so its z
        // never changes.
        var camera = Make<Camer3D>("Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.Player = new GameObject("Player").transform;
        camera.Player.position = new Vector3(10, 5, 0);
        Host.Run(0.2f);
        Assert.InRange(camera.transform.position.x, 1f, 9f);
        Assert.InRange(camera.transform.position.y, 0.5f, 4.5f);
        Host.Run(3);
        AssertNear(new Vector3(10, 5, -10), camera.transform.position);
    }

    [Theory]
    [InlineData(typeof(PointWin1), "1Done", 1)]
    [InlineData(typeof(PointWin2), "2Done", 2)]
    [InlineData(typeof(PointWin3), "3Done", 3)]
    [InlineData(typeof(PointWin4), "4Done", 4)]
    [InlineData(typeof(PointWin5), "5Done", 5)]
    public void PlayerAtTheGoalLoadsTheMapAndRecordsTheLevel(Type goal, string key, int value)
    {
        // AddComponent(Type) returns a plain Component, so the star count is written by
        // reflection. Set also reaches non-public fields.
        var pointWin = new GameObject("PointWin").AddComponent(goal);
        Set(pointWin, "Starkok", 3);
        Host.Frame();
        // The only box drawn in that frame holds the star count padded with two leading spaces, "
        // 3" for 3.
        Assert.Equal(new[] { "  3" }, GUI.boxes);
        // A collider without the Player tag must leave the goal inactive, so no level is loaded
        // yet.
        pointWin.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Rock"));
        Assert.Null(Application.loadedLevelName);
        pointWin.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.Equal("khreta", Application.loadedLevelName);
        // Each goal stores its own level number under its own key, for example PointWin3 writes 3
        // under "3Done".
        Assert.Equal(value, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void PickedUpStarSoundsLowersTheCountAndIsGone()
    {
        // Here the count is set directly. The star changes it on this PointWin1 instance, so 3
        // becomes 2.
        var pointWin = new GameObject("PointWin").AddComponent<PointWin1>();
        pointWin.Starkok = 3;
        var star = Make<Star>("Star");
        star.audioStar = Make<AudioSource>("Star sound").gameObject;
        star.audioStar.GetComponent<AudioSource>().clip = new AudioClip { name = "chime" };
        Host.Frame();
        star.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Rock"));
        // Assert.True on a GameObject uses its bool conversion, which turns false once the object
        // is destroyed. The rock therefore leaves the star alive.
        Assert.True(star.gameObject);
        star.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.Equal(2, pointWin.Starkok);
        Assert.False(star.gameObject);
        Assert.Contains("Star sound plays sound chime", Output.ToString());
    }

    /// <summary>
    /// Adds the Animator and AudioSource ahead of the marker, then runs one frame so the marker's
    /// first-frame setup has run before the test reads its Animator.
    /// </summary>
    private static GameObject Marker(Type marker, string name)
    {
        var go = Make<Animator>(name).gameObject;
        go.AddComponent<AudioSource>();
        go.AddComponent(marker);
        Host.Frame();
        return go;
    }

    [Theory]
    [InlineData(typeof(Zorarz2), "zrzr2", typeof(PointWin1), "loading2")]
    [InlineData(typeof(Zorarz3), "zrzr3", typeof(PointWin2), "loading3")]
    [InlineData(typeof(Zorarz4), "zrzr4", typeof(PointWin4), "loading4")]
    [InlineData(typeof(Zorarz5), "zrzr5", typeof(PointWin5), "loading5")]
    public void LockedMarkerIgnoresClicksUntilItsLevelIsDone(Type marker, string name, Type goal, string loading)
    {
        // With no level recorded, the marker keeps its Animator disabled, and a click loads
        // nothing.
        var locked = Marker(marker, name);
        Assert.False(locked.GetComponent<Animator>().enabled);
        locked.SendMessage("OnMouseDown");
        Assert.Null(Application.loadedLevelName);

        // Reaching the goal records the level that unlocks this marker. The pairing is not
        // one-to-one: Zorarz2 needs PointWin1, Zorarz3 needs PointWin2, but Zorarz4 needs
        // PointWin4. The goal also loads "khreta", so the later assertion proves the click
        // overwrote it.
        new GameObject("PointWin").AddComponent(goal).gameObject.SendMessage("OnTriggerEnter", Player());
        Host.Frame();
        // A fresh marker is built after the goal, so it reads the stored progress during its own
        // setup.
        var open = Marker(marker, name);
        Assert.True(open.GetComponent<Animator>().enabled);
        open.SendMessage("OnMouseDown");
        Assert.Equal(loading, Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(Zorarz1), "loading1")]
    [InlineData(typeof(ZorarzBack), "khreta")]
    [InlineData(typeof(ZorarNext), "NewGame")]
    public void OpenMarkerClickSoundsAndLoadsItsScene(Type marker, string level)
    {
        // These markers are open without any progress. The click plays EnemeAudio through the
        // object's AudioSource and loads the scene at once.
        var go = Make<AudioSource>("Marker").gameObject;
        Set(go.AddComponent(marker), "EnemeAudio", new AudioClip { name = "click" });
        go.SendMessage("OnMouseDown");
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Contains("Marker plays sound click", Output.ToString());
    }

    /// <summary>
    /// The mapping is out of order: Loading2 loads Leve3, Loading3 loads Leve4 and Loading4 loads
    /// Leve2.
    /// </summary>
    [Theory]
    [InlineData(typeof(Loading), "Leve1")]
    [InlineData(typeof(Loading2), "Leve3")]
    [InlineData(typeof(Loading3), "Leve4")]
    [InlineData(typeof(Loading4), "Leve2")]
    [InlineData(typeof(Loading5), "Leve5")]
    public void LoadingScenePlaysItsSoundAndLoadsItsLevel(Type loading, string level)
    {
        var go = Make<AudioSource>("Loading").gameObject;
        Set(go.AddComponent(loading), "EnemeAudio", new AudioClip { name = "intro" });
        // One frame is enough for the loading scene to play its sound and request its level.
        Host.Frame();
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Contains("Loading plays sound intro", Output.ToString());
    }

    [Fact]
    public void StoreSignOpensTheStorePage()
    {
        Make<googlePley>("Store").gameObject.SendMessage("OnMouseDown");
        Assert.Contains("OpenURL(\"market://details?id=com.example.game\")", Output.ToString());
    }

    [Fact]
    public void HeldSpaceOpensTheParachute()
    {
        var body = Make<Rigidbody>("Diver");
        body.gameObject.AddComponent<kok>();
        Host.Frame();
        Assert.Equal(0, body.drag);
        Input.SetButton("Space", true);
        Host.Frame();
        Assert.Equal(20, body.drag);
    }

    [Fact]
    public void RotatorsSpinAboutZAndTheWhistleBlowsAtStart()
    {
        // Run(1) leaves both rotators at 60 degrees about z, checked to two decimals.
        var rotate = Make<Rotate>("Wheel");
        var rotate2 = Make<Rotate2>("Mill");
        var blade = new GameObject("Blade").transform;
        // The blade starts at its parent's origin, yet ends at world y 500.
        blade.parent = rotate2.transform;
        // The whistle is played through the "Train" object's own AudioSource.
        Set(Make<AudioSource>("Train").gameObject.AddComponent<RandomRotator>(), "TrainWhistle", new AudioClip { name = "whistle" });
        Host.Run(1);
        Assert.Equal(60f, rotate.transform.eulerAngles.z, 2);
        Assert.Equal(60f, rotate2.transform.eulerAngles.z, 2);
        Assert.Equal(500f, blade.position.y, 2);
        Assert.Contains("Train plays sound whistle", Output.ToString());
    }
}
