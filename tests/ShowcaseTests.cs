using System;
using System.Collections.Generic;
using Inventory;
using ItemLogic.Interface.Controls.Weapons;
using ItemLogic.Interface.EventArguments;
using UnityEngine;
using Xunit;

public class ShowcaseTests : SceneTest
{
    /// <summary>
    /// The camera Transform is kept so tests can check how it follows the spawned player.
    /// </summary>
    private Transform camera;

    private static Facade.Implementation.Facade Game
    {
        // Every read asks Facade.Instance again, so after Host.Reset inside a test no stale
        // instance is kept here.
        get { return Facade.Implementation.Facade.Instance; }
    }

    /// <summary>
    /// The Showcase scene: a main camera, GameControl and PlayerControls, two frames in.
    /// </summary>
    private GameObject StartShowcase(Transform startSpawnLocation = null)
    {
        camera = Make<Camera>("Main Camera").transform;
        // Tagged MainCamera, the tag Unity uses to identify the main camera.
        camera.gameObject.tag = "MainCamera";
        camera.position = new Vector3(0, 0, -10);
        var control = Make<GameControl>("GameControl");
        control.StartSpawnLocation = startSpawnLocation;
        control.gameObject.AddComponent<PlayerControls>();
        Host.Frame();
        Host.Frame();
        // Finds the player by its object name. GameObject.Find gives null if nothing of that name
        // exists.
        return GameObject.Find("Player");
    }

    private Transform SpawnAt(float x, float y)
    {
        // A bare Transform is enough as a spawn point. Its z of 0 is where the player appears.
        var spawn = new GameObject("Spawn").transform;
        spawn.position = new Vector3(x, y, 0);
        return spawn;
    }

    [Fact]
    public void GameControlSpawnsThePlayerAtTheStartLocationAndTheCameraFollows()
    {
        var player = StartShowcase(SpawnAt(3, 2));
        // Right after startup, the player stands at the spawn and the camera already sits at the
        // same x and y with its own z of -10. Without a spawn point, the player appears at the
        // origin.
        Assert.Equal(new Vector3(3, 2, 0), player.transform.position);
        Assert.Equal(new Vector3(3, 2, -10), camera.position);

        Host.Reset();
        Assert.Equal(Vector3.zero, StartShowcase().transform.position);
    }

    [Fact]
    public void KilledPlayerRespawnsAtTheOriginAfterTheDelay()
    {
        var player = StartShowcase(SpawnAt(3, 2));
        // The respawn delay lies between 0.9 s and 1.1 s. The respawn goes to the origin, not to
        // the (3, 2) start location.
        Game.PlayerCharacterInstance.Kill();
        Host.Run(0.9f);
        Assert.False(player.activeInHierarchy);
        Host.Run(0.2f);
        Assert.True(player.activeInHierarchy);
        Assert.Equal(Vector3.zero, player.transform.position);
    }

    [Fact]
    public void HorizontalAxisMovesThePlayerRightOrLeftAndTheDeadZoneStopsIt()
    {
        var body = StartShowcase().GetComponent<Rigidbody>();
        Input.SetAxis("Horizontal", 1, 1);
        Host.Frame();
        Assert.True(body.velocity.x > 0);
        Input.SetAxis("Horizontal", -1, -1);
        Host.Frame();
        Assert.True(body.velocity.x < 0);
        // A smoothed value of 0.5 with raw 1 does not reverse the leftward motion, though the raw
        // value points right.
        Input.SetAxis("Horizontal", 0.5f, 1);
        Host.Frame();
        Assert.True(body.velocity.x < 0);
        Input.SetAxis("Horizontal", 0, 0);
        Host.Frame();
        // A value of 0 stops the body exactly, not gradually.
        Assert.Equal(0, body.velocity.x);
    }

    [Fact]
    public void ReleasedStickKeepsItsDirectionUntilTheDeadZone()
    {
        var body = StartShowcase().GetComponent<Rigidbody>();
        Input.SetAxis("Horizontal", -1, -1);
        Host.Frame();
        // With raw input 0, the smoothed value alone drives movement: -0.95 and -0.5 keep going
        // left, -0.01 stops, and 0.95 from rest moves right.
        Input.SetAxis("Horizontal", -0.95f, 0);
        Host.Frame();
        Assert.True(body.velocity.x < 0);
        Input.SetAxis("Horizontal", -0.5f, 0);
        Host.Frame();
        Assert.True(body.velocity.x < 0);
        Input.SetAxis("Horizontal", -0.01f, 0);
        Host.Frame();
        Assert.Equal(0, body.velocity.x);
        Input.SetAxis("Horizontal", 0.95f, 0);
        Host.Frame();
        Assert.True(body.velocity.x > 0);
    }

    [Fact]
    public void JumpButtonAndAxisBeginAndEndAJump()
    {
        var body = StartShowcase().GetComponent<Rigidbody>();
        // Pressing Jump gives upward velocity, and releasing it sets y velocity to exactly 0.
        // ControllerJumpAxis at 1 and 0 does the same.
        Input.SetButton("Jump", true);
        Host.Frame();
        Assert.True(body.velocity.y > 0);
        Input.SetButton("Jump", false);
        Host.Frame();
        Assert.Equal(0, body.velocity.y);
        Input.SetAxis("ControllerJumpAxis", 1, 1);
        Host.Frame();
        Assert.True(body.velocity.y > 0);
        Input.SetAxis("ControllerJumpAxis", 0, 0);
        Host.Frame();
        Assert.Equal(0, body.velocity.y);
    }

    private List<string> RecordSelections()
    {
        // Subscribes after startup, so only switches made by the test are recorded, in order, by
        // weapon name.
        var selected = new List<string>();
        Game.SubscribeToEvent<WeaponActivatedEventArgs>("WeaponActivated", args => selected.Add(args.ActivatedWeapon.ItemName));
        return selected;
    }

    [Fact]
    public void ScrollWheelCycleButtonAndWeaponAxisSwitchWeapons()
    {
        StartShowcase();
        var selected = RecordSelections();
        // The Gun starts active, and with two weapons each step toggles. Scroll -1 selects
        // GrapplingHook and scroll +1 selects Gun again.
        Input.SetAxis("Mouse ScrollWheel", -1, -1);
        Host.Frame();
        Input.SetAxis("Mouse ScrollWheel", 1, 1);
        Host.Frame();
        Input.SetAxis("Mouse ScrollWheel", 0, 0);
        Input.SetAxis("CycleWeapon", 1, 1);
        // The CycleWeapon axis and button are both on and stay held through the 0.2 s run, yet
        // they produce only the third switch.
        Input.SetButton("CycleWeapon", true);
        Host.Frame();
        Host.Run(0.2f);
        // After the 0.2 s pause, the weapon axis at -1 switches once more, back to Gun.
        Input.SetAxis("ControllerWeaponChangeAxis", -1, -1);
        Host.Frame();
        Assert.Equal(new[] { "GrapplingHook", "Gun", "GrapplingHook", "Gun" }, selected);
    }

    [Fact]
    public void WeaponAxisSwitchesAtMostOncePerTenthOfASecond()
    {
        StartShowcase();
        var selected = RecordSelections();
        // Holding the axis switches once within 0.08 s and a second time by 0.14 s. With 0.02 s
        // frames, the repeat gap falls after the fourth and by the seventh frame.
        Input.SetAxis("ControllerWeaponChangeAxis", 1, 1);
        Host.Run(0.08f);
        Assert.Single(selected);
        Host.Run(0.06f);
        Assert.Equal(2, selected.Count);
    }

    [Fact]
    public void FireButtonAndAxisFireTheGunWhichUsesItsBullets()
    {
        StartShowcase();
        var gun = (Weapon)Game.GetItem("Gun");
        Input.SetButton("Fire1", true);
        // Firing begins two frames after the press and uses one of the 30 bullets.
        Host.Frame();
        Host.Frame();
        Assert.True(gun.Fireing);
        Assert.Equal(29, gun.Ammo);
        Input.SetButton("Fire1", false);
        Host.Frame();
        Assert.False(gun.Fireing);
        // The axis starts a new burst that uses just one more bullet over its two frames, ending
        // at 28.
        Input.SetAxis("ControllerFiringAxis", 1, 1);
        Host.Frame();
        Host.Frame();
        Assert.Equal(28, gun.Ammo);
        Input.SetAxis("ControllerFiringAxis", 0, 0);
        Host.Frame();
        Assert.False(gun.Fireing);
    }

    [Fact]
    public void EmptyGunDoesNotFire()
    {
        // A gun with one bullet fires once. Starting again with 0 ammo leaves it not firing and
        // the ammo at 0.
        var gun = new Weapon("Gun", 1);
        gun.Use(new WeaponUsageArgs(FireingState.BeginFireing));
        gun.Use(new WeaponUsageArgs(FireingState.BeginFireing));
        Assert.False(gun.Fireing);
        Assert.Equal(0, gun.Ammo);
    }

    [Fact]
    public void GrapplingHookFiresAndTheHeldWeaponIsSelectedAgain()
    {
        StartShowcase();
        // The hook fires without becoming the active weapon: the Gun stays selected with all 30
        // bullets.
        Input.SetButton("FireGrapplingHook", true);
        Host.Frame();
        Assert.True(((Weapon)Game.GetItem("GrapplingHook")).Fireing);
        Assert.Equal("Gun", Game.ActiveWeapon.ItemName);
        Assert.Equal(30, Game.ActiveWeapon.Ammo);
    }

    [Fact]
    public void WeaponSelectionWrapsRoundAndAnUnknownNameThrows()
    {
        var inventory = new PlayerInventory();
        // The Gun is first and active. Stepping -1 from index 0 wraps to the last weapon, Rocket,
        // and +1 from Rocket wraps to Gun.
        inventory.Add(new[] { new Weapon("Gun", 30), new Weapon("GrapplingHook"), new Weapon("Rocket", 2) });
        inventory.SelectWeapon(-1);
        Assert.Equal("Rocket", inventory.ActiveWeapon.ItemName);
        inventory.SelectWeapon(1);
        Assert.Equal("Gun", inventory.ActiveWeapon.ItemName);
        // An unknown name throws ArgumentException and leaves the current selection unchanged.
        Assert.Throws<ArgumentException>(() => inventory.SelectWeapon("Sword"));
        Assert.Equal("Gun", inventory.ActiveWeapon.ItemName);
    }

    private static WeaponGUICard Card(string weaponName)
    {
        // A card needs the weapon name it tracks and a ghost Transform. Its UIFilledSprite is
        // never added here, yet the test reads one.
        var card = Make<WeaponGUICard>(weaponName + " card");
        card.WeaponName = weaponName;
        card.GhostSprite = new GameObject(weaponName + " ghost").transform;
        return card;
    }

    [Fact]
    public void WeaponCardGrowsAndRisesWhileSelectedAndFillsWithAmmo()
    {
        // The cards exist before startup, so they see the first weapon selection.
        var gunCard = Card("Gun");
        var hookCard = Card("GrapplingHook");
        StartShowcase();
        Host.Run(0.6f);
        // After 0.6 s, the selected Gun card and its ghost have reached scale 1.2 and a local
        // height of 1.
        AssertNear(new Vector3(1.2f, 1.2f, 1.2f), gunCard.transform.localScale);
        AssertNear(Vector3.up, gunCard.transform.localPosition);
        AssertNear(Vector3.up, gunCard.GhostSprite.localPosition);
        var fill = gunCard.GetComponent<UIFilledSprite>();
        Assert.Equal(1f, fill.fillAmount);
        Input.SetButton("Fire1", true);
        Host.Frame();
        Host.Frame();
        // The fill follows ammo over the full 30, so one shot gives 29/30.
        Assert.Equal(29f / 30f, fill.fillAmount, 4);

        Game.SelectNextWeapon();
        Host.Run(0.6f);
        // Once deselected, the Gun card returns to scale 1 at its origin. The newly selected
        // hook's ghost grows to 1.2.
        AssertNear(new Vector3(1, 1, 1), gunCard.transform.localScale);
        AssertNear(Vector3.zero, gunCard.transform.localPosition);
        AssertNear(new Vector3(1.2f, 1.2f, 1.2f), hookCard.GhostSprite.localScale);
        Assert.Equal(1f, hookCard.GetComponent<UIFilledSprite>().fillAmount);
    }

    [Fact]
    public void LookAtTargetFollowsTheMouseWithinTheLimits()
    {
        var camera = Make<Camera>("Main Camera");
        camera.gameObject.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        var lookAt = Make<MainMenueCameraLookAtTarget>("LookAt");
        lookAt.CfgTarget = new GameObject("Light sphere").transform;
        lookAt.CfgLowerLimit = new Vector2(-2, -1);
        lookAt.CfgUpperLimit = new Vector2(2, 1);
        Input.mousePosition = new Vector3(460, 330, 0);
        Host.Frame();
        AssertNear(new Vector3(1, 0.5f, 20), lookAt.CfgTarget.position);
        // The corner (800, 0) is 400 and -300 pixels off centre. That would give about (6.7, -5),
        // so the limits clamp it to (2, -1).
        Input.mousePosition = new Vector3(800, 0, 0);
        Host.Frame();
        AssertNear(new Vector3(2, -1, 0), lookAt.CfgTarget.position);
    }

    [Fact]
    public void MenuPlayerPlaysAClipByItsProbabilityWhenNoneIsPlaying()
    {
        var animation = Make<Animation>("Menu player");
        var player = animation.gameObject.AddComponent<MainMenuePlayerAnimation>();
        var wave = new AnimationClip { name = "wave" };
        var idle = new AnimationClip { name = "idle" };
        player.CfgAnimationClips = new[] { wave, idle };
        // A probability of 1 for idle and 0 for wave picks idle on the first frame.
        player.CfgAnimationPossibilities = new[] { 0f, 1f };
        Host.Frame();
        Assert.Same(idle, animation.clip);
        player.CfgAnimationPossibilities = new[] { 1f, 0f };
        // The new weights matter only once idle stops. It is still playing at 0.5 s and has been
        // replaced by wave at 1.1 s.
        Host.Run(0.5f);
        Assert.Same(idle, animation.clip);
        Host.Run(0.6f);
        Assert.Same(wave, animation.clip);
        Assert.True(animation.isPlaying);
    }

    [Fact]
    public void MenuSignSoundsAndLightsUpWhileHovered()
    {
        var sign = Make<MainMenueSign>("Sign");
        sign.CfgOnOverSound = new AudioClip { name = "hover" };
        sign.CfgOnClickSound = new AudioClip { name = "click" };
        // The lamp starts off, so turning on at mouse enter and off at mouse exit shows it follows
        // the hover.
        var lamp = Make<Light>("Lamp");
        lamp.enabled = false;
        sign.CfgSignLights = new[] { lamp };
        sign.gameObject.SendMessage("OnMouseEnter");
        Assert.True(lamp.enabled);
        Assert.Contains("Sign plays sound hover", Output.ToString());
        sign.gameObject.SendMessage("OnMouseExit");
        Assert.False(lamp.enabled);
        sign.gameObject.SendMessage("OnMouseDown");
        Assert.Contains("Sign plays sound click", Output.ToString());
    }

    [Fact]
    public void NewGameSignClickLoadsTheFirstShowcase()
    {
        Make<NewGameSign>("New game").gameObject.SendMessage("OnMouseDown");
        Assert.Equal("Showcase 1", Application.loadedLevelName);
    }

    [Fact]
    public void LoadLevelTriggerDestroysEveryObjectAndLoadsItsLevel()
    {
        var trigger = Make<LoadLevel>("Exit");
        // The level name is a private serialized field, written by reflection.
        Set(trigger, "cfgLevelName", "Showcase 2");
        var hidden = new GameObject("Hidden");
        // The inactive object is destroyed too, so the trigger clears every object, not just
        // active ones.
        hidden.SetActive(false);
        trigger.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.False(trigger.gameObject);
        Assert.False(hidden);
        Assert.Equal("Showcase 2", Application.loadedLevelName);
    }

    [Fact]
    public void ParticleCollisionRaisesTheEvent()
    {
        var collision = Make<LegacyParticleCollision>("Rain");
        var raised = 0;
        collision.ParticleCollided += () => raised++;
        // One collision message raises ParticleCollided exactly once.
        collision.gameObject.SendMessage("OnParticleCollision", collision.gameObject);
        Assert.Equal(1, raised);
    }

    [Fact]
    public void EffectGrowsWithTheDistanceFromItsStart()
    {
        var lamp = Make<Light>("Effect");
        // The light starts at intensity 2, and at its starting position it is switched off.
        lamp.intensity = 2;
        var effect = lamp.gameObject.AddComponent<PositionDependetEffect>();
        effect.Particles = Make<ParticleSystem>("Sparks");
        effect.LightIntensityIncreaseFactor = 0.5f;
        effect.ParticleEmissionIncreaseFactor = 1;
        Host.Frame();
        Assert.False(lamp.enabled);
        // At 5 units from the start, point (3, 4), intensity becomes 5 and emission 60. Back at
        // the start, emission falls to 10 and the light goes off.
        effect.transform.position = new Vector3(3, 4, 0);
        Host.Frame();
        Assert.True(lamp.enabled);
        Assert.Equal(5f, lamp.intensity, 4);
        Assert.Equal(60f, effect.Particles.emissionRate, 4);
        effect.transform.position = Vector3.zero;
        Host.Frame();
        Assert.False(lamp.enabled);
        Assert.Equal(10f, effect.Particles.emissionRate);
    }

    [Fact]
    public void RestartedPrefabIsLaunchedAndDeactivatesAfterThreeSeconds()
    {
        var prefab = Make<Rigidbody>("Debris").gameObject.AddComponent<ReusablePrefabTest>();
        prefab.gameObject.SetActive(false);
        // Restart reactivates the inactive object and launches its Rigidbody with a non-zero
        // velocity.
        prefab.Restart();
        Assert.True(prefab.gameObject.activeInHierarchy);
        Assert.NotEqual(Vector3.zero, prefab.rigidbody.velocity);
        // The object deactivates itself between 2.9 s and 3.1 s after Restart.
        Host.Run(2.9f);
        Assert.True(prefab.gameObject.activeInHierarchy);
        Host.Run(0.2f);
        Assert.False(prefab.gameObject.activeInHierarchy);
    }

    [Fact]
    public void BodyStopsATenthOfASecondAfterStart()
    {
        var body = Make<Rigidbody>("Crate");
        body.velocity = new Vector3(1, 0, 0);
        body.gameObject.AddComponent<StopRigidbodyMovementAtStart>();
        // The velocity survives 0.08 s untouched and is zero by 0.12 s.
        Host.Run(0.08f);
        Assert.Equal(1, body.velocity.x);
        Host.Run(0.04f);
        Assert.Equal(Vector3.zero, body.velocity);
    }

    [Fact]
    public void ParticlesAreClearedOnDeactivationAndPlayAgainOnReactivation()
    {
        var particles = Make<ParticleSystem>("Dust");
        particles.gameObject.AddComponent<UtilityClearParticlesOnActivate>();
        Host.Run(0.5f);
        Assert.True(particles.particleCount > 0);
        // Deactivation removes the particles at once, with no frame needed. Reactivating plays the
        // system again, so particles return within 0.5 s.
        particles.gameObject.SetActive(false);
        Assert.Equal(0, particles.particleCount);
        particles.gameObject.SetActive(true);
        Host.Run(0.5f);
        Assert.True(particles.particleCount > 0);
    }
}
