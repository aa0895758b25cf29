// The host's part that Unity plays: builds the objects each level needs, with the game's scripts
// on them, drives the stand-in's frame loop with input, mouse and trigger events, and prints what
// a player would see; the scripts and the stand-in print what is heard and loaded.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives three scenes in order: the main menu, the showcase level, then the map and its levels.
/// Each step prints Application.loadedLevelName, so each relies on the load the step before it
/// asked for.
/// </summary>
public static class Program
{
    /// <summary>
    /// Shorthand for the singleton, so the prints below read the same player and inventory that the
    /// scripts drive.
    /// </summary>
    private static Facade.Implementation.Facade Game
    {
        get { return Facade.Implementation.Facade.Instance; }
    }

    public static void Main()
    {
        MainMenu();
        Showcase();
        Map();
    }

    /// <summary>
    /// Each call makes a new GameObject, so two calls with one name give two objects.
    /// </summary>
    private static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    private static Camera MainCamera()
    {
        var camera = Make<Camera>("Main Camera");
        // Camera.main finds the camera by this tag, and both the facade's CameraFollowTarget and
        // the showcase prints read Camera.main.
        camera.gameObject.tag = "MainCamera";
        // CameraFollow keeps the camera's own z, so this -10 stays while x and y track the player.
        camera.transform.position = new Vector3(0, 0, -10);
        return camera;
    }

    /// <summary>
    /// what is a delegate so that it is read after the frames have run, not when Run is called.
    /// </summary>
    private static void Run(float seconds, Func<string> what)
    {
        Host.Run(seconds);
        Console.WriteLine("[{0:F2} s] {1}", Time.time, what());
    }

    private static void MainMenu()
    {
        Console.WriteLine("== Main menu");
        var lookAt = MainCamera().gameObject.AddComponent<MainMenueCameraLookAtTarget>();
        lookAt.CfgTarget = new GameObject("Light sphere").transform;
        lookAt.CfgLowerLimit = new Vector2(-4, -2);
        lookAt.CfgUpperLimit = new Vector2(4, 3);
        var sign = Make<NewGameSign>("New game sign");
        sign.CfgOnOverSound = Clip("hover");
        sign.CfgOnClickSound = Clip("click");
        sign.CfgSignLights = new[] { Make<Light>("Sign light") };
        // The light starts off so the hover print shows whether OnMouseEnter turned it on.
        sign.CfgSignLights[0].enabled = false;
        foreach (var mouse in new[] { new Vector3(430, 330, 0), new Vector3(790, 590, 0) })
        {
            Input.mousePosition = mouse;
            Run(0.02f, () => "mouse at " + mouse + ": the look-at target is at " + lookAt.CfgTarget.position);
        }
        sign.gameObject.SendMessage("OnMouseEnter");
        Console.WriteLine("hovering the new game sign: its light is " + (sign.CfgSignLights[0].enabled ? "on" : "off"));
        sign.gameObject.SendMessage("OnMouseDown");
        // This frame lets the load requested by the click take effect before Showcase prints the
        // level name.
        Host.Frame();
    }

    private static WeaponGUICard Card(string weaponName)
    {
        var card = Make<WeaponGUICard>(weaponName + " card");
        card.WeaponName = weaponName;
        card.GhostSprite = new GameObject(weaponName + " ghost").transform;
        return card;
    }

    private static void Showcase()
    {
        Console.WriteLine("== " + Application.loadedLevelName);
        var cards = new[] { Card("Gun"), Card("GrapplingHook") };
        MainCamera();
        var control = Make<GameControl>("GameControl");
        control.StartSpawnLocation = new GameObject("Start").transform;
        control.StartSpawnLocation.position = new Vector3(-5, 1, 0);
        control.gameObject.AddComponent<PlayerControls>();
        // GameObject.Find skips inactive objects, so the player prints as (gone) while killed.
        Action<float, string> play = (seconds, what) =>
        {
            Run(seconds, () => what);
            Console.WriteLine("  player at {0}, camera at {1}, weapon {2} with {3} bullets",
                GameObject.Find("Player") ? GameObject.Find("Player").transform.position.ToString() : "(gone)",
                Camera.main.transform.position, Game.ActiveWeapon.ItemName, Game.ActiveWeapon.Ammo);
            foreach (var card in cards)
            {
                Console.WriteLine("  {0}: fill {1:F2}, scale {2}", card.gameObject.name, card.GetComponent<UIFilledSprite>().fillAmount, card.transform.localScale);
            }
        };
        play(0.6f, "spawned");
        Input.SetAxis("Horizontal", 1, 1);
        play(1, "held right");
        Input.SetAxis("Horizontal", 0, 0);
        Input.SetButton("Jump", true);
        Run(0.2f, () => "jumped");
        Input.SetButton("Jump", false);
        play(0.1f, "let go of jump");
        // Each shot is a press frame and then a release frame, since firing reacts to button down.
        // The gun starts with 30 bullets, so three shots leave 27.
        for (var shot = 0; shot < 3; shot++)
        {
            Input.SetButton("Fire1", true);
            Host.Frame();
            Input.SetButton("Fire1", false);
            Host.Frame();
        }
        play(0.02f, "fired three shots");
        // Scrolling up selects the next weapon. With two weapons this goes from Gun to
        // GrapplingHook, and scrolling down below goes back.
        Input.SetAxis("Mouse ScrollWheel", 0.1f, 0.1f);
        Host.Frame();
        Input.SetAxis("Mouse ScrollWheel", 0, 0);
        play(0.6f, "scrolled to the next weapon");
        Input.SetAxis("Mouse ScrollWheel", -0.1f, -0.1f);
        Host.Frame();
        Input.SetAxis("Mouse ScrollWheel", 0, 0);
        play(0.6f, "scrolled back");
        Input.SetButton("FireGrapplingHook", true);
        Host.Frame();
        // The hook shot switches back to the previous weapon, so the hook is read by name rather
        // than as the active weapon.
        play(0.02f, "fired the grappling hook: it is firing " + ((ItemLogic.Interface.Controls.Weapons.Weapon)Game.GetItem("GrapplingHook")).Fireing);
        Input.SetButton("FireGrapplingHook", false);
        // Kill deactivates the player, so the next print shows (gone).
        Game.PlayerCharacterInstance.Kill();
        play(0.5f, "killed by a hazard");
        play(control.RespawnDelay, "respawned");
        var exit = Make<LoadLevel>("Exit");
        // cfgLevelName is private and serialized, so it is set through reflection.
        typeof(LoadLevel).GetField("cfgLevelName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(exit, "khreta");
        // LoadLevel destroys every GameObject before it loads, including the markers and cards
        // made above.
        exit.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Player").AddComponent<Collider>());
        Host.Frame();
    }

    private static GameObject Marker(string name, Type marker)
    {
        var go = Make<Animator>(name).gameObject;
        go.AddComponent<AudioSource>();
        // The field is looked up by name so one helper serves both marker types.
        marker.GetField("EnemeAudio").SetValue(go.AddComponent(marker), Clip(name + " click"));
        return go;
    }

    /// <summary>
    /// The map: marker 1 is always open, marker 2 once level 1 is done.
    /// </summary>
    private static GameObject[] Khreta()
    {
        Console.WriteLine("== " + Application.loadedLevelName);
        var markers = new[] { Marker("zrzr1", typeof(Zorarz1)), Marker("zrzr2", typeof(Zorarz2)) };
        Run(0.02f, () => "marker 2 animates: " + markers[1].GetComponent<Animator>().enabled);
        return markers;
    }

    private static void Map()
    {
        var markers = Khreta();
        // No level is done yet, so this click must not change the level.
        markers[1].SendMessage("OnMouseDown");
        Console.WriteLine("clicked locked marker 2: the level is still " + Application.loadedLevelName);
        markers[0].SendMessage("OnMouseDown");
        Host.Frame();

        Console.WriteLine("== " + Application.loadedLevelName);
        Make<AudioSource>("Loading").gameObject.AddComponent<Loading>().EnemeAudio = Clip("loading");
        Host.Frame();

        Console.WriteLine("== " + Application.loadedLevelName);
        var player = Make<Collider>("Player");
        player.gameObject.tag = "Player";
        var goal = Make<PointWin1>("PointWin");
        goal.Starkok = 3;
        var star = Make<Star>("Star");
        star.audioStar = Make<AudioSource>("Star sound").gameObject;
        star.audioStar.GetComponent<AudioSource>().clip = Clip("star");
        Run(0.02f, () => "the count shows \"" + GUI.boxes.Single() + "\"");
        star.gameObject.SendMessage("OnTriggerEnter", player);
        Run(0.02f, () => "picked up the star: the count shows \"" + GUI.boxes.Single() + "\"");
        goal.gameObject.SendMessage("OnTriggerEnter", player);
        // PointWin1 saves 1Done in the same call that requests the map, so the value is already 1
        // here.
        Console.WriteLine("reached the goal: 1Done = " + PlayerPrefs.GetInt("1Done"));
        Host.Frame();

        // Back on the map with 1Done set, marker 2 is clicked again.
        Khreta()[1].SendMessage("OnMouseDown");
        Host.Frame();
    }
}
