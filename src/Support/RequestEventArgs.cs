/*
 * Event arguments that carry an HttpWebRequest set at construction and exposed through the
 * read-only Request property.
 */
using System;
using System.Windows.Forms;

using System.Net;

namespace Support
{
    internal class RequestEventArgs : EventArgs
    {
        internal HttpWebRequest request;

        internal RequestEventArgs(HttpWebRequest request)
        {
            this.request = request;
        }

        public HttpWebRequest Request
        {
            get
            {
                return request;
            }
        }
    }
}
