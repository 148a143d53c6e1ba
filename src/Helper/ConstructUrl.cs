/*
 * Joins base and path with one slash and no trimming, so a base that ends in a slash yields a
 * double slash.
 */
using System;

namespace NepalSambatToday.Helper
{
    public class ConstructUrl
    {
        public static Uri ConstructAPIUrl(string baseUrl, string controllerUrl)
        {
            return new Uri(baseUrl + "/" + controllerUrl);
        }
    }
}
