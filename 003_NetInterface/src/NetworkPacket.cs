/*
 * Holds one packet as a main id byte, a sub id byte and a body buffer, matching the wire layout of
 * header first, then body. Unserialize splits raw bytes into these parts, Serialize writes them
 * back, and GetPacketData decodes the body as a protobuf message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Net.Sockets;
using ProtoBuf;

public class NetworkPacket
{
	public byte MainId
	{
		get { return _mainId; }
		set { _mainId = value; }
	}
	public byte SubId
	{
		get { return _subId; }
		set { _subId = value; }
	}

	private byte _mainId;
	private byte _subId;
	private MemoryStream _ms = new MemoryStream();

	public void SetData(byte[] data, int index, int count)
	{
		_ms.Write(data, index, count);
	}

	public byte[] GetData()
	{
		return _ms.ToArray();
	}

	public long Length
	{
		// Adds two for the header bytes; a three-byte body gives 5, the size Serialize needs in
		// its target array.
		get { return _ms.Length + 2; }
	}

	public void Unserialize(byte[] data)
	{
		_ms.Seek(0, SeekOrigin.Begin);
		_ms.Position = 0;

		if (data.Length >= 1)
		{
			_mainId = data[0];
		}

		if (data.Length >= 2)
		{
			_subId = data[1];
		}

		if ((_mainId == 1) && (_subId == 2))
		{
			ScreenLog.LogMessage("[Receive] Receive 0102");
		}

		if (data.Length > 2)
		{
			_ms.Write(data, 2, data.Length - 2);
		}
	}

	public void Serialize(byte[] data)
	{
		data[0] = _mainId;
		data[1] = _subId;

		if (_ms.Length > 0)
		{
			_ms.ToArray().CopyTo(data, 2);
		}
	}

	public T GetPacketData<T>() where T : IExtensible, new()
	{
		try
		{
			ProtobufSerializer serializer = new ProtobufSerializer();
			_ms.Seek(0, SeekOrigin.Begin);
			_ms.Position = 0;
			object retobj = serializer.Deserialize(_ms, null, typeof(T));
			return (T)retobj;
		}
		catch (Exception e)
		{
			ScreenLog.LogMessage(string.Format("[Receive] GetPacketData<T>(): {0}", e.ToString()));
		}

		// Reached only when decoding throws; for class message types this is null.
		return default(T);
	}
}
