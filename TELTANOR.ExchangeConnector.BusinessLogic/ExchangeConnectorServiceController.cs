using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// Controls the Exchange Connector service. Here the service is hosted by mono-service, which
	/// keeps its process ID in a lock file in the application folder: the service runs while that
	/// process lives and catches the control signals stop (SIGTERM), pause (SIGUSR1) and continue
	/// (SIGUSR2), and is still starting before it catches them. The start mode is kept in the
	/// registry, where Windows keeps it.
	/// </summary>
	public class ExchangeConnectorServiceController
	{
		public const string ServiceName = "TELTANOR Exchange Connector Service";
		private const string RegistryKey = @"SYSTEM\CurrentControlSet\Services\" + ServiceName;

		public static string ServicePath
		{
			get { return Path.Combine(Configuration.ApplicationFolder, "ExchangeConnectorService.exe"); }
		}

		public static string LockFilePath
		{
			get { return Path.Combine(Configuration.ApplicationFolder, "ExchangeConnectorService.lock"); }
		}

		public ServiceControllerStatus Status
		{
			get
			{
				if (!File.Exists(ServicePath))
					throw new InvalidOperationException(String.Format("Service {0} was not found on computer '.'.", ServiceName));
				int processID = GetProcessID();
				if (processID == 0)
					return ServiceControllerStatus.Stopped;
				return CatchesControlSignals(processID) ? ServiceControllerStatus.Running : ServiceControllerStatus.StartPending;
			}
		}

		public ServiceStartMode StartMode
		{
			get
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryKey))
				{
					object value = key == null ? null : key.GetValue("Start");
					return value == null ? ServiceStartMode.Automatic : (ServiceStartMode)Convert.ToInt32(value);
				}
			}
			set
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryKey))
					key.SetValue("Start", (int)value, RegistryValueKind.DWord);
			}
		}

		public void Start()
		{
			if (Status != ServiceControllerStatus.Stopped)
				throw new InvalidOperationException(String.Format("Cannot start service {0} on computer '.'. An instance of the service is already running.", ServiceName));

			// A lock file left by a service that ended abnormally would keep mono-service from starting.
			if (File.Exists(LockFilePath))
				File.Delete(LockFilePath);

			ProcessStartInfo startInfo = new ProcessStartInfo("mono-service",
				String.Format("-l:\"{0}\" -d:\"{1}\" \"{2}\"", LockFilePath, Configuration.ApplicationFolder, ServicePath));
			startInfo.UseShellExecute = false;
			startInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
			try
			{
				using (Process process = Process.Start(startInfo))
					process.WaitForExit();
			}
			catch (Win32Exception ex)
			{
				throw new InvalidOperationException(String.Format("Cannot start service {0} on computer '.'.", ServiceName), ex);
			}
		}

		public void Stop() { Signal("TERM", "stop"); }

		public void Pause() { Signal("USR1", "pause"); }

		public void Continue() { Signal("USR2", "continue"); }

		/// <summary>Polls the status until it is the one asked for, or throws TimeoutException.</summary>
		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
		{
			DateTime end = DateTime.Now + timeout;
			while (Status != desiredStatus)
			{
				if (DateTime.Now > end)
					throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
				Thread.Sleep(250);
			}
		}

		private void Signal(string signal, string action)
		{
			int processID = Status == ServiceControllerStatus.Running ? GetProcessID() : 0;
			if (processID <= 0)
				throw new InvalidOperationException(String.Format("Cannot {0} service {1} on computer '.'. The service has not been started.", action, ServiceName));

			using (Process kill = Process.Start("kill", String.Format("-{0} {1}", signal, processID)))
				kill.WaitForExit();
		}

		/// <summary>Whether the process has its handler for SIGUSR1 (signal 10) in place.</summary>
		private static bool CatchesControlSignals(int processID)
		{
			try
			{
				foreach (string line in File.ReadAllLines(String.Format("/proc/{0}/status", processID)))
				{
					if (line.StartsWith("SigCgt:"))
						return (Convert.ToUInt64(line.Substring(7).Trim(), 16) & (1UL << 9)) != 0;
				}
			}
			catch (IOException)
			{
			}
			return false;
		}

		/// <summary>The ID of the living mono-service process named in the lock file; 0 when none.</summary>
		private static int GetProcessID()
		{
			int processID;
			try
			{
				if (!File.Exists(LockFilePath) || !Int32.TryParse(File.ReadAllText(LockFilePath).Trim(), out processID))
					return 0;
				string commandLine = File.ReadAllText(String.Format("/proc/{0}/cmdline", processID));
				return commandLine.Contains("mono-service") && commandLine.Contains(Path.GetFileName(ServicePath)) ? processID : 0;
			}
			catch (IOException)
			{
				return 0;
			}
			catch (UnauthorizedAccessException)
			{
				return 0;
			}
		}
	}
}
