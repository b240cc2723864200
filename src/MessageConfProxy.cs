/*
 * Lazily creates one shared table of message templates keyed by message ID, loaded from the
 * conf_message_c XML resource when the instance is built. SetSource turns each Conf_Message node
 * into a MessageVO, passing the text fields through LMForConf.combinLang; a later node with the
 * same ID replaces an earlier one. GetMessageVOByID throws when an ID is not in the table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XmlParser;

public class MessageConfProxy
{
	private static MessageConfProxy m_pInstance;

	private Dictionary<int, MessageVO> m_pDictionary;

	public MessageConfProxy()
	{
		// Parsing runs in the constructor, so the first GetInstance access pays for the whole
		// load.
		this.SetSource();
	}

	public static MessageConfProxy GetInstance
	{
		get
		{
			if (MessageConfProxy.m_pInstance == null)
			{
				// If the constructor throws, this assignment never happens, so the next
				// GetInstance tries the load again.
				MessageConfProxy.m_pInstance = new MessageConfProxy();
			}
			return MessageConfProxy.m_pInstance;
		}
	}

	public static bool HasInstance
	{
		get
		{
			return MessageConfProxy.m_pInstance != null;
		}
	}

	public void SetSource()
	{
		// A new dictionary is made first, so calling SetSource again rebuilds the table from
		// scratch.
		this.m_pDictionary = new Dictionary<int, MessageVO>();
		string source = TResources.loadText("conf/conf_message_c", "xml");
		XMLParser x = new XMLParser();
		XMLNode xmlnode = x.Parse(source);
		XMLNodeList nodeList = xmlnode.GetNodeList("Conf_Message_Tab>0>Conf_Message");
		int count = nodeList.Count;
		for (int i = 0; i < count; i++)
		{
			XMLNode xmlnode2 = nodeList[i] as XMLNode;
			MessageVO messageVO = new MessageVO();
			// int.Parse throws on a missing or non-numeric ID or type, which stops the whole load.
			messageVO.nID = int.Parse(xmlnode2.GetValue("message_ID>0>_text"));
			messageVO.nType = int.Parse(xmlnode2.GetValue("message_type>0>_text"));
			messageVO.strFrom = LMForConf.combinLang(xmlnode2.GetValue("message_title>0>_text"), xmlnode2);
			messageVO.strTitle = LMForConf.combinLang(xmlnode2.GetValue("message_subtitle>0>_text"), xmlnode2);
			messageVO.strDesc = LMForConf.combinLang(xmlnode2.GetValue("message_resume>0>_text"), xmlnode2);
			messageVO.strInfo = LMForConf.combinLang(xmlnode2.GetValue("message_content>0>_text"), xmlnode2);
			// Kept as raw text; MessageVO splits it on '|' each time a colour channel is read.
			messageVO.strColor = xmlnode2.GetValue("message_rgb>0>_text");
			this.m_pDictionary[messageVO.nID] = messageVO;
		}
	}

	public Dictionary<int, MessageVO> pDictionary
	{
		get
		{
			if (this.m_pDictionary == null)
			{
				this.m_pDictionary = new Dictionary<int, MessageVO>();
			}
			return this.m_pDictionary;
		}
	}

	public MessageVO GetMessageVOByID(int nID)
	{
		if (this.m_pDictionary.ContainsKey(nID))
		{
			return this.m_pDictionary[nID];
		}
		// Absent IDs throw rather than return null, so callers must pass IDs present in the
		// config.
		throw new Exception("无法查找到留言,ID : " + nID);
	}
}
