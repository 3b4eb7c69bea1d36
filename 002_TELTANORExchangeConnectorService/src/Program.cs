/*
 * Starts a single-instance Windows Forms manager that only Administrators may run. Main attaches
 * exception handling and checks the role. A named mutex then lets only the first process load
 * configuration, pass the activation wizard and service status check, and enter a message loop
 * that has no main form. Any later process calls MainForm.BringFocusToCurrentInstance instead.
 * MessageFilter watches that loop for one custom window message and shows and activates the main
 * form.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TELTANOR.AutoUpdate.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.Components.ExceptionHandling.Windows.Forms;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
    static class Program
    {
        // Must be the same for all instances
        private const string MutexGuid = "{F78D36C4-BC9B-44c4-9E05-652ECA739529}";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set up exception handling
            WindowsExceptionHandler exHandler = new WindowsExceptionHandler();
            exHandler.AttachToApplication();

            // Common code
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Administrator rights are required
            WindowsIdentity currentUser = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(currentUser);
            // Non-administrators exit here, before the mutex exists, so they never block a later
            // administrator instance.
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                string errorMessage = "You must be a member of the Administrators group to run this application.";
                MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Run the application
            bool created;
            // created is true only in the process that first creates the mutex with this name.
            // Every other process sharing the name gets false.
            using (Mutex mutex = new Mutex(false, MutexGuid, out created))
            {
                if (created)
                {
                    // Load configuration XML if available
                    try
                    {
                        // IO and XML errors are reported, but startup continues with whatever
                        // configuration state is left.
                        Configuration.LoadXml();
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (XmlException ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    MainForm mainForm = new MainForm();
                    // Because && short-circuits, RefreshServiceStatus runs only if the wizard
                    // returns true. If either returns false, the process ends without a message
                    // loop.
                    if (mainForm.ShowActivationWizard() && mainForm.RefreshServiceStatus())
                    {
                        mainForm.ShowIfFirstRun();

                        if (Configuration.AutoUpdateServiceManagerEnabled)
                            UpdateClient.CheckForUpdatesBackground(mainForm, AssemblyInfo.ProductID);
                        // The filter is added before Run so that the show message is caught inside
                        // the loop.
                        MessageFilter filter = new MessageFilter(mainForm);
                        Application.AddMessageFilter(filter);

                        // With no form passed, closing the main form alone does not end this loop.
                        // It runs until Application.Exit or ExitThread is called.
                        Application.Run();
                    }

                    mutex.Close();
                }
                else
                {
                    // Another instance is already running, focus on it
                    MainForm.BringFocusToCurrentInstance();
                }
            }
        }
    }

    public class MessageFilter : IMessageFilter
    {
        private MainForm mainForm;

        public MessageFilter(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Returning true consumes the message so it is not dispatched further. All other
            // messages pass through with false.
            if (m.Msg == NativeMethods.ShowMeWindowMessageID)
            {
                mainForm.Show();
                mainForm.Activate();
                return true;
            }
            return false;
        }
    }
}
