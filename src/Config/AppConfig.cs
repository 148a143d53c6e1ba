/*
 * Reads the API base address and the website link from an optional appsettings.json when
 * constructed. A missing file or key leaves the value as an empty string.
 */
using Microsoft.Extensions.Configuration;

namespace NepalSambatToday.Config
{
    public class AppConfig : IAppConfig
    {
        public string ApiBaseUrl { get; set; }
        public string NSWebsiteLink { get; set; }


        public AppConfig()
        {
            IConfigurationBuilder builder = new ConfigurationBuilder().AddJsonFile("appsettings.json",
                optional: true, reloadOnChange: true);
            IConfigurationRoot configuration = builder.Build();

            // A colon marks nesting, so NSApi:BaseUrl is BaseUrl inside an NSApi object. Values
            // are copied once, so a later reload does not change them.
            this.ApiBaseUrl = configuration.GetValue<string>("NSApi:BaseUrl", "");
            this.NSWebsiteLink = configuration.GetValue<string>("NSLink:NSWebsiteLink", "");
        }
    }
}
