/*
 * Carries a background update check's result: updater, availability, error state and version.
 */
namespace SelroFen
{
    public class AutoUpdateEventArgs
    {
        public AutoUpdater TheUpdater;
        public bool UpdatesAvailable;
        public bool ErrorOccurred;
        public string ErrorMessage = "";
        public string AvailableVersion = "";
    }
}
