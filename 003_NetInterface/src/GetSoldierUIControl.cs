/*
 * Shows a soldier's card in a window. FindUIControl caches the widgets by path. RefreshUIControl
 * uses those cached references, so it must run after FindUIControl. It reads the soldier's table
 * row, writes the name, starting level, stats, country background and tip, then renders the
 * soldier model into a texture.
 */
using System;
using UnityEngine;
public class GetSoldierUIControl:UIControl
{
	public UIImageButton confirm;
	public UITexture model;
    public ModelPreview modelPreview;
    public UILabel name;
    public UILabel level;
    public UISlider exp;
	public UILabel attack;
	public UILabel defence;
	public UILabel hp;
    public UISprite backGround;
    public UILabel tip;

    public void FindUIControl (Window _win)   
    {
		confirm = _win.GetComponent<UIImageButton>("UIImageButton_Confirm");
        name = _win.GetComponent<UILabel>("SoldierName/Label");
        level = _win.GetComponent<UILabel>("Level");
		exp = _win.GetComponent<UISlider>("Exp");
		attack = _win.GetComponent<UILabel>("UIGrid/Attack/Value");
		defence = _win.GetComponent<UILabel>("UIGrid/Defense/Value");
		hp = _win.GetComponent<UILabel>("UIGrid/Hp/Value");
        model = _win.GetComponent<UITexture>("Texture_Model");
        backGround = _win.GetComponent<UISprite>("UISprite_BackgroundWindow/SoldierTooltipBg");
        tip = _win.GetComponent<UILabel>("Label_text");
    }
	public void RefreshUIControl(int soldierID )
	{
		item_soldier soldierData = TableManager.GetSoldierConfig(soldierID);
		// An unknown id returns before any widget is touched, so the panel keeps whatever it
		// showed before.
		if(soldierData == null)
		{
			return ;
		}
		name.text = soldierData.Name;
		level.text = "Lv." + soldierData.InitLv;	
		exp.value = 0f;
		// The bar was just set to zero, so this condition is false and the Foreground fill is
		// always hidden here.
		exp.transform.FindChild("Foreground").gameObject.SetActive(exp.value != 0f);
		// Attack, defence and hp come back packed into x, y and z of one vector.
		Vector3 va = SoldiersUtility.GetSoldierAttack_Defence_Hp_Info(soldierID);
		attack.text = va.x.ToString();
		defence.text = va.y.ToString();
		hp.text = va.z.ToString();
        backGround.spriteName = UIUtil.Get_SoldierCountryIconName_3(Convert.ToInt32(soldierData.soldier_country));//士兵背景
        tip.text = TableManager.GetSoldierTipText(); 



        modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview("士兵_" + soldierData.Prefab);
        modelPreview.SetModelPreview(soldierData.Prefab, CharacterType.SOLIDER);
        // The preview's render texture is shown at a fixed 200 by 200 size.
        model.mainTexture = modelPreview.GetRenderTexture;
        model.width = 200;
        model.height = 200;

        

    }
}
