/*
 * Turns keyboard, mouse and controller input into character commands on the shared facade.
 * FixedUpdate maps the Horizontal axis to start and stop movement calls and remembers the last
 * direction in movement. Update handles jump, weapon cycling, firing and the grappling hook.
 * Analog controller axes become press and release edges through two helpers that share one
 * per-axis flag table, and a flag cleared by a delayed call throttles controller weapon cycling.
 */
using System;
using System.Collections.Generic;
using ControlsLogic.Implementation.Controls.Camera;
using Facade.Implementation;
using CharacterLogic.Interface;
using ItemLogic.Interface.Controls.Weapons;
using UnityEngine;

public class PlayerControls : MonoBehaviour
{
    /// <summary>
    /// Seconds after a weapon change before switchingWeapons is cleared and the controller axis may
    /// change weapons again.
    /// </summary>
    private const float SwitchingWeaponsDelay = 0.1f;

    /// <summary>
    /// Last direction sent to the facade, so held digital input does not resend the same start call
    /// on each physics step.
    /// </summary>
    private enum Movement
    {
        MovingLeft,
        MovingRight,
        StandingStill
    }

    private Movement movement;
    private bool switchingWeapons;

    /// <summary>
    /// Argument objects are built once and passed on every begin or end call instead of being
    /// created per frame.
    /// </summary>
    private ItemLogic.Interface.EventArguments.IWeaponUsageArgs _defaultWeaponUsageArgsBeginToFire = new ItemLogic.Interface.EventArguments.WeaponUsageArgs(ItemLogic.Interface.EventArguments.FireingState.BeginFireing);
    private ItemLogic.Interface.EventArguments.IWeaponUsageArgs _defaultWeaponUsageArgsEndFireing = new ItemLogic.Interface.EventArguments.WeaponUsageArgs(ItemLogic.Interface.EventArguments.FireingState.EndFireing);
    private JumpArgs jumpArgsBegin = new JumpArgs(JumpArgs.JumpControlStatus.BeginSaltus);
    private JumpArgs jumpArgsEnd = new JumpArgs(JumpArgs.JumpControlStatus.EndSaltus);
    /// <summary>
    /// Pressed state per axis name, read and written by both digital axis helpers; an axis gets an
    /// entry the first time either helper sees it.
    /// </summary>
    private Dictionary<string, bool> axisDigitalStatus = new Dictionary<string, bool>();
    void FixedUpdate()
    {
        // When the raw axis reads zero the smoothed value can still be large, so start calls here
        // are sent on every step past the threshold, without looking at movement.
        if (CFInput.GetAxisRaw("Horizontal") == 0)
        {
            if (CFInput.GetAxis("Horizontal") < -0.9f)
            {
                this.movement = Movement.MovingLeft;
                Facade.Implementation.Facade.Instance.StartMoveLeft();
            }
            else if (CFInput.GetAxis("Horizontal") > 0.9f)
            {
                this.movement = Movement.MovingRight;
                Facade.Implementation.Facade.Instance.StartMoveRight();
            }
            else if (Mathf.Abs(CFInput.GetAxis("Horizontal")) < 0.05f)
            {
                this.movement = Movement.StandingStill;
                Facade.Implementation.Facade.Instance.StopMoving();
            }
        }
        else
        {
            // With raw input present, a start call is only sent when the direction differs from
            // movement. Values between 0.05 and 0.9 in size change nothing, e.g. 0.5 keeps the
            // previous movement.
            if (CFInput.GetAxis("Horizontal") > 0.9f)
            {
                if (this.movement == Movement.StandingStill || this.movement == Movement.MovingLeft)
                {
                    this.movement = Movement.MovingRight;
                    Facade.Implementation.Facade.Instance.StartMoveRight();
                }
            }
            if (CFInput.GetAxis("Horizontal") < -0.9f)
            {
                if (this.movement == Movement.StandingStill || this.movement == Movement.MovingRight)
                {
                    this.movement = Movement.MovingLeft;
                    Facade.Implementation.Facade.Instance.StartMoveLeft();
                }
            }
            if (Mathf.Abs(CFInput.GetAxis("Horizontal")) < 0.05f)
            {
                this.movement = Movement.StandingStill;
                Facade.Implementation.Facade.Instance.StopMoving();
            }
        }
    }

    void Start()
    {
        this.movement = Movement.StandingStill;
    }

    /// <summary>
    /// Returns true only on the first call where the axis rises above zero, then false until
    /// GetDigitalAxisInputUp sees it at or below zero; e.g. readings 0, 0.3, 0.8, 0 give true at
    /// 0.3 here and true at the final 0 from the Up helper.
    /// </summary>
    private bool GetDigitalAxisInputDown(string axisName)
    {
        if (!axisDigitalStatus.ContainsKey(axisName))
        {
            axisDigitalStatus[axisName] = false;
        }

        if (!axisDigitalStatus[axisName] && CFInput.GetAxis(axisName) > 0)
        {
            axisDigitalStatus[axisName] = true;
            return true;
        }
        return false;
    }

    private bool GetDigitalAxisInputUp(string axisName)
    {
        if (!axisDigitalStatus.ContainsKey(axisName))
        {
            axisDigitalStatus[axisName] = false;
        }

        if (axisDigitalStatus[axisName] && CFInput.GetAxis(axisName) <= 0)
        {
            axisDigitalStatus[axisName] = false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Called by name through Invoke after SwitchingWeaponsDelay.
    /// </summary>
    private void FinishWeaponSwitch()
    {
        this.switchingWeapons = false;
    }

    void Update()
    {
        #region Jump Controls

        if (CFInput.GetButtonDown("Jump") || GetDigitalAxisInputDown("ControllerJumpAxis"))
        {
            Facade.Implementation.Facade.Instance.Jump(this.jumpArgsBegin);
        }
        else if (CFInput.GetButtonUp("Jump") || GetDigitalAxisInputUp("ControllerJumpAxis"))
        {
            Facade.Implementation.Facade.Instance.Jump(this.jumpArgsEnd);
        }

        #endregion

        #region Weapon Controls

        // Since && binds tighter than ||, the switchingWeapons check only guards the controller
        // axis term; scroll wheel and CycleWeapon input act whenever present. A negative scroll
        // selects the previous weapon.
        if (CFInput.GetAxis("Mouse ScrollWheel") < 0f ||
            (CFInput.GetButtonDown("CycleWeapon") && CFInput.GetAxisRaw("CycleWeapon") > 0) ||
            CFInput.GetAxis("ControllerWeaponChangeAxis") > 0 && !this.switchingWeapons)
        {
            this.switchingWeapons = true;
            Facade.Implementation.Facade.Instance.SelectPreviousWeapon();
            Invoke("FinishWeaponSwitch", SwitchingWeaponsDelay);
        }
        else if (CFInput.GetAxis("Mouse ScrollWheel") > 0f ||
            CFInput.GetButtonDown("CycleWeapon") && CFInput.GetAxisRaw("CycleWeapon") < 0 ||
            CFInput.GetAxis("ControllerWeaponChangeAxis") < 0 && !this.switchingWeapons)
        {
            this.switchingWeapons = true;
            Facade.Implementation.Facade.Instance.SelectNextWeapon();
            Invoke("FinishWeaponSwitch", SwitchingWeaponsDelay);
        }

        #endregion

        #region Fire weapon

        if (CFInput.GetButtonDown("Fire1") || GetDigitalAxisInputDown("ControllerFiringAxis"))
        {
            Facade.Implementation.Facade.Instance.UseCurrentWeapon(_defaultWeaponUsageArgsBeginToFire);
        }
        else if (CFInput.GetButtonUp("Fire1") || GetDigitalAxisInputUp("ControllerFiringAxis"))
        {
            Facade.Implementation.Facade.Instance.UseCurrentWeapon(_defaultWeaponUsageArgsEndFireing);
        }

        #endregion

        #region Use grappling hook

        // Fires the grappling hook without leaving it selected: the active weapon name is saved,
        // the hook is selected and fired, then the saved weapon is reselected. An
        // ArgumentException from any step is ignored and skips the steps after it.
        if (CFInput.GetButtonDown("FireGrapplingHook"))
        {
            try
            {
                var prevWeaponName = Facade.Implementation.Facade.Instance.ActiveWeapon.ItemName;
                Facade.Implementation.Facade.Instance.SelectWeapon("GrapplingHook");
                Facade.Implementation.Facade.Instance.UseCurrentWeapon(_defaultWeaponUsageArgsBeginToFire);
                Facade.Implementation.Facade.Instance.SelectWeapon(prevWeaponName);
            }
            catch (ArgumentException) { }
        }
        #endregion
    }
}
