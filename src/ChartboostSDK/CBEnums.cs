namespace ChartboostSDK
{
	// enum definition for the levelType parameter of Chartboost.CBAnalytics.TrackLevelInfo(CBLevelType..)
	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED	 = 1,
		CURRENT_AREA			 = 2,
		CHARACTER_LEVEL			 = 3,
		OTHER_SEQUENTIAL		 = 4,
		OTHER_NONSEQUENTIAL		 = 5
	}

	public enum CBImpressionError {
		Internal = 0,                           // error internal to the Chartboost library
		InternetUnavailable = 1,                // network not available
		TooManyConnections = 2,                 // too many ongoing web connections
		WrongOrientation = 3,                   // wrong orientation, applies to @c CBLocationHomeScreen
		FirstSessionInterstitialsDisabled = 4,  // first session interstitials disabled
		NetworkFailure = 5,                     // network operation failed
		NoAdFound = 6,                          // no ad to display found
		/// <summary>
		/// Value 7 is not defined.
		/// </summary>
		ImpressionAlreadyVisible = 8,           // ad already on screen and not yet disappeared, only one impression can be displayed at a time
		NoHostActivity = 9,						// no current activity, host app not active
		UserCancellation = 10,      		// user cancelled the ad by tapping into the app
		/// <summary>
		/// Locations must be non-empty and at most 20 characters.
		/// </summary>
		InvalidLocation = 11,      			// CBLocation string given to the function was invalid (empty string or longer than 20 chars)
		VideoUnAvailable = 12,				// No Video has been cached when trying to show()
		VideoIdMissing = 13,				// The video ID was not found while trying to download it. Check your Chartboost impression call
		ErrorPlayingVideo = 14,				// There was an error on the OS's media player.
		InvalidResponse = 15,				// The Chartboost server response contains invalid informations.
		AssetsDownloadFailure = 16,			// The necessary assets required for displaying an interstitial/rewarded video failed to download.
		ErrorCreatingView = 17,				//  There was an error while creating a web view.
		ErrorDisplayingView = 18			//  There was an error when displaying a view. @see didFailToLoadInPlayImpression
		}
	

	// Behavior of Chartboost views in regard to the iPhone status bar
	public enum CBStatusBarBehavior { 
		/// <summary>
		/// Only affects iPhone status bar handling; other platforms ignore it.
		/// </summary>
		Ignore,						// Do not change the status bar for Chartboost
		RespectButtons,				// Hide/show the status bar only according to the Chartboost close buttons
		Respect						// Always respect the setting in the iPhone operating system
	}
}
