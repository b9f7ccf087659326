/*
 * Drives the skill window's server traffic and drag-and-drop on top of the display code in
 * SkillUIWindow. On init it wires refresh delegates for skill data and hero data, three drag
 * routes and five module-5 reply handlers. It then loads the skill table and asks the server for
 * the learned skill list and the equipped list. Each reply handler rewrites
 * GameData.globalData.playerData.skillData and calls Refresh, which reruns OnRefreshSkillData in
 * the base class. Equip, unequip and upgrade only send requests; local skill state changes only
 * when a reply handler runs.
 */
using System.Collections.Generic;
using UnityEngine;
using client2game;
using client2game.s2c;
using client2game.c2s;
using p0501_askSkillList = client2game.c2s.p0501_askSkillList;
using p0502_skillList = client2game.s2c.p0502_skillList;
using p0503_askSkillEquip = client2game.c2s.p0503_askSkillEquip;
using p0506_skillEquip = client2game.s2c.p0506_skillEquip;
using p0508_skillRefresh = client2game.s2c.p0508_skillRefresh;
using p0509_skillAdd = client2game.s2c.p0509_skillAdd;
using p050A_skillDel = client2game.s2c.p050A_skillDel;

public class SkillUILogic : SkillUIWindow
{
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        // These delegates fire whenever the shared skill or hero data calls Refresh, including the
        // Refresh calls made by the reply handlers below.
        this.skillData.AddDelegate(new GameData.RefreshDelegate(this.OnRefreshSkillData));
        this.heroInfoData.AddDelegate(new GameData.RefreshDelegate(this.OnRefreshHeroInfoData));
        // Standby-to-slot and slot-to-slot drops both equip the dragged skill into the target
        // slot; a slot-to-standby drop unequips it.
        Singleton<DragManager>.Instance.RegisterUnidirectionalHandler(DragItemType.StandBySkill, DragItemType.ToBattleSkill, new DragControl.DragDropDelegate(this.DragItemToSkillTheSwap));

        Singleton<DragManager>.Instance.RegisterUnidirectionalHandler(DragItemType.ToBattleSkill, DragItemType.ToBattleSkill, new DragControl.DragDropDelegate(this.DragItemToSkillTheSwap));

        Singleton<DragManager>.Instance.RegisterUnidirectionalHandler(DragItemType.ToBattleSkill, DragItemType.StandBySkill, new DragControl.DragDropDelegate(UninstallSkills));

        // Each reply id is paired with the packet type its handler decodes, for example (5, 2)
        // with p0502_skillList and (5, 10) with p050A_skillDel.
        NetworkProtocol.RegisterHandler(5, 2, new MessageDispatchManager.MessageHandler(this.OnReceiveAllSkillList));
        NetworkProtocol.RegisterHandler(5, 6, new MessageDispatchManager.MessageHandler(this.OnReceiveSkillEquipList));
        NetworkProtocol.RegisterHandler(5, 8, new MessageDispatchManager.MessageHandler(this.OnReceiveSkillRefresh));
        NetworkProtocol.RegisterHandler(5, 9, new MessageDispatchManager.MessageHandler(this.OnReceiveAddSkill));
        NetworkProtocol.RegisterHandler(5, 10, new MessageDispatchManager.MessageHandler(this.OnReceiveDelSkill));
        // The skill table is loaded in the same call, before the two list requests are sent.
        TableManager.LoadSkillsTableConfigs();
        this.OnRequestAllSkillList();
        this.OnRequestSkillEqiupList();
    }
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        skillData.Refresh();
    }
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }
    protected void DragItemToSkillTheSwap(DragControl src, DragControl dst)
    {
        // Only a skill whose level is above zero can be equipped; otherwise message 304 is shown
        // and no request is sent.
        if (src.lv > 0)
        {
            // The slot comes from the drop target and the skill from the dragged item's userId,
            // which RefreshTheActiveSkillsData sets to the skill's typeID for tree entries.
            this.EquipSkills(dst.posId, src.userId);
        }
        else
        {
            MessageUtility.ModifyMessage(304, null);
        }
    }
    protected void EquipSkills(int posid, int userId)
    {
        // This only sends the request and plays a sound; the equipped list in skillData is
        // rewritten solely by OnReceiveSkillEquipList.
        NetInterface.client2game.p0504_skillEmPos.Request(posid, userId);
        Singleton<SoundManager>.Instance.PlaySound(15001);
    }
    public static void UninstallSkills(DragControl src, DragControl dst)
    {
        // Only the source slot is sent and the drop target is ignored, so any drop onto a standby
        // item clears that slot.
        NetInterface.client2game.p0505_skillUnEmPos.Request(src.posId);
        Singleton<SoundManager>.Instance.PlaySound(15002);
    }
    /// <summary>
	/// 卸载技能的拖拽事件函数
	/// 符合卸载条件的技能拖拽到外面时调用
	/// </summary>
    public static void DragDiscardEvent_EquipToItem(DragControl src)
    {
        // Same request and sound as UninstallSkills, for drops that land on no target.
        NetInterface.client2game.p0505_skillUnEmPos.Request(src.posId);
        Singleton<SoundManager>.Instance.PlaySound(15002);
    }

    protected void OnRequestAllSkillList()
    {
        p0501_askSkillList.data data = new p0501_askSkillList.data();
        // The request carries an empty data object; the answer is handled by OnReceiveAllSkillList
        // through the (5, 2) handler.
        NetworkProtocol.SendPacket<client2game.c2s.p0501_askSkillList.data>(5, 1, data);
    }
    protected void OnRequestSkillEqiupList()
    {
        p0503_askSkillEquip.data data = new p0503_askSkillEquip.data();
        NetworkProtocol.SendPacket<client2game.c2s.p0503_askSkillEquip.data>(5, 3, data);
    }
    protected void OnReceiveAllSkillList(NetworkPacket _packet)
    {
        p0502_skillList.data packetData = _packet.GetPacketData<client2game.s2c.p0502_skillList.data>();
        SkillData playerSkillDataInfo = GameData.globalData.playerData.skillData;
        // The dict is cleared first, so the packet fully replaces the learned set: skills missing
        // from it are dropped, and a typeID repeated in the packet keeps its last entry.
        playerSkillDataInfo.active_SkillDict.Clear();
        for (int i = 0; i < packetData.skillList.Count; i++)
        {
            SkillInfo skillinfo = new SkillInfo();
            skillinfo.typeID = packetData.skillList[i].typeID;
            skillinfo.lv = packetData.skillList[i].lv;
            playerSkillDataInfo.active_SkillDict[skillinfo.typeID] = skillinfo;
        }
        // The talent skill is bound here only while it is still null and entry 11000 exists. The
        // fresh SkillInfo is at once replaced by the dict entry, so talentSkill and the dict share
        // one object until that entry is replaced.
        if (playerSkillDataInfo.talentSkill == null && playerSkillDataInfo.active_SkillDict.ContainsKey(11000))
        {
            playerSkillDataInfo.talentSkill = new SkillInfo();
            playerSkillDataInfo.talentSkill = playerSkillDataInfo.active_SkillDict[11000];
            // talentSkillID holds whatever OnReceiveSkillEquipList last stored, if that reply came
            // first.
            curSkillTypeId = playerSkillDataInfo.talentSkillID;
        }
        playerSkillDataInfo.Refresh();
    }
    protected void OnReceiveSkillEquipList(NetworkPacket _packet)
    {
        p0506_skillEquip.data packetData = _packet.GetPacketData<client2game.s2c.p0506_skillEquip.data>();
        SkillData playerSkillDataInfo = GameData.globalData.playerData.skillData;
        // The equipped list is rebuilt in packet order, replacing the previous one.
        playerSkillDataInfo.skillList.Clear();
        for (int i = 0; i < packetData.typeID.Count; i++)
        {
            playerSkillDataInfo.skillList.Add(packetData.typeID[i]);
        }
        playerSkillDataInfo.talentSkillID = packetData.fixTypeID;
        // If the learned list has not arrived yet, the lookup fails and talentSkill stays as it
        // was; OnReceiveAllSkillList binds it later only through its own check for entry 11000.
        if (playerSkillDataInfo.active_SkillDict.ContainsKey(packetData.fixTypeID))
        {
            playerSkillDataInfo.talentSkill = new SkillInfo();
            playerSkillDataInfo.talentSkill = playerSkillDataInfo.active_SkillDict[playerSkillDataInfo.talentSkillID];
        }
        playerSkillDataInfo.Refresh();
    }
    //收到技能升级信息
    protected void OnReceiveSkillRefresh(NetworkPacket _packet)
    {
        p0508_skillRefresh.data packetData = _packet.GetPacketData<client2game.s2c.p0508_skillRefresh.data>();
        SkillData playerSkillDataInfo = GameData.globalData.playerData.skillData;

        SkillInfo _skillinfo = new SkillInfo();
        _skillinfo.typeID = packetData.skillInfo.typeID;
        // The old level comes from the current dict entry; for an unknown typeID it stays at
        // whatever a new SkillInfo holds.
        if (playerSkillDataInfo.active_SkillDict.ContainsKey(_skillinfo.typeID))
            _skillinfo.lv = playerSkillDataInfo.active_SkillDict[_skillinfo.typeID].lv;
        // The effect and sound play only on a level increase, e.g. stored lv 2 and packet lv 3; an
        // equal level is stored without them.
        if (_skillinfo.lv < packetData.skillInfo.lv)
        {
            // The dict entry is replaced by a new object below, so the talent skill's level is
            // written directly here. The talent skill animates on the default slot; any other
            // skill animates on its tree entry, which must exist in skillTreeDict or the indexer
            // throws.
            if (playerSkillDataInfo.talentSkill != null && playerSkillDataInfo.talentSkill.typeID == _skillinfo.typeID)
            {
                playerSkillDataInfo.talentSkill.lv = packetData.skillInfo.lv;
                SkillUIControl _default_SkillUIControl = skillWindowUIControl.default_Skill;
                _default_SkillUIControl.effects.gameObject.SetActive(true);
                UISpriteAnimation _effect_UISpriteAnimation = _default_SkillUIControl.effects.GetComponent<UISpriteAnimation>();
                _effect_UISpriteAnimation.Reset();
                Singleton<SoundManager>.Instance.PlaySound("Data/Sound/UI/SkillsUpgrad");
            }
            else
            {
                SkillUIControl _skillUIControl = skillWindowUIControl.skillTreeDict[packetData.skillInfo.typeID];
                _skillUIControl.effects.gameObject.SetActive(true);
                UISpriteAnimation _effect_UISpriteAnimation = _skillUIControl.effects.GetComponent<UISpriteAnimation>();
                _effect_UISpriteAnimation.Reset();
                Singleton<SoundManager>.Instance.PlaySound("Data/Sound/UI/SkillsUpgrad");
            }
        }
        _skillinfo.lv = packetData.skillInfo.lv;
        // A new object replaces the dict entry, so any reference to the old entry, such as
        // talentSkill, no longer sees changes made through the dict afterwards.
        playerSkillDataInfo.active_SkillDict[_skillinfo.typeID] = _skillinfo;
        playerSkillDataInfo.Refresh();
    }
    //技能获得信息
    protected void OnReceiveAddSkill(NetworkPacket _packet)
    {
        p0509_skillAdd.data packetData = _packet.GetPacketData<client2game.s2c.p0509_skillAdd.data>();
        SkillData playerSkillDataInfo = GameData.globalData.playerData.skillData;

        SkillInfo _skillinfo = new SkillInfo();
        _skillinfo.typeID = packetData.skillInfo.typeID;
        // The comparison is against a freshly created SkillInfo, not a stored level, so whether
        // the effect plays depends on that object's default level and the packet level.
        if (_skillinfo.lv < packetData.skillInfo.lv)
        {
            if (playerSkillDataInfo.talentSkill != null && playerSkillDataInfo.talentSkill.typeID == _skillinfo.typeID)
            {
                playerSkillDataInfo.talentSkill.lv = packetData.skillInfo.lv;
                SkillUIControl _default_SkillUIControl = skillWindowUIControl.default_Skill;
                _default_SkillUIControl.effects.gameObject.SetActive(true);
                UISpriteAnimation _effect_UISpriteAnimation = _default_SkillUIControl.effects.GetComponent<UISpriteAnimation>();
                _effect_UISpriteAnimation.Reset();
                Singleton<SoundManager>.Instance.PlaySound("Data/Sound/UI/SkillsUpgrad");
            }
            else
            {
                SkillUIControl _skillUIControl = skillWindowUIControl.skillTreeDict[packetData.skillInfo.typeID];
                _skillUIControl.effects.gameObject.SetActive(true);
                UISpriteAnimation _effect_UISpriteAnimation = _skillUIControl.effects.GetComponent<UISpriteAnimation>();
                _effect_UISpriteAnimation.Reset();
                Singleton<SoundManager>.Instance.PlaySound("Data/Sound/UI/SkillsUpgrad");
            }
        }

        _skillinfo.lv = packetData.skillInfo.lv;
        playerSkillDataInfo.active_SkillDict[_skillinfo.typeID] = _skillinfo;
        playerSkillDataInfo.Refresh();
        // When the added skill has level 1, the costs stored by OnUpgradeSkillClick are deducted
        // locally and hero data refreshes, e.g. 12 skill points and 300 gold minus costs of 5 and
        // 100 leave 7 and 200.
        if (_skillinfo.lv == 1)
        {
            int _skillNeedSp = GameData.globalData.sceneData.curSkillNeedSp;
            int _skillNeedGold = GameData.globalData.sceneData.curSkillNeedGold;
            HeroInfoData _heroInfoData = GameData.globalData.playerData.heroInfoData;
            _heroInfoData.CurHeroInfo.skillPoint -= _skillNeedSp;
            _heroInfoData.CurHeroInfo.gold -= _skillNeedGold;
            _heroInfoData.Refresh();
        }

    }

    //技能删除信息
    protected void OnReceiveDelSkill(NetworkPacket _packet)
    {
        p050A_skillDel.data packetData = _packet.GetPacketData<client2game.s2c.p050A_skillDel.data>();
        SkillData playerSkillDataInfo = GameData.globalData.playerData.skillData;
        // Unknown typeIDs are skipped, skillList and talentSkill are left untouched, and Refresh
        // runs once after all removals.
        for (int i = 0; i < packetData.typeID.Count; ++i)
        {
            int _tmpSkill = packetData.typeID[i];
            if (playerSkillDataInfo.active_SkillDict.ContainsKey(_tmpSkill))
            {
                playerSkillDataInfo.active_SkillDict.Remove(_tmpSkill);
            }
        }
        playerSkillDataInfo.Refresh();
    }
}
