/*
 * Writes an exception to the Windows event log as an error entry, and can hook itself to an
 * application domain's unhandled-exception event. The event source is the application name, which
 * is either given to the constructor or built from the entry assembly's company and product
 * attributes. A log write that throws Win32Exception or InvalidOperationException is swallowed
 * inside HandleException.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;

namespace TELTANOR.Components.ExceptionHandling.Common
{
    public class EventLogExceptionHandler : IExceptionHandler
    {
        private string applicationName;

        /// <summary>
        /// Company "A" and Product "B" give the source "A B". Both attributes must exist on the
        /// entry assembly, since taking [0] of an empty array throws.
        /// </summary>
        public EventLogExceptionHandler()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();

            AssemblyCompanyAttribute companyAttribute =
                (AssemblyCompanyAttribute)entryAssembly.GetCustomAttributes(
                    typeof(AssemblyCompanyAttribute), true)[0];

            AssemblyProductAttribute productAttribute =
                (AssemblyProductAttribute)entryAssembly.GetCustomAttributes(
                    typeof(AssemblyProductAttribute), true)[0];

            applicationName = String.Format("{0} {1}", companyAttribute.Company, productAttribute.Product);
        }

        public EventLogExceptionHandler(string applicationName)
        {
            this.applicationName = applicationName;
        }

        #region IExceptionHandler Members

        public void HandleException(Exception exception)
        {
            try
            {
                string message;

                // A null exception arrives when the unhandled-exception object is not an
                // Exception.
                if (exception == null)
                {
                    message = "A fatal error occurred. Further details about the error could not be retrieved.";
                }
                else
                {
                    message = String.Format("A fatal error occurred.\r\nDetails: {0}", exception);
                }

                EventLog.WriteEntry(applicationName, message, EventLogEntryType.Error);
            }
            catch (Win32Exception)
            {
                // Just eat the exception. We don't want to cascade exceptions and crash the app. 
            }
            catch (InvalidOperationException)
            {
                // Just eat the exception. We don't want to cascade exceptions and crash the app. 
            }
        }

        public void AttachToApplication()
        {
            AttachToApplication(AppDomain.CurrentDomain);
        }

        /// <summary>
        /// Attaching twice subscribes twice, which writes two log entries per unhandled exception.
        /// </summary>
        public void AttachToApplication(AppDomain appDomain)
        {
            appDomain.UnhandledException += new UnhandledExceptionEventHandler(appDomain_UnhandledException);
        }

        #endregion

        void appDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // "as" yields null for a non-Exception object, and HandleException then writes the
            // shorter message.
            Exception exception = e.ExceptionObject as Exception;

            HandleException(exception);
        }
    }
}
