using UnityEngine;

namespace CharacterLogic.Interface
{
    public interface ICharacter
    {
        Transform CharacterTransform { get; }

        /// <summary>
        /// What a hazard calls; the facade raises CharacterKilled.
        /// </summary>
        void Kill();
    }
}
