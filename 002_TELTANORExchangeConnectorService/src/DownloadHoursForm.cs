/*
 * Declares the controls of a Windows Forms dialog built around a week grid of check boxes: one
 * CheckBox for each day abbreviation (mon to sun) and each number 0 to 23, seven groups of
 * twenty-four, 168 in all. Around the grid are a button per day, a button per numbered column
 * (T0Button to T23Button), an all button, numbered labels, three picture boxes, OK and Cancel
 * buttons and a control mnemonic provider. The constructor only calls InitializeComponent, so
 * every field here holds null until that call has run.
 */
using System.Windows.Forms;
using TELTANOR.Components.Activation.BusinessLogic;

namespace TELTANOR.ExchangeConnector.ServiceManager {
    public partial class DownloadHoursForm : Form {
        #region Private Members

        // other
        private System.Windows.Forms.Button allButton;
        /// <summary>
        /// The day buttons run Sunday through Saturday, but the check box groups below run Monday
        /// through Sunday. Match a button to its row by the day in its name, never by its position
        /// in this list.
        /// </summary>
        private System.Windows.Forms.Button sundayButton;
        private System.Windows.Forms.Button mondayButton;
        private System.Windows.Forms.Button tuesdayButton;
        private System.Windows.Forms.Button wednesdayButton;
        private System.Windows.Forms.Button thursdayButton;
        private System.Windows.Forms.Button fridayButton;
        private System.Windows.Forms.Button saturdayButton;
        /// <summary>
        /// The column buttons T0Button to T23Button use the same numbers as the check boxes, so
        /// T7Button shares its number with mon7CheckBox, tue7CheckBox and on through sun7CheckBox.
        /// Some pairs are declared out of order (T19 before T18, T21 before T20, T23 before T22),
        /// so search by name rather than by sequence.
        /// </summary>
        private System.Windows.Forms.Button T0Button;
        /// <summary>
        /// The labels cover T0Label to T23Label plus T0Label2, which makes twenty-five labels for
        /// twenty-four numbered columns. T9Label and T11Label are declared further down, after the
        /// Sunday group.
        /// </summary>
        private System.Windows.Forms.Label T0Label;
        private System.Windows.Forms.Label T1Label;
        private System.Windows.Forms.Button T1Button;
        private System.Windows.Forms.Button T2Button;
        private System.Windows.Forms.Button T3Button;
        private System.Windows.Forms.Button T4Button;
        private System.Windows.Forms.Button T5Button;
        private System.Windows.Forms.Button T6Button;
        private System.Windows.Forms.Button T7Button;
        private System.Windows.Forms.Button T8Button;
        private System.Windows.Forms.Button T9Button;
        private System.Windows.Forms.Button T10Button;
        private System.Windows.Forms.Button T11Button;
        private System.Windows.Forms.Button T12Button;
        private System.Windows.Forms.Button T13Button;
        private System.Windows.Forms.Button T14Button;
        private System.Windows.Forms.Button T15Button;
        private System.Windows.Forms.Button T16Button;
        private System.Windows.Forms.Button T17Button;
        private System.Windows.Forms.Button T19Button;
        private System.Windows.Forms.Button T18Button;
        private System.Windows.Forms.Button T21Button;
        private System.Windows.Forms.Button T20Button;
        private System.Windows.Forms.Button T23Button;
        private System.Windows.Forms.Button T22Button;
        private System.Windows.Forms.Label T2Label;
        // Monday checkboxes
        private System.Windows.Forms.CheckBox mon0CheckBox;
        /// <summary>
        /// Each check box name is a three-letter day, then a number from 0 to 23, then CheckBox;
        /// mon1CheckBox is Monday column 1. Code that builds these names in a loop must use these
        /// exact abbreviations and plain numbers with no leading zero: mon1, not mon01.
        /// </summary>
        private System.Windows.Forms.CheckBox mon1CheckBox;
        private System.Windows.Forms.CheckBox mon2CheckBox;
        /// <summary>
        /// Like every control field here, these two buttons are null until InitializeComponent
        /// runs. Any code that reads or wires them must therefore run after the constructor's call,
        /// not in a field initializer.
        /// </summary>
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label T3Label;
        private System.Windows.Forms.Label T7Label;
        private System.Windows.Forms.Label T6Label;
        private System.Windows.Forms.Label T5Label;
        private System.Windows.Forms.Label T4Label;
        private System.Windows.Forms.Label T8Label;
        private System.Windows.Forms.Label T10Label;
        private System.Windows.Forms.Label T20Label;
        private System.Windows.Forms.Label T19Label;
        private System.Windows.Forms.Label T18Label;
        private System.Windows.Forms.Label T17Label;
        private System.Windows.Forms.Label T16Label;
        private System.Windows.Forms.Label T15Label;
        private System.Windows.Forms.Label T14Label;
        private System.Windows.Forms.Label T13Label;
        private System.Windows.Forms.Label T12Label;
        private System.Windows.Forms.Label T21Label;
        private System.Windows.Forms.Label T22Label;
        /// <summary>
        /// T0Label2 is a second label that carries the number 0, separate from T0Label. Anything
        /// that walks T0Label to T23Label by number will not reach it, so handle it by its own
        /// name.
        /// </summary>
        private System.Windows.Forms.Label T0Label2;
        private System.Windows.Forms.Label T23Label;
        private System.Windows.Forms.CheckBox mon5CheckBox;
        private System.Windows.Forms.CheckBox mon4CheckBox;
        private System.Windows.Forms.CheckBox mon8CheckBox;
        private System.Windows.Forms.CheckBox mon7CheckBox;
        private System.Windows.Forms.CheckBox mon6CheckBox;
        private System.Windows.Forms.CheckBox mon12CheckBox;
        private System.Windows.Forms.CheckBox mon11CheckBox;
        private System.Windows.Forms.CheckBox mon10CheckBox;
        private System.Windows.Forms.CheckBox mon9CheckBox;
        private System.Windows.Forms.CheckBox mon17CheckBox;
        private System.Windows.Forms.CheckBox mon16CheckBox;
        private System.Windows.Forms.CheckBox mon14CheckBox;
        private System.Windows.Forms.CheckBox mon13CheckBox;
        private System.Windows.Forms.CheckBox mon22CheckBox;
        private System.Windows.Forms.CheckBox mon21CheckBox;
        private System.Windows.Forms.CheckBox mon20CheckBox;
        private System.Windows.Forms.CheckBox mon19CheckBox;
        private System.Windows.Forms.CheckBox mon18CheckBox;
        private System.Windows.Forms.CheckBox mon23CheckBox;

        // Tuesday checkboxes
        private System.Windows.Forms.CheckBox tue3CheckBox;
        /// <summary>
        /// The Tuesday group lists 3 down to 0, then 12 down to 4, then 23 down to 13. That covers
        /// all twenty-four numbers, each once, even though the order looks mixed.
        /// </summary>
        private System.Windows.Forms.CheckBox tue2CheckBox;
        private System.Windows.Forms.CheckBox tue1CheckBox;
        private System.Windows.Forms.CheckBox tue0CheckBox;
        private System.Windows.Forms.CheckBox tue12CheckBox;
        private System.Windows.Forms.CheckBox tue11CheckBox;
        private System.Windows.Forms.CheckBox tue10CheckBox;
        private System.Windows.Forms.CheckBox tue9CheckBox;
        private System.Windows.Forms.CheckBox tue8CheckBox;
        private System.Windows.Forms.CheckBox tue7CheckBox;
        private System.Windows.Forms.CheckBox tue6CheckBox;
        private System.Windows.Forms.CheckBox tue5CheckBox;
        private System.Windows.Forms.CheckBox tue4CheckBox;
        private System.Windows.Forms.CheckBox tue23CheckBox;
        private System.Windows.Forms.CheckBox tue22CheckBox;
        private System.Windows.Forms.CheckBox tue21CheckBox;
        private System.Windows.Forms.CheckBox tue20CheckBox;
        private System.Windows.Forms.CheckBox tue19CheckBox;
        private System.Windows.Forms.CheckBox tue18CheckBox;
        private System.Windows.Forms.CheckBox tue17CheckBox;
        private System.Windows.Forms.CheckBox tue16CheckBox;
        private System.Windows.Forms.CheckBox tue15CheckBox;
        private System.Windows.Forms.CheckBox tue14CheckBox;
        private System.Windows.Forms.CheckBox tue13CheckBox;

        // Wednesday checkboxes
        private System.Windows.Forms.CheckBox wed4CheckBox;
        /// <summary>
        /// This Wednesday group holds only twenty numbers: 0 to 18 and 21. wed19, wed20, wed22 and
        /// wed23 are declared later, among the fields that follow the Sunday group, which makes
        /// twenty-four in total.
        /// </summary>
        private System.Windows.Forms.CheckBox wed3CheckBox;
        private System.Windows.Forms.CheckBox wed2CheckBox;
        private System.Windows.Forms.CheckBox wed1CheckBox;
        private System.Windows.Forms.CheckBox wed0CheckBox;
        private System.Windows.Forms.CheckBox wed6CheckBox;
        private System.Windows.Forms.CheckBox wed5CheckBox;
        private System.Windows.Forms.CheckBox wed9CheckBox;
        private System.Windows.Forms.CheckBox wed8CheckBox;
        private System.Windows.Forms.CheckBox wed7CheckBox;
        private System.Windows.Forms.CheckBox wed17CheckBox;
        private System.Windows.Forms.CheckBox wed16CheckBox;
        private System.Windows.Forms.CheckBox wed15CheckBox;
        private System.Windows.Forms.CheckBox wed14CheckBox;
        private System.Windows.Forms.CheckBox wed13CheckBox;
        private System.Windows.Forms.CheckBox wed12CheckBox;
        private System.Windows.Forms.CheckBox wed11CheckBox;
        private System.Windows.Forms.CheckBox wed10CheckBox;
        private System.Windows.Forms.CheckBox wed21CheckBox;
        private System.Windows.Forms.CheckBox wed18CheckBox;
        // Thursday checkboxes
        private System.Windows.Forms.CheckBox thu12CheckBox;
        /// <summary>
        /// The Thursday group is complete in one block: 12 down to 0, then 23 down to 13,
        /// twenty-four boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox thu11CheckBox;
        private System.Windows.Forms.CheckBox thu10CheckBox;
        private System.Windows.Forms.CheckBox thu9CheckBox;
        private System.Windows.Forms.CheckBox thu8CheckBox;
        private System.Windows.Forms.CheckBox thu7CheckBox;
        private System.Windows.Forms.CheckBox thu6CheckBox;
        private System.Windows.Forms.CheckBox thu5CheckBox;
        private System.Windows.Forms.CheckBox thu4CheckBox;
        private System.Windows.Forms.CheckBox thu3CheckBox;
        private System.Windows.Forms.CheckBox thu2CheckBox;
        private System.Windows.Forms.CheckBox thu1CheckBox;
        private System.Windows.Forms.CheckBox thu0CheckBox;
        private System.Windows.Forms.CheckBox thu23CheckBox;
        private System.Windows.Forms.CheckBox thu22CheckBox;
        private System.Windows.Forms.CheckBox thu21CheckBox;
        private System.Windows.Forms.CheckBox thu20CheckBox;
        private System.Windows.Forms.CheckBox thu19CheckBox;
        private System.Windows.Forms.CheckBox thu18CheckBox;
        private System.Windows.Forms.CheckBox thu17CheckBox;
        private System.Windows.Forms.CheckBox thu16CheckBox;
        private System.Windows.Forms.CheckBox thu15CheckBox;
        private System.Windows.Forms.CheckBox thu14CheckBox;
        private System.Windows.Forms.CheckBox thu13CheckBox;
        // Friday checkboxes
        private System.Windows.Forms.CheckBox fri11CheckBox;
        /// <summary>
        /// The Friday group is complete in one block: 11 down to 0, then 23 down to 12, twenty-four
        /// boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox fri10CheckBox;
        private System.Windows.Forms.CheckBox fri9CheckBox;
        private System.Windows.Forms.CheckBox fri8CheckBox;
        private System.Windows.Forms.CheckBox fri7CheckBox;
        private System.Windows.Forms.CheckBox fri6CheckBox;
        private System.Windows.Forms.CheckBox fri5CheckBox;
        private System.Windows.Forms.CheckBox fri4CheckBox;
        private System.Windows.Forms.CheckBox fri3CheckBox;
        private System.Windows.Forms.CheckBox fri2CheckBox;
        private System.Windows.Forms.CheckBox fri1CheckBox;
        private System.Windows.Forms.CheckBox fri0CheckBox;
        private System.Windows.Forms.CheckBox fri23CheckBox;
        private System.Windows.Forms.CheckBox fri22CheckBox;
        private System.Windows.Forms.CheckBox fri21CheckBox;
        private System.Windows.Forms.CheckBox fri20CheckBox;
        private System.Windows.Forms.CheckBox fri19CheckBox;
        private System.Windows.Forms.CheckBox fri18CheckBox;
        private System.Windows.Forms.CheckBox fri17CheckBox;
        private System.Windows.Forms.CheckBox fri16CheckBox;
        private System.Windows.Forms.CheckBox fri15CheckBox;
        private System.Windows.Forms.CheckBox fri14CheckBox;
        private System.Windows.Forms.CheckBox fri13CheckBox;
        private System.Windows.Forms.CheckBox fri12CheckBox;
        // Saturday checkboxes
        private System.Windows.Forms.CheckBox sat11CheckBox;
        /// <summary>
        /// The Saturday group uses the same order as Friday: 11 down to 0, then 23 down to 12. All
        /// twenty-four numbers appear once.
        /// </summary>
        private System.Windows.Forms.CheckBox sat10CheckBox;
        private System.Windows.Forms.CheckBox sat9CheckBox;
        private System.Windows.Forms.CheckBox sat8CheckBox;
        private System.Windows.Forms.CheckBox sat7CheckBox;
        private System.Windows.Forms.CheckBox sat6CheckBox;
        private System.Windows.Forms.CheckBox sat5CheckBox;
        private System.Windows.Forms.CheckBox sat4CheckBox;
        private System.Windows.Forms.CheckBox sat3CheckBox;
        private System.Windows.Forms.CheckBox sat2CheckBox;
        private System.Windows.Forms.CheckBox sat1CheckBox;
        private System.Windows.Forms.CheckBox sat0CheckBox;
        private System.Windows.Forms.CheckBox sat23CheckBox;
        private System.Windows.Forms.CheckBox sat22CheckBox;
        private System.Windows.Forms.CheckBox sat21CheckBox;
        private System.Windows.Forms.CheckBox sat20CheckBox;
        private System.Windows.Forms.CheckBox sat19CheckBox;
        private System.Windows.Forms.CheckBox sat18CheckBox;
        private System.Windows.Forms.CheckBox sat17CheckBox;
        private System.Windows.Forms.CheckBox sat16CheckBox;
        private System.Windows.Forms.CheckBox sat15CheckBox;
        private System.Windows.Forms.CheckBox sat14CheckBox;
        private System.Windows.Forms.CheckBox sat13CheckBox;
        private System.Windows.Forms.CheckBox sat12CheckBox;
        // Sunday checkboxes
        private System.Windows.Forms.CheckBox sun6CheckBox;
        /// <summary>
        /// The Sunday group is complete but out of sequence: 6, 2, 1, 0, 3, then 23 down to 7, then
        /// 5 and 4. Count the numbers rather than trusting the order when you check that none is
        /// missing.
        /// </summary>
        private System.Windows.Forms.CheckBox sun2CheckBox;
        private System.Windows.Forms.CheckBox sun1CheckBox;
        private System.Windows.Forms.CheckBox sun0CheckBox;
        private System.Windows.Forms.CheckBox sun3CheckBox;
        private System.Windows.Forms.CheckBox sun23CheckBox;
        private System.Windows.Forms.CheckBox sun22CheckBox;
        private System.Windows.Forms.CheckBox sun21CheckBox;
        private System.Windows.Forms.CheckBox sun20CheckBox;
        private System.Windows.Forms.CheckBox sun19CheckBox;
        private System.Windows.Forms.CheckBox sun18CheckBox;
        private System.Windows.Forms.CheckBox sun17CheckBox;
        private System.Windows.Forms.CheckBox sun16CheckBox;
        private System.Windows.Forms.CheckBox sun15CheckBox;
        private System.Windows.Forms.CheckBox sun14CheckBox;
        private System.Windows.Forms.CheckBox sun13CheckBox;
        private System.Windows.Forms.CheckBox sun12CheckBox;
        private System.Windows.Forms.CheckBox sun11CheckBox;
        private System.Windows.Forms.CheckBox sun10CheckBox;
        private System.Windows.Forms.CheckBox sun9CheckBox;
        private System.Windows.Forms.CheckBox sun8CheckBox;
        private System.Windows.Forms.CheckBox sun7CheckBox;
        private System.Windows.Forms.CheckBox sun5CheckBox;
        private System.Windows.Forms.CheckBox sun4CheckBox;
        /// <summary>
        /// mon3CheckBox and mon15CheckBox belong to the Monday row but are declared here, away from
        /// the Monday comment. The Monday group above holds only the other twenty-two numbers. When
        /// adding, removing or checking a day's boxes, search the whole region for its prefix, not
        /// just its own group.
        /// </summary>
        private System.Windows.Forms.CheckBox mon3CheckBox;
        private System.Windows.Forms.CheckBox mon15CheckBox;
        /// <summary>
        /// T9Label sits here rather than with the other labels. T11Label comes at the end of the
        /// region, so the full set of numbered labels is spread over three places.
        /// </summary>
        private System.Windows.Forms.Label T9Label;
        private System.Windows.Forms.CheckBox wed23CheckBox;
        /// <summary>
        /// Three picture boxes: two whose names refer to midnight and one whose name refers to
        /// midday. Like the other controls, they are declared only as fields, with no image or
        /// position given in these lines.
        /// </summary>
        private System.Windows.Forms.PictureBox midnight1PictureBox;
        private System.Windows.Forms.PictureBox midnight2PictureBox;
        private System.Windows.Forms.PictureBox middayPictureBox;
        private System.Windows.Forms.CheckBox wed22CheckBox;
        private System.Windows.Forms.CheckBox wed20CheckBox;
        private System.Windows.Forms.CheckBox wed19CheckBox;
        /// <summary>
        /// This is the only field whose type does not come from System.Windows.Forms. It is written
        /// with a fully qualified name from the component library namespace, and it is null until
        /// InitializeComponent runs, just like the controls.
        /// </summary>
        private TELTANOR.Components.Windows.Forms.ControlMnemonicProvider controlMnemonicProvider;
        private System.Windows.Forms.Label T11Label;

        #endregion

        /// <summary>
        /// The form takes no arguments, so any starting grid state or result has to move through
        /// its members after construction rather than through this constructor.
        /// </summary>
        public DownloadHoursForm() {
            // Every control field above starts as null. This call must come before any code that
            // touches a button, label, picture box or check box; otherwise the first access throws
            // a NullReferenceException.
            InitializeComponent();
        }
    }
}
