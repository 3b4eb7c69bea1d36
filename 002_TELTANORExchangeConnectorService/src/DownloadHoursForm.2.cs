/*
 * Shows a weekly download schedule as a grid of check boxes, one per day and hour, and lets one
 * button switch the midnight hour for the whole week. On load, the form reads the IsDownloadHour
 * flag of every (day, hour) entry in the static BLConfiguration.DownloadHours and copies it into
 * the matching box, 168 boxes in all, then gives the OK button focus. The midnight toggle changes
 * only the check boxes and never touches the configuration, so it relies on the load handler
 * having filled them first. Both handlers run on the UI thread as WinForms events.
 */
using System;
using System.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.AutoUpdate.Windows.Forms;
using TELTANOR.Components.Activation.BusinessLogic;
using TELTANOR.Components.Activation.Windows.Forms;
using TELTANOR.Components.ExceptionHandling.Windows.Forms;
using DayOfWeek = System.DayOfWeek;
using BLConfiguration = TELTANOR.ExchangeConnector.BusinessLogic.Configuration;

namespace TELTANOR.ExchangeConnector.ServiceManager {
	public partial class DownloadHoursForm : Form {
		

		/// <summary>
		/// Runs when the form is first loaded, before it is shown. It copies the stored schedule
		/// into the UI one cell at a time. Each line indexes DownloadHours with a System.DayOfWeek
		/// value and an hour from 0 to 23, then copies that entry's IsDownloadHour into the box
		/// whose name has the same day prefix and hour number. For example, the entry for Tuesday,
		/// hour 7 sets tue7CheckBox. The handler only reads the configuration and never writes to
		/// it. If the stored value for a day and hour changes after this runs, the boxes keep the
		/// old value until the form loads again.
		/// </summary>
		private void DownloadHoursForm_Load(object sender, EventArgs e) {
			// Sunday block, hours 0 to 23. The hour number in each control's name must match the
			// hour index on the same line. If a copied line is edited in only one place, that box
			// shows another hour's setting, and nothing here detects the mismatch. The index uses
			// the real DayOfWeek enum, through the alias at the top of the file, rather than a
			// position in the grid. So the order of the day blocks has no effect on which entry
			// each box reads.
			sun0CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    0].IsDownloadHour;
			sun1CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    1].IsDownloadHour;
			sun2CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    2].IsDownloadHour;
			sun3CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    3].IsDownloadHour;
			sun4CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    4].IsDownloadHour;
			sun5CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    5].IsDownloadHour;
			sun6CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    6].IsDownloadHour;
			sun7CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    7].IsDownloadHour;
			sun8CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    8].IsDownloadHour;
			sun9CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Sunday,    9].IsDownloadHour;
			sun10CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   10].IsDownloadHour;
			sun11CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   11].IsDownloadHour;
			sun12CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   12].IsDownloadHour;
			sun13CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   13].IsDownloadHour;
			sun14CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   14].IsDownloadHour;
			sun15CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   15].IsDownloadHour;
			sun16CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   16].IsDownloadHour;
			sun17CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   17].IsDownloadHour;
			sun18CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   18].IsDownloadHour;
			sun19CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   19].IsDownloadHour;
			sun20CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   20].IsDownloadHour;
			sun21CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   21].IsDownloadHour;
			sun22CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   22].IsDownloadHour;
			sun23CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Sunday,   23].IsDownloadHour;
			// Monday block. It follows the same pattern: mon0 through mon23 are read from the
			// Monday entries for hours 0 through 23. The day blocks are independent of each other,
			// so reordering or regrouping them does not change the result, as long as each line
			// keeps its day and hour aligned with its control.
			mon0CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    0].IsDownloadHour;
			mon1CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    1].IsDownloadHour;
			mon2CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    2].IsDownloadHour;
			mon3CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    3].IsDownloadHour;
			mon4CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    4].IsDownloadHour;
			mon5CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    5].IsDownloadHour;
			mon6CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    6].IsDownloadHour;
			mon7CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    7].IsDownloadHour;
			mon8CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    8].IsDownloadHour;
			mon9CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Monday,    9].IsDownloadHour;
			mon10CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   10].IsDownloadHour;
			mon11CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   11].IsDownloadHour;
			mon12CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   12].IsDownloadHour;
			mon13CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   13].IsDownloadHour;
			mon14CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   14].IsDownloadHour;
			mon15CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   15].IsDownloadHour;
			mon16CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   16].IsDownloadHour;
			mon17CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   17].IsDownloadHour;
			mon18CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   18].IsDownloadHour;
			mon19CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   19].IsDownloadHour;
			mon20CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   20].IsDownloadHour;
			mon21CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   21].IsDownloadHour;
			mon22CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   22].IsDownloadHour;
			mon23CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Monday,   23].IsDownloadHour;
			// Tuesday block. Each of the 24 lines is a separate indexer access on the static
			// configuration, so each box reflects the entry's value at the moment its own line
			// runs.
			tue0CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   0].IsDownloadHour;
			tue1CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   1].IsDownloadHour;
			tue2CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   2].IsDownloadHour;
			tue3CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   3].IsDownloadHour;
			tue4CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   4].IsDownloadHour;
			tue5CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   5].IsDownloadHour;
			tue6CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   6].IsDownloadHour;
			tue7CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   7].IsDownloadHour;
			tue8CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   8].IsDownloadHour;
			tue9CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,   9].IsDownloadHour;
			tue10CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  10].IsDownloadHour;
			tue11CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  11].IsDownloadHour;
			tue12CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  12].IsDownloadHour;
			tue13CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  13].IsDownloadHour;
			tue14CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  14].IsDownloadHour;
			tue15CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  15].IsDownloadHour;
			tue16CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  16].IsDownloadHour;
			tue17CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  17].IsDownloadHour;
			tue18CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  18].IsDownloadHour;
			tue19CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  19].IsDownloadHour;
			tue20CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  20].IsDownloadHour;
			tue21CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  21].IsDownloadHour;
			tue22CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  22].IsDownloadHour;
			tue23CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Tuesday,  23].IsDownloadHour;
			// Wednesday block. The extra spaces before the hour argument on these lines only align
			// the columns and have no effect. The Wednesday lines have no space before the
			// two-digit hours because the longer day name uses up the alignment room.
			wed0CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 0].IsDownloadHour;
			wed1CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 1].IsDownloadHour;
			wed2CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 2].IsDownloadHour;
			wed3CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 3].IsDownloadHour;
			wed4CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 4].IsDownloadHour;
			wed5CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 5].IsDownloadHour;
			wed6CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 6].IsDownloadHour;
			wed7CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 7].IsDownloadHour;
			wed8CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 8].IsDownloadHour;
			wed9CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Wednesday, 9].IsDownloadHour;
			wed10CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,10].IsDownloadHour;
			wed11CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,11].IsDownloadHour;
			wed12CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,12].IsDownloadHour;
			wed13CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,13].IsDownloadHour;
			wed14CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,14].IsDownloadHour;
			wed15CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,15].IsDownloadHour;
			wed16CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,16].IsDownloadHour;
			wed17CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,17].IsDownloadHour;
			wed18CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,18].IsDownloadHour;
			wed19CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,19].IsDownloadHour;
			wed20CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,20].IsDownloadHour;
			wed21CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,21].IsDownloadHour;
			wed22CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,22].IsDownloadHour;
			wed23CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Wednesday,23].IsDownloadHour;
			// Thursday block, hours 0 to 23, mapped one-to-one onto thu0 through thu23.
			thu0CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  0].IsDownloadHour;
			thu1CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  1].IsDownloadHour;
			thu2CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  2].IsDownloadHour;
			thu3CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  3].IsDownloadHour;
			thu4CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  4].IsDownloadHour;
			thu5CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  5].IsDownloadHour;
			thu6CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  6].IsDownloadHour;
			thu7CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  7].IsDownloadHour;
			thu8CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  8].IsDownloadHour;
			thu9CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Thursday,  9].IsDownloadHour;
			thu10CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 10].IsDownloadHour;
			thu11CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 11].IsDownloadHour;
			thu12CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 12].IsDownloadHour;
			thu13CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 13].IsDownloadHour;
			thu14CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 14].IsDownloadHour;
			thu15CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 15].IsDownloadHour;
			thu16CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 16].IsDownloadHour;
			thu17CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 17].IsDownloadHour;
			thu18CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 18].IsDownloadHour;
			thu19CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 19].IsDownloadHour;
			thu20CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 20].IsDownloadHour;
			thu21CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 21].IsDownloadHour;
			thu22CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 22].IsDownloadHour;
			thu23CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Thursday, 23].IsDownloadHour;
			// Friday block, hours 0 to 23, mapped onto fri0 through fri23.
			fri0CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    0].IsDownloadHour;
			fri1CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    1].IsDownloadHour;
			fri2CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    2].IsDownloadHour;
			fri3CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    3].IsDownloadHour;
			fri4CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    4].IsDownloadHour;
			fri5CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    5].IsDownloadHour;
			fri6CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    6].IsDownloadHour;
			fri7CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    7].IsDownloadHour;
			fri8CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    8].IsDownloadHour;
			fri9CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Friday,    9].IsDownloadHour;
			fri10CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   10].IsDownloadHour;
			fri11CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   11].IsDownloadHour;
			fri12CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   12].IsDownloadHour;
			fri13CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   13].IsDownloadHour;
			fri14CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   14].IsDownloadHour;
			fri15CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   15].IsDownloadHour;
			fri16CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   16].IsDownloadHour;
			fri17CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   17].IsDownloadHour;
			fri18CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   18].IsDownloadHour;
			fri19CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   19].IsDownloadHour;
			fri20CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   20].IsDownloadHour;
			fri21CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   21].IsDownloadHour;
			fri22CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   22].IsDownloadHour;
			fri23CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Friday,   23].IsDownloadHour;
			// Saturday block, the last of the seven days. After it, all 168 boxes (7 days times 24
			// hours) have been set from the configuration.
			sat0CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  0].IsDownloadHour;
			sat1CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  1].IsDownloadHour;
			sat2CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  2].IsDownloadHour;
			sat3CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  3].IsDownloadHour;
			sat4CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  4].IsDownloadHour;
			sat5CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  5].IsDownloadHour;
			sat6CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  6].IsDownloadHour;
			sat7CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  7].IsDownloadHour;
			sat8CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  8].IsDownloadHour;
			sat9CheckBox.Checked  = BLConfiguration.DownloadHours[DayOfWeek.Saturday,  9].IsDownloadHour;
			sat10CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 10].IsDownloadHour;
			sat11CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 11].IsDownloadHour;
			sat12CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 12].IsDownloadHour;
			sat13CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 13].IsDownloadHour;
			sat14CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 14].IsDownloadHour;
			sat15CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 15].IsDownloadHour;
			sat16CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 16].IsDownloadHour;
			sat17CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 17].IsDownloadHour;
			sat18CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 18].IsDownloadHour;
			sat19CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 19].IsDownloadHour;
			sat20CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 20].IsDownloadHour;
			sat21CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 21].IsDownloadHour;
			sat22CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 22].IsDownloadHour;
			sat23CheckBox.Checked = BLConfiguration.DownloadHours[DayOfWeek.Saturday, 23].IsDownloadHour;
			// Runs only after every box has been set, and gives the OK button keyboard focus when
			// the form appears instead of a control in the grid. The user can then confirm without
			// first tabbing away from the check boxes.
			ActiveControl = okButton;
		}

		/// <summary>
		/// Click handler that toggles the hour-0 column across all seven days as a group. It uses
		/// an all-or-nothing rule. If every day's midnight box is already checked, all seven are
		/// cleared; in every other case, including a mixed column, all seven are checked. For
		/// example, if six days are checked and Saturday is not, one click checks all seven, and a
		/// second click clears them all. The handler works only on check box state. It reads
		/// nothing from the configuration and writes nothing to it.
		/// </summary>
		private void T0Button_Click(object sender, EventArgs e) {
			// The condition is a chain of &&, so it stops at the first unchecked box and goes
			// straight to the else branch. Only a column with all seven boxes checked takes the
			// clearing branch. The order of the days in the test does not matter to the outcome.
			if(mon0CheckBox.Checked && tue0CheckBox.Checked && wed0CheckBox.Checked && thu0CheckBox.Checked && fri0CheckBox.Checked && sat0CheckBox.Checked && sun0CheckBox.Checked) {
				// Clearing branch, reached only when all seven are checked. Each assignment flips
				// the box from checked to unchecked, so each box raises its CheckedChanged event
				// once, in the Monday-to-Sunday order written here.
				mon0CheckBox.Checked = false;
				tue0CheckBox.Checked = false;
				wed0CheckBox.Checked = false;
				thu0CheckBox.Checked = false;
				fri0CheckBox.Checked = false;
				sat0CheckBox.Checked = false;
				sun0CheckBox.Checked = false;
			} else {
				// Setting branch, which handles both the fully unchecked column and any mixed one.
				// Boxes that are already checked do not change, and setting Checked to its current
				// value raises no CheckedChanged event. Only the boxes that were unchecked produce
				// change events. For example, with three days checked, only the other four boxes
				// fire.
				mon0CheckBox.Checked = true;
				tue0CheckBox.Checked = true;
				wed0CheckBox.Checked = true;
				thu0CheckBox.Checked = true;
				fri0CheckBox.Checked = true;
				sat0CheckBox.Checked = true;
				// Sunday comes last here, unlike the load handler, which starts with Sunday. The
				// order has no effect on the final state, because every box in the column ends up
				// with the same value.
				sun0CheckBox.Checked = true;
			}
		}
	}
}
