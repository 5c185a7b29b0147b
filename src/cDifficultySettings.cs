/// <summary>
/// Holds enemy HP and damage multipliers, with a static default and a current setting that
/// setDifficulty replaces.
/// </summary>
public class cDifficultySettings
{
    public float mEnemyHPMult = 1f;
    public float mEnemyDamageMult = 1f;

    public cDifficultySettings(float enemyHPMult = 1f, float enemyDamageMult = 1f)
    {
        mEnemyHPMult = enemyHPMult;
        mEnemyDamageMult = enemyDamageMult;
    }

    public static void setDifficulty(cDifficultySettings d)
    {
        // Passing null restores the shared default instance.
        mCurrent = d != null ? d : mDefault;
    }

    public static cDifficultySettings mDefault = new cDifficultySettings();
    public static cDifficultySettings mCurrent = mDefault;
}
