/*
 * Scales this object's light and particle emission by its distance from its starting position,
 * recomputed every frame.
 */
using UnityEngine;

public class PositionDependetEffect : MonoBehaviour
{
	private Vector3 startingPosition;
	private float startingParticleEmissionRate;
	private float startingLightIntensity;
	private Light lightComponent;

	public ParticleSystem Particles;
	public float LightIntensityIncreaseFactor;
	public float ParticleEmissionIncreaseFactor;
	

	void Start()
	{
		lightComponent=light;

		// Starting values are captured once, so per-frame scaling never compounds.
		startingParticleEmissionRate=Particles.emissionRate;
		startingLightIntensity=lightComponent.intensity;
		startingPosition=transform.position;
	}

	float GetPositionDelta()
	{
		return Vector3.Distance(transform.position, startingPosition);
	}

	void Update()
	{
		float positionDelta=GetPositionDelta();

		// Below 0.05 units the light turns off and emission resets.
		if (positionDelta<0.05f)
		{
			lightComponent.enabled=false;
			Particles.emissionRate=startingParticleEmissionRate;
		}
		else
		{
			// Example: distance 2, factors 0.5 and starting emission 10 give emission
			// 10+2*0.5*10=20.
			lightComponent.enabled=true;
			// LightIntensity
			lightComponent.intensity=positionDelta*LightIntensityIncreaseFactor*startingLightIntensity;
			// ParticleEmissionRate
			Particles.emissionRate=startingParticleEmissionRate+positionDelta*ParticleEmissionIncreaseFactor*startingParticleEmissionRate;
		}
	}
}
