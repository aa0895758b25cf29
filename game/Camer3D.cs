using System;
using UnityEngine;

[Serializable]
public class Camer3D : MonoBehaviour
{
	public float CameraTime = 0.3f;
	public Transform Player;
	
	private Transform myCamera;
	private Vector3 cameraVelocity;

	public virtual void Start()
	{
		myCamera = transform;
	}

	public virtual void Update()
	{
		// Each axis eases toward the player separately and z is left alone. The x and y of
		// cameraVelocity carry each axis's SmoothDamp velocity between frames, so they must not
		// be reset. Player must be assigned.
		Vector3 position = myCamera.position;
		position.x = Mathf.SmoothDamp(myCamera.position.x, Player.position.x, ref cameraVelocity.x, CameraTime);
		myCamera.position = position;
		position = myCamera.position;
		position.y = Mathf.SmoothDamp(myCamera.position.y, Player.position.y, ref cameraVelocity.y, CameraTime);
		myCamera.position = position;
	}
}
