/*
 * Lists gender values with fixed numbers, with zero meaning Unknown.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
