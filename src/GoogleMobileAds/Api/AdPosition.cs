namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Values indicating positioning of an overlay such as a
	/// <see cref="BannerView"/> on the device.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Indicates position at the top of the screen.
		/// </summary>
		Top, 

		/// <summary>
		/// Indicates position at the bottom of the screen.
		/// </summary>
		Bottom, 

		/// <summary>
		/// Indicates position at the upper left of the screen.
		/// </summary>
		TopLeft, 

		/// <summary>
		/// Indicates position at the upper right of the screen.
		/// </summary>
		TopRight, 

		/// <summary>
		/// Indicates position at the lower left of the screen.
		/// </summary>
		BottomLeft, 

		/// <summary>
		/// Indicates position at the lower right of the screen.
		/// </summary>
		BottomRight, 

		/// <summary>
		/// Indicates position at the center of the screen.
		/// </summary>
		Center
	}
}
