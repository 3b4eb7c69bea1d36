/*
 * Runs a Windows service that periodically fetches mail from POP3 mailboxes and hands it to
 * DeliveryService for SMTP delivery. A timer tick checks the licence and the configured download
 * hours, then calls DownloadMail. DownloadMail queues one task per enabled mailbox, starts a set
 * of worker threads that drain the queue, and blocks until each worker has reported back through
 * the shared callback counters. The last worker to call back saves the download and failure
 * histories and applies any configuration reload that was deferred. A one-minute monitor timer
 * aborts all workers when no POP3 data has arrived for five minutes. ServiceNotifications passes
 * refresh and download-now requests from the IPC server to the running service.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Xml;

using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.Components.ExceptionHandling.Common;

namespace TELTANOR.ExchangeConnector.Service
{
	public class ExchangeConnectorService : ServiceBase
	{
		private IpcServer ipcServer;
		/// <summary>
		/// Drives the download schedule; it is stopped while a run is in progress and restarted
		/// after the run.
		/// </summary>
		private Timer timer;
		/// <summary>
		/// Created disarmed in OnStart, armed at one minute by each run, and disarmed again by
		/// Callback or by the stall handling.
		/// </summary>
		private Timer monitorTimer;

		/// <summary>
		/// One minute in milliseconds; it also converts DownloadInterval from minutes, so an
		/// interval of 15 gives 900000 ms.
		/// </summary>
		private const int MonitorInterval = 60000;

		/// <summary>
		/// Counts monitor ticks while workers exist and resets at 10, so the stall check runs once
		/// every ten minutes.
		/// </summary>
		private volatile int monitorCalllbacks;
		/// <summary>
		/// Stops a second run from starting over an active one, and makes RefreshConfiguration
		/// defer reloads until the run ends.
		/// </summary>
		private volatile bool isDownloading;
		/// <summary>
		/// Each started worker adds one to callbacksExpected, and each worker adds one to
		/// callbacksReceived when it ends, whether it ends normally or is aborted.
		/// </summary>
		private volatile int callbacksReceived;
		private volatile int callbacksExpected;

		private volatile bool stopRequested;
		private volatile bool isRecycleRequired;
		/// <summary>
		/// Set when a reload arrives during a run; Callback clears it and reloads once the last
		/// worker finishes.
		/// </summary>
		private volatile bool configurationRefreshScheduled;
		
		/// <summary>
		/// Stays true until OnStart finishes its setup and is read by other code through
		/// IsStarting.
		/// </summary>
		private volatile bool isStarting = true;
		private volatile bool isStopping;

		internal bool IsStarting
		{
			get { return isStarting; }
		}

		internal bool IsStopping
		{
			get { return isStopping; }
		}

		/// <summary>
		/// Makes the completion check in Callback and the stall reset in MonitorTimerElapsed
		/// exclude each other.
		/// </summary>
		private readonly object syncRoot = new object();

		private readonly List<Thread> activeThreads = new List<Thread>();
		private readonly Queue<DeliveryService> queuedDownloadTasks = new Queue<DeliveryService>();

		public ExchangeConnectorService()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}

		[STAThread]
		static void Main()
		{
			// Error handlers are set up before configuration loads so that load failures are
			// reported; LoadConfiguration then reapplies the email settings from the loaded
			// values.
			ErrorReportingHelper.SetupExceptionHandlers();
			ErrorReportingHelper.SetupTracing();

			LoadConfiguration();

			ServiceBase[] ServicesToRun = new ServiceBase[] { new ExchangeConnectorService() };
			Run (ServicesToRun);
		}

		private static void LoadConfiguration()
		{
			// Load the configuration.
			try
			{
				Configuration.LoadXml();
			}
			catch (IOException ex)
			{
				ErrorReporting.ReportIOError(ex);
			}
			catch (XmlException ex)
			{
				ErrorReporting.ReportCorruptConfigurationFile(ex);
			}

			// After IO and XML errors are reported, execution continues, and the auto-update timer
			// and email handler are then set from whatever Configuration holds.
			if (!Configuration.AutoUpdateEnabled)
				AutoUpdateHelper.StopTimer();
			else if (Configuration.AutoUpdateEnabled)
				AutoUpdateHelper.CreateUpdateTimer();

			ErrorReportingHelper.SetupEmailExceptionHandler();			
		}

		internal void RefreshConfiguration()
		{
			// During a run, only the flag is set; Callback applies the reload after the histories
			// are saved.
			if (isDownloading)
				configurationRefreshScheduled = true;
			else
				LoadConfiguration();
		}

		private void StopTimer()
		{
			// -1 is Timeout.Infinite, which disables the timer.
			timer.Change(-1, -1);
		}

		private void StartTimer()
		{
			int interval = Configuration.DownloadInterval * MonitorInterval;
			timer.Change(interval, interval);
		}

		private void TimerElapsed(object state)
		{
			if (Configuration.TraceSwitch.TraceInfo)
				Trace.WriteLine(String.Format("Timer elapsed at {0}.", DateTime.Now));

			if (ActivationHelper.IsLicenced)
			{
				// DownloadHours is indexed by day of week and hour, so a download runs only on
				// ticks that fall in a configured hour.
				if (Configuration.DownloadHours[DateTime.Now.DayOfWeek, DateTime.Now.Hour].IsDownloadHour)
					DownloadMail();
			}
			else
			{
				// The end-of-trial email is sent only until HasEmailledEndOfTrial reports that it
				// has gone.
				if (!ActivationHelper.HasEmailledEndOfTrial)
					ActivationHelper.EmailEndOfTrial();
			}
		}

		/// <summary>
		/// Blocks the calling thread, either the timer callback or an IPC request, until every
		/// worker has called back or the stall handler has reset the counters.
		/// </summary>
		internal void DownloadMail()
		{
			if (isDownloading)
				return;

			if (Configuration.TraceSwitch.TraceInfo)
			{
				Trace.WriteLine(String.Format("Mail download began at {0}.", DateTime.Now));
			}

			lock (Configuration.Mailboxes)
			{
				// Check that there are any mailboxes.
				if (Configuration.Mailboxes.Count > 0)
				{
					isDownloading = true;
					isRecycleRequired = false;

					// Stopping the timer means a long run cannot be overlapped by another tick.
					StopTimer();

					callbacksReceived = 0;
					callbacksExpected = 0;

					// Histories load only once; an IO error is reported and the run goes on, while
					// a corrupt file ends the run.
					lock (DownloadHistory.SyncRoot)
					{
						if (!DownloadHistory.HasLoaded)
						{
							try
							{
								DownloadHistory.LoadXml();
							}
							catch (IOException ex)
							{
								ErrorReporting.ReportIOError(ex);
							}
							catch (XmlException ex)
							{
								ErrorReporting.ReportCorruptDownloadHistoryFile(ex);
								// A corrupt history file aborts this run only; the next tick
								// tries again.
								isDownloading = false;
								StartTimer();
								return;
							}
						}
					}

					lock (FailureHistory.SyncRoot)
					{
						if (!FailureHistory.HasLoaded)
						{
							try
							{
								FailureHistory.LoadXml();
							}
							catch (IOException ex)
							{
								ErrorReporting.ReportIOError(ex);
							}
							catch (XmlException ex)
							{
								ErrorReporting.ReportCorruptFailureHistoryFile(ex);
								isDownloading = false;
								StartTimer();
								return;
							}
						}
					}

					lock (Configuration.Mailboxes)
					{
						// Construct download tasks and queue them.
						foreach (Pop3Mailbox mailbox in Configuration.Mailboxes)
						{
							if (mailbox.Enabled)
							{
								DeliveryService deliveryService = new DeliveryService(mailbox);
						
								lock (queuedDownloadTasks)
								{
									queuedDownloadTasks.Enqueue(deliveryService);
								}
							}
						}
					}

					// This timer will check the count of active threads every minute.
					monitorTimer.Change(MonitorInterval, MonitorInterval);

					// Determine how many threads are needed to process the queue.
					int threadCount;

					// The thread count is the smaller of the total mailbox count and the
					// connection limit. Disabled mailboxes still count, so 5 mailboxes with 2
					// disabled and a limit of 10 give 5 threads for 3 tasks, and the two spare
					// threads find the queue empty and call back at once.
					if (Configuration.Mailboxes.Count < Configuration.MaximumOutboundConnections)
						threadCount = Configuration.Mailboxes.Count;
					else
						threadCount = Configuration.MaximumOutboundConnections;

					for (int i = 0; i < threadCount; i++)
					{
						ThreadStart threadStart = new ThreadStart(ProcessQueue);
						Thread thread = new Thread(threadStart);
						thread.Priority = ThreadPriority.BelowNormal;

						lock (activeThreads)
						{
							activeThreads.Add(thread);
						}
                    
						// Counted before Start, so this worker's own callback is included in the
						// total it is compared against.
						callbacksExpected++;

						try
						{
							thread.Start();
						}
						catch (ThreadStartException ex)
						{
							if (Configuration.TraceSwitch.TraceInfo)
							{
								Trace.WriteLine(String.Format("Service stopped at {0} due to being unable to start a download thread. \r\nDetails: {1}.", DateTime.Now, ex));
							}

							Stop();
						}
						catch (OutOfMemoryException ex)
						{
							if (Configuration.TraceSwitch.TraceInfo)
							{
								Trace.WriteLine(String.Format("Service stopped at {0} due to running out of system memory. \r\nDetails: {1}.", DateTime.Now, ex));
							}

							Stop();
						}
					}

					// Each pass reads the list again and joins the first thread still listed;
					// workers remove themselves as they end, and the loop stops when the received
					// count reaches the expected count.
					while (callbacksReceived < callbacksExpected)
					{
						// Wait for threads to finish.
						Thread t;

						lock (activeThreads)
						{
							if (activeThreads.Count > 0)
								t = activeThreads[0];
							else
								t = null;
						}

						if (t != null)
							t.Join();
					}

					// A worker sets this flag after a random file name timeout. The whole run is
					// then repeated at once instead of waiting for the next scheduled tick. The
					// repeat returns at once while the last worker still saves the histories, so
					// the timer is started either way.
					if (isRecycleRequired)
					{
						DownloadMail();
					}

					StartTimer();
				}
			}
		}

		private void MonitorTimerElapsed(object state)
		{
			// This should only run if the download process is running.
			bool hasThreads;

			lock (activeThreads)
			{
				hasThreads = activeThreads.Count > 0;
			}

			if (hasThreads)
			{
				// Example: if the tenth tick comes 6 minutes after the last POP3 data arrived, 6
				// >= 5 and all workers are aborted.
				monitorCalllbacks++;

				// After 10 monitor intervals, check the time passed since the last received data on from any one connection.
				if (monitorCalllbacks == 10)
				{
					monitorCalllbacks = 0;

                    // TimeLastDataReceived is a single static value shared by all connections, so
                    // data arriving on any one mailbox keeps every worker alive.
                    TimeSpan timeSinceLastData = DateTime.Now - Pop3Connection.TimeLastDataReceived;

					if (timeSinceLastData.TotalMinutes >= 5)
					{
						if (Configuration.TraceSwitch.TraceWarning)
						{
							Trace.WriteLine("Aborted all threads because no data was received for 5 minutes.");
						}

						// Kill all the active threads.
						lock (activeThreads)
						{
							foreach (Thread thread in activeThreads)
							{
								thread.Abort();
							}

							activeThreads.Clear();
						}

						lock (syncRoot)
						{
							// Clear requests in the pending queue.
							lock (queuedDownloadTasks)
							{
								queuedDownloadTasks.Clear();
							}

							// With both counts at zero, the wait loop in DownloadMail sees 0 < 0
							// as false and returns.
							callbacksExpected = 0;
							callbacksReceived = 0;

							// Save the history.
							lock (DownloadHistory.SyncRoot)
							{
								// Only histories that loaded are saved, so a file that never
								// loaded is not written over.
								if (DownloadHistory.HasLoaded)
								{
									try
									{
										DownloadHistory.WriteXml();
									}
									catch (IOException ex)
									{
										ErrorReporting.ReportIOError(ex);
									}
								}
							}

							lock (FailureHistory.SyncRoot)
							{
								if (FailureHistory.HasLoaded)
								{
									try
									{
										FailureHistory.WriteXml();
									}
									catch (IOException ex)
									{
										ErrorReporting.ReportIOError(ex);
									}
								}
							}

							isDownloading = false;
							monitorTimer.Change(-1, -1);
						}

						// Restarts the schedule that DownloadMail stopped, because that run will
						// not reach its own StartTimer through Callback.
						StartTimer();
					}
				}
			}
		}

		private void ProcessQueue()
		{
			try
			{
				// Once a stop is requested, a worker ends without taking a task and without
				// calling back.
				if (!stopRequested)
				{
					DeliveryService deliveryService = null;

					lock (queuedDownloadTasks)
					{
						if (queuedDownloadTasks.Count > 0)
						{
							deliveryService = queuedDownloadTasks.Dequeue();
						}
					}

					if (deliveryService != null)
					{
						if (Configuration.TraceSwitch.TraceInfo)
						{
							Trace.WriteLine(String.Format("Downloading from mailbox {0} on server {1}.", deliveryService.Mailbox.Name, deliveryService.Mailbox.ServerName));
						}

						// Each task gets its own connection, built from the mailbox's server,
						// port, SSL, timeout and APOP settings.
						Pop3Connection pop3Connection = new Pop3Connection(deliveryService.Mailbox.ServerName, deliveryService.Mailbox.ServerPort,
                            deliveryService.Mailbox.UseSsl, deliveryService.Mailbox.Timeout, deliveryService.Mailbox.DisableAPop);

						// Perform mail delivery.
						bool isRandomFileNameTimeout = deliveryService.DeliverMailToSmtp(pop3Connection);

						// A true result means DeliverMailToSmtp hit a random file name timeout,
						// which makes DownloadMail repeat the whole run.
						if (isRandomFileNameTimeout)
							isRecycleRequired = true;

						if (Configuration.TraceSwitch.TraceInfo)
						{
							Trace.WriteLine(String.Format("Finished downloading from mailbox {0} on server {1}.", deliveryService.Mailbox.Name, deliveryService.Mailbox.ServerName));
						}

						// Do it all again.
						ProcessQueue();
					}
					else
					{
						// No more downloads in queue, die.
						lock (activeThreads)
						{
							activeThreads.Remove(Thread.CurrentThread);
						}

						// Each worker calls back only once, when it finds the queue empty, after
						// it has handled any number of tasks through the recursive calls above.
						Callback();
					}
				}
			}
			catch (ThreadAbortException)
			{
				// ResetAbort ends the abort here, so the worker can still count itself as received
				// and leave the active list.
				Thread.ResetAbort();

				Interlocked.Increment(ref callbacksReceived);

				if (Configuration.TraceSwitch.TraceInfo)
				{
					Trace.WriteLine(String.Format("Callback received (forced abort). In total, {0} callbacks have been received.", callbacksReceived));
				}

				// Remove the thread from the active list.
				lock (activeThreads)
				{
					activeThreads.Remove(Thread.CurrentThread);
				}
			}
		}

		private void Callback()
		{
			// Interlocked keeps increments from several finishing workers from being lost.
			Interlocked.Increment(ref callbacksReceived);

			if (Configuration.TraceSwitch.TraceInfo)
			{
				Trace.WriteLine(String.Format("Callback received. In total, {0} callbacks have been received.", callbacksReceived));
			}

			bool allCallbacksReceived;

			lock (syncRoot)
			{
				// Example: with 3 workers, the third call sees 3 == 3 and runs the completion
				// steps, while the first two find the counts unequal and return.
				if (callbacksReceived == callbacksExpected)
				{
					allCallbacksReceived = true;
					if (Configuration.TraceSwitch.TraceInfo)
					{
						Trace.WriteLine(String.Format("All target callbacks received at {0}.", DateTime.Now));
					}

					monitorTimer.Change(-1, -1);

					lock (DownloadHistory.SyncRoot)
					{
						try
						{
							DownloadHistory.WriteXml();
						}
						catch (IOException ex)
						{
							ErrorReporting.ReportIOError(ex);
						}
					}

					lock (FailureHistory.SyncRoot)
					{
						try
						{
							FailureHistory.WriteXml();
						}
						catch (IOException ex)
						{
							ErrorReporting.ReportIOError(ex);
						}
					}

					if (configurationRefreshScheduled)
					{
						configurationRefreshScheduled = false;
						LoadConfiguration();
					}
				}
				else
					allCallbacksReceived = false;
			}

			// Cleared only after the histories are saved and any reload is done, so a refresh that
			// arrives during those steps sets the flag again and waits for the end of the next
			// run.
			if (allCallbacksReceived)
				isDownloading = false;
		}

		protected override void OnStart(string[] args)
		{
			// Run as early as possible in the startup cycle.
			// This needs to be seperate from the activation timer, because
			// OnStart is meant to return in a presonable time frame.

			// You need to set IsStarting to false when you have completed initialisation.

			Thread activationThread = new Thread(ActivationHelper.CheckActivation);
			// Activation is checked on its own thread, and the service instance is passed to it,
			// so OnStart can return promptly.
			activationThread.Start(this);

			// Start the IPC Server.
			ipcServer = new IpcServer(this);
			ipcServer.StartListening();

			int interval = Configuration.DownloadInterval * MonitorInterval;
			TimerCallback callback = new TimerCallback(TimerElapsed);
			// The first tick comes after one full interval rather than at startup.
			timer = new Timer(callback, null, interval, interval);

			TimerCallback monitorTimerCallback = new TimerCallback(MonitorTimerElapsed);
			monitorTimer = new Timer(monitorTimerCallback, null, -1, -1);

			if (Configuration.AutoUpdateEnabled)
				AutoUpdateHelper.CreateUpdateTimer();

			if (ActivationHelper.HasActivated)
				ActivationHelper.CreateActivationTimer();
			
			// Set last, so IsStarting reads true until the timers and IPC server exist.
			isStarting = false;
		}

		protected override void OnStop()
		{
			isStopping = true;
			AutoUpdateHelper.StopTimer();
			StopTimer();

			// Set before the threads are aborted, so a worker that reaches ProcessQueue now takes
			// no task.
			stopRequested = true;

			// Stopping the listener first means no DownloadNow or refresh request arrives while
			// the workers are torn down.
			ipcServer.StopListening();

			lock (queuedDownloadTasks)
			{
				queuedDownloadTasks.Clear();
			}

			lock (activeThreads)
			{
				foreach (Thread thread in activeThreads)
				{
					thread.Abort();
				}

				activeThreads.Clear();
			}

			try
			{
				Configuration.WriteXml();
			}
			catch (XmlException ex)
			{
				ErrorReporting.ReportCorruptConfigurationFile(ex);
			}
			catch (IOException ex)
			{
				ErrorReporting.ReportIOError(ex);
			}
	
			// Resetting the counters ends a DownloadMail wait loop that is still blocked on the
			// aborted workers.
			callbacksExpected = 0;
			callbacksReceived = 0;
			isDownloading = false;
		}

		// InitializeComponent

		private void InitializeComponent()
		{ 
			this.ServiceName = "TELTANOR Exchange Connector Service";
		}

	}

	/// <summary>
	/// This object is what the IPC server exposes; each call is forwarded to the running service or
	/// read from AutoUpdateHelper.
	/// </summary>
	public class ServiceNotifications : MarshalByRefObject, IServiceNotifications
	{
		private ExchangeConnectorService service;

		public ServiceNotifications(ExchangeConnectorService service)
		{
			this.service = service;
		}

		public override object InitializeLifetimeService()
		{
			// A null lease in .NET Remoting keeps this object alive for the life of the service,
			// rather than letting it expire after a period of no calls.
			return null;
		}

		#region IServiceNotifications Members

		public bool IsUpdateAvailable()
		{
			return AutoUpdateHelper.IsUpdateAvailable;
		}

		public void RefreshConfiguration()
		{
			service.RefreshConfiguration();
		}

		public void DownloadNow()
		{
			if (Configuration.TraceSwitch.TraceInfo)
			{
				Trace.WriteLine(String.Format("Download now message received at {0}.", DateTime.Now));
			}

			// Runs on the caller's thread: it returns after the whole run, or at once when a run
			// is already in progress or no mailboxes are configured.
			service.DownloadMail();
		}

		#endregion
	}
}
