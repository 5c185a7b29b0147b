/*
 * Base component for pooled one-shot particle effects. Awake caches the particle system and
 * sorting group, and setActive switches the object on or off and starts playback. When the
 * particle system reports that it has stopped, the object deactivates itself, and the pools that
 * look for inactive instances can then reuse it. cQuickEffectManualEmit instead emits single
 * particles at given positions.
 */
using UnityEngine;

public class cQuickEffect:MonoBehaviour{
	protected ParticleSystem mParticleSystem;
	protected UnityEngine.Rendering.SortingGroup mSortingGroup;
	protected bool mIsActive;
	protected bool mIsActive_HasBeenSet;
	public void Awake(){
		mParticleSystem=GetComponent<ParticleSystem>();
		mSortingGroup=GetComponent<UnityEngine.Rendering.SortingGroup>();
	}
	public void setActive(bool valIn){
		// The first call always applies. After that, asking for the current state does nothing, so
		// an effect that is already playing is not restarted.
		if(mIsActive==valIn && mIsActive_HasBeenSet)return;
		mIsActive_HasBeenSet=true;
		mIsActive=valIn;
		// The object is activated before Play, as a particle system on an inactive object doesn't play.
		gameObject.SetActive(valIn);
		if(valIn && mParticleSystem)mParticleSystem.Play();
	}
	public void OnParticleSystemStopped(){
		setActive(false);
	}
}
public class cQuickEffectManualEmit:MonoBehaviour{
	protected ParticleSystem mParticleSystem;
	private ParticleSystem.EmissionModule mEmission;
	private ParticleSystem.EmitParams mEmissionParams;
	protected bool mIsActive;
	protected bool mIsActive_HasBeenSet;
	public void Awake(){
		mParticleSystem=GetComponent<ParticleSystem>();	
		mEmission=mParticleSystem.emission;
		mEmissionParams=new ParticleSystem.EmitParams();
	}
	public void clearAll(){
		mParticleSystem.Clear();
	}
	protected void requestEmit_Instance(Vector3 positionIn){
		print("spark at "+positionIn);
		mEmissionParams.position=positionIn;
		mEmissionParams.applyShapeToPosition=true;
		mParticleSystem.Emit(mEmissionParams,1);
	}
}
