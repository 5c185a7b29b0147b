/*
 * Builds the whole projectile table in one straight pass. Every melee swing, ranged shot, player
 * ability, trap and NPC spell is a cProjectileData made by one of two calls. cr9D3 takes a
 * GameObject and a sound. cr9D3n takes a cProjectile_GamePrefab that already bundles prefab and
 * sounds. Chained setters such as crHitData, crDamageMult, setSpriteColor and setNPCSpellData then
 * shape the entry, and setData stores the arrays in named containers. Locals declared near the top
 * are shared by many entries. The per-element NPC spell containers must be filled before the mixed
 * NPC groups near the end copy entries out of their mData by index.
 */
using UnityEngine;

public partial class DBProjectileTQ : DBProjectile
{
    /// <summary>
    /// Fills this class's containers and the DBProjectile defaults. There is no branch or loop, so
    /// every statement runs in source order on each call. The few reads of earlier results work
    /// only because their writes come higher up: the generic melee hits, the per-element
    /// de_NPCSpells_* tiers and the reassigned locals. When adding an entry that reuses one of
    /// those, place it below the statement that creates or reassigns it.
    /// </summary>
    public override void loadDatabase()
    {
        // Runs ahead of every cr9D3 and cr9D3n call. Whatever DBProjectile prepares from these two
        // sizes and from the base "projectile" prefab returned by pre is therefore in place before
        // the first entry is built.
        DBProjectile.setArraySize(430, 100, pre("projectile"));

        // Local handles to the DBElementTQ element records. crHitData pairs one of them with a
        // number, as in crHitData(fir, 28f) for the first fire circle tier. The NPC spell regions
        // further down do not name these in each call; they copy one into npcelement per region
        // and pass that instead.
        cElementData phy = DBElementTQ.rPhysical;
        cElementData mag = DBElementTQ.rMagical;
        cElementData fir = DBElementTQ.rFire;
        cElementData ice = DBElementTQ.rIce;
        cElementData ear = DBElementTQ.rEarth;
        cElementData dar = DBElementTQ.rDark;
        cElementData lig = DBElementTQ.rLight;

        // Tints built with the leading true flag and four 0–255 channels. Many setSpriteColor
        // calls below name them, so changing a channel here changes every entry that uses the
        // colour. cNPCNecromancer alone tints the Naiad_Fire shot, all Spirit variants except
        // Lord, DemonSpawn, Felworm_Crypt, Pulpyt, Bane_Fire, de_Wyvern4 and de_Dragon_Fire.
        cColor cNPCNecromancer = new cColor(true, 255, 134, 81,255);
        cColor cNPCIceMage = new cColor(true, 81, 241, 255,255);
        cColor cNPCWizard = new cColor(true, 106, 255, 81,255);
        cColor cNPCLich = new cColor(true, 188, 19, 203,255);
        cColor cNPCPriestess = new cColor(true, 255, 242, 170, 255);

        // cNPC_Gold, and c_White just below, hold the same references as the library colours
        // rather than new objects. So setSpriteColor(c_White) and
        // setSpriteColor(cColor.mColor_White), as the enchanted skeleton bone writes it, pass the
        // same colour.
        cColor cNPC_Gold = cColor.mColor_Gold;

        cColor c_White = cColor.mColor_White;
        // Built with the float constructor, 0.6 on each colour channel and alpha 1, rather than
        // the flagged 0–255 form used above. The grey tint is taken by the base Felworm, base
        // Serphini, Camel_Dark and de_Wyvern3.
        cColor c_CullGrey = new cColor(0.6f, 0.6f, 0.6f, 1f);

        // ediv and ediv2 feed only the three enemy melee entries just below, as the tenth and
        // ninth cr9D3 arguments (0.04 and 0.1). The enemy melee default and both generic hits
        // therefore share the pair. Player melee uses its own literals in those two slots: 0.15
        // with 0.05, 0.07 or 0.08.
        float ediv = 0.04f;
        float ediv2 = 0.1f;

        // Single default entry for map objects. It is assigned straight to a DBProjectile static
        // instead of going through setData, so it is one cProjectileData, not a container.
        // crHitData gives it a physical value of 170. Unlike the enemy melee default below, it has
        // true in the fourth, seventh, eighth and nineteenth slots and 1 as its third argument.
        DBProjectile.mDefaultProjectileData_MapObject = cr9D3(null, cAudioSFXTQ.sProj_Weap_S, 1, true, 1f, false, true, true, 3f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, true, null, null, null, false).crHitData(phy, 170f);

        // The enemy melee default carries no crHitData and no crDamageMult. The two generic hits
        // below start from the same argument list (medium weapon sound, 3, ediv2 and ediv). They
        // add an animation name, a lower fifth value and a physical hit value on top of it.
        DBProjectile.mDefaultProjectileData_EnemyMelee = cr9D3(null, cAudioSFXTQ.sProj_Weap_M, 3, false, 1f, false, false, false, ediv2, ediv, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false);

        // mEnemy_Generic_Hit1 and Hit2 are built once, then listed by reference in dozens of
        // containers below: mCombatData_Default, the slimes, and most enemies that also have a
        // ranged shot. These two statements thus define the melee half of all of them. Hit1 is
        // physical 15 with "hit1" and 0.5 in the fifth slot. Hit2 is physical 20 with "hit2" and
        // 0.3. Both must be assigned before the first container that lists them.
        mEnemy_Generic_Hit1 = cr9D3(null, cAudioSFXTQ.sProj_Weap_M, 3, false, 0.5f, false, false, false, ediv2, ediv, 1f, 0f, 0f, false, 0f, false, false, false, false, "hit1", null, null, false).crHitData(phy, 15f);
        mEnemy_Generic_Hit2 = cr9D3(null, cAudioSFXTQ.sProj_Weap_M, 3, false, 0.3f, false, false, false, ediv2, ediv, 1f, 0f, 0f, false, 0f, false, false, false, false, "hit2", null, null, false).crHitData(phy, 20f);

        // The leap default differs from the melee default in five places: 5 as the third argument,
        // -1 in the ninth slot instead of ediv2, 0.38 in the tenth, true in the fourteenth, and
        // the "leap" name. It also gets a physical hit of 14. The guard melee entries are the only
        // other ones in this method with -1 in the ninth slot.
        DBProjectile.mDefaultProjectileData_EnemyLeap = cr9D3(null, cAudioSFXTQ.sProj_Weap_M, 5, false, 1f, false, false, false, -1f, 0.38f, 1f, 0f, 0f, true, 0f, false, false, false, false, "leap", null, null, false).crHitData(phy, 14f);

        // Three tiers indexed 0 to 2, each with its own prefab, raising crDamageMult through 0.5,
        // 0.6 and 0.8. The thirteenth argument changes per tier (0.5, -0.75, 1) while every other
        // argument stays fixed. Each tier calls
        // setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE, as the earthquake tiers
        // do.
        mScriptedAttack_WeaponBurst.setData(new cProjectileData[]
        {
            cr9D3(pre("projectileWeaponBurst_Tier1"), cAudioSFXTQ.sProj_Ability_WeapBurst,4,true,1f,false,false,false,1f,1.7f,2.3f,0f,0.5f,false,0f,false,false,false,false,null,null,null,false).crDamageMult(0.5F).setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE(),
            cr9D3(pre("projectileWeaponBurst_Tier2"), cAudioSFXTQ.sProj_Ability_WeapBurst,4,true,1f,false,false,false,1f,1.7f,2.3f,0f,-0.75f,false,0f,false,false,false,false,null,null,null,false).crDamageMult(0.6F).setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE(),
            cr9D3(pre("projectileWeaponBurst_Tier3"), cAudioSFXTQ.sProj_Ability_WeapBurst,4,true,1f,false,false,false,1f,1.7f,2.3f,0f,1f,false,0f,false,false,false,false,null,null,null,false).crDamageMult(0.8F).setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE()
        });

        // Arrow burst tiers mirror the weapon burst with four changes. They use the arrow burst
        // sound, 0 in the thirteenth slot, true in the nineteenth, and damage multipliers of 0.6,
        // 0.7 and 0.9. Each multiplier sits one tenth above the matching weapon burst tier: 0.5
        // becomes 0.6, 0.6 becomes 0.7, and 0.8 becomes 0.9.
        mScriptedAttack_WeaponBurst_Arrow.setData(new cProjectileData[]
        {
            cr9D3(pre("projectileWeaponBurst_Arrow_Tier1"), cAudioSFXTQ.sProj_Ability_ArrowBurst,4,true,1f,false,false,false,1f,1.7f,2.3f,0f,0f,false,0f,false,false,false,true,null,null,null,false).crDamageMult(0.6f).setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE(),
            cr9D3(pre("projectileWeaponBurst_Arrow_Tier2"), cAudioSFXTQ.sProj_Ability_ArrowBurst,4,true,1f,false,false,false,1f,1.7f,2.3f,0f,0f,false,0f,false,false,false,true,null,null,null,false).crDamageMult(0.7f).setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE(),
            cr9D3(pre("projectileWeaponBurst_Arrow_Tier3"), cAudioSFXTQ.sProj_Ability_ArrowBurst,4,true,1f,false,false,false,1f,1.7f,2.3f,0f,0f,false,0f,false,false,false,true,null,null,null,false).crDamageMult(0.9f).setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE()
        });

        // One stun wave GameObject feeds all three tiers. None of them calls crHitData. Each
        // tier's only action is the stun status from crStatusGive, with first value 0.67, 1.2,
        // then 3.5 and second value 1. Meanwhile the ninth argument steps 0.6, 0.7, 0.8 and the
        // twelfth steps 2, 2.15, 2.3.
        GameObject stunWave = pre("projectileStunWave");

        // The third argument is false on all three tiers and the fourteenth true, unlike the burst
        // abilities above.
        mAbility_StunWave.setData(new cProjectileData[]
        {
            cr9D3(stunWave, cAudioSFXTQ.sProj_Ability_StunWave_Cast,4,false,1f,false,false,false,0.6f,0f,1.5f,2f,0f,true,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Stun, 0.67f, 1f, true, (cAction)null),false),
            cr9D3(stunWave, cAudioSFXTQ.sProj_Ability_StunWave_Cast,4,false,1f,false,false,false,0.7f,0f,1.5f,2.15f,0f,true,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Stun, 1.2f, 1f, true, (cAction)null),false),
            cr9D3(stunWave, cAudioSFXTQ.sProj_Ability_StunWave_Cast,4,false,1f,false,false,false,0.8f,0f,1.5f,2.3f,0f,true,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Stun, 3.5f, 1f, true, (cAction)null),false)
        });

        // tBaseElementMod multiplies both the status value and the crHitData value, but only for
        // the fire ball, ice ball and earth rock tiers. The circle, storm, quake, dark, light and
        // poison abilities use plain literals. Worked example: fire ball tier 1 gets 0.5 × 0.3 =
        // 0.15 for its status and 0.5 × 11 = 5.5 for its hit.
        float tBaseElementMod = 0.5f;
        // The revive ability has two tiers, not three. Both share this homing prefab and sound and
        // call setCanHitDeadEntites, which no other entry in the method calls. crRevive gets 0.5,
        // then 1. The tenth and eleventh arguments grow from 0.3 and 1 to 0.6 and 1.6.
        GameObject revive = pre("projectileRevive_Homing");

        mAbility_Revive.setData(new cProjectileData[]
        {
            cr9D3(revive, cAudioSFXTQ.sProj_Spell_ReviveCast,4,true,1f,false,false,false,5f,0.3f,1f,0f,0f,false,0f,true,true,false,true,null,null,cAction.crRevive(0.5f, null),false).setCanHitDeadEntites(),
            cr9D3(revive, cAudioSFXTQ.sProj_Spell_ReviveCast,4,true,1f,false,false,false,5f,0.6f,1.6f,0f,0f,false,0f,true,true,false,true,null,null,cAction.crRevive(1f, null),false).setCanHitDeadEntites()
        });

        // fireball bundles the prefab with its cast sound, so cr9D3n needs no separate sound
        // argument. The prefab and fireBallSpine (track "sub_Idle", true, 1) are built once. The
        // player fire ball tiers use them here, and the NPC fire spell balls further down use them
        // again.
        cProjectile_GamePrefab fireball = new cProjectile_GamePrefab(pre("projectileFireBall"), cAudioSFXTQ.sProj_Spell_FireBall);
        cSpineHelper_TrackAnimContainer fireBallSpine = new cSpineHelper_TrackAnimContainer("sub_Idle",true,1);

        // Per tier, the status takes 0.5 × 0.3, 0.67 and 1, giving 0.15, 0.335 and 0.5, with
        // second values 0.3, 0.4 and 0.5. The hit takes 0.5 × 11, 36 and 85, giving 5.5, 18 and
        // 42.5. The cr9D3n ninth argument grows 1, 1.23, 1.5 and the tenth 0.25, 0.4, 0.65. Tier 1
        // has false in the sixteenth slot where tiers 2 and 3 have true.
        mAbility_FireBall.setData(new cProjectileData[]
        {
            cr9D3n(fireball,4,true,1f,false,true,true,1.5f,1f,0.25f,0f,0f,false,0f,true,false,true,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToEnemy,tBaseElementMod * 0.3f, 0.3f,true, (cAction)null),false
            ).crHitData(fir,tBaseElementMod * 11f).setSpineSkinName("0"),

            cr9D3n(fireball,4,true,1f,false,true,true,1.5f,1.23f,0.4f,0f,0f,false,0f,true,true,true,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToEnemy,tBaseElementMod * 0.67f, 0.4f,true, (cAction)null),false
            ).crHitData(fir,tBaseElementMod * 36f).setSpineSkinName("0"),

            cr9D3n(fireball,4,true,1f,false,true,true,1.5f,1.5f,0.65f,0f,0f,false,0f,true,true,true,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToEnemy, tBaseElementMod * 1f, 0.5f,true, (cAction)null),false
            ).crHitData(fir, tBaseElementMod * 85f).setSpineSkinName("0")
        });

        // This three-argument cProjectile_GamePrefab carries a create sound and an idle sound.
        // Every circle, storm, quake, void, pillar, burst and spike prefab here uses that form.
        // Fire circle tiers use an eighth argument of 1.5, 3, 6 and a tenth of 0.56, 0.84, 1.1,
        // with hits 28, 46, 80. Their fire statuses are 0.1/0.14, 0.2/0.3 and 0.34/0.5. The third
        // argument is false, unlike the fire ball, and the thirteenth is true with 0.75 in the
        // fourteenth.
        cProjectile_GamePrefab fireCircleGamePrefab = new cProjectile_GamePrefab(pre("projectileFireCircle"), cAudioSFXTQ.sProj_Spell_FireCircle_Create, cAudioSFXTQ.sProj_Spell_FireCircle_Idle);
        cSpineHelper_TrackAnimContainer fireCircleGamePrefabAnimContainer = new cSpineHelper_TrackAnimContainer("sub_Idle",true,1);

        mAbility_FireCircle.setData(new cProjectileData[]
        {
            cr9D3n(fireCircleGamePrefab,4,false,1f,false,false,false,1.5F,0f,0.56f,0f,0f,true,0.75f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToEnemy,0.1f, 0.14f,true, (cAction)null),false
            ).crHitData(fir,28f).setSpineSkinName("0"),

            cr9D3n(fireCircleGamePrefab,4,false,1f,false,false,false,3F,0f,0.84f,0f,0f,true,0.75f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToEnemy, 0.2f, 0.3f,true, (cAction)null),false
            ).crHitData(fir,46f).setSpineSkinName("0"),

            cr9D3n(fireCircleGamePrefab,4,false,1f,false,false,false,6F,0f,1.1f,0f,0f,true,0.75f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToEnemy, 0.34f, 0.5f,true, (cAction)null),false
            ).crHitData(fir,80f).setSpineSkinName("0")
        });

        // Ice ball passes no spine container (null). Each tier instead calls
        // setRotationRandomiseOnInit(true, 0.7, 1.3) and a white tint. Statuses are 0.5 × 0.3,
        // 0.65 and 1, giving 0.15, 0.325 and 0.5. Hits are 0.5 × 17, 50 and 100, giving 8.5, 25
        // and 50. The cr9D3n eighth argument climbs 3.6, 3.77, 3.9, and the twelfth is 1 on all
        // three tiers.
        cProjectile_GamePrefab iceBall = new cProjectile_GamePrefab(pre("projectileIceBall"), cAudioSFXTQ.sProj_Spell_IceBall);

        mAbility_IceBall.setData(new cProjectileData[]
        {
           cr9D3n(iceBall,4,true,1f,false,true,true,3.6f,0.35f,0.25f,0f,1f,false,0f,true,true,true,false,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToEnemy, tBaseElementMod * 0.3f, 0.3f,true, (cAction)null),false
           ).crHitData(ice,tBaseElementMod * 17f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),

           cr9D3n(iceBall,4,true,1f,false,true,true,3.77f,0.45f,0.35f,0f,1f,false,0f,true,true,true,false,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToEnemy, tBaseElementMod * 0.65f, 0.4f,true, (cAction)null),false
           ).crHitData(ice,tBaseElementMod * 50f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),

           cr9D3n(iceBall,4,true,1f,false,true,true,3.9f,0.64f,0.48f,0f,1f,false,0f,true,true,true,false,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToEnemy, tBaseElementMod * 1f, 0.5f,true, (cAction)null),false
           ).crHitData(ice, tBaseElementMod * 100f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White)
        });

        // Ice storm tiers apply rMovementSpeed_Frozen rather than an HP drain. Its first values
        // are 0.14, 0.5 and 1, with small second values of 0.03, 0.08 and 0.1. Each tier calls
        // setAutoSetColliderEnabledOnActive_FALSE, the same setter used by the earthquake and
        // light pillar tiers. Hits are 34, 50 and 100, and the eighth argument is 3, 6 and 9.
        cProjectile_GamePrefab iceStorm = new cProjectile_GamePrefab(pre("projectileIceStorm"), cAudioSFXTQ.sProj_Spell_IceCircle_Create, cAudioSFXTQ.sProj_Spell_IceCircle_Idle);
        cSpineHelper_TrackAnimContainer iceStormAnimContainer = new cSpineHelper_TrackAnimContainer("sub_Idle",true,1);

        mAbility_IceStorm.setData(new cProjectileData[]
        {
            cr9D3n(iceStorm,4,false,1f,false,false,false,3F,0f,0.5f,0.01f,0f,false,0.45f,false,false,false,false,null,iceStormAnimContainer,
               cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, 0.14f, 0.03f,true, (cAction)null),false
            ).crHitData(ice,34f).setAutoSetColliderEnabledOnActive_FALSE().setSpineSkinName("0"),

            cr9D3n(iceStorm,4,false,1f,false,false,false,6F,0f,0.8f,0.01f,0f,false,0.45f,false,false,false,false,null,iceStormAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, 0.5f, 0.08f,true, (cAction)null),false
            ).crHitData(ice,50f).setAutoSetColliderEnabledOnActive_FALSE().setSpineSkinName("0"),

            cr9D3n(iceStorm,4,false,1f,false,false,false,9F,0f,1f,0.01f,0f,false,0.45f,false,false,false,false,null,iceStormAnimContainer,
                 cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, 1f, 0.1f,true, (cAction)null),false
            ).crHitData(ice,100f).setAutoSetColliderEnabledOnActive_FALSE().setSpineSkinName("0")
        });

        // Earth rock statuses are 0.5 × 0.1, 0.3 and 0.5, giving 0.05, 0.15 and 0.25. Hits are 0.5
        // × 35, 60 and 140, giving 17.5, 30 and 70. Every tier calls
        // setHoming_DestroyOnRealTargetHit_FALSE; among the player abilities only dark spite also
        // calls it. The eighth argument stays 2.5 while the tenth grows 0.4, 0.8, 1.1.
        cProjectile_GamePrefab earthRock = new cProjectile_GamePrefab(pre("projectileEarthRock"), cAudioSFXTQ.sProj_Spell_EarthBall);

        mAbility_EarthRock.setData(new cProjectileData[]
        {
            cr9D3n(earthRock,4,true,1f,false,false,false,2.5f,0.76f,0.4f,0f,1f,false,0f,true,false,true,false,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToEnemy, tBaseElementMod * 0.1f, 0.3f,true, (cAction)null),false
            ).crHitData(ear,tBaseElementMod * 35f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setHoming_DestroyOnRealTargetHit_FALSE(),

            cr9D3n(earthRock,4,true,1f,false,false,false,2.5F,0.8f,0.8f,0f,1f,false,0f,true,false,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToEnemy, tBaseElementMod * 0.3f, 0.4f,true, (cAction)null),false
            ).crHitData(ear,tBaseElementMod * 60f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setHoming_DestroyOnRealTargetHit_FALSE(),

            cr9D3n(earthRock,4,true,1f,false,false,false,2.5F,0.9f,1.1f,0f,1f,false,0f,true,false,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToEnemy, tBaseElementMod * 0.5f, 0.5f,true, (cAction)null),false
            ).crHitData(ear,tBaseElementMod * 140f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setHoming_DestroyOnRealTargetHit_FALSE()
        });

        // Earthquake keeps the eighth argument at 1.2 on every tier. It scales only the tenth
        // (0.4, 0.65, 0.9), the earth status (0.4/0.3, 0.7/0.4, 1/0.5) and the hit (35, 60, 140).
        // It passes no spine container and sets no skin name. The NPC earth spells reuse this
        // prefab, passing named special slot arguments to setNPCSpellData instead of a skin.
        cProjectile_GamePrefab earthQuake = new cProjectile_GamePrefab(pre("projectileEarthQuake"), cAudioSFXTQ.sProj_Spell_EarthCircle_Create, cAudioSFXTQ.sProj_Spell_EarthCircle_Idle);

        mAbility_EarthQuake.setData(new cProjectileData[]
        {
            cr9D3n(earthQuake,4,true,1f,false,false,false,1.2f,0f,0.4f,0f,0f,false,0f,false,false,false,false,null,null,
                 cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToEnemy, 0.4f, 0.3f,true, (cAction)null),false
            ).crHitData(ear,35f).setAutoSetColliderEnabledOnActive_FALSE().setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE(),

            cr9D3n(earthQuake,4,true,1f,false,false,false,1.2f,0f,0.65f,0f,0f,false,0f,false,false,false,false,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToEnemy, 0.7f, 0.4f,true, (cAction)null),false
            ).crHitData(ear,60f).setAutoSetColliderEnabledOnActive_FALSE().setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE(),

            cr9D3n(earthQuake,4,true,1f,false,false,false,1.2f,0f,0.9f,0f,0f,false,0f,false,false,false,false,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToEnemy, 1f, 0.5f,true, (cAction)null),false
            ).crHitData(ear,140f).setAutoSetColliderEnabledOnActive_FALSE().setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE()
        });


        // Dark spite uses the same setSpawningOffset(0.2, 0.6, 0.14, 0.45) on all three tiers,
        // without the named wall argument, and sets no tint. Hits are 29, 49 and 78, and the
        // eighth argument is 4, 4.5 and 5.5. Like earth rock, it calls
        // setHoming_DestroyOnRealTargetHit_FALSE.
        cProjectile_GamePrefab darkSpite = new cProjectile_GamePrefab(pre("projectileDarkSpite"), cAudioSFXTQ.sProj_Spell_DarkBall);
        cSpineHelper_TrackAnimContainer darkSpiteSpine = new cSpineHelper_TrackAnimContainer("sub_Idle", true, 1);

        mAbility_DarkSpite.setData(new cProjectileData[]
        {
            cr9D3n(darkSpite,4,true,1f,false,false,false,4f,0.26f,0.4f,0f,0f,false,0f,true,true,true,false,null,darkSpiteSpine,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy, 0.4f, 0.3f,true, (cAction)null),false
            ).crHitData(dar,29f).setHoming_DestroyOnRealTargetHit_FALSE().setSpawningOffset(0.2f, 0.6f, 0.14f, 0.45f).setSpineSkinName("0"),

            cr9D3n(darkSpite,4,true,1f,false,false,false,4.5f,0.43f,0.6f,0f,0f,false,0f,true,true,true,false,null,darkSpiteSpine,
                 cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy, 0.7f, 0.4f,true, (cAction)null),false
            ).crHitData(dar,49f).setHoming_DestroyOnRealTargetHit_FALSE().setSpawningOffset(0.2f, 0.6f, 0.14f, 0.45f).setSpineSkinName("0"),

            cr9D3n(darkSpite,4,true,1f,false,false,false,5.5f,0.7f,0.78f,0f,0f,false,0f,true,true,true,false,null,darkSpiteSpine,
                 cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy, 1f, 0.5f,true, (cAction)null),false
            ).crHitData(dar,78f).setHoming_DestroyOnRealTargetHit_FALSE().setSpawningOffset(0.2f, 0.6f, 0.14f, 0.45f).setSpineSkinName("0")
        });

        // Dark void widens setSpawningOffset per tier, with second and fourth values of 0.6/0.5,
        // 0.85/0.7 and 1/0.9. It passes dontDoIfOnMapBlackOrWall: true on every tier. The tenth
        // cr9D3n argument is 0.3, 0.46, 0.6 and the twelfth 0.2, 0.3, 0.4. The NPC dark void
        // entries below fill those same two slots with their own values, multiplied by
        // darkVoidScaleMult and darkVoidRotationMult.
        cProjectile_GamePrefab darkVoid = new cProjectile_GamePrefab(pre("projectileDarkVoid"), cAudioSFXTQ.sProj_Spell_DarkCircle_Create, cAudioSFXTQ.sProj_Spell_DarkCircle_Idle);
        cSpineHelper_TrackAnimContainer darkVoidSpine = new cSpineHelper_TrackAnimContainer("sub_Idle",true,1);

        mAbility_DarkVoid.setData(new cProjectileData[]
        {
            cr9D3n(darkVoid,4,true,1f,false,false,false,6f,0.26f,0.3f,0f,0.2f,false,1f,false,false,false,false,null,darkVoidSpine,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy, 0.2f, 0.1f,true, (cAction)null),false
            ).crHitData(dar,28f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpawningOffset(0.2f, 0.6f, 0.14f, 0.5f,dontDoIfOnMapBlackOrWall: true).setSpineSkinName("0"),

            cr9D3n(darkVoid,4,true,1f,false,false,false,8.8f,0.43f,0.46f,0f,0.3f,false,1f,false,false,false,false,null,darkVoidSpine,
                 cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy, 0.3f, 0.25f,true, (cAction)null),false
            ).crHitData(dar,50f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpawningOffset(0.2f, 0.85f, 0.14f, 0.7f,dontDoIfOnMapBlackOrWall: true).setSpineSkinName("0"),

            cr9D3n(darkVoid,4,true,1f,false,false,false,12.5f,0.7f,0.6f,0f,0.4f,false,1f,false,false,false,false,null,darkVoidSpine,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy, 0.6f, 0.3f,true, (cAction)null),false
            ).crHitData(dar,90f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpawningOffset(0.2f, 1f, 0.14f, 0.9f,dontDoIfOnMapBlackOrWall: true).setSpineSkinName("0")
        });


        // Light banish passes no spine container, tints white and randomises rotation. Of the
        // fifth to seventh booleans only the seventh is true; the fire ball has the sixth and
        // seventh true. Hits are 20, 50 and 100, statuses 0.3/0.3, 0.67/0.4 and 1/0.5. The
        // thirteenth argument is 0.5 on all three tiers.
        cProjectile_GamePrefab lightBanish = new cProjectile_GamePrefab(pre("projectileLightBanish"), cAudioSFXTQ.sProj_Spell_LightBall);

        mAbility_LightBanish.setData(new cProjectileData[]
        {
           cr9D3n(lightBanish,4,true,1f,false,false,true,1.5f,1f,0.34f,0f,0.5f,false,0f,false,false,false,true,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToEnemy, 0.3f, 0.3f,true, (cAction)null),false
           ).crHitData(lig,20f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),

           cr9D3n(lightBanish,4,true,1f,false,false,true,1.5f,1.23f,0.6f,0f,0.5f,false,0f,false,false,false,true,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToEnemy, 0.67f, 0.4f,true, (cAction)null),false
           ).crHitData(lig,50f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),

           cr9D3n(lightBanish,4,true,1f,false,false,true,1.5f,1.5f,0.8f,0f,0.5f,false,0f,false,false,false,true,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToEnemy, 1f, 0.5f,true, (cAction)null),false
           ).crHitData(lig,100f).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White)
        });

        // Light pillar tier 1 has no setSpawningOffset. Tiers 2 and 3 use the same offsets and
        // wall flag as dark void tiers 2 and 3. Hits are 24, 45 and 90, and the eighth argument is
        // 7, 9.5 and 14.5.
        cProjectile_GamePrefab lightPillar = new cProjectile_GamePrefab(pre("projectileLightPillar"), cAudioSFXTQ.sProj_Spell_LightCircle_Create, cAudioSFXTQ.sProj_Spell_LightCircle_Idle);
        cSpineHelper_TrackAnimContainer lightPillarSpine = new cSpineHelper_TrackAnimContainer("sub_Idle",true,1);

        mAbility_LightPillar.setData(new cProjectileData[]
        {
            cr9D3n(lightPillar,4,true,1f,false,false,false,7f,0.26f,0.6f,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToEnemy, 0.2f, 0.1f,true, (cAction)null),false
            ).crHitData(lig,24f).setAutoSetColliderEnabledOnActive_FALSE().setSpineSkinName("0"),

            cr9D3n(lightPillar,4,true,1f,false,false,false,9.5f,0.43f,0.7f,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                 cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToEnemy, 0.3f, 0.25f,true, (cAction)null),false
            ).crHitData(lig,45f).setAutoSetColliderEnabledOnActive_FALSE().setSpawningOffset(0.2f, 0.85f, 0.14f, 0.7f,dontDoIfOnMapBlackOrWall: true).setSpineSkinName("0"),

            cr9D3n(lightPillar,4,true,1f,false,false,false,14.5f,0.7f,0.8f,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToEnemy, 0.6f, 0.3f,true, (cAction)null),false
            ).crHitData(lig,90f).setAutoSetColliderEnabledOnActive_FALSE().setSpawningOffset(0.2f, 1f, 0.14f, 0.9f,dontDoIfOnMapBlackOrWall: true).setSpineSkinName("0")
        });

        // Both prefabs are declared together. The disease ability below uses diseaseBurst, and the
        // NPC poison and plague spells reuse it with different skin names. The poison shard tiers
        // carry no crHitData; their only action is the poison status, whose two values rise
        // together through 0.3, 0.6 and 1.
        cProjectile_GamePrefab poisonShard = new cProjectile_GamePrefab(pre("projectilePoison_Shard"), cAudioSFXTQ.sProj_Spell_PoisonBall);

        cProjectile_GamePrefab diseaseBurst = new cProjectile_GamePrefab(pre("projectileDiseaseBurst"), cAudioSFXTQ.sProj_Spell_PoisonCircle_Create, cAudioSFXTQ.sProj_Spell_PoisonCircle_Idle);

        mAbility_PoisonShard_To_Enemy.setData(new cProjectileData[]
        {
            cr9D3n(poisonShard,4,true,1f,false,true,true,2f,0.5f,0.21f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToEnemy, 0.3f, 0.3f,true, (cAction)null),false),

            cr9D3n(poisonShard,4,true,1f,false,true,true,2f,0.75f,0.26f,0f,0f,false,0f,true,true,true,true,null,null,
                 cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToEnemy, 0.6f, 0.6f,true, (cAction)null),false),

           cr9D3n(poisonShard,4,true,1f,false,true,true,2f,1.24f,0.3f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToEnemy, 1f, 1f,true, (cAction)null),false)
        });

        // Disease tiers also have no crHitData. Each sets skin "0" and a disease status of
        // 0.3/0.5, 0.5/0.8 and 1/1, and passes no spine container. The eighth argument grows 5,
        // 7.5, 10.5 while the fourteenth stays at 1.2 on all three.
        mAbility_Disease_To_Enemy.setData(new cProjectileData[]
        {
            cr9D3n(diseaseBurst,4,true,1f,false,false,false,5f,0f,0.5f,0f,0f,false,1.2f,false,false,false,false,null,null,
               cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, 0.3f, 0.5f,true, (cAction)null),false
            ).setSpineSkinName("0"),

            cr9D3n(diseaseBurst,4,true,1f,false,false,false,7.5f,0f,0.75f,0f,0f,false,1.2f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, 0.5f, 0.8f,true, (cAction)null),false
            ).setSpineSkinName("0"),

            cr9D3n(diseaseBurst,4,true,1f,false,false,false,10.5f,0f,0.95f,0f,0f,false,1.2f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, 1f, 1f,true, (cAction)null),false
            ).setSpineSkinName("0")

        });


        // partyHeal is shared by the single and "All" health boosts here and by the NPC healing
        // tiers later. These player tiers pass crModHP_AmountAndPercent with false as the third
        // argument; the NPC ones pass true. The amount/percent pairs here are 50/0.15, 250/0.29
        // and 450/0.5. Among the mAbility entries, only the party buffs have true in the fifth
        // cr9D3n slot.
        cProjectile_GamePrefab partyHeal = new cProjectile_GamePrefab(pre("projectilePartyHeal"), cAudioSFXTQ.sProj_Spell_Heal);

        mAbility_CreatureHealthBoost.setData(new cProjectileData[]
        {
            cr9D3n(partyHeal,4,true,1f,true,false,false,4f,0.5f,0.4f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(50f, 0.15f, false, null),false),

            cr9D3n(partyHeal,4,true,1f,true,false,false,4f,0.5f,0.6f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(250f, 0.29f, false, null),false),

            cr9D3n(partyHeal,4,true,1f,true,false,false,4f,0.5f,1f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(450f, 0.5f, false, null),false)
        });

        // partyRegen gives rRegen_HP_Magical with first value 1, 2.25, then 5.3 and second value 1
        // on every tier. The fourth crStatusGive argument is false here, where the damaging
        // abilities above pass true. The tenth cr9D3n argument (0.4, 0.6, 1) is the same ladder
        // used by the heal, attack and defence buffs.
        cProjectile_GamePrefab partyRegen = new cProjectile_GamePrefab(pre("projectilePartyRegen"), cAudioSFXTQ.sProj_Spell_Heal);

        mAbility_CreatureHealthRegen.setData(new cProjectileData[]
        {
                cr9D3n(partyRegen,4,true,1f,true,false,false,4f,0.5f,0.4f,0f,0f,false,0f,true,true,false,true,null,null,
                    cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, 1f, 1f,false, (cAction)null),false),

                cr9D3n(partyRegen,4,true,1f,true,false,false,4f,0.5f,0.6f,0f,0f,false,0f,true,true,false,true,null,null,
                    cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, 2.25f, 1f,false, (cAction)null),false),

                cr9D3n(partyRegen,4,true,1f,true,false,false,4f,0.5f,1f,0f,0f,false,0f,true,true,false,true,null,null,
                    cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, 5.3f, 1f,false, (cAction)null),false)
        });

        // The "All" health boost reuses partyHeal and every cr9D3n argument of the single form.
        // Only the crModHP numbers change: 50/0.1, 150/0.24 and 350/0.4, against 50/0.15, 250/0.29
        // and 450/0.5 for the single form.
        mAbility_CreatureHealthBoostAll.setData(new cProjectileData[]
        {
            cr9D3n(partyHeal, 4, true, 1f, true, false, false, 4f, 0.5f, 0.4f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crModHP_AmountAndPercent(50f, 0.1f, false, null), false),

            cr9D3n(partyHeal, 4, true, 1f, true, false, false, 4f, 0.5f, 0.6f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crModHP_AmountAndPercent(150f, 0.24f, false, null), false),

            cr9D3n(partyHeal, 4, true, 1f, true, false, false, 4f, 0.5f, 1f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crModHP_AmountAndPercent(350f, 0.4f, false, null), false)
        });

        // The regen "All" form reuses partyRegen with the same layout as the single regen. Its
        // first status values are 1, 2.24 and 5.3.
        mAbility_CreatureHealthRegenAll.setData(new cProjectileData[]
        {
            cr9D3n(partyRegen, 4, true, 1f, true, false, false, 4f, 0.5f, 0.4f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, 1f, 1f, false, (cAction)null), false),

            cr9D3n(partyRegen, 4, true, 1f, true, false, false, 4f, 0.5f, 0.6f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, 2.24f, 1f, false, (cAction)null), false),

            cr9D3n(partyRegen, 4, true, 1f, true, false, false, 4f, 0.5f, 1f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, 5.3f, 1f, false, (cAction)null), false)
        });

        // Each crStatusGive nests a second crStatusGive as its trailing cAction argument, where
        // other entries pass null. One entry thus carries both the physical and the magical attack
        // bonus, with equal values 0.3, 0.62 and 1 per tier and second value 1.
        cProjectile_GamePrefab partyAttackBoost = new cProjectile_GamePrefab(pre("projectilePartyAttackBoost"), cAudioSFXTQ.sProj_Spell_Heal);

        mAbility_CreatureAttackBoostAll.setData(new cProjectileData[]
        {
            cr9D3n(partyAttackBoost, 4, true, 1f, true, false, false, 4f, 0.5f, 0.4f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Attack_Bonus, 0.3f, 1f, false,
                    cAction.crStatusGive(DBStatusTQ.rCombat_Magical_Attack_Bonus, 0.3f, 1f, false, (cAction)null)), false),

            cr9D3n(partyAttackBoost, 4, true, 1f, true, false, false, 4f, 0.5f, 0.6f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Attack_Bonus, 0.62f, 1f, false,
                    cAction.crStatusGive(DBStatusTQ.rCombat_Magical_Attack_Bonus, 0.62f, 1f, false, (cAction)null)), false),

            cr9D3n(partyAttackBoost, 4, true, 1f, true, false, false, 4f, 0.5f, 1f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Attack_Bonus, 1f, 1f, false,
                    cAction.crStatusGive(DBStatusTQ.rCombat_Magical_Attack_Bonus, 1f, 1f, false, (cAction)null)), false)
        });

        // Same nesting as the attack boost, here for the physical and magical defence bonus, again
        // with values 0.3, 0.62 and 1 per tier.
        cProjectile_GamePrefab partyDefenceBoost = new cProjectile_GamePrefab(pre("projectilePartyDefenceBoost"), cAudioSFXTQ.sProj_Spell_Heal);

        mAbility_CreatureDefenceBoostAll.setData(new cProjectileData[]
        {
            cr9D3n(partyDefenceBoost, 4, true, 1f, true, false, false, 4f, 0.5f, 0.4f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Defence_Bonus, 0.3f, 1f, false,
                    cAction.crStatusGive(DBStatusTQ.rCombat_Magical_Defence_Bonus, 0.3f, 1f, false, (cAction)null)), false),

            cr9D3n(partyDefenceBoost, 4, true, 1f, true, false, false, 4f, 0.5f, 0.6f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Defence_Bonus, 0.62f, 1f, false,
                    cAction.crStatusGive(DBStatusTQ.rCombat_Magical_Defence_Bonus, 0.62f, 1f, false, (cAction)null)), false),

            cr9D3n(partyDefenceBoost, 4, true, 1f, true, false, false, 4f, 0.5f, 1f, 0f, 0f, false, 0f, true, true, false, true, null, null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Defence_Bonus, 1f, 1f, false,
                    cAction.crStatusGive(DBStatusTQ.rCombat_Magical_Defence_Bonus, 1f, 1f, false, (cAction)null)), false)
        });

        // playerMelee is the prefab for every player melee set, mining included. Those sets differ
        // only in sound, the third argument, the fifth, tenth and eleventh floats, the animation
        // name in the twentieth slot, and crDamageMult. None of them calls crHitData.
        GameObject playerMelee = pre("playerMelee");
        // The unarmed set has two swings with the small weapon sound, 0.5 in the fifth slot, 0.05
        // in the tenth and crDamageMult 0.75. Every other melee set uses 0.07 or 0.08 in the tenth
        // slot.
        mCombatData_Player_DefaultNoWeaponFound.setData(new cProjectileData[]
        {
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_S, 3, false, 0.5f, false, false, false, 0.15f, 0.05f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee_Unarmed_00", null, null, false).crDamageMult(0.75F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_S, 3, false, 0.5f, false, false, false, 0.15f, 0.05f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee_Unarmed_01", null, null, false).crDamageMult(0.75F)
        });
        // The one-handed chain has three swings; only the last raises crDamageMult to 1.12.
        mCombatData_Player_Melee1H.setData(new cProjectileData[]
        {
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_00", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_01", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_02", null, null, false).crDamageMult(1.12F)
        });
        // Mining is the only player set with 7 as its third argument. The other melee sets use 3
        // and the ranged sets 6. Its two swings are named "mining1" and "mining2".
        mCombatData_Player_Mining.setData(new cProjectileData[]
        {
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 7, false, 1f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "mining1", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 7, false, 1f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "mining2", null, null, false).crDamageMult(1.0F)
        });
        // The dual wield set lists five entries. The first three use dual-wield animations with
        // 0.7 in the fifth slot. The last two reuse the one-handed "com_Melee1H_00" and
        // "com_Melee1H_01" swings at 1. The trailing comma before the closing brace is legal in a
        // C# array initializer.
        mCombatData_Player_Melee1H_DualWield.setData(new cProjectileData[]
        {
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 0.7f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_DW_00", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 0.7f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_DW_01", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 0.7f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_DW_02", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_00", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_M, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee1H_01", null, null, false).crDamageMult(1.0F),
        });
        // Two-handed swings use the large weapon sound and 1.15 in the eleventh slot on all three
        // entries, all at crDamageMult 1.
        mCombatData_Player_Melee2H.setData(new cProjectileData[]
        {
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_L, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1.15f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee2H_00", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_L, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1.15f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee2H_01", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_L, 3, false, 1f, false, false, false, 0.15f, 0.07f, 1.15f, 0f, 0f, false, 0f, false, false, false, false, "com_Melee2H_02", null, null, false).crDamageMult(1.0F),
        });
        // Polearm drops the middle swing to crDamageMult 0.6, and the last swing raises the
        // eleventh argument from 1.1 to 1.15. The tenth is 0.08, one hundredth above the one- and
        // two-handed sets.
        mCombatData_Player_Polearm.setData(new cProjectileData[]
        {
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_L, 3, false, 1f, false, false, false, 0.15f, 0.08f, 1.1f, 0f, 0f, false, 0f, false, false, false, false, "com_MeleePA_00", null, null, false).crDamageMult(1.0F),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_L, 3, false, 1f, false, false, false, 0.15f, 0.08f, 1.1f, 0f, 0f, false, 0f, false, false, false, false, "com_MeleePA_01", null, null, false).crDamageMult(0.6f),
            cr9D3 (playerMelee, cAudioSFXTQ.sProj_Weap_L, 3, false, 1f, false, false, false, 0.15f, 0.08f, 1.15f, 0f, 0f, false, 0f, false, false, false, false, "com_MeleePA_02", null, null, false).crDamageMult(1.0F),
        });
        // Dagger follows the polearm damage pattern (1, 0.6, 1) but uses the small weapon sound
        // and 1 in the eleventh slot.
        mCombatData_Player_Dagger.setData(new cProjectileData[]
        {
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,1f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDag_00",null,null,false).crDamageMult(1.0f),
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,1f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDag_01",null,null,false).crDamageMult(0.6f),
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,1f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDag_02",null,null,false).crDamageMult(1.0f)
        });

        // Dagger dual wield opens with three dual-wield swings at 0.7 in the fifth slot and full
        // damage. It then adds two single-dagger swings at crDamageMult 0.7.
        mCombatData_Player_Dagger_DualWield.setData(new cProjectileData[]
        {
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,0.7f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDagDW_00",null,null,false).crDamageMult(1.0f),
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,0.7f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDagDW_01",null,null,false).crDamageMult(1.0f),
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,0.7f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDagDW_02",null,null,false).crDamageMult(1.0f),
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,1f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDag_00",null,null,false).crDamageMult(0.7f),
            cr9D3(playerMelee, cAudioSFXTQ.sProj_Weap_S,3,false,1f,false,false,false,0.15f,0.08f,1f,0f,0f,false,0f,false,false,false,false,"com_MeleeDag_01",null,null,false).crDamageMult(0.7f)
        });

        // Bow and crossbow pass a null prefab to cr9D3, with 6 as the third argument and true in
        // the fourth, seventh, eighth and nineteenth slots. The crossbow raises the tenth argument
        // from 1.2 to 1.5 and the eleventh from 1 to 1.1.
        mCombatData_Player_Bow.setData(new cProjectileData[]
        {
            cr9D3(null, cAudioSFXTQ.sProj_Bow, 6, true, 1f, false, true, true, 2f, 1.2f, 1f, 0f, 0f, false, 0f, false, false, false, true, "com_RangedBow_00", null, null, false).crDamageMult(1.0f)
        });
        mCombatData_Player_Crossbow.setData(new cProjectileData[]
        {
            cr9D3(null, cAudioSFXTQ.sProj_CrossBow, 6, true, 1f, false, true, true, 2f, 1.5f, 1.1f, 0f, 0f, false, 0f, false, false, false, true, "com_RangedXBow_00", null, null, false).crDamageMult(1.0f)
        });
        // The staff prefab bundles the wand sound and serves both staff sets, which differ only in
        // animation name. Each set uses cr9D3n with 6 as its second argument, matching the ranged
        // sets' 6.
        cProjectile_GamePrefab playerMagicStaff = new cProjectile_GamePrefab(pre("playerMagicStaff"), cAudioSFXTQ.sProj_MagicWand);
        mCombatData_Player_MagicStaff.setData(new cProjectileData[]
        {
            cr9D3n(playerMagicStaff, 6,true,1f,false,true,true,1f,1f,1f,0f,0f,false,0f,false,false,false,true,"com_MagicStaff_00",null,null,false).crDamageMult(1f)
        });
        mCombatData_Player_MagicStaff_DualWield.setData(new cProjectileData[]
        {
            cr9D3n(playerMagicStaff, 6,true,1f,false,true,true,1f,1f,1f,0f,0f,false,0f,false,false,false,true,"com_MagicStaffDW_00",null,null,false).crDamageMult(1f)
        });
        // enemyRangedDamageMult is the crDamageMult passed to each enemy ranged shot from here to
        // the end of the enemy section, so one edit rescales them all. Enemy melee is unaffected,
        // because the generic hits and the guard melee use crHitData instead. kobold_Arrow is
        // shared by the guard archer and the kobold archer.
        float enemyRangedDamageMult = 0.7f;
        cProjectile_GamePrefab kobold_Arrow = new cProjectile_GamePrefab(pre("projectileKoboldArrow"), cAudioSFXTQ.sProj_Bow);

        // Guard melee sets absolute physical hits of 345 and 370 with crHitData, far above the
        // generic 15 and 20. Like the leap default, it uses -1 in the ninth slot. The fifth values
        // 0.5 and 0.3 match the generic hits.
        mCombatData_Guard_Melee.setData(new cProjectileData[]
        {
            cr9D3(null, cAudioSFXTQ.sProj_Weap_M, 3, false, 0.5f, false, false, false, -1f, 0.2f, 1.0f, 0f, 0f, false, 0f, false, false, false, false, "hit1", null, null, false).crHitData(phy,345f),
            cr9D3(null, cAudioSFXTQ.sProj_Weap_M, 3, false, 0.3f, false, false, false, -1f, 0.2f, 1.0f, 0f, 0f, false, 0f, false, false, false, false, "hit2", null, null, false).crHitData(phy,370f)
        });

        // A single-entry archer set. Its fourth cr9D3n argument of 1 and its "hitRanged" name
        // differ from the kobold archer's 0.3 and "hitArcher".
        mCombatData_Guard_Archer.setData(new cProjectileData[]
        {
            cr9D3n(kobold_Arrow, 4, true, 1f, false, true, true, 1.5f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult)
        });

        // The default enemy set is just the two shared generic hits; Just1Attack keeps only Hit1.
        // Both hold the same references as every other container that lists them.
        mCombatData_Default.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1, mEnemy_Generic_Hit2
        });

        mCombatData_Default_Just1Attack.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1
        });

        // Spider adds one ranged shot after Hit1, loading its prefab inline with pre. Its eleventh
        // argument of 0.4 is lower than most enemy shots.
        mCombatData_Default_SpiderL.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileSpider"), cAudioSFXTQ.sProjectileSpider, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.4f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult)
        });

        // The five slime sets are identical apart from the setSpriteColor tint. Each keeps both
        // generic hits, 1 in the thirteenth slot and randomised rotation. projectileSlime is
        // loaded once and handed to all five.
        GameObject projectileSlime = pre("projectileSlime");

        mCombatData_Slime_G.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3(projectileSlime, cAudioSFXTQ.sProjectileSlime, 4, true, 0.5f, false, true, true, 1f, 1f, 0.5f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,110,235,117)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Slime_B.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3(projectileSlime, cAudioSFXTQ.sProjectileSlime, 4, true, 0.5f, false, true, true, 1f, 1f, 0.5f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,157,152,255)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Slime_Y.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3(projectileSlime, cAudioSFXTQ.sProjectileSlime, 4, true, 0.5f, false, true, true, 1f, 1f, 0.5f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,255,242,102)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Slime_R.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3(projectileSlime, cAudioSFXTQ.sProjectileSlime, 4, true, 0.5f, false, true, true, 1f, 1f, 0.5f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,255,70,70)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Slime_T.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3(projectileSlime, cAudioSFXTQ.sProjectileSlime, 4, true, 0.5f, false, true, true, 1f, 1f, 0.5f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,70,235,255)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        // mCombatData_Default_Slime receives the same container reference as mCombatData_Slime_G,
        // not a copy.
        mCombatData_Default_Slime = mCombatData_Slime_G;

        // Water gern fires a plain shot ("hit1") and a blob ("hit2") that applies
        // rMovementSpeed_Slowed. The blob reuses the slime sound, has 5 in the ninth slot and true
        // in the sixteenth to eighteenth. The Fierce set changes only the slow's first value (0.4
        // to 0.6) and the blob tint.
        GameObject projectileWaterGern = pre("projectileWaterGern");
        GameObject projectileWaterGern_Blob = pre("projectileWaterGern_Blob");

        mCombatData_WaterGern.setData(new cProjectileData[]
        {
            cr9D3(projectileWaterGern, cAudioSFXTQ.sProjectileWaterGern, 4, true, 0.5f, false, true, true, 1f,1f,1f,0f,0f,false,0f,false,false,false,true, "hit1", null, null, false).crDamageMult(enemyRangedDamageMult),
            cr9D3(projectileWaterGern_Blob, cAudioSFXTQ.sProjectileSlime, 4, true, 0.5f, false, true, true, 5f,0.85f,1f,0f,0.5f,false,0f,true,true,true,false, "hit2", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,220,255,170)).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_WaterGern_Fierce.setData(new cProjectileData[]
        {
            cr9D3(projectileWaterGern, cAudioSFXTQ.sProjectileWaterGern, 4, true, 0.5f, false, true, true, 1f,1f,1f,0f,0f,false,0f,false,false,false,true, "hit1", null, null, false).crDamageMult(enemyRangedDamageMult),
            cr9D3(projectileWaterGern_Blob, cAudioSFXTQ.sProjectileSlime, 4, true, 0.5f, false, true, true, 5f,0.85f,1f,0f,0.5f,false,0f,true,true,true,false, "hit2", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, 0.6f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,229,60,60)).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        // Kobold archer pairs the generic Hit1 with an arrow that applies bleeding 0.2/0.3 and
        // plays "hitArcher", with 0.3 in the fourth cr9D3n slot.
        mCombatData_Kobold_Archer.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3n(kobold_Arrow, 4, true, 0.3f, false, true, true, 1.6f, 0.9f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitArcher", null,
                    cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.2f, 0.3f,false, (cAction)null), false
                ).crDamageMult(enemyRangedDamageMult)
        });
        // Curfian arrows build their cProjectile_GamePrefab inline, one with the bow sound and one
        // with the crossbow sound. The special arrow adds bleeding 0.4/0.3, 3 in the eighth cr9D3n
        // slot, and true in the fifteenth to eighteenth.
        mCombatData_Curfian_Archer.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3n(new cProjectile_GamePrefab(pre("projectileCurfianArrow"), cAudioSFXTQ.sProj_Bow), 4, true, 0.4f, false, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitArcher", null, null, false).crDamageMult(enemyRangedDamageMult),
            cr9D3n(new cProjectile_GamePrefab(pre("projectileCurfianSpecialArrow"), cAudioSFXTQ.sProj_CrossBow), 4, true, 0.3f, false, false, false, 3f, 1.4f, 1f, 0f, 0f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult)
        });
        // Both Naiad prefabs are loaded once and shared by the five variants. The regular shot
        // changes only its drain element and tint; the special shot carries no status. Fire, ice,
        // earth and light use the matching NPC colour on the regular shot and an inline cColor
        // with the same three channels on the special.
        GameObject projectileNaiad = pre("projectileNaiad");
        GameObject projectileNaiadSpecial = pre("projectileNaiadSpecial");

        mCombatData_Naiad_Fire.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileNaiad, cAudioSFXTQ.sProjectileNaiad, 4, true, 0.4f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
            cr9D3(projectileNaiadSpecial, cAudioSFXTQ.sProjectileNaiadSpecial, 4, true, 0.5f, false, true, true, 1f, 1f, 0.75f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,255,134,81)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Naiad_Ice.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileNaiad, cAudioSFXTQ.sProjectileNaiad, 4, true, 0.4f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage),
            cr9D3(projectileNaiadSpecial, cAudioSFXTQ.sProjectileNaiadSpecial, 4, true, 0.5f, false, true, true, 1f, 1f, 0.75f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,81,241,255)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Naiad_Earth.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileNaiad, cAudioSFXTQ.sProjectileNaiad, 4, true, 0.4f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCWizard),
            cr9D3(projectileNaiadSpecial, cAudioSFXTQ.sProjectileNaiadSpecial, 4, true, 0.5f, false, true, true, 1f, 1f, 0.75f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,106,255,81)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Naiad_Light.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileNaiad, cAudioSFXTQ.sProjectileNaiad, 4, true, 0.4f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCPriestess),
            cr9D3(projectileNaiadSpecial, cAudioSFXTQ.sProjectileNaiadSpecial, 4, true, 0.5f, false, true, true, 1f, 1f, 0.75f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,255,242,170)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        // Queen keeps the light drain but uses one inline tint on both shots. It also puts 1
        // instead of 0.75 in the eleventh slot of both shots.
        mCombatData_Naiad_Queen.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileNaiad, cAudioSFXTQ.sProjectileNaiad, 4, true, 0.4f, false, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,255,95,238)),
            cr9D3(projectileNaiadSpecial, cAudioSFXTQ.sProjectileNaiadSpecial, 4, true, 0.5f, false, true, true, 1f, 1f, 1f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,255,95,238)).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // Grintel loads both prefabs inline. Only the second shot applies mana burn, and only the
        // first has true in the sixteenth to eighteenth slots. Both shots have true in the
        // nineteenth.
        mCombatData_Grintel.setData(new cProjectileData[]
        {
            cr9D3(pre("projectileGrintel"), cAudioSFXTQ.sProjectileGrintel, 4, true, 0.7f, false, true, true, 1f, 1f, 1f, 0f, 0.6f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
            cr9D3(pre("projectileGrintel2"), cAudioSFXTQ.sProjectileGrintel2, 4, true, 0.5f, false, true, true, 1f, 1f, 1f, 0f, 0.3f, false, 0f, false, false, false, true, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_MP_ManaBurn_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // projectileSkeletonBone is later reassigned to the spirit, demon spawn, wraith and many
        // other prefabs, and the _Enchanted local to the special ones. Each cr9D3 call receives
        // whatever the variable holds at that moment. Moving a block above or below a reassignment
        // therefore changes which prefab its entries get.
        GameObject projectileSkeletonBone = pre("projectileSkeletonBone");
        GameObject projectileSkeletonBone_Enchanted = pre("projectileSkeletonBone_Enchanted");

        mCombatData_SkeleBone_Small.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSkeletonBone, 4, true, 0.5f, false, true, true, 1f, 0.75f, 0.5f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        // The plagued form adds a disease status and raises the tenth argument from 0.75 to 0.8.
        mCombatData_SkeleBone_Small_Plagued.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSkeletonBone, 4, true, 0.5f, false, true, true, 1f, 0.8f, 0.5f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null,
                    cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false
                ).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        // The regular skeleton bone raises the eleventh argument to 0.9, from the small form's
        // 0.5.
        mCombatData_SkeleBone.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSkeletonBone, 4, true, 0.5f, false, true, true, 1f, 1f, 0.9f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        // The two enchanted sets differ in status (poison versus mana burn), tint (white versus
        // gold) and tenth argument (0.6 versus 0.8). Unlike the plain bones, they have false in
        // the seventh and eighth slots, 4 in the ninth and true in the sixteenth to nineteenth.
        mCombatData_SkeleBone_Enchanted.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
                cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSkeletonBone_Enchanted, 4, true, 0.5f, false, false, false, 4f, 0.6f, 0.9f, 0f, 1f, false, 0f, true, true, true, true, "hitRanged", null,
                    cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cColor.mColor_White).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_SkeleBone_Enchanted_Other.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
                cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSkeletonBone_Enchanted, 4, true, 0.5f, false, false, false, 4f, 0.8f, 0.9f, 0f, 1f, false, 0f, true, true, true, true, "hitRanged", null,
                    cAction.crStatusGive(DBStatusTQ.rDeplete_MP_ManaBurn_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cColor.mColor_Gold).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // The skeleton archer loads both arrow prefabs inline. The special arrow applies bleeding
        // 0.4/0.3, reuses the enchanted bone sound, and has 3 in the ninth slot and 1.2 in the
        // eleventh.
        mCombatData_SkeleBone_Arrow.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(pre("projectileSkeletonArrow"), cAudioSFXTQ.sProj_Bow, 4, true, 0.4f, false, true, true, 1f, 0.9f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitArcher", null, null, false).crDamageMult(enemyRangedDamageMult),
            cr9D3(pre("projectileSkeletonSpecialArrow"), cAudioSFXTQ.sProjectileSkeletonBone_Enchanted, 4, true, 0.3f, false, false, false, 3f, 1f, 1.2f, 0f, 0f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult),

        });
        // The large bone plays sProjectileSpirit, has false in the seventh and eighth slots and
        // uses 1.2 in the eleventh.
        mCombatData_SkeleBone_Large.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(pre("projectileSkeletonBoneLarge"), cAudioSFXTQ.sProjectileSpirit, 4, true, 0.5f, false, false, false, 1f, 1f, 1.2f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // From here the two locals hold the spirit prefabs. The skeleton containers above already
        // received their own prefabs when their cr9D3 calls ran.
        projectileSkeletonBone = pre("projectileSpirit");
        projectileSkeletonBone_Enchanted = pre("projectileSpirit_Special");

        // The spirit element variants share every argument except the drain element, and all tint
        // both shots with cNPCNecromancer. The special shot has true only in the eighth of the
        // sixth to eighth slots, 2 in the ninth and 0.75 in the thirteenth. Regular drains are
        // 0.3/0.3 and special drains 0.5/0.5.
        mCombatData_Spirit_Fire.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpirit, 4, true, 0.7f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 0.3f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSpirit_Special, 4, true, 0.3f, false, false, true, 2f, 0.9f, 1.2f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 0.5f, 0.5f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Spirit_Ice.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpirit, 4, true, 0.7f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 0.3f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSpirit_Special, 4, true, 0.3f, false, false, true, 2f, 0.9f, 1.2f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 0.5f, 0.5f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Spirit_Earth.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpirit, 4, true, 0.7f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 0.3f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSpirit_Special, 4, true, 0.3f, false, false, true, 2f, 0.9f, 1.2f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 0.5f, 0.5f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Spirit_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpirit, 4, true, 0.7f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.3f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSpirit_Special, 4, true, 0.3f, false, false, true, 2f, 0.9f, 1.2f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.5f, 0.5f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Spirit_Light.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpirit, 4, true, 0.7f, false, true, true, 1f, 1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.3f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSpirit_Special, 4, true, 0.3f, false, false, true, 2f, 0.9f, 1.2f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.5f, 0.5f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        // Spirit Lord swaps the element drains for bleeding and tints both shots white. It raises
        // the regular shot's tenth argument to 1.4. On the special shot it sets the eighth slot
        // false and the ninth to 1.
        mCombatData_Spirit_Lord.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpirit, 4, true, 0.7f, false, true, true, 1f, 1.4f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.3f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(c_White),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileSpirit_Special, 4, true, 0.3f, false, false, false, 1f, 1.1f, 1.2f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.5f, 0.5f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(c_White).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // DemonSpawn has one ranged shot carrying a physical attack status from DBStatusTQ, tinted
        // cNPCNecromancer. The Emperor form below switches to the physical defence status and a
        // cNPCLich tint. It also puts false in the seventh and eighth slots and 1 in the eleventh.
        projectileSkeletonBone = pre("projectileDemonSpawn");
        mCombatData_DemonSpawn.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDemonSpawn, 4, true, 0.7f, false, true, true, 1f, 0.7f, 0.6f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Attack_Weakness, 0.6f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
        });

        mCombatData_DemonSpawn_Emperor.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDemonSpawn, 4, true, 0.7f, false, false, false, 1f, 0.8f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rCombat_Physical_Defence_Weakness, 0.6f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich),
        });

        // Wraith variants share both prefabs, and the base wraith applies no status. Shadowed adds
        // a dark drain of 0.7/0.43 with the lich tint; King adds a light drain with the same
        // values and the gold tint. The special shot has 0.2 in the fifth slot and 4 in the ninth.
        projectileSkeletonBone = pre("projectileWraith");
        projectileSkeletonBone_Enchanted = pre("projectileWraith_Special");
        mCombatData_Wraith.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileWraith, 4, true, 0.7f, false, true, true, 1f, 1.1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileWraith_Special, 4, true, 0.2f, false, true, true, 4f, 0.45f, 1f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Wraith_Shadowed.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileWraith, 4, true, 0.7f, false, true, true, 1f, 1.1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.7f, 0.43f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileWraith_Special, 4, true, 0.2f, false, true, true, 4f, 0.45f, 1f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        mCombatData_Wraith_King.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileWraith, 4, true, 0.7f, false, true, true, 1f, 1.1f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.7f, 0.43f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold),
            cr9D3(projectileSkeletonBone_Enchanted, cAudioSFXTQ.sProjectileWraith_Special, 4, true, 0.2f, false, true, true, 4f, 0.45f, 1f, 0f, 0.75f, false, 0f, true, true, true, false, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        // Spirit walker applies mana burn 0.6/0.3 with an inline tint. The Holy form switches to a
        // light drain of 0.7/0.3 and the priestess tint. Holy also lowers the fifth slot to 0.34,
        // sets the seventh and eighth false and the sixteenth to eighteenth true.
        projectileSkeletonBone = pre("projectileSpiritWalker");
        mCombatData_SpiritWalker.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpiritWalker, 4, true, 0.5f, false, true, true, 1f, 1f, 0.7f, 0f, 1f, false, 0f, false, false, false, false, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_MP_ManaBurn_ToPlayer, 0.6f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true, 110, 235, 117)).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_SpiritWalker_Holy.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSpiritWalker, 4, true, 0.34f, false, false, false, 1f, 1f, 1.1f, 0f, 1f, false, 0f, true, true, true, false, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.7f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCPriestess).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Deadknight is the only enemy shot with 2 in the fifteenth slot. It applies bleeding
        // 0.58/0.3 and uses 1.5 in the tenth.
        projectileSkeletonBone = pre("projectileDeadknight");
        mCombatData_Deadknight.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDeadknight, 4, true, 0.5f, false, true, true, 1f, 1.5f, 1f, 0f, 1.0f, false, 2f, false, false, false, false, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.58f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Felworm is grey-tinted, has no status and has true in the sixteenth to nineteenth slots.
        // Crypt adds a disease status, raises the tenth and eleventh arguments to 1.4 and 1, and
        // turns the sixteenth to eighteenth off.
        projectileSkeletonBone = pre("projectileFelworm");
        mCombatData_Felworm.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileFelworm, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.75f, 0f, 0f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(c_CullGrey),
        });
        mCombatData_Felworm_Crypt.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileFelworm, 4, true, 0.5f, false, true, true, 1.5f, 1.4f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
        });
        // Horscremmer applies an SP drain with the lich tint. The Foul form slows instead and uses
        // a gold tint. It also puts 4.5 in the ninth slot, 0.4 in the tenth and true in the
        // sixteenth to nineteenth.
        projectileSkeletonBone = pre("projectileHorscremmer");
        mCombatData_Horscremmer.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHorscremmer, 4, true, 0.5f, false, true, true, 1.5f, 1.3f, 0.85f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                    cAction.crStatusGive(DBStatusTQ.rDeplete_SP_Drain_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich),
        });
        mCombatData_Horscremmer_Foul.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHorscremmer, 4, true, 0.5f, false, false, false, 4.5f, 0.4f, 1.2f, 0f, 0f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold),
        });
        // Lich has a single shot with disease 0.8/0.39, 0.3 in the fifth slot and 1.7 in the
        // tenth.
        projectileSkeletonBone = pre("projectileLich");
        mCombatData_Lich.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileLich, 4, true, 0.3f, false, false, false, 1.5f, 1.7f, 1f, 0f, 0f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToPlayer, 0.8f, 0.39f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult)
        });
        // Vampire loads its prefab inline and applies bleeding 0.8/0.3, with 0.2 in the fifth
        // slot.
        mCombatData_Vampire.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(pre("projectileVampire"), cAudioSFXTQ.sProjectileVampire, 4, true, 0.2f, false, true, true, 1f, 1f, 0.85f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.8f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true, 110, 235, 117)).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        // Bane variants put 1 in the fifteenth slot and differ only by element drain (0.4/0.3) and
        // tint. Mega drops the status, turns the seventh and eighth slots off and the sixteenth to
        // nineteenth on, and raises the eleventh argument to 1.1.
        projectileSkeletonBone = pre("projectileBane");
        mCombatData_Bane_Fire.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBane, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.86f, 0f, 0f, false, 1f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Bane_Ice.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBane, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.86f, 0f, 0f, false, 1f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Bane_Earth.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBane, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.86f, 0f, 0f, false, 1f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCWizard).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Bane_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBane, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.86f, 0f, 0f, false, 1f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Bane_Light.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBane, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.86f, 0f, 0f, false, 1f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCPriestess).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Bane_Mega.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBane, 4, true, 0.5f, false, false, false, 1.5f, 1f, 1.1f, 0f, 0f, false, 1f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // Pincake has one shot with no status, 1.4 in the tenth slot and 0.7 in the thirteenth.
        projectileSkeletonBone = pre("projectilePincake");
        mCombatData_Pincake.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectilePincake, 4, true, 0.5f, false, true, true, 1f, 1.4f, 1.0f, 0f, 0.7f, false, 0f, false, false, false, false, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Lync has no generic melee entry. Its two shots come from the same prefab and differ by
        // animation name, tint and argument values. Only the first has 3 in the ninth slot and
        // true in the sixteenth to eighteenth.
        projectileSkeletonBone = pre("projectileLync");
        mCombatData_Lync.setData(new cProjectileData[]
        {
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileLync, 4, true, 0.7f, false, true, true, 3f, 0.45f, 0.84f, 0f, 0.6f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPC_Gold),
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileLync, 4, true, 0.5f, false, true, true, 1f, 1.1f, 1.1f, 0f, 0.3f, false, 0f, false, false, false, true, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCNecromancer)
        });

        // Eye of Apion also has no melee entry. Both shots slow, at 0.8/0.3 and then 0.95/0.5.
        // Their ninth arguments, 0.59 and 0.78, are below the usual 1.
        projectileSkeletonBone = pre("projectileEyeOfApion");
        mCombatData_EyeOfApion.setData(new cProjectileData[]
        {
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileEyeOfApion, 4, true, 0.7f, false, false, false, 0.59f, 1f, 1f, 0f, 0.6f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, 0.8f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileEyeOfApion, 4, true, 0.5f, false, false, false, 0.78f, 1f, 1f, 0f, 0.3f, false, 0f, false, false, false, true, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, 0.95f, 0.5f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCPriestess),
        });

        // The base Serphini shot has no status and a grey tint. The four element forms below add a
        // 0.56/0.3 drain and the matching NPC tint.
        projectileSkeletonBone = pre("projectileSerphini");
        mCombatData_Serphini.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSerphini, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.84f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(c_CullGrey),
        });
        mCombatData_Serphini_Fire.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSerphini, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.84f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 0.56f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer),
        });
        mCombatData_Serphini_Ice.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSerphini, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.84f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 0.56f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage),
        });
        mCombatData_Serphini_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSerphini, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.84f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.56f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich),
        });
        mCombatData_Serphini_Light.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSerphini, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.84f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 0.56f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCPriestess),
        });

        // Thalope's base shot has no status. The Earth form adds an earth drain of 0.7/0.3, 4.5 in
        // the ninth slot and true in the sixteenth to eighteenth.
        projectileSkeletonBone = pre("projectileThalope");
        mCombatData_Thalope.setData(new cProjectileData[]
        {
             mEnemy_Generic_Hit1,
             cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileThalope, 4, true, 0.5f, false, true, true, 1.5f, 1.4f, 0.8f, 0f, 1f, false, 0f, false, false, false, false, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Thalope_Earth.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
                cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileThalope, 4, true, 0.5f, false, true, true, 4.5f, 0.8f, 1.05f, 0f, 1f, false, 0f, true, true, true, false, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 0.7f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // Toisen loads its prefab inline. It slows at 0.4/0.3, has 5 in the ninth slot and 0.4 in
        // the tenth.
        mCombatData_Toisen.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileToisen"), cAudioSFXTQ.sProjectileToisen, 4, true, 0.5f, false, false, false, 5f, 0.4f, 1f, 0f, 0.7f, false, 0f, true, true, true, false, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // The base Hirn shot is gold-tinted with no status. The Earth form adds an earth drain of
        // 0.8/0.35 and the wizard tint, with 1 in the ninth slot and 1.35 in the tenth.
        projectileSkeletonBone = pre("projectileHirn");
        mCombatData_Hirn.setData(new cProjectileData[]
        {
             mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHirn, 4, true, 0.5f, false, true, true, 1.5f, 1.0f, 0.75f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold),
        });
        mCombatData_Hirn_Earth.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHirn, 4, true, 0.5f, false, true, true, 1.0f, 1.35f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 0.8f, 0.35f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCWizard),
        });

        // Orijaw uses the honoriut sound with its own prefab. The base form applies bleeding; the
        // Dark form applies a dark drain with the lich tint and 1 in the eleventh slot.
        projectileSkeletonBone = pre("projectileOrijaw");
        mCombatData_Orijaw.setData(new cProjectileData[]
        {
              mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHonoriut, 4, true, 0.5f, false, true, true, 1.0f, 1f, 0.75f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, 0.65f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(new cColor(true,110,235,117)).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Orijaw_Dark.setData(new cProjectileData[]
        {
              mEnemy_Generic_Hit1, mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHonoriut, 4, true, 0.5f, false, true, true, 1.0f, 1f, 1f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.7f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Both Balhound forms are tinted cNPCIceMage. The base form applies a fire drain of
        // 0.6/0.3. Dark applies a dark drain with 4.5 in the ninth slot, 0.5 in the tenth and true
        // in the sixteenth to eighteenth.
        projectileSkeletonBone = pre("projectileBalhound");
        mCombatData_Balhound.setData(new cProjectileData[]
        {
             mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBalhound, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.7f, 0f, 1.5f, false, 0f, false, false, false, false, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 0.6f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage),
        });
        mCombatData_Balhound_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileBalhound, 4, true, 0.5f, false, false, false, 4.5f, 0.5f, 1f, 0f, 1.5f, false, 0f, true, true, true, false, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.6f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage),
        });
        // Unigriff_Light and Manticore_Dark share projectileUnigriff and its sound; only the tint
        // differs.
        projectileSkeletonBone = pre("projectileUnigriff");
        mCombatData_Unigriff_Light.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileUnigriff, 4, true, 0.5f, false, false, true, 1.5f, 1.4f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCPriestess),
        });
        mCombatData_Manticore_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileUnigriff, 4, true, 0.5f, false, false, true, 1.5f, 1.4f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich),
        });
        // Honoriut, KlhonBard and Sattaricus each load their prefab inline and apply no status.
        mCombatData_Honoriut.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(pre("projectileHonoriut"), cAudioSFXTQ.sProjectileHonoriut, 4, true, 0.5f, false, true, true, 1f, 1f, 1f, 0f, 0.5f, false, 0f, false, false, false, false, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_KlhonBard.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileKlhonBard"), cAudioSFXTQ.sProjectileKlhonBard, 4, true, 0.5f, false, false, false, 1.5f, 1f, 1f, 0f, 1f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Sattaricus.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
                cr9D3(pre("projectileSattaricus"), cAudioSFXTQ.sProjectileSattaricus, 4, true, 0.5f, false, true, true, 1.5f, 1.5f, 0.4f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Pulpyt applies no status. The Dark form raises the eleventh argument to 1 and the
        // thirteenth to 0.7, with the lich tint.
        projectileSkeletonBone = pre("projectilePulpyt");
        mCombatData_Pulpyt.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectilePulpyt, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.8f, 0f, 0.4f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_Pulpyt_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectilePulpyt, 4, true, 0.5f, false, true, true, 1.5f, 1f, 1f, 0f, 0.7f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Florun sets have no melee entry. The first shot, from projectileFlorun, carries no
        // status. The second, from proj2, carries the element drain at 0.65/0.6. The three
        // variants differ only in drain element and tint.
        projectileSkeletonBone = pre("projectileFlorun");
        GameObject proj2 = pre("projectileFlorun2");
        mCombatData_Florun_Fire.setData(new cProjectileData[]
        {
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileFlorun, 4, true, 0.7f, false, false, false, 1f, 0.6f, 1f, 0f, 1.0f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCNecromancer),
            cr9D3(proj2, cAudioSFXTQ.sProjectileFlorun2, 4, true, 0.4f, false, true, true, 1f, 0.87f, 1f, 0f, 0.3f, false, 0f, false, false, false, true, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 0.65f, 0.6f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCNecromancer)
        });
        mCombatData_Florun_Ice.setData(new cProjectileData[]
        {
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileFlorun, 4, true, 0.7f, false, false, false, 1f, 0.6f, 1f, 0f, 1.0f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3(proj2, cAudioSFXTQ.sProjectileFlorun2, 4, true, 0.4f, false, true, true, 1f, 0.87f, 1f, 0f, 0.3f, false, 0f, false, false, false, true, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 0.65f, 0.6f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage)
        });
        mCombatData_Florun_Earth.setData(new cProjectileData[]
        {
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileFlorun, 4, true, 0.7f, false, false, false, 1f, 0.6f, 1f, 0f, 1.0f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCWizard),
            cr9D3(proj2, cAudioSFXTQ.sProjectileFlorun2, 4, true, 0.4f, false, true, true, 1f, 0.87f, 1f, 0f, 0.3f, false, 0f, false, false, false, true, "hitRanged2", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 0.65f, 0.6f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCWizard)
        });

        // TreeFox loads its prefab inline and applies no status.
        mCombatData_TreeFox.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(pre("projectileTreefox"), cAudioSFXTQ.sProjectileTreefox, 4, true, 0.5f, false, true, true, 1f, 1f, 1f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        // Mutant applies disease 0.57/0.3 with a gold tint. Mutant_Dark applies a dark drain of
        // 0.65/0.3 with the lich tint.
        projectileSkeletonBone = pre("projectileMutant");
        mCombatData_Mutant.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileMutant, 4, true, 0.5f, false, true, true, 1f, 1f, 0.8f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToPlayer, 0.57f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold),
        });
        mCombatData_Mutant_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileMutant, 4, true, 0.5f, false, true, true, 1f, 1f, 0.8f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.65f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich),
        });

        // Winewolf applies poison 0.8/0.3, with 1.25 in the tenth slot and 0.4 in the thirteenth.
        mCombatData_Winewolf.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(pre("projectileWinewolf"), cAudioSFXTQ.sProjectileWinewolf, 4, true, 0.5f, false, true, true, 1f, 1.25f, 0.75f, 0f, 0.4f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, 0.8f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        // Sand crawler applies no status and has true in the sixteenth to nineteenth slots.
        mCombatData_SandCrawler.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileSandCrawler"), cAudioSFXTQ.sProjectileSandCrawler, 4, true, 0.5f, false, true, true, 1.5f, 0.9f, 1f, 0f, 0.75f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        // Desert worm applies an SP drain of 0.9/0.3, with 2 in the ninth slot.
        mCombatData_DesertWorm.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileDesertWorm"), cAudioSFXTQ.sProjectileDesertWorm, 4, true, 0.5f, false, true, true, 2.0f, 1.25f, 1f, 0f, 0.4f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_SP_Drain_ToPlayer, 0.9f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // None of the three sand creeper forms applies a status. Fire and Dark raise the ninth
        // slot to 3.5 and turn the sixteenth to nineteenth on. They differ from each other only by
        // tint and by the tenth and eleventh values.
        projectileSkeletonBone = pre("projectileSandCreeper");
        mCombatData_SandCreeper.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSandCreeper, 4, true, 0.5f, false, true, true, 1.5f, 1f, 0.7f, 0f, 0.7f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_SandCreeper_Fire.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSandCreeper, 4, true, 0.5f, false, true, true, 3.5f, 0.75f, 0.9f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        mCombatData_SandCreeper_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSandCreeper, 4, true, 0.5f, false, true, true, 3.5f, 0.9f, 1.1f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Camel applies rConfusion at 0.4/0.3 with a white tint. The Dark form applies a dark
        // drain of 0.5/0.3 with the grey tint. It also raises the tenth slot to 1.1 and turns the
        // sixteenth to eighteenth on.
        projectileSkeletonBone = pre("projectileCamel");
        mCombatData_Camel.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileCamel, 4, true, 0.5f, false, true, true, 4f, 0.7f, 1f, 0f, 0.15f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rConfusion, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
        });
        mCombatData_Camel_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileCamel, 4, true, 0.5f, false, true, true, 4f, 1.1f, 1f, 0f, 0.15f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 0.5f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_CullGrey),
        });

        // Cactus loads its prefab inline and applies no status.
        mCombatData_Cactus.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileCactus"), cAudioSFXTQ.sProjectileCactus, 4, true, 0.5f, false, true, true, 1.5f, 1f, 1f, 0f, 0.4f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        // Sand hopper has no status and, unlike its neighbours, no rotation randomising.
        mCombatData_SandHopper.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileSandHopper"), cAudioSFXTQ.sProjectileSandHopper, 4, true, 0.5f, false, true, true, 1.5f, 1.4f, 0.8f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult),
        });
        // Snowman applies an ice drain of 0.4/0.3 and has 1 in the fifth slot instead of 0.5.
        mCombatData_Snowman.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileSnowman"), cAudioSFXTQ.sProjectileSnowman, 4, true, 1f, false, true, true, 1.5f, 1f, 0.8f, 0f, 1f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 0.4f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        // Ice shard applies rMovementSpeed_Frozen at 0.6/0.3, with 1.6 in the tenth slot.
        mCombatData_IceShard.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileIceShard"), cAudioSFXTQ.sProjectileIceShard, 4, true, 0.5f, false, true, true, 1.5f, 1.6f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, 0.6f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult),
        });

        // SnowTrawler has two shots from one prefab and no melee. The second shot turns the
        // seventh slot off and uses 1.4 in the tenth.
        projectileSkeletonBone = pre("projectileSnowTrawler");
        mCombatData_SnowTrawler.setData(new cProjectileData[]
        {
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSnowTrawler, 4, true, 0.7f, false, true, true, 1f, 1f, 0.8f, 0f, 0.6f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSnowTrawler, 4, true, 0.5f, false, false, true, 1f, 1.4f, 1f, 0f, 0.3f, false, 0f, false, false, false, true, "hitRanged2", null, null, false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        // Frost spawn applies Frozen at 0.7/0.3, with 1.7 in the tenth slot and false in the
        // seventh and eighth.
        mCombatData_FrostSpawn.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(pre("projectileFrostSpawn"), cAudioSFXTQ.sProjectileFrostSpawn, 4, true, 0.5f, false, false, false, 1.5f, 1.7f, 1f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, 0.7f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult),
        });
        // Ice demon applies an ice drain of 1/0.3, with 1.4 in the tenth slot.
        mCombatData_IceDemon.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,mEnemy_Generic_Hit2,
            cr9D3(pre("projectileIceDemon"), cAudioSFXTQ.sProjectileIceDemon, 4, true, 0.5f, false, true, true, 1f, 1.4f, 1f, 0f, 1.0f, false, 0f, false, false, false, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 1f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // de_Wyvern1 to de_Wyvern4 share projectileWyvern. The eleventh argument rises 0.75, 0.81,
        // 0.95, 1.1 and the tint changes. de_Wyvern4 alone turns the seventh and eighth slots off
        // and the sixteenth to eighteenth on.
        projectileSkeletonBone = pre("projectileWyvern");
        de_Wyvern1.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileWyvern, 4, true, 0.5f, false, true, true, 1.5f, 1.4f, 0.75f, 0f, 0.5f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Wyvern2.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileWyvern, 4, true, 0.5f, false, true, true, 1.5f, 1.4f, 0.81f, 0f, 0.5f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCPriestess).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Wyvern3.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileWyvern, 4, true, 0.5f, false, true, true, 1.5f, 1.4f, 0.95f, 0f, 0.5f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(c_CullGrey).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Wyvern4.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileWyvern, 4, true, 0.5f, false, false, false, 1.5f, 1.4f, 1.1f, 0f, 0.5f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Hypocron's dark form raises the tenth argument from 0.8 to 1.5 and switches to the lich
        // tint.
        projectileSkeletonBone = pre("projectileHypocron");
        de_Hypocron.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHypocron, 4, true, 0.5f, false, true, true, 1.5f, 0.8f, 0.7f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold),
        });
        de_Hypocron_Dark.setData(new cProjectileData[]
        {
             mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileHypocron, 4, true, 0.5f, false, true, true, 1.5f, 1.5f, 0.7f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich),
        });

        // The five element dragons are identical except for the drain (1/0.3) and the tint. Golden
        // has no status, turns the eighth slot off too, and raises the tenth and eleventh to 1.4
        // and 1.1.
        projectileSkeletonBone = pre("projectileDragon");
        de_Dragon_Fire.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDragon, 4, true, 0.5f, false, false, true, 3.5f, 1.1f, 0.8f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, 1f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCNecromancer).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Dragon_Ice.setData(new cProjectileData[]
        {
             mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDragon, 4, true, 0.5f, false, false, true, 3.5f, 1.1f, 0.8f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, 1f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCIceMage).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Dragon_Earth.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDragon, 4, true, 0.5f, false, false, true, 3.5f, 1.1f, 0.8f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, 1f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCWizard).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Dragon_Dark.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDragon, 4, true, 0.5f, false, false, true, 3.5f, 1.1f, 0.8f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, 1f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCLich).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Dragon_Light.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDragon, 4, true, 0.5f, false, false, true, 3.5f, 1.1f, 0.8f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, 1f, 0.3f,false, (cAction)null), false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPCPriestess).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });
        de_Dragon_Golden.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileDragon, 4, true, 0.5f, false, false, false, 3.5f, 1.4f, 1.1f, 0f, 0.7f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult).setSpriteColor(cNPC_Gold).setRotationRandomiseOnInit(true,0.7f, 1.3f),
        });

        // Valchist_King turns the seventh slot off and the sixteenth to eighteenth on. It also
        // raises the tenth argument to 2 and the eleventh to 1.
        projectileSkeletonBone = pre("projectileValchist");
        de_Dragon_Valchist.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
                cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileValchist, 4, true, 0.8f, false, true, true, 1.5f, 1.5f, 0.8f, 0f, 0f, false, 0f, false, false, false, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult),
        });
        de_Dragon_Valchist_King.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileValchist, 4, true, 0.5f, false, false, true, 1.5f, 2f, 1f, 0f, 0f, false, 0f, true, true, true, true, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult),
        });

        // Sire of death uses 2 in both the tenth and eleventh slots and 1 in the thirteenth.
        projectileSkeletonBone = pre("projectileSireOfDeath");
        de_SireOfDeath.setData(new cProjectileData[]
        {
            mEnemy_Generic_Hit1,
            cr9D3(projectileSkeletonBone, cAudioSFXTQ.sProjectileSireOfDeath, 4, true, 0.5f, false, false, true, 1.5f, 2f, 2f, 0f, 1f, false, 0f, false, false, false, false, "hitRanged", null, null, false).crDamageMult(enemyRangedDamageMult),
        });

        // proj is a reusable handle: each tier gets a fresh container, which is stored in its
        // array slot and then filled. npcSpellAttack is the crHitData value of every damaging NPC
        // spell in the fire, ice, earth, dark, light, blood, poison and plague regions. Tuning it
        // changes all of them at once.
        cProjectileData_Container proj = null;
        float npcSpellAttack = 50f;
        cElementData npcelement;
        // The _ediv floats feed the first crStatusGive value by tier. Tier 0 uses _ediv4 and
        // _ediv3 (0.1, 0.2), tier 1 uses _ediv2 and _ediv1 (0.5, 0.7), and tier 2 uses _ediv8 and
        // _ediv9 (0.7, 1). _ediv1 and _ediv8 both hold 0.7, so tier 1's stronger entries and tier
        // 2's base entries get the same value.
        float _ediv4 = 0.1f;
        float _ediv3 = 0.2f;
        float _ediv2 = 0.5f;
        float _ediv1 = 0.7f;
        float _ediv8 = 0.7f;
        float _ediv9 = 1f;

        // _ediv7 is the second crStatusGive value for every NPC fire, ice, earth, dark and light
        // entry. The blood region sets it to 1 before building its tiers.
        float _ediv7 = 0.23f;


        #region FIRE
        #region Dmgs
        // npcelement is set once per region and passed to every crHitData in that region. The
        // region's element therefore comes from this assignment, not from the individual calls.
        npcelement = fir;
        proj = new cProjectileData_Container();
        // The array slot and proj point to the same container, so calling setData after storing it
        // fills the stored object. Index 2 must already exist in de_NPCSpells_Fire for the later
        // tiers to be stored.
        de_NPCSpells_Fire[0] = proj;
        // Tier 0 holds three entries. Index 0 is a basic ball with skin "0". Index 1 is a ball
        // with skin "1", true in the fifteenth to eighteenth slots and the stronger _ediv3 status.
        // Index 2 is a fire circle tagged SPELLS_BLOOD in setNPCSpellData. Mega tier 0 takes
        // indexes 0 and 1, and Champion tier 0 takes all three.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(fireball, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0f,false,0f,false,false,false,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1),
            cr9D3n(fireball, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0f,false,0f,true,true,true,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2),
            cr9D3n(fireCircleGamePrefab, 4, true,0.3f,false,false,false,0.9f,1.5f,0.35f,0f,0f,true,0f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(SPELLS_BLOOD,0,1)
        });
        // Tier 1 holds four entries. Indexes 0 and 1 are balls with skins "0" and "1"; indexes 2
        // and 3 are fire circles with skins "0" and "1". Their setNPCSpellData first values are 0,
        // 38, 48 and 60. High tier 1 and Mega tier 1 both take index 2, the first circle.
        proj = new cProjectileData_Container();
        de_NPCSpells_Fire[1] = proj;
        proj.setData(new cProjectileData[]
        {
            cr9D3n(fireball, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0f,false,0f,false,false,false,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1),
            cr9D3n(fireball, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0f,false,0f,true,true,true,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2),
            cr9D3n(fireCircleGamePrefab, 4, true,1f,false,false,true,1.5f,1f,0.45f,0f,0f,false,0f,true,true,true,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("0").setNPCSpellData(48,0,1),
            cr9D3n(fireCircleGamePrefab, 4, true,1f,false,false,false,1.2f,1f,0.55f,0f,0f,true,0f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(60,0,1)
        });
        // Tier 2 holds eight entries. Indexes 0–4 are balls with skins "0", "1", "2", "3", "0" and
        // first values 0, 83, 90, 100, 130. Indexes 5–7 are circles with skins "0", "1", "2" and
        // first values 0, 99, 120. High tier 2 takes 0, 2 and 5; Mega takes 0, 1, 2, 5 and 6;
        // Champion takes 0 to 6. No mixed group lists index 7.
        proj = new cProjectileData_Container();
        de_NPCSpells_Fire[2] = proj;
        proj.setData(new cProjectileData[]
        {
            cr9D3n(fireball, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0f,false,0f,false,false,false,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1),
            cr9D3n(fireball, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0f,false,0f,true,true,true,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,0,1),
            cr9D3n(fireball, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0f,false,0f,false,false,false,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,0,1),
            cr9D3n(fireball, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0f,false,0f,false,false,false,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,3),
            cr9D3n(fireball, 4, true,1f,false,true,true,1.5f,0.8f,0.18f,0f,0f,false,0f,false,false,false,true,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(130,1,5),
            cr9D3n(fireCircleGamePrefab, 4, true,1f,false,false,true,3.5f,1f,0.45f,0f,0f,false,0f,true,true,true,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("0").setNPCSpellData(0,0,1),
            cr9D3n(fireCircleGamePrefab, 4, true,1f,false,false,false,1.5f,1.5f,0.65f,0f,0f,true,0f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(99,0,1),
            cr9D3n(fireCircleGamePrefab, 4, true,1f,false,false,false,2.5f,1.5f,0.75f,0f,0f,true,0f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Fire_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("2").setNPCSpellData(120,0,1)
        });
        #endregion
        #endregion

        #region ICE
        // Ice follows the fire layout with three changes. The second entry of each tier applies
        // rMovementSpeed_Frozen instead of an ice drain. Ice balls tint and randomise rotation.
        // Circles are iceStorm entries whose setNPCSpellData second value is 3 or 4 rather than 0.
        npcelement = ice;
        proj = new cProjectileData_Container();
        de_NPCSpells_Ice[0] = proj;
        proj.setData(new cProjectileData[]
        {
            cr9D3n(iceBall, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0.8f,false,0f,false,false,false,false,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(iceBall, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0.8f,false,0f,true,true,true,false,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(iceStorm, 4, true,0.3f,false,false,false,0.9f,1.5f,0.35f,0f,0f,false,0f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(SPELLS_BLOOD,3,1)
        });
        // Tier 1 has balls at 0 and 1, the second tinted cNPCWizard, and storms at 2 and 3 with
        // setNPCSpellData second values 3 and 4. Low tier 1, Mid tier 1 and High tier 1 all take
        // index 0.
        proj = new cProjectileData_Container();
        de_NPCSpells_Ice[1] = proj;
        proj.setData(new cProjectileData[]
        {
            cr9D3n(iceBall, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0.8f,false,0f,false,false,false,false,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(iceBall, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0.8f,false,0f,true,true,true,false,null,fireBallSpine,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCWizard),
            cr9D3n(iceStorm, 4, true,1f,false,false,true,1.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("0").setNPCSpellData(48,3,1),
            cr9D3n(iceStorm, 4, true,1f,false,false,false,1.2f,1f,0.55f,0f,0f,false,0f,false,false,false,false,null,fireCircleGamePrefabAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(60,4,1)
        });
        // Tier 2's ice balls pass no spine container, and its storms pass iceStormAnimContainer.
        // Balls 0–4 are tinted white, ice mage, lich, priestess and gold, and indexes 1 and 3
        // apply Frozen. The last storm calls setNPCSpellData(120, 4, 2).
        proj = new cProjectileData_Container();
        de_NPCSpells_Ice[2] = proj;
        proj.setData(new cProjectileData[]
        {
            cr9D3n(iceBall, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(iceBall, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0.8f,false,0f,true,true,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(iceBall, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCLich),
            cr9D3n(iceBall, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Frozen, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,3).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCPriestess),
            cr9D3n(iceBall, 4, true,1f,false,true,true,1.5f,0.8f,0.18f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(130,1,5).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPC_Gold),
            cr9D3n(iceStorm, 4, true,1f,false,false,true,3.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,iceStormAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("0").setNPCSpellData(0,3,1),
            cr9D3n(iceStorm, 4, true,1f,false,false,false,1.5f,1.5f,0.65f,0f,0f,false,0f,false,false,false,false,null,iceStormAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(99,4,1),
            cr9D3n(iceStorm, 4, true,1f,false,false,false,2.5f,1.5f,0.75f,0f,0f,false,0f,false,false,false,false,null,iceStormAnimContainer,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Ice_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("2").setNPCSpellData(120,4,2)
        });
        #endregion

        #region EARTH
        // Earth quake entries have no setSpineSkinName. They hand setNPCSpellData the named
        // specialEfficientSlot and specialAttachmentNames taken from the mAbility_EarthQuake stone
        // fields, the same pair on every quake entry in this region. The earth rock entries keep
        // skin names, tints and randomised rotation.
        npcelement = ear;
        proj = new cProjectileData_Container();
        de_NPCSpells_Earth[0] = proj;
        proj.setData(new cProjectileData[]
        {
            cr9D3n(earthRock, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(earthRock, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0.8f,false,0f,true,true,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(earthQuake, 4, true,0.3f,false,false,false,0.9f,1.5f,0.35f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(SPELLS_BLOOD,3,1, specialEfficientSlot: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone, specialAttachmentNames: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names_NPCEnemy)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Earth[1] = proj;
        // Tier 1 has rocks at 0 and 1 and quakes at 2 and 3. Low tier 1 and High tier 1 take index
        // 0; Mega tier 1 takes 0, 1 and 2.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(earthRock, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(earthRock, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0.8f,false,0f,true,true,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCWizard),
            cr9D3n(earthQuake, 4, true,1f,false,false,true,1.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(48,3,1, specialEfficientSlot: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone, specialAttachmentNames: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names_NPCEnemy),
            cr9D3n(earthQuake, 4, true,1f,false,false,false,1.2f,1f,0.55f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(60,4,1, specialEfficientSlot: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone, specialAttachmentNames: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names_NPCEnemy)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Earth[2] = proj;
        // Tier 2 has rocks at 0–4 and quakes at 5–7. The last quake passes 0.3 as an unnamed
        // fourth setNPCSpellData argument before the named ones. The last entry of the dark,
        // light, blood, poison, plague and healing tier 2 lists passes the same 0.3. The trailing
        // comma after the last entry is legal.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(earthRock, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(earthRock, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0.8f,false,0f,true,true,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(earthRock, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCLich),
            cr9D3n(earthRock, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCPriestess),
            cr9D3n(earthRock, 4, true,1f,false,true,true,1.5f,0.8f,0.18f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(130,1,3).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPC_Gold),
            cr9D3n(earthQuake, 4, true,1f,false,false,true,3.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,3,2, specialEfficientSlot: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone, specialAttachmentNames: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names_NPCEnemy),
            cr9D3n(earthQuake, 4, true,1f,false,false,false,1.5f,1.5f,0.65f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(99,4,2, specialEfficientSlot: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone, specialAttachmentNames: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names_NPCEnemy),
            cr9D3n(earthQuake, 4, true,1f,false,false,false,2.5f,1.5f,0.75f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Earth_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(120,4,3, 0.3f, specialEfficientSlot: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone, specialAttachmentNames: mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names_NPCEnemy),
        });
        #endregion

        #region DARK
        // darkVoidRotationMult and darkVoidScaleMult multiply the twelfth and tenth cr9D3n
        // arguments of each NPC dark void entry. At tier 0 this gives 0.35 × 0.7 = 0.245 and 0.24
        // × 0.15 = 0.036. The last tier 2 void gives 0.75 × 0.7 = 0.525 and 0.8 × 0.15 = 0.12.
        npcelement = dar;
        float darkVoidRotationMult = 0.15f;
        float darkVoidScaleMult = 0.7f;
        proj = new cProjectileData_Container();
        de_NPCSpells_Dark[0] = proj;
        // Dark tier 0 has spite balls at 0 and 1 (the second tinted ice mage and
        // rotation-randomised) and a void at 2 tagged SPELLS_BLOOD. Unlike the player ability, no
        // NPC dark spite calls setSpawningOffset.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(darkSpite, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0f,false,0f,false,false,false,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1),
            cr9D3n(darkSpite, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0f,false,0f,true,true,true,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(darkVoid, 4, true,0.3f,false,false,false,1.5f,1.5f,0.35f * darkVoidScaleMult,0f,0.24f * darkVoidRotationMult,false,0f,false,false,false,false,null,darkVoidSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(SPELLS_BLOOD,3,1).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Dark[1] = proj;
        // Tier 1 has spites at 0 and 1 and voids at 2 and 3, with skins "1" and "2". Mega tier 1
        // and Champion tier 1 are the only groups that reach into it.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(darkSpite, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0f,false,0f,false,false,false,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1),
            cr9D3n(darkSpite, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0f,false,0f,true,true,true,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCWizard),
            cr9D3n(darkVoid, 4, true,1f,false,false,true,1.8f,1f,0.45f * darkVoidScaleMult,0f,0.36f * darkVoidRotationMult,false,0f,false,false,false,false,null,darkVoidSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(48,3,1).setRotationRandomiseOnInit(true,0.7f, 1.3f),
            cr9D3n(darkVoid, 4, true,1f,false,false,false,2f,1f,0.55f * darkVoidScaleMult,0f,0.6f * darkVoidRotationMult,false,0f,false,false,false,false,null,darkVoidSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("2").setNPCSpellData(60,4,1).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Dark[2] = proj;
        // Tier 2 holds seven entries, not eight: spites at 0–3 and voids at 4–6, so index 6 is the
        // last valid one. Champion tier 2 reaches exactly index 6. Mega tier 2 takes 1, 2 and 3,
        // and High tier 2 takes 0.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(darkSpite, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0f,false,0f,false,false,false,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1),
            cr9D3n(darkSpite, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0f,false,0f,true,true,true,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,0,1),
            cr9D3n(darkSpite, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0f,false,0f,false,false,false,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,0,1),
            cr9D3n(darkSpite, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0f,false,0f,false,false,false,false,null,darkSpiteSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,2),
            cr9D3n(darkVoid, 4, true,1f,false,false,true,2.5f,1f,0.45f * darkVoidScaleMult,0f,0.32f * darkVoidRotationMult,false,0f,false,false,false,false,null,darkVoidSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(0,4,3).setRotationRandomiseOnInit(true,0.7f, 1.3f),
            cr9D3n(darkVoid, 4, true,1f,false,false,false,1.5f,1.5f,0.65f * darkVoidScaleMult,0f,0.6f * darkVoidRotationMult,false,0f,false,false,false,false,null,darkVoidSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("2").setNPCSpellData(99,3,1).setRotationRandomiseOnInit(true,0.7f, 1.3f),
            cr9D3n(darkVoid, 4, true,1f,false,false,false,2.5f,1.5f,0.75f * darkVoidScaleMult,0f,0.8f * darkVoidRotationMult,false,0f,false,false,false,false,null,darkVoidSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("3").setNPCSpellData(120,4,2,0.3f).setRotationRandomiseOnInit(true,0.7f, 1.3f)
        });

        #endregion

        #region LIGHT
        // _npcspelllighteffectmult scales the tenth cr9D3n argument of each NPC light pillar. The
        // values 0.35, 0.45, 0.55, 0.45, 0.65 and 0.75 become 0.28, 0.36, 0.44, 0.36, 0.52 and
        // 0.6. The light banish entries keep their literals.
        npcelement = lig;
        float _npcspelllighteffectmult = 0.8f;
        proj = new cProjectileData_Container();
        de_NPCSpells_Light[0] = proj;
        // Light tier 0 has banish balls at 0 (ice mage tint) and 1 (gold tint, true in the
        // fifteenth to eighteenth slots), and a pillar at 2 tagged SPELLS_BLOOD.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(lightBanish, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setSpriteColor(cNPCIceMage),
            cr9D3n(lightBanish, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2).setSpriteColor(cNPC_Gold),
            cr9D3n(lightPillar, 4, true,0.3f,false,false,false,1.5f,1.5f,0.35f * _npcspelllighteffectmult,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(SPELLS_BLOOD,3,1)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Light[1] = proj;
        // Tier 1's first banish calls setNPCSpellData(0, 1, 2) rather than the (0, 0, 1) of the
        // other regions' first entries. Its pillars sit at 2 and 3 with skins "1" and "2".
        proj.setData(new cProjectileData[]
        {
            cr9D3n(lightBanish, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,1,2).setSpriteColor(cNPCIceMage),
            cr9D3n(lightBanish, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2).setSpriteColor(cNPCWizard),
            cr9D3n(lightPillar, 4, true,1f,false,false,true,1.8f,1f,0.45f * _npcspelllighteffectmult,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(48,3,1),
            cr9D3n(lightPillar, 4, true,1f,false,false,false,2f,1f,0.55f * _npcspelllighteffectmult,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("2").setNPCSpellData(60,4,1)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Light[2] = proj;
        // Tier 2 has banish balls at 0–3, each with second setNPCSpellData value 1, and pillars at
        // 4–6: seven entries in all. Mega tier 2 takes 1, 2, 3, 5 and 6; High tier 2 takes 0.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(lightBanish, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,1,2).setSpriteColor(cNPCIceMage),
            cr9D3n(lightBanish, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,1,2).setSpriteColor(cNPC_Gold),
            cr9D3n(lightBanish, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,1,2).setSpriteColor(cNPCWizard),
            cr9D3n(lightBanish, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,3).setSpriteColor(cNPCPriestess),
            cr9D3n(lightPillar, 4, true,1f,false,false,true,2.5f,1f,0.45f * _npcspelllighteffectmult,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("1").setNPCSpellData(0,4,1),
            cr9D3n(lightPillar, 4, true,1f,false,false,false,1.5f,1.5f,0.65f * _npcspelllighteffectmult,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("2").setNPCSpellData(99,3,1),
            cr9D3n(lightPillar, 4, true,1f,false,false,false,2.5f,1.5f,0.75f * _npcspelllighteffectmult,0f,0f,false,0f,false,false,false,false,null,lightPillarSpine,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setSpineSkinName("3").setNPCSpellData(120,4,2,0.3f)
        });

        #endregion

        #region BLOOD
        // The blood, poison, plague and healing regions all set npcelement to phy. Their crHitData
        // calls therefore pair the physical element with npcSpellAttack.
        npcelement = phy;

        // bloodSpike uses the create-and-idle sound form, like the other area prefabs. Both blood
        // prefabs are loaded here because only the NPC blood tiers use them.
        var bloodBall = new cProjectile_GamePrefab(pre("projectileBloodShard"),cAudioSFXTQ.sProj_Spell_BloodBall);
        var bloodSpike = new cProjectile_GamePrefab(pre("projectileBloodSpike"),cAudioSFXTQ.sProj_Spell_BloodCircle_Create,cAudioSFXTQ.sProj_Spell_BloodCircle_Idle);
        // From here on, the second crStatusGive value is 1 instead of 0.23 for every blood,
        // poison, plague and healing entry. This works because _ediv7 is read at each call, not
        // captured earlier.
        _ediv7 = 1f;

        proj = new cProjectileData_Container();
        de_NPCSpells_Blood[0] = proj;
        // Blood tier 0 has balls at 0 and 1 and a spike at 2. The spike passes the named blood
        // area special slot pair to setNPCSpellData instead of a skin name.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(bloodBall, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(bloodBall, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2).setSpriteColor(cNPCIceMage),
            cr9D3n(bloodSpike, 4, true,0.3f,false,false,false,0.9f,1.5f,0.35f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(SPELLS_BLOOD,3,1, specialEfficientSlot: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot, specialAttachmentNames: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot_Names)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Blood[1] = proj;
        // Tier 1 has balls at 0 and 1 and spikes at 2 and 3. Low tier 1 takes index 1, and
        // Champion tier 1 takes all four.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(bloodBall, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(bloodBall, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2).setSpriteColor(cNPCWizard),
            cr9D3n(bloodSpike, 4, true,1f,false,false,true,1.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(48,3,1, specialEfficientSlot: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot, specialAttachmentNames: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot_Names),
            cr9D3n(bloodSpike, 4, true,1f,false,false,false,1.2f,1f,0.55f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(60,4,1, specialEfficientSlot: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot, specialAttachmentNames: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot_Names)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Blood[2] = proj;
        // Tier 2 has balls at 0–4 and spikes at 5–7. Its index 4 differs from the other regions'
        // index 4: 0.38 in the tenth slot, 0.8 in the twelfth and true in the seventeenth.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(bloodBall, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(bloodBall, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(bloodBall, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCLich),
            cr9D3n(bloodBall, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,2).setSpriteColor(cNPCPriestess),
            cr9D3n(bloodBall, 4, true,1f,false,true,true,1.5f,0.8f,0.38f,0f,0.8f,false,0f,false,false,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(130,1,3).setSpriteColor(cNPC_Gold),
            cr9D3n(bloodSpike, 4, true,1f,false,false,true,3.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,3,2, specialEfficientSlot: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot, specialAttachmentNames: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot_Names),
            cr9D3n(bloodSpike, 4, true,1f,false,false,false,1.5f,1.5f,0.65f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(99,4,2, specialEfficientSlot: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot, specialAttachmentNames: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot_Names),
            cr9D3n(bloodSpike, 4, true,1f,false,false,false,2.5f,1.5f,0.75f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(120,4,3, 0.3f, specialEfficientSlot: mSpell_NPC_BloodAOE_SpineSkinEfficientSlot, specialAttachmentNames:mSpell_NPC_BloodAOE_SpineSkinEfficientSlot_Names)
        });
        #endregion

        #region POISON
        // Poison reuses the player poisonShard and diseaseBurst prefabs. Disease bursts take skin
        // "5", except the last burst of tiers 1 and 2, which takes "4".
        npcelement = phy;
        proj = new cProjectileData_Container();
        de_NPCSpells_Poison[0] = proj;
        // Poison tier 0 has shards at 0 and 1 and a burst at 2 tagged SPELLS_BLOOD. Low tier 0
        // takes index 2, and High tier 0 and Mega tier 0 take index 1.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(poisonShard, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setSpriteColor(c_White),
            cr9D3n(poisonShard, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2).setSpriteColor(cNPCIceMage),
            cr9D3n(diseaseBurst, 4, true,0.3f,false,false,false,0.9f,1.5f,0.35f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(SPELLS_BLOOD,3,1).setSpineSkinName("5")
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Poison[1] = proj;
        // Tier 1 has shards at 0 and 1 and bursts at 2 and 3. Low tier 1 takes index 2; High tier
        // 1 and Mega tier 1 take index 1.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(poisonShard, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setSpriteColor(c_White),
            cr9D3n(poisonShard, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2).setSpriteColor(cNPCWizard),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,true,1.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(48,3,1).setSpineSkinName("5"),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,false,1.2f,1f,0.55f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(60,4,1).setSpineSkinName("4")
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Poison[2] = proj;
        // Tier 2 has shards at 0–4 and bursts at 5–7. Mid tier 2 takes index 0; High tier 2 and
        // Mega tier 2 take index 1.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(poisonShard, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setSpriteColor(c_White),
            cr9D3n(poisonShard, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0f,false,0f,true,true,true,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,0,1).setSpriteColor(cNPCIceMage),
            cr9D3n(poisonShard, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,0,1).setSpriteColor(cNPCLich),
            cr9D3n(poisonShard, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,2).setSpriteColor(cNPCPriestess),
            cr9D3n(poisonShard, 4, true,1f,false,true,true,1.5f,0.8f,0.18f,0f,0f,false,0f,false,false,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(130,1,3).setSpriteColor(cNPC_Gold),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,true,3.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,3,2).setSpineSkinName("5"),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,false,1.5f,1.5f,0.65f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(99,4,2).setSpineSkinName("5"),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,false,2.5f,1.5f,0.75f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToPlayer, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(120,4,3,0.3f).setSpineSkinName("4")
        });

        #endregion

        #region PLAGUE
        npcelement = phy;

        // plagueBall passes null as the second constructor argument and its sound third. Its one
        // sound therefore sits where the area prefabs put their idle sound.
        var plagueBall = new cProjectile_GamePrefab(pre("projectilePlagueBall"),null,cAudioSFXTQ.sProj_Spell_PlagueBall);

        proj = new cProjectileData_Container();
        de_NPCSpells_Plague[0] = proj;
        // Plague tier 0 has plague balls at 0 and 1 and a disease burst with skin "1" at 2, tagged
        // SPELLS_BLOOD. Every mixed group that lists plague takes index 2, except Champion.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(plagueBall, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(plagueBall, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0.8f,false,0f,true,true,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(9,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(diseaseBurst, 4, true,0.3f,false,false,false,0.9f,1.5f,0.35f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv4, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(SPELLS_BLOOD,3,1).setSpineSkinName("1")
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Plague[1] = proj;
        // Tier 1 has balls at 0 and 1 and bursts at 2 and 3, with skins "1" and "2". The second
        // ball keeps true in the fifteenth to seventeenth slots.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(plagueBall, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(plagueBall, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0.8f,false,0f,true,true,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(38,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCWizard),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,true,1.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv2, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(48,3,1).setSpineSkinName("1"),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,false,1.2f,1f,0.55f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv1, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(60,4,1).setSpineSkinName("2")
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Plague[2] = proj;
        // Tier 2 has balls at 0–4 and bursts at 5–7 with skins "1", "2", "3". The balls carry the
        // same tint run as the other regions: white, ice mage, lich, priestess, gold.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(plagueBall, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(plagueBall, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0.8f,false,0f,true,true,true,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").crHitData(npcelement,npcSpellAttack).setNPCSpellData(83,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(plagueBall, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").crHitData(npcelement,npcSpellAttack).setNPCSpellData(90,0,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCLich),
            cr9D3n(plagueBall, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").crHitData(npcelement,npcSpellAttack).setNPCSpellData(100,1,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCPriestess),
            cr9D3n(plagueBall, 4, true,1f,false,true,true,1.5f,0.8f,0.18f,0f,0.8f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").crHitData(npcelement,npcSpellAttack).setNPCSpellData(130,1,3).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPC_Gold),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,true,3.5f,1f,0.45f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(0,3,2).setSpineSkinName("1"),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,false,1.5f,1.5f,0.65f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv8, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(99,4,2).setSpineSkinName("2"),
            cr9D3n(diseaseBurst, 4, true,1f,false,false,false,2.5f,1.5f,0.75f,0f,0f,false,0f,false,false,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, _ediv9, _ediv7, true, (cAction)null),false).crHitData(npcelement,npcSpellAttack).setNPCSpellData(120,4,3,0.3f).setSpineSkinName("3")
        });
        #endregion

        #region HEALING

        npcelement = phy;
        // _napaheal multiplies each NPC heal percent, so the listed values stand as written: 0.2 ×
        // 1 = 0.2, 0.4 × 1 = 0.4 and 0.23 × 1 = 0.23.
        float _napaheal = 1f;
        proj = new cProjectileData_Container();
        de_NPCSpells_Healing[0] = proj;
        // Healing entries call no crHitData, so npcelement goes unused here. setNPCSpellData takes
        // 5 as its second value on every healing entry. The heals pass true as the third crModHP
        // argument; the regens use rRegen_HP_Magical.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(partyRegen, 4, true,1f,false,true,true,1.5f,0.8f,0.2f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv4, _ediv7, true, (cAction)null),false).setSpineSkinName("0").setNPCSpellData(0,5,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(partyRegen, 4, true,0.3f,false,true,true,2.5f,0.8f,0.22f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv3, _ediv7, true, (cAction)null),false).setSpineSkinName("1").setNPCSpellData(9,5,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(partyHeal, 4, true,0.3f,false,false,false,0.9f,1.5f,0.35f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(20f, 0.2f * _napaheal, true, null),false).setNPCSpellData(SPELLS_BLOOD,5,1)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Healing[1] = proj;
        // Tier 1's second regen has false in the eighteenth slot, unlike the other healing
        // entries. The heals at 2 and 3 give 220/0.2 and 600/0.4.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(partyRegen, 4, true,1f,false,true,true,1.5f,1f,0.25f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv2, _ediv7, true, (cAction)null),false).setSpineSkinName("0").setNPCSpellData(0,5,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(partyRegen, 4, true,0.6f,false,true,true,2.5f,0.8f,0.4f,0f,0f,false,0f,true,true,false,false,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv1, _ediv7, true, (cAction)null),false).setSpineSkinName("1").setNPCSpellData(38,5,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCWizard),
            cr9D3n(partyHeal, 4, true,1f,false,false,true,1.5f,1f,0.45f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(220f, 0.2f * _napaheal, true, null),false).setNPCSpellData(48,5,1),
            cr9D3n(partyHeal, 4, true,1f,false,false,false,1.2f,1f,0.55f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(600f, 0.4f * _napaheal, true, null),false).setNPCSpellData(60,5,1)
        });
        proj = new cProjectileData_Container();
        de_NPCSpells_Healing[2] = proj;
        // Tier 2 has regens at 0–4 and heals at 5–7, with amounts 160, 1200, 4000 and percents
        // 0.2, 0.23, 0.4. Summoner tier 2 takes index 5, the 160 heal.
        proj.setData(new cProjectileData[]
        {
            cr9D3n(partyRegen, 4, true,1f,false,true,true,1.5f,1f,0.33f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").setNPCSpellData(0,5,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(c_White),
            cr9D3n(partyRegen, 4, true,0.7f,false,true,true,2.5f,0.8f,0.46f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("1").setNPCSpellData(83,5,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCIceMage),
            cr9D3n(partyRegen, 4, true,0.5f,false,false,true,1.5f,1.1f,0.55f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("2").setNPCSpellData(90,5,1).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCLich),
            cr9D3n(partyRegen, 4, true,0.5f,false,false,true,1.5f,1f,0.4f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv9, _ediv7, true, (cAction)null),false).setSpineSkinName("3").setNPCSpellData(100,5,2).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPCPriestess),
            cr9D3n(partyRegen, 4, true,1f,false,true,true,1.5f,0.8f,0.18f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical, _ediv8, _ediv7, true, (cAction)null),false).setSpineSkinName("0").setNPCSpellData(130,5,3).setRotationRandomiseOnInit(true,0.7f, 1.3f).setSpriteColor(cNPC_Gold),
            cr9D3n(partyHeal, 4, true,1f,false,false,true,3.5f,1f,0.45f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(160f, 0.2f * _napaheal, true, null),false).setNPCSpellData(0,5,1),
            cr9D3n(partyHeal, 4, true,1f,false,false,false,1.5f,1.5f,0.65f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(1200f, 0.23f * _napaheal, true, null),false).setNPCSpellData(99,5,2),
            cr9D3n(partyHeal, 4, true,1f,false,false,false,2.5f,1.5f,0.75f,0f,0f,false,0f,true,true,false,true,null,null,
                cAction.crModHP_AmountAndPercent(4000f, 0.4f * _napaheal, true, null),false).setNPCSpellData(120,5,3,0.3f)
        });
        #endregion

        // The mixed groups below create no new entries except the summon ones. They list
        // references to entries already inside the per-element containers. Each lookup therefore
        // needs the source tier filled and the index within its length: 3 at tier 0, 4 at tier 1,
        // and 7 or 8 at tier 2.
        cProjectileData_Container hit = null;
        #region mixed spells
        // _i picks the tier for both the destination slot and every source lookup in a block. It
        // must be set before the slot assignment, since the same value feeds both.
        int _i = 0;
        # region low level
        hit = new cProjectileData_Container();
        _i = 0;
        de_NPCSpells_Generic_LowLevel[_i] = hit;
        // Low tier 0 has no earth entry; low tiers 1 and 2 add Earth mData[0]. Poison mData[2] is
        // the disease burst and Blood mData[1] the second blood ball.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Poison[_i].mData[2],de_NPCSpells_Blood[_i].mData[1]
        }
        );
        #endregion low level
        hit = new cProjectileData_Container();
        _i = 1;
        de_NPCSpells_Generic_LowLevel[_i] = hit;
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Earth[_i].mData[0], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Poison[_i].mData[2],de_NPCSpells_Blood[_i].mData[1]
        }
        );
        hit = new cProjectileData_Container();
        _i = 2;
        de_NPCSpells_Generic_LowLevel[_i] = hit;
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Earth[_i].mData[0], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Poison[_i].mData[2],de_NPCSpells_Blood[_i].mData[1]
        }
        );
        #region mid level
        hit = new cProjectileData_Container();
        _i = 0;
        de_NPCSpells_Generic_MidLevel[_i] = hit;
        // Mid tier 0 combines the basic fire, ice and regen entries with Light mData[1], the
        // gold-tinted banish.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Light[_i].mData[1]
        }
        );
        #endregion mid level
        hit = new cProjectileData_Container();
        _i = 1;
        de_NPCSpells_Generic_MidLevel[_i] = hit;
        // Mid tier 1 adds Plague mData[2], the first disease burst of that tier.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Plague[_i].mData[2], de_NPCSpells_Light[_i].mData[1]
        }
        );
        hit = new cProjectileData_Container();
        _i = 2;
        de_NPCSpells_Generic_MidLevel[_i] = hit;
        // Mid tier 2 adds Earth mData[1], the second rock, and Poison mData[0], the white shard.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Ice[_i].mData[0],de_NPCSpells_Earth[_i].mData[1], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Poison[_i].mData[0], de_NPCSpells_Plague[_i].mData[2], de_NPCSpells_Light[_i].mData[1]
        }
        );
        #region high trim
        hit = new cProjectileData_Container();
        _i = 0;
        de_NPCSpells_Generic_HighLevel[_i] = hit;
        // High tier 0 takes seven entries: three index-0 balls (fire, ice, earth), the regen, the
        // plague burst at index 2, poison and light at index 1.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Earth[_i].mData[0], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Plague[_i].mData[2], de_NPCSpells_Poison[_i].mData[1], de_NPCSpells_Light[_i].mData[1]
        }
        );


        #endregion high level
        hit = new cProjectileData_Container();
        _i = 1;
        de_NPCSpells_Generic_HighLevel[_i] = hit;
        // High tier 1 adds fire and ice index 2, which are the first fire circle and first ice
        // storm of that tier.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Fire[_i].mData[2],de_NPCSpells_Ice[_i].mData[0],de_NPCSpells_Ice[_i].mData[2],de_NPCSpells_Earth[_i].mData[0],  de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Plague[_i].mData[2], de_NPCSpells_Poison[_i].mData[1], de_NPCSpells_Light[_i].mData[1]
        }
        );
        hit = new cProjectileData_Container();
        _i = 2;
        de_NPCSpells_Generic_HighLevel[_i] = hit;
        // High tier 2 adds fire and ice index 2 and 5, takes light from index 0, and ends with
        // Dark mData[0]. Index 5 is the first circle or storm of tier 2.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Fire[_i].mData[2], de_NPCSpells_Fire[_i].mData[5], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Ice[_i].mData[2], de_NPCSpells_Ice[_i].mData[5], de_NPCSpells_Earth[_i].mData[0], de_NPCSpells_Healing[_i].mData[0], de_NPCSpells_Plague[_i].mData[2], de_NPCSpells_Poison[_i].mData[1], de_NPCSpells_Light[_i].mData[0], de_NPCSpells_Dark[_i].mData[0]
        }
        );




        #region summon
        // Summoner tier 0 lists the basic earth rock and the basic regen ahead of its single
        // summon entry.
        hit = new cProjectileData_Container();
        _i = 0;
        de_NPCSpells_Summoner[_i] = hit;
        // The entry with a null prefab and null sound uses setNPCSpellData(0,6,...). Its
        // summonDurationMult rises across the tiers: 0.76 here, then 0.9 to 1.3, then 1.0 to 2.0.
        hit.setData(new cProjectileData[]
        {
           de_NPCSpells_Earth[_i].mData[0], de_NPCSpells_Healing[_i].mData[0] ,
           cr9D3(null, null, 4, true, 1f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 0.76f)
        }
        );
        hit = new cProjectileData_Container();
        _i = 1;
        de_NPCSpells_Summoner[_i] = hit;
        // Summoner tier 1 lists fire, earth, the regen and Healing mData[2], the SPELLS_BLOOD
        // heal. It then adds three summon entries whose fifth cr9D3 argument steps 1, 0.7, 0.5.
        hit.setData(new cProjectileData[]
        {
           de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Earth[_i].mData[0], de_NPCSpells_Healing[_i].mData[0],de_NPCSpells_Healing[_i].mData[2] ,
            cr9D3(null, null, 4, true, 1f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 0.9f),
            cr9D3(null, null, 4, true, 0.7f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 1.0f),
            cr9D3(null, null, 4, true, 0.5f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 1.3f)
        }
        );
        hit = new cProjectileData_Container();
        _i = 2;
        de_NPCSpells_Summoner[_i] = hit;
        // Summoner tier 2 takes Healing mData[5], the 160 heal. It adds five summon entries whose
        // fifth argument is 1, 1, 0.85, 0.7, 0.2.
        hit.setData(new cProjectileData[]
        {
           de_NPCSpells_Fire[_i].mData[0], de_NPCSpells_Earth[_i].mData[0], de_NPCSpells_Healing[_i].mData[0],de_NPCSpells_Healing[_i].mData[5],
            cr9D3(null, null, 4, true, 1f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 1.0f),
            cr9D3(null, null, 4, true, 1f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 1.2f),
            cr9D3(null, null, 4, true, 0.85f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 1.4f),
            cr9D3(null, null, 4, true, 0.7f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 1.8f),
            cr9D3(null, null, 4, true, 0.2f, true, true, true, 1f, 1f, 1f, 0f, 0f, false, 0f, false, false, false, false, null, null, null, false).setNPCSpellData(0,6,1,summonDurationMult: 2f)
        }
        );
        #endregion
        #region mega
        hit = new cProjectileData_Container();
        _i = 0;
        de_NPCSpells_Mega[_i] = hit;
        // Mega tier 0 holds nine entries: fire and ice index 0 and 1, then earth 0, plague 2,
        // poison 1, light 1 and dark 0.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0],de_NPCSpells_Fire[_i].mData[1], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Ice[_i].mData[1], de_NPCSpells_Earth[_i].mData[0],de_NPCSpells_Plague[_i].mData[2],de_NPCSpells_Poison[_i].mData[1],de_NPCSpells_Light[_i].mData[1],de_NPCSpells_Dark[_i].mData[0]
        }
        );


        hit = new cProjectileData_Container();
        _i = 1;
        de_NPCSpells_Mega[_i] = hit;
        // Mega tier 1 holds thirteen entries: the first three of fire, ice and earth, then plague
        // 2, poison 1, light 1 and dark 1.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0],de_NPCSpells_Fire[_i].mData[1],de_NPCSpells_Fire[_i].mData[2], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Ice[_i].mData[1], de_NPCSpells_Ice[_i].mData[2], de_NPCSpells_Earth[_i].mData[0],de_NPCSpells_Earth[_i].mData[1],de_NPCSpells_Earth[_i].mData[2],de_NPCSpells_Plague[_i].mData[2],de_NPCSpells_Poison[_i].mData[1],de_NPCSpells_Light[_i].mData[1],de_NPCSpells_Dark[_i].mData[1]
        }
        );


        hit = new cProjectileData_Container();
        _i = 2;
        de_NPCSpells_Mega[_i] = hit;
        // Mega tier 2 holds twenty-five entries. Fire, ice and earth give 0, 1, 2, 5 and 6 each.
        // Light gives 1, 2, 3, 5 and 6, and dark gives 1, 2 and 3. Plague and poison give one
        // entry each.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0],de_NPCSpells_Fire[_i].mData[1],de_NPCSpells_Fire[_i].mData[2], de_NPCSpells_Fire[_i].mData[5],de_NPCSpells_Fire[_i].mData[6], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Ice[_i].mData[1],de_NPCSpells_Ice[_i].mData[2], de_NPCSpells_Ice[_i].mData[5],de_NPCSpells_Ice[_i].mData[6], de_NPCSpells_Earth[_i].mData[0],de_NPCSpells_Earth[_i].mData[1],de_NPCSpells_Earth[_i].mData[2], de_NPCSpells_Earth[_i].mData[5],de_NPCSpells_Earth[_i].mData[6],de_NPCSpells_Plague[_i].mData[2],de_NPCSpells_Poison[_i].mData[1],de_NPCSpells_Light[_i].mData[1],de_NPCSpells_Light[_i].mData[2],de_NPCSpells_Light[_i].mData[3],de_NPCSpells_Light[_i].mData[5],de_NPCSpells_Light[_i].mData[6],de_NPCSpells_Dark[_i].mData[1],de_NPCSpells_Dark[_i].mData[2],de_NPCSpells_Dark[_i].mData[3]
        }
        );


        #endregion
        #region champ tease
        hit = new cProjectileData_Container();
        _i = 0;
        de_NPCSpells_Champion[_i] = hit;
        // Champion tier 0 holds 21 entries: seven regions times indexes 0 to 2. Blood and healing
        // are left out at this tier.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0],de_NPCSpells_Fire[_i].mData[1],de_NPCSpells_Fire[_i].mData[2], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Ice[_i].mData[1], de_NPCSpells_Ice[_i].mData[2], de_NPCSpells_Earth[_i].mData[0],de_NPCSpells_Earth[_i].mData[1],de_NPCSpells_Earth[_i].mData[2],de_NPCSpells_Plague[_i].mData[0],de_NPCSpells_Plague[_i].mData[1],de_NPCSpells_Plague[_i].mData[2],de_NPCSpells_Poison[_i].mData[0],de_NPCSpells_Poison[_i].mData[1],de_NPCSpells_Poison[_i].mData[2],de_NPCSpells_Light[_i].mData[0],de_NPCSpells_Light[_i].mData[1],de_NPCSpells_Light[_i].mData[2],de_NPCSpells_Dark[_i].mData[0],de_NPCSpells_Dark[_i].mData[1],de_NPCSpells_Dark[_i].mData[2]
        }
        );


        hit = new cProjectileData_Container();
        _i = 1;
        de_NPCSpells_Champion[_i] = hit;
        // Champion tier 1 holds 32 entries: eight regions, blood included, times indexes 0 to 3.
        // Every tier 1 container has four entries, so index 3 is each one's last.
        hit.setData(new cProjectileData[]
        {
            de_NPCSpells_Fire[_i].mData[0],de_NPCSpells_Fire[_i].mData[1],de_NPCSpells_Fire[_i].mData[2],de_NPCSpells_Fire[_i].mData[3], de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Ice[_i].mData[1], de_NPCSpells_Ice[_i].mData[2],de_NPCSpells_Ice[_i].mData[3], de_NPCSpells_Earth[_i].mData[0],de_NPCSpells_Earth[_i].mData[1],de_NPCSpells_Earth[_i].mData[2],de_NPCSpells_Earth[_i].mData[3],de_NPCSpells_Plague[_i].mData[0],de_NPCSpells_Plague[_i].mData[1],de_NPCSpells_Plague[_i].mData[2],de_NPCSpells_Plague[_i].mData[3],de_NPCSpells_Poison[_i].mData[0],de_NPCSpells_Poison[_i].mData[1],de_NPCSpells_Poison[_i].mData[2],de_NPCSpells_Poison[_i].mData[3],de_NPCSpells_Blood[_i].mData[0],de_NPCSpells_Blood[_i].mData[1],de_NPCSpells_Blood[_i].mData[2],de_NPCSpells_Blood[_i].mData[3],de_NPCSpells_Light[_i].mData[0],de_NPCSpells_Light[_i].mData[1],de_NPCSpells_Light[_i].mData[2],de_NPCSpells_Light[_i].mData[3],de_NPCSpells_Dark[_i].mData[0],de_NPCSpells_Dark[_i].mData[1],de_NPCSpells_Dark[_i].mData[2],de_NPCSpells_Dark[_i].mData[3]
        }
        );
        hit = new cProjectileData_Container();
        _i = 2;
        de_NPCSpells_Champion[_i] = hit;
        // Champion tier 2 holds 56 entries: eight regions times indexes 0 to 6. Dark and light
        // have seven entries and are listed whole; the other six regions stop one short of their
        // index 7.
        hit.setData(new cProjectileData[]
        {
           de_NPCSpells_Fire[_i].mData[0],de_NPCSpells_Fire[_i].mData[1],de_NPCSpells_Fire[_i].mData[2], de_NPCSpells_Fire[_i].mData[3],de_NPCSpells_Fire[_i].mData[4],de_NPCSpells_Fire[_i].mData[5],de_NPCSpells_Fire[_i].mData[6] , de_NPCSpells_Ice[_i].mData[0], de_NPCSpells_Ice[_i].mData[1], de_NPCSpells_Ice[_i].mData[2],de_NPCSpells_Ice[_i].mData[3],de_NPCSpells_Ice[_i].mData[4], de_NPCSpells_Ice[_i].mData[5], de_NPCSpells_Ice[_i].mData[6], de_NPCSpells_Earth[_i].mData[0],de_NPCSpells_Earth[_i].mData[1],de_NPCSpells_Earth[_i].mData[2] , de_NPCSpells_Earth[_i].mData[3], de_NPCSpells_Earth[_i].mData[4], de_NPCSpells_Earth[_i].mData[5], de_NPCSpells_Earth[_i].mData[6],de_NPCSpells_Plague[_i].mData[0],de_NPCSpells_Plague[_i].mData[1],de_NPCSpells_Plague[_i].mData[2],de_NPCSpells_Plague[_i].mData[3],de_NPCSpells_Plague[_i].mData[4],de_NPCSpells_Plague[_i].mData[5],de_NPCSpells_Plague[_i].mData[6], de_NPCSpells_Poison[_i].mData[0],de_NPCSpells_Poison[_i].mData[1],de_NPCSpells_Poison[_i].mData[2],de_NPCSpells_Poison[_i].mData[3],de_NPCSpells_Poison[_i].mData[4],de_NPCSpells_Poison[_i].mData[5], de_NPCSpells_Poison[_i].mData[6],de_NPCSpells_Blood[_i].mData[0],de_NPCSpells_Blood[_i].mData[1],de_NPCSpells_Blood[_i].mData[2],de_NPCSpells_Blood[_i].mData[3],de_NPCSpells_Blood[_i].mData[4],de_NPCSpells_Blood[_i].mData[5],de_NPCSpells_Blood[_i].mData[6],de_NPCSpells_Light[_i].mData[0],de_NPCSpells_Light[_i].mData[1],de_NPCSpells_Light[_i].mData[2],de_NPCSpells_Light[_i].mData[3],de_NPCSpells_Light[_i].mData[4],de_NPCSpells_Light[_i].mData[5],de_NPCSpells_Light[_i].mData[6],de_NPCSpells_Dark[_i].mData[0],de_NPCSpells_Dark[_i].mData[1],de_NPCSpells_Dark[_i].mData[2],de_NPCSpells_Dark[_i].mData[3],de_NPCSpells_Dark[_i].mData[4],de_NPCSpells_Dark[_i].mData[5],de_NPCSpells_Dark[_i].mData[6]
        }
        );
        #endregion
        #endregion

        // Trap entries are single cProjectileData fields, not containers, and pass a null sound.
        // Most share 0.55, 0.1 and 1 in the eleventh to thirteenth slots and differ by status and
        // crHitData. Poison flourish applies poison 0.6/1 and has no crHitData.
        mProjectileData_MapObjectTrap_PoisonFlourish = cr9D3(pre("projectileTrap_PoisonFlourish"), null, 4, true, 1f, false, false, false, 1.5f, 0f, 0.55f, 0.1f, 1f, false, 0f, false, false, false, false, null, null,
            cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToEnemy, 0.6f, 1f,true, (cAction)null), false
        );
        // Healing flower applies regen 0.8/1 with the fourth crStatusGive argument true and no
        // crHitData.
        mProjectileData_MapObjectTrap_HealingFlower = cr9D3(pre("projectileTrap_HealingFlower"), null, 4, true, 1f, false, false, false, 2f, 0f, 0.55f, 0.1f, 1f, false, 0f, false, false, false, false, null, null, cAction.crStatusGive(DBStatusTQ.rRegen_HP_Magical,0.8f, 1f,true, (cAction)null), false);
        // Vine trap pairs bleeding 0.8/1 with a physical hit of 100.
        mProjectileData_MapObjectTrap_VineTrap = cr9D3(pre("projectileTrap_VineTrap"), null, 4, true, 1f, false, false, false, 2f, 0f, 0.55f, 0.1f, 1f, false, 0f, false, false, false, false, null, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToEnemy, 0.8f, 1f,true, (cAction)null), false).crHitData(phy, 100f);

        // Crystal burst pairs a light drain of 0.5/1 with a light hit of 200.
        mProjectileData_MapObjectTrap_CrystalBurst = cr9D3(pre("projectileTrap_CrystalBurst"), null, 4, true, 1f, false, false, false, 2f, 0f, 0.55f, 0.1f, 1f, false, 0f, false, false, false, false, null, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Light_ToEnemy,0.5f, 1f,true, (cAction)null), false).crHitData(lig, 200f);

        // Grave trap pairs disease 0.8/1 with a dark hit of 400.
        mProjectileData_MapObjectTrap_GraveTrap = cr9D3(pre("projectileTrap_GraveTrap"), null, 4, true, 1f, false, false, false, 2f, 0f, 0.55f, 0.1f, 1f, false, 0f, false, false, false, false, null, null,
            cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, 0.8f, 1f, true, (cAction)null), false).crHitData(dar, 400f);

        // sp_hatch is loaded once and used by both the hatching egg and the cursed body. Those two
        // entries differ only in status and crHitData.
        var sp_hatch = pre("projectileTrap_HatchingEgg");
        mProjectileData_MapObjectTrap_HatchingEgg = cr9D3(sp_hatch, null, 4, true, 1f, false, false, false, 1.5f, 0f, 0.55f, 0.1f, 1f, false, 0f, false, false, false, false, null, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy,0.5f, 1f,true, (cAction)null), false);

        // Spirit void is the only trap with true in the seventh, eighth and nineteenth slots, 1 in
        // the tenth, 0.35 in the eleventh and 0 in the twelfth and thirteenth. It pairs a dark
        // drain of 1/1 with a dark hit of 500.
        mProjectileData_MapObjectTrap_SpiritVoid = cr9D3(pre("projectileTrap_SpiritVoid"), null, 4, true, 1f, false, true, true, 2f, 1f, 0.35f, 0f, 0f, false, 0f, false, false, false, true, null, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy,1f, 1f,true, (cAction)null), false).crHitData(dar, 500f);

        // Cursed body reuses the egg prefab with a dark drain of 1.5/1 and a dark hit of 500.
        mProjectileData_MapObjectTrap_CursedBody = cr9D3(sp_hatch, null, 4, true, 1f, false, false, false, 1.5f, 0f, 0.55f, 0.1f, 1f, false, 0f, false, false, false, false, null, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Element_Dark_ToEnemy,1.5f, 1f,true, (cAction)null), false).crHitData(dar, 500f);


        // Logs DBProjectile.mTotal after every entry in this method has been created.
        cUtil.log("Database projectile TQ loaded! Total=" + DBProjectile.mTotal);
    }
}
