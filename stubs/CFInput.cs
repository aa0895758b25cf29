// Stand-in for CFInput of the Control Freak asset: its touch controls are not here, so it reads
// the stand-in Input that the host sets.
using UnityEngine;

public static class CFInput
{
    public static Vector3 mousePosition { get { return Input.mousePosition; } }

    public static float GetAxis(string axisName)
    {
        return Input.GetAxis(axisName);
    }

    public static float GetAxisRaw(string axisName)
    {
        return Input.GetAxisRaw(axisName);
    }

    public static bool GetButtonDown(string buttonName)
    {
        return Input.GetButtonDown(buttonName);
    }

    public static bool GetButtonUp(string buttonName)
    {
        return Input.GetButtonUp(buttonName);
    }
}
