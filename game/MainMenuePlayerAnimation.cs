using UnityEngine;
/// <summary>
///   Plays a few animations for the main menu player animation with randompropability.
/// </summary>
public class MainMenuePlayerAnimation : MonoBehaviour
{
    /// <summary>
    ///   List of possible animations to play.
    /// </summary>
    public AnimationClip[] CfgAnimationClips;

    /// <summary>
    ///   Propabilities for animation to play
    /// </summary>
    public float[] CfgAnimationPossibilities;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        //Check if animation is still playing
        if(animation.isPlaying)return;

        //Check which animations is to be played.
        for (int i = 0; i < CfgAnimationPossibilities.Length;i++ )
        {
            // Each clip gets its own roll, in array order, and the first success plays. With 0.5
            // and 0.5, the first plays half the time and the second a quarter. If every roll
            // fails, nothing plays and the rolls repeat next frame. CfgAnimationClips needs at
            // least as many entries as this array.
            if(Random.Range(0.0f,1.0f) <= CfgAnimationPossibilities[i])
            {
                animation.clip = CfgAnimationClips[i];
                animation.Play();
                break;
            }
        }
    }
}
