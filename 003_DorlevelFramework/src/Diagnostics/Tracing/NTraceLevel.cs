namespace Dorlevel.Framework.Diagnostics.Tracing
{
    /// <summary>
    /// Trace levels. A message is written when the configured level is greater than or equal to its level.
    /// </summary>
    public enum NTraceLevel
    {
        Fatal = 0,
        Error = 1,
        Warning = 2,
        Info = 3,
        Verbose = 4
    }
}
