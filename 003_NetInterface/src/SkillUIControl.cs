/*
 * Binds and refreshes the skill window. CreateSkillWinodwUIControl must run first: it builds one
 * control per skill-tree table row (keyed by skill type ID in skillTreeDict), three skill-bar
 * slots in toBattleSkillList, and a default slot. The refresh methods then read the global player
 * data: RefreshSkillWinodwUIControl maps the equipped skill list onto the bar, RefreshSkillUnLock
 * enables tree entries by hero level, and RefreshHeroModel rebuilds the hero preview with its
 * equipment. SkillInfoUIControl shows the name, text and upgrade cost of one chosen skill type.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cost widgets of a lockable skill-bar slot. costGem keeps the numeric gem price, so the refresh
/// can compare it with the hero's gems without parsing the label.
/// </summary>
public class SkillUnlockUIControl : UIControl
{
	public UISprite costIcon;
	public UILabel costValue;
	public UILabel label;
	public int costGem;
}

/// <summary>
/// isInitState is true when RefreshSkillUnLock finds the tree entry open by hero level but not yet
/// learned, that is, at level 0.
/// </summary>
public class SkillUIControl : UIControl
{
	public int tableID;
	public UISprite icon;
	public UILabel label;
	public UISprite effects;
	public UISprite selectBackGroup;
	public SkillUnlockUIControl unlock;
	public bool isInitState;
}

public class SkillWinodwUIControl : UIControl
{
	public UIImageButton close;
	public UILabel heroSp;
	public UILabel skillInUseTitle;

	public HeroInfo_UIControl heroInfo = new HeroInfo_UIControl();

	public List<UILabel> skillUnLockLvList = new List<UILabel> ();

	/// <summary>
	/// Tree controls keyed by skill type ID; if the table repeats a TypeId, only the last control
	/// is kept.
	/// </summary>
	public Dictionary<int, SkillUIControl> skillTreeDict = new Dictionary<int, SkillUIControl> ();

	/// <summary>
	/// Bar slots in order; index i lines up with index i of the player's skill list.
	/// </summary>
	public List<SkillUIControl> toBattleSkillList = new List<SkillUIControl>();

	public SkillUIControl default_Skill = new SkillUIControl ();

	/// <summary>
	/// The SelectEffects object currently shown, which is hidden again when another skill is
	/// selected.
	/// </summary>
	public GameObject lastSkillObj;


	/// <summary>
	/// Static, so every window instance shares the table loaded by the latest
	/// CreateSkillWinodwUIControl call.
	/// </summary>
	public static Dictionary<int, item_skill_tree> skill_Tree = new Dictionary<int, item_skill_tree> ();

	public void CreateSkillWinodwUIControl (Window _win)
	{
		close = _win.GetComponent<UIImageButton> ("UIImageButton_Close");

		heroSp = _win.GetComponent<UILabel> ("Window/HeroSp/Value");
		skillInUseTitle = _win.GetComponent<UILabel> ("Window/SkillInUseTitle");

		heroInfo = new HeroInfo_UIControl ();

		heroInfo.model = _win.GetComponent<UITexture> ("Window/Hero_Model");

		skill_Tree = TableManager.GetSkillTreeDict ();

		// Keys are read as 1..Count, so the table must have contiguous IDs starting at 1. The
		// child objects under UiGrid_UnLockLv and Skill_Tree/UIGrid use the same numbers.
		for (int i = 1; i <= skill_Tree.Count; i++) {

			UILabel _skillUnLockLvLabel = _win.GetComponent<UILabel> ("Window/UiGrid_UnLockLv/" + i);

			int _unLockLv = TableManager.GetSkillUnLock (skill_Tree [i].TypeId + 1);

			_skillUnLockLvLabel.text = "Lv." + _unLockLv;

			skillUnLockLvList.Add (_skillUnLockLvLabel);


			item_skill_tree _item = skill_Tree [i];
			SkillUIControl _skillUIControl = new SkillUIControl ();
			_skillUIControl.parent = _win.GetGameObject ("Window/Skill_Tree/UIGrid/" + i);
			_skillUIControl.icon = _win.GetComponent<UISprite> ("Window/Skill_Tree/UIGrid/" + i + "/Icon");
			_skillUIControl.userInfo = _skillUIControl.icon.gameObject.GetComponent<UserInfo> ();
			// The unlock level goes both into the Lv label and into unLockID, which
			// RefreshSkillUnLock compares with the hero level.
			_skillUIControl.userInfo.unLockID = _unLockLv;
			_skillUIControl.drag = _win.GetComponent<DragControl> ("Window/Skill_Tree/UIGrid/" + i + "/Icon");
			_skillUIControl.label = _win.GetComponent<UILabel> ("Window/Skill_Tree/UIGrid/" + i + "/Label");
			_skillUIControl.selectBackGroup = _win.GetComponent<UISprite> ("Window/Skill_Tree/UIGrid/" + i + "/SelectEffects");
			_skillUIControl.effects = _win.GetComponent<UISprite> ("Window/Skill_Tree/UIGrid/" + i + "/Effects");
			_skillUIControl.effects.gameObject.SetActive (false);

			_skillUIControl.drag.userId = _item.TypeId;
			_skillUIControl.drag.type = DragItemType.StandBySkill;
			_skillUIControl.icon.spriteName = _item.IconName;

			skillTreeDict [_item.TypeId] = _skillUIControl;

			_skillUIControl.selectBackGroup.gameObject.SetActive (false);
		}

		string _path = "Window/SkillBar/UIGrid/";
		// Builds three bar slots. Slot 1 gets no unlock control, so its unlock field stays null.
		// Slots 2 and 3 take their need-level and gem cost from the skill-position table by slot
		// number, and start with the unlock panel hidden.
		for (int i = 1; i < 4; i++) {

			SkillUIControl _skillUIControl = new SkillUIControl ();

			_skillUIControl.parent = _win.GetGameObject (_path + i);
			_skillUIControl.label = CommonUtility.FindInChild<UILabel> (_skillUIControl.parent, "Label");
			_skillUIControl.icon = CommonUtility.FindInChild<UISprite> (_skillUIControl.parent, "Icon");
			_skillUIControl.drag = CommonUtility.FindInChild<DragControl> (_skillUIControl.parent, "Icon");
			_skillUIControl.selectBackGroup = CommonUtility.FindInChild<UISprite> (_skillUIControl.parent, "SelectEffects");
			_skillUIControl.effects = CommonUtility.FindInChild<UISprite> (_skillUIControl.parent, "Effects");

			if(i != 1)
			{
				_skillUIControl.unlock = new SkillUnlockUIControl ();
			
				_skillUIControl.unlock.parent = _win.GetGameObject (_path + i + "/Unlock");
				_skillUIControl.unlock.costIcon = CommonUtility.FindInChild<UISprite> (_skillUIControl.unlock.parent, "Icon");
				_skillUIControl.unlock.costValue = CommonUtility.FindInChild<UILabel> (_skillUIControl.unlock.parent, "Value");
				_skillUIControl.unlock.label = CommonUtility.FindInChild<UILabel> (_skillUIControl.unlock.parent, "Label");

				_skillUIControl.unlock.userInfo = CommonUtility.AddComponent<UserInfo> (_skillUIControl.unlock.parent);
				_skillUIControl.unlock.userInfo.userID = i;

				item_skillpos _itemSkillPos = TableManager.GetSkillPosConfigs (i);

				_skillUIControl.label.text = "Lv." + _itemSkillPos.NeedLevel + "\nUnlock";
				_skillUIControl.unlock.costValue.text = _itemSkillPos.CostGem.ToString ();
				_skillUIControl.unlock.costGem = _itemSkillPos.CostGem;

				_skillUIControl.unlock.SetSwitchState (false);
			}


			_skillUIControl.selectBackGroup.gameObject.SetActive (false);

			_skillUIControl.drag.posId = i;
			_skillUIControl.drag.allow_drag = true;
			_skillUIControl.drag.type = DragItemType.ToBattleSkill;

			_skillUIControl.effects.gameObject.SetActive (false);

			// Removing before adding keeps exactly one subscription, even if the same DragControl
			// is bound again.
			_skillUIControl.drag.DragDiscardEvent -= new DragControl.DragDelegate (SkillUILogic.DragDiscardEvent_EquipToItem);
			_skillUIControl.drag.DragDiscardEvent += new DragControl.DragDelegate (SkillUILogic.DragDiscardEvent_EquipToItem);

			toBattleSkillList.Add (_skillUIControl);
		}

		default_Skill = new SkillUIControl ();
		default_Skill.icon = _win.GetComponent<UISprite> ("Window/Default_Skill/Icon");
		default_Skill.label = _win.GetComponent<UILabel> ("Window/Default_Skill/Label");
		default_Skill.drag = _win.GetComponent<DragControl> ("Window/Default_Skill/Icon");
		default_Skill.effects = _win.GetComponent<UISprite> ("Window/Default_Skill/Effects");
		default_Skill.selectBackGroup = _win.GetComponent<UISprite> ("Window/Default_Skill/SelectEffects");
		default_Skill.effects.gameObject.SetActive (false);
		default_Skill.selectBackGroup.gameObject.SetActive (false);


		skillInUseTitle.text = MessageUtility.ModifyMessage (300, null);
	}


	/// <summary>
	/// Creates a preview and shows the current hero's class model in a 200 by 200 texture. It then
	/// strips all equipment and re-applies every equipped item, rebuilding
	/// modelPreviewEquipMentTableIDList to match what is shown.
	/// </summary>
	public void RefreshHeroModel ()
	{
		heroInfo.modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview ("技能英雄");


		int _modelID = BattleUtility.GetHeroModelID (GameData.globalData.playerData.heroInfoData.CurHeroInfo.classID, 0);

		heroInfo.modelPreview.SetModelPreview (_modelID, CharacterType.HERO);

		heroInfo.model.mainTexture = heroInfo.modelPreview.GetRenderTexture;

		heroInfo.model.width = 200;
		heroInfo.model.height = 200;

		EquipmentData uiEquipmentData = GameData.globalData.playerData.equipmentData;
		InventoryData uiInventoryData = GameData.globalData.playerData.inventoryData;

		uiEquipmentData.modelPreviewEquipMentTableIDList.Clear ();

		if (heroInfo.modelPreview != null) {
			heroInfo.modelPreview.UnEqueimentItemToModel ();
		}

		int _index = 0;
		
		// Each equipped sid is matched by scanning every inventory entry, so the cost grows with
		// equipment count times inventory size. An sid with no match adds nothing.
		foreach (int _equipSID in uiEquipmentData.equipmentList) {
			foreach (InventoryInfo _inventoryInfo in uiInventoryData.inventoryDictionary.Values) {
				if (_inventoryInfo.sid == _equipSID) {
					InventoryInfo _inventoryInfo_Equip = _inventoryInfo;
					_inventoryInfo_Equip.dragItemType = DragItemType.Equip;
					
					if (heroInfo.modelPreview != null) {
						uiEquipmentData.modelPreviewEquipMentTableIDList.Add (_inventoryInfo_Equip.tableID);
						
						heroInfo.modelPreview.EqueimentItemToModel (_inventoryInfo_Equip.tableID);
					}
					// Equipping this one table ID also repositions the guide arrow.
					if (_inventoryInfo.tableID == 10229) {
						GuideArrowUILogic.SetArrowPos ();
					}
				}
			}
			_index++;
		}
	}


	/// <summary>
	/// Highlights the SelectEffects sibling of the clicked object and hides the one highlighted
	/// before, so at most one is shown. The clicked object's parent must have a child named
	/// SelectEffects.
	/// </summary>
	public void SelectSkillUIControl (GameObject _curObj)
	{

		GameObject _curSelect = _curObj.transform.parent.FindChild ("SelectEffects").gameObject;

		if (lastSkillObj != null) {
			lastSkillObj.gameObject.SetActive (false);
		}
		_curSelect.gameObject.SetActive (true);

		lastSkillObj = _curSelect;
	}


	/// <summary>
	/// Skill list values mean: -1 a locked slot, 0 an open empty slot, above 0 an equipped skill
	/// type ID. The list indexes into the three bar slots, so it must not be longer than three.
	/// </summary>
	public void RefreshSkillWinodwUIControl ()
	{
		HeroInfoData _heroInfoData = GameData.globalData.playerData.heroInfoData;

		heroSp.text = UIUtil.CountToString (_heroInfoData.CurHeroInfo.skillPoint);


		SkillData _skillData = GameData.globalData.playerData.skillData;
		for (int i = 0; i < _skillData.skillList.Count; i++) {
			SkillUIControl _skillUIControl = toBattleSkillList [i];

			if (_skillUIControl.unlock != null) {
				_skillUIControl.unlock.SetSwitchState (_skillData.skillList [i] == -1);
			}

			_skillUIControl.label.gameObject.SetActive (_skillData.skillList [i] == -1);

			_skillUIControl.icon.gameObject.SetActive (_skillData.skillList [i] >= 0);

			// For a locked slot with a config row, the states set just above are overridden. The
			// unlock panel shows once the hero reaches NeedLevel, otherwise the level label shows:
			// NeedLevel 10 with hero Lv 12 shows the panel, Lv 8 shows the label. The cost becomes
			// colored text when gems fall short, for example cost 50 with 30 gems.
			if (_skillData.skillList [i] == -1) {
				item_skillpos _item_SkillPos = TableManager.GetSkillPosConfigs (i + 1);
				if (_item_SkillPos != null) {

					_skillUIControl.drag.allow_drag = false;
					_skillUIControl.drag.userId = -1;
					_skillUIControl.unlock.SetSwitchState (_heroInfoData.CurHeroInfo.Lv >= _item_SkillPos.NeedLevel);
					_skillUIControl.label.gameObject.SetActive (_heroInfoData.CurHeroInfo.Lv < _item_SkillPos.NeedLevel);

					_skillUIControl.unlock.costValue.text = _skillUIControl.unlock.costGem.ToString ();

					if (_skillUIControl.unlock.costGem > _heroInfoData.CurHeroInfo.gem) {
						_skillUIControl.unlock.costValue.text = UIUtil.ChangeTheColorText (_skillUIControl.unlock.costGem);
					}
				}


			} else if (_skillData.skillList [i] == 0) {
				// An open empty slot shows the placeholder icon and cannot be dragged.
				_skillUIControl.icon.spriteName = "skill_00";
				_skillUIControl.drag.type = DragItemType.ToBattleSkill;
				_skillUIControl.drag.allow_drag = false;
				_skillUIControl.drag.userId = -1;


			} else if (_skillData.skillList [i] > 0) {
				int _typeID = _skillData.skillList [i];
				// A type ID missing from the learned skills leaves the slot's icon and drag
				// settings as they were.
				if (_skillData.active_SkillDict.ContainsKey (_typeID)) {
					SkillInfo _skillInfo = _skillData.active_SkillDict [_typeID];

					item_skill item_skill = TableManager.GetSkill (_skillInfo.tableID);

					_skillUIControl.icon.spriteName = item_skill.IconName;
					_skillUIControl.drag.type = DragItemType.ToBattleSkill;
					_skillUIControl.drag.allow_drag = true;
					_skillUIControl.drag.userId = item_skill.TypeId;
					_skillUIControl.drag.lv = _skillInfo.lv;
					_skillUIControl.tableID = _skillInfo.tableID;

				}


			}
			// Every bar slot can be discarded, and the handler is re-subscribed so repeated
			// refreshes do not stack duplicates.
			_skillUIControl.drag.allow_discard = true;
			_skillUIControl.drag.DragDiscardEvent -= new DragControl.DragDelegate (SkillUILogic.DragDiscardEvent_EquipToItem);
			_skillUIControl.drag.DragDiscardEvent += new DragControl.DragDelegate (SkillUILogic.DragDiscardEvent_EquipToItem);
		}

	}

	/// <summary>
	/// For each tree entry, the control is enabled when hero level reaches its unLockID. For an
	/// open entry, learned skill data replaces the level-0 default and the entry becomes draggable
	/// to the bar. The label shows the level, which is 0 when not learned.
	/// </summary>
	public void RefreshSkillUnLock ()
	{
		HeroInfoData _heroinfoData = GameData.globalData.playerData.heroInfoData;
		foreach (int _skillID in skillTreeDict.Keys) {

			SkillUIControl _skillUIControl = skillTreeDict [_skillID];

			_skillUIControl.SetSwitchState (_heroinfoData.CurHeroInfo.Lv >= _skillUIControl.userInfo.unLockID);
			SkillInfo _skillInfo = new SkillInfo ();
			_skillInfo.typeID = _skillID;
			_skillInfo.lv = 0;
			if (_skillUIControl.IsOpening () && GameData.globalData.playerData.skillData.active_SkillDict.ContainsKey (_skillID)) {
				_skillInfo = GameData.globalData.playerData.skillData.active_SkillDict [_skillID];
				_skillUIControl.drag.type = DragItemType.ToBattleSkill;
			}

			// For example, with unlock level 5, hero Lv 7 and the skill not learned, lv is 0, so
			// isInitState is true; once the skill is learned it becomes false.
			_skillUIControl.isInitState = _skillInfo.lv == 0 && _heroinfoData.CurHeroInfo.Lv >= _skillUIControl.userInfo.unLockID;

			_skillUIControl.label.text = "Lv." + _skillInfo.lv;

			_skillUIControl.drag.lv = _skillInfo.lv;

			_skillUIControl.tableID = _skillInfo.tableID;

		}
	}

}

/// <summary>
/// Detail panel for one skill type; CreateSkillInfoUIControl must run before
/// RefreshSkillInfoUIControl.
/// </summary>
public class SkillInfoUIControl : UIControl
{
	public UILabel name;
	public UILabel needSp;
	public UILabel needGold;
	public UILabel message;
	public UIImageButton upgrade;
	public UILabel needCost;

	public void CreateSkillInfoUIControl (Window _win)
	{
		parent = _win.GetGameObject ("SkillIntroduceWindow");

		upgrade = _win.GetComponent<UIImageButton> ("SkillIntroduceWindow/Upgrade");

		name = _win.GetComponent<UILabel> ("SkillIntroduceWindow/Name");
		needSp = _win.GetComponent<UILabel> ("SkillIntroduceWindow/NeedCost/Sp/Value");
		needGold = _win.GetComponent<UILabel> ("SkillIntroduceWindow/NeedCost/Gold/Value");
		needCost = _win.GetComponent<UILabel>("SkillIntroduceWindow/NeedCost");
		message = _win.GetComponent<UILabel> ("SkillIntroduceWindow/Message");
	}

	/// <summary>
	/// Type ID 0 hides the panel and returns. Otherwise, the name and description come from the row
	/// for the skill's tableID, with | turned into line breaks.
	/// </summary>
	public void RefreshSkillInfoUIControl (int _skillTypeID)
	{

		parent.SetActive (_skillTypeID != 0);

		if (_skillTypeID == 0) {

			return;
		}
		SkillInfo _skillInfo = null;
		if (GameData.globalData.playerData.skillData.active_SkillDict.ContainsKey (_skillTypeID)) {

			_skillInfo = GameData.globalData.playerData.skillData.active_SkillDict [_skillTypeID];

		} else {

			_skillInfo = new SkillInfo ();
			_skillInfo.lv = 0;
			_skillInfo.typeID = _skillTypeID + 1;
		}

		item_skill _itemSkill = TableManager.GetSkill (_skillInfo.tableID);

		// When no row is found, the panel stays visible with the previous skill's content.
		if (_itemSkill != null) {

			name.text = _itemSkill.Name;
			message.text = MessageUtility.KeyWordsToReplace (_itemSkill.Comment, "|", "\n");
			

			// A learned skill shows the cost of the next row, tableID + 1; for example, a skill at
			// row 1003 shows the cost of row 1004. An unlearned skill shows the cost of its
			// current row. When no next row exists, the cost labels are hidden and the upgrade
			// button keeps the values stored for the last skill shown.
			if (_skillInfo.lv != 0) {
				_itemSkill = TableManager.GetSkill (_skillInfo.tableID + 1);
			}

			needGold.gameObject.SetActive (_itemSkill != null);
			needSp.gameObject.SetActive (_itemSkill != null);

			if (_itemSkill != null) {
				needGold.text = UIUtil.CountToString (_itemSkill.UpdateCost);

				// Costs the hero cannot cover are shown as colored text.
				if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.gold < _itemSkill.UpdateCost) {
					needGold.text = UIUtil.ChangeTheColorText (_itemSkill.UpdateCost);
				}

				needSp.text = UIUtil.CountToString (_itemSkill.UpdateCost_sc);

				if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.skillPoint < _itemSkill.UpdateCost_sc) {
					needSp.text = UIUtil.ChangeTheColorText (_itemSkill.UpdateCost_sc);
				}

			}
			if (_itemSkill != null) {
				upgrade.GetComponent<UserInfo> ().userID = _skillTypeID;
				upgrade.GetComponent<UserInfo> ().costGoldValue = _itemSkill.UpdateCost;
				upgrade.GetComponent<UserInfo> ().costSkillPosValue = _itemSkill.UpdateCost_sc;
			}

			// The upgrade button and cost block are shown only while the level is below
			// SKILL_MAXLEVEL.
			upgrade.gameObject.SetActive (_skillInfo.lv < SkillData.SKILL_MAXLEVEL);
			needCost.gameObject.SetActive (_skillInfo.lv < SkillData.SKILL_MAXLEVEL);
		}


	}

}
