namespace GoogleMobileAds.Api
{
    // Demographic Information: Gender.
    public enum Gender
    {
        // This is the default server-side value when no value is set.
        Unknown = 0,

        // Male gender.
        Male = 1,

        // Female gender.
        Female = 2
    }
}
