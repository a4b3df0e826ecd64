// Stand-in for NetPower's analytics SDK: records each event as a line of analysis.log instead of sending it.
using NetPower.Common.Enums;
using System.IO;

namespace NetPower.Common.Enums
{
    public enum DataServicesPlatform
    {
        BR_Software
    }
}

namespace NetPower.Analysis
{
    public static class AnalysisManager
    {
        static string app;

        public static void Initialize(string appId, string version, DataServicesPlatform platform, int unused1, int unused2, bool unused3, bool unused4)
        {
            app = appId + " " + version + " " + platform;
        }

        public static void ReportCustomEvent(string eventName, object properties)
        {
            File.AppendAllText("analysis.log", app + " " + eventName + "\n");
        }
    }
}
