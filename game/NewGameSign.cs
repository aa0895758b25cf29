using UnityEngine;

/// <summary>
///   Sign to start a new game.
/// </summary>
public class NewGameSign : MainMenueSign
{
    public string CfgLevelName = "Showcase 1";

    private bool loadingLevel;

    private void Update()
    {
    }

    protected override void OnMouseDown()
    {
        base.OnMouseDown();
        // Plays the click sound through the base class, then loads the configured scene.
        Application.LoadLevel(CfgLevelName);
    }
}
