/*
 * Floating tip strip with three fixed slots. Init builds one control per slot and subscribes to
 * the shared tip data. Open triggers a refresh through that subscription. The refresh hides every
 * slot, moves the window to the data's position and fills slots in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class SuspendedTipsUILogic : UILogic
{
    private List<SuspendedTipsUIControl> uiControlList = new List<SuspendedTipsUIControl>();
    public const int MaxCount = 3;
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        // Looks up the paths "UIGrid/specialText_0" to "UIGrid/specialText_2" and their "Value"
        // labels.
        for (int i = 0; i < MaxCount; i++)
        {
            SuspendedTipsUIControl control = new SuspendedTipsUIControl();
            control.icon = _win.GetComponent<UISprite>("UIGrid/specialText_"+i);
            control.name = _win.GetComponent<UILabel>("UIGrid/specialText_" + i + "/Value");
            uiControlList.Add(control);
        }

        GameData.globalData.windowData.specialTipData.AddDelegate(RefreshSuspendedTipsData);
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        GameData.globalData.windowData.specialTipData.Refresh();
    }
    public void RefreshSuspendedTipsData(GameData _data)
    {
        SuspendedTipsData tipsData = _data as SuspendedTipsData;
        // Hiding every icon first clears slots left over from an earlier, longer tip list.
        foreach (var _control in uiControlList)
        {
            _control.icon.gameObject.SetActive(false);
        }
        myWindow.uiGameObject.transform.position = tipsData.pos;
        // Tip i fills slot i. With two tips, slots 0 and 1 are filled and slot 2 stays hidden.
        for (int i = 0; i < tipsData.specialTipList.Count; i++)
        {
            uiControlList[i].name.text = tipsData.specialTipList[i].name;
            uiControlList[i].icon.spriteName = tipsData.specialTipList[i].icon;
            // An entry with an empty icon name keeps its slot hidden, even though its text is set.
            uiControlList[i].icon.gameObject.SetActive(tipsData.specialTipList[i].icon !=string.Empty?true:false );
        }
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        
    }


}
