/*
 * Sends messages as a two-byte main id and sub id header followed by the protobuf body, and
 * forwards handler registration to the shared MessageDispatchManager. Before sending, the pair is
 * recorded on the waiting tip box data, and the bytes go out through GameClient.
 */
using System;
using System.IO;
using ProtoBuf;
using UnityEngine;


public class NetworkProtocol
{
	public class ModuleType
	{
		public const int LoginType = 1;
	}
	public static void SendPacket<T>(int mainId, int subId, T data) where T : IExtensible, new()
	{
		if ((mainId == 1) &&
			(subId == 1))
		{
			ScreenLog.LogMessage("[Send] SendPacket<T>(1,1) Head 22222");
		}

		ProtobufSerializer serializer = new ProtobufSerializer();
		MemoryStream ms = new MemoryStream();
		try
		{
			// The int ids are cast to bytes, so only their low eight bits are sent; 257 goes out
			// as 1.
			ms.WriteByte((byte)mainId);
			ms.WriteByte((byte)subId);
			serializer.Serialize(ms, data);
		}
		catch (Exception e)
		{
			ScreenLog.LogMessage(string.Format("[Send] SendPacket<T>(1, 1) protobuff error"));
			ScreenLog.LogMessage(string.Format("[Send] {0}", e.ToString()));
			// A serialization failure is logged, and nothing is sent or recorded.
			return;
		}

		Debug.Log(string.Format("[" + DateTime.Now.ToString() + "] C->S: {0:X}_{1:X} ", mainId, subId) + CommonUtility.GetInfoPropertys(data));

		if ((mainId == 1) &&
			(subId == 1))
		{
			ScreenLog.LogMessage("[Send] SendPacket<T>(1, 1) 111111111111");
		}

		// 添加 tipbox
		TipBoxData tipboxData = GameData.globalData.windowData.tipBoxData;
		tipboxData.waitingBox.mainId = mainId;
		tipboxData.waitingBox.subId = subId;

		if ((mainId == 1) &&
			(subId == 1))
		{
			ScreenLog.LogMessage("[Send] SendPacket<T>(1,1) Tail");
		}

		GameClient.getInstance().Send(ms.ToArray());
	}

	public static void RegisterHandler(int mainId, int subId, MessageDispatchManager.MessageHandler handler)
	{
		MessageDispatchManager.Instance.RegisterHandler(mainId, subId, handler);
	}

	public static void RegisterHandler(int mainId, int subId, MessageDispatchManager.MessageHandler handler, bool openPromptBox)
	{
		// Forwards to the three-argument overload with the same ids and handler.
		RegisterHandler(mainId, subId, handler);
	}

	public static void UnregisterHandler(int mainId, int subId, MessageDispatchManager.MessageHandler handler)
	{
		MessageDispatchManager.Instance.UnregisterHandler(mainId, subId, handler);
	}
}
