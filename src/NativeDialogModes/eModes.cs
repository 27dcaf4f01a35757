namespace NativeDialogModes
{
	/// <summary>
	/// Chooses how the share dialog opens: an in-app web view or switching to the native app.
	/// </summary>
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE,				// Opens iOS Webview Dialog
		FAST_APP_SWITCH_SHARE_DIALOG		// Opens NativeAppSwitchShare Dialog
	}
}
