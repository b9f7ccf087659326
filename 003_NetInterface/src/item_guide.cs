using System;
using UnityEngine;

[Serializable]
public class item_guide
{
    public int ID;                      //1          | 序号
    public string TrigerType;           //SHOW_WINDOW| 引导触发类型
    public int TrigerValue;             //1005       | 引导触发参数
    public int TalkID;                  //1          | 引导对应TalkID
    public string ArrowFormType;        //Target     | 箭头形态
    public float OffsetPosX;            //0          | 箭头表现位置的偏移位置
    public float OffsetPosY;            //0
    public string TargetWindow;         //           | 目标控件所在窗口
    public string TargetControl;        //QuestSub  | 目标控件名
    public string TargetControl_From;   //QuestSub  | 目标控件名 引导时的出发点控件名
    public string TargetControl_To;     //QuestSub  | 目标控件名 引导时的目的地控件名
    public string AnchorControl_1;      //{name=QuestSub;x=4;y=5} | 出发点和目的地之间的锚点控件名
    public string AnchorControl_2;      //{name=QuestSub;x=4;y=5} | 出发点和目的地之间的锚点控件名
    public string FormContent;          //点这里进入任务    | 引导形态的说明文字，仅在需要的时候显示
    public int Scene_AncherFormID;      //1001  | 如果是按场景里的object引导，那么这里是场景内部的ID
    public int NextID;                  //2          | 跳转引导ID
    public int StartID;                 //1001       | 创建角色时候的引导起始点
    public int EndID;                   //1002       | 创建角色时候的引导终点
    public int UnlockID;                //1          | 解锁领取
    public int ParentID;
}
