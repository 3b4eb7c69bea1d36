/*
 * Tests trial and activation handling through ActivationService and ActivationHelper, and update
 * checks through AutoUpdateService. The licence record lives at a machine path, so the constructor
 * saves its text and Dispose writes it back, or deletes the file if there was none. The
 * Configuration collection attribute keeps these tests from running in parallel with the other
 * classes in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using TELTANOR.AutoUpdate.Core;
using TELTANOR.Components.Activation.BusinessLogic;
using TELTANOR.ExchangeConnector.Service;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The licence record is the machine's; each test puts back the one it found.
	/// </summary>
	[Collection("Configuration")]
	public class ActivationTests : IDisposable
	{
		/// <summary>
		/// Expected in the activation request path and passed to the update calls.
		/// </summary>
		public const string ProductID = "TELTANOR-EXCHANGE-CONNECTOR-2";
		private readonly string recordPath;
		private readonly string savedRecord;

		/// <summary>
		/// xUnit creates a new instance for every test, so the record is saved before each test and
		/// restored after it.
		/// </summary>
		public ActivationTests()
		{
			// The product ID is the program's; here the service's assembly stands for the program.
			GC.KeepAlive(typeof(ExchangeConnectorService).Assembly);
			recordPath = new ActivationService().RecordPath;
			// Null marks that no record existed, which Dispose turns back into no file.
			savedRecord = File.Exists(recordPath) ? File.ReadAllText(recordPath) : null;
		}

		public void Dispose()
		{
			if (savedRecord == null)
				File.Delete(recordPath);
			else
				File.WriteAllText(recordPath, savedRecord);
		}

		/// <summary>Writes a record whose trial started the given number of days ago.</summary>
		internal static void WriteTrialStart(string recordPath, int daysAgo)
		{
			// The record's folder may not exist yet on a machine that has never run the program.
			Directory.CreateDirectory(Path.GetDirectoryName(recordPath));
			// The start time is written in round-trip form, so its local offset is kept. For
			// example, daysAgo 31 puts the trial start 31 days before now.
			File.WriteAllText(recordPath, String.Format("<Licence TrialStart=\"{0}\" Activated=\"false\" />",
				XmlConvert.ToString(DateTime.Now.AddDays(-daysAgo), XmlDateTimeSerializationMode.RoundtripKind)));
		}

		[Fact]
		public void FreshRecordGivesThirtyDays()
		{
			// With no record, Initialize must succeed, create a new one and report the full 30
			// days.
			File.Delete(recordPath);
			ActivationService service = new ActivationService();

			Assert.True(service.Initialize());
			Assert.Equal(30, service.DaysRemaining);
			Assert.True(File.Exists(recordPath));
		}

		[Fact]
		public void TrialOverIsNotLicenced()
		{
			// A start 31 days back is past a 30-day trial, so DaysRemaining must be 0 and the
			// helper must report the program unlicensed.
			WriteTrialStart(recordPath, 31);
			ActivationService service = new ActivationService();
			service.Initialize();
			Assert.Equal(0, service.DaysRemaining);

			ActivationHelper.CheckActivation(new ExchangeConnectorService());
			Assert.False(ActivationHelper.IsLicenced);
		}

		[Fact]
		public void ActivationServerRefuses()
		{
			ActivationService service = new ActivationService();
			service.Initialize();

			// When the activation server refuses a request, both calls throw WebException and
			// nothing is recorded as activated.
			Assert.Throws<WebException>(() => service.GetActivationCode(service.RequestCode));
			Assert.Throws<WebException>(() => service.ValidateWeb("ANY-CODE"));
			Assert.False(service.HasActivated);
			// A fresh instance reads the record from disk, which shows the failed attempts left
			// the stored state unactivated.
			ActivationService reread = new ActivationService();
			Assert.True(reread.Initialize());
			Assert.False(reread.HasActivated);
		}

		[Fact]
		public void ActivationTimerAsksTheServerAndCarriesOn()
		{
			string log = Path.Combine(Stubs.Root, "run", "activation.log");
			// Counts the log lines already present, so only requests made by this test are
			// checked.
			int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;

			ActivationHelper.CreateActivationTimer();
			// Polls every 100 ms, up to 50 times or about five seconds, until the timer's request
			// adds a line to the log.
			for (int i = 0; i < 50 && (File.Exists(log) ? File.ReadAllLines(log).Length : 0) == before; i++)
				System.Threading.Thread.Sleep(100);

			// The first new log line must be the activation code request for this product.
			Assert.Contains("/activation/code?product=" + ProductID, File.ReadAllLines(log).Skip(before).First());
			Assert.False(ActivationHelper.HasActivated);
		}

		[Fact]
		public void UpdateRequiredNotRequiredAndFailing()
		{
			string versions = Path.Combine(Stubs.Root, "update", "versions.json");
			// The versions file is shared, so its text is saved and put back in the finally block
			// even when an assertion fails.
			string saved = File.ReadAllText(versions);
			try
			{
				Assert.True(AutoUpdateService.IsUpdateRequired(ProductID));
				VersionDetails details = AutoUpdateService.GetUpdateDetails(ProductID, PlatformUtils.GetCurrentPlatform());
				Assert.Equal(new Version(2, 1, 0, 0), details.Version);

				File.WriteAllText(versions, saved.Replace("2.1.0.0", "2.0.0.0"));
				Assert.False(AutoUpdateService.IsUpdateRequired(ProductID));
			}
			finally
			{
				File.WriteAllText(versions, saved);
			}
			// An unknown product ID must raise AutoUpdateException rather than return details.
			Assert.Throws<AutoUpdateException>(() => AutoUpdateService.GetUpdateDetails("NO-SUCH-PRODUCT", Platform.X86));
		}
	}
}
