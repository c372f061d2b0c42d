namespace ProjectManagerUI
{
	/// <summary>
	/// What a click on the tray balloon should do: reload the file another user saved, or nothing.
	/// </summary>
	public enum NotifyBalloonAction
	{
		Other,
		ReloadFileMessage
	}
}
