// Stand-in for the full-screen (interstitial) ad helper the scripts call. There is no ad network
// here: both calls show nothing.
public static class MyAdvertisement
{
    public static void ShowFullNormal() { }
    public static void ShowFullWhenExit() { }
}
