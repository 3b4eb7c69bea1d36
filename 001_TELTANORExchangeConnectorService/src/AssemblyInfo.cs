using System.Reflection;

internal static class AssemblyInfo
{
	private static string productID;

	public static string ProductID
	{
		get
		{
			// The product ID is read once from the entry assembly's attribute and then cached.
			if (productID == null)
			{
				Assembly thisAssembly = Assembly.GetEntryAssembly();
				TELTANOR.Components.Activation.BusinessLogic.AssemblyProductIDAttribute productIDAttribute = (TELTANOR.Components.Activation.BusinessLogic.AssemblyProductIDAttribute)thisAssembly.GetCustomAttributes(typeof(TELTANOR.Components.Activation.BusinessLogic.AssemblyProductIDAttribute), false)[0];

				productID = productIDAttribute.ProductID;
			}

			return productID;
		}
	}
}
