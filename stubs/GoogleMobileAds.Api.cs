// Plain stand-in for the Google Mobile Ads plug-in: the scripts only name it in a using line, so it
// is an empty namespace.
namespace GoogleMobileAds.Api { }
