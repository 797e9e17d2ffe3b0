namespace GoogleMobileAds.Api
{
	// Determines the position of the banner.
	public enum AdPosition
	{
		// The banner appears at the top of the screen.
		Top = 0,

		// The banner appears at the bottom of the screen.
		Bottom = 1,
	};
}
