/*
 * Reports connectivity by opening a stream to a public web address. Success returns true at once,
 * and any exception, such as a failed lookup, returns false.
 */
using System.Net;

namespace SyraVik
{
    public class fnet
    {
        public static bool AmNet()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
