using System;

namespace CxUIULibrary.Example
{
    /// <summary>
    /// The library's caller: CxUIULib reads this program's own command line and picks its task.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            CxUIULib cxUIULib = new CxUIULib();
            Console.WriteLine("DisableCxUIUExeUI: " + cxUIULib._DisableCxUIUExeUI);

            cxUIULib.OnWorkerComplete += message =>
            {
                Console.WriteLine("OnWorkerComplete: " + (message ?? "null"));
                if (cxUIULib._SupportedSSIDs != null)
                {
                    Console.WriteLine("SupportedSSIDs: " + cxUIULib._SupportedSSIDs);
                }
            };
            cxUIULib.WorkerMethod();
        }
    }
}
