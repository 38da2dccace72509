// Stand-in for the maker's telemetry service (SelsaRen.Common.ReactiveTelemetry): nothing is sent;
// each event is written to the log.
using System.Collections.Generic;
using System.Linq;
using SelsaRen.Common.Updater.Logging;

namespace SelsaRen.Common.ReactiveTelemetry
{
    /// <summary>
    /// Usage events of the program
    /// </summary>
    public class Telemetry
    {
        private Telemetry() { }

        /// <summary>
        /// Gets the telemetry
        /// </summary>
        public static Telemetry Instance { get; } = new Telemetry();

        /// <summary>
        /// Records the use of a feature
        /// </summary>
        public void FeatureClick(string area, string feature, Dictionary<string, string> data = null)
        {
            Log("Feature", area, feature, data);
        }

        /// <summary>
        /// Records a setting in use
        /// </summary>
        public void Config(string area, string key, Dictionary<string, string> data = null)
        {
            Log("Config", area, key, data);
        }

        private static void Log(string kind, string area, string name, Dictionary<string, string> data)
        {
            string details = data == null ? string.Empty : string.Join(", ", data.Select(p => p.Key + "=" + p.Value));
            Logger.Info("Telemetry (not sent) {0} {1}/{2} {3}", kind, area, name, details);
        }
    }
}
