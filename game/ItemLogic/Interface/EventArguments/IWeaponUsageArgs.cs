namespace ItemLogic.Interface.EventArguments
{
    /// <summary>
    /// What Weapon.Use reads. PlayerControls passes one shared instance for each state.
    /// </summary>
    public interface IWeaponUsageArgs
    {
        FireingState State { get; }
    }
}
