/*
 * Extends WebClient so that each request it builds gets the Timeout value, in milliseconds, copied
 * onto it inside GetWebRequest before the request is used.
 */
using System;
using System.Net;

namespace TALTANOR.Update
{
    public class ExtendedWebClient : WebClient
    {
        /// <summary>
        /// Time in milliseconds
        /// </summary>
        public int Timeout { get; set; }

        public ExtendedWebClient()
            :base()
        {
            // The default is 100 seconds.
            Timeout = 100000;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);
            if (result != null)
            {
                result.Timeout = this.Timeout;
            }
            return result;
        }
    }
}
