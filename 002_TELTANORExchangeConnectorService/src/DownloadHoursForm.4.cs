/*
 * Copies a grid of check boxes, one per day of the week and hour 0 to 23, into
 * Configuration.DownloadHours and then calls Configuration.WriteXml. okButton_Click is the only
 * path from the check boxes back into Configuration, and it reports I/O and XML errors in a
 * message box. allButton_Click works only on the check boxes. It toggles every CheckBox directly
 * on the form as a block: if all are checked it clears them all, otherwise it checks them all.
 * Nothing changes in Configuration until okButton_Click runs.
 */
using System;
using System.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;
using System.IO;
using System.Xml;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	public partial class DownloadHoursForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Writes all 168 cells, 7 days times 24 hours, even when the user changed none, so each
		/// cell ends up equal to its box's current Checked value. The grid is indexed by a
		/// DayOfWeek and an hour from 0 to 23. Each box name is a three-letter day prefix plus the
		/// hour, so cell [Tuesday,7] is read from tue7CheckBox. A box added, renamed or removed
		/// must be matched by its line here, or that cell keeps its old value.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// The Sunday block comes first and covers hours 0 to 23 in order. Each later block
			// follows the same pattern for one day. The order between days has no effect, because
			// every assignment touches a different [day,hour] cell.
			Configuration.DownloadHours[DayOfWeek.Sunday,0].IsDownloadHour=sun0CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,1].IsDownloadHour=sun1CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,2].IsDownloadHour=sun2CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,3].IsDownloadHour=sun3CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,4].IsDownloadHour=sun4CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,5].IsDownloadHour=sun5CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,6].IsDownloadHour=sun6CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,7].IsDownloadHour=sun7CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,8].IsDownloadHour=sun8CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,9].IsDownloadHour=sun9CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,10].IsDownloadHour=sun10CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,11].IsDownloadHour=sun11CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,12].IsDownloadHour=sun12CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,13].IsDownloadHour=sun13CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,14].IsDownloadHour=sun14CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,15].IsDownloadHour=sun15CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,16].IsDownloadHour=sun16CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,17].IsDownloadHour=sun17CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,18].IsDownloadHour=sun18CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,19].IsDownloadHour=sun19CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,20].IsDownloadHour=sun20CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,21].IsDownloadHour=sun21CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,22].IsDownloadHour=sun22CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Sunday,23].IsDownloadHour=sun23CheckBox.Checked;

			// Monday cells, from mon0CheckBox through mon23CheckBox. The hour in the index and the
			// number in the box name must stay the same, or a box's value lands in the wrong cell.
			Configuration.DownloadHours[DayOfWeek.Monday,0].IsDownloadHour=mon0CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,1].IsDownloadHour=mon1CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,2].IsDownloadHour=mon2CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,3].IsDownloadHour=mon3CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,4].IsDownloadHour=mon4CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,5].IsDownloadHour=mon5CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,6].IsDownloadHour=mon6CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,7].IsDownloadHour=mon7CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,8].IsDownloadHour=mon8CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,9].IsDownloadHour=mon9CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,10].IsDownloadHour=mon10CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,11].IsDownloadHour=mon11CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,12].IsDownloadHour=mon12CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,13].IsDownloadHour=mon13CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,14].IsDownloadHour=mon14CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,15].IsDownloadHour=mon15CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,16].IsDownloadHour=mon16CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,17].IsDownloadHour=mon17CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,18].IsDownloadHour=mon18CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,19].IsDownloadHour=mon19CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,20].IsDownloadHour=mon20CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,21].IsDownloadHour=mon21CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,22].IsDownloadHour=mon22CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Monday,23].IsDownloadHour=mon23CheckBox.Checked;

			// Tuesday cells, hours 0 to 23, from the tue-prefixed boxes.
			Configuration.DownloadHours[DayOfWeek.Tuesday,0].IsDownloadHour=tue0CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,1].IsDownloadHour=tue1CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,2].IsDownloadHour=tue2CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,3].IsDownloadHour=tue3CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,4].IsDownloadHour=tue4CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,5].IsDownloadHour=tue5CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,6].IsDownloadHour=tue6CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,7].IsDownloadHour=tue7CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,8].IsDownloadHour=tue8CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,9].IsDownloadHour=tue9CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,10].IsDownloadHour=tue10CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,11].IsDownloadHour=tue11CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,12].IsDownloadHour=tue12CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,13].IsDownloadHour=tue13CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,14].IsDownloadHour=tue14CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,15].IsDownloadHour=tue15CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,16].IsDownloadHour=tue16CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,17].IsDownloadHour=tue17CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,18].IsDownloadHour=tue18CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,19].IsDownloadHour=tue19CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,20].IsDownloadHour=tue20CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,21].IsDownloadHour=tue21CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,22].IsDownloadHour=tue22CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Tuesday,23].IsDownloadHour=tue23CheckBox.Checked;

			// Wednesday cells, hours 0 to 23, from the wed-prefixed boxes.
			Configuration.DownloadHours[DayOfWeek.Wednesday,0].IsDownloadHour=wed0CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,1].IsDownloadHour=wed1CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,2].IsDownloadHour=wed2CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,3].IsDownloadHour=wed3CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,4].IsDownloadHour=wed4CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,5].IsDownloadHour=wed5CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,6].IsDownloadHour=wed6CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,7].IsDownloadHour=wed7CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,8].IsDownloadHour=wed8CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,9].IsDownloadHour=wed9CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,10].IsDownloadHour=wed10CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,11].IsDownloadHour=wed11CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,12].IsDownloadHour=wed12CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,13].IsDownloadHour=wed13CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,14].IsDownloadHour=wed14CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,15].IsDownloadHour=wed15CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,16].IsDownloadHour=wed16CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,17].IsDownloadHour=wed17CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,18].IsDownloadHour=wed18CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,19].IsDownloadHour=wed19CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,20].IsDownloadHour=wed20CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,21].IsDownloadHour=wed21CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,22].IsDownloadHour=wed22CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Wednesday,23].IsDownloadHour=wed23CheckBox.Checked;

			// Thursday cells, hours 0 to 23, from the thu-prefixed boxes.
			Configuration.DownloadHours[DayOfWeek.Thursday,0].IsDownloadHour=thu0CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,1].IsDownloadHour=thu1CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,2].IsDownloadHour=thu2CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,3].IsDownloadHour=thu3CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,4].IsDownloadHour=thu4CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,5].IsDownloadHour=thu5CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,6].IsDownloadHour=thu6CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,7].IsDownloadHour=thu7CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,8].IsDownloadHour=thu8CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,9].IsDownloadHour=thu9CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,10].IsDownloadHour=thu10CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,11].IsDownloadHour=thu11CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,12].IsDownloadHour=thu12CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,13].IsDownloadHour=thu13CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,14].IsDownloadHour=thu14CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,15].IsDownloadHour=thu15CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,16].IsDownloadHour=thu16CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,17].IsDownloadHour=thu17CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,18].IsDownloadHour=thu18CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,19].IsDownloadHour=thu19CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,20].IsDownloadHour=thu20CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,21].IsDownloadHour=thu21CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,22].IsDownloadHour=thu22CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Thursday,23].IsDownloadHour=thu23CheckBox.Checked;

			// Friday cells, hours 0 to 23, from the fri-prefixed boxes.
			Configuration.DownloadHours[DayOfWeek.Friday,0].IsDownloadHour=fri0CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,1].IsDownloadHour=fri1CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,2].IsDownloadHour=fri2CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,3].IsDownloadHour=fri3CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,4].IsDownloadHour=fri4CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,5].IsDownloadHour=fri5CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,6].IsDownloadHour=fri6CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,7].IsDownloadHour=fri7CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,8].IsDownloadHour=fri8CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,9].IsDownloadHour=fri9CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,10].IsDownloadHour=fri10CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,11].IsDownloadHour=fri11CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,12].IsDownloadHour=fri12CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,13].IsDownloadHour=fri13CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,14].IsDownloadHour=fri14CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,15].IsDownloadHour=fri15CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,16].IsDownloadHour=fri16CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,17].IsDownloadHour=fri17CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,18].IsDownloadHour=fri18CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,19].IsDownloadHour=fri19CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,20].IsDownloadHour=fri20CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,21].IsDownloadHour=fri21CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,22].IsDownloadHour=fri22CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Friday,23].IsDownloadHour=fri23CheckBox.Checked;

			Configuration.DownloadHours[DayOfWeek.Saturday,0].IsDownloadHour=sat0CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,1].IsDownloadHour=sat1CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,2].IsDownloadHour=sat2CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,3].IsDownloadHour=sat3CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,4].IsDownloadHour=sat4CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,5].IsDownloadHour=sat5CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,6].IsDownloadHour=sat6CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,7].IsDownloadHour=sat7CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,8].IsDownloadHour=sat8CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,9].IsDownloadHour=sat9CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,10].IsDownloadHour=sat10CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,11].IsDownloadHour=sat11CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,12].IsDownloadHour=sat12CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,13].IsDownloadHour=sat13CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,14].IsDownloadHour=sat14CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,15].IsDownloadHour=sat15CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,16].IsDownloadHour=sat16CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,17].IsDownloadHour=sat17CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,18].IsDownloadHour=sat18CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,19].IsDownloadHour=sat19CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,20].IsDownloadHour=sat20CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,21].IsDownloadHour=sat21CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,22].IsDownloadHour=sat22CheckBox.Checked;
			Configuration.DownloadHours[DayOfWeek.Saturday,23].IsDownloadHour=sat23CheckBox.Checked;

			// Saving comes after every cell has been assigned. If WriteXml throws,
			// Configuration.DownloadHours in memory still holds the new values; only the save did
			// not take place. Only IOException and XmlException are caught, so any other exception
			// type leaves this handler unhandled.
			try
			{
				// This is the only call in this code that saves configuration. allButton_Click
				// changes only the boxes, so its effect reaches Configuration only once this
				// handler runs.
				Configuration.WriteXml();
			}
			catch(IOException ex)
			{
				// An I/O failure is shown with the exception's own message, the application's
				// product name as the caption, a single OK button and the error icon. Execution
				// then returns from the handler normally.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(XmlException ex)
			{
				// An XML failure gets the same dialog as the IOException branch, so the user sees
				// both kinds of error the same way.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Acts as one toggle for all boxes. Each click sets every CheckBox to the same state, so a
		/// mixed grid becomes fully checked. For example, if 167 of 168 boxes are checked, the
		/// first pass finds the unchecked one and the second pass checks all 168. A second click
		/// then finds all of them checked and clears them.
		/// </summary>
		private void allButton_Click(object sender, System.EventArgs e)
		{
			// Starts as true and only becomes false when an unchecked box is found. If the form
			// holds no CheckBox at all, it stays true and the second loop has nothing to change.
			bool allChecked=true;

			// this.Controls holds only the form's direct child controls. A CheckBox placed inside
			// a panel or group box is not visited by this loop or the next one. Any CheckBox on
			// the form counts, not only the hour boxes, so another check box placed directly on
			// the form would be read and toggled too.
			foreach(Control c in this.Controls)
			{
				if(c is CheckBox)
				{
					CheckBox cb=(CheckBox) c;
					// One unchecked box is enough to decide the result, which is to check
					// everything.
					if(!cb.Checked)
					{
						allChecked=false;
						// Leaves the first loop early, since no later box can change the decision
						// once one unchecked box has been found.
						break;
					}
				}
			}
			
			// The second pass runs over the same direct children. It applies the single decision
			// made in the first pass, so all boxes end up in the same state whatever mix they
			// started in.
			foreach(Control c in this.Controls)
			{
				if(c is CheckBox)
				{
					CheckBox cb=(CheckBox) c;
					// When all boxes were checked, the click clears them; in every other case,
					// including a fully unchecked grid, the click checks them all. Setting Checked
					// only changes the boxes; nothing reaches Configuration until okButton_Click
					// copies the grid and writes it.
					if(allChecked)
					{
						cb.Checked=false;
					}
					else
					{
						cb.Checked=true;
					}
				}
			}
		}
	}
}
