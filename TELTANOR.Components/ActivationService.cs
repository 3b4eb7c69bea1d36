using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace TELTANOR.Components.Activation.BusinessLogic
{
	/// <summary>
	/// The licence of the running product on this machine: a 30-day trial counted from the first
	/// Initialize, recorded in the machine's application data, until the activation server accepts
	/// an activation code. The server's address is the ActivationServiceUrl setting.
	/// </summary>
	public class ActivationService
	{
		private const int TrialDays = 30;

		private readonly string productID;
		private DateTime trialStart = DateTime.Now;
		private bool hasActivated;

		public ActivationService()
		{
			productID = AssemblyProductIDAttribute.GetProductID(AssemblyProductIDAttribute.FindProgramAssembly());
		}

		public string ProductID { get { return productID; } }

		/// <summary>The licence record of this product on this machine.</summary>
		public string RecordPath
		{
			get
			{
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TELTANOR"),
					productID + ".licence");
			}
		}

		public bool HasActivated { get { return hasActivated; } }

		/// <summary>Days left of the trial, 0 when it is over.</summary>
		public int DaysRemaining
		{
			get { return Math.Max(0, Math.Min(TrialDays, TrialDays - (int)Math.Floor((DateTime.Now - trialStart).TotalDays))); }
		}

		/// <summary>Identifies this product on this machine to the activation server.</summary>
		public string RequestCode
		{
			get
			{
				byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(productID + "|" + Environment.MachineName.ToUpperInvariant()));
				StringBuilder code = new StringBuilder();
				for (int i = 0; i < 10; i++)
					code.Append(hash[i].ToString("X2")).Append(i % 2 == 1 && i < 9 ? "-" : String.Empty);
				return code.ToString();
			}
		}

		/// <summary>Reads the licence record, creating it on the first start; false when it can't.</summary>
		public bool Initialize()
		{
			try
			{
				if (File.Exists(RecordPath))
				{
					XmlDocument record = new XmlDocument();
					record.Load(RecordPath);
					trialStart = XmlConvert.ToDateTime(record.DocumentElement.GetAttribute("TrialStart"), XmlDateTimeSerializationMode.RoundtripKind);
					hasActivated = record.DocumentElement.GetAttribute("Activated") == "true";
				}
				else
				{
					trialStart = DateTime.Now;
					WriteRecord();
				}
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
			catch (XmlException)
			{
				return false;
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>Asks the activation server for the activation code of a request code.</summary>
		public string GetActivationCode(string requestCode)
		{
			return Ask("code", requestCode);
		}

		/// <summary>
		/// Asks the activation server whether the code is valid; when it is, the product is
		/// activated on this machine.
		/// </summary>
		public bool ValidateWeb(string activationCode)
		{
			if (Ask("validate", activationCode) != "valid")
				return false;
			hasActivated = true;
			WriteRecord();
			return true;
		}

		private string Ask(string question, string code)
		{
			string url = ConfigurationManager.AppSettings["ActivationServiceUrl"];
			if (String.IsNullOrEmpty(url))
				throw new WebException("The activation server's address (ActivationServiceUrl) is not set.");
			using (WebClient client = new WebClient())
			{
				return client.DownloadString(String.Format("{0}/{1}?product={2}&code={3}", url.TrimEnd('/'), question,
					Uri.EscapeDataString(productID), Uri.EscapeDataString(code ?? String.Empty))).Trim();
			}
		}

		private void WriteRecord()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(RecordPath));
			XmlDocument record = new XmlDocument();
			record.AppendChild(record.CreateElement("Licence"));
			record.DocumentElement.SetAttribute("TrialStart", XmlConvert.ToString(trialStart, XmlDateTimeSerializationMode.RoundtripKind));
			record.DocumentElement.SetAttribute("Activated", hasActivated ? "true" : "false");
			record.Save(RecordPath);
		}
	}
}
