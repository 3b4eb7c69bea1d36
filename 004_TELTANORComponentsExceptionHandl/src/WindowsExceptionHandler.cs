/*
 * Routes unhandled exceptions from an AppDomain and from Windows Forms threads into
 * HandleException. That method marks the handler as crashed, shows the modal error report dialog,
 * and then calls Application.Exit. The hooks exist only after AttachToApplication has been called.
 */
using System.Threading;
using System.Windows.Forms;
using TELTANOR.Components.ExceptionHandling.Common;
using System;

namespace TELTANOR.Components.ExceptionHandling.Windows.Forms
{
	public class WindowsExceptionHandler : IExceptionHandler
	{
		#region Member Variables

		/// <summary>
		/// Volatile because it may be written on whichever thread raises the exception and read
		/// from another thread through HasCrashed.
		/// </summary>
		private volatile bool hasCrashed = false;

		#endregion

		#region Public Methods

		public bool HasCrashed
		{
			get
			{
				return hasCrashed;
			}
		}

		public void HandleException(Exception exception)
		{
			// Set before the dialog so that HasCrashed already reads true while the dialog is
			// open.
			hasCrashed = true;

			SendErrorReportForm sendErrorReportForm = new SendErrorReportForm();
			sendErrorReportForm.Exception = exception;
			sendErrorReportForm.ShowDialog();

			Application.Exit();
		}

		public void AttachToApplication()
		{
			AttachToApplication(AppDomain.CurrentDomain);
		}

		public void AttachToApplication(AppDomain appDomain)
		{
			appDomain.UnhandledException +=
				new UnhandledExceptionEventHandler(appDomain_UnhandledException);

			// Application.ThreadException is a static event, so this subscription is not tied to
			// the appDomain argument.
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
		}
		#endregion

		#region Event Handlers

		private void appDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject need not be an Exception; in that case the cast yields null, and the
			// dialog shows no details and sends nothing.
			Exception exception = e.ExceptionObject as Exception;

			HandleException(exception);
		}

		private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			HandleException(e.Exception);
		}
		#endregion
	}
}
