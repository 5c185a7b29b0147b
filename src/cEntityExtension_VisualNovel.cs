/// <summary>
/// Holds per-entity state for visual novel scenes: the linked entity, its character data, an
/// on-screen state and several flags. Only the entity is set on construction.
/// </summary>
public class cEntityExtension_VisualNovel
{
    public cEntity mLinkedEntity;
    public cCharacterData mLinkedCharacterData;

    public int mOnScreenState;
    public bool mProcessNextDialogueFlowWhenFinishedMoving;
    public bool mProcessNextDialogueFlowWhenFinishedScope;

    public bool mSetAsScopeTalkingWhenFinishedMoving;
    public bool mTalkingScope_IsIn;

    public cEntityExtension_VisualNovel(cEntity entityIn) 
    {
        mLinkedEntity = entityIn;
    }
}
