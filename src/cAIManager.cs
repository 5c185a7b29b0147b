/// <summary>
/// Entry point for entity AI. The numbered AI types are stored in the entity and character tables.
/// </summary>
public abstract class cAIManager
{
	public const int AITYPE_BOSS = 201;
	public const int AITYPE_NPC_GENERIC = 300;
	public const int AITYPE_NPC_STANDSTILL_TELEPORTBACK = 302;
	public const int AITYPE_NPC_STANDSTILL_DONTTELEPORTBACK = 303;
	public const int AITYPE_NPC_FOLLOWPLAYERALWAYS = 900;
	public const int AITYPE_NPC_GENERIC_GUARD = 305;
	public const int AITYPE_NPC_ROGUE = 306;
	public const int AITYPE_WILDLIFE_BIRD = 400;
	public const int AITYPE_PLAYERCOMPANION_NORMAL = 800;

	public static cAIManager mInstance;
	public static cMapPosition mWorkingPosition = new cMapPosition(0f, 0f, 0);

	/// <summary>
	/// Runs one physics step of AI; false tells the entity to skip the rest of its step.
	/// </summary>
	public static bool processAI_FIXED_UPDATE(cEntity e, int aiTypeIn)
	{
		// A scripted move (automove) steps here, as the player's steps in cEntity; the AI runs on and waits for it.
		if (e.mExtension_Automove != null && !e.mExtension_Automove.movement_Update(e.transform.position)) { e.automove_Delete(); }
		return mInstance.processAI_GameSpecific_FIXED_UPDATE(e, aiTypeIn);
	}

	public abstract bool processAI_GameSpecific_FIXED_UPDATE(cEntity e, int aiTypeIn);
	public abstract void aiMacro_RandomiseFollowTargetOffsets_instance_NOW(cEntity e);
}
