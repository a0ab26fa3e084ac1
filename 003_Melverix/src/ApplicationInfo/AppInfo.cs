/*
 * Holds application-wide text in one shared instance: a title fixed at construction, which the
 * update window shows, and a status message that any holder can replace.
 */
namespace ApplicationInfo {
    class AppInfo {
        private string title;

        private string statusMessage;

        /// <summary>
        /// Created once during type initialization, so Instance always returns this same object.
        /// </summary>
        static readonly AppInfo instance = new AppInfo();

        public static AppInfo Instance()
        {
            return instance;
        }

        public string Title
        {
            get {
                return title;
            }

            private set {
                title = value;
            }
        }

        public string GetStatusMessage()
        {
            return statusMessage;
        }

        public void SetStatusMessage(string value)
        {
            statusMessage = value;
        }

        private AppInfo() {
            Title = "下载工具";
        }
    }
}
