// Stand-in for the maker's licence and activation service (SelsaRen.Activation). The licence server always
// refuses an activation, so the product stays an evaluation, counted from the first run recorded on this machine.
using System;
using System.Globalization;
using System.IO;
using SelsaRen.Common.Misc;

namespace SelsaRen.Activation
{
    /// <summary>
    /// Licence state of the product
    /// </summary>
    public enum ActivationState
    {
        Evaluation,
        EvaluationExpired,
        Activated
    }

    /// <summary>
    /// Edition the licence is for
    /// </summary>
    public enum ActivationVersion
    {
        Evaluation,
        Professional
    }

    /// <summary>
    /// Licence of the product on this machine
    /// </summary>
    public class ActivationManager
    {
        /// <summary>
        /// Length of the evaluation in days
        /// </summary>
        public const int EVALUATION_DAYS = 14;

        private static ActivationManager s_instance;
        private readonly DateTime m_firstRun;

        private ActivationManager(string recordFile)
        {
            if (!File.Exists(recordFile))
            {
                File.WriteAllText(recordFile, DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture));
            }
            // A record that cannot be read counts as an evaluation that has run out
            m_firstRun = long.TryParse(File.ReadAllText(recordFile), NumberStyles.None, CultureInfo.InvariantCulture, out long ticks)
                ? new DateTime(ticks, DateTimeKind.Utc) : DateTime.MinValue;
        }

        /// <summary>
        /// Gets the licence of the product; the first call records the first run on this machine
        /// </summary>
        public static ActivationManager Instance()
        {
            return s_instance ?? (s_instance = new ActivationManager(
                Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "evaluation.dat")));
        }

        /// <summary>
        /// Gets the days of the evaluation left; none when the clock stands before the first run
        /// </summary>
        public int DaysLeft
        {
            get
            {
                DateTime now = DateTime.UtcNow;
                return now < m_firstRun ? 0 : Math.Max(0, EVALUATION_DAYS - (int)(now - m_firstRun).TotalDays);
            }
        }

        /// <summary>
        /// Gets whether the product may run: only while the evaluation lasts, as no activation is ever granted
        /// </summary>
        public bool IsRunnable => DaysLeft > 0;

        /// <summary>
        /// Gets the licence state
        /// </summary>
        public ActivationState State => IsRunnable ? ActivationState.Evaluation : ActivationState.EvaluationExpired;

        /// <summary>
        /// Gets the edition
        /// </summary>
        public ActivationVersion Version => ActivationVersion.Evaluation;

        /// <summary>
        /// Gets the licence state as told to the user
        /// </summary>
        internal string StateText => IsRunnable
            ? $"Evaluation: {DaysLeft} of {EVALUATION_DAYS} days left"
            : "The evaluation period has ended";
    }
}
