/*
 * Implements ISecurity with two network calls that do not throw: a ping reports connectivity as
 * true or false, and the release lookup returns a downloaded text file's content, or "Error" on
 * any failure.
 */
using System;
using AltaNex.BE;
using System.Net;

namespace AltaNex.BL
{
    internal class SecurityComponent : ISecurity
    {
        #region ISecurity Membri di

        public bool checkinternetconnectivity()
        {
            try
            {
                using (System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping())
                {
                    String host = "google.com";
                    byte[] buffer = new byte[32];
                    // The timeout is in milliseconds, so a reply slower than 50 ms counts as no
                    // connectivity.
                    int timeout = 50;
                    System.Net.NetworkInformation.PingOptions pingOptions = new System.Net.NetworkInformation.PingOptions();
                    System.Net.NetworkInformation.PingReply reply = myPing.Send(host, timeout, buffer, pingOptions);
                    // Any status other than Success falls through to the final false.
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success) return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        public string GetLastRelease()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    return wc.DownloadString("http://updates.example/version.txt");
                }
            }catch
            {
                // Callers cannot tell this value from a downloaded file whose content is the
                // literal text "Error".
                return "Error";
            }
        }

        #endregion
    }
}
