using System;
using System.Runtime.Remoting;
using System.Collections.Generic;
using System.Security.Principal;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace TELTANOR.ExchangeConnector.Service
{
	/// <summary>
	/// Publishes a ServiceNotifications object over an IPC channel for the Service Manager app.
	/// </summary>
	public class IpcServer
	{
		/// <summary>
		/// The associated service.
		/// </summary>
		private ExchangeConnectorService service;

		/// <summary>
		/// The IPC channel for communicating with the Service Manager app.
		/// </summary>
		private IpcServerChannel ipcChannel;

		/// <summary>
		/// The object marshal reference for cleaning up.
		/// </summary>
		private ObjRef remoteObjRef;

		public IpcServer(ExchangeConnectorService service)
		{
			this.service = service;
		}

		/// <summary>
		/// Starts listening for Service Manager connections.
		/// </summary>
		public void StartListening()
		{
			// Only authenticated users may connect; the SID is translated because authorizedGroup
			// takes an account name.
			SecurityIdentifier identifier = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
			IdentityReference translatedIdentity = identifier.Translate(typeof(NTAccount));
			Dictionary<string, object> properties = new Dictionary<string, object>();
			properties.Add("name", "TELTANORExchangeConnectorService");
			properties.Add("authorizedGroup", translatedIdentity.Value);
			properties.Add("portName", "TELTANORExchangeConnectorService");
			properties.Add("exclusiveAddressUse", false);
			try
			{
				// TELTANORExchangeConnectorService is the only server instance at a time, if 
				// the service manager is started after the service has started, then make
				// sure the IPC channel is not re-initialized.

				ipcChannel = (IpcServerChannel)ChannelServices.GetChannel("TELTANORExchangeConnectorService");
				// Reuses the channel if one with this name is already registered; registering the
				// same name twice throws RemotingException.
				if (ipcChannel == null)
				{
					ipcChannel = new IpcServerChannel(properties, null);
					ChannelServices.RegisterChannel(ipcChannel, false);
				}

				ServiceNotifications notificationsObject = new ServiceNotifications(service);
				// Each call marshals a new ServiceNotifications object under the URI
				// "ServiceNotifications".
				remoteObjRef = RemotingServices.Marshal(notificationsObject, "ServiceNotifications");
			}
			catch (RemotingException ex)
			{
				string message = string.Format("Unable to initialize the IPC channel for communication with the Service Manager.\r\nDetails: {0}", ex.Message);
				try
				{
					System.Diagnostics.EventLog.WriteEntry("TELTANOR Exchange Connector Service", message, System.Diagnostics.EventLogEntryType.Warning);
				}
				catch (System.ComponentModel.Win32Exception)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		/// <summary>
		/// Stops listening for Service Manager connections.
		/// </summary>
		public void StopListening()
		{
			// unmarshal object
			if (remoteObjRef != null)
			{
				RemotingServices.Unmarshal(remoteObjRef);
			}

			if (ipcChannel != null)
			{
				try
				{
					// Unregister failures are ignored so that shutdown can continue.
					ChannelServices.UnregisterChannel(ipcChannel);
				}
				catch (RemotingException)
				{
				}
			}
		}
	}
}
