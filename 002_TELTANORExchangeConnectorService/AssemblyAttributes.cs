using System.Reflection;
using TELTANOR.Components.Activation.BusinessLogic;

[assembly: AssemblyTitle("TELTANOR Exchange Connector Service Manager")]
[assembly: AssemblyCompany("TELTANOR")]
[assembly: AssemblyProduct("Exchange Connector Service Manager")]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyProductID("TELTANOR-EXCHANGE-CONNECTOR-2")]
