/*
 * Checks the text of plain and web error reports, the e-mail handler's address list and its
 * Enabled switch, and the event-log handler. Each report is checked by the substrings its ToString
 * output must contain. Handler effects are looked for in what Stubs.Delivered returns, or in the
 * files under the Mono local event-log folder. Each check uses a fresh GUID marker, so mail or
 * entries left by earlier runs cannot match.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using TELTANOR.Components.ExceptionHandling.Common;
using Xunit;

namespace Tests
{
	public class ExceptionHandlingTests
	{
		/// <summary>
		/// The subclass only supplies EntryAssembly, so the report's version line comes from the
		/// ErrorReport assembly, which is the version the first test asserts.
		/// </summary>
		private class TestReport : ErrorReport
		{
			public TestReport(Exception exception) : base(exception) { }
			protected override System.Reflection.Assembly EntryAssembly { get { return typeof(ErrorReport).Assembly; } }
		}

		[Fact]
		public void ErrorReportHoldsMessageStackAndData()
		{
			Exception exception;
			// Throwing and catching gives the exception a real stack trace, so the report text can
			// contain this test method's name.
			try { throw new InvalidOperationException("Broken pipe"); }
			catch (InvalidOperationException ex) { exception = ex; }
			exception.Data["Mailbox"] = "sales";

			string text = new TestReport(exception).ToString();

			Assert.StartsWith("System.InvalidOperationException: Broken pipe", text);
			Assert.Contains("ErrorReportHoldsMessageStackAndData", text);
			Assert.Contains("Mailbox = sales", text);
			Assert.Contains("Application Version: " + typeof(ErrorReport).Assembly.GetName().Version, text);
		}

		[Fact]
		public void ErrorReportOfNullExceptionHasNoDetails()
		{
			// A report built from a null exception still renders: Message and ExceptionData stay
			// null, yet the Exception Data heading is printed.
			TestReport report = new TestReport(null);

			Assert.Null(report.Message);
			Assert.Null(report.ExceptionData);
			Assert.Contains("Exception Data:", report.ToString());
		}

		[Fact]
		public void EmailHandlerAddressRules()
		{
			const string address = "administrator@" + Stubs.Domain;
			EmailExceptionHandler handler = new EmailExceptionHandler("Test", "127.0.0.1", Stubs.SmtpPort);
			handler.AddEmailAddress(address);

			// Adding an address that is already listed throws ArgumentException, so the list never
			// holds it twice.
			Assert.Throws<ArgumentException>(() => handler.AddEmailAddress(address));
			handler.RemoveEmailAddress(address);
			Assert.False(handler.EmailAddressExists(address));

			// Disabled, it sends nothing to the SMTP stand-in, which stores every report it accepts.
			string marker = Guid.NewGuid().ToString();
			// The address is added again, so Enabled = false is the only reason nothing arrives.
			// The GUID marker keeps reports from other tests from matching.
			handler.AddEmailAddress(address);
			handler.Enabled = false;
			handler.HandleException(new Exception(marker));
			Assert.DoesNotContain(Stubs.Delivered(address), m => m.Contains(marker));
		}

		[Fact]
		public void EventLogHandlerWritesAnEntry()
		{
			// MONO_EVENTLOG_TYPE must have the form local:<folder>. Cutting off the prefix leaves
			// the folder whose files hold the entries.
			string folder = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE").Substring("local:".Length);
			string marker = Guid.NewGuid().ToString();

			new EventLogExceptionHandler("TELTANOR Tests").HandleException(new Exception(marker));

			// Every file under the folder is read, since the subfolder and file name of the new
			// entry are not known beforehand.
			Assert.Contains(Directory.GetFiles(folder, "*", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains(marker));
		}

		/// <summary>
		/// A hosted request that presents itself as a urlencoded form POST with a given referrer.
		/// Content-Length 9 is the length of the body name=Ann+.
		/// </summary>
		private class PostRequest : SimpleWorkerRequest
		{
			private readonly string referrer;
			public PostRequest(string referrer) : base("/", "/tmp", "page.aspx", "id=7", new StringWriter()) { this.referrer = referrer; }
			public override string GetHttpVerbName() { return "POST"; }
			public override string GetKnownRequestHeader(int index)
			{
				if (index == HeaderReferer) return referrer;
				if (index == HeaderContentType) return "application/x-www-form-urlencoded";
				if (index == HeaderContentLength) return "9";
				return base.GetKnownRequestHeader(index);
			}
			public override byte[] GetPreloadedEntityBody() { return System.Text.Encoding.ASCII.GetBytes("name=Ann+"); }
		}

		/// <summary>
		/// A request's context starts ASP.NET's runtime, which takes over the configuration of its
		/// application domain; the reports are made in a domain of their own.
		/// </summary>
		[Fact]
		public void WebErrorReportWithAndWithoutReferrerAndForm()
		{
			// The new domain copies this domain's setup so it can load the same assemblies.
			// Unloading it in finally also discards the ASP.NET runtime state made inside it.
			AppDomain web = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				web.DoCallBack(CheckWebErrorReports);
			}
			finally
			{
				AppDomain.Unload(web);
			}
		}

		private static void CheckWebErrorReports()
		{
			// Built from a file, a URL and an empty query string, this request has neither a
			// referrer nor a form body, so both lines print None.
			HttpRequest plain = new HttpRequest("page.aspx", "http://shop.example/page.aspx", String.Empty);
			string plainText = new WebErrorReport(typeof(ErrorReport).Assembly, new Exception("x"), plain).ToString();
			Assert.Contains("Url: http://shop.example/page.aspx", plainText);
			Assert.Contains("Referrer: None", plainText);
			Assert.Contains("HTTP POST Data: None", plainText);

			// Wrapping PostRequest in an HttpContext gives a request whose referrer and form data
			// come from the overridden headers and the preloaded body.
			HttpRequest post = new HttpContext(new PostRequest("http://shop.example/cart.aspx")).Request;
			string postText = new WebErrorReport(typeof(ErrorReport).Assembly, new Exception("x"), post).ToString();
			Assert.Contains("Referrer: http://shop.example/cart.aspx", postText);
			Assert.Contains("HTTP POST Data: name=Ann", postText);
		}
	}
}
