using UnityEngine;

namespace ControlsLogic.Implementation.Controls.Camera
{
    /// <summary>
    /// Keeps the camera over the target in x and y; its own z stays.
    /// </summary>
    public class CameraFollow : MonoBehaviour
    {
        public Transform Target;

        private void LateUpdate()
        {
            if (Target)
            {
                transform.position = new Vector3(Target.position.x, Target.position.y, transform.position.z);
            }
        }
    }
}
