//Main quest stages used by the main-quest dialogues: the child node sub IDs of DBQuestTQ.rMainQuest
public class MainQuestController
{
	public const int STREAM_0_LAST_QUEST_HINT = 0;
	public const int STREAM_1_INVESTIGATE_GHOSTS = 1;
	public const int STREAM_1_GET_TO_RHUNDEN = 2;
	public const int STREAM_1_GET_TO_LORWYCK_CASTLE = 3;
	public const int STREAM_2_GET_TO_COULSTELL = 4;
	public const int STREAM_2_GET_TO_HALSTORM_CASTLE = 5;
	public const int STREAM_2_GET_TO_BOHGHUL_MOUNTAIN = 6;
	public const int STREAM_2_GET_TO_WARP_PORT = 7;
	public const int STREAM_2_KILLED_ERTHIL = 8;
	public const int STREAM_3_FIND_SIRE_OF_DEATH = 9;
	public const int STREAM_3_COMPLETE = 10;
}
