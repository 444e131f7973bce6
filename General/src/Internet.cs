/*
 * Judges connectivity only by whether DNS can resolve any of three host names.
 */
using System.Net;

namespace General
{
    public class Internet
    {
        /// <summary>
        /// Tries the names in turn and returns true on the first success. Any exception moves on to
        /// the next name, and false means all three lookups failed.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            try
            {
                Dns.GetHostEntry("www.vendor.example");
                return true;
            }
            catch
            {
                try
                {
                    Dns.GetHostEntry("www.google.com");
                    return true;
                }
                catch
                {
                    try
                    {
                        Dns.GetHostEntry("www.yahoo.com");
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
        }
    }
}
