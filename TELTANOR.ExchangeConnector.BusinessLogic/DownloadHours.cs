using System;
using System.Xml;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// One hour of the week in which the service may download mail.
	/// </summary>
	public class DownloadHour
	{
		private bool isDownloadHour = true;

		public bool IsDownloadHour
		{
			get { return isDownloadHour; }
			set { isDownloadHour = value; }
		}
	}

	/// <summary>
	/// The weekly download schedule, indexed by weekday and hour (0 to 23). Every hour is allowed
	/// until the configuration says otherwise.
	/// </summary>
	public class DownloadHours
	{
		private readonly DownloadHour[,] hours = new DownloadHour[7, 24];

		public DownloadHours()
		{
			for (int day = 0; day < 7; day++)
				for (int hour = 0; hour < 24; hour++)
					hours[day, hour] = new DownloadHour();
		}

		public DownloadHour this[DayOfWeek day, int hour]
		{
			get { return hours[(int)day, hour]; }
		}

		/// <summary>Each day is saved as 24 characters, 1 for a download hour, 0 otherwise.</summary>
		internal void WriteXml(XmlElement element)
		{
			for (int day = 0; day < 7; day++)
			{
				char[] flags = new char[24];
				for (int hour = 0; hour < 24; hour++)
					flags[hour] = hours[day, hour].IsDownloadHour ? '1' : '0';
				XmlHelper.Add(element, ((DayOfWeek)day).ToString(), new string(flags));
			}
		}

		internal void ReadXml(XmlElement element)
		{
			for (int day = 0; day < 7; day++)
			{
				string flags = element == null ? null : XmlHelper.GetString(element, ((DayOfWeek)day).ToString(), null);
				for (int hour = 0; hour < 24; hour++)
					hours[day, hour].IsDownloadHour = flags == null || flags.Length <= hour || flags[hour] != '0';
			}
		}
	}
}
