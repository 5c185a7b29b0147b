/*
 * Runs a mount's beam: a sprite stretched down to the ground, a 2D collider, and three particle
 * systems. setShouldBeOn switches the collider and particles. Switching off also sets the scale
 * and particle-height targets to zero. updateManual switches the beam off when the mount is
 * inactive or there is no main player. While on, it raycasts to the ground and retargets the beam
 * length. Both values then ease toward their targets through updateDampening.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

public class cUFOBeam : MonoBehaviour {
	private bool                        mShouldBeOn;
	/// <summary>
	/// Lets the first setShouldBeOn(false) take effect even though mShouldBeOn already defaults to
	/// false.
	/// </summary>
	private bool						mShouldBeOn_HasBeenSetYet;
	private float						mOriginalBeamHeight;
	private cPercChanger                mPercChanger_ScaleY = new cPercChanger(1.0f, 1.0f, 0.065f);
	private cPercChanger                mPercChanger_ParticleBottomPositionY = new cPercChanger(1.0f, 1.0f, 0.065f);


	private ParticleSystem				mParticle_Top;
	private ParticleSystem				mParticle_BottomL;
	private ParticleSystem				mParticle_BottomR;
	private Transform					mBeam_Transform;
	private BoxCollider2D				mBeam_Collider;

	// **************************************************************************** init
	private void Awake () {
		mParticle_Top       = GetComponent<ParticleSystem>();
		mParticle_BottomL   = transform.Find("particleBottomL").GetComponent<ParticleSystem>();
		mParticle_BottomR   = transform.Find("particleBottomR").GetComponent<ParticleSystem>();
		mBeam_Transform     = transform.Find("beam");
		mBeam_Collider      = mBeam_Transform.GetComponent<BoxCollider2D>();
		// Snaps everything to zero instead of easing, so the beam starts hidden.
		forceOff();

		// Beam sprite height at scale 1, used to convert a world height into a y scale.
		mOriginalBeamHeight = mBeam_Transform.GetComponent<SpriteRenderer>().sprite.bounds.size.y;
	}

	// **************************************************************************** set/get
	public void setShouldBeOn (bool valIn) {
		// Repeating the current state does nothing, so calling this every frame does not restart
		// the particles.
		if (valIn == mShouldBeOn && mShouldBeOn_HasBeenSetYet) {
			return;
		}
		mShouldBeOn = valIn;
		mShouldBeOn_HasBeenSetYet = true;
		mBeam_Collider.enabled = valIn;
		if (mShouldBeOn) {
			mParticle_Top.Play();
			mParticle_BottomL.Play();
			mParticle_BottomR.Play();
		} else {
			mParticle_Top.Stop();
			mParticle_BottomL.Stop();
			mParticle_BottomR.Stop();

			mPercChanger_ScaleY.setTarget(0.0f);
			mPercChanger_ParticleBottomPositionY.setTarget(0.0f);
		}
	}

	public void forceOff () {
		setShouldBeOn(false);
		mPercChanger_ScaleY.setCurrentAndTarget_AsSame(0.0f);
		mPercChanger_ParticleBottomPositionY.setCurrentAndTarget_AsSame(0.0f);
		mParticle_Top.Stop();
		mParticle_BottomL.Stop();
		mParticle_BottomR.Stop();
		mBeam_Transform.localScale = new Vector2(mBeam_Transform.localScale.x, 0.0f);
	}

	

	// **************************************************************************** update
	public void updateManual (bool isMountActiveIn) {
		cPlayer ePlayer = cPlayer.getMainPlayer();
		if (isMountActiveIn && ePlayer != null) {
			cUtil.log("TODO: Get back beam button");
		} else {
			setShouldBeOn(false);
		}

		if (mShouldBeOn) {
			RaycastHit2D hit2D = Physics2D.Raycast(transform.position, cPlayer.mPhysics_RaycastDirection_D, 20.0f,
				cGameSettings.LAYERMASK_ENTITYCOLLISION_GROUND);
			// If no ground lies within 20 units, the previous targets are kept.
			if (hit2D.collider) {
				// With the beam at y = 5, ground at y = 1 and a sprite height of 2, the height is
				// 4 and the scale is 2.
				float wantedBeamHeight = transform.position.y - hit2D.point.y;
				float wantedBeamScale = wantedBeamHeight / mOriginalBeamHeight;

				mPercChanger_ScaleY.setTarget(wantedBeamScale);
				mPercChanger_ParticleBottomPositionY.setTarget(wantedBeamHeight);
			}
		}
		// Transforms change only when updateDampening returns true.
		if (mPercChanger_ScaleY.updateDampening()) {
			mBeam_Transform.localScale = new Vector2(mBeam_Transform.localScale.x, mPercChanger_ScaleY.mCurrent);
		}
		if (mPercChanger_ParticleBottomPositionY.updateDampening()) {
			// Bottom particles are lowered by the eased beam height, so they follow the beam's
			// lower end.
			mParticle_BottomL.transform.localPosition = new Vector2(mParticle_BottomL.transform.localPosition.x, -mPercChanger_ParticleBottomPositionY.mCurrent);
			mParticle_BottomR.transform.localPosition = new Vector2(mParticle_BottomR.transform.localPosition.x, -mPercChanger_ParticleBottomPositionY.mCurrent);
		}
	}
}
