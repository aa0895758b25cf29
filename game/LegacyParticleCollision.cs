using System;
using UnityEngine;

/// <summary>
///   Use custom events in sync with particles.
///   Legacy version using OnParticleCollision.
/// </summary>
public class LegacyParticleCollision : MonoBehaviour
{
    public event Action ParticleCollided;

    /// <summary>
    /// Unity calls this on a particle collision; subscribers are optional.
    /// </summary>
    void OnParticleCollision()
    {
        if (ParticleCollided != null)
        {
            ParticleCollided();
        }
    }
}
