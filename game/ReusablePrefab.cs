using UnityEngine;

/// <summary>
/// A pooled object that is restarted instead of instantiated again, and deactivated when done.
/// </summary>
public abstract class ReusablePrefab : MonoBehaviour
{
    public abstract void Restart();

    public void DeactivatePrefab()
    {
        gameObject.SetActive(false);
    }
}
