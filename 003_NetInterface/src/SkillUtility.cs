/*
 * Creates one skill bar slot from a prefab inside a grid and collects its Label, Icon, Background
 * and Effects children into a SkillUIControl.
 */
using UnityEngine;

public class SkillUtility
{
    /// <summary>
    /// 创建barskill
    /// </summary>
    public static SkillUIControl CreateSkillBarList(UIGrid uiGrid, int index)
    {
        string resourceStr = "Skill/Skill";
        GameObject obj = ResourcesEx.CreatePrefabToUIGrid(index, resourceStr, uiGrid);
        SkillUIControl control = new SkillUIControl();
        control.label = obj.transform.FindChild("Label").GetComponent<UILabel>();
        control.icon = obj.transform.FindChild("Icon").GetComponent<UISprite>();
        control.drag = obj.transform.FindChild("Icon").GetComponent<DragControl>();
        control.selectBackGroup = obj.transform.FindChild("Background").GetComponent<UISprite>();
        control.effects = obj.transform.FindChild("Effects").GetComponent<UISprite>();
        // The slot's drag control is tagged with its index and the ToBattleSkill type, but
        // dragging starts switched off and the effects sprite starts hidden.
        control.drag.id = index;
        control.drag.type = DragItemType.ToBattleSkill;
        control.drag.allow_drag = false;
        control.effects.gameObject.SetActive(false);
        return control;
    }
}
