/*
 * Defines the shared base for catalog datasources. Each subclass implements Load, and parse errors
 * reported while loading go through ProcessParseErrors, which rewords some messages, drops notices
 * about dropping missing objects and collects the rest in Errors.
 */
namespace SelsaRen.Build.Core.Datasources
{
  using System.Collections.Generic;
  using System.Windows.Forms;

  internal abstract class Datasource
  {
    #region Properties

    internal List<string> Errors { get; } = new List<string>();
    #endregion

    #region Methods

    internal abstract void Load();
    protected void ProcessParseErrors(string error)
    {
      if (!string.IsNullOrEmpty(error))
      {
        // Turns the two-character sequence backslash-n into a real line break.
        error = error.Replace("errors:\\n", "errors:\n");
        error = error.Replace("is duplicate. It ignored.", "is duplicated. It's ignored.");
        // A notice that starts with the DROP prefix and mentions a missing object is discarded.
        if (error.StartsWith("DROP statement is ignored for", System.StringComparison.Ordinal) &&
            error.Contains("Object does not exist"))
        {
          return;
        }
        Errors.Add(error);
      }
    }
    internal virtual void Free()
    {
      Errors.Clear();
    }
    #endregion
  }
}
