using System;
using CharacterLogic.Interface;
using CharacterLogic.Interface.Args;
using UnityEngine;

namespace CharacterLogic.Implementation
{
    /// <summary>
    /// The player character: runs and jumps by setting its body's velocity, and is gone while killed.
    /// </summary>
    [RequireComponent(typeof(Rigidbody))]
    public class PlayerCharacter : MonoBehaviour, ICharacter
    {
        public float Speed = 5f;
        public float JumpSpeed = 8f;

        public event EventHandler<CharacterKilledEventArgs> Killed;

        public Transform CharacterTransform
        {
            get { return transform; }
        }

        public void Kill()
        {
            gameObject.SetActive(false);
            if (Killed != null)
            {
                Killed(this, new CharacterKilledEventArgs());
            }
        }

        /// <summary>
        /// Runs right for a positive direction, left for a negative one, and stops for 0.
        /// </summary>
        public void Move(float direction)
        {
            var velocity = rigidbody.velocity;
            velocity.x = direction * Speed;
            rigidbody.velocity = velocity;
        }

        /// <summary>
        /// BeginSaltus starts the rise; EndSaltus ends it early.
        /// </summary>
        public void Jump(JumpArgs args)
        {
            var velocity = rigidbody.velocity;
            if (args.Status == JumpArgs.JumpControlStatus.BeginSaltus)
            {
                velocity.y = JumpSpeed;
            }
            else if (velocity.y > 0)
            {
                velocity.y = 0;
            }
            rigidbody.velocity = velocity;
        }
    }
}
