namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// What the Service Manager asks of the running service over IPC.
	/// </summary>
	public interface IServiceNotifications
	{
		bool IsUpdateAvailable();
		void RefreshConfiguration();
		void DownloadNow();
	}
}
