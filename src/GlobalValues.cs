/*
 * Static read-only properties give a registry key path for the logging mode and a log folder
 * derived from the running assembly's location.
 */
using System.IO;
using System.Reflection;

namespace InetTools
{
    public static class GlobalValues
    {
        public static string LoggingRegistryPath
        {
            get
            {
                return @"hkey_local_machine\software\evritra\EvritraWelcome\LoggingMode";
            }
        }
        public static string LogDir
        {
            get
            {
                // Joined with a backslash, so C:\App becomes C:\App\Logs.
                return CurrentWorkingDirectory + @"\Logs";
            }
        }
        public static string CurrentWorkingDirectory
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }
    }
}
