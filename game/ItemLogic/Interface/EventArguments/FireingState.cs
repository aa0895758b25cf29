namespace ItemLogic.Interface.EventArguments
{
    /// <summary>
    /// BeginFireing fires one shot. EndFireing only clears Weapon.Fireing.
    /// </summary>
    public enum FireingState
    {
        BeginFireing,
        EndFireing
    }
}
