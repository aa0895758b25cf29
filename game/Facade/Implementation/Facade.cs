using System;
using CharacterLogic.Implementation;
using CharacterLogic.Interface;
using CharacterLogic.Interface.Args;
using Communication.Implementation;
using ControlsLogic.Implementation.Controls.Camera;
using Inventory;
using Inventory.Args;
using Inventory.ItemTypes;
using ItemLogic.Interface.Controls.Weapons;
using ItemLogic.Interface.EventArguments;
using UnityEngine;

namespace Facade.Implementation
{
    /// <summary>
    /// The one entry point of the game core: the player character, its inventory and the event broker.
    /// </summary>
    public class Facade
    {
        /// <summary>
        /// Created on first access and kept for the whole run. Being a plain object, it is not
        /// destroyed by level loads.
        /// </summary>
        private static Facade instance;
        private readonly EventBroker broker = new EventBroker();
        private PlayerCharacter character;
        private PlayerInventory inventory;

        public static Facade Instance
        {
            get { return instance ?? (instance = new Facade()); }
        }

        public event EventHandler<CharacterKilledEventArgs> CharacterKilled;

        public ICharacter PlayerCharacterInstance
        {
            get { return character; }
        }

        /// <summary>
        /// Needs SpawnNewPlayerCharacter first. Before that the inventory is null and this throws.
        /// </summary>
        public Weapon ActiveWeapon
        {
            get { return inventory.ActiveWeapon; }
        }

        public void SpawnNewPlayerCharacter()
        {
            SpawnNewPlayerCharacter(Vector3.zero);
        }

        /// <summary>
        /// Creates the player character with the starting weapons, a gun and the grappling hook, and
        /// activates the first.
        /// </summary>
        public void SpawnNewPlayerCharacter(Vector3 position)
        {
            var player = new GameObject("Player");
            player.tag = "Player";
            player.transform.position = position;
            character = player.AddComponent<PlayerCharacter>();
            // The character's Killed is re-raised as the facade's CharacterKilled, so listeners on
            // the facade need not rebind when a new character is spawned.
            character.Killed += (sender, args) =>
            {
                if (CharacterKilled != null)
                {
                    CharacterKilled(sender, args);
                }
            };
            // Every spawn starts a fresh inventory: a gun with 30 bullets and a grappling hook
            // that needs no ammo, with the gun active.
            inventory = new PlayerInventory();
            var weapons = new[] { new Weapon("Gun", 30), new Weapon("GrapplingHook") };
            inventory.Add(weapons);
            // Only handlers already subscribed receive this. One subscribing later does not see
            // the spawn's events.
            broker.Publish("InventoryContentChanged", new InventoryContentChangedEventArgs(weapons));
            PublishWeaponActivated();
        }

        public void RespawnPlayerCharacter(Vector3 position)
        {
            // Clearing the velocity keeps the respawned body from carrying on with the speed it
            // had when it was killed.
            character.gameObject.SetActive(true);
            character.transform.position = position;
            character.rigidbody.velocity = Vector3.zero;
        }

        public void CameraFollowTarget(Transform target)
        {
            // Adds another CameraFollow on every call. It needs a camera tagged MainCamera.
            Camera.main.gameObject.AddComponent<CameraFollow>().Target = target;
        }

        public void StartMoveRight()
        {
            character.Move(1);
        }

        public void StartMoveLeft()
        {
            character.Move(-1);
        }

        public void StopMoving()
        {
            character.Move(0);
        }

        public void Jump(JumpArgs args)
        {
            character.Jump(args);
        }

        public void SelectNextWeapon()
        {
            inventory.SelectWeapon(1);
            PublishWeaponActivated();
        }

        public void SelectPreviousWeapon()
        {
            inventory.SelectWeapon(-1);
            PublishWeaponActivated();
        }

        /// <exception cref="ArgumentException">The inventory holds no weapon of that name.</exception>
        public void SelectWeapon(string name)
        {
            // When the name is missing this throws before publishing, so a failed select publishes
            // nothing.
            inventory.SelectWeapon(name);
            PublishWeaponActivated();
        }

        public void UseCurrentWeapon(IWeaponUsageArgs args)
        {
            inventory.ActiveWeapon.Use(args);
        }

        public IItem GetItem(string name)
        {
            return inventory.GetItem(name);
        }

        public void SubscribeToEvent<T>(string eventName, Action<T> handler)
        {
            broker.Subscribe(eventName, handler);
        }

        private void PublishWeaponActivated()
        {
            broker.Publish("WeaponActivated", new WeaponActivatedEventArgs(inventory.ActiveWeapon));
        }
    }
}
