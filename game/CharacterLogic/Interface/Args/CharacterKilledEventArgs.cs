using System;

namespace CharacterLogic.Interface.Args
{
    /// <summary>
    /// Carries no data. The sender is the character that was killed.
    /// </summary>
    public class CharacterKilledEventArgs : EventArgs
    {
    }
}
