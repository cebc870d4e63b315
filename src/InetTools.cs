/*
 * Three independent static checks report connectivity as booleans: an HTTP request to a given
 * address, DNS resolution of a fixed list of host names, and a WMI query for a connected network
 * adapter. They share no mutable state and need no call order. The HTTP and DNS checks turn
 * failures into false; the adapter query has no catch.
 */
namespace InetTools
{
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;
    /// <summary>
    /// Internet utility
    /// </summary>
    public class InetTools
    {
        /// <summary>
        /// These hosts are tried in order by IsInternetAvailable, and resolving any one of them
        /// counts as online.
        /// </summary>
        private static string ibmHostName = "www.ibm.com";
        private static string evritraHostName = "www.evritra.com";
        private static string googleHostName = "www.google.com";
        /// <summary>
        /// Verify that the internet resource is available
        /// </summary>
        /// <param name="netAddress">The full internet address. Please make sure that
        /// you are using the correct protocal in your address</param>
        /// <returns></returns>
        public static bool IsWebResourceAvailable(string netAddress)
        {
            bool result = false;
            HttpWebRequest webRequest = null;
            HttpWebResponse webResponse = null;
            try
            {
                webRequest = WebRequest.Create(netAddress) as HttpWebRequest;
                // GetResponse throws for non-success statuses, bad addresses and timeouts; the
                // catches turn all of these into false.
                webResponse = webRequest.GetResponse() as HttpWebResponse;

                // Status and length are still read from the response after this, and the response
                // is closed in finally.
                webRequest.Abort();
                // ContentLength is -1 when the server sends no length, so a 200 without a length
                // header still yields false.
                if ((webResponse.StatusCode == HttpStatusCode.OK) &&
                    (webResponse.ContentLength > -1))
                {
                    result = true;
                }
            }
            catch (WebException webException)
            {
                // An error status comes with a response of its own, which holds a connection too.
                if (webException.Response != null)
                {
                    webException.Response.Close();
                }
                result = false;
            }
            catch
            {
                result = false;
            }
            finally
            {
                // This closes the successful response; after a WebException it stays null, and the
                // error response was closed in the catch instead.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
            return result;
        }

        public static bool IsInternetAvailable()
        {
            String[] webHosts = {evritraHostName, ibmHostName, googleHostName};
            bool result = false;

            foreach (string webHostName in webHosts)
            {
                try
                {
                    var webHostEntry = System.Net.Dns.GetHostEntry(webHostName);
                    // Only a non-empty address list counts; a host that resolves to nothing leaves
                    // result false and the loop moves on.
                    if (webHostEntry.AddressList != null && webHostEntry.AddressList.Length > 0)
                    {
                        result = true;
                        break;
                    }
                }
                catch (Exception)
                {
                    // The loop continues with the next host, and result can only end true after
                    // the break above.
                    result = false;
                }
            }

            return result;
        }
        public static bool IsNetworkAdapterAvailable()
        {
            bool result = false;
            // A NetConnectionStatus of 2 means Connected, so the first adapter with that status
            // ends the search with true; adapters reporting null are skipped.
            using (ManagementObjectSearcher searcher =
            new ManagementObjectSearcher("SELECT NetConnectionStatus FROM Win32_NetworkAdapter"))
            using (ManagementObjectCollection mgmtObjects = searcher.Get())
            {
                foreach (ManagementObject mgmtObj in mgmtObjects)
                {
                    // Each object is disposed as it is visited, including the one that triggers
                    // the break.
                    using (mgmtObj)
                    {
                        if ((mgmtObj["NetConnectionStatus"] != null) &&
                            (Convert.ToInt32(mgmtObj["NetConnectionStatus"]).Equals(2)))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
