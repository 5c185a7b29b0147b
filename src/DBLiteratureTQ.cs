/// <summary>
/// Fills the game's literature table with every sign and book text. Each entry goes into a fixed
/// slot from 0 to 111, once loadDatabase has sized the table. Signs go straight to the inherited cr
/// with a single body string, while books go through crBook, which hands cr an array with one
/// string per page instead. Six static fields keep the entries created at slots 50, 100, 107, 108,
/// 109 and 110 so other code can reach them directly, which means they stay null until loadDatabase
/// has run. Several book texts are built from names held by other database classes and language
/// entries, so those must already be set up when loading begins.
/// </summary>
public class DBLiteratureTQ : DBLiterature
{
   /// <summary>
   /// Type code passed as the second argument to cr for signs; every sign call also passes 0 as the
   /// third argument, puts its whole text in one body string and passes null for the page array.
   /// </summary>
   public const int TYPE_SIGN = 0;
   /// <summary>
   /// Type code for books; crBook always forwards this value to cr, together with 1 as the third
   /// argument, an empty body string and the caller's page array.
   /// </summary>
   public const int TYPE_BOOK = 1;

   /// <summary>
   /// Entry created at slot 50, the six-page companion introduction. Like the other static
   /// references below, it is assigned only inside loadDatabase, so reading it before that method
   /// runs yields null, and each later call to loadDatabase overwrites it with the newly returned
   /// entry.
   /// </summary>
   public static cLiteratureData rTutorial_Companion;
   /// <summary>
   /// Entry at slot 100, the only book created with a null page array and an empty body; no page
   /// text for it is supplied anywhere in this class, so any use of it works from the title and the
   /// returned object alone.
   /// </summary>
   public static cLiteratureData rQuestLogConstruct;
   /// <summary>
   /// Entry at slot 107, the eight-page card game tutorial, kept so it can be reached without
   /// knowing its slot number.
   /// </summary>
   public static cLiteratureData rTutorial_Card;
   /// <summary>
   /// Entry at slot 108, the three-page welcome book that shares the title "Free Demo" with slots
   /// 109 and 110, so the title alone cannot tell these three apart.
   /// </summary>
   public static cLiteratureData rFreeDemo_Welcome;
   /// <summary>
   /// Entry at slot 109, a two-page "Free Demo" book; it differs from the other two entries with
   /// that title only by slot and text.
   /// </summary>
   public static cLiteratureData rFreeDemo_SnakePit;
   /// <summary>
   /// Entry at slot 110, the three-page closing "Free Demo" book; its last page has the same text
   /// as the last page of slot 108.
   /// </summary>
   public static cLiteratureData rFreeDemo_End;

   /// <summary>
   /// Only stores this object in the inherited mInstance field; no entries exist and every static
   /// reference above stays null until loadDatabase is called separately.
   /// </summary>
   public DBLiteratureTQ()
   {
      mInstance = this;
   }

   /// <summary>
   /// Builds the table in one pass: it sizes it, then creates each entry at an explicit index, so
   /// the order of the calls below does not decide where an entry lands. For example, the tutorial
   /// notes place #8 at slot 14 and #6 at slot 18. Six calls also keep their result in the static
   /// references above. Some texts read static members of DBItemTQ, DBPOITQ, DBCharacterTQ and
   /// cLanguage while being concatenated, so those must be initialised before this runs, or a null
   /// member throws partway through and leaves later slots unfilled.
   /// </summary>
   public override void loadDatabase()
   {
      // 112 matches the indices used below, which run from 0 to 111 with each used exactly once; a
      // new entry needs the next free index, 112, and this size raised to 113 to keep the two in
      // step.
      setArraySize(112);

      // Ashwick Signs
      cr(0, TYPE_SIGN, 0, "Ashwick", "A village of hope", null);
      // Sign arguments are slot, type, the 0 shared by every sign, title, body and a null page
      // array. Line breaks in the body are written as \n escapes, so "\n\n" leaves one empty line
      // between the shop line and its opening hours.
      cr(1, TYPE_SIGN, 0, "Foddy's Kitchen", "My name ISN'T 'FOODY'\nit's 'Foddy'\n\nOpen Mon-Sat 8:00-19:00", null);
      cr(2, TYPE_SIGN, 0, "Armour - Massive... Armour", "Protect... body\n\n Body... protect\nOpen... Tue-Sat 9:00-18:00", null);
      cr(3, TYPE_SIGN, 0, "Sharp Weaps", "Need to attack? Shop here\n\nOpen Tue-Sat 7:00-17:00", null);
      // The body holds a <size=3>…</size> tag pair inside the string itself; it is stored with the
      // rest of the text unchanged, so how it appears depends on whatever renders the body.
      cr(4, TYPE_SIGN, 0, "MEIDUM TAVERN", "What ya buyin'? Come on!\nCome in!\nOpen a lot. HA\n\n<size=3>I sleep 'ere</size>", null);
      cr(5, TYPE_SIGN, 0, "Alchemy...!", "Mysterious alchemy supplies for mysterious people\n\nOpen 10:00-20:00\nClosed on Thursdays", null);
      cr(6, TYPE_SIGN, 0, "Everything Crawly", "Shop here for biscuits... For Monsters!!\n\nOpen 6:00-17:00\nClosed on Saturdays", null);
      cr(7, TYPE_SIGN, 0, "Bank", "Store your valuables here!\n\nAlways open", null);

      // Special Gates
      cr(8, TYPE_SIGN, 0, "Go Away", "This gate is opened from another location...\n\nTurn back for your own safety...", null);

      // Tutorial Notes
      crBook(9, TYPE_BOOK, "Tutorial #1", new string[] { "Ahead lies two chests. Open them to browse their contents.\n\nDrag items from the chest to your inventory to claim them.", "Take a weapon...\n    Take another weapon...\n\nTake everything..." });
      // Book calls pass slot, type, title and a string array with one element per page, here two
      // pages. crBook turns this into a cr call with TYPE_BOOK, 1 and an empty body, so book text
      // lives only in the array and never in the body string.
      crBook(10, TYPE_BOOK, "Tutorial #2", new string[] { "Open your inventory and navigate your cursor to a weapon. \n\nFrom here, you can equip a weapon.", "You can equip hundreds of different weapons found in this world, and dual wield 1-handed weapons too.\n\nFind a fighting style that works for you..." });
      crBook(11, TYPE_BOOK, "Tutorial #3", new string[] { "Ahead lurks a 'Scary Rat'.\n\nIf you are using the mouse, hold the left mouse button whilst aiming the cursor in the direction you want to attack.\n\nIf you are using a controller, tilt and hold the right stick in any direction to attack.", "Make sure you keep moving, and keep attacking until the fiend is defeated!" });
      crBook(12, TYPE_BOOK, "Tutorial #4", new string[] { "Slaying the 'Scary Rat' has rewarded you with experience points, and you have levelled up!", "Access the Player Menu and select Attributes to allocate your new Attribute points." });
      crBook(13, TYPE_BOOK, "Tutorial #5", new string[] { "Ahead lies some recovery items in a chest. Always try to stay stocked up on health items to have a safe adventure...", "Try binding them to your hotbar, by navigating to them in your inventory and then pressing the relevant bind button." });
      // Slot numbers and tutorial numbers do not match: #8 sits at slot 14, "Tutorial End" at 16,
      // #7 at 17 and #6 at 18, so anything that picks a tutorial note by slot must use these
      // indices rather than the number in the title.
      crBook(14, TYPE_BOOK, "Tutorial #8", new string[] { "There is a switch here! Try flipping it...", "The world is full of hidden secrets behind locked gates, but there's always a way to open them..." });
      crBook(15, TYPE_BOOK, "Tutorial #9", new string[] { "You have found an Ability Coin! Ability Coin's are scattered throughout the world. Collecting them will allow you to spend them on new Abilities.", "Finding Ability Coins will also contribute towards the completion rate of a dungeon. Completing a dungeon to 100% may grant you with additional rewards..." });
      // The closing tutorial note comes before #7 and #6 in slot order; changing its index would
      // shift nothing else, because every slot is set explicitly.
      crBook(16, TYPE_BOOK, "Tutorial End", new string[] { "This will be my final note... There are many features and secrets within this world. I implore you to explore and experience your own adventure.", "Talk to everyone, for they may help you find what you are looking for.\n\nSearch everything, be curious, and become your own legend...\n\n    - Valor Knight" });
      crBook(17, TYPE_BOOK, "Tutorial #7", new string[] { "A blood-spawn...\n\nUse this to bind your soul to the blood that forever runs...\n\nShould you perish, you may be torn from the claws of death and be re-spawned here...", "Upon death, you will lose some experience points ~ Death is best avoided... \n\nBlood-spawns exist all over the world, be sure to use them wisely..." });
      crBook(18, TYPE_BOOK, "Tutorial #6", new string[] { "Some minor objects can be destroyed... \n\n... try hitting these barrels with your weapon...", "\n\n\nBreaking objects may not be very fruitful...\n\n...but perhaps you can sometimes clear a path by destroying them..." });

      // A standalone sign at slot 19 between the tutorial books and the next group of shop signs;
      // grouping in this method is by slot range only and has no effect on the data.
      cr(19, TYPE_SIGN, 0, "Luppi Ruins", "- Keep out -\n\nOr keep in, and die", null);

      cr(20, TYPE_SIGN, 0, "Fishy Tim", "Open 8:00-19:00\n\nDon't bother coming on Fishy Friday - I'm away!", null);
      cr(21, TYPE_SIGN, 0, "Rilleno's Magic Weaving!", "9:00-16:00\n\nClosed on Fridays", null);
      cr(22, TYPE_SIGN, 0, "Work Hard, Work Metal", "8:00-20:00 Long day!\n\nDon't come on Friday", null);
      cr(23, TYPE_SIGN, 0, "Milland Armour", "Happy armour, happy warrior.\n\n8:00-20:00\n\nNOT FRIDAY", null);
      cr(24, TYPE_SIGN, 0, "Coswin Carpentry", "9:00-19:00\n\nI don't carpent anything on Fridays", null);
      // A one-page book whose only page is the literal <PLAYERNAME> token; it is stored exactly as
      // written, since this class does no substitution on any text.
      crBook(25, TYPE_BOOK, "Book of fools", new string[] { "<PLAYERNAME>" });
      // Shares its title with slot 25 but is a separate four-page entry; titles need not be unique
      // because entries are told apart by index alone.
      crBook(26, TYPE_BOOK, "Book of fools", new string[] { "<PLAYERNAME> <PLAYERNAME> <PLAYERNAME>",
                                                           "<PLAYERNAME> <PLAYERNAME> <PLAYERNAME> <PLAYERNAME> <PLAYERNAME>",
                                                           "<PLAYERNAME> <PLAYERNAME> <PLAYERNAME>",
                                                           "<PLAYERNAME> <PLAYERNAME> <PLAYERNAME> <PLAYERNAME> <PLAYERNAME> <PLAYERNAME>" });

      // Slots 27 to 29 are three signs with the same title and different bodies; the odd
      // capitalisation is part of the literal text and is stored as written.
      cr(27, TYPE_SIGN, 0, "House of LIES", "Do NOt BeeliEEVe in Ry!\n\ntHesE TunnELs ArE cuRSEd!", null);
      cr(28, TYPE_SIGN, 0, "House of LIES", "tHis Way!\n\nI fOUnD thE tRuth?Ful pATH!", null);
      cr(29, TYPE_SIGN, 0, "House of LIES", "usE This PoRTAL\n\nDO nOT BelIEVE RY!", null);
      
      // Slots 30 to 33 form another set of same-titled signs, one per slot, each with its own
      // body.
      cr(30, TYPE_SIGN, 0, "Hole of Kol", "Beware\n\nThe depths of death\nawait you", null);
      cr(31, TYPE_SIGN, 0, "Hole of Kol", "No return from this point\n\nBe prepared...", null);
      cr(32, TYPE_SIGN, 0, "Hole of Kol", "Halfway...", null);
      cr(33, TYPE_SIGN, 0, "Hole of Kol", "Champion...\n\nYou have defeated\nthe depths of death\n\nKol congratulates you...", null);

      // Slots 34 and 44 carry the same body text under different titles; they stay separate
      // entries because they use different indices.
      cr(34, TYPE_SIGN, 0, "Rhunden", "Create & Prosper", null);
      cr(35, TYPE_SIGN, 0, "Metalwork", "Bang hard metal. Metal bang hard.\n\nOpen 10:00-17:00\nClosed on no-metal Saturdays", null);
      cr(36, TYPE_SIGN, 0, "Weapon Shop", "Why hold a hand, when you can hold a weapon?\n\nOpen 11:00-18:00\nClosed on no-weapon Saturdays", null);
      cr(37, TYPE_SIGN, 0, "Armour Shop", "Protect yourself more than your friends, be the boss\n\nOpen 13:00-20:00\nClosed on no-friends Saturdays", null);
      cr(38, TYPE_SIGN, 0, "Jewellers", "Nice gems for not-so-nice people\n\nOpen 11:00-16:00\nClosed on no-people Mondays", null);
      cr(39, TYPE_SIGN, 0, "Fishery", "Slippery baits for slippery fishes!\n\nOpen 6:00-18:00\nClosed on no-fish Wednesdays", null);
      cr(40, TYPE_SIGN, 0, "Alchemy", "Bottles, mixing, and new creations~ ALCHEMY!\nHow DOES it work?\n\nOpen 10:00-20:00\nClosed on no-boom Fridays", null);
      cr(41, TYPE_SIGN, 0, "Rhunden Kitchens", "A whole lot of food for a whole lot of bellies!\n\nOpen 9:00-17:00\nClosed on no-food Fridays", null);
      cr(42, TYPE_SIGN, 0, "Creature Shop", "A creature speaks to no-one but me!\nand others...\n\nOpen 10:00-20:00\nClosed on no-creature Saturdays", null);
      cr(43, TYPE_SIGN, 0, "Magic Weaving", "Never closed. Always open. This is my house. This is my shop. Deal with those thoughts.", null);
      cr(44, TYPE_SIGN, 0, "Elmson", "Create & Prosper", null);
      cr(45, TYPE_SIGN, 0, "Armour Shop", "Big heavy armour for big heavy prices\n\nOpen 9:00-16:00\nClosed on big heavy Tuesdays", null);
      cr(46, TYPE_SIGN, 0, "Weapon Shop", "Sharp sticks for sharp minds. And monster slaying!\n\nOpen 10:00-18:00\nClosed on Sharp Saturdays", null);
      cr(47, TYPE_SIGN, 0, "Fishing Shop", "Fishy ooh lots of fishy! Bait for fishy too!\n\nOpen 9:00-17:00\nClosed on Fishy", null);
      cr(48, TYPE_SIGN, 0, "General Supplies", "Lots of things for lots of people. Heal yourself.\n\nOpen 8:00-20:00\nClosed on Smelly Mondays", null);
      cr(49, TYPE_SIGN, 0, "Jewellers", "They call me the gem- LE gem\n\nOpen 7:00-15:00\nClosed whenever I want.\nWhich is every Friday", null);

      // Creates the six-page companion book at slot 50 and keeps the returned entry in
      // rTutorial_Companion, so the reference always points at the entry made by the most recent
      // call to loadDatabase.
      rTutorial_Companion = crBook(50, TYPE_BOOK, "Companion Unlocked", new string[] { "You have unlocked a highly customizable companion!\n\nThis special companion the same features as a normal player character, such as a personal inventory, equipment, skills, spells, and even their own subset of creature friends!", "This companion is also fully controllable!\n\nYou can switch between your character and this companion from the Companion Menu in the Player Menu window, or by pressing the \"Character switch\" button.", "Companions can be given instructions such as 'wait' and 'follow' from the Companion Menu.", "If you have a companion with you in your party when you die, you will automatically switch to control your companion.", "You companion has been given a randomly generated appearance...\n\nThere are rumours of a special character who may be able to change anyone's appearance!", "You can use your companion to develop a powerful team to take on dangerous dungeons with a more tactical approach.\n\n\n   ~~Good Luck" });
      // The books from slot 51 through 68 consist only of literal strings with no references to
      // other classes, so none of them depends on other databases being loaded first.
      crBook(51, TYPE_BOOK, "Leisure Book", new string[] { "Leisure... Leisure... \n\n...For what does the word mean, 'LEISURE'?\n\nFor some, it is not so clear...", "... But for me, it is crystal clear. As clear as the skies on a beautiful morning's day.\n\nThe meaning of leisure is SO clear to me, infact, it is the first thing I think about when I wake up.", "So, I suppose you, the reader, are wondering what exactly leisure means to me? What is it that makes it so clear for me to understand?", "Well, I will reveal to you what leisure means in due time. I must first express my feelings about the absolute glass-clarity of the word to me.", "Honestly, it's like when some people look into a freshly polished sword to see their reflection staring back at them....", "All I do is think about the word 'leisure' and the meaning just stares right back at me, like it belongs to my soul...\n\nSo, what does it mean?", "Well the meaning of leisure is... something like, when you do something, but instead of having like... a bad time...", "... You end up sort of like, being happy, you know?\n\n...Something like that anyway...\n\n\n      I don't know." });
      crBook(52, TYPE_BOOK, "Story Book", new string[] { "\"Hark! Who goes there?\" Asked the Pibble, stroking it's chin-like chin repetitively.\n\nIt's almost like the Pibble didn't see me, when infact, I was right infront of them.", "\"It's me!\" I said, respondingly. \"Young Pibble, we have met time and time again! How do you not remember me?\" I asked, upsettedly.", "\"Oh! I do remember you. I just pretended not to.\" Said the Pibble, causing me the greatest confusion.", "In what world would the Pibble pretend not to know who I am? I know, I will ask them.\n\n\"Why do you pretend so?\" I asked, angrily, whilst doing an angry face.", "\"I pretended not to know you because you are a GHOST! And I am scared!\" Shockingly said the Pibble, as it cried a tear.", "At that point I remembered, I had died. A talented author, in the prime of their life, famous for their books such as \"Leisure Book\", struck down by a jealous writer.", "My advice to all living beings~ \n\n...Always remember if you die..." });
      crBook(53, TYPE_BOOK, "Tales of Old", new string[] { "Once, in the early days of Caspartia, a young stable boy once sat upon his Camel and thought of profound philosophy.", "\"If Camels can survive in the desert without water, why can't we?\".\n\nA question that shook the foundations of science.", "The stable boy took a glimpse at the Camel's bulbous hump, eagerly wanting to address it's secrets.", "Then it struck him. There and then, on that day, the young stable boy concluded the most important of conclusions.", "\"IT'S THE MILK! IT'S THE MILK IN THE CAMEL HUMP! THEY DRINK THE MILK!", "And that young stable boy went on to become the wisest professor of the Old Time, leading to inventions such as the leather boot." });
      crBook(54, TYPE_BOOK, "Mama's Recipes", new string[] { "\"Mama! Mama\" I cried. \"Teach me how to cook!\"\n\n\"Okay then.\" replied Mama.", "1. fried Rat Tail\n\nInstructions:\nTake a plump rat tail and fry it. Fry it on all sides until it is cooked.", "2. fried Rat Tail Salad\n\nInstructions:\nTake a friend Rat Tail and add a leaf to it.", "3. Bread\n\nInstructions:\nMake some bread.", "\"Mama, this level of detail is amazing. I will write a book about it to pass down to generations, and it will inspire many cooks around the world!", "\"I know.\" said Mama, lengendly.\n\n\nAnd that is how Mama became an icon within the cooking community." });
      crBook(55, TYPE_BOOK, "Fish Whisperer", new string[] { "\"Tell me your deepest feelings, I promise, I will listen...\" said the old fisherman to the trout.\n\nThe fish looked up to him, crying, and said~", "\"Hello, I want to disclose my anguish\", in a blubbing sirenic voice.", "The old fisherman's soul left his body, as the fright of a talking trout shook him to the very bone.", "The trout fell loose of the old fisherman's grasp and walked back into the water, like a dog.", "The old fisherman walked the long way home that evening, deep in deep thoughts about the talking trout.", "\"That was unusual.\"\n\nHe concluded.\n\nAnd it was unusual, since he wasn't a fisherman at all, nor had he even been to a lake.", "\n\n\n\n    Fish Whispering.\n\n\nA novel by me." });
      crBook(56, TYPE_BOOK, "The Old Pickaxe", new string[] { "As I slapped the ore hard with my brand new pickaxe, it shattered into 2 pieces. My heart sank, as I had just spent all my beans on this new pickaxe.", "Just as I went to give up hope, my hands suddenly fell heavy. I could feel my stomach turn, as I evolved into something inhuman.", "A sharp \"DING\" on the floor, as I felt the unknown feeling of my new metal hands crash onto the hard ground.", "I looked down... My hands had become pickaxes.\n\n\"YESSSSS!!!\" I said.", "I began to use my new pickaxe hands, stabbing away at the unsuspecting ore, gaining hundreds of precious minerals within hours.", "Then it hit me. If my hands are now pickaxes, how would I carry these rocks home?", "I left the mine, because I couldn't work it out.\n\nThat was 50 years ago, and I am writing this as soon as I learned how to hold a pen with my pickaxe hands.", "I could have just put it all in a mine-cart. I am an idiot.\n\nAn idiot with pickaxe hands." });
      crBook(57, TYPE_BOOK, "Anvil Confessions", new string[] { "Shuddering, the blacksmith felt the cold hard steel on the freshly arrived anvil. \"I can FEEL it...\" He said, as a tear rolled down his cheek.", "And indeed, he could feel it. He had his hand right on it, after all.\n\nBut the context of what he felt, runs deeper than anyone could have imagined.", "He could feel a connection. A soul bound with the heavy mass. It was calling out to him... calling his name...", "\"Ian!\" said the anvil.\n\nIt was at that moment, Ian knew what had happened.\n\nThe anvil was his father.", "\"Father! I have found you at last! You have no idea how many anvils I have bought looking for you!\" Said Ian, now cradling the hunk of metal.", "The blacksmith's apprentice looked at him in confusion." });
      crBook(58, TYPE_BOOK, "Identifying Gems", new string[] { "\"Yep, it's a gem\", said the expert, looking at a gem.\n\nAnyone could have sensed the boredom in her voice.", "The truth is, Saerah had devoted her entire life to the artistry and study of gem identification.", "She had been promised a life of luxury, an overwhelming income and the respect of all her family.", "However, no-one had told her that gems are actually quite easy to identify, and through all of her training, it didn't even set her apart from the regular person.", "\"Yeah, I know it's a gem\" said the regular person. \"I can tell it's a gem, because it's shiny. Anyone can see that.\"", "Saerah sighed, and thought about all her tuition debt she has yet to pay off." });
      crBook(59, TYPE_BOOK, "What Creature's Say", new string[] { "I have dedicated my life to the study and understanding of the creatures in our world.\n\nThe many varieties, the many colours, and the many sounds...", "As of yet, science has failed to provide us with a way to record the voice of these beautiful animals, so I have taken it upon myself to document it in writing...", "1) The Pibble.\n\nThe Pibble makes a quiet noise, like a, \"HYUUUnakkkkkkkkkkk!! HUUUUUYUNAKKKKK!!!!\". And sometimes like, \"HyyyyyyUUUUUU~~~NAKKKKK!!!", "2) The Raven.\n\nA dark majestic bird, flighting our skies and singing away our hearts. \"CCCAAAAAARHGHHH!!!! CAA-CAAAARRGHGHGHGHG!!!!.\n\nJust beautiful.", "3) The Fungus.\n\nQuite the aggressive little friend of nature, blessing our ears with something like \"oooUUU-OOOOORYURUUUU GUUUUU!! ARRRRRGHH OHHHUUUU!", "4) The Goblin.\n\nWell... It's kind of like, a soft, well... something like... imagine a Camel falling down a ladder, and, screaming... with milk spilling from the hump... It's like that.", "I have concluded that we, as a human species, should just wait until we can record sound. Writing about it is too difficult." });
      crBook(60, TYPE_BOOK, "Crash-Crash-Boom", new string[] { "So you want to become proficient in Alchemy? Well, you'd better be prepared for a few accidents on the way. In this book I will teach you the secrets of an alchemist.", "Firstly, you should always roll down your sleeves to protect your arms. Or roll them up if you've just purchased a FLOTTING new robe!", "Flotting you ask? Flotting is a popular new word I created to describe how, when you throw some coin at a GULLOPY young merchant for a BODDING fancy robe...", "And then everyone stares at your dashing sleeves and they say, \"Wow alchemist! Those sleeves are DISSHH!\"", "And then you respond in your MELT voice all, \"Yeah, I threw coin at a GULLOPY young merchant for these FLOTTING DISSHH robes, my friend!\"", "And then so you just put a few herbs in a bottle and then you make a potion with alchemy." });
      crBook(61, TYPE_BOOK, "Spell Talk", new string[] { "\"I cannot believe Francind said that to you about your healing spell!\"\n\n\"I KNOW! And Trenish was there just looking at us, shifting eyes at my Fire Ball!", "\"Did you say anything? I heard Trenish was going out at night doing all sorts of magic with all sorts of people\"\n\n\"NOOO really? I heard Trenish was into Earth spells\"", "\"Well yeah, she was! Until that Gleindull introduced himself. Then it all just became about Ice spells and frost storms. I mean, come on.\"", "\"Yeah but Gleindull's like kindof a big deal, you know? Everywhere he goes people are just like, 'Gleindull show us the ice, show us the iceee.'\"", "\"What a show off, I mean, get a stage if you want to be theatrical, us REAL magicians have to rely on our skills, not our popularity.\"", "\"You said it, truth in your words, truth in your words.\n\nHey, you wanna go charge some Mana?\"" });
      crBook(62, TYPE_BOOK, "Book of Agility", new string[] { "The secret? Well, it's rather complicated actually.\n\nMost people think being a good athlete is all about \"Training\" and \"Muscles\"~ Well, I say not.", "You see, the secret to being fast comes down to more of a technique, and I'm about to share that technique with you.", "All you have to do to be fast, is to just, move your body quickly. As quick as you can. And when you think you've moved quick, then just, move quicklier.", "It's a lot harder than it sounds, believe me. There has been times where I THOUGHT I was moving quick, but actually I wasn't. I was actually only moving quick-ISH.", "And that's where experience comes in. You have to know the difference between moving quick, and moving quick-ish.", "Moving quick-ish is unacceptable. Always remember, you HAVE to move quick. As quick as you can. Doubled. Then go quicker. And that's the technique to being a dominant force in Agility." });
      crBook(63, TYPE_BOOK, "Book of Protection", new string[] { "Protecting yourself is easy. But once, I saw someone who didn't, and their story turned out not so great. I will recount that tale so you, the reader, can learn how best to protect yourself.", "So, there was this person, once, and then one day they decided to venture to the local farm to steal some carrots.\n\nThe farm had really fresh carrots.", "I'm talking about the kind of carrot that, when you see it, you think \"What on earth, that is a really great carrot\".\n\nThe kind of carrot that you could bring home to your family.", "I once brought a carrot to my family, although it wasn't one of those fancy farm carrots I was talking about, this was a carrot from the old market. That old market on the edge of Elmson.", "Do you remember that? The old market on the edge of Elmson. Wow they had some great stuff there. Let me tell you, they had apples, dirty fish, berries...", "Anything you could think of~ they had it, there. But it was nothing compared to the commercial street on Lorwyck Castle. That place had everything. A nice butcher too so you could get some meat." });
      crBook(64, TYPE_BOOK, "Book of the Mind", new string[] { "Think about it. Think about it hard. You can't? Too bad. That's the beauty of it, only clever people can. And that's why I like it. I guess you could say, I'm just smarter than you.", "All these peasants walking around Ashwick like they know things. Trust me, I actually KNOW things.\n\nI mean, I bet you 5 gold you don't know things I know. I'll tell you what I know.", "I know that dragons exist. I've seen one! Well, I didn't really see one, I've thought about one. But you see, that's how I know they exist. Because I thought of it, and I'm clever, so it must be true.", "Same goes for other things. Sometimes I just think about weird stuff, and then I find out it's true the next day. Well, I don't always find out its true, I just think about it being true.", "But that's what I'm talking about. I'm so smart that I just know things I think about are generally just true.", "Like, I bet you're reading this thinking,\"What?\".\n\nRIGHT???\n\n\nI am so smart." });
      crBook(65, TYPE_BOOK, "Level-Me-Up!", new string[] { "A young warrior girl once stepped outside her house thinking, I'm going to get strong! I promise I will get strong! I will get strong and fight every monster I see!", "And well, she did just that. Every monster she saw, she sliced open with her sword like an apple at a hot blade. Over the years, the bloodshed she experienced pushed her to new heights and new strengths.", "Although slaying that many creatures is not good for the mind...\n\nPeople would begin to talk, talk about strange behaviour from the girl.", "There was a rumor, that on multiple occasions, the girl would slay a monster and immediately shout out, \"Woo I levelled up! Level 50!\", or some variation of number", "As the numbers amounted higher, the more people grew concerned. \"You're fighting too many monsters! You've been fighting and adventuring for hours today! Take a break!\"", "The girl would not take a break though. Until one day, she suddenly exclaimed \"Woo MAX level!\".\n\n and then she logged out.\n\nTo this day, no-one even knows what that means." });
      crBook(66, TYPE_BOOK, "Sounds of the Broke", new string[] { "I had a shop, a real shop. Not one of these fake shops. Let me tell you about this customer I had.", "The customer came in, all happy and cheerful, and told me they wanted to sell me some things. I said fine, let's have a look at what you have.", "The customer just dropped the world on me. Let me tell you, there were things in there I hadn't even heard of. Monster parts, swords, worn leggings, crystals, I don't know.", "You'd think they'd sell a sword to the weapon smith or something, how am I supposed to know a fair price for stuff like that?", "Some people just come in and expect to dump all their hoarded items on you and just expect you to be able to buy it all.", "Well, for some reason, I did. I bought it all. And now I'm broke.\n\nThey barely ever actually buy anything from me. They just keep selling me random stuff. Which makes me wonder...\n\nAm I the merchant, or are they?" });
      crBook(67, TYPE_BOOK, "Valchist Unwoke", new string[] { "Valchists are unwell. I took care of one once, and here's how to do it.\n\nTo care for a Valchist, firstly you need to settle it down.", "Now, I know what you're thinking, \"How do you settle down a hellspawned creature of death??\" ~ Well, the answer is very simple.", "You just tell them a story. I told mine a story about how I once killed 500 dragons in one punch. And that all of them dropped the rarest of items.", "And then the Valchist just sat down and got settled. Except then I felt so powerful I just punched the Valchist and all it's friends, and I won.", "I killed about 1000 Valchists in 1 punch. And the King himself then gave me 10,000 gold for each Valchist skull.", "And then I went and bought the castle the King lived in. And then I was the King. And then I never died and lived forever. I'm really strong.", "\n\n\n\n   ~Written by the Strongest man in the world." });
      crBook(68, TYPE_BOOK, "Story of Our Dawn", new string[] { "The noble name, the lineage... Lorwyck.\n\nA devastating name of history, who would want their rule? Sadly, the past has been forgotten.", "A web of lies surrounds the history, and so few of us know about the danger that commands our lands... \n\nThe spun tales, so perfectly crafted for their advantage...", "The first hero, will prove there is hope for the world~ to conquer evil in the West.\n\nThe second hero, will bring us despair, waking the sire in the East~ ", "The third hero, is set upon a remarkable journey with an almost unbearable task ~ It is foretold that this brave soul can bring closure to the perilous curse of the rotten King.", "\n\n\n\nAwaken, champion. Your heart is needed. Your strength is needed.", "\n\n\n\n\n\nSave us all..." });

      // Holdune
      cr(69, TYPE_SIGN, 0, "Holdune", "Why is it so hot?", null);
      // Slots 69 to 93 all use the plain sign form; titles such as Blacksmith, Jewellers and
      // Alchemist repeat across this range, each at its own index.
      cr(70, TYPE_SIGN, 0, "Cookery", "Hot food for hot weather!\nMaybe I should have done cold food...\n\nOpen 9:00-18:00\nClosed on hot Saturdays", null);
      cr(71, TYPE_SIGN, 0, "Blacksmith", "Big hammer! Big forger! Big weapons!\n\nOpen 10:00-20:00\nClosed on hot Sundays", null);
      cr(72, TYPE_SIGN, 0, "Weapon shop", "Glamorous weapons! I will sell to less than glamorous people.\n\nOpen 12:00-17:00\nClosed on hot Mondays", null);
      cr(73, TYPE_SIGN, 0, "Armour shop", "Don't get ripped off! Get ripped on! With Armour!\n\nOpen 11:00-20:00\nClosed on hot Tuesdays", null);
      cr(74, TYPE_SIGN, 0, "Magic Weaving", "Magic is the soul of our clothes. Clothes is the soul of our heart.\n\nOpen 8:00-17:00\nClosed on hot Fridays", null);
      cr(75, TYPE_SIGN, 0, "Jewellers", "Who makes gems better than me? YOU! Sometimes...\n\nOpen 9:00-18:00\nClosed on hot Wednesdays", null);
      cr(76, TYPE_SIGN, 0, "Alchemist", "Sand and water makes sandy water. The basics of Alchemy. Learn more here!\n\nOpen 12:00-19:00\nClosed on hot Sundays", null);
      cr(77, TYPE_SIGN, 0, "Creature Shop", "Nothing bites harder than a high price! Shop here for medium bite prices!\n\nOpen 10:00-20:00\nClosed on hot Mondays", null);
      cr(78, TYPE_SIGN, 0, "Feasty Food", "Food fit for the King! And everyone below\n\nOpen 10:00-19:00\nClosed on royal Mondays", null);
      cr(79, TYPE_SIGN, 0, "Fishery", "I only deal with posh bait here\n\nOpen 10:00-19:00\nClosed on posh Mondays", null);
      cr(80, TYPE_SIGN, 0, "Blacksmith", "Delicate hammer presses on delicate royal armour only\n\nOpen 11:00-20:00\nClosed on rich Mondays", null);
      cr(81, TYPE_SIGN, 0, "Weapon shop", "Fine weapons for the royal guards ONLY. And other people too\n\nOpen 9:00-19:00\nClosed on wealthy Mondays", null);
      cr(82, TYPE_SIGN, 0, "Armour shop", "I don't care about what you look like, as long as you wear my armour\n\nOpen 8:00-20:00\nClosed on gold Mondays", null);
      cr(83, TYPE_SIGN, 0, "Jewellers", "The brightest gems, the best (and only) in all of Lorwyck castle!\n\nOpen 9:00-21:00\nClosed on best Mondays", null);
      cr(84, TYPE_SIGN, 0, "Creature shop", "Don't come in if your creatures aren't well groomed!\n\nOpen 7:00-21:00\nClosed on handsome Mondays", null);
      cr(85, TYPE_SIGN, 0, "Alchemist", "I am better than you at alchemy\n\nOpen 8:00-21:00\nClosed on better than you Mondays", null);
      cr(86, TYPE_SIGN, 0, "Magic Weaving", "Fine cloth for magic lovers! And magic haters!\n\nOpen 6:00-20:00\nClosed on fine Mondays", null);
      cr(87, TYPE_SIGN, 0, "The best meat", "Meat comes in all shapes and sizes. But the meat here comes in 1 size only-\nDELICIOUS!\n\nOpen 8:00-20:00\nClosed on delicious Mondays", null);
      cr(88, TYPE_SIGN, 0, "Cookery", "Chilly out here! Better eat some food!\n\nOpen 7:00-20:00\nClosed on freezing Tuesdays", null);
      cr(89, TYPE_SIGN, 0, "Fishery", "Enjoy throwing bait at ice. That's what we do out here\n\nOpen 10:00-18:00\nClosed on frosty Tuesdays", null);
      cr(90, TYPE_SIGN, 0, "Blacksmith", "I'm never late\n\nOpen 12:00-20:00\nClosed on bitter Tuesdays", null);
      cr(91, TYPE_SIGN, 0, "Armour Shop", "Extra warm armour for these extra cold winters!\n\nOpen 11:00-19:00\nClosed on wet Tuesdays", null);
      cr(92, TYPE_SIGN, 0, "Creature Shop", "Ohh how cold is it! Cuddle your creatures warm!\n\nOpen 10:00-20:00\nClosed on taverny Tuesdays", null);
      cr(93, TYPE_SIGN, 0, "Alchemist", "The best alchemy happens at freezing temperatures! I didn't make that up!\n\nOpen 10:00-20:00\nClosed on icey Tuesdays", null);

      // The first page is concatenated at load time from the coloured name returned by
      // cLanguage.CARDGAME_NAME. That member must exist beforehand, and the page keeps the name it
      // had at this moment, even if it changes later.
      crBook(94, TYPE_BOOK, "Card Champion", new string[] { "You have beaten everyone at " + cLanguage.CARDGAME_NAME.getName_WithColor() + "!\n\nCongratulations!!", "Your skill is truly powerful, and you are an ultimate card master.", "\n\nThank you so much for playing!", "\n\n\nYou are amazing..." });
      // A two-page book at slot 95 built from literals only; its type and third argument match
      // every other book.
      crBook(95, TYPE_BOOK, "Shadow Kill", new string[] { "Beware of the choice you make. The deathly blood spawn will imbue you with the power to harm others.\n\nYou will also be marked as a killer.", "Do not take this decision lightly. Once you become a shadow, the guilt will stay with you always.\n\n\nThe realm of death does not forgive." });
      // Ten pages at slot 96, each starting with five line breaks so the single sentence sits
      // lower on its page; the breaks are counted as part of each page string.
      crBook(96, TYPE_BOOK, "Shadow Guild", new string[] { "\n\n\n\n\nI knew it was you all along.", "\n\n\n\n\nYou were the one that brought down our guild.", "\n\n\n\n\nThe Shadow does not forgive.", "\n\n\n\n\nYou are a pawn in the eyes of the guild.", "\n\n\n\n\nMurderous, treacherous, you delved to the lowest of the lows.", "\n\n\n\n\nDeath became you, and your wrought it well.", "\n\n\n\n\nThere is no reward for your deeds.", "\n\n\n\n\nThe Shadow only exists to take your heart.", "\n\n\n\n\nYou took my members, so I took your heart.", "\n\n\n\n\nYou are one with the shadow, may you live long with this burden." });
      // Page one splices in the key item's name from DBItemTQ and a dungeon name from DBPOITQ.
      // Both static references must already be assigned, or the concatenation throws before cr is
      // reached and slots 97 to 111 are never created.
      crBook(97, TYPE_BOOK, "Ice Guardian", new string[] { "I am sworn to protect the " + DBItemTQ.rQuestItem_IceMainKey.getName_NoQuotes_NoColor() + " at all costs.\n\n" + DBPOITQ.rDungeon_BohlgulMountain.mLanguage.getName() + " is to be sealed shut for the remainder of time.", "My oath is to banish all who stray into this deathly fortress...\n\n As such, I have pledged my life to the magicians of old...", "\n\n\n\n...My human body departed this realm...\n\n\nTheir ancient magics spun me a form of ultimate power...", "\n\n\nThe Key will be safe with me...\n\n\nIt is my duty..." });
      // The first page combines a DBPOITQ dungeon name and a DBCharacterTQ character name, so both
      // classes must be loaded before this line.
      crBook(98, TYPE_BOOK, "Erthil", new string[] { "\n\n\n\n\nBeyond lies the " + DBPOITQ.rDungeon_ShadowOfErthil.mLanguage.getName() + ", the final resting place of " + DBCharacterTQ.rErthil.getName_NoColor() + ".", "\n\n\n\n\nMay you rest in eternal peaceful slumber." });
      // Draws names from DBCharacterTQ, cLanguage and DBPOITQ across two pages. It shares the
      // title "Congratulations" with slot 111, so the two are told apart only by index.
      crBook(99, TYPE_BOOK, "Congratulations", new string[] { "After a long an perilous journey, you have destroyed the " + DBCharacterTQ.rSireOfDeath.getName_NoColor() + " and restored life to " + cLanguage.CONTINENT_NAME.getName() + ".\n\n\nA feat that has truly brightened the lives of all...", "\n\n\n\nA true hero was born of " + DBPOITQ.rSettlement_Ashwick.mLanguage.getName() + "... Survived the dangers and became an ultimate hero...", "\n\n\n\n\nThe world thanks you for your efforts...", "\n\n\n\nWell done...\n\nDawn Champion!" });


      // Slot 100 is created with a title only: cr receives an empty body and a null page array,
      // and the returned entry is kept in rQuestLogConstruct.
      rQuestLogConstruct = crBook(100, TYPE_BOOK, "Quest Log", null);

      // Slots 101 to 103 each insert the same boss name from DBCharacterTQ, so that reference must
      // be set before any of the three lines runs.
      crBook(101, TYPE_BOOK, "Snakes...?", new string[] { "\n\n\n\nThe snakes... There's too many...", "\n\n\n\n\nWhy does our commander worship them so...?", "\n\n\n\n\n" + DBCharacterTQ.rBoss_SerpentPit_Serpent_NhorDhag.getName_NoColor() + " has ordered more serpent statues... It seems like his mind is elsewhere..." });
      crBook(102, TYPE_BOOK, "The way of the Serpent", new string[] { "\n\n\n" + DBCharacterTQ.rBoss_SerpentPit_Serpent_NhorDhag.getName_NoColor() + " keeps talking about 'the way of the Serpent'... We are running low on food and supplies, yet all they can think about is snakes...", "\n\n\n\n\nNo-one is strong enough to challenge him, but it feels like our leader is slipping into some delusion...", "\n\n\n\n\nI fear for us all down here..." });
      crBook(103, TYPE_BOOK, "I am the Snake", new string[] { "\n\nMy name... is " + DBCharacterTQ.rBoss_SerpentPit_Serpent_NhorDhag.getName_NoColor() + "...\n\nI have drank all the venom I can extract...\n\nThe snakes are my ally...", "\n\n\n\n\nMy skin turns... Scales grow from my flesh...", "\n\n\n\n\nI am the Serpent..." });
      // A four-page literal book at slot 104; pages three and four mix a few leading breaks with
      // text, unlike the uniform five-break layout of slot 96.
      crBook(104, TYPE_BOOK, "My last breath", new string[] { "\n\n\nIt all went wrong...\n\nWe were supposed to summon a monster or two to help us fight our enemies...", "\n\n\n\n\nWe searched too far... We opened a portal to hell...", "\n\nThe demons just keep coming, there's so many now... I managed to hide in this corner of the cove...\n\nBut I'm not sure how much longer I can survive...", "\n\n\n\n\nThere's too many... I can hear them coming..." });
      // A two-page literal book at slot 105 with no outside references.
      crBook(105, TYPE_BOOK, "Magical Waters", new string[] { "\n\n\n\n\nStrange... How a certain fish thrives in these waters...", "\n\n\n\n\nA secret fishing spot? Underground? Seemingly this fish doesn't live anywhere aboveground...\n\nWhat a fishy surprise!" });

      // Both branches write slot 106 with the same title and two pages, so the slot is filled
      // exactly once whichever way cUtil.isMobile() answers; only the page text differs between
      // the two cases.
      if (cUtil.isMobile())
         crBook(106, TYPE_BOOK, "Tutorial #10", new string[] { "\n\nHead up the stairs to the right...", "\n\n\nYou can escape this sewer by pressing the interaction button near the stairs..." });
      else
         crBook(106, TYPE_BOOK, "Tutorial #10", new string[] { "\n\nYou can add a second player to your game...\n\nAlthough not necessary, this will help with combat and enjoyment...", "\n\n\nTo add another player, try pressing a button on a second controller..." });

      // The integer 9 is concatenated into the first page, so the string reads "selecting 9
      // cards"; changing that number here changes only the text, not any rule of the card game.
      // The returned entry is kept in rTutorial_Card.
      rTutorial_Card = crBook(107, TYPE_BOOK, "Fyued Tutorial", new string[] { "Let's play Fyued!\n\nStart by selecting " + 9 + " cards from your storage, and these will be used for your game!",  "When it is your turn, select one of your cards and then choose a centre slot to place it on.\n\nIf you place a card next to, or ontop of an opponent card, they will enter battle!", "During a card battle, the stat number in the corresponding direction is used.\n\nIf the newly-placed card has a greater than or equal to value as the opponent card, the newly-placed card will win!", "The goal of the game is to capture as many of the opponents cards as possible.\n\nYou can achieve this by placing cards next to, or on-top of other cards.", "Be careful, some cards have elemental advantages against others!\n\nFire is strong against Earth.\n\nEarth is strong against Ice.\n\nIce is strong against Fire.", "Dark is strong against Fire, Earth and Ice.\n\nLight is strong against Dark.\n\nIt helps to have a variety of elemental cards in your deck!", "You can see how many cards you have captured by looking at the colour of the card, and by referring to the score number on the left.\n\nYou or your opponent can capture multiple cards each turn, so be careful!", "It's best to just give it a try, and practise to see which tactics work for you!\n\nRemember to battle everyone and collect all the shiny cards!" });


      // Slots 108 to 110 are kept in the three rFreeDemo references because they share the title
      // "Free Demo" and could not be picked out by title.
      rFreeDemo_Welcome = crBook(108, TYPE_BOOK, "Free Demo", new string[] { "Welcome to the Free Demo of 9th Dawn III\n\nYou will be able to experience a small portion of the huge world that awaits you!", "Once you navigate your way outside this cave, you will be able to play the first village and 2 dungeon areas!", "You can use Google Play Games cloud save to transfer your progress to the full version if you wish." });
      rFreeDemo_SnakePit = crBook(109, TYPE_BOOK, "Free Demo", new string[] { "Oops! The secret area below is off-limits for the Free Demo version!\n\nThere are many places to explore in the full game!", "Make your way North to Luppi Ruins!" });
      rFreeDemo_End = crBook(110, TYPE_BOOK, "Free Demo", new string[] { "This is the end of the Free Demo!\n\nI hope you have had a good chance to get a feel for the enormous world ahead, check the world map!", "Thank you for trying the Free Demo, and please consider purchasing the full version of the game from the Google Play Store!", "You can use Google Play Games cloud save to transfer your progress to the full version if you wish." });



      // The last slot, 111, which is why the table is sized to 112; its title repeats that of slot
      // 99.
      crBook(111, TYPE_BOOK, "Congratulations", new string[] { "A master of challenge reads the sign...", "\n\n\n\nA true hero reached the darkest depths and overcame the hordes of enemies...", "\n\n\n\n\nYou have shifted the balance of this realm, and completed the true gauntlet.", "\n\n\n\nDawn Champion...\n\nThank you!" });

      // Runs only if every call above completed. It logs the inherited mTotal, so the count shown
      // is whatever the base class has tallied by this point.
      cUtil.log("Database dialogue Database TQ loaded! Total=" + mTotal);

   }


   /// <summary>
   /// Creates a book entry by forwarding to the inherited cr with TYPE_BOOK, 1 and an empty body,
   /// and returns cr's result unchanged. That return value is how loadDatabase fills the static
   /// references, and textArrayIn is passed through as given, null included, as slot 100 shows.
   /// </summary>
   public cLiteratureData crBook(int indexIn, int contextIn, string titleIn, string[] textArrayIn)
   {      
      return cr(indexIn, TYPE_BOOK, 1, titleIn, "", textArrayIn);
   }
}
