/*
 * Runs ExchangeConnectorService inside the test process, invoking its non-public OnStart, OnStop
 * and TimerElapsed by reflection. It talks to the service over IPC from a second application
 * domain, as the Service Manager would. Private fields are set through reflection to force cases
 * such as a download in progress or a history that must be read again. The tests cover manual
 * downloads, configuration reloads, the update check, an ended trial, and starting and stopping
 * through the service controller. Each test begins with Stubs.Configure, inside the shared
 * Configuration collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using TELTANOR.Components.Activation.BusinessLogic;
using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.ExchangeConnector.Service;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Service Manager's side of the IPC channel, in an application domain of its own as it
	/// would be in its own process.
	/// </summary>
	public class IpcClient : MarshalByRefObject
	{
		private static IServiceNotifications Service
		{
			// Activator.GetObject only builds a remoting proxy for this URI. Each method call then
			// crosses the IPC channel to the running service.
			get { return (IServiceNotifications)Activator.GetObject(typeof(IServiceNotifications), "ipc://TELTANORExchangeConnectorService/ServiceNotifications"); }
		}

		public bool IsUpdateAvailable() { return Service.IsUpdateAvailable(); }
		public void DownloadNow() { Service.DownloadNow(); }
		public void RefreshConfiguration() { Service.RefreshConfiguration(); }
	}

	[Collection("Configuration")]
	public class ServiceTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets its own marker and finds
		/// only the message it queued.
		/// </summary>
		private readonly string marker = Guid.NewGuid().ToString("N");

		public ServiceTests()
		{
			Stubs.Configure();
		}

		private static void Call(ExchangeConnectorService service, string method)
		{
			MethodInfo info = typeof(ExchangeConnectorService).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
			// With no parameters, nothing is passed. Otherwise one argument is passed: an empty
			// string array when the first parameter is string[], as for OnStart's args, and null
			// for any other type.
			info.Invoke(service, info.GetParameters().Length == 0 ? null : new object[] { info.GetParameters()[0].ParameterType == typeof(string[]) ? (object)new string[0] : null });
		}

		private Pop3Mailbox ConfiguredMailbox()
		{
			// The To header names the recipient the service is expected to detect. WriteXml saves
			// the mailbox to disk so the service finds it when it loads the configuration.
			Pop3Mailbox mailbox = Stubs.NewMailbox("To: ann@contoso.example\nSubject: " + marker + "\n\nHi\n");
			mailbox.AutoDetectRecipients = true;
			Configuration.Mailboxes.Add(mailbox);
			Configuration.WriteXml();
			return mailbox;
		}

		[Fact]
		public void IpcDownloadNowRefreshAndUpdateQuery()
		{
			Configuration.DownloadInterval = 15;
			// The last update check is older than its interval, so the service checks at its start.
			// The test runner has no entry assembly to read the product ID from; mono-service enters the service's.
			typeof(ExchangeConnectorService).Assembly.GetType("AssemblyInfo").GetField("productID", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, ActivationTests.ProductID);
			// Setting the last start one day beyond AutoUpdateInterval makes the update check
			// overdue when the service starts.
			Configuration.AutoUpdateTimerLastStartTime = DateTime.Now.AddDays(-Configuration.AutoUpdateInterval - 1);
			ConfiguredMailbox();
			ExchangeConnectorService service = new ExchangeConnectorService();
			Call(service, "OnStart");
			try
			{
				// The client domain copies this domain's setup so it can load the test assembly.
				// Because IpcClient is a MarshalByRefObject, CreateInstanceAndUnwrap returns a
				// proxy to it.
				AppDomain client = AppDomain.CreateDomain("Service Manager", null, AppDomain.CurrentDomain.SetupInformation);
				IpcClient notifications = (IpcClient)client.CreateInstanceAndUnwrap(typeof(IpcClient).Assembly.FullName, typeof(IpcClient).FullName);
				// Polls up to 50 times at 200 ms, ten seconds in all, for the update check to
				// report a result.
				for (int i = 0; i < 50 && !notifications.IsUpdateAvailable(); i++)
					System.Threading.Thread.Sleep(200);
				// versions.json offers 2.1.0.0.
				Assert.True(notifications.IsUpdateAvailable());
				// Without an administrator address the update mail is not sent, and the timer callback does not throw.
				Configuration.AdministratorEmail = "";
				// The static timer callback takes one argument, passed here as null.
				typeof(AutoUpdateHelper).GetMethod("UpdateTimerElapsed", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null });
				Configuration.AdministratorEmail = "administrator@" + Stubs.Domain;

				// A corrupt history aborts one run only: once the file is repaired, the next run delivers.
				string historyPath = Path.Combine(Configuration.ApplicationFolder, "DownloadHistory.xml");
				// Clearing hasLoaded on the shared history object makes the next download read the
				// file again, which is now truncated XML.
				object history = typeof(DownloadHistory).GetField("history", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
				history.GetType().GetField("hasLoaded", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(history, false);
				File.WriteAllText(historyPath, "<History><Mailbox");
				notifications.DownloadNow();
				Assert.DoesNotContain(Stubs.Delivered("ann@contoso.example"), m => m.Contains(marker));
				// With the file gone, the next run delivers exactly one message and writes a
				// history that contains a Message ID entry.
				File.Delete(historyPath);
				notifications.DownloadNow();
				Assert.Single(Stubs.Delivered("ann@contoso.example"), m => m.Contains(marker));
				Assert.Contains("Message ID", File.ReadAllText(Path.Combine(Configuration.ApplicationFolder, "DownloadHistory.xml")));

				Configuration.DownloadInterval = 9;
				// RefreshConfiguration reloads from disk, replacing the unsaved 9 with the saved
				// 15.
				notifications.RefreshConfiguration();
				Assert.Equal(15, Configuration.DownloadInterval);

				// While a download runs, the reload waits for its end.
				typeof(ExchangeConnectorService).GetField("isDownloading", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, true);
				Configuration.DownloadInterval = 9;
				notifications.RefreshConfiguration();
				Assert.Equal(9, Configuration.DownloadInterval);
				typeof(ExchangeConnectorService).GetField("isDownloading", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, false);
			}
			finally
			{
				Call(service, "OnStop");
			}
			// After OnStop the saved file holds 9, the value that stayed in memory during the held
			// reload.
			Assert.Contains("<DownloadInterval>9</DownloadInterval>", File.ReadAllText(Path.Combine(Configuration.ApplicationFolder, "Configuration.xml")));
		}

		[Fact]
		public void TrialOverMailsTheAdministratorOnceAndDownloadsNothing()
		{
			Pop3Mailbox mailbox = ConfiguredMailbox();
			GC.KeepAlive(typeof(ExchangeConnectorService).Assembly);
			string recordPath = new ActivationService().RecordPath;
			// The existing activation record is kept and restored in finally, and activation is
			// checked again, so later tests see the usual activation state.
			string saved = File.Exists(recordPath) ? File.ReadAllText(recordPath) : null;
			try
			{
				ActivationTests.WriteTrialStart(recordPath, 40);
				ExchangeConnectorService service = new ExchangeConnectorService();
				ActivationHelper.CheckActivation(service);
				// Existing Trial Expired mails are counted first, since the delivered list still
				// holds mail from earlier runs.
				int before = Stubs.Delivered("administrator@contoso.example").Count(m => m.Contains("Trial Expired"));
				// Without an administrator address nothing is mailed, and the timer callback does not throw.
				Configuration.AdministratorEmail = "";
				Call(service, "TimerElapsed");
				Configuration.AdministratorEmail = "administrator@" + Stubs.Domain;
				// The two timer runs after the address is restored add exactly one notice, and no
				// mailbox message is downloaded.
				Call(service, "TimerElapsed");
				Call(service, "TimerElapsed");

				Assert.Equal(before + 1, Stubs.Delivered("administrator@contoso.example").Count(m => m.Contains("Trial Expired")));
				Assert.DoesNotContain(Stubs.Delivered("ann@contoso.example"), m => m.Contains(marker));
			}
			finally
			{
				if (saved == null) File.Delete(recordPath); else File.WriteAllText(recordPath, saved);
				ActivationHelper.CheckActivation(new ExchangeConnectorService());
			}
		}

		[Fact]
		public void ControllerStartsAndStopsTheServiceUnderMonoService()
		{
			ExchangeConnectorServiceController controller = new ExchangeConnectorServiceController();
			Assert.Equal(ServiceControllerStatus.Stopped, controller.Status);
			// Stopping a stopped service throws InvalidOperationException, and so does starting a
			// running one.
			Assert.Throws<InvalidOperationException>(() => controller.Stop());

			controller.Start();
			try
			{
				controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(20));
				Assert.Throws<InvalidOperationException>(() => controller.Start());
				// The service does not pause; the wait for Paused times out.
				controller.Pause();
				// The full name selects System.ServiceProcess.TimeoutException rather than
				// System.TimeoutException.
				Assert.Throws<System.ServiceProcess.TimeoutException>(() => controller.WaitForStatus(ServiceControllerStatus.Paused, TimeSpan.FromSeconds(2)));
			}
			finally
			{
				// Stop sits in finally so a failed check cannot leave the service running. The
				// last wait confirms that it reached Stopped.
				controller.Stop();
			}
			controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(20));
		}
	}
}
