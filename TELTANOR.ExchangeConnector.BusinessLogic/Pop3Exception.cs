using System;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// A POP3 server could not be reached, did not answer in time, or answered unexpectedly.
	/// </summary>
	public class Pop3Exception : Exception
	{
		public Pop3Exception(string message) : base(message)
		{
		}

		public Pop3Exception(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
