/*
 * Native ad kinds; CustomTemplate is the only value and is numbered 0.
 */
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate
	}
}
