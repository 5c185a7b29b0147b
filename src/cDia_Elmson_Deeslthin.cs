/// <summary>
/// Stuffed toy quest running from step 0 to 7; each step returns so only one block is spoken.
/// </summary>
public class cDia_Elmson_Deeslthin : cDia
{
	 protected override void diaConstruct_Entry()
      {
          if (character_HasJustBeenRevived())
          {
              add("Arghh... My body hurts...");
              return;
          }
          // Several of these locals are never read below.
          cItemData rQuestItem_StuffedToy = DBItemTQ.rQuestItem_StuffedToy;
          cPOIData rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
          cCharacterData rElmson_Vlendo = DBCharacterTQ.rElmson_Vlendo;
          cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
          cCharacterData rShadowHeron = DBCharacterTQ.rShadowHeron;
          cPOIData rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
          // Unlike the other scripts, this check takes no quest argument.
          if (questNotStarted())
          {
              add("H..hey...");
              // Only the opening line changes with main quest completion; the request that follows
              // is the same either way.
              if (questComplete(DBQuestTQ.rMainQuest))
              {
                  add("I know the ghosts around town are gone but... I can't stop thinking about them...");
              }
              else
              {
                  add("Those ghosts around the town are really affecting me...");
              }
              add("I can barely focus on what I'm doing anymore.");
              addPlayer("Is there any way I can help?");
              add("Well... The only thing that seems to have kept me calm recently is seeing a particular item from " + rElmson_Vlendo.getName() + "'s shop...");
              add("I didn't buy it at first but I have since wanted to... but " + rElmson_Vlendo.getName() + " says that it was stolen amongst some other items...");
              add("...I missed my chance and now I don't know what to do...");
              addPlayer("What was the item?");
              add("Well... It was slightly embarrassing but... It was a " + rQuestItem_StuffedToy.getName() + ".");
              add("There was just something about it... it was incredibly comforting... I wish I got it straight away!");
              add("Please... If you should find the " + rQuestItem_StuffedToy.getName() + ", can you bring it to me? I'll gladly buy it from you...");
              // The quest starts on the player's promise, at the end of the request.
              addPlayer("I'll see what I can do").action_Set(cAction.crQuest_Start(mQuestRelated));
              return;
          }
          // Steps 0 to 2 only report progress; nothing here changes the quest step.
          if (questCheck(mQuestRelated, 0))
          {
              add("Did you find the " + rQuestItem_StuffedToy.getName() + " yet?");
              addPlayer("Not yet.");
              add("Please... I feel so uneasy all the time...");
              add(rElmson_Vlendo.getName() + " says it was stolen amongst some other things... If you could find out what happened to it, I'd be really grateful...");
              return;
          }

          if (questCheck(mQuestRelated, 1))
          {
              add("Did you find the " + rQuestItem_StuffedToy.getName() + " yet?");
              addPlayer("I found " + rElmson_Vlendo.getName() + "'s missing items, but unfortunately the " + rQuestItem_StuffedToy.getName() + " wasn't amongst them.");
              add("Oh dear... that is.. terrible...");
              add("What do we do now?");
              addPlayer("There was a note left, saying that someone named " + rShadowHeron.getName() + " took the " + rQuestItem_StuffedToy.getName()
                    + " to " + rSettlement_Rhunden.getNameForDialogue() + ". I will continue my search there.");
              add("Oh no... that's not good... but, thank you, so much!");
              add("It means a lot to me that you will keep to looking for it...");
              add("I hope you manage to find it in " + rSettlement_Rhunden.getNameForDialogue() + "!");
              return;
          }

          if (questCheck(mQuestRelated, 2))
          {
              add("Hi there... how goes the search for the " + rQuestItem_StuffedToy.getName() + "?");
              addPlayer("I'm closing in on " + rShadowHeron.getName() + ". Once I find them, hopefully the " + rQuestItem_StuffedToy.getName() + " will be there too.");
              add("Thank you... It sounds like you are getting close...");
              add("Keep up the good work... I'll be waiting here and praying for you...");
              return;
          }

          // Two levels of choices give four endings, and each sets step 4, so every path leads to
          // the same state.
          if (questCheck(mQuestRelated, 3))
          {
              add("Hello my champion! I hope you have some good news for me!");
              add("I can already tell from your face that you have some good news!");
              cDiaNode firstNode;
              choice_Setup(out firstNode, "Did you find the " + rQuestItem_StuffedToy.getName() + "?");
              // Each addChoice starts a branch on its node; lines up to the next addChoice on any
              // node belong to it.
              addChoice(firstNode, "It was destroyed.");
              add("...W...What? What do you mean?? Where??");
              cDiaNode firstNode2;
              choice_Setup(out firstNode2, "How did this happen?");
              addChoice(firstNode2, "...A fire...");
              add("Oh my... no.... NO!!!");
              add("The poor little " + rQuestItem_StuffedToy.getName() + "... Surrounded by flames... burnt to a crisp...");
              add("I am so saddened..");
              add("... Well, I suppose I owe you thanks for your help...");
              add("Although that wasn't the outcome I expected...");
              add("I hope you're telling me the truth and not just lying to secretly betray me and join some stupid faction or something...").action_Set(cAction.crQuest_Set(mQuestRelated, 4));


              // Second answer under "How did this happen?", still within the "destroyed" branch.
              addChoice(firstNode2, "An axe fell on it.");
              add("...What? How??? Did you do this?");
              add("Did you bring back the two halves?");
              addPlayer("....");
              addPlayer("...");
              addPlayer("... The axe fell on it, repetitively, numerous times. There was nothing left of the poor thing.");
              add("Well... I suppose that makes sense...");
              add("What an unfortunate ending...");
              add("I don't know what to do with myself anymore...");
              add("At least you tried to help... ").action_Set(cAction.crQuest_Set(mQuestRelated, 4));

              
              // Back on the first node, this starts a new top-level answer after the nested
              // choices.
              addChoice(firstNode, "It never existed.");
              add("...W...What? How?? That doesn't found right...");
              add("Are you lying to me?");
              cDiaNode firstNode3;
              choice_Setup(out firstNode3, "I saw the " + rQuestItem_StuffedToy.getName() + " with my own eyes!");
              addChoice(firstNode3, "You made it up.");
              add("Oh my... Is this really true?");
              add("I suppose... I have been an emotional mess recently...");
              add("Perhaps I did invent a comforting solution to please myself...");
              // Hides the box for a pause without a wait call, unlike the fisher's script.
              hideDialogueBox();
              add("I'm so sorry for all the trouble i have caused you...");
              add("I'll learn to deal with my emotions without the " + rQuestItem_StuffedToy.getName() + ".").action_Set(cAction.crQuest_Set(mQuestRelated, 4));

              addChoice(firstNode3, "Your eyes saw nothing.");
              add("I'm... a bit unsure if you're telling the truth...");
              add("...That does hurt, you know?");
              add("But I suppose... you're the only one that even helped me look...");
              add("Fair enough, It's not the answer I wanted but...");
              add("I'll go and get my eyes checked out.");
              add("Thank you for all your help.").action_Set(cAction.crQuest_Set(mQuestRelated, 4));


              // Last top-level answer, with two nested replies that both set step 4.
              addChoice(firstNode, "You don't deserve it.");
              add("...What? What do you mean?");
              add("I saw it in the shop and wanted it, it could have ended up with anyone!");
              cDiaNode firstNode4;
              choice_Setup(out firstNode4, "Why don't I deserve it??");
              addChoice(firstNode4, "Your home smells.");
              add("My home smells???");
              add("...Well, I suppose I do bring home one too many muddy potatoes...");
              add("... And I suppose I did once decorate my floor with berry juice...");
              add("... And I suppose I do not cleanse myself regularly...");
              add("... I suppose... I see... The " + rQuestItem_StuffedToy.getName()
                  + " was an extravagant piece of craftsmanship... Someone like me would never deserve it...");
              add("Thank you... I must shape up my life and become a better person...").action_Set(cAction.crQuest_Set(mQuestRelated, 4));


              addChoice(firstNode4, "It is too pure for you.");
              add("...Pure?");
              add("...");
              add("... I suppose... I think that may have been why I didn't buy it in the first place...");
              add("One look into it's adorable eyes and I think I must have realised... This creature doesn't deserve to belong to a peasant like me...");
              add("I must work on myself, become a better person, overcome my fears of ghosts...");
              add("Only then will I be deserving of life's luxuries... Thank you for your help...").action_Set(cAction.crQuest_Set(mQuestRelated, 4));
              return;
          }
          // Steps 4 and 5 give identical grief lines.
          if (questCheck(mQuestRelated, 4))
          {
              add("H..hey...");
              add("I'm still grieving the loss of the " + rQuestItem_StuffedToy.getName() + "... Please leave me alone... to cry...");
              return;
          }

          if (questCheck(mQuestRelated, 5))
          {
              add("H..hey...");
              add("I'm still grieving the loss of the " + rQuestItem_StuffedToy.getName() + "... Please leave me alone... to cry...");
              return;
          }

          // Step 6 thanks the player and sets step 7 when the last line is reached.
          if (questCheck(mQuestRelated, 6))
          {
              add("Oh my... I can read it in your face...");
              add("You have some good news for me!!");
              add("Did you find the " + rQuestItem_StuffedToy.getName() + "???");
              addPlayer("Indeed I found it! Here it is!!");
              add("OH MY!! Ahahahaha... AHAHAHAHA!!");
              add("Ah ahah HAHAHAHA! ");
              addPlayer("...Heh...");
              add("I can't believe it! You really came through for me!");
              add("My world instantly feels complete!");
              add("It even smells like brand new!!");
              add("Thank you so much! You are truly a brave adventurer!");
              add("You deserve all the treasures in the world...");
              add("Please, accept this as a token of my gratitude.");
              add("I will never forget this day, and it shall go down in history!").action_Set(cAction.crQuest_Set(mQuestRelated, 7));
              return;
          }

          // Final state; any step after 7 falls through and adds no lines.
          if (questCheck(mQuestRelated, 7))
          {
              add("Thank you so much for helping me!");
              add("The " + rQuestItem_StuffedToy.getName() + " really calms me. I know it seems silly but, sometimes you just need something to cling to, you know?");
              add("Since you found it for me, every day has felt like an incredible blessing!");
              add("You are the best...");
              return;
          }

      }
}
