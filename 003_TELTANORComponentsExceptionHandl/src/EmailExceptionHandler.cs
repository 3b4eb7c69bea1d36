/*
 * Emails an error report for an exception to each registered address, one message per address, and
 * can hook itself to an application domain's unhandled-exception event. Constructors and
 * properties set the application name, SMTP host, port and SSL flag, and AddEmailAddress and
 * RemoveEmailAddress keep the recipient list. HandleException builds one ErrorReport and sends it
 * to all recipients through a single SmtpClient. If a send fails with an SMTP, HTTP or
 * authentication exception, the failure goes to the Windows event log and the loop moves on to the
 * next address. Setting Enabled to false makes HandleException do nothing.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Mime;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;

namespace TELTANOR.Components.ExceptionHandling.Common
{
    public class EmailExceptionHandler : IExceptionHandler
    {
        private string applicationName;
        private string smtpServer;
        private int smtpServerPort;
        private bool enableSsl;
        /// <summary>
        /// Maps each recipient address to its display name, or to null when none was given. Keys
        /// are compared case-sensitively, so "a@x" and "A@x" count as two recipients.
        /// </summary>
        private Dictionary<string, string> emailAddresses = new Dictionary<string, string>();
        /// <summary>
        /// Starts true, so a new handler sends mail until Enabled is set to false.
        /// </summary>
        private bool enabled = true;

        /// <summary>
        /// Builds the name from the entry assembly's company and product attributes: Company "A"
        /// and Product "B" give "A B". Both attributes must be present, since taking [0] of an
        /// empty attribute array throws.
        /// </summary>
        public EmailExceptionHandler()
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

        /// <summary>
        /// Leaves the SMTP host and port unset, so the client keeps whatever it picked up from
        /// configuration.
        /// </summary>
        public EmailExceptionHandler(string applicationName)
        {
            this.applicationName = applicationName;
        }

        public EmailExceptionHandler(string applicationName, string smtpServer, int smtpServerPort)
        {
            this.applicationName = applicationName;
            this.smtpServer = smtpServer;
            this.smtpServerPort = smtpServerPort;
        }

        public EmailExceptionHandler(string smtpServer, int smtpServerPort)
        {
            this.smtpServer = smtpServer;
            this.smtpServerPort = smtpServerPort;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public string SmtpServer
        {
            get
            {
                return smtpServer;
            }
            set
            {
                smtpServer = value;
            }
        }

        public int SmtpServerPort
        {
            get
            {
                return smtpServerPort;
            }
            set
            {
                smtpServerPort = value;
            }
        }

        public bool EnableSsl
        {
            get
            {
                return enableSsl;
            }
            set
            {
                enableSsl = value;
            }
        }

        /// <summary>
        /// Registers the address without a display name, so mail goes to the bare address.
        /// </summary>
        public void AddEmailAddress(string emailAddress)
        {
            AddEmailAddress(emailAddress, null);
        }

        /// <summary>
        /// Throws ArgumentException for an address that is already registered, so each recipient
        /// gets at most one message per exception.
        /// </summary>
        public void AddEmailAddress(string emailAddress, string displayName)
        {
            if (emailAddresses.ContainsKey(emailAddress))
            {
                throw new ArgumentException("The specified email address already exists.", "emailAddress");
            }

            this.emailAddresses.Add(emailAddress, displayName);
        }

        public bool EmailAddressExists(string emailAddress)
        {
            return emailAddresses.ContainsKey(emailAddress);
        }

        /// <summary>
        /// Removing an address that is not registered does nothing.
        /// </summary>
        public void RemoveEmailAddress(string emailAddress)
        {
            emailAddresses.Remove(emailAddress);
        }

        public virtual void HandleException(Exception exception)
        {
            if (enabled)
            {
                // One report serves every recipient, so all messages carry the same text and the
                // same captured timestamp.
                ErrorReport report = new ErrorReport(exception);
                string subject = String.Format("{0} {1} - Error Report", applicationName, report.ApplicationVersion);

                // The parameterless client takes its defaults from the application's mail
                // configuration. The lines below override the host and port only when they were
                // set on this handler.
                SmtpClient smtpClient = new SmtpClient();
                smtpClient.EnableSsl = enableSsl;

                // A port of zero or less counts as not given.
                if (smtpServerPort > 0)
                {
                    smtpClient.Port = smtpServerPort;
                }
                if (smtpServer != null)
                {
                    smtpClient.Host = smtpServer;
                }

                // Each address gets its own message over the same client, and a logged failure for
                // one address does not stop the rest.
                foreach (string email in emailAddresses.Keys)
                {
                    string displayName = emailAddresses[email];

                    MailAddress address;
                    if (displayName == null)
                    {
                        address = new MailAddress(email);
                    }
                    else
                    {
                        address = new MailAddress(email, displayName);
                    }

                    MailMessage mailMessage = new MailMessage();
                    mailMessage.To.Add(address);
                    // Sender and recipient are the same address.
                    mailMessage.From = address;
                    mailMessage.Subject = subject;
                    mailMessage.Body = report.ToString();

                    try
                    {
                        smtpClient.Send(mailMessage);
                    }
                    catch (SmtpException e)
                    {
                        try
                        {
                            String message = String.Format("Unable to email a fatal error report.\r\nDetails: {0}", e);
                            // The event-log entry uses applicationName as its source.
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
                    catch (System.Web.HttpException e)
                    {
                        try
                        {
                            String message = String.Format("Unable to email a fatal error report.\r\nDetails: {0}", e);
                            // Same event-log handling as for an SMTP failure.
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
                    catch (System.Security.Authentication.AuthenticationException e)
                    {
                        try
                        {
                            String message = String.Format("Unable to email a fatal error report.\r\nDetails: {0}", e);
                            // Same event-log handling as for an SMTP failure.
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
                }

                // Ends the SMTP session with QUIT and closes its connection.
                smtpClient.Dispose();
            }
        }

        public void AttachToApplication()
        {
            // Hooks the domain this code is running in.
            AttachToApplication(AppDomain.CurrentDomain);
        }

        /// <summary>
        /// Each call adds another subscription, so attaching twice handles every unhandled
        /// exception twice.
        /// </summary>
        public void AttachToApplication(AppDomain appDomain)
        {
            appDomain.UnhandledException += new UnhandledExceptionEventHandler(appDomain_UnhandledException);
        }

        private void appDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception. Anything else becomes null, which
            // ErrorReport accepts and reports with empty details.
            Exception exception = e.ExceptionObject as Exception;

            HandleException(exception);
        }
    }
}
