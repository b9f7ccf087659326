/// <summary>
/// Gathers game-wide limits and tuning numbers as compile-time constants, grouped by feature:
/// player name length bounds and a regex character class of punctuation symbols, hero and soldier
/// level caps, equipment and pack sizes (Max_Rows times Max_Columns gives 3 × 4 = 12, the same as
/// Pack_Max_Count), skill slots, chat limits, alchemy, mining costs, quests, arena, fight, soldier,
/// training, tutorial and guild values. Because they are const, each value is copied into
/// referencing code at compile time, so changing one needs a rebuild of every assembly that uses
/// it.
/// </summary>
public class ConstProperty
{
    //Player
    public const int MinNameLength = 2;
    public const int MaxNameLength = 32;
    public const string InvalidRegex = "[~`!@#$%\\^&\\*()\\-+_=<>?\\\\\\.:'\"{}\\[\\]]";

    public const int Hero_Max_Level = 50;
    public const int Soldier_Max_Level = 60;
    public const int Hero_Max_Power = 200;

    public const int Equip_Max_Capacity = 7;
    public const int Pack_Max_Capacity = 999;
    public const int Max_Rows = 3;
    public const int Max_Columns = 4;
    public const int Pack_Max_Count = 12;

    public const int Skill_Max_Capacity = 3;
    public const int Skill_Hero_Default_Type = 11000;

    public const int Chat_Max_Length = 140;
    public const int Cache_Max_ChatMsg = 100;
    public const int Send_Max_ChatMsg = 3;

    //炼金
    public const int Alchemy_Type_2 = 5;
    public const int Alchemy_Type_3 = 20;
    public const int Alchemy_Type_4 = 90;
    public const int Alchemy_Max_LvMul = 4;
		
	//挖宝
	public const int Mining_Layer_Cnt = 3;
	public const int Mining_Pos_Cnt = 16;
	public const int Mining_RandPos_Cnt = 36;

	//12000金币挖宝的成本
	public const int Mining_Cost_Gold = 12000;
	//50钻石挖宝的成本
	public const int Mining_Cost_Gems = 50;
	
	//任务
	public const int Quest_Main_First = 1;
    public const int DailyQuest_Accept_Time = 5;

    //竞技场
    public const int Arena_Sort_Cnt = 5000;
    public const int Arena_Refresh_Base = 50;
    public const int Arena_Refresh_Add = 10;
    public const int Arena_Selected_Cnt = 6;
    public const int Arena_Beatback_Cnt = 4;
    public const int Arena_Default_NPCID = 9999;
    public const int Arena_Default_Gold = 5000;
    public const int Arena_Max_Integral = 4000;
    public const int Arena_WinPlayer_Base= 2000;
    public const int Arena_WinPlayer_LvDiff = 500;
    public const int Arena_Number = 3;

    //战斗
    public const int Fight_Scene_Pos_Begin = 0;
    public const int Fight_Scene_Pos_End = 960;
    public const int Fight_Soldier_PosX_Offset = 10;
    public const int Fight_Max_Time = 120000;
    public const int Fight_Flip_Times = 100;
    public const int Fight_RecoverHpInterval = 2000;
    public const int Fight_Beatback_Dist = 400;
    public const int Fight_SkillStunTime = 2000;

    //Soldier
    public const int Soldiers_MaxValue = 16;
    public const int SoldiersToBallte_MaxValue = 10;
    public const int Soldiers_TransferValue_1 = 15;
    public const int Soldiers_TransferValue_2 = 35;
    public const int Soldiers_ChgJob_CostGem = 200;

    //训练
    public const int Training_CurrencyCount = 5;

    //教学
    public const int First_Level_ID = 1001;

    //ARCH
    public const int Guild_DescriptionMaxLength = 300;
    public const int Guild_Lv_Limit = 12;
    public const int Guild_Create_Cost = 50000;

    public const int Guild_BoardCache = 30;
}
