/*
 * Exposes the two configuration strings that MainWindow reads.
 */
namespace NepalSambatToday.Config
{
    public interface IAppConfig
    {
        string ApiBaseUrl { get; set; }
        string NSWebsiteLink { get; set; }
    }
}
