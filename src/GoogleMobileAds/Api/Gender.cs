namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Represents a value for a user's gender. Only consulted if the app
	/// publisher has consent to share this information with ad networks
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown comes first, so it is the value an unset Gender field holds.
		/// </summary>
		Unknown, 
		Male, 
		Female
	}
}
