/*
 * Reports for each command-line address whether InetTools finds that web resource available, then
 * internet and network adapter availability and the log directory.
 */
using System;

namespace InetTools
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (string address in args)
            {
                Console.WriteLine(address + ": " + InetTools.IsWebResourceAvailable(address));
            }
            Console.WriteLine("Internet: " + InetTools.IsInternetAvailable());
            Console.WriteLine("Network adapter: " + InetTools.IsNetworkAdapterAvailable());
            Console.WriteLine("Logs: " + GlobalValues.LogDir);
        }
    }
}
