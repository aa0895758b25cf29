/*
 * Spawns the player character through the shared facade when the scene starts and makes the camera
 * follow it. On every kill reported by the facade, it schedules a respawn after RespawnDelay
 * seconds.
 */
using CharacterLogic.Interface;
using CharacterLogic.Interface.Args;
using ControlsLogic.Implementation.Controls.Camera;
using Facade.Implementation;
using UnityAdapter.Args;
using UnityEngine;

public class GameControl : MonoBehaviour
{
    public Transform StartSpawnLocation;
   

    public float RespawnDelay = 1.0f;
    public ApplicationCoreConfig config;

    private void InstanceOnCharacterKilled(object sender, CharacterKilledEventArgs args)
    {
        // Invoke finds RespawnCharacter by its string name, so renaming that method stops respawns
        // without a compile error.
        Invoke("RespawnCharacter", RespawnDelay);
    }

    private void RespawnCharacter()
    {
        Facade.Implementation.Facade.Instance.RespawnPlayerCharacter(Vector3.zero);
    }


    // Use this for initialization
    private void Start()
    {
        if (StartSpawnLocation)
        {
            Facade.Implementation.Facade.Instance.SpawnNewPlayerCharacter(StartSpawnLocation.position);
        }
        else
        {
            Facade.Implementation.Facade.Instance.SpawnNewPlayerCharacter();
        }
       
        // Needs PlayerCharacterInstance, so it has to come after one of the spawn calls above.
        Facade.Implementation.Facade.Instance.CameraFollowTarget(Facade.Implementation.Facade.Instance.PlayerCharacterInstance.CharacterTransform);
        Facade.Implementation.Facade.Instance.CharacterKilled += InstanceOnCharacterKilled;
    }
}
