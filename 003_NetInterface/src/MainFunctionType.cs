/*
 * Global alias so every file in the compilation can use proto.MainFunctionType unqualified;
 * members count up from Skill = 0.
 */
global using MainFunctionType = proto.MainFunctionType;

namespace proto
{
    public enum MainFunctionType
    {
        Skill = 0,
        Alchemy,
        Training,
        Solider,
        Backpack,
        Treasure,
        Task,
        PVP,
        Exchange,
        Gift,
        Shop,
        Guild,
        Setting,
    }
}
