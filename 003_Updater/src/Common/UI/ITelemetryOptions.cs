namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Settings that hold whether the user lets the program send usage statistics
    /// </summary>
    public interface ITelemetryOptions
    {
        /// <summary>
        /// Whether usage statistics are sent
        /// </summary>
        bool TelemetryOn { get; set; }
    }
}
