// Stand-in for the ad plug-in's AdSize and AdRequest: empty classes, so that its client interfaces
// build. No ads are shown here.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
