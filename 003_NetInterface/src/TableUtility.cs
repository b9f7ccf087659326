/*
 * Thin static pass-throughs that forward an integer id to the matching TableManager config lookup
 * and return that row unchanged, so callers need not use TableManager directly.
 */
using UnityEngine;

public class TableUtility
{
    public static item_item GetItem(int id)
    {
        return TableManager.GetItemConfig(id);
    }

    public static item_skill_model GetSkill(int id)
    {
        return TableManager.GetSkillModel(id);
    }

    public static item_soldier GetSolider(int id)
    {
        return TableManager.GetSoldierConfig(id);
    }

    public static item_soldier_model GetSoliderModel(int id)
    {
        return TableManager.GetSoldierModelConfig(id);
    }

    public static item_effect_model GetEffect(int id)
    {
        return TableManager.GetEffectModel(id);
    }

    public static item_hero GetHero(int id)
    {
        return TableManager.GetHeroDicConfig(id);
    }
}
