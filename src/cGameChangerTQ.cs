/*
 * Game-specific extension of cGameChanger holding the rules for saving journals and creatures,
 * capturing creatures, equipment slots and visuals, mining, traps and hit-based skill experience.
 * Save methods write fields with BinaryWriter in a fixed order. Each parse method reads them back
 * in the same order, gates newer fields on a save version number, and returns false if any read
 * throws. Capture runs through traps: bait builds up a charm status value, snares roll a capture
 * chance from it and pacify the creature on success, and interacting with a pacified creature
 * promotes it to the party. Equipment helpers choose slots, apply Spine skins and hair, and keep
 * the two hands consistent.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// Subclass of cGameChanger whose constructor registers the instance in the shared static field.
/// </summary>
public class cGameChangerTQ : cGameChanger
{
  /// <summary>
  /// Saved by toSaveString_GameBools and cleared by resetForNewGame.
  /// </summary>
  public static bool     mGameBool_CharactersShouldBeGhosts;

  //  Init support.....
  //
  public cGameChangerTQ()
    {
      // The most recently constructed instance replaces any earlier one in cGameChanger.mInstance.
      cGameChanger.mInstance           = this;
    }

  //  Resets......
  //
  public static void    resetForNewGame()
    {
      // Called for a new game so the flag does not carry over from a previous one.
      mGameBool_CharactersShouldBeGhosts   = false;
    }


  //  Saving.....
  //
  public static void toSaveString_GameBools(BinaryWriter  writer)
    {
      // The game-bool block is a single bool, read back by parseFromSaveString_GameBools.
      writer.Write(mGameBool_CharactersShouldBeGhosts);
    }
  /// <summary>
  /// Reads back the single bool. If the stream ends or fails, it returns false and the flag keeps
  /// its previous value.
  /// </summary>
  public static bool parseFromSaveString_GameBools(BinaryReader  reader)
    {
      try
        {
          mGameBool_CharactersShouldBeGhosts               = reader     .ReadBoolean();
        }
        catch {     return     false;     }

      return    true;
    }


  //  Journals.....
  //
  public static void toSaveString_Journals(BinaryWriter  writer)
    {
      // Layout, in order: the entity count, then per entity the captured flag, the kill count, a
      // drop-data flag and, when that flag is set, the drop count and each found flag. Next come
      // the item count and found flags, then the fishing area count and caught flags. Last comes
      // the fish count and, per fish, the huge-catch flag, the largest size and the number caught.
      // parseFromSaveString_Journals must read in exactly this order.
      writer   .Write(DBEntity         .mTotal);
      for (int i = 0; i < DBEntity         .mTotal; i++)
        {
          writer   .Write(DBEntity.mData[i].mHuntingJournal_HasBeenCaptured);
          writer   .Write(DBEntity.mData[i].mHuntingJournal_NumberKilled);

          //  DropData
          writer   .Write(DBEntity.mData[i].mDropData != null);
          // The presence flag is always written so the reader knows whether a drop count follows.
          if (DBEntity.mData[i].mDropData != null)
            {
              writer   .Write(DBEntity.mData[i].mDropData.Length);
              for (int j = 0; j < DBEntity.mData[i].mDropData.Length; j++)
                {
                  writer   .Write(DBEntity.mData[i].mDropData[j].mHuntingJournal_HasBeenFound);
                }
            }
        }

      writer   .Write(DBItem         .mTotal);
      for (int i = 0; i < DBItem         .mTotal; i++)
        {
          writer   .Write(DBItem.mData[i].mCurrentGame_HasFoundOne);
        }

      writer   .Write(DBFishingArea         .mTotal);
      for (int i = 0; i < DBFishingArea         .mTotal; i++)
        {
          writer   .Write(DBFishingArea.mData[i].mHasCaughtFishHere);
        }

      writer   .Write(cFishingGameManager         .mFishingJournal_TotalFish_ItemDataArray_Total);
      for (int i = 0; i < cFishingGameManager         .mFishingJournal_TotalFish_ItemDataArray_Total; i++)
        {
          writer   .Write(cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData.mHasCaughtHugeOne);
          writer   .Write(cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData.mLargestFoundCM);
          writer   .Write(cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData.mNumberCaught);
        }
    }
  /// <summary>
  /// Restores journal progress. vNumIn is the save version and decides whether drop data is
  /// present. Returns false if any read throws, keeping the entries already applied before the
  /// failure.
  /// </summary>
  public static bool parseFromSaveString_Journals(BinaryReader  reader, int  vNumIn)
    {
      try
        {
          // Counts come from the save, not the current databases. Items and drop entries beyond
          // the current data are read and discarded. The entity, fishing area and fish loops index
          // the arrays directly, so a saved count larger than the array throws and the method
          // returns false.
          int   total      = reader      .ReadInt32();
          for (int i = 0; i < total; i++)
            {
              DBEntity.mData[i].mHuntingJournal_HasBeenCaptured        = reader     .ReadBoolean();
              DBEntity.mData[i].mHuntingJournal_NumberKilled           = reader     .ReadInt32();

              //  DropData
              if (vNumIn >= 13)
                {
                  // Drop data exists only in saves of version 13 or later; older saves go straight
                  // to the next entity.
                  if (reader.ReadBoolean())
                    {
                      if (DBEntity.mData[i].mDropData != null)
                        {
                          int   dropTotal      = reader      .ReadInt32();
                          for (int j = 0; j < dropTotal; j++)
                            {
                              if (j < DBEntity.mData[i].mDropData.Length)
                                {
                                  DBEntity.mData[i].mDropData[j].mHuntingJournal_HasBeenFound        = reader     .ReadBoolean();
                                }
                              else   { reader.ReadBoolean();       }
                            }
                        }
                      else
                        {
                          // The entity no longer has drop data, so the saved entries are read and
                          // discarded to keep the stream aligned.
                          int   dropTotal      = reader      .ReadInt32();
                          for (int j = 0; j < dropTotal; j++)
                            {
                              reader.ReadBoolean();
                            }
                        }
                    }
                }
            }

          total            = reader     .ReadInt32();
          for (int i = 0; i < total; i++)
            {
              // Flags for items beyond DBItem.mTotal are still consumed so the fishing section
              // starts at the right position.
              if (i < DBItem         .mTotal)
                {
                  DBItem.mData[i].mCurrentGame_HasFoundOne        = reader     .ReadBoolean();
                }
              else   {     reader.ReadBoolean();    }
            }

          total            = reader     .ReadInt32();
          for (int i = 0; i < total; i++)
            {
              DBFishingArea.mData[i].mHasCaughtFishHere        = reader     .ReadBoolean();
            }

          total            = reader     .ReadInt32();
          for (int i = 0; i < total; i++)
            {
              cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData.mHasCaughtHugeOne        = reader     .ReadBoolean();
              cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData.mLargestFoundCM          = reader     .ReadSingle();
              cFishingGameManager.mFishingJournal_TotalFish_ItemDataArray[i].mFishingData.mNumberCaught            = reader     .ReadInt32();
            }

        }
        catch {     return     false;     }

      return    true;
    }


  //  Creatures......
  //
  public static void    toSaveString_Creatures(cPlayerData  p, BinaryWriter  writer)
    {
      // Writes the party count and each party creature, then the storage count and each stored
      // creature.
      writer   .Write(p.mCreatureParty_EntityList_Total);

      for (int i = 0; i < p.mCreatureParty_EntityList_Total; i++)
        {
          // Live HP is copied into the stored HP field first so the save holds current HP. Stored
          // creatures keep their last stored value.
          p.mCreatureParty_EntityList[i].mCreaturePartyData.mStatHP_Stored     = p.mCreatureParty_EntityList[i].mStatHP_;

          toSaveString_Creatures_C(p.mCreatureParty_EntityList[i].mCreaturePartyData, writer);
        }

      writer   .Write(p.mCreatureParty_Storage_Total);
      for (int i = 0; i < p.mCreatureParty_Storage_Total; i++)
        {
          toSaveString_Creatures_C(p.mCreatureParty_Storage[i], writer);
        }
    }
  /// <summary>
  /// Field order here defines the save format and must match parseFromSaveString_Creatures_C.
  /// Level, experience and attributes are read back only for save version 8 or later.
  /// </summary>
  static void   toSaveString_Creatures_C(cCreatureParty  c, BinaryWriter  writer)
    {
      writer   .Write(c.mEntityData.mIndexInContainer);
      writer   .Write(c.mName);
      writer   .Write(c.mFaction.mIndexInDatabase);
      writer   .Write(c.mCombatPower_FromGenetics);
      writer   .Write(c.mLoyalty);
      writer   .Write(c.mEntityState_Current);
      writer   .Write(c.mMorphGeneration);
      writer   .Write(c.mTemporariliyNotInGame);
      writer   .Write(c.mTemporariliyDisableDeathMessage);

      writer   .Write(c.mNature);
      writer   .Write(c.mStatHP_Stored);

      //  v8....
      //
      writer   .Write(c.mLevel);
      writer   .Write(c.mEXP);
      // Every attribute slot is written, so the array must have the same length when read back.
      for (int i = 0; i < c.mAttribute_ManuallyAdded.Length; i++)
        {
          writer   .Write(c.mAttribute_ManuallyAdded[i]);
        }
    }
  /// <summary>
  /// Rebuilds party creatures as spawned entities and stored creatures as data only, both owned by
  /// the given player. Returns false on any exception, leaving whatever was built before the
  /// failure.
  /// </summary>
  public static bool    parseFromSaveString_Creatures(cPlayerData  p, BinaryReader  reader, int  saveVNumIn)
    {
      try
        {
          p.mCreatureParty_EntityList_Total             = reader     .ReadInt32();

          cUtil   .log("Loading creatures - total=" + p.mCreatureParty_EntityList_Total + ", saveVNumIn= " + saveVNumIn);

          if (p.mCreatureParty_EntityList.Length < p.mCreatureParty_EntityList_Total)
            {
              // Grows the array to exactly the saved count; a larger existing array is kept as it
              // is.
              System.Array.Resize(ref p.mCreatureParty_EntityList, p.mCreatureParty_EntityList_Total);
            }

          for (int i = 0; i < p.mCreatureParty_EntityList_Total; i++)
            {
              //  1.  Prepare the struct
              //
              cCreatureParty         c              = new cCreatureParty(null);
              // The leader is set before parsing; the data object starts with no entity.
              c.mCreatureParty_BelongToPartyLeader                 = p.mLinkedEntity;
              parseFromSaveString_Creatures_C(c, reader, saveVNumIn);

              //  2.  Spawn
              //
              cEntity  newEntity               = cEntity.container_SpawnNew(c.mEntityData.mUniquePrefabData);
              // The entity is spawned from the creature's prefab and placed in the party list
              // before its setup.
              p.mCreatureParty_EntityList[i]   = newEntity;
              // Unity keeps this object alive across scene loads, so the party survives map
              // changes.
              GameObject.DontDestroyOnLoad(newEntity.gameObject);

              newEntity.mEntityData            = c.mEntityData;
              newEntity.setAsCreatureParty(c.mEntityData, DBFactionTQ.rCreatureSameTeam, c);

              // Each restored creature starts at the leader's position.
              newEntity.mMapPosition   .set(p.mLinkedEntity.mMapPosition);
              newEntity.initFromNewData(null, true, true);
              // HP is set after initFromNewData, so the saved HP is the value the creature ends up
              // with.
              newEntity.mStatHP_               = c.mStatHP_Stored;
            }

          p.mCreatureParty_Storage_Total               = reader     .ReadInt32();
          if (p.mCreatureParty_Storage.Length < p.mCreatureParty_Storage_Total)
            {
              // Storage grows to three slots beyond the saved count, leaving room for new
              // creatures.
              System.Array.Resize(ref p.mCreatureParty_Storage, p.mCreatureParty_Storage_Total + 3);
            }
          for (int i = 0; i < p.mCreatureParty_Storage_Total; i++)
            {
              p.mCreatureParty_Storage    [i]              = new cCreatureParty(null);
              p.mCreatureParty_Storage    [i].mCreatureParty_BelongToPartyLeader              = p.mLinkedEntity;
              parseFromSaveString_Creatures_C(p.mCreatureParty_Storage[i], reader, saveVNumIn);
            }



          //  Ensure all are hidden first...
          //
          for (int i = 0; i < p.mCreatureParty_EntityList_Total; i++)
            {
              // Zero scale hides every restored party creature.
              p.mCreatureParty_EntityList[i].transform.localScale       = Vector3.zero;
            }
        }
        catch   {     cUtil.log("EXCEPTION WITH CREATURE!");    return     false;     }

      return    true;
    }
  /// <summary>
  /// Reads one creature in the order written by toSaveString_Creatures_C. Entity and faction come
  /// back through database lookups by index. Returns false on exception.
  /// </summary>
  static bool   parseFromSaveString_Creatures_C(cCreatureParty  c, BinaryReader  reader, int  saveVNumIn)
    {
      try
        {
          c.mEntityData                = DBEntity   .get(reader     .ReadInt32());
          c.mName                      = reader     .ReadString();
          c.mFaction                   = DBFaction  .get(reader     .ReadInt32());
          c.mCombatPower_FromGenetics  = reader     .ReadInt32();
          c.mLoyalty                   = reader     .ReadSingle();
          c.mEntityState_Current       = reader     .ReadInt32();
          c.mMorphGeneration           = reader     .ReadInt32();
          c.mTemporariliyNotInGame     = reader     .ReadBoolean();
          c.mTemporariliyDisableDeathMessage       = reader     .ReadBoolean();

          c.mNature                    = reader     .ReadInt32();
          c.mStatHP_Stored             = reader     .ReadSingle();

          //  v8...
          //
          if (saveVNumIn >= 8)
            {
              // Only saves of version 8 or later hold these fields; older saves keep the values
              // set by the constructor.
              c.mLevel                     = reader     .ReadInt32();
              c.mEXP                       = reader     .ReadSingle();
              for (int i = 0; i < c.mAttribute_ManuallyAdded.Length; i++)
                {
                  c.mAttribute_ManuallyAdded[i]        = reader     .ReadInt32();
                }
            }
        }
        catch {     cUtil.log("EXCEPTION!");    return     false;     }

      return    true;
    }


  public static bool character_ShouldBeEndGameGhost(cCharacterData  c)
    {
      // True for every character except these two.
      return      c != DBCharacterTQ.rSireOfDeath               &&
                  c != DBCharacterTQ.rErthil_Spirit_GhostAtEndgame      ;
    }


  /// <summary>
  /// Resets a newly caught creature: level and experience go to 0, then one level-up brings it to
  /// level 1 with attribute points for its nature. Loyalty starts at 0.01, the capture is recorded
  /// in the hunting journal, and the creature stops moving and faces a fixed direction.
  /// </summary>
  public static void creature_SetupAsNewlyCaptured(cEntity  e)
    {
      e.mCreaturePartyData.mLevel                      = 0;
      e.mCreaturePartyData.mEXP                        = 0;
      // Genetic power is 5 plus the entity level times a random factor from 0.5 to 1.5, truncated,
      // so a level 10 entity gets 10 to 15.
      e.mCreaturePartyData.mCombatPower_FromGenetics   = 5 + (int)(e.mEntityData.mLevel * cUtil.randomFloat(0.5f, 1.5f));
      // Attributes 0, 2 and 3 start at 5; slot 1 keeps its value.
      e.mCreaturePartyData.mAttribute_ManuallyAdded[0] = 5;
      e.mCreaturePartyData.mAttribute_ManuallyAdded[2] = 5;
      e.mCreaturePartyData.mAttribute_ManuallyAdded[3] = 5;

      e.mCreaturePartyData.mMorphGeneration            = 1;

      // The nature chosen here decides how level_HandleLevelUp splits points.
      e.mCreaturePartyData.mNature                     = cUtil.randomInt(0, 4);

      cGameChangerTQ   .level_HandleLevelUp(e.mCreaturePartyData);

      e.mCreaturePartyData.mLoyalty                    = 0.01f;

      cGameChanger.journal_EntityHunting_NotifyCaptured(e);
      e.pathFinding_Remove();
      e.automove_Delete();
      e.flip_RotateY(0);
    }


  /// <summary>
  /// Handles an enemy stepping on bait. Returns true (trap item consumed) only when charm was
  /// added. The trap stays in place for characters, uncapturable or pacified entities, entities too
  /// high in level, bait that is too weak, and creatures already fully charmed.
  /// </summary>
  public static bool creature_ProcessBaitFromTrap_ReturnTrueToDestroyTrapItem(cEntity  e, cMapItem  item, cPlayerData  sourcePlayerData)
    {
      if (e.hasCharacterData())
        {
          return     false;
        }

      if (e.mEntityData.captureDefence_CanBeCaptured() == false)
        {
          return     false;
        }

      if (e.mExtension_Status != null          &&
          e.mExtension_Status.mHasStatus[DBStatusTQ.rCreature_Pacified.mIndexInDatabase] == true
         )
        {
          return     false;
        }


      float    baseAdditionAmt      = 0;
      // Base potency follows the bait size; any other item starts at 0.
      if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_Bait_S)          {   baseAdditionAmt = 0.55f;      }
      else if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_Bait_M)     {   baseAdditionAmt = 1f;         }
      else if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_Bait_L)     {   baseAdditionAmt = 1.34f;      }

      cSkill  monsterCaptureSkill      = sourcePlayerData.mSkill[DBSkillTQ.rMonster_Capturing.mIndexInDatabase];
      // Level guard: the bait is refused when entity level / 3 exceeds capture skill + 5. With
      // skill 10 the limit is 15, so level 45 passes (15) and level 46 fails (15.33).
      if (e.mEntityData.mLevel / 3f > monsterCaptureSkill.mLevel + 5)
        {
          return    false;
        }

      baseAdditionAmt                 = cFormulaManagerTQ.creature_CalcBaitAdditionAmount(baseAdditionAmt, monsterCaptureSkill, e.mEntityData, sourcePlayerData.mBuff_Ability_Creature_CapturingMult);
      // Bait whose computed potency is 0.004 or less is refused.
      if (baseAdditionAmt <= 0.004f)
        {
          return    false;
        }


      bool     vIgnore        = false;
      cStatus  status         = cGameChanger.status_Add(e, DBStatusTQ.rCreature_Charm, ref vIgnore);
      if (status != null)
        {
          // A charm value of 20 or more refuses further bait and keeps the trap.
          if (status.mExtraValue_ForMiscPurposes >= 20)
            {
              return     false;
            }

          // Potency adds to the charm's value, and the capture skill gains experience scaled by
          // that potency.
          status.mExtraValue_ForMiscPurposes  += baseAdditionAmt;
          cGameChanger.skill_GiveExp(sourcePlayerData.mLinkedEntity, monsterCaptureSkill, cFormulaManagerTQ.creature_CalcSkillEXP_FromBaitPotency(baseAdditionAmt, monsterCaptureSkill, e.mEntityData));

          return     true;
        }


      return    false;
    }
  /// <summary>
  /// Handles an enemy stepping on a snare. Returns false (trap kept) for characters, uncapturable
  /// entities, entities without charm and entities too high in level. Once a capture roll happens,
  /// it returns true (trap consumed) whether the roll succeeds or not.
  /// </summary>
  public static bool creature_ProcessCaptureFromTrap_ReturnTrueToDestroyTrapItem(cEntity  e, cMapItem  item, cPlayerData  sourcePlayerData)
    {
      if (e.hasCharacterData())
        {
          return     false;
        }

      if (e.mEntityData.captureDefence_CanBeCaptured() == false)
        {
          return     false;
        }


      float    baseRate             = 0;
      cStatus  charm                = null;
      cSkill   monsterCaptureSkill  = sourcePlayerData.mSkill[DBSkillTQ.rMonster_Capturing.mIndexInDatabase];


      if (cGameSettings.CHEAT_CREATURE_EASYCAPTURE == true)
        {
          // Easy-capture cheat skips the charm, level and roll checks entirely.
          baseRate     = 1;
        }
      else
        {
          if (e.mExtension_Status == null       ||
              e.mExtension_Status.mHasStatus[DBStatusTQ.rCreature_Charm.mIndexInDatabase] == false
             )
            {
              return     false;
            }


          //  1.  Get the charm
          //
          charm                 = e.mExtension_Status.getStatus(DBStatusTQ.rCreature_Charm);
          if (charm == null)
            {
              return     false;
            }


          //  2.  Prep the formula...
          //
          if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_SnareTrap_S)
            {
              // Base rate follows the snare size; any other item starts at 0.
              baseRate         = 0.45f;
            }
          else if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_SnareTrap_M)
            {
              baseRate         = 1f;
            }
          else if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_SnareTrap_L)
            {
              baseRate         = 1.6f;
            }


          //  2.50    Level safeguard
          //
          if (e.mEntityData.mLevel / 3f > monsterCaptureSkill.mLevel + 5)
            {
                // Same level guard as for bait: entity level / 3 must not exceed capture skill +
                // 5.
                return    false;
            }


          baseRate               = cFormulaManagerTQ.creature_CalcCanBeCaught(baseRate, monsterCaptureSkill, e.mEntityData, charm, sourcePlayerData.mBuff_Ability_Creature_CapturingMult);


          // Hard mode scales the rate to 60%. Otherwise rates of 0.002 or less become 0 and can
          // never succeed. Small rates are not zeroed in hard mode.
          if (cGameSettings.MODE_HARDMODE == true)
            {
              baseRate                 *= 0.6f;

            }
          else
            {
              if (baseRate <= 0.002f)
                {
                  baseRate     = 0;
                }
            }


          cUtil.log("Capture successRate = " + baseRate);

          if (cUtil.randomChance(baseRate) == false)
            {
              // A failed roll keeps 40% of the charm, and once the value is 0.1 or less the charm
              // is removed. From 5, the value falls to 2, 0.8, 0.32, 0.128, then 0.0512, which
              // removes it.
              charm.mExtraValue_ForMiscPurposes       *= 0.4f;
              if (charm.mExtraValue_ForMiscPurposes <= 0.1f)
                {
                  e.mExtension_Status.removeStatus(charm, true);
                  charm                            = null;
                }

              cVisualLogManager.addGeneric(cLanguage.creature_CaptureTrapFailed(e.mEntityData));
              return     true;
            }
        }


      // Success removes the charm, grants experience and pacifies the creature, halting its
      // pathing and animation. Interacting with it later promotes it to the party.
      cVisualLogManager.addGeneric(cLanguage.creature_CaptureTrapSuccess(e.mEntityData));

      if (e.mExtension_Status != null)
        {
          e.mExtension_Status.removeStatus(charm, true);
        }
      charm                                          = null;

      cGameChanger.skill_GiveExp(sourcePlayerData.mLinkedEntity, monsterCaptureSkill, cFormulaManagerTQ.creature_CalcSkillEXP_FromCaught(e.mEntityData));

      bool   vIgnore   = false;
      cGameChanger.status_Add(e, DBStatusTQ.rCreature_Pacified, ref vIgnore);
      e.pathFinding_Remove();
      e.animation_SetMoving(0);
      e.flip_RotateY(0);

      return     true;
    }


  /// <summary>
  /// Returns true to cancel a hit before it lands.
  /// </summary>
  public static bool   combat_CheckOverrideActionsFromAboutToHit_ReturnTrueToCancelHit(cEntity  e, Vector3  directionIn, cProjectileData_Container  projectileData_Container)
    {
      //  1.  Fishing
      if (e.isFishing() == true)
        {
          // A fishing entity is never hit.
          return     true;
        }
      if (projectileData_Container == DBProjectileTQ.mCombatData_Player_Fishing)
        {
          // A fishing projectile starts casting instead of dealing a hit.
          cFishingGameManager.request_StartCasting(e);
          return     true;
        }


      return    false;
    }


  /// <summary>
  /// Death costs the fraction PLAYER_DEATHPENALTY_EXPTNLLOSSPERC of the experience needed for the
  /// next level. exp_Take returns the amount actually taken, and the message shows only when that
  /// amount truncated to int is above zero.
  /// </summary>
  public static void    death_HandleDeath_PlayerPenalty(cEntity  eIn, cPlayerData  p, bool  showVisualMessage)
    {
      float   amtLost      = cGameChanger   .exp_Take(p, p.mEXPTNL * cGameSettings.PLAYER_DEATHPENALTY_EXPTNLLOSSPERC);
      if (showVisualMessage == true          &&
          (int)amtLost      > 0
         )
        {
          cVisualLogManager.addGeneric(cLanguage.EXPERIENCE_LOST_FROMDEATH(amtLost));
        }
    }


  /// <summary>
  /// Maps an emotion prefix to a profile picture variant; the string is read but not changed.
  /// </summary>
  public static int    dialogue_GetProfilePicVariationIndexFromString(ref string  s)
    {
      // The prefix match ignores case and uses the current culture: "Sad..." gives 1, "thinking"
      // or "courage" prefixes give 2, and anything else gives 0.
      if (s.StartsWith("sad",      true, null) == true)   {      return     1;       }      // CULTURE = NULL is CurrentCulture
      if (s.StartsWith("thinking", true, null) == true)   {      return     2;       }      // CULTURE = NULL is CurrentCulture
      if (s.StartsWith("courage",  true, null) == true)   {      return     2;       }      // CULTURE = NULL is CurrentCulture

      return    0;
    }


  /// <summary>
  /// Picks the slot whose item a newly offered item is compared against.
  /// </summary>
  public static int    equip_GetComparisonEquipSlot(cPlayerData  p, cItemData  itemDataIn, int  originalSlotIn)
    {
      // Two-handed weapons compare with the B hand if it holds something, else with F. A
      // one-handed weapon aimed at B follows the same rule.
      if (itemDataIn.isWeapon() == true)
        {
          if (itemDataIn.mWeapon_Is2H == true)
            {
              if (p.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase].mItem != null)
                {
                  return     DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase;
                }

              return     DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase;
            }

          if (originalSlotIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase)
            {
              if (p.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase].mItem != null)
                {
                  return     DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase;
                }

              return     DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase;
            }
        }

      // Rings compare with the first occupied slot from ring 0 to ring 5, which assumes those
      // indices are consecutive. If all ring slots are empty, the original slot is kept.
      if (itemDataIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase)
        {
          for (int i = DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase; i <= DBEquipSlotTQ.EQUIP_SLOT_RING_5.mIndexInDatabase; i++)
            {
              if (p.mEquipSlot[i].mItem != null)
                {
                  return     i;
                }
            }
        }

      return     originalSlotIn;
    }
  /// <summary>
  /// Resolves which slot an item goes into. A negative equipSlotIn means no slot was chosen; a
  /// non-negative one is a request that weapons may override.
  /// </summary>
  public static void    equip_FindFreeEquipSlotForEquipment(ref int  equipSlotIn, cItem  itemIn, cEntity  entityIn)
    {
        if (itemIn.mItemData.isWeapon() == true)
        {
          if (itemIn.mItemData.mWeapon_Is2H == true)
            {
              // Two-handed weapons always use their own slot.
              equipSlotIn             = itemIn.mItemData.mEquipmentSlot;
              return;
            }

          // Weapons whose slot is F always go to F.
          if (itemIn.mItemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase)
            {
              equipSlotIn             = DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase;
              return;
            }

          //  Sanity......
          if (equipSlotIn < 0)
            {
              // With no slot chosen, the weapon goes to B if B is empty. It also goes to B if B
              // holds a two-handed weapon, so that weapon is replaced. Otherwise it goes to F.
              if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase].mItem == null)
                {
                  equipSlotIn         = DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase;
                  return;
                }
              if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase].mItem.mItemData.mWeapon_Is2H == true)
                {
                  equipSlotIn         = DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase;
                  return;
                }

              equipSlotIn             = DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase;
              return;
            }
          else
            {
              // With a slot chosen, F is kept only while B holds a one-handed weapon. Every other
              // choice becomes B, so F is never filled before B.
              if (equipSlotIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase)
                {
                  if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase].mItem != null          &&
                      entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase].mItem.mItemData.mWeapon_Is2H == false
                      )
                    {
                      //  Keep the equipSlotIn as F!
                      return;
                    }
                }

              equipSlotIn                    = DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase;
              return;
            }
        }

      //  Sanity......
      if (equipSlotIn >= 0)
        {
          // Non-weapons with a chosen slot keep it.
          return;
        }


      // Unchosen rings go to the first empty ring slot from 0 to 5. When all six are full they go
      // to ring 0, replacing what is there.
      if (itemIn.mItemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase)
        {
          //  Smart put-into-free-slot
          if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase].mItem == null)
            {
              equipSlotIn          = DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase;
              return;
            }
          else   if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_1.mIndexInDatabase].mItem == null)
            {
              equipSlotIn          = DBEquipSlotTQ.EQUIP_SLOT_RING_1.mIndexInDatabase;
              return;
            }
          else   if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_2.mIndexInDatabase].mItem == null)
            {
              equipSlotIn          = DBEquipSlotTQ.EQUIP_SLOT_RING_2.mIndexInDatabase;
              return;
            }
          else   if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_3.mIndexInDatabase].mItem == null)
            {
              equipSlotIn          = DBEquipSlotTQ.EQUIP_SLOT_RING_3.mIndexInDatabase;
              return;
            }
          else   if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_4.mIndexInDatabase].mItem == null)
            {
              equipSlotIn          = DBEquipSlotTQ.EQUIP_SLOT_RING_4.mIndexInDatabase;
              return;
            }
          else   if (entityIn.mPlayerData.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_5.mIndexInDatabase].mItem == null)
            {
              equipSlotIn          = DBEquipSlotTQ.EQUIP_SLOT_RING_5.mIndexInDatabase;
              return;
            }

          //  Fallback
          equipSlotIn              = DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase;
          return;

        }


      //  Fallback
      //
      equipSlotIn     = itemIn.mItemData.mEquipmentSlot;
    }


  /// <summary>
  /// B items fit either hand slot, rings fit any of the six ring slots, and everything else fits
  /// only its own slot.
  /// </summary>
  public static bool   equip_CanEquipItem_SlotOnly(cItem  itemIn, int  slotIndexIn)
    {
      if (itemIn.mItemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase)
        {
          return      slotIndexIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase  ||
                      slotIndexIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase      ;
        }
      else if (itemIn.mItemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase)
        {
          return      slotIndexIn >= DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase  &&
                      slotIndexIn <= DBEquipSlotTQ.EQUIP_SLOT_RING_5.mIndexInDatabase      ;
        }
        else
        {
          return      itemIn.mItemData.mEquipmentSlot == slotIndexIn      ;
        }
    }

  public static cSpineHelper_ManualSkin   equip_ResolveSpineSkin(int  slotIndexIn, cItem  itemIn)
    {
      // The F hand shows the item's off-hand skin.
      if (slotIndexIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase)
        {
          return     itemIn.mItemData.mSpineManualSkin_OFFHAND;
        }

      return     itemIn.mItemData.mSpineManualSkin;
    }

  /// <summary>
  /// After an equip, applies the new item's skin and hair rule, then keeps the two hands
  /// consistent.
  /// </summary>
  public static void    equip_EnsureEquipmentIsFineAndSyncedToSpine_FromEquip(cEntity  entityIn, int  newestItemSlotIndexIn, cItem  newestItemIn)
    {
      if (newestItemIn != null)
        {
          //  1.  Spine
          cSpineHelper_ManualSkin   skin1                = equip_ResolveSpineSkin(newestItemSlotIndexIn, newestItemIn);
          if (skin1 != null          &&
              entityIn.mSpineHelper_Base != null
              )
            {
              skin1.applyManualSkin(entityIn.mSpineHelper_Base);

              //  ADDITIONAL SPECIAL if it's the player
              if (skin1.mSPECIAL_SHOW_HAIR_FROM_PLAYER == true)
                {
                  equip_Special_Player_ShowHair(false, entityIn.mSpineHelper_Base, entityIn.mPlayerData.mHairType, entityIn.mPlayerData.mHairColorIndex);
                }
              if (skin1.mSPECIAL_REMOVE_HAIR_FROM_PLAYER == true)
                {
                  equip_Special_Player_RemoveHair(false, entityIn.mSpineHelper_Base);
                }
            }


          //  2.  Ensure that when a 2H weapon has been equip, then remove the weapon (or the other) on the opposite hand...
          if (newestItemIn.mItemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase  ||
              newestItemIn.mItemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase
              )
            {
              // otherSlot is the hand the new item does not use.
              int   otherSlot      = (newestItemSlotIndexIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase)
                                   ? DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase
                                   : DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase;

              // A two-handed weapon unequips whatever the other hand holds. A one-handed weapon
              // unequips the other hand only if that hand holds a two-handed weapon.
              if (newestItemIn.mItemData.mWeapon_Is2H == true)
                {
                  //  1.  Unequip the other one....
                  cGameChanger.equip_RequestUnequipItem(entityIn.mPlayerData.mEquipSlot[otherSlot].mItem, entityIn, true);
                }
              else
                {
                  //  1.  Unequip the other one...
                  cItem   otherItem   = entityIn.mPlayerData.mEquipSlot[otherSlot].mItem;
                  if (otherItem != null           &&
                      otherItem.mItemData.mWeapon_Is2H == true
                      )
                    {
                      cGameChanger.equip_RequestUnequipItem(otherItem, entityIn, true);
                    }
                }
            }
        }
    }

  /// <summary>
  /// After an unequip, restores the slot's empty look and, for a plain unequip, tidies up the
  /// hands.
  /// </summary>
  public static void    equip_EnsureEquipmentIsFineAndSyncedToSpine_FromUnEquip(cEntity  entityIn, int  affectedSlotIn, bool  wasFromEquipRequest)
    {
      //  Ensure the naked look....
      //
      if (DBItem.mSpineManualSkin_EmptyEquip != null    )
        {
          // Hair is shown again only when this unequip was not part of an equip, because the equip
          // path applies its own skin and hair rule afterwards.
          if (DBItem.mSpineManualSkin_EmptyEquip[affectedSlotIn] != null)
            {
              DBItem.mSpineManualSkin_EmptyEquip[affectedSlotIn].applyManualSkin(entityIn.mSpineHelper_Base);

              if (wasFromEquipRequest == false)
                {
                  //  SPECIAL if it's player
                  if (DBItem.mSpineManualSkin_EmptyEquip[affectedSlotIn].mSPECIAL_SHOW_HAIR_FROM_PLAYER == true)
                    {
                      equip_Special_Player_ShowHair(false, entityIn.mSpineHelper_Base, entityIn.mPlayerData.mHairType, entityIn.mPlayerData.mHairColorIndex);
                    }
                }
             }
        }


      //  Double handed...
      //
      if (wasFromEquipRequest == true)
        {
          // An unequip done as part of an equip leaves hand cleanup to the equip path.
          return;
        }

      //  1.  Ensure proper state...
      //
      if (affectedSlotIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase  ||
          affectedSlotIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase
         )
        {
          int   otherSlot      = (affectedSlotIn == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase)
                               ? DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase
                               : DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase;
          cItem   otherItem    = entityIn.mPlayerData.mEquipSlot[otherSlot].mItem;
          // When B is emptied and F holds a one-handed weapon, equip_SwapItems is called with that
          // item and the emptied slot index.
          if (otherItem != null          &&
              otherItem.mItemData.mWeapon_Is2H == false      &&
              otherSlot == DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase
             )
            {
              //  Ensure the F hand has to be the other one...
              //  Equip the other one (nothing will happen as it's already equipped) to trigger a F hand swap from B to F.
              //
              cGameChanger.equip_SwapItems(entityIn, otherItem, null, affectedSlotIn);
            }
        }
    }

  /// <summary>
  /// Rebuilds the whole look after loading. Skin colour and hair are applied first, then each slot
  /// that has an empty skin shows either its item's skin or the empty one. A hair-removing skin
  /// applied later wins over the hair shown at the start. Slots without an empty-skin entry are
  /// skipped.
  /// </summary>
  public static void   equip_SyncAllSpine_FromGameLoad(cEntity  eIn)
    {
      if (DBItem.mSpineManualSkin_EmptyEquip == null)
        {
          return;
        }


      DBEntity   .mInstance.applySkinColor_Player(eIn);
      equip_Special_Player_ShowHair(false, eIn.mSpineHelper_Base, eIn.mPlayerData.mHairType, eIn.mPlayerData.mHairColorIndex);


      cSpineHelper_ManualSkin   skin     = null;
      for (int i = 0; i < eIn.mPlayerData.mEquipSlot.Length; i++)
        {
          if (DBItem.mSpineManualSkin_EmptyEquip[i] != null)
            {
              if (eIn.mPlayerData.mEquipSlot[i].mItem != null)
                {
                  skin         = equip_ResolveSpineSkin(i, eIn.mPlayerData.mEquipSlot[i].mItem);
                  if (skin != null)
                    {
                      skin.applyManualSkin(eIn.mSpineHelper_Base);

                      if (skin.mSPECIAL_REMOVE_HAIR_FROM_PLAYER == true)           {   equip_Special_Player_RemoveHair(false, eIn.mSpineHelper_Base);        }
                    }
                }
              else
                {
                  DBItem.mSpineManualSkin_EmptyEquip[i].applyManualSkin(eIn.mSpineHelper_Base);
                }
            }
        }
    }

  /// <summary>
  /// Shows one of the player hair styles in a colour, on the UI or on the world rig.
  /// </summary>
  public static void    equip_Special_Player_ShowHair(bool  isUI, cSpineHelper  spineHelperIn, int  hairTypeIn, int  hairColorIndexIn)
    {
      if (DBEntityTQ.mPlayerHair == null)
        {
          return;
        }

      // Hair type is clamped to 0–14 and the colour index to the colour array, so out-of-range
      // values use the nearest valid entry.
      int   hairTypeIn_Capped      = Mathf.Clamp(hairTypeIn, 0, 14);
      cColor   colorToApply        = cColor   .mColor_HairColor_Array[Mathf.Clamp(hairColorIndexIn, 0, cColor   .mColor_HairColor_Array.Length-1)];

      if (isUI == true)
        {
          DBEntityTQ.mPlayerHair[hairTypeIn_Capped]   .applyManualSkin_UI(spineHelperIn, colorToApply);
        }
      else
        {
          DBEntityTQ.mPlayerHair[hairTypeIn_Capped]   .applyManualSkin(spineHelperIn, colorToApply);
        }
    }

  /// <summary>
  /// Hides hair by drawing hair type 0 in the invisible colour, on the UI or on the world rig.
  /// </summary>
  public static void    equip_Special_Player_RemoveHair(bool  isUI, cSpineHelper  spineHelperIn)
    {
      if (DBEntityTQ.mPlayerHair == null)
        {
          return;
        }

      if (isUI == true)
        {
          DBEntityTQ.mPlayerHair[0]   .applyManualSkin_UI(spineHelperIn, cColor   .mColor_Invisible);
        }
      else
        {
          DBEntityTQ.mPlayerHair[0]   .applyManualSkin(spineHelperIn, cColor   .mColor_Invisible);
        }
    }


  /// <summary>
  /// A living pacified creature offers the capture interaction.
  /// </summary>
  public static bool   interaction_CanInteractWithEntity_Extra(cEntity  e)
    {
      if (e.mIsDead == false
          &&
          e.hasStatus(DBStatusTQ.rCreature_Pacified) == true
         )
        {
          return     true;
        }


      return    false;
    }
  /// <summary>
  /// Returns true when the capture prompt was set up for a living pacified creature.
  /// </summary>
  public static bool   interaction_SyncInteractionWindow_Entity_Extra(cWindow_InteractionDescription  w, cEntity  e, bool  canToggle)
    {
      if (e.mIsDead == false
          &&
          e.hasStatus(DBStatusTQ.rCreature_Pacified) == true
         )
        {
          if (w != null)
            {
              // The capture prompt goes to the window when one is given, otherwise to the mobile
              // interaction list.
              w.setCurrentText(cLanguage.GUI_INTERACTION_ENTITY_CAPTURE + e.getName_CharacterNameIfPossible(), canToggle);
            }
          else
            {
              cGUIModule_MobileInteraction.sync_Add(cLanguage.GUI_INTERACTION_ENTITY_CAPTURE + e.getName_CharacterNameIfPossible(), 0);
            }

          return     true;
        }

      return    false;
    }
  /// <summary>
  /// Interacting with a living pacified creature promotes it to a full party member, with the
  /// interacting entity as source.
  /// </summary>
  public static bool   interaction_ProcessEntity_Extra(cEntity  e, cEntity  sourceEntity)
    {
      if (e.mIsDead == false
          &&
          e.hasStatus(DBStatusTQ.rCreature_Pacified) == true
         )
        {
          cGameChanger.creatureParty_PromoteEntityToFullPartyMember(e, sourceEntity);
          return     true;
        }

      return    false;
    }

  /// <summary>
  /// Always returns true, so the search for another interaction goes on.
  /// </summary>
  public static bool   interaction_ProcessEntity_NoCharacter_ReturnTrueToSearchForNewInteraction(cEntity  e, cInteractionManager  interactionMgr)
    {
      //  no-op
      return    true;
    }


  /// <summary>
  /// Players only gain the level here.
  /// </summary>
  public static void   level_HandleLevelUp(cPlayerData  pIn)
    {
      pIn         .mLevel++;
    }
  /// <summary>
  /// Each level spreads points over attributes 0, 2 and 3 by nature, truncating each share. With 10
  /// points, nature 0 gives 3, 3, 3; nature 1 gives 6, 2, 1; nature 2 gives 2, 6, 1; nature 3 gives
  /// 2, 2, 5. Any other nature gains the level but no points.
  /// </summary>
  public static void   level_HandleLevelUp(cCreatureParty  cIn)
    {
      cIn         .mLevel++;

      int   numAttributePtsToAdd   = cFormulaManagerTQ.creature_CalcAttributePointsPerLevel(cIn);


      if (cIn     .mNature == 0)
      {
        cIn.mAttribute_ManuallyAdded[0]   += (int)(numAttributePtsToAdd * 0.33f);
        cIn.mAttribute_ManuallyAdded[2]   += (int)(numAttributePtsToAdd * 0.33f);
        cIn.mAttribute_ManuallyAdded[3]   += (int)(numAttributePtsToAdd * 0.33f);
      }
      else if (cIn.mNature  == 1)
      {
        cIn.mAttribute_ManuallyAdded[0]   += (int)(numAttributePtsToAdd * 0.6f);
        cIn.mAttribute_ManuallyAdded[2]   += (int)(numAttributePtsToAdd * 0.25f);
        cIn.mAttribute_ManuallyAdded[3]   += (int)(numAttributePtsToAdd * 0.15f);
      }
      else if (cIn.mNature  == 2)
      {
        cIn.mAttribute_ManuallyAdded[0]   += (int)(numAttributePtsToAdd * 0.25f);
        cIn.mAttribute_ManuallyAdded[2]   += (int)(numAttributePtsToAdd * 0.6f);
        cIn.mAttribute_ManuallyAdded[3]   += (int)(numAttributePtsToAdd * 0.15f);
      }
      else if (cIn.mNature  == 3)
      {
        cIn.mAttribute_ManuallyAdded[0]   += (int)(numAttributePtsToAdd * 0.25f);
        cIn.mAttribute_ManuallyAdded[2]   += (int)(numAttributePtsToAdd * 0.25f);
        cIn.mAttribute_ManuallyAdded[3]   += (int)(numAttributePtsToAdd * 0.5f);
      }
    }


  //  Map.....
  //
  public static void    map_PostLoadProcess_Extra()
    {
      // On map 0, while the main quest is unfinished, twenty ghost placeholders are spawned on
      // fixed tiles after each map load.
      if (cMapManager.mCurrentMapIndex == 0     &&
          DBQuestTQ.rMainQuest.isComplete_CallOnMainNodeOnly() == false
         )
        {
          map_PostLoadProcess_Extra_SpawnGhost(0, 564, 508);
          map_PostLoadProcess_Extra_SpawnGhost(0, 568, 503);
          map_PostLoadProcess_Extra_SpawnGhost(0, 563, 502);
          map_PostLoadProcess_Extra_SpawnGhost(0, 568, 495);
          map_PostLoadProcess_Extra_SpawnGhost(0, 572, 493);
          map_PostLoadProcess_Extra_SpawnGhost(0, 567, 486);
          map_PostLoadProcess_Extra_SpawnGhost(0, 573, 485);
          map_PostLoadProcess_Extra_SpawnGhost(0, 561, 483);
          map_PostLoadProcess_Extra_SpawnGhost(0, 560, 477);
          map_PostLoadProcess_Extra_SpawnGhost(0, 550, 476);
          map_PostLoadProcess_Extra_SpawnGhost(0, 548, 482);
          map_PostLoadProcess_Extra_SpawnGhost(0, 551, 489);
          map_PostLoadProcess_Extra_SpawnGhost(0, 550, 495);
          map_PostLoadProcess_Extra_SpawnGhost(0, 549, 498);
          map_PostLoadProcess_Extra_SpawnGhost(0, 544, 502);
          map_PostLoadProcess_Extra_SpawnGhost(0, 542, 496);
          map_PostLoadProcess_Extra_SpawnGhost(0, 539, 495);
          map_PostLoadProcess_Extra_SpawnGhost(0, 537, 491);
          map_PostLoadProcess_Extra_SpawnGhost(0, 535, 485);
          map_PostLoadProcess_Extra_SpawnGhost(0, 537, 481);
        }
    }

  /// <summary>
  /// Each ghost is a placeholder at the centre of its tile (coordinates + 0.5). Its load position
  /// is recorded and its HP comes from the current enemy formula.
  /// </summary>
  static void   map_PostLoadProcess_Extra_SpawnGhost(int  mapIndexIn, int  x, int  y)
    {
      cEntityPlaceholder   e   = cEntityPlaceholder.container_SpawnNew();
      e.mEntityData    = DBEntityTQ.de_GhostlySpirit;
      e.mMapPosition.mMapIndex         = mapIndexIn;
      e.mMapPosition.mX                = x + 0.5f;
      e.mMapPosition.mY                = y + 0.5f;
      e.mMapPosition_FromMapLoad   .set(e.mMapPosition);
      e.mCurrentHP                     = cFormulaManagerTQ.calcTHP_Enemy_Current(e.mEntityData);
      e.mCharacterData                 = null;       //  Will default to te default action profiles!
    }


  //  Main menu...
  //
  public static void   mainMenu_SyncSpineToEntity(cSpineHelper  spineHelperIn, cGUIModule_PlayerCreation  playerCreationModuleIn_CanBeNull = null, cEntity  loadedEntityIn = null)     // Have a NULL default so I don't break the 50 legacy calls to this!
    {
      // Applies a player look to a menu Spine preview. A creation module takes priority over a
      // loaded entity; with neither, nothing is applied.
      if (spineHelperIn == null)
        {
          return;
        }


      // Both paths first put every slot's empty look on, so slots without an item show bare.
      if (playerCreationModuleIn_CanBeNull != null)
        {
          //  Apply naked look to equipments
          for (int i = 0; i < DBEquipSlot.mData.Length; i++)
            {
              if (DBItem   .mSpineManualSkin_EmptyEquip[i] != null)
                {
                  DBItem   .mSpineManualSkin_EmptyEquip[i].applyManualSkin_UI(spineHelperIn, null);
                }
            }

          // The skin colour index is clamped to the colour array range before it is used.
          int   colorIndexToSet        = Mathf.Clamp(playerCreationModuleIn_CanBeNull.mPlayer_SkinColorIndex, 0, cColor   .mColor_SkinColor_Array.Length-1);
          DBEntityTQ.mPlayerSkinColors[colorIndexToSet]   .applyManualSkin_ColorOnly_UI(spineHelperIn);

          equip_Special_Player_ShowHair(true, spineHelperIn, playerCreationModuleIn_CanBeNull.mPlayer_HairType, playerCreationModuleIn_CanBeNull.mPlayer_HairColorIndex);
        }
      else if (loadedEntityIn != null      &&
               loadedEntityIn.mPlayerData != null
              )
        {
          //  Apply naked look to equipments
          for (int i = 0; i < DBEquipSlot.mData.Length; i++)
            {
              if (DBItem   .mSpineManualSkin_EmptyEquip[i] != null)
                {
                  DBItem   .mSpineManualSkin_EmptyEquip[i].applyManualSkin_UI(spineHelperIn, null);
                }
            }


          int   colorIndexToSet        = Mathf.Clamp(loadedEntityIn.mPlayerData.mSkinColorIndex, 0, cColor   .mColor_SkinColor_Array.Length-1);
          DBEntityTQ.mPlayerSkinColors[colorIndexToSet]   .applyManualSkin_ColorOnly_UI(spineHelperIn);
          equip_Special_Player_ShowHair(true, spineHelperIn, loadedEntityIn.mPlayerData.mHairType, loadedEntityIn.mPlayerData.mHairColorIndex);


          // A loaded character then shows its equipped items' skins, removing the hair where a
          // skin asks for it.
          cSpineHelper_ManualSkin   skin     = null;
          for (int i = 0; i < loadedEntityIn.mPlayerData.mEquipSlot.Length; i++)
            {
              if (DBItem.mSpineManualSkin_EmptyEquip[i] != null)
                {
                  if (loadedEntityIn.mPlayerData.mEquipSlot[i].mItem != null)
                    {
                      skin             = equip_ResolveSpineSkin(i, loadedEntityIn.mPlayerData.mEquipSlot[i].mItem);
                      if (skin != null)
                        {
                          skin.applyManualSkin_UI(spineHelperIn, null);

                          if (skin.mSPECIAL_REMOVE_HAIR_FROM_PLAYER == true)       {   equip_Special_Player_RemoveHair(true, spineHelperIn);        }
                        }
                    }
                  else
                    {
                      DBItem.mSpineManualSkin_EmptyEquip[i].applyManualSkin_UI(spineHelperIn, null);
                    }
                }
            }
        }
    }


  /// <summary>
  /// Returns true to destroy the projectile after any mining attempt at a large mountain tile.
  /// Returns false for other terrain or when the source is not a player-data entity.
  /// </summary>
  public static bool    mining_ProcessProjectileHitTerrain_ReturnTrueToDestroy(cProjectile  p, cMapPresenterTile  t)
    {
      if (p == null      ||
          t == null      ||
          t.mCurrentLinkedTerrainData == null
         )
        {
          return     false;
        }

      if (t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLarge.mIndexInContainer      ||
          t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeDesert.mIndexInContainer      ||
          t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeSnow.mIndexInContainer      ||
          t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeSinrock.mIndexInContainer    ||
          t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeLava.mIndexInContainer
         )
        {
          cEntity    sourceEntity      = p.resolveSourceEntity();

          if (sourceEntity == null
              ||
              sourceEntity.mPlayerData == null
             )
            {
              return     false;
            }


          // Success chance is 0.05 + 0.6 × (skill + 2) / 100 + 0.4. Skill 0 gives 0.462, skill 48
          // gives 0.75 and skill 98 gives 1.05. Magic and legendary pickaxes multiply the chance
          // by 1.15 and 1.25.
          int      playerMiningSkillLevel       = sourceEntity.mPlayerData.mSkill[DBSkillTQ.rCraft_Mining.mIndexInDatabase].mLevel;


          //  1.  Based on level......
          float   chanceToGetOreContent         = (0.05f + (0.6f * ((playerMiningSkillLevel + 2) / 100f)));

          //  2.  Based on pickaxe.....
          float   extraChanceFromPickaxe        = 1f;

          //  3.  Artificial....
          chanceToGetOreContent                 += 0.4f;


          if (p.mSourceItemData == DBItemTQ.rPickaxe_Magic)
            {
              extraChanceFromPickaxe           = 1.15f;
            }
          else if (p.mSourceItemData == DBItemTQ.rPickaxe_Legendary)
            {
              extraChanceFromPickaxe           = 1.25f;
            }

          cAudioSFX.play(cAudioSFXTQ.sMining, cUtil.randomFloat(0.7f, 1f));

          // A miss gives small experience (20 × 0.7 to 1.5), a message and debris, and still
          // consumes the projectile.
          if (cUtil.checkChance(chanceToGetOreContent * extraChanceFromPickaxe) == false)
            {
              cGameChangerTQ.skill_GiveExp(sourceEntity, DBSkillTQ.rCraft_Mining, 20 * cUtil.randomFloat(0.7f, 1.5f));

              //  Generic failed message....
              cVisualLogManager.addGeneric(cLanguage.MINING_FAILED);

              //  Debris
              cQuickEffect_DebrisBurst.request(t.transform.position, cMapPresenter.mParentNode_Ambience, cUtil.calcSortingOrderFromMapPosition(t.mGridLocY + 0.5f));
              return    true;
            }


          //      SUCCESS!
          cItemData    itemDataSpawned      = null;
          long      numToSpawn           = 1;
          float     expMultFromPickaxe   = 1;


          // Each mountain type rolls for its ore, scaled by the pickaxe factor. Desert and snow
          // try a second, rarer ore when the first roll fails.
          if (t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLarge.mIndexInContainer)
            {
              if (cUtil.randomChance(0.70f * extraChanceFromPickaxe) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Ore_Iron_S;
                }
            }
          else if (t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeDesert.mIndexInContainer      )
            {
              if (cUtil.randomChance(0.5f * extraChanceFromPickaxe) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Ore_Warm_S;
                }
              else  if (cUtil.randomChance(0.1f * extraChanceFromPickaxe) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Ore_Dark_S;
                }
            }
          else if (t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeSnow.mIndexInContainer      )
            {
              if (cUtil.randomChance(0.5f * extraChanceFromPickaxe) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Ore_Frost_S;
                }
              else  if (cUtil.randomChance(0.1f * extraChanceFromPickaxe) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Ore_Light_S;
                }
            }
          else if (t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeSinrock.mIndexInContainer    )
            {
              if (cUtil.randomChance(0.55f * extraChanceFromPickaxe) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Ore_Gold_S;
                }
            }
          else if (t.mCurrentLinkedTerrainData.mIndexInContainer == DBTerrainTQ.rMountainLargeLava.mIndexInContainer       )
            {
              if (cUtil.randomChance(0.35f * extraChanceFromPickaxe) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Ore_Legendary_S;
                }
            }


          //  2.  Charcoal......
          if (itemDataSpawned == null)
            {
              // No ore found means charcoal.
              itemDataSpawned                  = DBItemTQ.rSmithing_Charcoal;
            }
          else
            {
              // Even a found ore is replaced by charcoal 30% of the time.
              if (cUtil.randomChance(0.3f) == true)
                {
                  itemDataSpawned              = DBItemTQ.rSmithing_Charcoal;
                }
            }


          //  3.  Extra from tools.....
          if (p.mSourceItemData == DBItemTQ.rPickaxe_Magic
              &&
              playerMiningSkillLevel >= 30
              )
            {
              //  1.  M->L
              itemDataSpawned              = DBItem.get(itemDataSpawned.mIndexInDatabase + 1);

              //  2.  +quantity
              numToSpawn                   += cUtil.randomInt(0, Mathf.Max(2, (int)(chanceToGetOreContent * 4)));
            }
          else if (p.mSourceItemData == DBItemTQ.rPickaxe_Legendary
                   &&
                   playerMiningSkillLevel >= 60
                   )
            {
              //  1.  L->UL
              itemDataSpawned              = DBItem.get(itemDataSpawned.mIndexInDatabase + 2);

              //  2.  +quantity
              numToSpawn                   += cUtil.randomInt(0, Mathf.Max(2, (int)(chanceToGetOreContent * 3)));
            }
          else
            {
              //  1.  +quantity
              numToSpawn                   += cUtil.randomInt(0, Mathf.Max(2, (int)(chanceToGetOreContent * 6)));
            }
          // Quantity is 1, plus randomInt(0, max(2, chance × k)), plus 1 here. k is 4 for a magic
          // pickaxe at skill 30+, 3 for a legendary one at 60+, and 6 otherwise. With chance 0.462
          // and k 6, (int)2.77 = 2, so randomInt(0, 2) is added. Those two pickaxes also move the
          // item to the entry 1 or 2 places later in the item database.
          if (itemDataSpawned != null)
            {
              numToSpawn                   ++;
            }


          //      REWARD!
          //
          cGameChangerTQ.skill_GiveExp(sourceEntity, DBSkillTQ.rCraft_Mining, 100 * expMultFromPickaxe * cUtil.randomFloat(0.7f, 1.5f));

          // Items drop at the tile centre on the miner's map, after success experience of 100 ×
          // 0.7 to 1.5.
          cGameChanger.itemMap_SpawnOntoGround(new cMapPosition(t.mGridLocX + 0.5f, t.mGridLocY + 0.5f, sourceEntity.mMapPosition.mMapIndex),
                                               itemDataSpawned,
                                               numToSpawn,
                                               false,
                                               false,
                                               true, false,
                                               null,
                                               sourceEntity.mMapPosition,
                                               null
                                               );

          cQuickEffect_DebrisBurst.request(t.transform.position, cMapPresenter.mParentNode_Ambience, cUtil.calcSortingOrderFromMapPosition(t.mGridLocY + 0.5f));
          return     true;
        }

      return    false;
    }


  public static void    mount_SyncSpineGraphicToEntity(cMount  m, cEntity  eIn)
    {
      if (m == null || m.mSpineHelper == null || eIn == null)
        {
          return;
        }


      cPlayerData   p      = eIn.mPlayerData;
      if (p == null)
        {
          return;
        }
    }

  public static void    mount_SyncCorrectMinecartGraphic(cMapObject  mo, bool  shouldBeHorizontal)
    {
      // Picks the horizontal or vertical minecart sprite, first frame.
      mo.mSpriteRenderer.sprite        = (shouldBeHorizontal == true)
                                       ? DBMapObjectTQ.rMinecart_H.resolveSprite(0)
                                       : DBMapObjectTQ.rMinecart_V.resolveSprite(0);
    }


  /// <summary>
  /// Entities whose index leaves remainder 3 when divided by 20 give 2 ability coins. All others
  /// give level × 300 experience and level × 150 gold, so level 4 gives 1200 and 600.
  /// </summary>
  public static cReward     reward_GenerateHuntingJournalRewardBasedOnEntityData(cEntityData  e)
    {
      //  TESTING special....
      //
      if (e.mIndexInContainer % 20 == 3)
        {
          return     new cReward(cAction.crAbilityCoin_GiveSpecificEntity(2, null));
        }


      //  TESTING normal.....
      //
      return     new cReward(cAction.crPlayerExp(e.mLevel * 300),
                             cAction.crItemGive(DBItemTQ.rGold, e.mLevel * 150)
                             );
    }


  /// <summary>
  /// Only damage (negative values) gives experience. The projectile and the entity's player data
  /// must be present.
  /// </summary>
  public static void    skill_GiveExp_FromPlayerBeenHit(cEntity  entityIn, float  damageDelt, cProjectile  p)
    {
      if (damageDelt >= 0)
        {
          return;
        }


      //  1.  Ensure it's physically damaged...
      float     physExp        = 0;
      float     magicExp       = 0;
      float     armourExp      = 0;
      // Physical or element-less hits train physical defence, and other elements train magical
      // defence. Base experience is |damage| × 0.45 to 0.65 × 0.4, so 50 damage gives 9 to 13.
      // Armour experience is 1.5 times that, split by the share of each armour type worn.
      if (p.mProjectileData.mCombat_Element == DBElementTQ.rPhysical      ||
          p.mProjectileData.mCombat_Element == null                       )
        {
          physExp       = (-damageDelt) * cUtil.randomFloat(0.45f, 0.65f) * 0.4f;
          armourExp     = physExp       * 1.5f;

          cGameChangerTQ.skill_GiveExp(entityIn, DBSkillTQ.rDefensivePhysical, physExp);
          cGameChangerTQ.skill_GiveExp(entityIn, DBSkillTQ.rArmourAgile, armourExp * entityIn.mPlayerData.mEquipment_PercentageOfArmour_Agile);
          cGameChangerTQ.skill_GiveExp(entityIn, DBSkillTQ.rArmourHeavy, armourExp * entityIn.mPlayerData.mEquipment_PercentageOfArmour_Heavy);
        }
      else
        {
          magicExp      = (-damageDelt) * cUtil.randomFloat(0.45f, 0.65f) * 0.4f;
          armourExp     = magicExp      * 1.5f;

          cGameChangerTQ.skill_GiveExp(entityIn, DBSkillTQ.rDefensiveMagical, magicExp);
          cGameChangerTQ.skill_GiveExp(entityIn, DBSkillTQ.rArmourMagic, armourExp * entityIn.mPlayerData.mEquipment_PercentageOfArmour_Magic);
        }
    }


  /// <summary>
  /// Runs a map trap item against an entity standing on it.
  /// </summary>
  public static void  trap_ProcessTrap_Item(cEntity  e,    cMapItem  item)
    {
      //  NO-OP if it's the player
      if (e.mPlayerData != null)
        {
          // Player-data entities never trigger traps.
          return;
        }


      //  1.  Ensure the trap is owned by the player....
      if (item.mLinkedItem == null                           ||
          item.mLinkedItem.mPlacedAsTrap_SourceEntity == null      ||
          item.mLinkedItem.mPlacedAsTrap_SourceEntity.mPlayerData == null
         )
        {
          // A trap counts only when placed by a player-data entity.
          return;
        }

      cPlayerData    sourcePlayerData   = item.mLinkedItem.mPlacedAsTrap_SourceEntity.mPlayerData;


      //  1.50  NO-OP if it's not Hostile
      if (item.mLinkedItem.mPlacedAsTrap_SourceEntity.getFaction().isFriendlyWith(e.getFaction()) == true)
        {
          // Entities friendly to the trap's owner do not trigger it.
          return;
        }


      //  2.  Process by item......
      if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_Bait_S  ||
          item.mLinkedItem.mItemData == DBItemTQ.rCreature_Bait_M  ||
          item.mLinkedItem.mItemData == DBItemTQ.rCreature_Bait_L
          )
        {
          // Bait and snares keep the trap when their handler returns false; otherwise the item is
          // removed at the end.
          if (cGameChangerTQ.creature_ProcessBaitFromTrap_ReturnTrueToDestroyTrapItem(e, item, sourcePlayerData) == false)
            {
              return;
            }
        }
      else if (item.mLinkedItem.mItemData == DBItemTQ.rCreature_SnareTrap_S  ||
               item.mLinkedItem.mItemData == DBItemTQ.rCreature_SnareTrap_M  ||
               item.mLinkedItem.mItemData == DBItemTQ.rCreature_SnareTrap_L
               )
        {
          if (cGameChangerTQ.creature_ProcessCaptureFromTrap_ReturnTrueToDestroyTrapItem(e, item, sourcePlayerData) == false)
            {
              return;
            }
        }
      else if (item.mLinkedItem.mItemData.mScriptedAttackForTrap > 0)
        {
          //  3.3  Ensure only attackable is processed....
          int  attackIDToDo            = item.mLinkedItem.mItemData.mScriptedAttackForTrap;
          // Item data, owner and position are copied before the item is removed, and the scripted
          // attack then runs from these copies.
          cItemData     itemData       = item.mLinkedItem.mItemData;
          cEntity       seTrap         = item.mLinkedItem.mPlacedAsTrap_SourceEntity;
          cMapPosition  itemPos        = new cMapPosition(item.mLinkedItem.mMapPosition);

          //  Remove the item now....
          cGameChanger.itemMap_RemoveItem(item.mLinkedItem);

          //  Then do the attack...
          DBProjectileTQ.scriptedAttack_Process_ItemAsTrap(itemData, itemPos, attackIDToDo, e, seTrap);

          //  Return immediately as the attack-processor handles its own 'ProcessResults()'
          return;
        }


      //  3.5     Remove the item...
      cGameChanger.itemMap_RemoveItem(item.mLinkedItem);
    }


  //  UFO Beam
  //
  public static void  UFOBeam_setIsInUFOBeam(cEntityPlaceholder_SideScroller  entityIn, bool  valIn)
    {
    }
  public static void  UFOBeam_RemoveDeadEntity(cEntityPlaceholder_SideScroller  entityIn)
    {
    }
  public static void  UFOBeam_Reset()
    {
    }
}
