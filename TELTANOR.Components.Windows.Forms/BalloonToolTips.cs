using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TELTANOR.Components.Windows.Forms
{
	/// <summary>
	/// Shows a message as a balloon pointing at an edit box, as when its input is refused.
	/// </summary>
	public class EditBalloonToolTip : Component
	{
		private readonly ToolTip toolTip = new ToolTip();

		public EditBalloonToolTip()
		{
			toolTip.IsBalloon = true;
			toolTip.ToolTipIcon = ToolTipIcon.Warning;
		}

		/// <summary>Whether balloons can be shown here.</summary>
		public static bool IsSupported
		{
			get { return true; }
		}

		public void SetToolTip(Control control, string text)
		{
			toolTip.Show(text, control, control.Width / 2, control.Height, 5000);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A balloon shown at BalloonPosition of a control until it is removed (SetToolTip with null).
	/// </summary>
	public class BalloonToolTip : Component
	{
		private readonly ToolTip toolTip = new ToolTip();
		private Point balloonPosition;

		public BalloonToolTip(IContainer container)
		{
			container.Add(this);
			toolTip.IsBalloon = true;
		}

		public Point BalloonPosition
		{
			get { return balloonPosition; }
			set { balloonPosition = value; }
		}

		public bool ShowAlways
		{
			get { return toolTip.ShowAlways; }
			set { toolTip.ShowAlways = value; }
		}

		public void SetToolTip(Control control, string text)
		{
			if (text == null)
				toolTip.Hide(control);
			else
				toolTip.Show(text, control, balloonPosition);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	public enum TipLabelImageType
	{
		None,
		Information,
		Warning,
		Error
	}

	/// <summary>A label with the system icon of its ImageType before the text.</summary>
	public class TipLabel : Label
	{
		private TipLabelImageType imageType;

		public TipLabel()
		{
			ImageAlign = ContentAlignment.TopLeft;
			TextAlign = ContentAlignment.TopLeft;
		}

		public TipLabelImageType ImageType
		{
			get { return imageType; }
			set
			{
				imageType = value;
				Icon icon = value == TipLabelImageType.Warning ? SystemIcons.Warning : value == TipLabelImageType.Error ? SystemIcons.Error : value == TipLabelImageType.Information ? SystemIcons.Information : null;
				Image = icon == null ? null : new Bitmap(icon.ToBitmap(), 16, 16);
				Padding = new Padding(icon == null ? 0 : 20, 0, 0, 0);
			}
		}
	}
}
