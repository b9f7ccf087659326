using UnityEngine;

public class GuildWindow : UIControl
{
	//关闭
	public UIImageButton		uiImageButton_Close;
	//创建工会
	public UIImageButton		uiImageButton_Create;
	//我的工会
	public UIImageButton		uiImageButton_MyGuild;
	//公会消息
	public UIImageButton		uiImageButton_Message;
	//入会申请
	public UIImageButton		uiImageButton_Apply;
	//加入工会
	public UIImageButton		uiImageButton_Search;


	public GuildWindow(Window _win)
	{
		//关闭
		uiImageButton_Close			= _win.GetComponent<UIImageButton>("UIImageButton_Close");
		//创建工会
		uiImageButton_Create		= _win.GetComponent<UIImageButton>("ButtonList/1_Button_Create");
		//我的工会
		uiImageButton_MyGuild		= _win.GetComponent<UIImageButton>("ButtonList/2_Button_MyGuild");
		//公会消息
		uiImageButton_Message		= _win.GetComponent<UIImageButton>("ButtonList/3_Button_Message");
		//入会申请
		uiImageButton_Apply			= _win.GetComponent<UIImageButton>("ButtonList/4_Button_Apply");
		//加入工会
		uiImageButton_Search		= _win.GetComponent<UIImageButton>("ButtonList/5_Button_Search");
	}

	/// <summary>
	/// 刷新创建工会
	/// </summary>
	public void RefreshCreateMyGuild()
	{

	}

	/// <summary>
	/// 刷新我的工会
	/// </summary>
	public void RefreshMyGuild()
	{

	}

	/// <summary>
	/// 刷新我的工会消息
	/// </summary>
	public void RefreshMyGuildMessage()
	{
		
	}

	/// <summary>
	/// 刷新我的工会申请
	/// </summary>
	public void RefreshMyGuildApply()
	{
		
	}

	/// <summary>
	/// 刷新搜索工会
	/// </summary>
	public void RefreshMyGuildSearch()
	{
		
	}
}
