/*
 * Defines one class per game-server message, each binding a fixed (MainId, SubId) pair to packet
 * matching, handler registration and removal through NetworkProtocol, and request sending. Request
 * creates a fresh client2game c2s data object, fills its fields from the arguments, and passes it
 * to NetworkProtocol.SendPacket under the same pair. Requests without parameters send the object
 * with its default field values. MainIds run from 1 to 6, and no two classes in this file or the
 * center file use the same pair, so no two of them register under the same key.
 */
using System;
using UnityEngine;


namespace NetInterface.client2game
{
    public class p0111_askRoleList
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // The pair is (1, 17): 17 in hex is 0x11, matching the 11 in the class name, so
            // writing 11 here would test for a different message. The center messages under MainId
            // 1 use SubIds 1 to 7, so this check never matches them.
            return packet.MainId == 1 && packet.SubId == 17;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 17, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 17, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            // global:: forces lookup from the root namespace; without it, client2game would be
            // looked up starting from the enclosing NetInterface namespace.
            global::client2game.c2s.p0111_askRoleList.data sendobj = new global::client2game.c2s.p0111_askRoleList.data();
            NetworkProtocol.SendPacket(1, 17, sendobj);
        }
    }
    public class p0113_createRole
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 19 is 0x13, so this pair sits between p0111's (1, 17) and p0114's (1, 20).
            return packet.MainId == 1 && packet.SubId == 19;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 19, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 19, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int classID, String name)
        {
            global::client2game.c2s.p0113_createRole.data sendobj = new global::client2game.c2s.p0113_createRole.data();
            // classID and name are copied as given: the int has no range check, and a null or
            // empty name is not rejected here.
            sendobj.classID = classID;
            sendobj.name = name;
            NetworkProtocol.SendPacket(1, 19, sendobj);
        }
    }
    public class p0114_enterGame
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 20 is 0x14; among the MainId 1 classes in this file, SubIds 19 and 20 are the only
            // adjacent pair.
            return packet.MainId == 1 && packet.SubId == 20;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 20, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 20, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int cid)
        {
            // A new data object is built on every call, so consecutive requests never share field
            // values.
            global::client2game.c2s.p0114_enterGame.data sendobj = new global::client2game.c2s.p0114_enterGame.data();
            sendobj.cid = cid;
            NetworkProtocol.SendPacket(1, 20, sendobj);
        }
    }
    public class p0125_cheatCmd
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 37 is 0x25.
            return packet.MainId == 1 && packet.SubId == 37;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 37, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 37, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(String cmd)
        {
            global::client2game.c2s.p0125_cheatCmd.data sendobj = new global::client2game.c2s.p0125_cheatCmd.data();
            // cmd is sent verbatim, with no trimming, parsing or null check on this side.
            sendobj.cmd = cmd;
            NetworkProtocol.SendPacket(1, 37, sendobj);
        }
    }
    public class p0131_askPlayerBaseInfo
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // SubId 49 (0x31) is also used with MainId 2 by p0231_askFB, so the MainId test is
            // what separates the two.
            return packet.MainId == 1 && packet.SubId == 49;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 49, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(1, 49, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            // No arguments, so the data object goes out with whatever defaults its type sets.
            global::client2game.c2s.p0131_askPlayerBaseInfo.data sendobj = new global::client2game.c2s.p0131_askPlayerBaseInfo.data();
            NetworkProtocol.SendPacket(1, 49, sendobj);
        }
    }
    public class p0135_powerPointBuy
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // SubId 53 (0x35) is also used by p0235_askFbGrade under MainId 2; only the MainId
            // tells them apart.
            return packet.MainId == 1 && packet.SubId == 53;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(1, 53, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            // Must use the same (1, 53) pair as RegisterHandler so that removal targets the key
            // the handler was added under.
            NetworkProtocol.UnregisterHandler(1, 53, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0135_powerPointBuy.data sendobj = new global::client2game.c2s.p0135_powerPointBuy.data();
            NetworkProtocol.SendPacket(1, 53, sendobj);
        }
    }
    public class p0201_fightFBNPC
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // MainId 2 starts a new group. SubId 1 also appears with MainIds 3, 4, 5 and 6 in this
            // file and with MainId 1 in the center file, so the SubId alone identifies no message.
            return packet.MainId == 2 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(2, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(2, 1, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int fbID)
        {
            global::client2game.c2s.p0201_fightFBNPC.data sendobj = new global::client2game.c2s.p0201_fightFBNPC.data();
            // fbID has no range check here, so 0 or a negative value is sent as is.
            sendobj.fbID = fbID;
            NetworkProtocol.SendPacket(2, 1, sendobj);
        }
    }
    public class p0202_fightPlayer
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // Differs from p0201_fightFBNPC only in SubId, 2 instead of 1.
            return packet.MainId == 2 && packet.SubId == 2;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(2, 2, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(2, 2, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int cid)
        {
            global::client2game.c2s.p0202_fightPlayer.data sendobj = new global::client2game.c2s.p0202_fightPlayer.data();
            // The field name cid also appears in p0114_enterGame, but the two values travel in
            // different data types under different pairs, so they do not mix.
            sendobj.cid = cid;
            NetworkProtocol.SendPacket(2, 2, sendobj);
        }
    }
    public class p0231_askFB
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 2 && packet.SubId == 49;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            // Only the pair and the handler are passed, so NetworkProtocol cannot tell this class
            // from any other caller that registers under (2, 49).
            NetworkProtocol.RegisterHandler(2, 49, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(2, 49, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0231_askFB.data sendobj = new global::client2game.c2s.p0231_askFB.data();
            NetworkProtocol.SendPacket(2, 49, sendobj);
        }
    }
    public class p0233_buyFbReward
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 51 is 0x33.
            return packet.MainId == 2 && packet.SubId == 51;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(2, 51, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(2, 51, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            // Takes no arguments, so each call sends a freshly built object whose fields are left
            // at their defaults.
            global::client2game.c2s.p0233_buyFbReward.data sendobj = new global::client2game.c2s.p0233_buyFbReward.data();
            NetworkProtocol.SendPacket(2, 51, sendobj);
        }
    }
    public class p0235_askFbGrade
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 2 && packet.SubId == 53;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(2, 53, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(2, 53, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int id)
        {
            global::client2game.c2s.p0235_askFbGrade.data sendobj = new global::client2game.c2s.p0235_askFbGrade.data();
            // The single payload field is named id here, while p0201_fightFBNPC names its field
            // fbID, so the two are not interchangeable when copying request code.
            sendobj.id = id;
            NetworkProtocol.SendPacket(2, 53, sendobj);
        }
    }
    public class p0301_askSoldier
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // Under MainId 3, this file uses SubIds 1, 5, 7, 9, 11, 13 and 17; this class takes
            // the lowest.
            return packet.MainId == 3 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(3, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(3, 1, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0301_askSoldier.data sendobj = new global::client2game.c2s.p0301_askSoldier.data();
            NetworkProtocol.SendPacket(3, 1, sendobj);
        }
    }
    public class p0305_soldierActive
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 3 && packet.SubId == 5;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(3, 5, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(3, 5, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid)
        {
            global::client2game.c2s.p0305_soldierActive.data sendobj = new global::client2game.c2s.p0305_soldierActive.data();
            // sid is sent alone here; the later MainId 3 requests also send a sid, paired with
            // pos, nextID, speedUp or newID, except p030D_soldierInit, which again sends sid
            // alone.
            sendobj.sid = sid;
            NetworkProtocol.SendPacket(3, 5, sendobj);
        }
    }
    public class p0307_soldierEmbattle
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 3 && packet.SubId == 7;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(3, 7, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(3, 7, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid, int pos)
        {
            global::client2game.c2s.p0307_soldierEmbattle.data sendobj = new global::client2game.c2s.p0307_soldierEmbattle.data();
            // Both parameters are int, so swapping sid and pos at a call site compiles without
            // warning and sends the values in the wrong fields.
            sendobj.sid = sid;
            sendobj.pos = pos;
            NetworkProtocol.SendPacket(3, 7, sendobj);
        }
    }
    public class p0309_soldierUpdate
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 9 reads the same in hex and decimal, so the class name and the literal agree
            // directly.
            return packet.MainId == 3 && packet.SubId == 9;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(3, 9, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(3, 9, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid, int nextID)
        {
            global::client2game.c2s.p0309_soldierUpdate.data sendobj = new global::client2game.c2s.p0309_soldierUpdate.data();
            sendobj.sid = sid;
            // nextID is copied unchanged, with no check that it is positive or differs from sid.
            sendobj.nextID = nextID;
            NetworkProtocol.SendPacket(3, 9, sendobj);
        }
    }
    public class p030B_soldierDoUpdate
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 11 is 0x0B.
            return packet.MainId == 3 && packet.SubId == 11;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(3, 11, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(3, 11, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid, int speedUp)
        {
            global::client2game.c2s.p030B_soldierDoUpdate.data sendobj = new global::client2game.c2s.p030B_soldierDoUpdate.data();
            sendobj.sid = sid;
            // speedUp is an int rather than a bool, so any value, including 0, is sent; this code
            // gives no meaning to particular values.
            sendobj.speedUp = speedUp;
            NetworkProtocol.SendPacket(3, 11, sendobj);
        }
    }
    public class p030D_soldierInit
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 13 is 0x0D.
            return packet.MainId == 3 && packet.SubId == 13;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(3, 13, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(3, 13, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid)
        {
            global::client2game.c2s.p030D_soldierInit.data sendobj = new global::client2game.c2s.p030D_soldierInit.data();
            // Only sid is sent, the same shape as p0305_soldierActive but under SubId 13 instead
            // of 5.
            sendobj.sid = sid;
            NetworkProtocol.SendPacket(3, 13, sendobj);
        }
    }
    public class p0311_soldierChgJob
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // SubId 17 is also used by p0111_askRoleList under MainId 1, so both ids have to be
            // compared.
            return packet.MainId == 3 && packet.SubId == 17;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(3, 17, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(3, 17, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid, int newID)
        {
            global::client2game.c2s.p0311_soldierChgJob.data sendobj = new global::client2game.c2s.p0311_soldierChgJob.data();
            sendobj.sid = sid;
            // newID is passed as given, with no comparison against sid.
            sendobj.newID = newID;
            NetworkProtocol.SendPacket(3, 17, sendobj);
        }
    }
    public class p0401_askItemsList
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // Under MainId 4, this file uses SubIds 1, 3, 8, 9, 10, 11 and 12.
            return packet.MainId == 4 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(4, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(4, 1, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            // Carries no arguments, so only the pair distinguishes this request.
            global::client2game.c2s.p0401_askItemsList.data sendobj = new global::client2game.c2s.p0401_askItemsList.data();
            NetworkProtocol.SendPacket(4, 1, sendobj);
        }
    }
    public class p0403_askEquipItemList
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 4 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            // Static, so a handler can be added without creating a p0403_askEquipItemList; only
            // IsTheSameProtocol needs an instance.
            NetworkProtocol.RegisterHandler(4, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(4, 3, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0403_askEquipItemList.data sendobj = new global::client2game.c2s.p0403_askEquipItemList.data();
            NetworkProtocol.SendPacket(4, 3, sendobj);
        }
    }
    public class p0408_askUnEquipItem
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 4 && packet.SubId == 8;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(4, 8, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(4, 8, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid)
        {
            global::client2game.c2s.p0408_askUnEquipItem.data sendobj = new global::client2game.c2s.p0408_askUnEquipItem.data();
            // sid is the only field. p0409_askUseItem and p040A_askEquipItem build the same shape
            // under SubIds 9 and 10, so calling the wrong class sends the same int as a different
            // message.
            sendobj.sid = sid;
            NetworkProtocol.SendPacket(4, 8, sendobj);
        }
    }
    public class p0409_askUseItem
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // Both conditions are joined with &&, so a packet with MainId 4 and any SubId other
            // than 9 is rejected even though its MainId matches.
            return packet.MainId == 4 && packet.SubId == 9;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(4, 9, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(4, 9, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid)
        {
            global::client2game.c2s.p0409_askUseItem.data sendobj = new global::client2game.c2s.p0409_askUseItem.data();
            sendobj.sid = sid;
            NetworkProtocol.SendPacket(4, 9, sendobj);
        }
    }
    public class p040A_askEquipItem
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 10 is 0x0A.
            return packet.MainId == 4 && packet.SubId == 10;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(4, 10, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(4, 10, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid)
        {
            global::client2game.c2s.p040A_askEquipItem.data sendobj = new global::client2game.c2s.p040A_askEquipItem.data();
            sendobj.sid = sid;
            NetworkProtocol.SendPacket(4, 10, sendobj);
        }
    }
    public class p040B_askMergeItem
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 4 && packet.SubId == 11;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(4, 11, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(4, 11, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid, int desNum)
        {
            global::client2game.c2s.p040B_askMergeItem.data sendobj = new global::client2game.c2s.p040B_askMergeItem.data();
            sendobj.sid = sid;
            // desNum is sent as given; zero or negative values are not filtered here.
            sendobj.desNum = desNum;
            NetworkProtocol.SendPacket(4, 11, sendobj);
        }
    }
    public class p040C_askSellItem
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // 12 is 0x0C, the highest SubId under MainId 4 in this file.
            return packet.MainId == 4 && packet.SubId == 12;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(4, 12, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(4, 12, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int sid, int num)
        {
            global::client2game.c2s.p040C_askSellItem.data sendobj = new global::client2game.c2s.p040C_askSellItem.data();
            sendobj.sid = sid;
            // num, like sid, is copied without a check for zero or negative values.
            sendobj.num = num;
            NetworkProtocol.SendPacket(4, 12, sendobj);
        }
    }
    public class p0501_askSkillList
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // Under MainId 5, this file uses SubIds 1, 3, 4, 5, 7 and 11.
            return packet.MainId == 5 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(5, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(5, 1, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            global::client2game.c2s.p0501_askSkillList.data sendobj = new global::client2game.c2s.p0501_askSkillList.data();
            NetworkProtocol.SendPacket(5, 1, sendobj);
        }
    }
    public class p0503_askSkillEquip
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 5 && packet.SubId == 3;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(5, 3, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(5, 3, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request()
        {
            // Sends a default data object with no fields set.
            global::client2game.c2s.p0503_askSkillEquip.data sendobj = new global::client2game.c2s.p0503_askSkillEquip.data();
            NetworkProtocol.SendPacket(5, 3, sendobj);
        }
    }
    public class p0504_skillEmPos
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 5 && packet.SubId == 4;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(5, 4, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(5, 4, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int pos, int skillTypeID)
        {
            global::client2game.c2s.p0504_skillEmPos.data sendobj = new global::client2game.c2s.p0504_skillEmPos.data();
            // pos is set before skillTypeID, matching the parameter order; this is the reverse of
            // p0307_soldierEmbattle, where pos follows sid, so calls copied between the two need
            // their arguments checked.
            sendobj.pos = pos;
            sendobj.skillTypeID = skillTypeID;
            NetworkProtocol.SendPacket(5, 4, sendobj);
        }
    }
    public class p0505_skillUnEmPos
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 5 && packet.SubId == 5;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(5, 5, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(5, 5, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int pos)
        {
            global::client2game.c2s.p0505_skillUnEmPos.data sendobj = new global::client2game.c2s.p0505_skillUnEmPos.data();
            // Only pos is sent, without the skillTypeID that p0504_skillEmPos carries.
            sendobj.pos = pos;
            NetworkProtocol.SendPacket(5, 5, sendobj);
        }
    }
    public class p0507_skillUpdate
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 5 && packet.SubId == 7;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(5, 7, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(5, 7, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int skillTypeID)
        {
            global::client2game.c2s.p0507_skillUpdate.data sendobj = new global::client2game.c2s.p0507_skillUpdate.data();
            // skillTypeID is the sole field and has no range check.
            sendobj.skillTypeID = skillTypeID;
            NetworkProtocol.SendPacket(5, 7, sendobj);
        }
    }
    public class p050B_activePos
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // SubId 11 (0x0B) is also used by p030B_soldierDoUpdate and p040B_askMergeItem; MainId
            // 5 is what selects this class.
            return packet.MainId == 5 && packet.SubId == 11;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(5, 11, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(5, 11, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int pos)
        {
            global::client2game.c2s.p050B_activePos.data sendobj = new global::client2game.c2s.p050B_activePos.data();
            sendobj.pos = pos;
            NetworkProtocol.SendPacket(5, 11, sendobj);
        }
    }
    public class p0601_askCacheTalk
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            // MainId 6 has only SubIds 1 and 2 in this file.
            return packet.MainId == 6 && packet.SubId == 1;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(6, 1, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.UnregisterHandler(6, 1, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(int id)
        {
            global::client2game.c2s.p0601_askCacheTalk.data sendobj = new global::client2game.c2s.p0601_askCacheTalk.data();
            // id is an int here, while p0602_worldTalk sends a String.
            sendobj.id = id;
            NetworkProtocol.SendPacket(6, 1, sendobj);
        }
    }
    public class p0602_worldTalk
    {
        public bool IsTheSameProtocol(NetworkPacket packet)
        {
            return packet.MainId == 6 && packet.SubId == 2;
        }

        public static void RegisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            NetworkProtocol.RegisterHandler(6, 2, handler);
        }

        public static void UnregisterHandler(MessageDispatchManager.MessageHandler handler)
        {
            // Uses the same (6, 2) pair as RegisterHandler; the two literals must be edited
            // together.
            NetworkProtocol.UnregisterHandler(6, 2, handler);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public static void Request(String info)
        {
            global::client2game.c2s.p0602_worldTalk.data sendobj = new global::client2game.c2s.p0602_worldTalk.data();
            // info is sent as given; a null or empty string is not rejected, and no length limit
            // is applied here.
            sendobj.info = info;
            NetworkProtocol.SendPacket(6, 2, sendobj);
        }
    }
}
