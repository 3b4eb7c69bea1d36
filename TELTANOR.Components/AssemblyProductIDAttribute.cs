using System;
using System.Reflection;

namespace TELTANOR.Components.Activation.BusinessLogic
{
	/// <summary>
	/// The product a program's assembly belongs to, for activation and updates.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class AssemblyProductIDAttribute : Attribute
	{
		private readonly string productID;

		public AssemblyProductIDAttribute(string productID)
		{
			this.productID = productID;
		}

		public string ProductID { get { return productID; } }

		/// <summary>
		/// The running program's assembly: the entry assembly when it carries a product ID, else
		/// the first loaded assembly that does (as when a host loads the program).
		/// </summary>
		internal static Assembly FindProgramAssembly()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			if (entry != null && entry.IsDefined(typeof(AssemblyProductIDAttribute), false))
				return entry;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!assembly.IsDynamic && assembly.IsDefined(typeof(AssemblyProductIDAttribute), false))
					return assembly;
			}
			throw new InvalidOperationException("No loaded program carries a product ID.");
		}

		internal static string GetProductID(Assembly assembly)
		{
			return ((AssemblyProductIDAttribute)assembly.GetCustomAttributes(typeof(AssemblyProductIDAttribute), false)[0]).ProductID;
		}
	}
}
