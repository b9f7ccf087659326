/*
 * Checks the current hero's gold, gem and powerPoint against a cost. The hero is fetched through
 * the global data path on every call, so the check always uses whatever CurHeroInfo is at that
 * moment. The IsEnough methods show a message and return false when the amount falls short.
 */
using UnityEngine;

/// <summary>
/// 判断英雄的金币、钻石、体力是否足够
/// </summary>
public class DataUtil
{
    //金币不足、钻石不足的系统信息
    private const int GoldNotEnoughMsg = 4;
    private const int GemNotEnoughMsg = 5;

    private static HeroInfo CurHeroInfo
    {
        get { return GameData.globalData.playerData.heroInfoData.CurHeroInfo; }
    }

    public static bool GoldAdequacy(float value)
    {
        return CurHeroInfo.gold >= value;
    }

    public static bool GemAdequacy(float value)
    {
        return CurHeroInfo.gem >= value;
    }

    /// <summary>
    /// 金币不够时提示(messageID为0时用默认提示)
    /// </summary>
    public static bool IsEnoughGold(float value, int messageID = 0)
    {
        if (GoldAdequacy(value))
        {
            return true;
        }
        // A messageID of 0 picks the default; for example, IsEnoughGold(100) with 80 gold shows
        // message 4.
        MessageUtility.ModifyMessage(messageID != 0 ? messageID : GoldNotEnoughMsg);
        return false;
    }

    /// <summary>
    /// 钻石不够时提示(messageID为0时用默认提示)
    /// </summary>
    public static bool IsEnoughGem(float value, int messageID = 0)
    {
        if (GemAdequacy(value))
        {
            return true;
        }
        MessageUtility.ModifyMessage(messageID != 0 ? messageID : GemNotEnoughMsg);
        return false;
    }

    /// <summary>
    /// 体力不够时提示messageID
    /// </summary>
    public static bool IsEnoughPowerPoint(int messageID, int value)
    {
        // Power point has no default message, so callers always pass one.
        if (CurHeroInfo.powerPoint >= value)
        {
            return true;
        }
        MessageUtility.ModifyMessage(messageID);
        return false;
    }
}
