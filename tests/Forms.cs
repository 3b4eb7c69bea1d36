using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>Reaches the forms' own fields and handlers, as their buttons do.</summary>
	internal static class Forms
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, Any).GetValue(form);
		}

		/// <summary>Calls a handler (object sender, EventArgs e) or another method by name.</summary>
		public static object Call(object form, string name, params object[] arguments)
		{
			MethodInfo method = form.GetType().GetMethod(name, Any);
			if (arguments.Length == 0 && method.GetParameters().Length == 2)
				arguments = new object[] { form, EventArgs.Empty };
			return method.Invoke(form, arguments);
		}

		/// <summary>Runs the message loop for a while, as the program's own loop would.</summary>
		public static void Pump(int milliseconds)
		{
			using (Form pump = new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(-100, -100), Size = new System.Drawing.Size(1, 1) })
			using (Timer timer = new Timer { Interval = milliseconds })
			{
				timer.Tick += delegate { pump.Close(); };
				timer.Start();
				pump.ShowDialog();
			}
		}

		/// <summary>Calls a handler that shows a message box, answers it and returns its message and buttons.</summary>
		public static string CallAnsweringMessageBox(object form, string name)
		{
			string text = null;
			using (Timer timer = new Timer { Interval = 300 })
			{
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
					{
						if (open.GetType().Name.Contains("MessageBox"))
						{
							// Mono draws the message itself; its form keeps it in msgbox_text.
							text = open.GetType().GetField("msgbox_text", Any).GetValue(open) + " " +
								String.Join(" ", System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<Control>(open.Controls), c => c.Text));
							open.Close();
							return;
						}
					}
				};
				timer.Start();
				Call(form, name);
			}
			return text;
		}

		/// <summary>Runs the message loop until the condition holds, ten seconds at most.</summary>
		public static void PumpUntil(Func<bool> condition)
		{
			for (int i = 0; i < 50 && !condition(); i++)
				Pump(200);
		}
	}
}
