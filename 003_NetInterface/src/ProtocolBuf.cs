/// <summary>
/// Turns a received or sent network packet into a readable line made of a tag in angle brackets
/// followed by the packet's properties, picking the payload type from the packet's main and sub
/// identifiers. The static method getPacketStr tests the (mainId, subId) pair against a fixed
/// series of pairs. On the first match it asks the packet to read its payload as the data type tied
/// to that pair, passes that object and null to CommonUtility.GetInfoPropertys, and puts the tag in
/// front of the result. A pair that matches no block returns string.Empty, and in that case the
/// packet's payload is not read at all. The class keeps no state, so calls can come in any order
/// and from any number of places.
/// </summary>
public class ProtocolBuf
{
    /// <summary>
    /// The constructor sets nothing and the class has no fields, so an instance carries no state;
    /// getPacketStr is static and is called on the type itself, without creating an object first.
    /// </summary>
    public ProtocolBuf()
	{

	}

    /// <summary>
    /// Works as a flat chain of if tests, each with an early return. Every test compares both ids
    /// at once, so only an exact pair can match, and the position of a block changes only how many
    /// comparisons run before it is reached. For mainId 0x17 and subId 0x32, every earlier test
    /// runs and fails before the last block matches. Both ids are plain ints, so a negative value
    /// or one above 0xFF matches nothing and the call falls through to string.Empty.
    /// </summary>
    public static string getPacketStr(int mainId, int subId, NetworkPacket packet)
    {
        // The tag names in this method spell out the two ids in hex. For example, mainId 0x01 with
        // subId 0x00 gives the prefix p0100, so a tag seen in a log can be read back to the ids
        // that produced it.
        if (mainId == 0x01 && subId == 0x00)
        {
            // The generic argument decides the layout that GetPacketData uses to read the payload.
            // If a block's type is not the one that belongs to its ids, the payload is read with
            // the wrong layout. The string is built by plain concatenation of the tag and the
            // returned property text.
            return "<p0100_dealResult>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.s2c.p0100_dealResult.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x01)
        {
            // In this client2center group the subIds alternate between the two namespaces. For
            // example, 0x01 reads a c2s type and 0x02 reads an s2c type. Only the namespace in the
            // generic argument separates the two directions; the ids alone do not.
            return "<p0101_askServerList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.c2s.p0101_askServerList.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x02)
        {
            return "<p0102_serverList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.s2c.p0102_serverList.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x03)
        {
            return "<p0103_askServerInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.c2s.p0103_askServerInfo.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x04)
        {
            return "<p0104_serverInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.s2c.p0104_serverInfo.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x05)
        {
            return "<p0105_login>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.c2s.p0105_login.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x06)
        {
            return "<p0106_loginKey>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.s2c.p0106_loginKey.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x07)
        {
            return "<p0107_bindUser>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.c2s.p0107_bindUser.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x08)
        {
            return "<p0108_bindUserRet>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.s2c.p0108_bindUserRet.data>(), null);
        }
        // Only these two blocks use mainId 0xB1, which is 177 in decimal. They take subIds 0x09
        // and 0x10, and the tag pB109 keeps the hex digits B1 and 09 exactly as written.
        if (mainId == 0xB1 && subId == 0x09)
        {
            return "<pB109_askVersion>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.c2s.pB109_askVersion.data>(), null);
        }
        // subId 0x10 is sixteen in decimal. The tag pB110 copies the hex digits, so the trailing
        // 10 in a tag means 0x10 and not ten.
        if (mainId == 0xB1 && subId == 0x10)
        {
            return "<pB110_serverVersion>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2center.s2c.pB110_serverVersion.data>(), null);
        }


        // From here on the types come from the client2game namespaces, but mainId 0x01 is also
        // used by the client2center blocks above. The two groups stay apart only because their
        // subIds do not overlap: 0x00 to 0x08 above, and 0x11 and higher here. A new 0x01 packet
        // must take a subId that neither group uses, or the earlier block will answer for it.
        if (mainId == 0x01 && subId == 0x11)
        {
            // Requests and replies sit on neighbouring subIds. Here 0x11 reads a c2s type, and the
            // s2c list type follows at 0x12.
            return "<p0111_askRoleList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0111_askRoleList.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x12)
        {
            return "<p0112_roleList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0112_roleList.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x13)
        {
            return "<p0113_createRole>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0113_createRole.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x14)
        {
            return "<p0114_enterGame>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0114_enterGame.data>(), null);
        }

        // subIds 0x13 and 0x14 both read c2s types, so the reply for 0x14 at 0x15 is not the next
        // value after a single request. For 0x01 packets the pattern has to be checked pair by
        // pair.
        if (mainId == 0x01 && subId == 0x15)
        {
            return "<p0115_enterGameRet>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0115_enterGameRet.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x16)
        {
            return "<p0116_createRoleFail>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0116_createRoleFail.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x17)
        {
            return "<p0117_beKick>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0117_beKick.data>(), null);
        }
        

        // The subIds jump from 0x17 to 0x21. Any mainId 0x01 packet with a subId from 0x18 to 0x20
        // matches no block and produces string.Empty.
        if (mainId == 0x01 && subId == 0x21)
        {
            return "<p0121_notify>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0121_notify.data>(), null);
        }
        // Both 0x21 and 0x22 are s2c types whose tags share the word notify. In a log, only the
        // digits 0121 or 0122 in the tag tell the two apart.
        if (mainId == 0x01 && subId == 0x22)
        {
            return "<p0122_notify>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0122_notify.data>(), null);
        }



        // The next pair, 0x25 and 0x26, follows the usual pattern of a c2s type followed by its
        // s2c counterpart. The subIds from 0x23 to 0x24 and from 0x27 to 0x30 have no block here.
        if (mainId == 0x01 && subId == 0x25)
        {
            return "<p0125_cheatCmd>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0125_cheatCmd.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x26)
        {
            return "<p0126_cheatCmdRet>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0126_cheatCmdRet.data>(), null);
        }



        // The range 0x31 to 0x38 is unbroken. Only 0x31 and 0x35 read c2s types; the other six
        // read s2c types, each holding one part of the player's state.
        if (mainId == 0x01 && subId == 0x31)
        {
            return "<p0131_askPlayerBaseInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0131_askPlayerBaseInfo.data>(), null);
        }

        if (mainId == 0x01 && subId == 0x32)
        {
            return "<p0132_playerBaseInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0132_playerBaseInfo.data>(), null);
        }

        if (mainId == 0x01 && subId == 0x33)
        {
            return "<p0133_playerMoney>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0133_playerMoney.data>(), null);
        }

        if (mainId == 0x01 && subId == 0x34)
        {
            return "<p0134_playerExp>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0134_playerExp.data>(), null);
        }

        if (mainId == 0x01 && subId == 0x35)
        {
            return "<p0135_powerPointBuy>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0135_powerPointBuy.data>(), null);
        }

        if (mainId == 0x01 && subId == 0x36)
        {
            return "<p0136_playerPowerPoint>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0136_playerPowerPoint.data>(), null);
        }

        if (mainId == 0x01 && subId == 0x37)
        {
            return "<p0137_playerMaterial>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0137_playerMaterial.data>(), null);
        }
        if (mainId == 0x01 && subId == 0x38)
        {
            return "<p0138_skillPoint>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0138_skillPoint.data>(), null);
        }
        // fight
        if (mainId == 0x02 && subId == 0x01)
        {
            // mainId 0x02 is split into two runs of subIds. This run covers 0x01 and 0x02, which
            // are c2s, and 0x11 and 0x12, which are s2c. A later run covers 0x31 to 0x36. Values
            // between the runs return string.Empty.
            return "<p0201_fightFBNPC>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0201_fightFBNPC.data>(), null);
        }
        if (mainId == 0x02 && subId == 0x02)
        {
            return "<p0202_fightPlayer>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0202_fightPlayer.data>(), null);
        }


        if (mainId == 0x02 && subId == 0x11)
        {
            // The s2c replies start at 0x11 rather than directly after the requests at 0x01 and
            // 0x02. subId 0x12 reads a separate type, so the not-found case is logged under its
            // own tag.
            return "<p0211_fightReportInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0211_fightReportInfo.data>(), null);
        }
        if (mainId == 0x02 && subId == 0x12)
        {
            return "<p0212_fightNotFind>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0212_fightNotFind.data>(), null);
        }

        // fb

        if (mainId == 0x02 && subId == 0x31)
        {
            // In this run of mainId 0x02 blocks, odd subIds from 0x31 to 0x35 read c2s types, and
            // each following even subId reads the matching s2c type.
            return "<p0231_askFB>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0231_askFB.data>(), null);
        }
        if (mainId == 0x02 && subId == 0x32)
        {
            return "<p0232_fbInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0232_fbInfo.data>(), null);
        }
        if (mainId == 0x02 && subId == 0x33)
        {
            return "<p0233_buyFbReward>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0233_buyFbReward.data>(), null);
        }
        if (mainId == 0x02 && subId == 0x34)
        {
            return "<p0234_buyRewardTimes>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0234_buyRewardTimes.data>(), null);
        }
        if (mainId == 0x02 && subId == 0x35)
        {
            return "<p0235_askFbGrade>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0235_askFbGrade.data>(), null);
        }
        if (mainId == 0x02 && subId == 0x36)
        {
            return "<p0236_fbGrade>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0236_fbGrade.data>(), null);
        }



        // mainId 0x03 covers subIds 0x01 to 0x0E with no block for 0x04, and then 0x11. A soldier
        // packet with subId 0x04, 0x0F or 0x10 falls through and returns string.Empty.
        if (mainId == 0x03 && subId == 0x01)
        {
            return "<p0301_askSoldier>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0301_askSoldier.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x02)
        {
            return "<p0302_soldiers>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0302_soldiers.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x03)
        {
            return "<p0303_soldier>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0303_soldier.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x05)
        {
            // From 0x05 to 0x0E the subIds come in pairs: the odd one reads a c2s type and the
            // even one after it reads an s2c type. For example, 0x05 and 0x06 both carry the word
            // soldierActive, and only the four hex digits in the tag tell the two directions
            // apart.
            return "<p0305_soldierActive>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0305_soldierActive.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x06)
        {
            return "<p0306_soldierActive>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0306_soldierActive.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x07)
        {
            return "<p0307_soldierEmbattle>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0307_soldierEmbattle.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x08)
        {
            return "<p0308_soldierEmbattle>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0308_soldierEmbattle.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x09)
        {
            return "<p0309_soldierUpdate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0309_soldierUpdate.data>(), null);
        }
        // 0x0A is ten in decimal. The tag keeps the letter A, as in p030A, instead of writing 10,
        // so it stays aligned with the hex ids.
        if (mainId == 0x03 && subId == 0x0A)
        {
            return "<p030A_soldierUpdate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p030A_soldierUpdate.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x0B)
        {
            return "<p030B_soldierDoUpdate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p030B_soldierDoUpdate.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x0C)
        {
            return "<p030C_soldierDoUpdate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p030C_soldierDoUpdate.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x0D)
        {
            return "<p030D_soldierInit>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p030D_soldierInit.data>(), null);
        }
        if (mainId == 0x03 && subId == 0x0E)
        {
            return "<p030E_soldierInit>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p030E_soldierInit.data>(), null);
        }


        if (mainId == 0x03 && subId == 0x11)
        {
            // After 0x0E, mainId 0x03 has only 0x11, which reads a c2s type. No s2c block follows
            // it here, so any reply id next to it returns empty text.
            return "<p0311_soldierChgJob>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0311_soldierChgJob.data>(), null);
        }


        // In mainId 0x04, subIds 0x01 to 0x04 form two request and list pairs. The s2c types at
        // 0x05, 0x06 and 0x07 follow, and the rest are c2s requests.
        if (mainId == 0x04 && subId == 0x01)
        {
            return "<p0401_askItemsList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0401_askItemsList.data>(), null);
        }
        if (mainId == 0x04 && subId == 0x02)
        {
            return "<p0402_ItemsList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0402_ItemsList.data>(), null);
        }
        if (mainId == 0x04 && subId == 0x03)
        {
            return "<p0403_askEquipItemList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0403_askEquipItemList.data>(), null);
        }
        if (mainId == 0x04 && subId == 0x04)
        {
            return "<p0404_equipItemList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0404_equipItemList.data>(), null);
        }
        if (mainId == 0x04 && subId == 0x05)
        {
            return "<p0405_itemRefresh>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0405_itemRefresh.data>(), null);
        }

        if (mainId == 0x04 && subId == 0x06)
        {
            return "<p0406_addItem>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0406_addItem.data>(), null);
        }

        if (mainId == 0x04 && subId == 0x07)
        {
            return "<p0407_delItemList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0407_delItemList.data>(), null);
        }
        // The 0x09 block comes before the 0x08 block. Because every test compares the exact pair,
        // this order does not change which block matches; it only changes the number of
        // comparisons.
        if (mainId == 0x04 && subId == 0x09)
        {
            return "<p0409_askUseItem>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0409_askUseItem.data>(), null);
        }
        if (mainId == 0x04 && subId == 0x08)
        {
            return "<p0408_askUnEquipItem>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0408_askUnEquipItem.data>(), null);
        }
        if (mainId == 0x04 && subId == 0x0A)
        {
            return "<p040A_askEquipItem>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p040A_askEquipItem.data>(), null);
        }
        // subIds 0x0B and 0x0C both read c2s types. mainId 0x04 has nothing past 0x0C, so 0x0D and
        // higher return string.Empty.
        if (mainId == 0x04 && subId == 0x0B)
        {
            return "<p040B_askMergeItem>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p040B_askMergeItem.data>(), null);
        }
        if (mainId == 0x04 && subId == 0x0C)
        {
            return "<p040C_askSellItem>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p040C_askSellItem.data>(), null);
        }



        // mainId 0x05 has one block for each subId from 0x01 to 0x0B, with none skipped. That
        // makes it the only fully unbroken run among the skill ids, and 0x0C onward falls through.
        if (mainId == 0x05 && subId == 0x01)
        {
            return "<p0501_askSkillList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0501_askSkillList.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x02)
        {
            return "<p0502_skillList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0502_skillList.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x03)
        {
            return "<p0503_askSkillEquip>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0503_askSkillEquip.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x04)
        {
            // 0x03, 0x04 and 0x05 all read c2s types, and one s2c type follows at 0x06. Here a
            // request is not always followed directly by a reply id.
            return "<p0504_skillEmPos>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0504_skillEmPos.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x05)
        {
            return "<p0505_skillUnEmPos>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0505_skillUnEmPos.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x06)
        {
            return "<p0506_skillEquip>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0506_skillEquip.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x07)
        {
            return "<p0507_skillUpdate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0507_skillUpdate.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x08)
        {
            return "<p0508_skillRefresh>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0508_skillRefresh.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x09)
        {
            return "<p0509_skillAdd>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0509_skillAdd.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x0A)
        {
            return "<p050A_skillDel>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p050A_skillDel.data>(), null);
        }
        if (mainId == 0x05 && subId == 0x0B)
        {
            return "<p050B_activePos>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p050B_activePos.data>(), null);
        }



        // mainId 0x06 uses 0x01 to 0x03 for three c2s types and a single s2c type at 0x11. A talk
        // packet with any other subId produces empty text.
        if (mainId == 0x06 && subId == 0x01)
        {
            return "<p0601_askCacheTalk>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0601_askCacheTalk.data>(), null);
        }
        if (mainId == 0x06 && subId == 0x02)
        {
            return "<p0602_worldTalk>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0602_worldTalk.data>(), null);
        }
        if (mainId == 0x06 && subId == 0x03)
        {
            return "<p0603_privateTalk>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0603_privateTalk.data>(), null);
        }
        if (mainId == 0x06 && subId == 0x11)
        {
            return "<p0611_talkList>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0611_talkList.data>(), null);
        }




        // mainId 0x07 is not tested in numeric order. 0x0A appears between 0x04 and 0x05, and 0x13
        // before 0x12. The result is the same as a sorted list, because each test needs both ids
        // to be equal.
        if (mainId == 0x07 && subId == 0x01)
        {
            return "<p0701_askQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0701_askQuest.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x02)
        {
            return "<p0702_allQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0702_allQuest.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x03)
        {
            return "<p0703_acceptQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0703_acceptQuest.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x04)
        {
            return "<p0704_giveupQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0704_giveupQuest.data>(), null);
        }
        // This c2s block for 0x0A sits between the c2s requests and the s2c updates at 0x05 to
        // 0x08. When adding a new quest id, check the whole mainId 0x07 group for the same pair,
        // not just the nearby lines.
        if (mainId == 0x07 && subId == 0x0A)
        {
            return "<p070A_doneQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p070A_doneQuest.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x05)
        {
            return "<p0705_questAdd>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0705_questAdd.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x06)
        {
            return "<p0706_questDel>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0706_questDel.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x07)
        {
            return "<p0707_questDone>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0707_questDone.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x08)
        {
            return "<p0708_questRefresh>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0708_questRefresh.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x09)
        {
            return "<p0709_questEvent>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0709_questEvent.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x11)
        {
            return "<p0711_askDayCanAcceptQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0711_askDayCanAcceptQuest.data>(), null);
        }
        // 0x13 is tested before 0x12, and 0x10 has no block. A quest packet with subId 0x0B to
        // 0x10 returns string.Empty.
        if (mainId == 0x07 && subId == 0x13)
        {
            return "<p0713_refreshDayQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0713_refreshDayQuest.data>(), null);
        }
        if (mainId == 0x07 && subId == 0x12)
        {
            return "<p0712_dayAcceptQuest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0712_dayAcceptQuest.data>(), null);
        }





        // mainId 0x08 has blocks for 0x01, 0x02 and 0x04 only. A packet with subId 0x03 matches
        // nothing and yields empty text.
        if (mainId == 0x08 && subId == 0x01)
        {
            return "<p0801_askAllDailyValue>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0801_askAllDailyValue.data>(), null);
        }

        if (mainId == 0x08 && subId == 0x02)
        {
            return "<p0802_dailyRefreshValue>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0802_dailyRefreshValue.data>(), null);
        }

        if (mainId == 0x08 && subId == 0x04)
        {
            return "<p0804_dailyValue>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0804_dailyValue.data>(), null);
        }





        // mainId 0x09 covers 0x01 to 0x07 without gaps. The c2s and s2c types mostly alternate,
        // but 0x05 and 0x06 are both c2s.
        if (mainId == 0x09 && subId == 0x01)
        {
            return "<p0901_askAlchemy>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0901_askAlchemy.data>(), null);
        }
        if (mainId == 0x09 && subId == 0x02)
        {
            return "<p0902_alchemyInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0902_alchemyInfo.data>(), null);
        }
        if (mainId == 0x09 && subId == 0x03)
        {
            return "<p0903_refreshAlchemy>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0903_refreshAlchemy.data>(), null);
        }
        if (mainId == 0x09 && subId == 0x04)
        {
            return "<p0904_refreshChange>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0904_refreshChange.data>(), null);
        }
        if (mainId == 0x09 && subId == 0x05)
        {
            return "<p0905_chooseChange>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0905_chooseChange.data>(), null);
        }
        if (mainId == 0x09 && subId == 0x06)
        {
            return "<p0906_cancelChange>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p0906_cancelChange.data>(), null);
        }
        if (mainId == 0x09 && subId == 0x07)
        {
            return "<p0907_newAlchemy>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p0907_newAlchemy.data>(), null);
        }
        // mainId 0x10 is sixteen and comes right after 0x09, so mainIds 0x0A to 0x0F have no
        // block. The tag p1001 shows the hex digits 10 and 01.
        if (mainId == 0x10 && subId == 0x01)
        {
            return "<p1001_askShopInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1001_askShopInfo.data>(), null);
        }
        if (mainId == 0x10 && subId == 0x02)
        {
            return "<p1002_shopInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1002_shopInfo.data>(), null);
        }
        if (mainId == 0x10 && subId == 0x03)
        {
            return "<p1003_buyShopItem>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1003_buyShopItem.data>(), null);
        }


        // Within mainId 0x10, the subIds jump from 0x03 to 0x12. A packet with subId 0x04 to 0x11
        // falls through to string.Empty.
        if (mainId == 0x10 && subId == 0x12)
        {
            return "<p1012_payload>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1012_payload.data>(), null);
        }

        if (mainId == 0x10 && subId == 0x13)
        {
            // The tags for 0x13 (c2s) and 0x14 (s2c) share the word consumePayload. Only the
            // digits 1013 and 1014 separate them in the output.
            return "<p1013_consumePayload>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1013_consumePayload.data>(), null);
        }

        if (mainId == 0x10 && subId == 0x14)
        {
            return "<p1014_consumePayload>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1014_consumePayload.data>(), null);
        }



        // mainId 0x11 runs from 0x01 to 0x07. The two c2s requests at 0x03 and 0x04 are followed
        // by three s2c types.
        if (mainId == 0x11 && subId == 0x01)
        {
            return "<p1101_askTechInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1101_askTechInfo.data>(), null);
        }
        if (mainId == 0x11 && subId == 0x02)
        {
            return "<p1102_techInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1102_techInfo.data>(), null);
        }
        if (mainId == 0x11 && subId == 0x03)
        {
            return "<p1103_startUpdate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1103_startUpdate.data>(), null);
        }
        if (mainId == 0x11 && subId == 0x04)
        {
            return "<p1104_endUpdate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1104_endUpdate.data>(), null);
        }
        if (mainId == 0x11 && subId == 0x05)
        {
            return "<p1105_techRefresh>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1105_techRefresh.data>(), null);
        }
        if (mainId == 0x11 && subId == 0x06)
        {
            return "<p1106_techAdd>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1106_techAdd.data>(), null);
        }
        if (mainId == 0x11 && subId == 0x07)
        {
            return "<p1107_techDel>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1107_techDel.data>(), null);
        }
        // mainId 0x12 has a single block, for subId 0x01. Every other subId under 0x12 returns
        // empty text.
        if (mainId == 0x12 && subId == 0x01)
        {
            return "<p1201_exchange>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1201_exchange.data>(), null);
        }




        //千层塔
        if (mainId == 0x13 && subId == 0x01)
        {
            // mainId 0x13 has blocks for 0x01, 0x02, 0x04, 0x05 and 0x06. There is no block for
            // 0x03, so that pair produces string.Empty.
            return "<p1301_askDimingInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1301_askDimingInfo.data>(), null);
        }
        if (mainId == 0x13 && subId == 0x02)
        {
            return "<p1302_dimingInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1302_dimingInfo.data>(), null);
        }


        if (mainId == 0x13 && subId == 0x04)
        {
            return "<p1304_diming>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1304_diming.data>(), null);
        }
        if (mainId == 0x13 && subId == 0x05)
        {
            return "<p1305_rewardPos>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1305_rewardPos.data>(), null);
        }
        if (mainId == 0x13 && subId == 0x06)
        {
            return "<p1306_layerActivePos>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1306_layerActivePos.data>(), null);
        }




        //竞技场
        if (mainId == 0x14 && subId == 0x01)
        {
            // mainId 0x14 is the least ordered group. 0x06 is tested before 0x05, 0x15 and 0x16
            // come before 0x07, and 0x34 comes before 0x32. Since each test matches an exact pair,
            // this order has no effect on the output.
            return "<p1401_askArenaAllInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1401_askArenaAllInfo.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x02)
        {
            return "<p1402_arenaRankInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1402_arenaRankInfo.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x03)
        {
            return "<p1403_askArenaTargetInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1403_askArenaTargetInfo.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x04)
        {
            return "<p1404_arenaSelectedTarget>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1404_arenaSelectedTarget.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x06)
        {
            // This s2c block for 0x06 is placed ahead of the c2s block for 0x05. A reader scanning
            // for 0x05 has to look past it, but either position gives the same match.
            return "<p1406_arenaBeatbackTarget>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1406_arenaBeatbackTarget.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x05)
        {
            return "<p1405_askRefreshSelectedTarget>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1405_askRefreshSelectedTarget.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x15)
        {
            // 0x15 and 0x16 form a c2s request and s2c reply pair in the middle of the arena ids.
            // They are tested before 0x07 and 0x08, which appear further down.
            return "<p1415_askPlayerFightInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1415_askPlayerFightInfo.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x16)
        {
            return "<p1416_playerInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1416_playerInfo.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x07)
        {
            return "<p1407_arenaFightSelected>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1407_arenaFightSelected.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x08)
        {
            return "<p1408_arenaFightbeatback>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1408_arenaFightbeatback.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x21)
        {
            // 0x21 and 0x22 are both s2c types. The c2s types 0x23 and 0x24 that follow them carry
            // matching words, Rank and Integral, in their tags.
            return "<p1421_arenaReward_Rank>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1421_arenaReward_Rank.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x22)
        {
            return "<p1422_arenaReward_Integral>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1422_arenaReward_Integral.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x23)
        {
            return "<p1423_askAchiveReward_Rank>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1423_askAchiveReward_Rank.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x24)
        {
            return "<p1424_askAchiveReward_Integral>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1424_askAchiveReward_Integral.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x31)
        {
            return "<p1431_askArenaFightReport>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1431_askArenaFightReport.data>(), null);
        }
        // 0x34 is tested before 0x32 and 0x33. Together these close mainId 0x14, so any arena
        // subId not listed, such as 0x09, returns empty text.
        if (mainId == 0x14 && subId == 0x34)
        {
            return "<p1434_notFindFightReport>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1434_notFindFightReport.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x32)
        {
            return "<p1432_askArenaSort>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1432_askArenaSort.data>(), null);
        }
        if (mainId == 0x14 && subId == 0x33)
        {
            return "<p1433_arenaSort>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1433_arenaSort.data>(), null);
        }
        // mainId 0x15 uses subIds 0x01 to 0x03: two c2s types, then one s2c type.
        if (mainId == 0x15 && subId == 0x01)
        {
            return "<p1501_setAssistClientData>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1501_setAssistClientData.data>(), null);
        }
        if (mainId == 0x15 && subId == 0x02)
        {
            return "<p1502_getAssistClientData>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1502_getAssistClientData.data>(), null);
        }
        if (mainId == 0x15 && subId == 0x03)
        {
            return "<p1503_notifyAssistClientData>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1503_notifyAssistClientData.data>(), null);
        }


        // mainId 0x16 also uses 0x01 to 0x03. Here 0x01 and 0x03 are c2s and 0x02 is s2c.
        if (mainId == 0x16 && subId == 0x01)
        {
            return "<p1601_askLoginReward>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1601_askLoginReward.data>(), null);
        }
        if (mainId == 0x16 && subId == 0x02)
        {
            return "<p1602_loginRewardInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1602_loginRewardInfo.data>(), null);
        }
        if (mainId == 0x16 && subId == 0x03)
        {
            return "<p1603_achieveLoginReward>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1603_achieveLoginReward.data>(), null);
        }




        // mainId 0x17 is the largest group. It runs in hex from 0x01 to 0x1B, then 0x20 to 0x26
        // with no block for 0x24, then 0x31 and 0x32.
        if (mainId == 0x17 && subId == 0x01)
        {
            return "<p1701_askGuildInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1701_askGuildInfo.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x02)
        {
            return "<p1702_guildInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1702_guildInfo.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x03)
        {
            return "<p1703_guildInfoBroadcastChg>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1703_guildInfoBroadcastChg.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x04)
        {
            return "<p1704_guildInfoBroadcastChgDes>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1704_guildInfoBroadcastChgDes.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x05)
        {
            return "<p1705_guildCreate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1705_guildCreate.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x06)
        {
            return "<p1706_guildCreateResult>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1706_guildCreateResult.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x07)
        {
            return "<p1707_guildEdit>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1707_guildEdit.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x08)
        {
            return "<p1708_guildDonate>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1708_guildDonate.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x09)
        {
            return "<p1709_guildDonateResult>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1709_guildDonateResult.data>(), null);
        }
        // subId 0x10 is sixteen and comes directly after 0x09 in this group, so decimal 10 to 15
        // (0x0A to 0x0F) have no block under mainId 0x17.
        if (mainId == 0x17 && subId == 0x10)
        {
            return "<p1710_guildEditDescription>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1710_guildEditDescription.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x11)
        {
            return "<p1711_guildExit>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1711_guildExit.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x12)
        {
            return "<p1712_guildExitResult>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1712_guildExitResult.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x13)
        {
            return "<p1713_guildNewMaster>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1713_guildNewMaster.data>(), null);
        }

        if (mainId == 0x17 && subId == 0x14)
        {
            return "<p1714_requestJoinGuild>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1714_requestJoinGuild.data>(), null);
        }

        if (mainId == 0x17 && subId == 0x15)
        {
            return "<p1715_acceptJoinGuild>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1715_acceptJoinGuild.data>(), null);
        }

        if (mainId == 0x17 && subId == 0x16)
        {
            return "<p1716_acceptJoinResult>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1716_acceptJoinResult.data>(), null);
        }

        if (mainId == 0x17 && subId == 0x17)
        {
            return "<p1717_requestJoinGuildResult>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1717_requestJoinGuildResult.data>(), null);
        }

        if (mainId == 0x17 && subId == 0x18)
        {
            return "<p1718_askJoinRequest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1718_askJoinRequest.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x19)
        {
            return "<p1719_joinRequest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1719_joinRequest.data>(), null);
        }
        // The letters A and B appear in the tags p171A and p171B just as they do in the ids. After
        // 0x1B the next tested subId is 0x20.
        if (mainId == 0x17 && subId == 0x1A)
        {
            return "<p171A_addJoinRequest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p171A_addJoinRequest.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x1B)
        {
            return "<p171B_delJoinRequest>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p171B_delJoinRequest.data>(), null);
        }

        if (mainId == 0x17 && subId == 0x20)
        {
            return "<p1720_searchGuildBySort>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1720_searchGuildBySort.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x21)
        {
            return "<p1721_searchGuild>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1721_searchGuild.data>(), null);
        }

        if (mainId == 0x17 && subId == 0x22)
        {
            return "<p1722_searchGuildResult>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1722_searchGuildResult.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x23)
        {
            return "<p1723_sendGuildBoard>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1723_sendGuildBoard.data>(), null);
        }
        // The subIds go from 0x23 straight to 0x25. A mainId 0x17 packet with subId 0x24 returns
        // string.Empty.
        if (mainId == 0x17 && subId == 0x25)
        {
            return "<p1725_guildBoardInfos>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1725_guildBoardInfos.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x26)
        {
            return "<p1726_dismissMember>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1726_dismissMember.data>(), null);
        }
        // 0x31 and 0x32 are the last pair tested. Every call that reaches them has already failed
        // every earlier comparison.
        if (mainId == 0x17 && subId == 0x31)
        {
            return "<p1731_askGuildMember>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.c2s.p1731_askGuildMember.data>(), null);
        }
        if (mainId == 0x17 && subId == 0x32)
        {
            return "<p1732_guildMemberInfo>" + CommonUtility.GetInfoPropertys(packet.GetPacketData<client2game.s2c.p1732_guildMemberInfo.data>(), null);
        }


        // Returned when no block matches. Callers get an empty string rather than an exception or
        // null, so an unknown pair cannot be told apart from one whose text is empty.
        return string.Empty;
    }
}
