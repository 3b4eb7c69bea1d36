/*
 * Sets up how the service reports unhandled errors and where trace output goes.
 * SetupExceptionHandlers builds an event-log handler and an email handler, then attaches both to
 * the application. The email handler takes its recipients, mail server and enabled flag from
 * Configuration through SetupEmailExceptionHandler, which runs again each time configuration
 * reloads. The handler and the last administrator address applied are kept in static fields, so
 * later calls update that same handler rather than building a new one.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;

using TELTANOR.Components.ExceptionHandling.Common;
using TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.Service
{
    public static class ErrorReportingHelper
    {
        /// <summary>
        /// Null until SetupExceptionHandlers runs, and SetupEmailExceptionHandler does nothing
        /// while it is null.
        /// </summary>
        private static EmailExceptionHandler emailExceptionHandler;
        /// <summary>
        /// Holds the administrator address applied by the previous SetupEmailExceptionHandler call,
        /// so that address can be dropped when configuration now holds a different one.
        /// </summary>
        private static string administratorEmail;

        public static void SetupExceptionHandlers()
        {
            // Setup event log exception handling.
            string eventSource = "TELTANOR Exchange Connector Service";
            EventLogExceptionHandler eventLogExceptionHandler = new EventLogExceptionHandler(eventSource);
            eventLogExceptionHandler.AttachToApplication();

            // Setup email error reporting.
            emailExceptionHandler = new EmailExceptionHandler(eventSource);

            // Setup the other options.
            SetupEmailExceptionHandler();

            // Attached only after the recipients and server settings are applied, so the handler
            // starts with the configuration as it stands.
            emailExceptionHandler.AttachToApplication();
        }

        public static void SetupEmailExceptionHandler()
        {
            if (emailExceptionHandler != null)
            {
                // Setup destination email addresses.
                string[] toTDs = new string[] { "errors@vendor.example" };

                if (Configuration.SendFatalErrorReports)
                {
                    if (!emailExceptionHandler.EmailAddressExists(toTDs[0]))
                        emailExceptionHandler.AddEmailAddress(toTDs[0]);
                }
                else
                {
                    if (emailExceptionHandler.EmailAddressExists(toTDs[0]))
                        emailExceptionHandler.RemoveEmailAddress(toTDs[0]);
                }

                // An address replaced since the last load is removed first.
                if (administratorEmail != null && administratorEmail != Configuration.AdministratorEmail)
                    emailExceptionHandler.RemoveEmailAddress(administratorEmail);
                // Example: if the last call applied an old address and configuration now holds a
                // new one, the old address has just been removed, the new one is stored here and,
                // when EmailAdministrator is true, it is added below.
                administratorEmail = Configuration.AdministratorEmail;

                if (Configuration.EmailAdministrator)
                {
                    if (!emailExceptionHandler.EmailAddressExists(Configuration.AdministratorEmail))
                        emailExceptionHandler.AddEmailAddress(Configuration.AdministratorEmail);
                }
                else
                {
                    if (emailExceptionHandler.EmailAddressExists(Configuration.AdministratorEmail))
                        emailExceptionHandler.RemoveEmailAddress(Configuration.AdministratorEmail);
                }
                				
				emailExceptionHandler.SmtpServer = Configuration.ExchangeServer;
				emailExceptionHandler.SmtpServerPort = Configuration.ExchangeSmtpPort;
				emailExceptionHandler.EnableSsl = Configuration.ExchangeSmtpUseSsl;

                // With both flags off the handler is disabled, and both address checks above have
                // already removed their addresses.
                emailExceptionHandler.Enabled = Configuration.SendFatalErrorReports || Configuration.EmailAdministrator;
            }
        }

        public static void SetupTracing()
        {
            // Each call made while tracing is on adds another listener, which writes to a log file
            // in the executing assembly's folder.
            if (Configuration.TraceSwitch.Level > TraceLevel.Off)
            {
                // Add the trace output listener.
                Assembly entryAssembly = Assembly.GetExecutingAssembly();
                FileInfo fileInfo = new FileInfo(entryAssembly.Location);
                string traceLogPath = fileInfo.DirectoryName + "\\ExchangeConnectorServiceTraceLog.log";
                TextWriterTraceListener traceListener = new TextWriterTraceListener(traceLogPath);

                Trace.Listeners.Add(traceListener);
            }
        }

    }
}
