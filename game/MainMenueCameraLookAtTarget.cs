using UnityEngine;

/// <summary>
///   Move light sphere as a target in accordance with the mouse move.
/// </summary>

public class MainMenueCameraLookAtTarget : MonoBehaviour
{
    /// <summary>
    ///   Lower Limit of feasible movement area.
    /// </summary>
    public Vector2 CfgLowerLimit;

    /// <summary>
    ///   Movable target of the camera look at component.
    /// </summary>
     public Transform CfgTarget;

    /// <summary>
    ///   Upper Limit of feasible movement area.
    /// </summary>
    public Vector2 CfgUpperLimit;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        //Cast Cursor to World Position
        CfgTarget.position = Camera.main.ScreenToWorldPoint(new Vector3(CFInput.mousePosition.x, CFInput.mousePosition.y, 30f));

        //Check Limits
        if(CfgTarget.position.x > CfgUpperLimit.x)
        {
            // Clamping also sets z to 0. When x and y are both in range, z keeps the projected
            // depth of 30 from the camera. Each axis is clamped on its own, so a projected x of 7
            // with an upper limit of 5 becomes 5.
            CfgTarget.position = new Vector3(CfgUpperLimit.x, CfgTarget.position.y, 0);
        }else if (CfgTarget.position.x < CfgLowerLimit.x)
        {
            CfgTarget.position = new Vector3(CfgLowerLimit.x, CfgTarget.position.y, 0);
        }

        if (CfgTarget.position.y > CfgUpperLimit.y)
        {
            CfgTarget.position = new Vector3(CfgTarget.position.x, CfgUpperLimit.y, 0);
        }
        else if (CfgTarget.position.y < CfgLowerLimit.y)
        {
            CfgTarget.position = new Vector3(CfgTarget.position.x, CfgLowerLimit.y, 0);
        }
    }
}
