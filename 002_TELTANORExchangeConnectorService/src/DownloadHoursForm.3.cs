/*
 * Toggles groups of checkboxes in a grid whose boxes are named by a day prefix (mon through sun)
 * and a number from 0 to 23, as click handlers for the form's buttons. Each numbered T button
 * works on the seven boxes that share its number across the days, and each day button works on the
 * 24 boxes of that day. Every handler follows one rule: if all boxes in its group are checked it
 * clears them, otherwise it checks them all, so a partly checked group becomes full on the first
 * click and empty on the second. The Checked properties are the only state, and boxes numbered 1
 * through 23 sit in both a numbered group and a day group, so a click on one kind of button
 * changes what the other kind sees next. Setting Checked raises CheckedChanged only for boxes
 * whose value actually changes.
 */
namespace TELTANOR.ExchangeConnector.ServiceManager
{
	using System;
	using System.Windows.Forms;

	public partial class DownloadHoursForm : Form
	{

		/// <summary>
		/// Toggles the seven boxes numbered 1, one per day. The test reads all seven before any
		/// write, and &amp;&amp; stops at the first unchecked box, so with only sat1 unchecked the
		/// test fails and the else branch checks all seven, including the six that were already
		/// checked.
		/// </summary>
		private void T1Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon1CheckBox.Checked && this.tue1CheckBox.Checked && this.wed1CheckBox.Checked && this.thu1CheckBox.Checked && this.fri1CheckBox.Checked && this.sat1CheckBox.Checked && this.sun1CheckBox.Checked ) {
				// Reached only when all seven were checked; clearing them also makes the test of
				// every day button fail for its row, since each of those requires its box numbered
				// 1.
				this.mon1CheckBox.Checked = false;
				this.tue1CheckBox.Checked = false;
				this.wed1CheckBox.Checked = false;
				this.thu1CheckBox.Checked = false;
				this.fri1CheckBox.Checked = false;
				this.sat1CheckBox.Checked = false;
				this.sun1CheckBox.Checked = false;
			} else {
				// Reached when at least one of the seven was unchecked, including when none were;
				// assigning true to a box already checked leaves it unchanged and raises no
				// CheckedChanged for it.
				this.mon1CheckBox.Checked = true;
				this.tue1CheckBox.Checked = true;
				this.wed1CheckBox.Checked = true;
				this.thu1CheckBox.Checked = true;
				this.fri1CheckBox.Checked = true;
				this.sat1CheckBox.Checked = true;
				this.sun1CheckBox.Checked = true;
			}
		}


		#region shortcut buttons

		/// <summary>
		/// Same all-or-nothing rule for the boxes numbered 2, Monday first through Sunday last.
		/// Each T handler reads and writes only the seven boxes carrying its own number, so
		/// clicking the button for column 1 leaves this column untouched.
		/// </summary>
		private void T2Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon2CheckBox.Checked && this.tue2CheckBox.Checked && this.wed2CheckBox.Checked && this.thu2CheckBox.Checked && this.fri2CheckBox.Checked && this.sat2CheckBox.Checked && this.sun2CheckBox.Checked ) {
				// All seven numbered 2 were checked, so this branch empties the column; a second
				// click then finds mon2 unchecked and takes the else branch, checking them again.
				this.mon2CheckBox.Checked = false;
				this.tue2CheckBox.Checked = false;
				this.wed2CheckBox.Checked = false;
				this.thu2CheckBox.Checked = false;
				this.fri2CheckBox.Checked = false;
				this.sat2CheckBox.Checked = false;
				this.sun2CheckBox.Checked = false;
			} else {
				this.mon2CheckBox.Checked = true;
				this.tue2CheckBox.Checked = true;
				this.wed2CheckBox.Checked = true;
				this.thu2CheckBox.Checked = true;
				this.fri2CheckBox.Checked = true;
				this.sat2CheckBox.Checked = true;
				this.sun2CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Handles the boxes numbered 3. With mon3 and sun3 checked and the other five clear, the
		/// test fails at tue3 and the else branch leaves all seven checked; nothing here keeps the
		/// earlier mixed pattern.
		/// </summary>
		private void T3Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon3CheckBox.Checked && this.tue3CheckBox.Checked && this.wed3CheckBox.Checked && this.thu3CheckBox.Checked && this.fri3CheckBox.Checked && this.sat3CheckBox.Checked && this.sun3CheckBox.Checked ) {
				this.mon3CheckBox.Checked = false;
				this.tue3CheckBox.Checked = false;
				this.wed3CheckBox.Checked = false;
				this.thu3CheckBox.Checked = false;
				this.fri3CheckBox.Checked = false;
				this.sat3CheckBox.Checked = false;
				this.sun3CheckBox.Checked = false;
			} else {
				// Boxes already true keep their value here, so in that example only the five
				// cleared boxes change and raise CheckedChanged.
				this.mon3CheckBox.Checked = true;
				this.tue3CheckBox.Checked = true;
				this.wed3CheckBox.Checked = true;
				this.thu3CheckBox.Checked = true;
				this.fri3CheckBox.Checked = true;
				this.sat3CheckBox.Checked = true;
				this.sun3CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Toggle for the column numbered 4. The condition is an and of seven reads, so a single
		/// cleared box anywhere in the column is enough to send the click to the check-all branch.
		/// </summary>
		private void T4Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon4CheckBox.Checked && this.tue4CheckBox.Checked && this.wed4CheckBox.Checked && this.thu4CheckBox.Checked && this.fri4CheckBox.Checked && this.sat4CheckBox.Checked && this.sun4CheckBox.Checked ) {
				// Clearing mon4 here means a later Monday button click sees a partly checked
				// Monday row and checks all 24 Monday boxes, mon4 included.
				this.mon4CheckBox.Checked = false;
				this.tue4CheckBox.Checked = false;
				this.wed4CheckBox.Checked = false;
				this.thu4CheckBox.Checked = false;
				this.fri4CheckBox.Checked = false;
				this.sat4CheckBox.Checked = false;
				this.sun4CheckBox.Checked = false;
			} else {
				this.mon4CheckBox.Checked = true;
				this.tue4CheckBox.Checked = true;
				this.wed4CheckBox.Checked = true;
				this.thu4CheckBox.Checked = true;
				this.fri4CheckBox.Checked = true;
				this.sat4CheckBox.Checked = true;
				this.sun4CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Handles the boxes numbered 5 across the seven days. Starting from an empty column, the
		/// first click checks all seven and the second clears them; the handler never flips boxes
		/// one by one.
		/// </summary>
		private void T5Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon5CheckBox.Checked && this.tue5CheckBox.Checked && this.wed5CheckBox.Checked && this.thu5CheckBox.Checked && this.fri5CheckBox.Checked && this.sat5CheckBox.Checked && this.sun5CheckBox.Checked ) {
				this.mon5CheckBox.Checked = false;
				this.tue5CheckBox.Checked = false;
				this.wed5CheckBox.Checked = false;
				this.thu5CheckBox.Checked = false;
				this.fri5CheckBox.Checked = false;
				this.sat5CheckBox.Checked = false;
				this.sun5CheckBox.Checked = false;
			} else {
				// Reached for any mix other than all checked, so an empty column and a column
				// missing one day both end here fully checked.
				this.mon5CheckBox.Checked = true;
				this.tue5CheckBox.Checked = true;
				this.wed5CheckBox.Checked = true;
				this.thu5CheckBox.Checked = true;
				this.fri5CheckBox.Checked = true;
				this.sat5CheckBox.Checked = true;
				this.sun5CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Toggle for the boxes numbered 6. The condition and both branches each list the same
		/// seven fields, so a change to the set of boxes has to be made in all three places for the
		/// rule to hold.
		/// </summary>
		private void T6Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon6CheckBox.Checked && this.tue6CheckBox.Checked && this.wed6CheckBox.Checked && this.thu6CheckBox.Checked && this.fri6CheckBox.Checked && this.sat6CheckBox.Checked && this.sun6CheckBox.Checked ) {
				// All seven numbered 6 were set; after this block the test for this column stays
				// false until every one of them is checked again, by this button, a day button or
				// the user.
				this.mon6CheckBox.Checked = false;
				this.tue6CheckBox.Checked = false;
				this.wed6CheckBox.Checked = false;
				this.thu6CheckBox.Checked = false;
				this.fri6CheckBox.Checked = false;
				this.sat6CheckBox.Checked = false;
				this.sun6CheckBox.Checked = false;
			} else {
				// Sets the whole column numbered 6; a Saturday or Sunday box already checked stays
				// as it is.
				this.mon6CheckBox.Checked = true;
				this.tue6CheckBox.Checked = true;
				this.wed6CheckBox.Checked = true;
				this.thu6CheckBox.Checked = true;
				this.fri6CheckBox.Checked = true;
				this.sat6CheckBox.Checked = true;
				this.sun6CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Boxes numbered 7. Example: mon7 through fri7 checked but not sat7 and sun7; the test
		/// fails at sat7 and one click checks the weekend pair as well, giving a full column.
		/// </summary>
		private void T7Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon7CheckBox.Checked && this.tue7CheckBox.Checked && this.wed7CheckBox.Checked && this.thu7CheckBox.Checked && this.fri7CheckBox.Checked && this.sat7CheckBox.Checked && this.sun7CheckBox.Checked ) {
				// Only a completely checked column numbered 7 reaches this branch, which leaves
				// every box of it cleared.
				this.mon7CheckBox.Checked = false;
				this.tue7CheckBox.Checked = false;
				this.wed7CheckBox.Checked = false;
				this.thu7CheckBox.Checked = false;
				this.fri7CheckBox.Checked = false;
				this.sat7CheckBox.Checked = false;
				this.sun7CheckBox.Checked = false;
			} else {
				this.mon7CheckBox.Checked = true;
				this.tue7CheckBox.Checked = true;
				this.wed7CheckBox.Checked = true;
				this.thu7CheckBox.Checked = true;
				this.fri7CheckBox.Checked = true;
				this.sat7CheckBox.Checked = true;
				this.sun7CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Column numbered 8, same rule. The handler keeps no flag of its own between clicks;
		/// whether it checks or clears is decided afresh from the seven Checked values each time.
		/// </summary>
		private void T8Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon8CheckBox.Checked && this.tue8CheckBox.Checked && this.wed8CheckBox.Checked && this.thu8CheckBox.Checked && this.fri8CheckBox.Checked && this.sat8CheckBox.Checked && this.sun8CheckBox.Checked ) {
				this.mon8CheckBox.Checked = false;
				this.tue8CheckBox.Checked = false;
				this.wed8CheckBox.Checked = false;
				this.thu8CheckBox.Checked = false;
				this.fri8CheckBox.Checked = false;
				this.sat8CheckBox.Checked = false;
				this.sun8CheckBox.Checked = false;
			} else {
				// Checks all seven boxes numbered 8 after any click that found at least one of
				// them cleared.
				this.mon8CheckBox.Checked = true;
				this.tue8CheckBox.Checked = true;
				this.wed8CheckBox.Checked = true;
				this.thu8CheckBox.Checked = true;
				this.fri8CheckBox.Checked = true;
				this.sat8CheckBox.Checked = true;
				this.sun8CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Toggle for the boxes numbered 9. If the Wednesday button has just cleared its row, wed9
		/// is unchecked, so this click checks the whole column, wed9 included.
		/// </summary>
		private void T9Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon9CheckBox.Checked && this.tue9CheckBox.Checked && this.wed9CheckBox.Checked && this.thu9CheckBox.Checked && this.fri9CheckBox.Checked && this.sat9CheckBox.Checked && this.sun9CheckBox.Checked ) {
				// All seven were checked before the click; the column numbered 9 is left empty.
				this.mon9CheckBox.Checked = false;
				this.tue9CheckBox.Checked = false;
				this.wed9CheckBox.Checked = false;
				this.thu9CheckBox.Checked = false;
				this.fri9CheckBox.Checked = false;
				this.sat9CheckBox.Checked = false;
				this.sun9CheckBox.Checked = false;
			} else {
				this.mon9CheckBox.Checked = true;
				this.tue9CheckBox.Checked = true;
				this.wed9CheckBox.Checked = true;
				this.thu9CheckBox.Checked = true;
				this.fri9CheckBox.Checked = true;
				this.sat9CheckBox.Checked = true;
				this.sun9CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Boxes numbered 10, one per day. With all seven checked the click clears them; with six
		/// of seven it checks the seventh and leaves the rest, so the column always ends in one of
		/// the two uniform states.
		/// </summary>
		private void T10Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon10CheckBox.Checked && this.tue10CheckBox.Checked && this.wed10CheckBox.Checked && this.thu10CheckBox.Checked && this.fri10CheckBox.Checked && this.sat10CheckBox.Checked && this.sun10CheckBox.Checked ) {
				this.mon10CheckBox.Checked = false;
				this.tue10CheckBox.Checked = false;
				this.wed10CheckBox.Checked = false;
				this.thu10CheckBox.Checked = false;
				this.fri10CheckBox.Checked = false;
				this.sat10CheckBox.Checked = false;
				this.sun10CheckBox.Checked = false;
			} else {
				this.mon10CheckBox.Checked = true;
				this.tue10CheckBox.Checked = true;
				this.wed10CheckBox.Checked = true;
				this.thu10CheckBox.Checked = true;
				this.fri10CheckBox.Checked = true;
				this.sat10CheckBox.Checked = true;
				this.sun10CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Handles the column numbered 11. Reads happen only in the condition and writes only in
		/// the branches, so no box written by this handler can affect the test of the same click.
		/// </summary>
		private void T11Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon11CheckBox.Checked && this.tue11CheckBox.Checked && this.wed11CheckBox.Checked && this.thu11CheckBox.Checked && this.fri11CheckBox.Checked && this.sat11CheckBox.Checked && this.sun11CheckBox.Checked ) {
				this.mon11CheckBox.Checked = false;
				this.tue11CheckBox.Checked = false;
				this.wed11CheckBox.Checked = false;
				this.thu11CheckBox.Checked = false;
				this.fri11CheckBox.Checked = false;
				this.sat11CheckBox.Checked = false;
				this.sun11CheckBox.Checked = false;
			} else {
				// Any cleared box numbered 11, even just sun11, lands here and the full column
				// ends checked.
				this.mon11CheckBox.Checked = true;
				this.tue11CheckBox.Checked = true;
				this.wed11CheckBox.Checked = true;
				this.thu11CheckBox.Checked = true;
				this.fri11CheckBox.Checked = true;
				this.sat11CheckBox.Checked = true;
				this.sun11CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Column numbered 12. Its boxes also sit in the day rows, so after this handler clears the
		/// column, a click on any day button sees its row incomplete and checks all 24 boxes of
		/// that day.
		/// </summary>
		private void T12Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon12CheckBox.Checked && this.tue12CheckBox.Checked && this.wed12CheckBox.Checked && this.thu12CheckBox.Checked && this.fri12CheckBox.Checked && this.sat12CheckBox.Checked && this.sun12CheckBox.Checked ) {
				this.mon12CheckBox.Checked = false;
				this.tue12CheckBox.Checked = false;
				this.wed12CheckBox.Checked = false;
				this.thu12CheckBox.Checked = false;
				this.fri12CheckBox.Checked = false;
				this.sat12CheckBox.Checked = false;
				this.sun12CheckBox.Checked = false;
			} else {
				// Checks the seven boxes numbered 12; for a row that already had its other 23
				// boxes checked this makes that day complete, so the next click on that day's
				// button clears the row.
				this.mon12CheckBox.Checked = true;
				this.tue12CheckBox.Checked = true;
				this.wed12CheckBox.Checked = true;
				this.thu12CheckBox.Checked = true;
				this.fri12CheckBox.Checked = true;
				this.sat12CheckBox.Checked = true;
				this.sun12CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Toggle for the boxes numbered 13, following the same check-or-clear rule as the button
		/// for column 1.
		/// </summary>
		private void T13Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon13CheckBox.Checked && this.tue13CheckBox.Checked && this.wed13CheckBox.Checked && this.thu13CheckBox.Checked && this.fri13CheckBox.Checked && this.sat13CheckBox.Checked && this.sun13CheckBox.Checked ) {
				// Example: mon13 through sun13 all checked, so one click sets all seven false and
				// a second click sets all seven true.
				this.mon13CheckBox.Checked = false;
				this.tue13CheckBox.Checked = false;
				this.wed13CheckBox.Checked = false;
				this.thu13CheckBox.Checked = false;
				this.fri13CheckBox.Checked = false;
				this.sat13CheckBox.Checked = false;
				this.sun13CheckBox.Checked = false;
			} else {
				this.mon13CheckBox.Checked = true;
				this.tue13CheckBox.Checked = true;
				this.wed13CheckBox.Checked = true;
				this.thu13CheckBox.Checked = true;
				this.fri13CheckBox.Checked = true;
				this.sat13CheckBox.Checked = true;
				this.sun13CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Column numbered 14. The seven assignments in each branch run in day order, Monday to
		/// Sunday, so CheckedChanged fires in that order for the boxes that change.
		/// </summary>
		private void T14Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon14CheckBox.Checked && this.tue14CheckBox.Checked && this.wed14CheckBox.Checked && this.thu14CheckBox.Checked && this.fri14CheckBox.Checked && this.sat14CheckBox.Checked && this.sun14CheckBox.Checked ) {
				this.mon14CheckBox.Checked = false;
				this.tue14CheckBox.Checked = false;
				this.wed14CheckBox.Checked = false;
				this.thu14CheckBox.Checked = false;
				this.fri14CheckBox.Checked = false;
				this.sat14CheckBox.Checked = false;
				this.sun14CheckBox.Checked = false;
			} else {
				// Reached when the column was empty or mixed; every box numbered 14 ends checked.
				this.mon14CheckBox.Checked = true;
				this.tue14CheckBox.Checked = true;
				this.wed14CheckBox.Checked = true;
				this.thu14CheckBox.Checked = true;
				this.fri14CheckBox.Checked = true;
				this.sat14CheckBox.Checked = true;
				this.sun14CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Boxes numbered 15. Of the 128 possible on-off patterns of the seven boxes, only the
		/// single all-checked pattern leads to clearing; the other 127 lead to checking all.
		/// </summary>
		private void T15Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon15CheckBox.Checked && this.tue15CheckBox.Checked && this.wed15CheckBox.Checked && this.thu15CheckBox.Checked && this.fri15CheckBox.Checked && this.sat15CheckBox.Checked && this.sun15CheckBox.Checked ) {
				// Clears the whole column numbered 15, the Sunday box last.
				this.mon15CheckBox.Checked = false;
				this.tue15CheckBox.Checked = false;
				this.wed15CheckBox.Checked = false;
				this.thu15CheckBox.Checked = false;
				this.fri15CheckBox.Checked = false;
				this.sat15CheckBox.Checked = false;
				this.sun15CheckBox.Checked = false;
			} else {
				this.mon15CheckBox.Checked = true;
				this.tue15CheckBox.Checked = true;
				this.wed15CheckBox.Checked = true;
				this.thu15CheckBox.Checked = true;
				this.fri15CheckBox.Checked = true;
				this.sat15CheckBox.Checked = true;
				this.sun15CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Toggle for the column numbered 16, same rule as the other numbered buttons.
		/// </summary>
		private void T16Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon16CheckBox.Checked && this.tue16CheckBox.Checked && this.wed16CheckBox.Checked && this.thu16CheckBox.Checked && this.fri16CheckBox.Checked && this.sat16CheckBox.Checked && this.sun16CheckBox.Checked ) {
				this.mon16CheckBox.Checked = false;
				this.tue16CheckBox.Checked = false;
				this.wed16CheckBox.Checked = false;
				this.thu16CheckBox.Checked = false;
				this.fri16CheckBox.Checked = false;
				this.sat16CheckBox.Checked = false;
				this.sun16CheckBox.Checked = false;
			} else {
				// Example: with fri16 alone checked, the test fails at mon16 straight away and
				// this branch checks the other six.
				this.mon16CheckBox.Checked = true;
				this.tue16CheckBox.Checked = true;
				this.wed16CheckBox.Checked = true;
				this.thu16CheckBox.Checked = true;
				this.fri16CheckBox.Checked = true;
				this.sat16CheckBox.Checked = true;
				this.sun16CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Handles the boxes numbered 17. Clicking twice from a mixed column leaves it empty rather
		/// than back in its mixed state, because the first click checks all and the second clears
		/// all.
		/// </summary>
		private void T17Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon17CheckBox.Checked && this.tue17CheckBox.Checked && this.wed17CheckBox.Checked && this.thu17CheckBox.Checked && this.fri17CheckBox.Checked && this.sat17CheckBox.Checked && this.sun17CheckBox.Checked ) {
				this.mon17CheckBox.Checked = false;
				this.tue17CheckBox.Checked = false;
				this.wed17CheckBox.Checked = false;
				this.thu17CheckBox.Checked = false;
				this.fri17CheckBox.Checked = false;
				this.sat17CheckBox.Checked = false;
				this.sun17CheckBox.Checked = false;
			} else {
				// Every box numbered 17 becomes checked; those already checked are assigned true
				// again and do not change.
				this.mon17CheckBox.Checked = true;
				this.tue17CheckBox.Checked = true;
				this.wed17CheckBox.Checked = true;
				this.thu17CheckBox.Checked = true;
				this.fri17CheckBox.Checked = true;
				this.sat17CheckBox.Checked = true;
				this.sun17CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Column numbered 18. The condition short-circuits, so for an empty column only mon18 is
		/// read before the else branch runs.
		/// </summary>
		private void T18Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon18CheckBox.Checked && this.tue18CheckBox.Checked && this.wed18CheckBox.Checked && this.thu18CheckBox.Checked && this.fri18CheckBox.Checked && this.sat18CheckBox.Checked && this.sun18CheckBox.Checked ) {
				// All seven numbered 18 were checked; they are all cleared.
				this.mon18CheckBox.Checked = false;
				this.tue18CheckBox.Checked = false;
				this.wed18CheckBox.Checked = false;
				this.thu18CheckBox.Checked = false;
				this.fri18CheckBox.Checked = false;
				this.sat18CheckBox.Checked = false;
				this.sun18CheckBox.Checked = false;
			} else {
				this.mon18CheckBox.Checked = true;
				this.tue18CheckBox.Checked = true;
				this.wed18CheckBox.Checked = true;
				this.thu18CheckBox.Checked = true;
				this.fri18CheckBox.Checked = true;
				this.sat18CheckBox.Checked = true;
				this.sun18CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Boxes numbered 19 across the seven days, handled like the other numbered columns.
		/// </summary>
		private void T19Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon19CheckBox.Checked && this.tue19CheckBox.Checked && this.wed19CheckBox.Checked && this.thu19CheckBox.Checked && this.fri19CheckBox.Checked && this.sat19CheckBox.Checked && this.sun19CheckBox.Checked ) {
				this.mon19CheckBox.Checked = false;
				this.tue19CheckBox.Checked = false;
				this.wed19CheckBox.Checked = false;
				this.thu19CheckBox.Checked = false;
				this.fri19CheckBox.Checked = false;
				this.sat19CheckBox.Checked = false;
				this.sun19CheckBox.Checked = false;
			} else {
				// Example: thu19 cleared by the Thursday button, others checked; the test fails at
				// thu19 and this branch restores it, so the column is full again.
				this.mon19CheckBox.Checked = true;
				this.tue19CheckBox.Checked = true;
				this.wed19CheckBox.Checked = true;
				this.thu19CheckBox.Checked = true;
				this.fri19CheckBox.Checked = true;
				this.sat19CheckBox.Checked = true;
				this.sun19CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Toggle for the column numbered 20; the decision depends on the current Checked values
		/// only, not on which button was clicked last.
		/// </summary>
		private void T20Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon20CheckBox.Checked && this.tue20CheckBox.Checked && this.wed20CheckBox.Checked && this.thu20CheckBox.Checked && this.fri20CheckBox.Checked && this.sat20CheckBox.Checked && this.sun20CheckBox.Checked ) {
				// The column was complete, so each of its seven boxes is unchecked.
				this.mon20CheckBox.Checked = false;
				this.tue20CheckBox.Checked = false;
				this.wed20CheckBox.Checked = false;
				this.thu20CheckBox.Checked = false;
				this.fri20CheckBox.Checked = false;
				this.sat20CheckBox.Checked = false;
				this.sun20CheckBox.Checked = false;
			} else {
				this.mon20CheckBox.Checked = true;
				this.tue20CheckBox.Checked = true;
				this.wed20CheckBox.Checked = true;
				this.thu20CheckBox.Checked = true;
				this.fri20CheckBox.Checked = true;
				this.sat20CheckBox.Checked = true;
				this.sun20CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Boxes numbered 21. After this handler checks the column, a click on a day button whose
		/// other 23 boxes are checked will find a full row and clear it.
		/// </summary>
		private void T21Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon21CheckBox.Checked && this.tue21CheckBox.Checked && this.wed21CheckBox.Checked && this.thu21CheckBox.Checked && this.fri21CheckBox.Checked && this.sat21CheckBox.Checked && this.sun21CheckBox.Checked ) {
				this.mon21CheckBox.Checked = false;
				this.tue21CheckBox.Checked = false;
				this.wed21CheckBox.Checked = false;
				this.thu21CheckBox.Checked = false;
				this.fri21CheckBox.Checked = false;
				this.sat21CheckBox.Checked = false;
				this.sun21CheckBox.Checked = false;
			} else {
				// Checks all seven boxes numbered 21 whenever at least one of them was unchecked.
				this.mon21CheckBox.Checked = true;
				this.tue21CheckBox.Checked = true;
				this.wed21CheckBox.Checked = true;
				this.thu21CheckBox.Checked = true;
				this.fri21CheckBox.Checked = true;
				this.sat21CheckBox.Checked = true;
				this.sun21CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Column numbered 22, same all-or-nothing rule.
		/// </summary>
		private void T22Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon22CheckBox.Checked && this.tue22CheckBox.Checked && this.wed22CheckBox.Checked && this.thu22CheckBox.Checked && this.fri22CheckBox.Checked && this.sat22CheckBox.Checked && this.sun22CheckBox.Checked ) {
				// Example: all seven set, so the click clears mon22 through sun22 and leaves every
				// other column as it was.
				this.mon22CheckBox.Checked = false;
				this.tue22CheckBox.Checked = false;
				this.wed22CheckBox.Checked = false;
				this.thu22CheckBox.Checked = false;
				this.fri22CheckBox.Checked = false;
				this.sat22CheckBox.Checked = false;
				this.sun22CheckBox.Checked = false;
			} else {
				this.mon22CheckBox.Checked = true;
				this.tue22CheckBox.Checked = true;
				this.wed22CheckBox.Checked = true;
				this.thu22CheckBox.Checked = true;
				this.fri22CheckBox.Checked = true;
				this.sat22CheckBox.Checked = true;
				this.sun22CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Boxes numbered 23, the highest number handled by the T buttons; the day buttons run from
		/// 0 through 23 and so also cover this column.
		/// </summary>
		private void T23Button_Click( object sender, System.EventArgs e ) {
			if ( this.mon23CheckBox.Checked && this.tue23CheckBox.Checked && this.wed23CheckBox.Checked && this.thu23CheckBox.Checked && this.fri23CheckBox.Checked && this.sat23CheckBox.Checked && this.sun23CheckBox.Checked ) {
				this.mon23CheckBox.Checked = false;
				this.tue23CheckBox.Checked = false;
				this.wed23CheckBox.Checked = false;
				this.thu23CheckBox.Checked = false;
				this.fri23CheckBox.Checked = false;
				this.sat23CheckBox.Checked = false;
				this.sun23CheckBox.Checked = false;
			} else {
				// Any unchecked box numbered 23 sends the click here and the column ends fully
				// checked.
				this.mon23CheckBox.Checked = true;
				this.tue23CheckBox.Checked = true;
				this.wed23CheckBox.Checked = true;
				this.thu23CheckBox.Checked = true;
				this.fri23CheckBox.Checked = true;
				this.sat23CheckBox.Checked = true;
				this.sun23CheckBox.Checked = true;
			}
		}
		#endregion

		/// <summary>
		/// Toggles the Monday row of 24 boxes, numbered 0 through 23, with the same rule as the
		/// numbered buttons but along a day instead of a column. Example: Monday boxes 8 through 17
		/// checked and the rest cleared; the test fails at mon0, so all 24 become checked, and a
		/// second click finds the full row and clears every Monday box.
		/// </summary>
		private void mondayButton_Click( object sender, System.EventArgs e ) {
			// An and of 24 reads; it is true only when every Monday box is checked, and && stops
			// at the lowest-numbered cleared box.
			if ( this.mon0CheckBox.Checked && this.mon1CheckBox.Checked && this.mon2CheckBox.Checked && this.mon3CheckBox.Checked && this.mon4CheckBox.Checked && this.mon5CheckBox.Checked && this.mon6CheckBox.Checked && this.mon7CheckBox.Checked && this.mon8CheckBox.Checked && this.mon9CheckBox.Checked && this.mon10CheckBox.Checked && this.mon11CheckBox.Checked && this.mon12CheckBox.Checked && this.mon13CheckBox.Checked && this.mon14CheckBox.Checked && this.mon15CheckBox.Checked && this.mon16CheckBox.Checked && this.mon17CheckBox.Checked && this.mon18CheckBox.Checked && this.mon19CheckBox.Checked && this.mon20CheckBox.Checked && this.mon21CheckBox.Checked && this.mon22CheckBox.Checked && this.mon23CheckBox.Checked ) {
				// Clearing the Monday row also takes one box out of each numbered column from 1
				// through 23, so each T button for those columns will check its column on its next
				// click.
				this.mon0CheckBox.Checked = false;
				this.mon1CheckBox.Checked = false;
				this.mon2CheckBox.Checked = false;
				this.mon3CheckBox.Checked = false;
				this.mon4CheckBox.Checked = false;
				this.mon5CheckBox.Checked = false;
				this.mon6CheckBox.Checked = false;
				this.mon7CheckBox.Checked = false;
				this.mon8CheckBox.Checked = false;
				this.mon9CheckBox.Checked = false;
				this.mon10CheckBox.Checked = false;
				this.mon11CheckBox.Checked = false;
				this.mon12CheckBox.Checked = false;
				this.mon13CheckBox.Checked = false;
				this.mon14CheckBox.Checked = false;
				this.mon15CheckBox.Checked = false;
				this.mon16CheckBox.Checked = false;
				this.mon17CheckBox.Checked = false;
				this.mon18CheckBox.Checked = false;
				this.mon19CheckBox.Checked = false;
				this.mon20CheckBox.Checked = false;
				this.mon21CheckBox.Checked = false;
				this.mon22CheckBox.Checked = false;
				this.mon23CheckBox.Checked = false;
			} else {
				// Reached for an empty or partly checked Monday row; boxes already checked keep
				// their value and raise no CheckedChanged.
				this.mon0CheckBox.Checked = true;
				this.mon1CheckBox.Checked = true;
				this.mon2CheckBox.Checked = true;
				this.mon3CheckBox.Checked = true;
				this.mon4CheckBox.Checked = true;
				this.mon5CheckBox.Checked = true;
				this.mon6CheckBox.Checked = true;
				this.mon7CheckBox.Checked = true;
				this.mon8CheckBox.Checked = true;
				this.mon9CheckBox.Checked = true;
				this.mon10CheckBox.Checked = true;
				this.mon11CheckBox.Checked = true;
				this.mon12CheckBox.Checked = true;
				this.mon13CheckBox.Checked = true;
				this.mon14CheckBox.Checked = true;
				this.mon15CheckBox.Checked = true;
				this.mon16CheckBox.Checked = true;
				this.mon17CheckBox.Checked = true;
				this.mon18CheckBox.Checked = true;
				this.mon19CheckBox.Checked = true;
				this.mon20CheckBox.Checked = true;
				this.mon21CheckBox.Checked = true;
				this.mon22CheckBox.Checked = true;
				this.mon23CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Same rule for the Tuesday row, boxes numbered 0 through 23. Only Tuesday boxes are read
		/// or written, so the other rows keep their states whatever this click does.
		/// </summary>
		private void tuesdayButton_Click( object sender, System.EventArgs e ) {
			// True only when all 24 Tuesday boxes are checked; one cleared box, such as tue0,
			// makes it false.
			if ( this.tue0CheckBox.Checked && this.tue1CheckBox.Checked && this.tue2CheckBox.Checked && this.tue3CheckBox.Checked && this.tue4CheckBox.Checked && this.tue5CheckBox.Checked && this.tue6CheckBox.Checked && this.tue7CheckBox.Checked && this.tue8CheckBox.Checked && this.tue9CheckBox.Checked && this.tue10CheckBox.Checked && this.tue11CheckBox.Checked && this.tue12CheckBox.Checked && this.tue13CheckBox.Checked && this.tue14CheckBox.Checked && this.tue15CheckBox.Checked && this.tue16CheckBox.Checked && this.tue17CheckBox.Checked && this.tue18CheckBox.Checked && this.tue19CheckBox.Checked && this.tue20CheckBox.Checked && this.tue21CheckBox.Checked && this.tue22CheckBox.Checked && this.tue23CheckBox.Checked ) {
				// Clears the full Tuesday row; a Tuesday box numbered 1 through 23 that was part
				// of a full column leaves that column incomplete.
				this.tue0CheckBox.Checked = false;
				this.tue1CheckBox.Checked = false;
				this.tue2CheckBox.Checked = false;
				this.tue3CheckBox.Checked = false;
				this.tue4CheckBox.Checked = false;
				this.tue5CheckBox.Checked = false;
				this.tue6CheckBox.Checked = false;
				this.tue7CheckBox.Checked = false;
				this.tue8CheckBox.Checked = false;
				this.tue9CheckBox.Checked = false;
				this.tue10CheckBox.Checked = false;
				this.tue11CheckBox.Checked = false;
				this.tue12CheckBox.Checked = false;
				this.tue13CheckBox.Checked = false;
				this.tue14CheckBox.Checked = false;
				this.tue15CheckBox.Checked = false;
				this.tue16CheckBox.Checked = false;
				this.tue17CheckBox.Checked = false;
				this.tue18CheckBox.Checked = false;
				this.tue19CheckBox.Checked = false;
				this.tue20CheckBox.Checked = false;
				this.tue21CheckBox.Checked = false;
				this.tue22CheckBox.Checked = false;
				this.tue23CheckBox.Checked = false;
			} else {
				// Example: only tue12 cleared; the test fails there and this branch checks all 24,
				// changing just tue12.
				this.tue0CheckBox.Checked = true;
				this.tue1CheckBox.Checked = true;
				this.tue2CheckBox.Checked = true;
				this.tue3CheckBox.Checked = true;
				this.tue4CheckBox.Checked = true;
				this.tue5CheckBox.Checked = true;
				this.tue6CheckBox.Checked = true;
				this.tue7CheckBox.Checked = true;
				this.tue8CheckBox.Checked = true;
				this.tue9CheckBox.Checked = true;
				this.tue10CheckBox.Checked = true;
				this.tue11CheckBox.Checked = true;
				this.tue12CheckBox.Checked = true;
				this.tue13CheckBox.Checked = true;
				this.tue14CheckBox.Checked = true;
				this.tue15CheckBox.Checked = true;
				this.tue16CheckBox.Checked = true;
				this.tue17CheckBox.Checked = true;
				this.tue18CheckBox.Checked = true;
				this.tue19CheckBox.Checked = true;
				this.tue20CheckBox.Checked = true;
				this.tue21CheckBox.Checked = true;
				this.tue22CheckBox.Checked = true;
				this.tue23CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Handles the Wednesday row of 24 boxes with the all-or-nothing rule. Pressed right after
		/// a T button has cleared its column, it finds a gap at that number and so checks the full
		/// row.
		/// </summary>
		private void wednesdayButton_Click( object sender, System.EventArgs e ) {
			// Reads wed0 through wed23 in order; the first unchecked one decides the outcome.
			if ( this.wed0CheckBox.Checked && this.wed1CheckBox.Checked && this.wed2CheckBox.Checked && this.wed3CheckBox.Checked && this.wed4CheckBox.Checked && this.wed5CheckBox.Checked && this.wed6CheckBox.Checked && this.wed7CheckBox.Checked && this.wed8CheckBox.Checked && this.wed9CheckBox.Checked && this.wed10CheckBox.Checked && this.wed11CheckBox.Checked && this.wed12CheckBox.Checked && this.wed13CheckBox.Checked && this.wed14CheckBox.Checked && this.wed15CheckBox.Checked && this.wed16CheckBox.Checked && this.wed17CheckBox.Checked && this.wed18CheckBox.Checked && this.wed19CheckBox.Checked && this.wed20CheckBox.Checked && this.wed21CheckBox.Checked && this.wed22CheckBox.Checked && this.wed23CheckBox.Checked ) {
				// All 24 Wednesday boxes were checked; every one is cleared here.
				this.wed0CheckBox.Checked = false;
				this.wed1CheckBox.Checked = false;
				this.wed2CheckBox.Checked = false;
				this.wed3CheckBox.Checked = false;
				this.wed4CheckBox.Checked = false;
				this.wed5CheckBox.Checked = false;
				this.wed6CheckBox.Checked = false;
				this.wed7CheckBox.Checked = false;
				this.wed8CheckBox.Checked = false;
				this.wed9CheckBox.Checked = false;
				this.wed10CheckBox.Checked = false;
				this.wed11CheckBox.Checked = false;
				this.wed12CheckBox.Checked = false;
				this.wed13CheckBox.Checked = false;
				this.wed14CheckBox.Checked = false;
				this.wed15CheckBox.Checked = false;
				this.wed16CheckBox.Checked = false;
				this.wed17CheckBox.Checked = false;
				this.wed18CheckBox.Checked = false;
				this.wed19CheckBox.Checked = false;
				this.wed20CheckBox.Checked = false;
				this.wed21CheckBox.Checked = false;
				this.wed22CheckBox.Checked = false;
				this.wed23CheckBox.Checked = false;
			} else {
				// Sets every Wednesday box, so each numbered column that lacked only its Wednesday
				// box becomes complete.
				this.wed0CheckBox.Checked = true;
				this.wed1CheckBox.Checked = true;
				this.wed2CheckBox.Checked = true;
				this.wed3CheckBox.Checked = true;
				this.wed4CheckBox.Checked = true;
				this.wed5CheckBox.Checked = true;
				this.wed6CheckBox.Checked = true;
				this.wed7CheckBox.Checked = true;
				this.wed8CheckBox.Checked = true;
				this.wed9CheckBox.Checked = true;
				this.wed10CheckBox.Checked = true;
				this.wed11CheckBox.Checked = true;
				this.wed12CheckBox.Checked = true;
				this.wed13CheckBox.Checked = true;
				this.wed14CheckBox.Checked = true;
				this.wed15CheckBox.Checked = true;
				this.wed16CheckBox.Checked = true;
				this.wed17CheckBox.Checked = true;
				this.wed18CheckBox.Checked = true;
				this.wed19CheckBox.Checked = true;
				this.wed20CheckBox.Checked = true;
				this.wed21CheckBox.Checked = true;
				this.wed22CheckBox.Checked = true;
				this.wed23CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Toggle for the Thursday row, numbered 0 through 23. Like the other day handlers, it
		/// ignores the states of the other days and changes only as a whole row.
		/// </summary>
		private void thursdayButton_Click( object sender, System.EventArgs e ) {
			// Reads the 24 Thursday boxes; the row counts as full only if none is cleared.
			if ( this.thu0CheckBox.Checked && this.thu1CheckBox.Checked && this.thu2CheckBox.Checked && this.thu3CheckBox.Checked && this.thu4CheckBox.Checked && this.thu5CheckBox.Checked && this.thu6CheckBox.Checked && this.thu7CheckBox.Checked && this.thu8CheckBox.Checked && this.thu9CheckBox.Checked && this.thu10CheckBox.Checked && this.thu11CheckBox.Checked && this.thu12CheckBox.Checked && this.thu13CheckBox.Checked && this.thu14CheckBox.Checked && this.thu15CheckBox.Checked && this.thu16CheckBox.Checked && this.thu17CheckBox.Checked && this.thu18CheckBox.Checked && this.thu19CheckBox.Checked && this.thu20CheckBox.Checked && this.thu21CheckBox.Checked && this.thu22CheckBox.Checked && this.thu23CheckBox.Checked ) {
				// Clears the whole Thursday row; if the other six rows are full, each numbered
				// column from 1 through 23 now lacks only its Thursday box.
				this.thu0CheckBox.Checked = false;
				this.thu1CheckBox.Checked = false;
				this.thu2CheckBox.Checked = false;
				this.thu3CheckBox.Checked = false;
				this.thu4CheckBox.Checked = false;
				this.thu5CheckBox.Checked = false;
				this.thu6CheckBox.Checked = false;
				this.thu7CheckBox.Checked = false;
				this.thu8CheckBox.Checked = false;
				this.thu9CheckBox.Checked = false;
				this.thu10CheckBox.Checked = false;
				this.thu11CheckBox.Checked = false;
				this.thu12CheckBox.Checked = false;
				this.thu13CheckBox.Checked = false;
				this.thu14CheckBox.Checked = false;
				this.thu15CheckBox.Checked = false;
				this.thu16CheckBox.Checked = false;
				this.thu17CheckBox.Checked = false;
				this.thu18CheckBox.Checked = false;
				this.thu19CheckBox.Checked = false;
				this.thu20CheckBox.Checked = false;
				this.thu21CheckBox.Checked = false;
				this.thu22CheckBox.Checked = false;
				this.thu23CheckBox.Checked = false;
			} else {
				// Example: a row with no boxes checked fails the test at thu0 and all 24 become
				// checked in one click.
				this.thu0CheckBox.Checked = true;
				this.thu1CheckBox.Checked = true;
				this.thu2CheckBox.Checked = true;
				this.thu3CheckBox.Checked = true;
				this.thu4CheckBox.Checked = true;
				this.thu5CheckBox.Checked = true;
				this.thu6CheckBox.Checked = true;
				this.thu7CheckBox.Checked = true;
				this.thu8CheckBox.Checked = true;
				this.thu9CheckBox.Checked = true;
				this.thu10CheckBox.Checked = true;
				this.thu11CheckBox.Checked = true;
				this.thu12CheckBox.Checked = true;
				this.thu13CheckBox.Checked = true;
				this.thu14CheckBox.Checked = true;
				this.thu15CheckBox.Checked = true;
				this.thu16CheckBox.Checked = true;
				this.thu17CheckBox.Checked = true;
				this.thu18CheckBox.Checked = true;
				this.thu19CheckBox.Checked = true;
				this.thu20CheckBox.Checked = true;
				this.thu21CheckBox.Checked = true;
				this.thu22CheckBox.Checked = true;
				this.thu23CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Sunday row, from hour 0 through 23, using the same rule as the Monday handler.
		/// </summary>
		private void sundayButton_Click( object sender, System.EventArgs e ) {
			// Example: sun0 through sun22 checked and sun23 cleared; the test reads all 24 and
			// fails at the last box, so the else branch checks sun23 and the row becomes full.
			if ( this.sun0CheckBox.Checked && this.sun1CheckBox.Checked && this.sun2CheckBox.Checked && this.sun3CheckBox.Checked && this.sun4CheckBox.Checked && this.sun5CheckBox.Checked && this.sun6CheckBox.Checked && this.sun7CheckBox.Checked && this.sun8CheckBox.Checked && this.sun9CheckBox.Checked && this.sun10CheckBox.Checked && this.sun11CheckBox.Checked && this.sun12CheckBox.Checked && this.sun13CheckBox.Checked && this.sun14CheckBox.Checked && this.sun15CheckBox.Checked && this.sun16CheckBox.Checked && this.sun17CheckBox.Checked && this.sun18CheckBox.Checked && this.sun19CheckBox.Checked && this.sun20CheckBox.Checked && this.sun21CheckBox.Checked && this.sun22CheckBox.Checked && this.sun23CheckBox.Checked ) {
				// Clearing Sunday leaves each numbered column from 1 through 23 incomplete at its
				// last box, the Sunday one.
				this.sun0CheckBox.Checked = false;
				this.sun1CheckBox.Checked = false;
				this.sun2CheckBox.Checked = false;
				this.sun3CheckBox.Checked = false;
				this.sun4CheckBox.Checked = false;
				this.sun5CheckBox.Checked = false;
				this.sun6CheckBox.Checked = false;
				this.sun7CheckBox.Checked = false;
				this.sun8CheckBox.Checked = false;
				this.sun9CheckBox.Checked = false;
				this.sun10CheckBox.Checked = false;
				this.sun11CheckBox.Checked = false;
				this.sun12CheckBox.Checked = false;
				this.sun13CheckBox.Checked = false;
				this.sun14CheckBox.Checked = false;
				this.sun15CheckBox.Checked = false;
				this.sun16CheckBox.Checked = false;
				this.sun17CheckBox.Checked = false;
				this.sun18CheckBox.Checked = false;
				this.sun19CheckBox.Checked = false;
				this.sun20CheckBox.Checked = false;
				this.sun21CheckBox.Checked = false;
				this.sun22CheckBox.Checked = false;
				this.sun23CheckBox.Checked = false;
			} else {
				// Checks all 24 Sunday boxes; values already true are reassigned without change.
				this.sun0CheckBox.Checked = true;
				this.sun1CheckBox.Checked = true;
				this.sun2CheckBox.Checked = true;
				this.sun3CheckBox.Checked = true;
				this.sun4CheckBox.Checked = true;
				this.sun5CheckBox.Checked = true;
				this.sun6CheckBox.Checked = true;
				this.sun7CheckBox.Checked = true;
				this.sun8CheckBox.Checked = true;
				this.sun9CheckBox.Checked = true;
				this.sun10CheckBox.Checked = true;
				this.sun11CheckBox.Checked = true;
				this.sun12CheckBox.Checked = true;
				this.sun13CheckBox.Checked = true;
				this.sun14CheckBox.Checked = true;
				this.sun15CheckBox.Checked = true;
				this.sun16CheckBox.Checked = true;
				this.sun17CheckBox.Checked = true;
				this.sun18CheckBox.Checked = true;
				this.sun19CheckBox.Checked = true;
				this.sun20CheckBox.Checked = true;
				this.sun21CheckBox.Checked = true;
				this.sun22CheckBox.Checked = true;
				this.sun23CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Friday row, from hour 0 through 23, using the same rule as the Monday handler.
		/// </summary>
		private void fridayButton_Click( object sender, System.EventArgs e ) {
			// Reads the 24 Friday boxes in number order; a single gap anywhere leads to checking
			// the whole row.
			if ( this.fri0CheckBox.Checked && this.fri1CheckBox.Checked && this.fri2CheckBox.Checked && this.fri3CheckBox.Checked && this.fri4CheckBox.Checked && this.fri5CheckBox.Checked && this.fri6CheckBox.Checked && this.fri7CheckBox.Checked && this.fri8CheckBox.Checked && this.fri9CheckBox.Checked && this.fri10CheckBox.Checked && this.fri11CheckBox.Checked && this.fri12CheckBox.Checked && this.fri13CheckBox.Checked && this.fri14CheckBox.Checked && this.fri15CheckBox.Checked && this.fri16CheckBox.Checked && this.fri17CheckBox.Checked && this.fri18CheckBox.Checked && this.fri19CheckBox.Checked && this.fri20CheckBox.Checked && this.fri21CheckBox.Checked && this.fri22CheckBox.Checked && this.fri23CheckBox.Checked ) {
				// Every Friday box was checked, so the row is cleared; the next Friday click then
				// checks all 24 again.
				this.fri0CheckBox.Checked = false;
				this.fri1CheckBox.Checked = false;
				this.fri2CheckBox.Checked = false;
				this.fri3CheckBox.Checked = false;
				this.fri4CheckBox.Checked = false;
				this.fri5CheckBox.Checked = false;
				this.fri6CheckBox.Checked = false;
				this.fri7CheckBox.Checked = false;
				this.fri8CheckBox.Checked = false;
				this.fri9CheckBox.Checked = false;
				this.fri10CheckBox.Checked = false;
				this.fri11CheckBox.Checked = false;
				this.fri12CheckBox.Checked = false;
				this.fri13CheckBox.Checked = false;
				this.fri14CheckBox.Checked = false;
				this.fri15CheckBox.Checked = false;
				this.fri16CheckBox.Checked = false;
				this.fri17CheckBox.Checked = false;
				this.fri18CheckBox.Checked = false;
				this.fri19CheckBox.Checked = false;
				this.fri20CheckBox.Checked = false;
				this.fri21CheckBox.Checked = false;
				this.fri22CheckBox.Checked = false;
				this.fri23CheckBox.Checked = false;
			} else {
				// Friday boxes 0 through 23 all end checked, whatever mix they had before.
				this.fri0CheckBox.Checked = true;
				this.fri1CheckBox.Checked = true;
				this.fri2CheckBox.Checked = true;
				this.fri3CheckBox.Checked = true;
				this.fri4CheckBox.Checked = true;
				this.fri5CheckBox.Checked = true;
				this.fri6CheckBox.Checked = true;
				this.fri7CheckBox.Checked = true;
				this.fri8CheckBox.Checked = true;
				this.fri9CheckBox.Checked = true;
				this.fri10CheckBox.Checked = true;
				this.fri11CheckBox.Checked = true;
				this.fri12CheckBox.Checked = true;
				this.fri13CheckBox.Checked = true;
				this.fri14CheckBox.Checked = true;
				this.fri15CheckBox.Checked = true;
				this.fri16CheckBox.Checked = true;
				this.fri17CheckBox.Checked = true;
				this.fri18CheckBox.Checked = true;
				this.fri19CheckBox.Checked = true;
				this.fri20CheckBox.Checked = true;
				this.fri21CheckBox.Checked = true;
				this.fri22CheckBox.Checked = true;
				this.fri23CheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Saturday row, from hour 0 through 23, using the same rule as the Monday handler.
		/// </summary>
		private void saturdayButton_Click( object sender, System.EventArgs e ) {
			// Example: the T button for column 6 has just cleared its column; sat6 is unchecked,
			// so this test fails and the Saturday row is filled, sat6 included.
			if ( this.sat0CheckBox.Checked && this.sat1CheckBox.Checked && this.sat2CheckBox.Checked && this.sat3CheckBox.Checked && this.sat4CheckBox.Checked && this.sat5CheckBox.Checked && this.sat6CheckBox.Checked && this.sat7CheckBox.Checked && this.sat8CheckBox.Checked && this.sat9CheckBox.Checked && this.sat10CheckBox.Checked && this.sat11CheckBox.Checked && this.sat12CheckBox.Checked && this.sat13CheckBox.Checked && this.sat14CheckBox.Checked && this.sat15CheckBox.Checked && this.sat16CheckBox.Checked && this.sat17CheckBox.Checked && this.sat18CheckBox.Checked && this.sat19CheckBox.Checked && this.sat20CheckBox.Checked && this.sat21CheckBox.Checked && this.sat22CheckBox.Checked && this.sat23CheckBox.Checked ) {
				// Clears the full Saturday row, leaving the Friday and Sunday rows unchanged.
				this.sat0CheckBox.Checked = false;
				this.sat1CheckBox.Checked = false;
				this.sat2CheckBox.Checked = false;
				this.sat3CheckBox.Checked = false;
				this.sat4CheckBox.Checked = false;
				this.sat5CheckBox.Checked = false;
				this.sat6CheckBox.Checked = false;
				this.sat7CheckBox.Checked = false;
				this.sat8CheckBox.Checked = false;
				this.sat9CheckBox.Checked = false;
				this.sat10CheckBox.Checked = false;
				this.sat11CheckBox.Checked = false;
				this.sat12CheckBox.Checked = false;
				this.sat13CheckBox.Checked = false;
				this.sat14CheckBox.Checked = false;
				this.sat15CheckBox.Checked = false;
				this.sat16CheckBox.Checked = false;
				this.sat17CheckBox.Checked = false;
				this.sat18CheckBox.Checked = false;
				this.sat19CheckBox.Checked = false;
				this.sat20CheckBox.Checked = false;
				this.sat21CheckBox.Checked = false;
				this.sat22CheckBox.Checked = false;
				this.sat23CheckBox.Checked = false;
			} else {
				// Checks every Saturday box; together with a full Sunday row this makes both
				// weekend rows complete.
				this.sat0CheckBox.Checked = true;
				this.sat1CheckBox.Checked = true;
				this.sat2CheckBox.Checked = true;
				this.sat3CheckBox.Checked = true;
				this.sat4CheckBox.Checked = true;
				this.sat5CheckBox.Checked = true;
				this.sat6CheckBox.Checked = true;
				this.sat7CheckBox.Checked = true;
				this.sat8CheckBox.Checked = true;
				this.sat9CheckBox.Checked = true;
				this.sat10CheckBox.Checked = true;
				this.sat11CheckBox.Checked = true;
				this.sat12CheckBox.Checked = true;
				this.sat13CheckBox.Checked = true;
				this.sat14CheckBox.Checked = true;
				this.sat15CheckBox.Checked = true;
				this.sat16CheckBox.Checked = true;
				this.sat17CheckBox.Checked = true;
				this.sat18CheckBox.Checked = true;
				this.sat19CheckBox.Checked = true;
				this.sat20CheckBox.Checked = true;
				this.sat21CheckBox.Checked = true;
				this.sat22CheckBox.Checked = true;
				this.sat23CheckBox.Checked = true;
			}
		}
	}
}
