using UnityEngine;

namespace Utilities.Implementation
{
	public class LineRendererHelper : MonoBehaviour
	{
		private bool _scaleX = true;
		
		private bool _scaleY = true;
		
		[SerializeField]
		protected LineRenderer CfgLineRenderer;
		
		[SerializeField]
		protected Vector2 CfgScaleDirection;
		
		[SerializeField]
		protected float CfgScaleFactor;
		
		[SerializeField]
		protected Transform CfgTargetTransform;
		
		private Vector2 _initialScaling;

		private void LateUpdate()
		{
			// if there is no line renderer or target assigned, don't do anything..
			if (!CfgLineRenderer || !CfgTargetTransform)
				return;

			// the first point always remains at the origin..
			// so just set the second point to the position of the target..
			Vector3 localPosition = transform.InverseTransformPoint(CfgTargetTransform.position);

			// Point 0 stays at the local origin set in Start, so only the end point moves.
			CfgLineRenderer.SetPosition(1, localPosition);

			// scale the texture..
			
			// calculate the distance between the target and the origin of the beam..
			float distance = Vector3.Distance(transform.position, CfgTargetTransform.position);

			// apply the scale factor..
			// (a direction has been specified to disallow scaling in some directions..)
			Vector2 scaleFactor = Vector2.zero;

			// if we are allowed to scale in the x-direction..
			if (_scaleX)
			{
				scaleFactor.x = _initialScaling.x * distance * CfgScaleFactor;
			}

			else
			{
				scaleFactor.x = _initialScaling.x;
			}

			// if we are allowed to scale in the y-direction..
			if (_scaleY)
			{
				scaleFactor.y = _initialScaling.y * distance * CfgScaleFactor;
			}

			else
			{
				scaleFactor.y = _initialScaling.y;
			}

			// A disabled direction keeps its initial scale. Example: initial scale (1, 1),
			// distance 4, factor 0.5, only x enabled gives (2, 1).
			CfgLineRenderer.material.mainTextureScale = scaleFactor;
		}

		private void Start()
		{
			// the line renderer has to be assigned from the inspector..
			if (!CfgLineRenderer)
			{
				Debug.LogError("Please assign a lineRenderer.");
				// The flags and initial scaling stay at their defaults, so LateUpdate never runs
				// while no line is assigned.
				return;
			}

			// when a scale direction is specified, the beam is only allowed to scale in that direction..
			// this can be fine tuned with the scale factor..
			CfgScaleDirection.Normalize();
			// After normalizing, only which components are zero matters; a zero scale direction
			// disables scaling on both axes, and so does a zero factor.
			CfgScaleDirection *= CfgScaleFactor;

			// if the scale value is zero in some direction..
			// then no scaling is allowed in that direction..
			if (CfgScaleDirection.x == 0.0f)
				_scaleX = false;
			if (CfgScaleDirection.y == 0.0f)
				_scaleY = false;

			// record the initial scalings..
			// the newly calculated scalings will be multiplied by these values..
			_initialScaling.x = CfgLineRenderer.material.mainTextureScale.x;
			// The base texture scale is read once here; LateUpdate multiplies by it each frame, so
			// later changes to the material's scale are ignored and would be overwritten.
			_initialScaling.y = CfgLineRenderer.material.mainTextureScale.y;

			// initialize the verts..
			CfgLineRenderer.SetVertexCount(2);
			CfgLineRenderer.SetPosition(0, Vector3.zero);
			// Both ends start together, so the line has zero length until the first LateUpdate.
			CfgLineRenderer.SetPosition(1, Vector3.zero);

			// we want the line to be local..
			// i.e. relative to this instance..
			// this makes it easier to spawn beam clones from prefabs..
			CfgLineRenderer.useWorldSpace = false;
		}
	}
}
