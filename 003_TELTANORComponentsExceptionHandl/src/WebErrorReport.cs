/*
 * Extends ErrorReport with details of the HTTP request being served, appending the URL, referrer,
 * request headers and form data to the base body. The caller passes the assembly whose version
 * should be reported, and the overridden EntryAssembly uses it in place of the base lookup. The
 * request is read only when a property or ToString is called, so it must still be usable at that
 * point.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Web;
using System.Reflection;

namespace TELTANOR.Components.ExceptionHandling.Common
{
    public class WebErrorReport : ErrorReport
    {
        private HttpRequest request;
        private Assembly entryAssembly;

        /// <summary>
        /// request must not be null, because Url, UrlReferrer, the headers, the form and ToString
        /// all dereference it.
        /// </summary>
        public WebErrorReport(Assembly entryAssembly, Exception exception, HttpRequest request)
            : base(exception)
        {
            this.entryAssembly = entryAssembly;
            this.request = request;
        }

        public Uri Url
        {
            get
            {
                return request.Url;
            }
        }

        public Uri UrlReferrer
        {
            get
            {
                return request.UrlReferrer;
            }
        }

        public string HttpHeaders
        {
            get
            {
                // UrlDecode turns percent escapes such as %20 in the collection's string form back
                // into characters.
                return HttpUtility.UrlDecode(request.Headers.ToString());
            }
        }

        public string HttpPostData
        {
            get
            {
                return request.Form.ToString();
            }
        }

        protected override Assembly EntryAssembly
        {
            get
            {
                return entryAssembly;
            }
        }

        #region Public Methods

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(base.ToString());

            builder.AppendFormat("Url: {0}\r\n", request.Url);

            try
            {
                // UrlReferrer parses the Referer header and throws UriFormatException when it is
                // not a valid URI. That case is reported as no referrer.
                if (request.UrlReferrer != null)
                {
                    builder.AppendFormat("Referrer: {0}\r\n", request.UrlReferrer);
                }
                else
                {
                    builder.Append("Referrer: None\r\n");
                }
            }
            catch (UriFormatException)
            {
                builder.Append("Referrer: None\r\n");
            }
            builder.AppendLine();

            builder.AppendLine("Request headers: " + HttpHeaders);
            builder.AppendLine();

            // Prints the form collection's own string form; an empty form is printed as "None".
            if (request.Form.Count > 0)
            {
                builder.AppendFormat("HTTP POST Data: {0}\r\n", request.Form);
            }
            else
            {
                builder.Append("HTTP POST Data: None\r\n");
            }
            return builder.ToString();
        }

        #endregion
    }
}
