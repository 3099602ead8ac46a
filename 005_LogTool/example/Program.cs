namespace LogTool.Example
{
    /// <summary>
    /// Logs its command-line text through LogTool, which appends it to D:\UWPLog\uwp.log.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            LogTool.LOGGER_DEBUG(string.Join(" ", args));
        }
    }
}
