/// <summary>
/// INFO shows only the OK button; CANCEL_CONFIRM shows the cancel button too.
/// </summary>
public class ConfirmPopUp : GUIScreen
{
	public void setMode(POPUP_TYPE mode)
	{
		transform.Find("CancelBtn").gameObject.SetActive(mode == POPUP_TYPE.CANCEL_CONFIRM);
	}

	public void setTitle(string title)
	{
		setLabel("Title", title);
	}

	public void setDesc(string desc)
	{
		setLabel("Desc", desc);
	}
}
