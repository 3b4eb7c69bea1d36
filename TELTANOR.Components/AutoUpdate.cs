/*
 * Reports the newest version the update server offers for a product and platform, and whether it
 * is newer than the running program. IsUpdateRequired takes the running version from the assembly
 * that carries the product-ID attribute and compares it with the Version that GetUpdateDetails
 * parses from the server's XML reply. GetUpdateDetails sends the product and the process's
 * platform name in the query string, and it turns the network, XML, parse and range failures it
 * catches into AutoUpdateException, so callers handle one exception type.
 */
using System;
using System.Configuration;
using System.Net;
using System.Reflection;
using System.Xml;
using TELTANOR.Components.Activation.BusinessLogic;

namespace TELTANOR.AutoUpdate.Core
{
	public enum Platform
	{
		X86,
		X64
	}

	public static class PlatformUtils
	{
		public static Platform GetCurrentPlatform()
		{
			// This reflects the bitness of the process, not of the OS: a 32-bit process on 64-bit
			// Windows reports X86.
			return Environment.Is64BitProcess ? Platform.X64 : Platform.X86;
		}
	}

	/// <summary>
	/// The latest version of a product for a platform, and where to download it.
	/// </summary>
	public class VersionDetails
	{
		private readonly Version version;
		private readonly string downloadUrl;
		private readonly long downloadSizeBytes;

		public VersionDetails(Version version, string downloadUrl, long downloadSizeBytes)
		{
			this.version = version;
			this.downloadUrl = downloadUrl;
			this.downloadSizeBytes = downloadSizeBytes;
		}

		public Version Version { get { return version; } }
		public string DownloadUrl { get { return downloadUrl; } }
		public long DownloadSizeBytes { get { return downloadSizeBytes; } }
	}

	public class AutoUpdateException : Exception
	{
		public AutoUpdateException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Asks the update server (the UpdateServiceUrl setting) for the latest version of a product.
	/// </summary>
	public static class AutoUpdateService
	{
		/// <summary>Whether the server has a newer version than the running program's.</summary>
		public static bool IsUpdateRequired(string productID)
		{
			Version running = AssemblyProductIDAttribute.FindProgramAssembly().GetName().Version;
			// Version comparison goes by major, minor, build and revision in that order, so an
			// equal version returns false.
			return GetUpdateDetails(productID, PlatformUtils.GetCurrentPlatform()).Version > running;
		}

		public static VersionDetails GetUpdateDetails(string productID, Platform platform)
		{
			string url = ConfigurationManager.AppSettings["UpdateServiceUrl"];
			try
			{
				if (String.IsNullOrEmpty(url))
					throw new WebException("The update server's address (UpdateServiceUrl) is not set.");
				XmlDocument document = new XmlDocument();
				using (WebClient client = new WebClient())
					document.LoadXml(client.DownloadString(String.Format("{0}?product={1}&platform={2}", url, Uri.EscapeDataString(productID), platform)));
				XmlElement root = document.DocumentElement;
				// An absent attribute reads as an empty string. new Version("") throws
				// ArgumentException and Int64.Parse("") throws FormatException, and both are
				// caught below.
				return new VersionDetails(new Version(root.GetAttribute("Version")), root.GetAttribute("DownloadUrl"), Int64.Parse(root.GetAttribute("DownloadSizeBytes")));
			}
			catch (WebException ex)
			{
				throw UpdateCheckFailed(ex);
			}
			catch (XmlException ex)
			{
				throw UpdateCheckFailed(ex);
			}
			catch (FormatException ex)
			{
				throw UpdateCheckFailed(ex);
			}
			catch (ArgumentException ex)
			{
				throw UpdateCheckFailed(ex);
			}
			catch (OverflowException ex)
			{
				throw UpdateCheckFailed(ex);
			}
		}

		private static AutoUpdateException UpdateCheckFailed(Exception ex)
		{
			// The cause is appended to the message and also kept as InnerException.
			return new AutoUpdateException("Unable to check for updates. " + ex.Message, ex);
		}
	}
}
