namespace ItemLogic.Interface.EventArguments
{
    /// <summary>
    /// State cannot change after construction, so one instance per state serves every shot.
    /// </summary>
    public class WeaponUsageArgs : IWeaponUsageArgs
    {
        public WeaponUsageArgs(FireingState state)
        {
            State = state;
        }

        public FireingState State { get; private set; }
    }
}
