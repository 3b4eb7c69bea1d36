/*
 * Captures an exception together with facts about the runtime, operating system and application
 * version, and renders them as the plain-text body used for error mails. The exception and a UTC
 * timestamp are fixed at construction, and every other value is read when its property is asked
 * for. ToString assembles the body from StackTrace, the environment properties and ExceptionData,
 * and SendByEmail mails that text. Subclasses can supply a different assembly for the version
 * through the virtual EntryAssembly and extend the body by overriding ToString.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Security;
using System.Security.Policy;
using System.Collections;
using System.Reflection;
using System.Net.Mail;
using System.Net.Mime;
using System.Diagnostics;
using System.Web;

namespace TELTANOR.Components.ExceptionHandling.Common
{
    public class ErrorReport
    {
        private Exception exception;
        /// <summary>
        /// Held in UTC and converted to local time only when ToString prints it.
        /// </summary>
        private DateTime dateTime;

        /// <summary>
        /// A null exception is allowed, and Message, StackTrace and ExceptionData then return null.
        /// </summary>
        public ErrorReport(Exception exception)
        {
            this.exception = exception;
            this.dateTime = DateTime.UtcNow;
        }

        /// <summary>
        /// ApplicationVersion reads its version from this assembly. WebErrorReport returns the
        /// assembly passed to its constructor instead.
        /// </summary>
        protected virtual Assembly EntryAssembly
        {
            get
            {
                return Assembly.GetEntryAssembly();
            }
        }

        public Version ApplicationVersion
        {
            get
            {
                AssemblyName assemblyName = EntryAssembly.GetName();
                return assemblyName.Version;
            }
        }

        public string Message
        {
            get
            {
                if (exception != null)
                    return exception.Message;
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns exception.ToString(), which holds the exception type, the message and any inner
        /// exceptions as well as the stack trace.
        /// </summary>
        public string StackTrace
        {
            get
            {
                if (exception != null)
                    return exception.ToString();
                else
                    return null;
            }
        }

        public DateTime DateTime
        {
            get
            {
                return dateTime;
            }
        }

        public Version DotNetFrameworkVersion
        {
            get
            {
                return Environment.Version;
            }
        }

        public OperatingSystem OperatingSystemVersion
        {
            get
            {
                return Environment.OSVersion;
            }
        }

        /// <summary>
        /// Produces one line per loaded assembly per security policy level, naming the matching
        /// code group and its permission set; 3 assemblies and 4 levels give 12 lines.
        /// </summary>
        public string PermissionSet
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // A fresh enumerator for each assembly, because the inner loop runs the
                    // previous one to its end.
                    IEnumerator enumerator = SecurityManager.PolicyHierarchy();

                    while (enumerator.MoveNext())
                    {
                        PolicyLevel policyLevel = (PolicyLevel)enumerator.Current;
                        CodeGroup group = policyLevel.ResolveMatchingCodeGroups(assembly.Evidence);

                        builder.AppendFormat("Assembly {0}: (Policy Level: {1}, Policy Group: {2}, Permission Set: {3})\r\n", assembly.FullName, policyLevel.Label, group.Name, group.PermissionSetName);
                    }
                }

                return builder.ToString();
            }
        }

        public string ExceptionData
        {
            get
            {
                if (exception != null)
                {
                    StringBuilder builder = new StringBuilder();

                    IEnumerator enumerator = exception.Data.Keys.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        // Writes each Data entry as "key = value" on its own line. An exception
                        // with no Data entries yields an empty string.
                        builder.AppendFormat("{0} = {1}\r\n", enumerator.Current, exception.Data[enumerator.Current]);
                    }

                    return builder.ToString();
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The body comes from the virtual ToString, so a WebErrorReport also sends its request
        /// details. Exceptions from Send reach the caller.
        /// </summary>
        public void SendByEmail(string toAddress, string fromAddress, string subject, SmtpClient smtpClient)
        {
            MailMessage mailMessage = new MailMessage();
            mailMessage.To.Add(toAddress);
            mailMessage.From = new MailAddress(fromAddress);
            mailMessage.Subject = subject;
            mailMessage.Body = ToString();

            smtpClient.Send(mailMessage);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // For a null exception, AppendLine(null) writes only the line break.
            builder.AppendLine(StackTrace);
            builder.AppendLine();

            builder.AppendFormat("Date/Time: {0}\r\n", dateTime.ToLocalTime());
            builder.AppendFormat(".NET Framework Version: {0}\r\n", DotNetFrameworkVersion);
            builder.AppendFormat("Operating System Version: {0}\r\n", OperatingSystemVersion);
            builder.AppendFormat("Application Version: {0}\r\n", ApplicationVersion);
            builder.AppendLine();

            builder.AppendLine("Exception Data:");
            builder.AppendLine(ExceptionData);

            return builder.ToString();
        }
    }
}
