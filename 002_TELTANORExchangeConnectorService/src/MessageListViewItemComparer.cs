using System;
using System.Collections;
using System.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	/// <summary>
	/// Orders the Server Message View's rows by a column: the date column by the date sent (rows
	/// without one first), the size column by size, the others as text.
	/// </summary>
	public class MessageListViewItemComparer : IComparer
	{
		private const int DateColumn = 3;
		private const int SizeColumn = 4;

		private readonly int column;
		private readonly int direction;

		public MessageListViewItemComparer(int column, SortOrder sortOrder)
		{
			this.column = column;
			this.direction = sortOrder == SortOrder.Descending ? -1 : 1;
		}

		public int Compare(object x, object y)
		{
			ListViewItem a = (ListViewItem)x;
			ListViewItem b = (ListViewItem)y;
			Pop3MailMessage messageA = (Pop3MailMessage)a.Tag;
			Pop3MailMessage messageB = (Pop3MailMessage)b.Tag;
			int result;
			if (column == DateColumn)
				result = Nullable.Compare(messageA.DateSent, messageB.DateSent);
			else if (column == SizeColumn)
				result = messageA.Size.CompareTo(messageB.Size);
			else
				result = String.Compare(a.SubItems[column].Text, b.SubItems[column].Text, StringComparison.CurrentCultureIgnoreCase);
			return direction * result;
		}
	}
}
