namespace CharacterLogic.Interface
{
    /// <summary>
    /// PlayerControls reuses one instance for each status, since Status cannot change after
    /// construction.
    /// </summary>
    public class JumpArgs
    {
        public enum JumpControlStatus
        {
            BeginSaltus,
            EndSaltus
        }

        public JumpArgs(JumpControlStatus status)
        {
            Status = status;
        }

        public JumpControlStatus Status { get; private set; }
    }
}
