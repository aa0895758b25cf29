/*
 * Drives one weapon card in the GUI from facade events. When the activated weapon matches
 * WeaponName, the card grows and moves together with its ghost sprite, and the previously selected
 * card moves back. The sprite's fill shows remaining ammo relative to the highest count seen. The
 * fill refreshes every frame while the card's weapon is active and needs ammo, and once when the
 * weapon first appears in the inventory. Start records the resting and selected transforms that
 * the handlers animate between.
 */
using System;
using System.Collections;
using System.Linq;
using Communication.Implementation;
using Facade.Implementation;
using Inventory;
using Inventory.Args;
using Inventory.ItemTypes;
using ItemLogic.Interface.EventArguments;
using UnityEngine;

/// <summary>
///   Logic component for visual weapon card in the GUI
/// </summary>
[RequireComponent(typeof(UIFilledSprite))]
public class WeaponGUICard : MonoBehaviour
{
    /// <summary>
    ///   The card has two elements, only one of which is responsible for the "filledness" of the image (visual representation for number of bullets)
    ///   However, on this element goes the animation for size and position
    /// </summary>
    public Transform GhostSprite;

    /// <summary>
    ///   Movement animation. Default: <code>Vector3.up</code>
    /// </summary>
    public Vector3 MovementAnimationPositionDelta = Vector3.up;

    /// <summary>
    ///   Time, which animation for position should take
    /// </summary>
    public float MovementAnimationTime = 0.5f;

    /// <summary>
    ///   Time, which animation for size should take
    /// </summary>
    public float SizeAnimationTime = 0.5f;

    /// <summary>
    ///   Weapon name
    /// </summary>
    public string WeaponName;


    /// <summary>
    /// Shared iTween options for both moves; AnimatePosition rewrites its position key before each
    /// call.
    /// </summary>
    private Hashtable animatePositionHashtable;
    private Vector3 initialPosition;
    private Vector3 initialPositionGhost;
    private Vector3 initialScale;
    private Vector3 initialScaleGhost;
    /// <summary>
    /// Highest ammo count seen so far, used as the fill denominator; starts at zero.
    /// </summary>
    private int maxAmmo;
    /// <summary>
    /// Once true, inventory events no longer refresh the card.
    /// </summary>
    private bool pictureInitialized;
    private bool selected;
    private UIFilledSprite sprite;
    /// <summary>
    /// While true, Update recalculates the fill every frame.
    /// </summary>
    private bool updateAmmo;
    private Vector3 weaponSelectedPosition;
    private Vector3 weaponSelectedPositionGhost;
    private Vector3 weaponSelectedScale;
    private Vector3 weaponSelectedScaleGhost;

    private void AnimatePosition(Vector3 filledSpritePosition, Vector3 ghostSpritePosition)
    {
        animatePositionHashtable["position"] = filledSpritePosition;
        iTween.MoveTo(gameObject, animatePositionHashtable);
        animatePositionHashtable["position"] = ghostSpritePosition;
        iTween.MoveTo(GhostSprite.gameObject, animatePositionHashtable);
    }

    private void AnimateScale(Vector3 filledSpriteSize, Vector3 ghostSpriteSize)
    {
        iTween.ScaleTo(gameObject, filledSpriteSize, SizeAnimationTime);
        iTween.ScaleTo(GhostSprite.gameObject, ghostSpriteSize, SizeAnimationTime);
    }

    /// <summary>
    /// Refreshes the fill once, the first time an added item carries this card's weapon name.
    /// </summary>
    private void OnInventoryContentChanged(InventoryContentChangedEventArgs args)
    {
        if (pictureInitialized)
        {
            return;
        }
        var itemsNames = args.AddedItems.Select(x => x.ItemName).ToList();
        if (itemsNames.Contains(WeaponName))
        {
            UpdateAmmo();
            pictureInitialized = true;
        }
    }

    /// <summary>
    /// Every card receives each activation; only the card matching the weapon animates to its
    /// selected transform, and only the previously selected card animates back.
    /// </summary>
    private void OnWeaponActivated(WeaponActivatedEventArgs args)
    {
        var weaponName = args.ActivatedWeapon.ItemName;
        var requiresAmmo = args.ActivatedWeapon.RequiresAmmo;
        if (WeaponName == weaponName)
        {
            AnimateScale(weaponSelectedScale, weaponSelectedScaleGhost);
            AnimatePosition(weaponSelectedPosition, weaponSelectedPositionGhost);
            if (requiresAmmo)
            {
                updateAmmo = true;
            }
            else
            {
                sprite.fillAmount = 1f;
            }
            pictureInitialized = true;
            selected = true;
        }
        else
        {
            if (selected)
            {
                AnimateScale(initialScale, initialScaleGhost);
                AnimatePosition(initialPosition, initialPositionGhost);
                selected = false;
            }
            updateAmmo = false;
        }
    }

    private void Start()
    {
        sprite = GetComponent<UIFilledSprite>();
        Facade.Implementation.Facade.Instance.SubscribeToEvent<WeaponActivatedEventArgs>("WeaponActivated", OnWeaponActivated);
        Facade.Implementation.Facade.Instance.SubscribeToEvent<InventoryContentChangedEventArgs>("InventoryContentChanged",
                                                                           OnInventoryContentChanged);
        initialScale = transform.localScale;
        // Selected size is 20 percent larger, e.g. a local scale of (1, 1, 1) becomes (1.2, 1.2,
        // 1.2).
        weaponSelectedScale = initialScale*1.2f;
        initialScaleGhost = GhostSprite.transform.localScale;
        weaponSelectedScaleGhost = initialScaleGhost*1.2f;
        initialPosition = transform.localPosition;
        weaponSelectedPosition = initialPosition + MovementAnimationPositionDelta;
        initialPositionGhost = GhostSprite.localPosition;
        weaponSelectedPositionGhost = initialPositionGhost + MovementAnimationPositionDelta;
        // The card starts empty until an inventory or activation event fills it.
        sprite.fillAmount = 0f;
        animatePositionHashtable = iTween.Hash("time", MovementAnimationTime, "islocal", true);
    }

    private void Update()
    {
        if (!updateAmmo)
        {
            return;
        }
        UpdateAmmo();
    }

    /// <summary>
    /// Fill is Ammo divided by maxAmmo, e.g. a first reading of 30 sets maxAmmo to 30 and fill 1,
    /// and a later 12 gives 0.4. The zero branch avoids a 0/0 float division, which would give NaN
    /// before any ammo was seen.
    /// </summary>
    private void UpdateAmmo()
    {
        var weapon = Facade.Implementation.Facade.Instance.GetItem(WeaponName) as IWeapon;
        if (!weapon.RequiresAmmo)
        {
            sprite.fillAmount = 1;
            return;
        }
        if (weapon.Ammo > maxAmmo)
        {
            maxAmmo = weapon.Ammo;
        }
        if (weapon.Ammo != 0)
        {
            sprite.fillAmount = (float) weapon.Ammo/maxAmmo;
        }
        else
        {
            sprite.fillAmount = 0;
        }
    }
}
