namespace SelsaRen.Common.Scripting.Metadata
{
    /// <summary>
    /// Receives a message about a statement that could not be loaded.
    /// </summary>
    public delegate void ParseErrorEventHandler(string message);

    /// <summary>
    /// Receives the loading progress: a text, the step reached of max steps.
    /// </summary>
    public delegate void InitProgressEventHandler(string text, int step, int max, bool useLoop);
}
