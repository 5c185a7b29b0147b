/*
 * Controls a weather particle system on the same GameObject: whether it is shown, how fast it
 * emits, how fast it simulates and how big its shape is. Awake stores the original scales and
 * position and hides the object. sizeSync_Apply uses those stored values to size the shape from
 * the screen dimensions in cUtil. On every second LateUpdate, particles that have drifted outside
 * a box around the camera can be shifted to the far side, so an emitting system keeps covering the
 * view.
 */
using UnityEngine;

public class cWeatherParticleSystemModule : MonoBehaviour
{
	/// <summary>
	/// A multiplier on screen width and height when sizing the shape; at 1.0 the shape covers
	/// exactly one screen.
	/// </summary>
	private const float SCREEN_FILL_SURPLUS = 1.0f;

	public bool mParticleScaleToFitScreen = false;
	public bool mPerformCameraWrapping = false;
	/// <summary>
	/// Flipped on each LateUpdate, so particle wrapping runs on every second frame.
	/// </summary>
	public bool mEveryOtherFrame = false;
	/// <summary>
	/// Emission at percent 1.0; Awake cuts it to 60% on mobile, so 50 becomes 30.
	/// </summary>
	public float mEmmissionRateMax = 50;

	[System.NonSerialized]
	private ParticleSystem mParticlesystem = null;
	[System.NonSerialized]
	private ParticleSystem.Particle[] mCurrentParticles_ForManualUpdate = null;
	[System.NonSerialized]
	private Vector3 mOriginalScale_GameObject;
	[System.NonSerialized]
	private Vector3 mOriginalScale_ParticleShape;
	[System.NonSerialized]
	private Vector3 mOriginalLocalPosition;
	[System.NonSerialized]
	private bool mIsCurrentlyEmitting = false;

	
	public void Awake() 
	{
		this.mParticlesystem = this.GetComponent<ParticleSystem>();

		// Stored before any resizing, because sizeSync_Apply computes every new scale from these
		// starting values.
		this.mOriginalScale_GameObject = this.transform.localScale;
		this.mOriginalLocalPosition = this.transform.localPosition;
		if (this.mParticlesystem)
		{
			this.mOriginalScale_ParticleShape = this.mParticlesystem.shape.scale;

			if (cUtil.isMobile())
				this.mEmmissionRateMax *= 0.6f;
		}

		// Starts hidden until the weather code shows it.
		this.setVisible(false);
	}

	public void setVisible(bool visibleIn)
	{
		// SetActive is called only when the active state has to change.
		if (this.mParticlesystem && (this.mParticlesystem.gameObject.activeSelf != visibleIn))
		{
			this.mParticlesystem.gameObject.SetActive(visibleIn);
		}
	}
	public void particle_SetEmission(float percentIn, bool transitionImmediately)
	{
		if (this.mParticlesystem == null)
			return;

		ParticleSystem.EmissionModule emiss = this.mParticlesystem.emission;
		// Emission rate is percent times maximum: 0.5 with a maximum of 50 gives 25 particles per
		// second.
		emiss.rateOverTime = (percentIn * this.mEmmissionRateMax);

		// An immediate transition to 0.3 or lower also removes the particles that are already
		// alive, instead of letting them fade out.
		if (transitionImmediately && percentIn <= 0.3f)
		{
			this.mParticlesystem.Clear();
		}

		// Wrapping in LateUpdate only runs while this is true.
		this.mIsCurrentlyEmitting = percentIn > 0;
	}
	public void particle_SetOverallSimulationSpeed(float speedIn)
	{
		if (this.mParticlesystem == null)
			return;

		ParticleSystem.MainModule main = this.mParticlesystem.main;
		main.simulationSpeed = speedIn;
	}

	public void sizeSync_Apply()
	{
		if (this.mParticlesystem == null)
			return;


		if (mParticleScaleToFitScreen)
		{
			ParticleSystem.ShapeModule shape = this.mParticlesystem.shape;
			// Dividing by the GameObject scale makes the shape cover the screen in world units:
			// width 20 with scale x 2 gives a shape x of 10. Because only two values are given,
			// the shape z is 0.
			shape.scale = new Vector3((cUtil.mUnityW * SCREEN_FILL_SURPLUS) / this.mOriginalScale_GameObject.x,
										(cUtil.mUnityH * SCREEN_FILL_SURPLUS) / this.mOriginalScale_GameObject.y);
		}
		else
		{
			// The factor that scales the original shape to screen width. For example, width 20,
			// shape x 5 and GameObject scale 2 give 2, so the whole shape and the local offset are
			// doubled.
			float calcDown = (cUtil.mUnityW * SCREEN_FILL_SURPLUS);
			calcDown /= (this.mOriginalScale_ParticleShape.x * this.mOriginalScale_GameObject.x);

			Vector3 shape_Size = this.mOriginalScale_ParticleShape;
			shape_Size *= calcDown;
			ParticleSystem.ShapeModule shape = this.mParticlesystem.shape;
			shape.scale = shape_Size;
			this.transform.localPosition = mOriginalLocalPosition * calcDown;
		}

		
	}

	void LateUpdate()
	{
		if (this.mParticlesystem == null)
			return;

		this.mEveryOtherFrame = !this.mEveryOtherFrame;
		if (this.mEveryOtherFrame == false)
			return;
	
		if (this.mPerformCameraWrapping && this.mIsCurrentlyEmitting && cCamera.mCameraComponent != null) // Only need to wrap while its emittings all of the time, default is false
		{
			// The buffer must hold maxParticles particles or GetParticles cannot return them all.
			if (mCurrentParticles_ForManualUpdate == null || mCurrentParticles_ForManualUpdate.Length < this.mParticlesystem.main.maxParticles)
				mCurrentParticles_ForManualUpdate = new ParticleSystem.Particle[this.mParticlesystem.main.maxParticles];

			int count = this.mParticlesystem.GetParticles(mCurrentParticles_ForManualUpdate);

			Vector3 camPos = cCamera.mCameraComponent.transform.position;
			float hideCameraSurplusMult = 1.3f;
			float widthMult = 1.25f;
			// The wrap box reaches 1.3 half-screens from the camera, so particles are only moved
			// once they are off screen.
			float cameraX_Min = camPos.x - cUtil.mUnityWHalf * hideCameraSurplusMult;
			float cameraX_Max = camPos.x + cUtil.mUnityWHalf * hideCameraSurplusMult;
			// The jump distance is 1.25 screens. With width 20 and the camera at x 0, the box is
			// -13 to 13 and a jump is 25, so a particle at x 14 moves to -11, back inside the box.
			float width_0_to_Max = cUtil.mUnityW * widthMult;

			float cameraY_Max = camPos.y + cUtil.mUnityHHalf * hideCameraSurplusMult;
			float cameraY_Min = camPos.y - cUtil.mUnityHHalf * hideCameraSurplusMult;
			float height_0_to_Max = cUtil.mUnityH * widthMult;

			bool hasDoneAnything = false;
			for (int i = 0; i < count; i++)
			{
				if (mCurrentParticles_ForManualUpdate[i].position.x > cameraX_Max)
				{
					hasDoneAnything = true;
					mCurrentParticles_ForManualUpdate[i].position = new Vector3(mCurrentParticles_ForManualUpdate[i].position.x - width_0_to_Max, mCurrentParticles_ForManualUpdate[i].position.y, mCurrentParticles_ForManualUpdate[i].position.z);
				}
				else if (mCurrentParticles_ForManualUpdate[i].position.x < cameraX_Min)
				{
					hasDoneAnything = true;
					mCurrentParticles_ForManualUpdate[i].position = new Vector3(mCurrentParticles_ForManualUpdate[i].position.x + width_0_to_Max, mCurrentParticles_ForManualUpdate[i].position.y, mCurrentParticles_ForManualUpdate[i].position.z);
				}

				if (mCurrentParticles_ForManualUpdate[i].position.y > cameraY_Max)
				{
					hasDoneAnything = true;
					mCurrentParticles_ForManualUpdate[i].position = new Vector3(mCurrentParticles_ForManualUpdate[i].position.x, mCurrentParticles_ForManualUpdate[i].position.y - height_0_to_Max, mCurrentParticles_ForManualUpdate[i].position.z);
				}
				else if (mCurrentParticles_ForManualUpdate[i].position.y < cameraY_Min)
				{
					hasDoneAnything = true;
					mCurrentParticles_ForManualUpdate[i].position = new Vector3(mCurrentParticles_ForManualUpdate[i].position.x, mCurrentParticles_ForManualUpdate[i].position.y + height_0_to_Max, mCurrentParticles_ForManualUpdate[i].position.z);
				}
			}

			// Particles are written back only when at least one was moved.
			if (hasDoneAnything)
				this.mParticlesystem.SetParticles(mCurrentParticles_ForManualUpdate, count);
		}
	}


}
