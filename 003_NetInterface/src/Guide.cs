/*
 * Holds the settings of one guide step as public fields with no behavior of its own.
 * GuideFormManager reads only arrowFormType, to pick which arrow window to open. All other fields
 * are plain values set and read by other code.
 */
using UnityEngine;
using System.ComponentModel;

public class Guide
{

    public int id;
    public TrigerType trigerType;
    public int trigerValue;
    public ArrowFormType arrowFormType;
    public int talkID;
    public float offsetPosX;
    public float offsetPosY;

    [Description("引导操作页面")]
    public string TargetWindow;
    public string TargetControl;
    public string TargetControl_From;
    public string TargetControl_To;
    public string anchorControl_1;
    public string anchorControl_2;

    [Description("选择锚定层")]
    public int scene_AncherFormID;


    public string formContent;

    public int nextGuideId;
    public int startID;
    public int endID;
    public int unlockID;
    public int parentID;
}
