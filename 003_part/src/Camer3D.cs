using System;
using UnityEngine;

[Serializable]
public class Camer3D : MonoBehaviour
{
	public float CameraTime = 0.3f;
	public Transform Player;
	
	private Transform myCamera;
	private Vector3 cameraTransform;

	public virtual void Start()
	{
		myCamera = transform;
	}

	public virtual void Update()
	{
		// Each axis eases toward the player separately and z is left alone. The x and y of
		// cameraTransform carry each axis's SmoothDamp velocity between frames, so they must not
		// be reset. Player must be assigned.
		float num = Mathf.SmoothDamp(myCamera.position.x, Player.position.x, ref cameraTransform.x, CameraTime);
		Vector3 position = myCamera.position;
		position.x = num;
		myCamera.position = position;
		float num2 = Mathf.SmoothDamp(myCamera.position.y, Player.position.y, ref cameraTransform.y, CameraTime);
		position = myCamera.position;
		position.y = num2;
		myCamera.position = position;
	}
}
