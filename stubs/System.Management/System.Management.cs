// A stand-in for WMI, which runs only on Windows. It serves the one class that InetTools asks for,
// Win32_NetworkAdapter, from this machine's network interfaces: no general query parser.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (!queryString.EndsWith(" FROM Win32_NetworkAdapter"))
                throw new NotSupportedException(queryString);
            // One adapter per interface but loopback, which WMI gives no connection status.
            // NetConnectionStatus 2 is Connected, 7 is Media disconnected.
            return new ManagementObjectCollection(NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => new ManagementObject((ushort)(nic.OperationalStatus == OperationalStatus.Up ? 2 : 7)))
                .ToList());
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(ushort netConnectionStatus)
        {
            properties["NetConnectionStatus"] = netConnectionStatus;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
