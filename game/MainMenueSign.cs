using UnityEngine;

/// <summary>
///   Base class for all signs in the main menue
/// </summary>
[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(Collider))]
public class MainMenueSign : MonoBehaviour
{
    /// <summary>
    ///   Sound to be played on mouse click
    /// </summary>
    public AudioClip CfgOnClickSound;

    /// <summary>
    ///   Sound to be played when the mouse enters the sign.
    /// </summary>
    public AudioClip CfgOnOverSound;

    /// <summary>
    ///   List of lightning, which will be enabled, when staying over the sign.
    /// </summary>
    public Light[] CfgSignLights;

    // When the mouse clicks on the GUIElement or Collider, it will trigger the sound
    protected virtual void OnMouseDown()
    {
        // No sound is played when no clip is assigned.
        if (CfgOnClickSound)
        {
            audio.PlayOneShot(CfgOnClickSound);
        }
    }

    // When the mouse hovers over the GUIElement or Collider, it will trigger the sound and allows the light to light up
    protected virtual void OnMouseEnter()
    {
        if (CfgOnOverSound)
        {
            audio.PlayOneShot(CfgOnOverSound);
        }

        // The lights stay on until OnMouseExit turns them off.
        foreach (Light l in CfgSignLights)
        {
            l.enabled = true;
        }
    }

    // Light off
    protected virtual void OnMouseExit()
    {
        foreach (Light l in CfgSignLights)
        {
            l.enabled = false;
        }
    }
}
