using System.Collections.Generic;
using System.Diagnostics;

namespace DTSCommon
{
    /// <summary>
    /// One instance per process holding what the program tells its parts about itself: its file
    /// version, whether it runs in factory mode, and further named properties (e.g. "Factory").
    /// </summary>
    public class SharedInfo
    {
        private static readonly SharedInfo instance = new SharedInfo();
        private readonly Dictionary<string, object> appProperties = new Dictionary<string, object>();

        private SharedInfo()
        {
        }

        public static SharedInfo Instance
        {
            get { return instance; }
        }

        public Dictionary<string, object> AppProperties
        {
            get { return appProperties; }
        }

        public bool Factory { get; set; }

        public FileVersionInfo FileInfo { get; set; }
    }
}
