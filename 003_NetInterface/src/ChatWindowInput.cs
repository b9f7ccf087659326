/*
 * Watches a chat input each frame, warns once when it goes past 140 characters, and flags submits.
 */
using UnityEngine;

public class ChatWindowInput : MonoBehaviour
{
    protected const int Max_Characters = 140;

    public UIInput uiInput;
	public UILabel text;
	public bool isSend;
    public bool canExceedTipShow = true;
	
    /// <summary>
    /// Notification that pressing 'enter' should invoke a send.
    /// </summary>
    public void OnSubmit ()
    {
		isSend = true;
	}

    public void Update()
    {
        if (uiInput.value.Length > Max_Characters)
        {
            // The warning fires once per overflow: typing the 141st character shows it, and it can
            // only show again after the text drops back to 140 or fewer.
            if (canExceedTipShow)
            {
                canExceedTipShow = false;
                MessageUtility.ModifyMessage(150);  
            }
        }
        else
        {
            canExceedTipShow = true;
        }

        if (text != null && !text.supportEncoding)
        {
            text.supportEncoding = true;
        }
    }
}
