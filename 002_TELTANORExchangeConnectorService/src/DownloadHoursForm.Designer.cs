namespace TELTANOR.ExchangeConnector.ServiceManager
{
    partial class DownloadHoursForm 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadHoursForm));
            this.allButton = new System.Windows.Forms.Button();
            this.sundayButton = new System.Windows.Forms.Button();
            this.mondayButton = new System.Windows.Forms.Button();
            this.tuesdayButton = new System.Windows.Forms.Button();
            this.wednesdayButton = new System.Windows.Forms.Button();
            this.thursdayButton = new System.Windows.Forms.Button();
            this.fridayButton = new System.Windows.Forms.Button();
            this.saturdayButton = new System.Windows.Forms.Button();
            this.T0Button = new System.Windows.Forms.Button();
            this.T1Button = new System.Windows.Forms.Button();
            this.T2Button = new System.Windows.Forms.Button();
            this.T3Button = new System.Windows.Forms.Button();
            this.T4Button = new System.Windows.Forms.Button();
            this.T5Button = new System.Windows.Forms.Button();
            this.T6Button = new System.Windows.Forms.Button();
            this.T7Button = new System.Windows.Forms.Button();
            this.T8Button = new System.Windows.Forms.Button();
            this.T9Button = new System.Windows.Forms.Button();
            this.T10Button = new System.Windows.Forms.Button();
            this.T11Button = new System.Windows.Forms.Button();
            this.T12Button = new System.Windows.Forms.Button();
            this.T13Button = new System.Windows.Forms.Button();
            this.T14Button = new System.Windows.Forms.Button();
            this.T15Button = new System.Windows.Forms.Button();
            this.T16Button = new System.Windows.Forms.Button();
            this.T17Button = new System.Windows.Forms.Button();
            this.T0Label = new System.Windows.Forms.Label();
            this.T1Label = new System.Windows.Forms.Label();
            this.T19Button = new System.Windows.Forms.Button();
            this.T18Button = new System.Windows.Forms.Button();
            this.T21Button = new System.Windows.Forms.Button();
            this.T20Button = new System.Windows.Forms.Button();
            this.T23Button = new System.Windows.Forms.Button();
            this.T22Button = new System.Windows.Forms.Button();
            this.T3Label = new System.Windows.Forms.Label();
            this.T2Label = new System.Windows.Forms.Label();
            this.mon0CheckBox = new System.Windows.Forms.CheckBox();
            this.mon1CheckBox = new System.Windows.Forms.CheckBox();
            this.mon2CheckBox = new System.Windows.Forms.CheckBox();
            this.mon5CheckBox = new System.Windows.Forms.CheckBox();
            this.mon4CheckBox = new System.Windows.Forms.CheckBox();
            this.mon3CheckBox = new System.Windows.Forms.CheckBox();
            this.mon8CheckBox = new System.Windows.Forms.CheckBox();
            this.mon7CheckBox = new System.Windows.Forms.CheckBox();
            this.mon6CheckBox = new System.Windows.Forms.CheckBox();
            this.mon17CheckBox = new System.Windows.Forms.CheckBox();
            this.mon16CheckBox = new System.Windows.Forms.CheckBox();
            this.mon15CheckBox = new System.Windows.Forms.CheckBox();
            this.mon14CheckBox = new System.Windows.Forms.CheckBox();
            this.mon13CheckBox = new System.Windows.Forms.CheckBox();
            this.mon12CheckBox = new System.Windows.Forms.CheckBox();
            this.mon11CheckBox = new System.Windows.Forms.CheckBox();
            this.mon10CheckBox = new System.Windows.Forms.CheckBox();
            this.mon9CheckBox = new System.Windows.Forms.CheckBox();
            this.mon22CheckBox = new System.Windows.Forms.CheckBox();
            this.mon21CheckBox = new System.Windows.Forms.CheckBox();
            this.mon20CheckBox = new System.Windows.Forms.CheckBox();
            this.mon19CheckBox = new System.Windows.Forms.CheckBox();
            this.mon18CheckBox = new System.Windows.Forms.CheckBox();
            this.mon23CheckBox = new System.Windows.Forms.CheckBox();
            this.tue23CheckBox = new System.Windows.Forms.CheckBox();
            this.tue22CheckBox = new System.Windows.Forms.CheckBox();
            this.tue21CheckBox = new System.Windows.Forms.CheckBox();
            this.tue20CheckBox = new System.Windows.Forms.CheckBox();
            this.tue19CheckBox = new System.Windows.Forms.CheckBox();
            this.tue18CheckBox = new System.Windows.Forms.CheckBox();
            this.tue17CheckBox = new System.Windows.Forms.CheckBox();
            this.tue16CheckBox = new System.Windows.Forms.CheckBox();
            this.tue15CheckBox = new System.Windows.Forms.CheckBox();
            this.tue14CheckBox = new System.Windows.Forms.CheckBox();
            this.tue13CheckBox = new System.Windows.Forms.CheckBox();
            this.tue12CheckBox = new System.Windows.Forms.CheckBox();
            this.tue11CheckBox = new System.Windows.Forms.CheckBox();
            this.tue10CheckBox = new System.Windows.Forms.CheckBox();
            this.tue9CheckBox = new System.Windows.Forms.CheckBox();
            this.tue8CheckBox = new System.Windows.Forms.CheckBox();
            this.tue7CheckBox = new System.Windows.Forms.CheckBox();
            this.tue6CheckBox = new System.Windows.Forms.CheckBox();
            this.tue5CheckBox = new System.Windows.Forms.CheckBox();
            this.tue4CheckBox = new System.Windows.Forms.CheckBox();
            this.tue3CheckBox = new System.Windows.Forms.CheckBox();
            this.tue2CheckBox = new System.Windows.Forms.CheckBox();
            this.tue1CheckBox = new System.Windows.Forms.CheckBox();
            this.tue0CheckBox = new System.Windows.Forms.CheckBox();
            this.wed22CheckBox = new System.Windows.Forms.CheckBox();
            this.wed20CheckBox = new System.Windows.Forms.CheckBox();
            this.wed19CheckBox = new System.Windows.Forms.CheckBox();
            this.wed21CheckBox = new System.Windows.Forms.CheckBox();
            this.wed18CheckBox = new System.Windows.Forms.CheckBox();
            this.wed17CheckBox = new System.Windows.Forms.CheckBox();
            this.wed16CheckBox = new System.Windows.Forms.CheckBox();
            this.wed15CheckBox = new System.Windows.Forms.CheckBox();
            this.wed14CheckBox = new System.Windows.Forms.CheckBox();
            this.wed13CheckBox = new System.Windows.Forms.CheckBox();
            this.wed12CheckBox = new System.Windows.Forms.CheckBox();
            this.wed11CheckBox = new System.Windows.Forms.CheckBox();
            this.wed10CheckBox = new System.Windows.Forms.CheckBox();
            this.wed9CheckBox = new System.Windows.Forms.CheckBox();
            this.wed8CheckBox = new System.Windows.Forms.CheckBox();
            this.wed7CheckBox = new System.Windows.Forms.CheckBox();
            this.wed6CheckBox = new System.Windows.Forms.CheckBox();
            this.wed5CheckBox = new System.Windows.Forms.CheckBox();
            this.wed4CheckBox = new System.Windows.Forms.CheckBox();
            this.wed3CheckBox = new System.Windows.Forms.CheckBox();
            this.wed2CheckBox = new System.Windows.Forms.CheckBox();
            this.wed1CheckBox = new System.Windows.Forms.CheckBox();
            this.wed0CheckBox = new System.Windows.Forms.CheckBox();
            this.thu23CheckBox = new System.Windows.Forms.CheckBox();
            this.thu22CheckBox = new System.Windows.Forms.CheckBox();
            this.thu21CheckBox = new System.Windows.Forms.CheckBox();
            this.thu20CheckBox = new System.Windows.Forms.CheckBox();
            this.thu19CheckBox = new System.Windows.Forms.CheckBox();
            this.thu18CheckBox = new System.Windows.Forms.CheckBox();
            this.thu17CheckBox = new System.Windows.Forms.CheckBox();
            this.thu16CheckBox = new System.Windows.Forms.CheckBox();
            this.thu15CheckBox = new System.Windows.Forms.CheckBox();
            this.thu14CheckBox = new System.Windows.Forms.CheckBox();
            this.thu13CheckBox = new System.Windows.Forms.CheckBox();
            this.thu12CheckBox = new System.Windows.Forms.CheckBox();
            this.thu11CheckBox = new System.Windows.Forms.CheckBox();
            this.thu10CheckBox = new System.Windows.Forms.CheckBox();
            this.thu9CheckBox = new System.Windows.Forms.CheckBox();
            this.thu8CheckBox = new System.Windows.Forms.CheckBox();
            this.thu7CheckBox = new System.Windows.Forms.CheckBox();
            this.thu6CheckBox = new System.Windows.Forms.CheckBox();
            this.thu5CheckBox = new System.Windows.Forms.CheckBox();
            this.thu4CheckBox = new System.Windows.Forms.CheckBox();
            this.thu3CheckBox = new System.Windows.Forms.CheckBox();
            this.thu2CheckBox = new System.Windows.Forms.CheckBox();
            this.thu1CheckBox = new System.Windows.Forms.CheckBox();
            this.thu0CheckBox = new System.Windows.Forms.CheckBox();
            this.fri23CheckBox = new System.Windows.Forms.CheckBox();
            this.fri22CheckBox = new System.Windows.Forms.CheckBox();
            this.fri21CheckBox = new System.Windows.Forms.CheckBox();
            this.fri20CheckBox = new System.Windows.Forms.CheckBox();
            this.fri19CheckBox = new System.Windows.Forms.CheckBox();
            this.fri18CheckBox = new System.Windows.Forms.CheckBox();
            this.fri17CheckBox = new System.Windows.Forms.CheckBox();
            this.fri16CheckBox = new System.Windows.Forms.CheckBox();
            this.fri15CheckBox = new System.Windows.Forms.CheckBox();
            this.fri14CheckBox = new System.Windows.Forms.CheckBox();
            this.fri13CheckBox = new System.Windows.Forms.CheckBox();
            this.fri12CheckBox = new System.Windows.Forms.CheckBox();
            this.fri11CheckBox = new System.Windows.Forms.CheckBox();
            this.fri10CheckBox = new System.Windows.Forms.CheckBox();
            this.fri9CheckBox = new System.Windows.Forms.CheckBox();
            this.fri8CheckBox = new System.Windows.Forms.CheckBox();
            this.fri7CheckBox = new System.Windows.Forms.CheckBox();
            this.fri6CheckBox = new System.Windows.Forms.CheckBox();
            this.fri5CheckBox = new System.Windows.Forms.CheckBox();
            this.fri4CheckBox = new System.Windows.Forms.CheckBox();
            this.fri3CheckBox = new System.Windows.Forms.CheckBox();
            this.fri2CheckBox = new System.Windows.Forms.CheckBox();
            this.fri1CheckBox = new System.Windows.Forms.CheckBox();
            this.fri0CheckBox = new System.Windows.Forms.CheckBox();
            this.sat23CheckBox = new System.Windows.Forms.CheckBox();
            this.sat22CheckBox = new System.Windows.Forms.CheckBox();
            this.sat21CheckBox = new System.Windows.Forms.CheckBox();
            this.sat20CheckBox = new System.Windows.Forms.CheckBox();
            this.sat19CheckBox = new System.Windows.Forms.CheckBox();
            this.sat18CheckBox = new System.Windows.Forms.CheckBox();
            this.sat17CheckBox = new System.Windows.Forms.CheckBox();
            this.sat16CheckBox = new System.Windows.Forms.CheckBox();
            this.sat15CheckBox = new System.Windows.Forms.CheckBox();
            this.sat14CheckBox = new System.Windows.Forms.CheckBox();
            this.sat13CheckBox = new System.Windows.Forms.CheckBox();
            this.sat12CheckBox = new System.Windows.Forms.CheckBox();
            this.sat11CheckBox = new System.Windows.Forms.CheckBox();
            this.sat10CheckBox = new System.Windows.Forms.CheckBox();
            this.sat9CheckBox = new System.Windows.Forms.CheckBox();
            this.sat8CheckBox = new System.Windows.Forms.CheckBox();
            this.sat7CheckBox = new System.Windows.Forms.CheckBox();
            this.sat6CheckBox = new System.Windows.Forms.CheckBox();
            this.sat5CheckBox = new System.Windows.Forms.CheckBox();
            this.sat4CheckBox = new System.Windows.Forms.CheckBox();
            this.sat3CheckBox = new System.Windows.Forms.CheckBox();
            this.sat2CheckBox = new System.Windows.Forms.CheckBox();
            this.sat1CheckBox = new System.Windows.Forms.CheckBox();
            this.sat0CheckBox = new System.Windows.Forms.CheckBox();
            this.sun23CheckBox = new System.Windows.Forms.CheckBox();
            this.sun22CheckBox = new System.Windows.Forms.CheckBox();
            this.sun21CheckBox = new System.Windows.Forms.CheckBox();
            this.sun20CheckBox = new System.Windows.Forms.CheckBox();
            this.sun19CheckBox = new System.Windows.Forms.CheckBox();
            this.sun18CheckBox = new System.Windows.Forms.CheckBox();
            this.sun17CheckBox = new System.Windows.Forms.CheckBox();
            this.sun16CheckBox = new System.Windows.Forms.CheckBox();
            this.sun15CheckBox = new System.Windows.Forms.CheckBox();
            this.sun14CheckBox = new System.Windows.Forms.CheckBox();
            this.sun13CheckBox = new System.Windows.Forms.CheckBox();
            this.sun12CheckBox = new System.Windows.Forms.CheckBox();
            this.sun11CheckBox = new System.Windows.Forms.CheckBox();
            this.sun10CheckBox = new System.Windows.Forms.CheckBox();
            this.sun9CheckBox = new System.Windows.Forms.CheckBox();
            this.sun8CheckBox = new System.Windows.Forms.CheckBox();
            this.sun7CheckBox = new System.Windows.Forms.CheckBox();
            this.sun6CheckBox = new System.Windows.Forms.CheckBox();
            this.sun5CheckBox = new System.Windows.Forms.CheckBox();
            this.sun2CheckBox = new System.Windows.Forms.CheckBox();
            this.sun1CheckBox = new System.Windows.Forms.CheckBox();
            this.sun0CheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.midnight1PictureBox = new System.Windows.Forms.PictureBox();
            this.midnight2PictureBox = new System.Windows.Forms.PictureBox();
            this.middayPictureBox = new System.Windows.Forms.PictureBox();
            this.T7Label = new System.Windows.Forms.Label();
            this.T6Label = new System.Windows.Forms.Label();
            this.T5Label = new System.Windows.Forms.Label();
            this.T4Label = new System.Windows.Forms.Label();
            this.T8Label = new System.Windows.Forms.Label();
            this.T10Label = new System.Windows.Forms.Label();
            this.T9Label = new System.Windows.Forms.Label();
            this.T21Label = new System.Windows.Forms.Label();
            this.T22Label = new System.Windows.Forms.Label();
            this.T20Label = new System.Windows.Forms.Label();
            this.T19Label = new System.Windows.Forms.Label();
            this.T18Label = new System.Windows.Forms.Label();
            this.T17Label = new System.Windows.Forms.Label();
            this.T16Label = new System.Windows.Forms.Label();
            this.T15Label = new System.Windows.Forms.Label();
            this.T14Label = new System.Windows.Forms.Label();
            this.T13Label = new System.Windows.Forms.Label();
            this.T12Label = new System.Windows.Forms.Label();
            this.T11Label = new System.Windows.Forms.Label();
            this.T0Label2 = new System.Windows.Forms.Label();
            this.T23Label = new System.Windows.Forms.Label();
            this.sun3CheckBox = new System.Windows.Forms.CheckBox();
            this.sun4CheckBox = new System.Windows.Forms.CheckBox();
            this.wed23CheckBox = new System.Windows.Forms.CheckBox();
            this.controlMnemonicProvider = new TELTANOR.Components.Windows.Forms.ControlMnemonicProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.midnight1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.midnight2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middayPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // allButton
            // 
            this.allButton.Location = new System.Drawing.Point(8, 48);
            this.allButton.Name = "allButton";
            this.allButton.Size = new System.Drawing.Size(75, 23);
            this.allButton.TabIndex = 25;
            this.allButton.Text = "All";
            this.allButton.Click += new System.EventHandler(this.allButton_Click);
            // 
            // sundayButton
            // 
            this.sundayButton.Location = new System.Drawing.Point(8, 72);
            this.sundayButton.Name = "sundayButton";
            this.sundayButton.Size = new System.Drawing.Size(75, 23);
            this.sundayButton.TabIndex = 50;
            this.sundayButton.Text = "Sunday";
            this.sundayButton.Click += new System.EventHandler(this.sundayButton_Click);
            // 
            // mondayButton
            // 
            this.mondayButton.Location = new System.Drawing.Point(8, 96);
            this.mondayButton.Name = "mondayButton";
            this.mondayButton.Size = new System.Drawing.Size(75, 23);
            this.mondayButton.TabIndex = 75;
            this.mondayButton.Text = "Monday";
            this.mondayButton.Click += new System.EventHandler(this.mondayButton_Click);
            // 
            // tuesdayButton
            // 
            this.tuesdayButton.Location = new System.Drawing.Point(8, 120);
            this.tuesdayButton.Name = "tuesdayButton";
            this.tuesdayButton.Size = new System.Drawing.Size(75, 23);
            this.tuesdayButton.TabIndex = 100;
            this.tuesdayButton.Text = "Tuesday";
            this.tuesdayButton.Click += new System.EventHandler(this.tuesdayButton_Click);
            // 
            // wednesdayButton
            // 
            this.wednesdayButton.Location = new System.Drawing.Point(8, 144);
            this.wednesdayButton.Name = "wednesdayButton";
            this.wednesdayButton.Size = new System.Drawing.Size(75, 23);
            this.wednesdayButton.TabIndex = 125;
            this.wednesdayButton.Text = "Wednesday";
            this.wednesdayButton.Click += new System.EventHandler(this.wednesdayButton_Click);
            // 
            // thursdayButton
            // 
            this.thursdayButton.Location = new System.Drawing.Point(8, 168);
            this.thursdayButton.Name = "thursdayButton";
            this.thursdayButton.Size = new System.Drawing.Size(75, 23);
            this.thursdayButton.TabIndex = 150;
            this.thursdayButton.Text = "Thursday";
            this.thursdayButton.Click += new System.EventHandler(this.thursdayButton_Click);
            // 
            // fridayButton
            // 
            this.fridayButton.Location = new System.Drawing.Point(8, 192);
            this.fridayButton.Name = "fridayButton";
            this.fridayButton.Size = new System.Drawing.Size(75, 23);
            this.fridayButton.TabIndex = 175;
            this.fridayButton.Text = "Friday";
            this.fridayButton.Click += new System.EventHandler(this.fridayButton_Click);
            // 
            // saturdayButton
            // 
            this.saturdayButton.Location = new System.Drawing.Point(8, 216);
            this.saturdayButton.Name = "saturdayButton";
            this.saturdayButton.Size = new System.Drawing.Size(75, 23);
            this.saturdayButton.TabIndex = 200;
            this.saturdayButton.Text = "Saturday";
            this.saturdayButton.Click += new System.EventHandler(this.saturdayButton_Click);
            // 
            // T0Button
            // 
            this.T0Button.Location = new System.Drawing.Point(88, 48);
            this.T0Button.Name = "T0Button";
            this.T0Button.Size = new System.Drawing.Size(16, 23);
            this.T0Button.TabIndex = 26;
            this.T0Button.Click += new System.EventHandler(this.T0Button_Click);
            // 
            // T1Button
            // 
            this.T1Button.Location = new System.Drawing.Point(104, 48);
            this.T1Button.Name = "T1Button";
            this.T1Button.Size = new System.Drawing.Size(16, 23);
            this.T1Button.TabIndex = 27;
            this.T1Button.Click += new System.EventHandler(this.T1Button_Click);
            // 
            // T2Button
            // 
            this.T2Button.Location = new System.Drawing.Point(120, 48);
            this.T2Button.Name = "T2Button";
            this.T2Button.Size = new System.Drawing.Size(16, 23);
            this.T2Button.TabIndex = 28;
            this.T2Button.Click += new System.EventHandler(this.T2Button_Click);
            // 
            // T3Button
            // 
            this.T3Button.Location = new System.Drawing.Point(136, 48);
            this.T3Button.Name = "T3Button";
            this.T3Button.Size = new System.Drawing.Size(16, 23);
            this.T3Button.TabIndex = 29;
            this.T3Button.Click += new System.EventHandler(this.T3Button_Click);
            // 
            // T4Button
            // 
            this.T4Button.Location = new System.Drawing.Point(152, 48);
            this.T4Button.Name = "T4Button";
            this.T4Button.Size = new System.Drawing.Size(16, 23);
            this.T4Button.TabIndex = 30;
            this.T4Button.Click += new System.EventHandler(this.T4Button_Click);
            // 
            // T5Button
            // 
            this.T5Button.Location = new System.Drawing.Point(168, 48);
            this.T5Button.Name = "T5Button";
            this.T5Button.Size = new System.Drawing.Size(16, 23);
            this.T5Button.TabIndex = 31;
            this.T5Button.Click += new System.EventHandler(this.T5Button_Click);
            // 
            // T6Button
            // 
            this.T6Button.Location = new System.Drawing.Point(184, 48);
            this.T6Button.Name = "T6Button";
            this.T6Button.Size = new System.Drawing.Size(16, 23);
            this.T6Button.TabIndex = 32;
            this.T6Button.Click += new System.EventHandler(this.T6Button_Click);
            // 
            // T7Button
            // 
            this.T7Button.Location = new System.Drawing.Point(200, 48);
            this.T7Button.Name = "T7Button";
            this.T7Button.Size = new System.Drawing.Size(16, 23);
            this.T7Button.TabIndex = 33;
            this.T7Button.Click += new System.EventHandler(this.T7Button_Click);
            // 
            // T8Button
            // 
            this.T8Button.Location = new System.Drawing.Point(216, 48);
            this.T8Button.Name = "T8Button";
            this.T8Button.Size = new System.Drawing.Size(16, 23);
            this.T8Button.TabIndex = 34;
            this.T8Button.Click += new System.EventHandler(this.T8Button_Click);
            // 
            // T9Button
            // 
            this.T9Button.Location = new System.Drawing.Point(232, 48);
            this.T9Button.Name = "T9Button";
            this.T9Button.Size = new System.Drawing.Size(16, 23);
            this.T9Button.TabIndex = 35;
            this.T9Button.Click += new System.EventHandler(this.T9Button_Click);
            // 
            // T10Button
            // 
            this.T10Button.Location = new System.Drawing.Point(248, 48);
            this.T10Button.Name = "T10Button";
            this.T10Button.Size = new System.Drawing.Size(16, 23);
            this.T10Button.TabIndex = 36;
            this.T10Button.Click += new System.EventHandler(this.T10Button_Click);
            // 
            // T11Button
            // 
            this.T11Button.Location = new System.Drawing.Point(264, 48);
            this.T11Button.Name = "T11Button";
            this.T11Button.Size = new System.Drawing.Size(16, 23);
            this.T11Button.TabIndex = 37;
            this.T11Button.Click += new System.EventHandler(this.T11Button_Click);
            // 
            // T12Button
            // 
            this.T12Button.Location = new System.Drawing.Point(280, 48);
            this.T12Button.Name = "T12Button";
            this.T12Button.Size = new System.Drawing.Size(16, 23);
            this.T12Button.TabIndex = 38;
            this.T12Button.Click += new System.EventHandler(this.T12Button_Click);
            // 
            // T13Button
            // 
            this.T13Button.Location = new System.Drawing.Point(296, 48);
            this.T13Button.Name = "T13Button";
            this.T13Button.Size = new System.Drawing.Size(16, 23);
            this.T13Button.TabIndex = 39;
            this.T13Button.Click += new System.EventHandler(this.T13Button_Click);
            // 
            // T14Button
            // 
            this.T14Button.Location = new System.Drawing.Point(312, 48);
            this.T14Button.Name = "T14Button";
            this.T14Button.Size = new System.Drawing.Size(16, 23);
            this.T14Button.TabIndex = 40;
            this.T14Button.Click += new System.EventHandler(this.T14Button_Click);
            // 
            // T15Button
            // 
            this.T15Button.Location = new System.Drawing.Point(328, 48);
            this.T15Button.Name = "T15Button";
            this.T15Button.Size = new System.Drawing.Size(16, 23);
            this.T15Button.TabIndex = 41;
            this.T15Button.Click += new System.EventHandler(this.T15Button_Click);
            // 
            // T16Button
            // 
            this.T16Button.Location = new System.Drawing.Point(344, 48);
            this.T16Button.Name = "T16Button";
            this.T16Button.Size = new System.Drawing.Size(16, 23);
            this.T16Button.TabIndex = 42;
            this.T16Button.Click += new System.EventHandler(this.T16Button_Click);
            // 
            // T17Button
            // 
            this.T17Button.Location = new System.Drawing.Point(360, 48);
            this.T17Button.Name = "T17Button";
            this.T17Button.Size = new System.Drawing.Size(16, 23);
            this.T17Button.TabIndex = 43;
            this.T17Button.Click += new System.EventHandler(this.T17Button_Click);
            // 
            // T0Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T0Label, true);
            this.T0Label.Location = new System.Drawing.Point(84, 32);
            this.T0Label.Name = "T0Label";
            this.T0Label.Size = new System.Drawing.Size(19, 16);
            this.T0Label.TabIndex = 0;
            this.T0Label.Text = "12";
            this.T0Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T1Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T1Label, true);
            this.T1Label.Location = new System.Drawing.Point(104, 32);
            this.T1Label.Name = "T1Label";
            this.T1Label.Size = new System.Drawing.Size(19, 16);
            this.T1Label.TabIndex = 1;
            this.T1Label.Text = ".";
            this.T1Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T19Button
            // 
            this.T19Button.Location = new System.Drawing.Point(392, 48);
            this.T19Button.Name = "T19Button";
            this.T19Button.Size = new System.Drawing.Size(16, 23);
            this.T19Button.TabIndex = 45;
            this.T19Button.Click += new System.EventHandler(this.T19Button_Click);
            // 
            // T18Button
            // 
            this.T18Button.Location = new System.Drawing.Point(376, 48);
            this.T18Button.Name = "T18Button";
            this.T18Button.Size = new System.Drawing.Size(16, 23);
            this.T18Button.TabIndex = 44;
            this.T18Button.Click += new System.EventHandler(this.T18Button_Click);
            // 
            // T21Button
            // 
            this.T21Button.Location = new System.Drawing.Point(424, 48);
            this.T21Button.Name = "T21Button";
            this.T21Button.Size = new System.Drawing.Size(16, 23);
            this.T21Button.TabIndex = 47;
            this.T21Button.Click += new System.EventHandler(this.T21Button_Click);
            // 
            // T20Button
            // 
            this.T20Button.Location = new System.Drawing.Point(408, 48);
            this.T20Button.Name = "T20Button";
            this.T20Button.Size = new System.Drawing.Size(16, 23);
            this.T20Button.TabIndex = 46;
            this.T20Button.Click += new System.EventHandler(this.T20Button_Click);
            // 
            // T23Button
            // 
            this.T23Button.Location = new System.Drawing.Point(456, 48);
            this.T23Button.Name = "T23Button";
            this.T23Button.Size = new System.Drawing.Size(16, 23);
            this.T23Button.TabIndex = 49;
            this.T23Button.Click += new System.EventHandler(this.T23Button_Click);
            // 
            // T22Button
            // 
            this.T22Button.Location = new System.Drawing.Point(440, 48);
            this.T22Button.Name = "T22Button";
            this.T22Button.Size = new System.Drawing.Size(16, 23);
            this.T22Button.TabIndex = 48;
            this.T22Button.Click += new System.EventHandler(this.T22Button_Click);
            // 
            // T3Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T3Label, true);
            this.T3Label.Location = new System.Drawing.Point(136, 32);
            this.T3Label.Name = "T3Label";
            this.T3Label.Size = new System.Drawing.Size(19, 16);
            this.T3Label.TabIndex = 3;
            this.T3Label.Text = ".";
            this.T3Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T2Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T2Label, true);
            this.T2Label.Location = new System.Drawing.Point(114, 32);
            this.T2Label.Name = "T2Label";
            this.T2Label.Size = new System.Drawing.Size(19, 16);
            this.T2Label.TabIndex = 2;
            this.T2Label.Text = "2";
            this.T2Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mon0CheckBox
            // 
            this.mon0CheckBox.Checked = true;
            this.mon0CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon0CheckBox.Location = new System.Drawing.Point(89, 96);
            this.mon0CheckBox.Name = "mon0CheckBox";
            this.mon0CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon0CheckBox.TabIndex = 76;
            // 
            // mon1CheckBox
            // 
            this.mon1CheckBox.Checked = true;
            this.mon1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon1CheckBox.Location = new System.Drawing.Point(105, 96);
            this.mon1CheckBox.Name = "mon1CheckBox";
            this.mon1CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon1CheckBox.TabIndex = 77;
            // 
            // mon2CheckBox
            // 
            this.mon2CheckBox.Checked = true;
            this.mon2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon2CheckBox.Location = new System.Drawing.Point(121, 96);
            this.mon2CheckBox.Name = "mon2CheckBox";
            this.mon2CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon2CheckBox.TabIndex = 78;
            // 
            // mon5CheckBox
            // 
            this.mon5CheckBox.Checked = true;
            this.mon5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon5CheckBox.Location = new System.Drawing.Point(169, 96);
            this.mon5CheckBox.Name = "mon5CheckBox";
            this.mon5CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon5CheckBox.TabIndex = 81;
            // 
            // mon4CheckBox
            // 
            this.mon4CheckBox.Checked = true;
            this.mon4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon4CheckBox.Location = new System.Drawing.Point(153, 96);
            this.mon4CheckBox.Name = "mon4CheckBox";
            this.mon4CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon4CheckBox.TabIndex = 80;
            // 
            // mon3CheckBox
            // 
            this.mon3CheckBox.Checked = true;
            this.mon3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon3CheckBox.Location = new System.Drawing.Point(137, 96);
            this.mon3CheckBox.Name = "mon3CheckBox";
            this.mon3CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon3CheckBox.TabIndex = 79;
            // 
            // mon8CheckBox
            // 
            this.mon8CheckBox.Checked = true;
            this.mon8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon8CheckBox.Location = new System.Drawing.Point(217, 96);
            this.mon8CheckBox.Name = "mon8CheckBox";
            this.mon8CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon8CheckBox.TabIndex = 84;
            // 
            // mon7CheckBox
            // 
            this.mon7CheckBox.Checked = true;
            this.mon7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon7CheckBox.Location = new System.Drawing.Point(201, 96);
            this.mon7CheckBox.Name = "mon7CheckBox";
            this.mon7CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon7CheckBox.TabIndex = 83;
            // 
            // mon6CheckBox
            // 
            this.mon6CheckBox.Checked = true;
            this.mon6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon6CheckBox.Location = new System.Drawing.Point(185, 96);
            this.mon6CheckBox.Name = "mon6CheckBox";
            this.mon6CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon6CheckBox.TabIndex = 82;
            // 
            // mon17CheckBox
            // 
            this.mon17CheckBox.Checked = true;
            this.mon17CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon17CheckBox.Location = new System.Drawing.Point(361, 96);
            this.mon17CheckBox.Name = "mon17CheckBox";
            this.mon17CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon17CheckBox.TabIndex = 93;
            // 
            // mon16CheckBox
            // 
            this.mon16CheckBox.Checked = true;
            this.mon16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon16CheckBox.Location = new System.Drawing.Point(345, 96);
            this.mon16CheckBox.Name = "mon16CheckBox";
            this.mon16CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon16CheckBox.TabIndex = 92;
            // 
            // mon15CheckBox
            // 
            this.mon15CheckBox.Checked = true;
            this.mon15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon15CheckBox.Location = new System.Drawing.Point(329, 96);
            this.mon15CheckBox.Name = "mon15CheckBox";
            this.mon15CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon15CheckBox.TabIndex = 91;
            // 
            // mon14CheckBox
            // 
            this.mon14CheckBox.Checked = true;
            this.mon14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon14CheckBox.Location = new System.Drawing.Point(313, 96);
            this.mon14CheckBox.Name = "mon14CheckBox";
            this.mon14CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon14CheckBox.TabIndex = 90;
            // 
            // mon13CheckBox
            // 
            this.mon13CheckBox.Checked = true;
            this.mon13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon13CheckBox.Location = new System.Drawing.Point(297, 96);
            this.mon13CheckBox.Name = "mon13CheckBox";
            this.mon13CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon13CheckBox.TabIndex = 89;
            // 
            // mon12CheckBox
            // 
            this.mon12CheckBox.Checked = true;
            this.mon12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon12CheckBox.Location = new System.Drawing.Point(281, 96);
            this.mon12CheckBox.Name = "mon12CheckBox";
            this.mon12CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon12CheckBox.TabIndex = 88;
            // 
            // mon11CheckBox
            // 
            this.mon11CheckBox.Checked = true;
            this.mon11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon11CheckBox.Location = new System.Drawing.Point(265, 96);
            this.mon11CheckBox.Name = "mon11CheckBox";
            this.mon11CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon11CheckBox.TabIndex = 87;
            // 
            // mon10CheckBox
            // 
            this.mon10CheckBox.Checked = true;
            this.mon10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon10CheckBox.Location = new System.Drawing.Point(249, 96);
            this.mon10CheckBox.Name = "mon10CheckBox";
            this.mon10CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon10CheckBox.TabIndex = 86;
            // 
            // mon9CheckBox
            // 
            this.mon9CheckBox.Checked = true;
            this.mon9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon9CheckBox.Location = new System.Drawing.Point(233, 96);
            this.mon9CheckBox.Name = "mon9CheckBox";
            this.mon9CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon9CheckBox.TabIndex = 85;
            // 
            // mon22CheckBox
            // 
            this.mon22CheckBox.Checked = true;
            this.mon22CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon22CheckBox.Location = new System.Drawing.Point(441, 96);
            this.mon22CheckBox.Name = "mon22CheckBox";
            this.mon22CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon22CheckBox.TabIndex = 98;
            // 
            // mon21CheckBox
            // 
            this.mon21CheckBox.Checked = true;
            this.mon21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon21CheckBox.Location = new System.Drawing.Point(425, 96);
            this.mon21CheckBox.Name = "mon21CheckBox";
            this.mon21CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon21CheckBox.TabIndex = 97;
            // 
            // mon20CheckBox
            // 
            this.mon20CheckBox.Checked = true;
            this.mon20CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon20CheckBox.Location = new System.Drawing.Point(409, 96);
            this.mon20CheckBox.Name = "mon20CheckBox";
            this.mon20CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon20CheckBox.TabIndex = 96;
            // 
            // mon19CheckBox
            // 
            this.mon19CheckBox.Checked = true;
            this.mon19CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon19CheckBox.Location = new System.Drawing.Point(393, 96);
            this.mon19CheckBox.Name = "mon19CheckBox";
            this.mon19CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon19CheckBox.TabIndex = 95;
            // 
            // mon18CheckBox
            // 
            this.mon18CheckBox.Checked = true;
            this.mon18CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon18CheckBox.Location = new System.Drawing.Point(377, 96);
            this.mon18CheckBox.Name = "mon18CheckBox";
            this.mon18CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon18CheckBox.TabIndex = 94;
            // 
            // mon23CheckBox
            // 
            this.mon23CheckBox.Checked = true;
            this.mon23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mon23CheckBox.Location = new System.Drawing.Point(457, 96);
            this.mon23CheckBox.Name = "mon23CheckBox";
            this.mon23CheckBox.Size = new System.Drawing.Size(16, 24);
            this.mon23CheckBox.TabIndex = 99;
            // 
            // tue23CheckBox
            // 
            this.tue23CheckBox.Checked = true;
            this.tue23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue23CheckBox.Location = new System.Drawing.Point(457, 120);
            this.tue23CheckBox.Name = "tue23CheckBox";
            this.tue23CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue23CheckBox.TabIndex = 124;
            // 
            // tue22CheckBox
            // 
            this.tue22CheckBox.Checked = true;
            this.tue22CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue22CheckBox.Location = new System.Drawing.Point(441, 120);
            this.tue22CheckBox.Name = "tue22CheckBox";
            this.tue22CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue22CheckBox.TabIndex = 123;
            // 
            // tue21CheckBox
            // 
            this.tue21CheckBox.Checked = true;
            this.tue21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue21CheckBox.Location = new System.Drawing.Point(425, 120);
            this.tue21CheckBox.Name = "tue21CheckBox";
            this.tue21CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue21CheckBox.TabIndex = 122;
            // 
            // tue20CheckBox
            // 
            this.tue20CheckBox.Checked = true;
            this.tue20CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue20CheckBox.Location = new System.Drawing.Point(409, 120);
            this.tue20CheckBox.Name = "tue20CheckBox";
            this.tue20CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue20CheckBox.TabIndex = 121;
            // 
            // tue19CheckBox
            // 
            this.tue19CheckBox.Checked = true;
            this.tue19CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue19CheckBox.Location = new System.Drawing.Point(393, 120);
            this.tue19CheckBox.Name = "tue19CheckBox";
            this.tue19CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue19CheckBox.TabIndex = 120;
            // 
            // tue18CheckBox
            // 
            this.tue18CheckBox.Checked = true;
            this.tue18CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue18CheckBox.Location = new System.Drawing.Point(377, 120);
            this.tue18CheckBox.Name = "tue18CheckBox";
            this.tue18CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue18CheckBox.TabIndex = 119;
            // 
            // tue17CheckBox
            // 
            this.tue17CheckBox.Checked = true;
            this.tue17CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue17CheckBox.Location = new System.Drawing.Point(361, 120);
            this.tue17CheckBox.Name = "tue17CheckBox";
            this.tue17CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue17CheckBox.TabIndex = 118;
            // 
            // tue16CheckBox
            // 
            this.tue16CheckBox.Checked = true;
            this.tue16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue16CheckBox.Location = new System.Drawing.Point(345, 120);
            this.tue16CheckBox.Name = "tue16CheckBox";
            this.tue16CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue16CheckBox.TabIndex = 117;
            // 
            // tue15CheckBox
            // 
            this.tue15CheckBox.Checked = true;
            this.tue15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue15CheckBox.Location = new System.Drawing.Point(329, 120);
            this.tue15CheckBox.Name = "tue15CheckBox";
            this.tue15CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue15CheckBox.TabIndex = 116;
            // 
            // tue14CheckBox
            // 
            this.tue14CheckBox.Checked = true;
            this.tue14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue14CheckBox.Location = new System.Drawing.Point(313, 120);
            this.tue14CheckBox.Name = "tue14CheckBox";
            this.tue14CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue14CheckBox.TabIndex = 115;
            // 
            // tue13CheckBox
            // 
            this.tue13CheckBox.Checked = true;
            this.tue13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue13CheckBox.Location = new System.Drawing.Point(297, 120);
            this.tue13CheckBox.Name = "tue13CheckBox";
            this.tue13CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue13CheckBox.TabIndex = 114;
            // 
            // tue12CheckBox
            // 
            this.tue12CheckBox.Checked = true;
            this.tue12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue12CheckBox.Location = new System.Drawing.Point(281, 120);
            this.tue12CheckBox.Name = "tue12CheckBox";
            this.tue12CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue12CheckBox.TabIndex = 113;
            // 
            // tue11CheckBox
            // 
            this.tue11CheckBox.Checked = true;
            this.tue11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue11CheckBox.Location = new System.Drawing.Point(265, 120);
            this.tue11CheckBox.Name = "tue11CheckBox";
            this.tue11CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue11CheckBox.TabIndex = 112;
            // 
            // tue10CheckBox
            // 
            this.tue10CheckBox.Checked = true;
            this.tue10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue10CheckBox.Location = new System.Drawing.Point(249, 120);
            this.tue10CheckBox.Name = "tue10CheckBox";
            this.tue10CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue10CheckBox.TabIndex = 111;
            // 
            // tue9CheckBox
            // 
            this.tue9CheckBox.Checked = true;
            this.tue9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue9CheckBox.Location = new System.Drawing.Point(233, 120);
            this.tue9CheckBox.Name = "tue9CheckBox";
            this.tue9CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue9CheckBox.TabIndex = 110;
            // 
            // tue8CheckBox
            // 
            this.tue8CheckBox.Checked = true;
            this.tue8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue8CheckBox.Location = new System.Drawing.Point(217, 120);
            this.tue8CheckBox.Name = "tue8CheckBox";
            this.tue8CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue8CheckBox.TabIndex = 109;
            // 
            // tue7CheckBox
            // 
            this.tue7CheckBox.Checked = true;
            this.tue7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue7CheckBox.Location = new System.Drawing.Point(201, 120);
            this.tue7CheckBox.Name = "tue7CheckBox";
            this.tue7CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue7CheckBox.TabIndex = 108;
            // 
            // tue6CheckBox
            // 
            this.tue6CheckBox.Checked = true;
            this.tue6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue6CheckBox.Location = new System.Drawing.Point(185, 120);
            this.tue6CheckBox.Name = "tue6CheckBox";
            this.tue6CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue6CheckBox.TabIndex = 107;
            // 
            // tue5CheckBox
            // 
            this.tue5CheckBox.Checked = true;
            this.tue5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue5CheckBox.Location = new System.Drawing.Point(169, 120);
            this.tue5CheckBox.Name = "tue5CheckBox";
            this.tue5CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue5CheckBox.TabIndex = 106;
            // 
            // tue4CheckBox
            // 
            this.tue4CheckBox.Checked = true;
            this.tue4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue4CheckBox.Location = new System.Drawing.Point(153, 120);
            this.tue4CheckBox.Name = "tue4CheckBox";
            this.tue4CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue4CheckBox.TabIndex = 105;
            // 
            // tue3CheckBox
            // 
            this.tue3CheckBox.Checked = true;
            this.tue3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue3CheckBox.Location = new System.Drawing.Point(137, 120);
            this.tue3CheckBox.Name = "tue3CheckBox";
            this.tue3CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue3CheckBox.TabIndex = 104;
            // 
            // tue2CheckBox
            // 
            this.tue2CheckBox.Checked = true;
            this.tue2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue2CheckBox.Location = new System.Drawing.Point(121, 120);
            this.tue2CheckBox.Name = "tue2CheckBox";
            this.tue2CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue2CheckBox.TabIndex = 103;
            // 
            // tue1CheckBox
            // 
            this.tue1CheckBox.Checked = true;
            this.tue1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue1CheckBox.Location = new System.Drawing.Point(105, 120);
            this.tue1CheckBox.Name = "tue1CheckBox";
            this.tue1CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue1CheckBox.TabIndex = 102;
            // 
            // tue0CheckBox
            // 
            this.tue0CheckBox.Checked = true;
            this.tue0CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tue0CheckBox.Location = new System.Drawing.Point(89, 120);
            this.tue0CheckBox.Name = "tue0CheckBox";
            this.tue0CheckBox.Size = new System.Drawing.Size(16, 24);
            this.tue0CheckBox.TabIndex = 101;
            // 
            // wed22CheckBox
            // 
            this.wed22CheckBox.Checked = true;
            this.wed22CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed22CheckBox.Location = new System.Drawing.Point(441, 144);
            this.wed22CheckBox.Name = "wed22CheckBox";
            this.wed22CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed22CheckBox.TabIndex = 148;
            // 
            // wed20CheckBox
            // 
            this.wed20CheckBox.Checked = true;
            this.wed20CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed20CheckBox.Location = new System.Drawing.Point(409, 144);
            this.wed20CheckBox.Name = "wed20CheckBox";
            this.wed20CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed20CheckBox.TabIndex = 146;
            // 
            // wed19CheckBox
            // 
            this.wed19CheckBox.Checked = true;
            this.wed19CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed19CheckBox.Location = new System.Drawing.Point(393, 144);
            this.wed19CheckBox.Name = "wed19CheckBox";
            this.wed19CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed19CheckBox.TabIndex = 145;
            // 
            // wed21CheckBox
            // 
            this.wed21CheckBox.Checked = true;
            this.wed21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed21CheckBox.Location = new System.Drawing.Point(425, 144);
            this.wed21CheckBox.Name = "wed21CheckBox";
            this.wed21CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed21CheckBox.TabIndex = 147;
            // 
            // wed18CheckBox
            // 
            this.wed18CheckBox.Checked = true;
            this.wed18CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed18CheckBox.Location = new System.Drawing.Point(377, 144);
            this.wed18CheckBox.Name = "wed18CheckBox";
            this.wed18CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed18CheckBox.TabIndex = 144;
            // 
            // wed17CheckBox
            // 
            this.wed17CheckBox.Checked = true;
            this.wed17CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed17CheckBox.Location = new System.Drawing.Point(361, 144);
            this.wed17CheckBox.Name = "wed17CheckBox";
            this.wed17CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed17CheckBox.TabIndex = 143;
            // 
            // wed16CheckBox
            // 
            this.wed16CheckBox.Checked = true;
            this.wed16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed16CheckBox.Location = new System.Drawing.Point(345, 144);
            this.wed16CheckBox.Name = "wed16CheckBox";
            this.wed16CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed16CheckBox.TabIndex = 142;
            // 
            // wed15CheckBox
            // 
            this.wed15CheckBox.Checked = true;
            this.wed15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed15CheckBox.Location = new System.Drawing.Point(329, 144);
            this.wed15CheckBox.Name = "wed15CheckBox";
            this.wed15CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed15CheckBox.TabIndex = 141;
            // 
            // wed14CheckBox
            // 
            this.wed14CheckBox.Checked = true;
            this.wed14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed14CheckBox.Location = new System.Drawing.Point(313, 144);
            this.wed14CheckBox.Name = "wed14CheckBox";
            this.wed14CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed14CheckBox.TabIndex = 140;
            // 
            // wed13CheckBox
            // 
            this.wed13CheckBox.Checked = true;
            this.wed13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed13CheckBox.Location = new System.Drawing.Point(297, 144);
            this.wed13CheckBox.Name = "wed13CheckBox";
            this.wed13CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed13CheckBox.TabIndex = 139;
            // 
            // wed12CheckBox
            // 
            this.wed12CheckBox.Checked = true;
            this.wed12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed12CheckBox.Location = new System.Drawing.Point(281, 144);
            this.wed12CheckBox.Name = "wed12CheckBox";
            this.wed12CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed12CheckBox.TabIndex = 138;
            // 
            // wed11CheckBox
            // 
            this.wed11CheckBox.Checked = true;
            this.wed11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed11CheckBox.Location = new System.Drawing.Point(265, 144);
            this.wed11CheckBox.Name = "wed11CheckBox";
            this.wed11CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed11CheckBox.TabIndex = 137;
            // 
            // wed10CheckBox
            // 
            this.wed10CheckBox.Checked = true;
            this.wed10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed10CheckBox.Location = new System.Drawing.Point(249, 144);
            this.wed10CheckBox.Name = "wed10CheckBox";
            this.wed10CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed10CheckBox.TabIndex = 136;
            // 
            // wed9CheckBox
            // 
            this.wed9CheckBox.Checked = true;
            this.wed9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed9CheckBox.Location = new System.Drawing.Point(233, 144);
            this.wed9CheckBox.Name = "wed9CheckBox";
            this.wed9CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed9CheckBox.TabIndex = 135;
            // 
            // wed8CheckBox
            // 
            this.wed8CheckBox.Checked = true;
            this.wed8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed8CheckBox.Location = new System.Drawing.Point(217, 144);
            this.wed8CheckBox.Name = "wed8CheckBox";
            this.wed8CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed8CheckBox.TabIndex = 134;
            // 
            // wed7CheckBox
            // 
            this.wed7CheckBox.Checked = true;
            this.wed7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed7CheckBox.Location = new System.Drawing.Point(201, 144);
            this.wed7CheckBox.Name = "wed7CheckBox";
            this.wed7CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed7CheckBox.TabIndex = 133;
            // 
            // wed6CheckBox
            // 
            this.wed6CheckBox.Checked = true;
            this.wed6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed6CheckBox.Location = new System.Drawing.Point(185, 144);
            this.wed6CheckBox.Name = "wed6CheckBox";
            this.wed6CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed6CheckBox.TabIndex = 132;
            // 
            // wed5CheckBox
            // 
            this.wed5CheckBox.Checked = true;
            this.wed5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed5CheckBox.Location = new System.Drawing.Point(169, 144);
            this.wed5CheckBox.Name = "wed5CheckBox";
            this.wed5CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed5CheckBox.TabIndex = 131;
            // 
            // wed4CheckBox
            // 
            this.wed4CheckBox.Checked = true;
            this.wed4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed4CheckBox.Location = new System.Drawing.Point(153, 144);
            this.wed4CheckBox.Name = "wed4CheckBox";
            this.wed4CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed4CheckBox.TabIndex = 130;
            // 
            // wed3CheckBox
            // 
            this.wed3CheckBox.Checked = true;
            this.wed3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed3CheckBox.Location = new System.Drawing.Point(137, 144);
            this.wed3CheckBox.Name = "wed3CheckBox";
            this.wed3CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed3CheckBox.TabIndex = 129;
            // 
            // wed2CheckBox
            // 
            this.wed2CheckBox.Checked = true;
            this.wed2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed2CheckBox.Location = new System.Drawing.Point(121, 144);
            this.wed2CheckBox.Name = "wed2CheckBox";
            this.wed2CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed2CheckBox.TabIndex = 128;
            // 
            // wed1CheckBox
            // 
            this.wed1CheckBox.Checked = true;
            this.wed1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed1CheckBox.Location = new System.Drawing.Point(105, 144);
            this.wed1CheckBox.Name = "wed1CheckBox";
            this.wed1CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed1CheckBox.TabIndex = 127;
            // 
            // wed0CheckBox
            // 
            this.wed0CheckBox.Checked = true;
            this.wed0CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed0CheckBox.Location = new System.Drawing.Point(89, 144);
            this.wed0CheckBox.Name = "wed0CheckBox";
            this.wed0CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed0CheckBox.TabIndex = 126;
            // 
            // thu23CheckBox
            // 
            this.thu23CheckBox.Checked = true;
            this.thu23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu23CheckBox.Location = new System.Drawing.Point(457, 168);
            this.thu23CheckBox.Name = "thu23CheckBox";
            this.thu23CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu23CheckBox.TabIndex = 174;
            // 
            // thu22CheckBox
            // 
            this.thu22CheckBox.Checked = true;
            this.thu22CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu22CheckBox.Location = new System.Drawing.Point(441, 168);
            this.thu22CheckBox.Name = "thu22CheckBox";
            this.thu22CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu22CheckBox.TabIndex = 173;
            // 
            // thu21CheckBox
            // 
            this.thu21CheckBox.Checked = true;
            this.thu21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu21CheckBox.Location = new System.Drawing.Point(425, 168);
            this.thu21CheckBox.Name = "thu21CheckBox";
            this.thu21CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu21CheckBox.TabIndex = 172;
            // 
            // thu20CheckBox
            // 
            this.thu20CheckBox.Checked = true;
            this.thu20CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu20CheckBox.Location = new System.Drawing.Point(409, 168);
            this.thu20CheckBox.Name = "thu20CheckBox";
            this.thu20CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu20CheckBox.TabIndex = 171;
            // 
            // thu19CheckBox
            // 
            this.thu19CheckBox.Checked = true;
            this.thu19CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu19CheckBox.Location = new System.Drawing.Point(393, 168);
            this.thu19CheckBox.Name = "thu19CheckBox";
            this.thu19CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu19CheckBox.TabIndex = 170;
            // 
            // thu18CheckBox
            // 
            this.thu18CheckBox.Checked = true;
            this.thu18CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu18CheckBox.Location = new System.Drawing.Point(377, 168);
            this.thu18CheckBox.Name = "thu18CheckBox";
            this.thu18CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu18CheckBox.TabIndex = 169;
            // 
            // thu17CheckBox
            // 
            this.thu17CheckBox.Checked = true;
            this.thu17CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu17CheckBox.Location = new System.Drawing.Point(361, 168);
            this.thu17CheckBox.Name = "thu17CheckBox";
            this.thu17CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu17CheckBox.TabIndex = 168;
            // 
            // thu16CheckBox
            // 
            this.thu16CheckBox.Checked = true;
            this.thu16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu16CheckBox.Location = new System.Drawing.Point(345, 168);
            this.thu16CheckBox.Name = "thu16CheckBox";
            this.thu16CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu16CheckBox.TabIndex = 167;
            // 
            // thu15CheckBox
            // 
            this.thu15CheckBox.Checked = true;
            this.thu15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu15CheckBox.Location = new System.Drawing.Point(329, 168);
            this.thu15CheckBox.Name = "thu15CheckBox";
            this.thu15CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu15CheckBox.TabIndex = 166;
            // 
            // thu14CheckBox
            // 
            this.thu14CheckBox.Checked = true;
            this.thu14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu14CheckBox.Location = new System.Drawing.Point(313, 168);
            this.thu14CheckBox.Name = "thu14CheckBox";
            this.thu14CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu14CheckBox.TabIndex = 165;
            // 
            // thu13CheckBox
            // 
            this.thu13CheckBox.Checked = true;
            this.thu13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu13CheckBox.Location = new System.Drawing.Point(297, 168);
            this.thu13CheckBox.Name = "thu13CheckBox";
            this.thu13CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu13CheckBox.TabIndex = 164;
            // 
            // thu12CheckBox
            // 
            this.thu12CheckBox.Checked = true;
            this.thu12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu12CheckBox.Location = new System.Drawing.Point(281, 168);
            this.thu12CheckBox.Name = "thu12CheckBox";
            this.thu12CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu12CheckBox.TabIndex = 163;
            // 
            // thu11CheckBox
            // 
            this.thu11CheckBox.Checked = true;
            this.thu11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu11CheckBox.Location = new System.Drawing.Point(265, 168);
            this.thu11CheckBox.Name = "thu11CheckBox";
            this.thu11CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu11CheckBox.TabIndex = 162;
            // 
            // thu10CheckBox
            // 
            this.thu10CheckBox.Checked = true;
            this.thu10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu10CheckBox.Location = new System.Drawing.Point(249, 168);
            this.thu10CheckBox.Name = "thu10CheckBox";
            this.thu10CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu10CheckBox.TabIndex = 161;
            // 
            // thu9CheckBox
            // 
            this.thu9CheckBox.Checked = true;
            this.thu9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu9CheckBox.Location = new System.Drawing.Point(233, 168);
            this.thu9CheckBox.Name = "thu9CheckBox";
            this.thu9CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu9CheckBox.TabIndex = 160;
            // 
            // thu8CheckBox
            // 
            this.thu8CheckBox.Checked = true;
            this.thu8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu8CheckBox.Location = new System.Drawing.Point(217, 168);
            this.thu8CheckBox.Name = "thu8CheckBox";
            this.thu8CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu8CheckBox.TabIndex = 159;
            // 
            // thu7CheckBox
            // 
            this.thu7CheckBox.Checked = true;
            this.thu7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu7CheckBox.Location = new System.Drawing.Point(201, 168);
            this.thu7CheckBox.Name = "thu7CheckBox";
            this.thu7CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu7CheckBox.TabIndex = 158;
            // 
            // thu6CheckBox
            // 
            this.thu6CheckBox.Checked = true;
            this.thu6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu6CheckBox.Location = new System.Drawing.Point(185, 168);
            this.thu6CheckBox.Name = "thu6CheckBox";
            this.thu6CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu6CheckBox.TabIndex = 157;
            // 
            // thu5CheckBox
            // 
            this.thu5CheckBox.Checked = true;
            this.thu5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu5CheckBox.Location = new System.Drawing.Point(169, 168);
            this.thu5CheckBox.Name = "thu5CheckBox";
            this.thu5CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu5CheckBox.TabIndex = 156;
            // 
            // thu4CheckBox
            // 
            this.thu4CheckBox.Checked = true;
            this.thu4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu4CheckBox.Location = new System.Drawing.Point(153, 168);
            this.thu4CheckBox.Name = "thu4CheckBox";
            this.thu4CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu4CheckBox.TabIndex = 155;
            // 
            // thu3CheckBox
            // 
            this.thu3CheckBox.Checked = true;
            this.thu3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu3CheckBox.Location = new System.Drawing.Point(137, 168);
            this.thu3CheckBox.Name = "thu3CheckBox";
            this.thu3CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu3CheckBox.TabIndex = 154;
            // 
            // thu2CheckBox
            // 
            this.thu2CheckBox.Checked = true;
            this.thu2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu2CheckBox.Location = new System.Drawing.Point(121, 168);
            this.thu2CheckBox.Name = "thu2CheckBox";
            this.thu2CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu2CheckBox.TabIndex = 153;
            // 
            // thu1CheckBox
            // 
            this.thu1CheckBox.Checked = true;
            this.thu1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu1CheckBox.Location = new System.Drawing.Point(105, 168);
            this.thu1CheckBox.Name = "thu1CheckBox";
            this.thu1CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu1CheckBox.TabIndex = 152;
            // 
            // thu0CheckBox
            // 
            this.thu0CheckBox.Checked = true;
            this.thu0CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thu0CheckBox.Location = new System.Drawing.Point(89, 168);
            this.thu0CheckBox.Name = "thu0CheckBox";
            this.thu0CheckBox.Size = new System.Drawing.Size(16, 24);
            this.thu0CheckBox.TabIndex = 151;
            // 
            // fri23CheckBox
            // 
            this.fri23CheckBox.Checked = true;
            this.fri23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri23CheckBox.Location = new System.Drawing.Point(457, 192);
            this.fri23CheckBox.Name = "fri23CheckBox";
            this.fri23CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri23CheckBox.TabIndex = 199;
            // 
            // fri22CheckBox
            // 
            this.fri22CheckBox.Checked = true;
            this.fri22CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri22CheckBox.Location = new System.Drawing.Point(441, 192);
            this.fri22CheckBox.Name = "fri22CheckBox";
            this.fri22CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri22CheckBox.TabIndex = 198;
            // 
            // fri21CheckBox
            // 
            this.fri21CheckBox.Checked = true;
            this.fri21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri21CheckBox.Location = new System.Drawing.Point(425, 192);
            this.fri21CheckBox.Name = "fri21CheckBox";
            this.fri21CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri21CheckBox.TabIndex = 197;
            // 
            // fri20CheckBox
            // 
            this.fri20CheckBox.Checked = true;
            this.fri20CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri20CheckBox.Location = new System.Drawing.Point(409, 192);
            this.fri20CheckBox.Name = "fri20CheckBox";
            this.fri20CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri20CheckBox.TabIndex = 196;
            // 
            // fri19CheckBox
            // 
            this.fri19CheckBox.Checked = true;
            this.fri19CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri19CheckBox.Location = new System.Drawing.Point(393, 192);
            this.fri19CheckBox.Name = "fri19CheckBox";
            this.fri19CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri19CheckBox.TabIndex = 195;
            // 
            // fri18CheckBox
            // 
            this.fri18CheckBox.Checked = true;
            this.fri18CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri18CheckBox.Location = new System.Drawing.Point(377, 192);
            this.fri18CheckBox.Name = "fri18CheckBox";
            this.fri18CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri18CheckBox.TabIndex = 194;
            // 
            // fri17CheckBox
            // 
            this.fri17CheckBox.Checked = true;
            this.fri17CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri17CheckBox.Location = new System.Drawing.Point(361, 192);
            this.fri17CheckBox.Name = "fri17CheckBox";
            this.fri17CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri17CheckBox.TabIndex = 193;
            // 
            // fri16CheckBox
            // 
            this.fri16CheckBox.Checked = true;
            this.fri16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri16CheckBox.Location = new System.Drawing.Point(345, 192);
            this.fri16CheckBox.Name = "fri16CheckBox";
            this.fri16CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri16CheckBox.TabIndex = 192;
            // 
            // fri15CheckBox
            // 
            this.fri15CheckBox.Checked = true;
            this.fri15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri15CheckBox.Location = new System.Drawing.Point(329, 192);
            this.fri15CheckBox.Name = "fri15CheckBox";
            this.fri15CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri15CheckBox.TabIndex = 191;
            // 
            // fri14CheckBox
            // 
            this.fri14CheckBox.Checked = true;
            this.fri14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri14CheckBox.Location = new System.Drawing.Point(313, 192);
            this.fri14CheckBox.Name = "fri14CheckBox";
            this.fri14CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri14CheckBox.TabIndex = 190;
            // 
            // fri13CheckBox
            // 
            this.fri13CheckBox.Checked = true;
            this.fri13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri13CheckBox.Location = new System.Drawing.Point(297, 192);
            this.fri13CheckBox.Name = "fri13CheckBox";
            this.fri13CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri13CheckBox.TabIndex = 189;
            // 
            // fri12CheckBox
            // 
            this.fri12CheckBox.Checked = true;
            this.fri12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri12CheckBox.Location = new System.Drawing.Point(281, 192);
            this.fri12CheckBox.Name = "fri12CheckBox";
            this.fri12CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri12CheckBox.TabIndex = 188;
            // 
            // fri11CheckBox
            // 
            this.fri11CheckBox.Checked = true;
            this.fri11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri11CheckBox.Location = new System.Drawing.Point(265, 192);
            this.fri11CheckBox.Name = "fri11CheckBox";
            this.fri11CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri11CheckBox.TabIndex = 187;
            // 
            // fri10CheckBox
            // 
            this.fri10CheckBox.Checked = true;
            this.fri10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri10CheckBox.Location = new System.Drawing.Point(249, 192);
            this.fri10CheckBox.Name = "fri10CheckBox";
            this.fri10CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri10CheckBox.TabIndex = 186;
            // 
            // fri9CheckBox
            // 
            this.fri9CheckBox.Checked = true;
            this.fri9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri9CheckBox.Location = new System.Drawing.Point(233, 192);
            this.fri9CheckBox.Name = "fri9CheckBox";
            this.fri9CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri9CheckBox.TabIndex = 185;
            // 
            // fri8CheckBox
            // 
            this.fri8CheckBox.Checked = true;
            this.fri8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri8CheckBox.Location = new System.Drawing.Point(217, 192);
            this.fri8CheckBox.Name = "fri8CheckBox";
            this.fri8CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri8CheckBox.TabIndex = 184;
            // 
            // fri7CheckBox
            // 
            this.fri7CheckBox.Checked = true;
            this.fri7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri7CheckBox.Location = new System.Drawing.Point(201, 192);
            this.fri7CheckBox.Name = "fri7CheckBox";
            this.fri7CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri7CheckBox.TabIndex = 183;
            // 
            // fri6CheckBox
            // 
            this.fri6CheckBox.Checked = true;
            this.fri6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri6CheckBox.Location = new System.Drawing.Point(185, 192);
            this.fri6CheckBox.Name = "fri6CheckBox";
            this.fri6CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri6CheckBox.TabIndex = 182;
            // 
            // fri5CheckBox
            // 
            this.fri5CheckBox.Checked = true;
            this.fri5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri5CheckBox.Location = new System.Drawing.Point(169, 192);
            this.fri5CheckBox.Name = "fri5CheckBox";
            this.fri5CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri5CheckBox.TabIndex = 181;
            // 
            // fri4CheckBox
            // 
            this.fri4CheckBox.Checked = true;
            this.fri4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri4CheckBox.Location = new System.Drawing.Point(153, 192);
            this.fri4CheckBox.Name = "fri4CheckBox";
            this.fri4CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri4CheckBox.TabIndex = 180;
            // 
            // fri3CheckBox
            // 
            this.fri3CheckBox.Checked = true;
            this.fri3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri3CheckBox.Location = new System.Drawing.Point(137, 192);
            this.fri3CheckBox.Name = "fri3CheckBox";
            this.fri3CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri3CheckBox.TabIndex = 179;
            // 
            // fri2CheckBox
            // 
            this.fri2CheckBox.Checked = true;
            this.fri2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri2CheckBox.Location = new System.Drawing.Point(121, 192);
            this.fri2CheckBox.Name = "fri2CheckBox";
            this.fri2CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri2CheckBox.TabIndex = 178;
            // 
            // fri1CheckBox
            // 
            this.fri1CheckBox.Checked = true;
            this.fri1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri1CheckBox.Location = new System.Drawing.Point(105, 192);
            this.fri1CheckBox.Name = "fri1CheckBox";
            this.fri1CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri1CheckBox.TabIndex = 177;
            // 
            // fri0CheckBox
            // 
            this.fri0CheckBox.Checked = true;
            this.fri0CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fri0CheckBox.Location = new System.Drawing.Point(89, 192);
            this.fri0CheckBox.Name = "fri0CheckBox";
            this.fri0CheckBox.Size = new System.Drawing.Size(16, 24);
            this.fri0CheckBox.TabIndex = 176;
            // 
            // sat23CheckBox
            // 
            this.sat23CheckBox.Checked = true;
            this.sat23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat23CheckBox.Location = new System.Drawing.Point(457, 216);
            this.sat23CheckBox.Name = "sat23CheckBox";
            this.sat23CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat23CheckBox.TabIndex = 225;
            // 
            // sat22CheckBox
            // 
            this.sat22CheckBox.Checked = true;
            this.sat22CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat22CheckBox.Location = new System.Drawing.Point(441, 216);
            this.sat22CheckBox.Name = "sat22CheckBox";
            this.sat22CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat22CheckBox.TabIndex = 224;
            // 
            // sat21CheckBox
            // 
            this.sat21CheckBox.Checked = true;
            this.sat21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat21CheckBox.Location = new System.Drawing.Point(425, 216);
            this.sat21CheckBox.Name = "sat21CheckBox";
            this.sat21CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat21CheckBox.TabIndex = 223;
            // 
            // sat20CheckBox
            // 
            this.sat20CheckBox.Checked = true;
            this.sat20CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat20CheckBox.Location = new System.Drawing.Point(409, 216);
            this.sat20CheckBox.Name = "sat20CheckBox";
            this.sat20CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat20CheckBox.TabIndex = 222;
            // 
            // sat19CheckBox
            // 
            this.sat19CheckBox.Checked = true;
            this.sat19CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat19CheckBox.Location = new System.Drawing.Point(393, 216);
            this.sat19CheckBox.Name = "sat19CheckBox";
            this.sat19CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat19CheckBox.TabIndex = 221;
            // 
            // sat18CheckBox
            // 
            this.sat18CheckBox.Checked = true;
            this.sat18CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat18CheckBox.Location = new System.Drawing.Point(377, 216);
            this.sat18CheckBox.Name = "sat18CheckBox";
            this.sat18CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat18CheckBox.TabIndex = 220;
            // 
            // sat17CheckBox
            // 
            this.sat17CheckBox.Checked = true;
            this.sat17CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat17CheckBox.Location = new System.Drawing.Point(361, 216);
            this.sat17CheckBox.Name = "sat17CheckBox";
            this.sat17CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat17CheckBox.TabIndex = 219;
            // 
            // sat16CheckBox
            // 
            this.sat16CheckBox.Checked = true;
            this.sat16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat16CheckBox.Location = new System.Drawing.Point(345, 216);
            this.sat16CheckBox.Name = "sat16CheckBox";
            this.sat16CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat16CheckBox.TabIndex = 218;
            // 
            // sat15CheckBox
            // 
            this.sat15CheckBox.Checked = true;
            this.sat15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat15CheckBox.Location = new System.Drawing.Point(329, 216);
            this.sat15CheckBox.Name = "sat15CheckBox";
            this.sat15CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat15CheckBox.TabIndex = 217;
            // 
            // sat14CheckBox
            // 
            this.sat14CheckBox.Checked = true;
            this.sat14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat14CheckBox.Location = new System.Drawing.Point(313, 216);
            this.sat14CheckBox.Name = "sat14CheckBox";
            this.sat14CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat14CheckBox.TabIndex = 215;
            // 
            // sat13CheckBox
            // 
            this.sat13CheckBox.Checked = true;
            this.sat13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat13CheckBox.Location = new System.Drawing.Point(297, 216);
            this.sat13CheckBox.Name = "sat13CheckBox";
            this.sat13CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat13CheckBox.TabIndex = 214;
            // 
            // sat12CheckBox
            // 
            this.sat12CheckBox.Checked = true;
            this.sat12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat12CheckBox.Location = new System.Drawing.Point(281, 216);
            this.sat12CheckBox.Name = "sat12CheckBox";
            this.sat12CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat12CheckBox.TabIndex = 213;
            // 
            // sat11CheckBox
            // 
            this.sat11CheckBox.Checked = true;
            this.sat11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat11CheckBox.Location = new System.Drawing.Point(265, 216);
            this.sat11CheckBox.Name = "sat11CheckBox";
            this.sat11CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat11CheckBox.TabIndex = 212;
            // 
            // sat10CheckBox
            // 
            this.sat10CheckBox.Checked = true;
            this.sat10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat10CheckBox.Location = new System.Drawing.Point(249, 216);
            this.sat10CheckBox.Name = "sat10CheckBox";
            this.sat10CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat10CheckBox.TabIndex = 211;
            // 
            // sat9CheckBox
            // 
            this.sat9CheckBox.Checked = true;
            this.sat9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat9CheckBox.Location = new System.Drawing.Point(233, 216);
            this.sat9CheckBox.Name = "sat9CheckBox";
            this.sat9CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat9CheckBox.TabIndex = 210;
            // 
            // sat8CheckBox
            // 
            this.sat8CheckBox.Checked = true;
            this.sat8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat8CheckBox.Location = new System.Drawing.Point(217, 216);
            this.sat8CheckBox.Name = "sat8CheckBox";
            this.sat8CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat8CheckBox.TabIndex = 209;
            // 
            // sat7CheckBox
            // 
            this.sat7CheckBox.Checked = true;
            this.sat7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat7CheckBox.Location = new System.Drawing.Point(201, 216);
            this.sat7CheckBox.Name = "sat7CheckBox";
            this.sat7CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat7CheckBox.TabIndex = 208;
            // 
            // sat6CheckBox
            // 
            this.sat6CheckBox.Checked = true;
            this.sat6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat6CheckBox.Location = new System.Drawing.Point(185, 216);
            this.sat6CheckBox.Name = "sat6CheckBox";
            this.sat6CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat6CheckBox.TabIndex = 207;
            // 
            // sat5CheckBox
            // 
            this.sat5CheckBox.Checked = true;
            this.sat5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat5CheckBox.Location = new System.Drawing.Point(169, 216);
            this.sat5CheckBox.Name = "sat5CheckBox";
            this.sat5CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat5CheckBox.TabIndex = 206;
            // 
            // sat4CheckBox
            // 
            this.sat4CheckBox.Checked = true;
            this.sat4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat4CheckBox.Location = new System.Drawing.Point(153, 216);
            this.sat4CheckBox.Name = "sat4CheckBox";
            this.sat4CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat4CheckBox.TabIndex = 205;
            // 
            // sat3CheckBox
            // 
            this.sat3CheckBox.Checked = true;
            this.sat3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat3CheckBox.Location = new System.Drawing.Point(137, 216);
            this.sat3CheckBox.Name = "sat3CheckBox";
            this.sat3CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat3CheckBox.TabIndex = 204;
            // 
            // sat2CheckBox
            // 
            this.sat2CheckBox.Checked = true;
            this.sat2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat2CheckBox.Location = new System.Drawing.Point(121, 216);
            this.sat2CheckBox.Name = "sat2CheckBox";
            this.sat2CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat2CheckBox.TabIndex = 203;
            // 
            // sat1CheckBox
            // 
            this.sat1CheckBox.Checked = true;
            this.sat1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat1CheckBox.Location = new System.Drawing.Point(105, 216);
            this.sat1CheckBox.Name = "sat1CheckBox";
            this.sat1CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat1CheckBox.TabIndex = 202;
            // 
            // sat0CheckBox
            // 
            this.sat0CheckBox.Checked = true;
            this.sat0CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sat0CheckBox.Location = new System.Drawing.Point(89, 216);
            this.sat0CheckBox.Name = "sat0CheckBox";
            this.sat0CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sat0CheckBox.TabIndex = 201;
            // 
            // sun23CheckBox
            // 
            this.sun23CheckBox.Checked = true;
            this.sun23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun23CheckBox.Location = new System.Drawing.Point(457, 72);
            this.sun23CheckBox.Name = "sun23CheckBox";
            this.sun23CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun23CheckBox.TabIndex = 74;
            // 
            // sun22CheckBox
            // 
            this.sun22CheckBox.Checked = true;
            this.sun22CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun22CheckBox.Location = new System.Drawing.Point(441, 72);
            this.sun22CheckBox.Name = "sun22CheckBox";
            this.sun22CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun22CheckBox.TabIndex = 73;
            // 
            // sun21CheckBox
            // 
            this.sun21CheckBox.Checked = true;
            this.sun21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun21CheckBox.Location = new System.Drawing.Point(425, 72);
            this.sun21CheckBox.Name = "sun21CheckBox";
            this.sun21CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun21CheckBox.TabIndex = 72;
            // 
            // sun20CheckBox
            // 
            this.sun20CheckBox.Checked = true;
            this.sun20CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun20CheckBox.Location = new System.Drawing.Point(409, 72);
            this.sun20CheckBox.Name = "sun20CheckBox";
            this.sun20CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun20CheckBox.TabIndex = 71;
            // 
            // sun19CheckBox
            // 
            this.sun19CheckBox.Checked = true;
            this.sun19CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun19CheckBox.Location = new System.Drawing.Point(393, 72);
            this.sun19CheckBox.Name = "sun19CheckBox";
            this.sun19CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun19CheckBox.TabIndex = 70;
            // 
            // sun18CheckBox
            // 
            this.sun18CheckBox.Checked = true;
            this.sun18CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun18CheckBox.Location = new System.Drawing.Point(377, 72);
            this.sun18CheckBox.Name = "sun18CheckBox";
            this.sun18CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun18CheckBox.TabIndex = 69;
            // 
            // sun17CheckBox
            // 
            this.sun17CheckBox.Checked = true;
            this.sun17CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun17CheckBox.Location = new System.Drawing.Point(361, 72);
            this.sun17CheckBox.Name = "sun17CheckBox";
            this.sun17CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun17CheckBox.TabIndex = 68;
            // 
            // sun16CheckBox
            // 
            this.sun16CheckBox.Checked = true;
            this.sun16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun16CheckBox.Location = new System.Drawing.Point(345, 72);
            this.sun16CheckBox.Name = "sun16CheckBox";
            this.sun16CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun16CheckBox.TabIndex = 67;
            // 
            // sun15CheckBox
            // 
            this.sun15CheckBox.Checked = true;
            this.sun15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun15CheckBox.Location = new System.Drawing.Point(329, 72);
            this.sun15CheckBox.Name = "sun15CheckBox";
            this.sun15CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun15CheckBox.TabIndex = 66;
            // 
            // sun14CheckBox
            // 
            this.sun14CheckBox.Checked = true;
            this.sun14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun14CheckBox.Location = new System.Drawing.Point(313, 72);
            this.sun14CheckBox.Name = "sun14CheckBox";
            this.sun14CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun14CheckBox.TabIndex = 65;
            // 
            // sun13CheckBox
            // 
            this.sun13CheckBox.Checked = true;
            this.sun13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun13CheckBox.Location = new System.Drawing.Point(297, 72);
            this.sun13CheckBox.Name = "sun13CheckBox";
            this.sun13CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun13CheckBox.TabIndex = 64;
            // 
            // sun12CheckBox
            // 
            this.sun12CheckBox.Checked = true;
            this.sun12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun12CheckBox.Location = new System.Drawing.Point(281, 72);
            this.sun12CheckBox.Name = "sun12CheckBox";
            this.sun12CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun12CheckBox.TabIndex = 63;
            // 
            // sun11CheckBox
            // 
            this.sun11CheckBox.Checked = true;
            this.sun11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun11CheckBox.Location = new System.Drawing.Point(265, 72);
            this.sun11CheckBox.Name = "sun11CheckBox";
            this.sun11CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun11CheckBox.TabIndex = 62;
            // 
            // sun10CheckBox
            // 
            this.sun10CheckBox.Checked = true;
            this.sun10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun10CheckBox.Location = new System.Drawing.Point(249, 72);
            this.sun10CheckBox.Name = "sun10CheckBox";
            this.sun10CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun10CheckBox.TabIndex = 61;
            // 
            // sun9CheckBox
            // 
            this.sun9CheckBox.Checked = true;
            this.sun9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun9CheckBox.Location = new System.Drawing.Point(233, 72);
            this.sun9CheckBox.Name = "sun9CheckBox";
            this.sun9CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun9CheckBox.TabIndex = 60;
            // 
            // sun8CheckBox
            // 
            this.sun8CheckBox.Checked = true;
            this.sun8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun8CheckBox.Location = new System.Drawing.Point(217, 72);
            this.sun8CheckBox.Name = "sun8CheckBox";
            this.sun8CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun8CheckBox.TabIndex = 59;
            // 
            // sun7CheckBox
            // 
            this.sun7CheckBox.Checked = true;
            this.sun7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun7CheckBox.Location = new System.Drawing.Point(201, 72);
            this.sun7CheckBox.Name = "sun7CheckBox";
            this.sun7CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun7CheckBox.TabIndex = 58;
            // 
            // sun6CheckBox
            // 
            this.sun6CheckBox.Checked = true;
            this.sun6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun6CheckBox.Location = new System.Drawing.Point(185, 72);
            this.sun6CheckBox.Name = "sun6CheckBox";
            this.sun6CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun6CheckBox.TabIndex = 57;
            // 
            // sun5CheckBox
            // 
            this.sun5CheckBox.Checked = true;
            this.sun5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun5CheckBox.Location = new System.Drawing.Point(169, 72);
            this.sun5CheckBox.Name = "sun5CheckBox";
            this.sun5CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun5CheckBox.TabIndex = 56;
            // 
            // sun2CheckBox
            // 
            this.sun2CheckBox.Checked = true;
            this.sun2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun2CheckBox.Location = new System.Drawing.Point(121, 72);
            this.sun2CheckBox.Name = "sun2CheckBox";
            this.sun2CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun2CheckBox.TabIndex = 53;
            // 
            // sun1CheckBox
            // 
            this.sun1CheckBox.Checked = true;
            this.sun1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun1CheckBox.Location = new System.Drawing.Point(105, 72);
            this.sun1CheckBox.Name = "sun1CheckBox";
            this.sun1CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun1CheckBox.TabIndex = 52;
            // 
            // sun0CheckBox
            // 
            this.sun0CheckBox.Checked = true;
            this.sun0CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun0CheckBox.Location = new System.Drawing.Point(89, 72);
            this.sun0CheckBox.Name = "sun0CheckBox";
            this.sun0CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun0CheckBox.TabIndex = 51;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(416, 248);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 227;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(336, 248);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 226;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // midnight1PictureBox
            // 
            this.midnight1PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("midnight1PictureBox.Image")));
            this.midnight1PictureBox.Location = new System.Drawing.Point(88, 8);
            this.midnight1PictureBox.Name = "midnight1PictureBox";
            this.midnight1PictureBox.Size = new System.Drawing.Size(16, 16);
            this.midnight1PictureBox.TabIndex = 232;
            this.midnight1PictureBox.TabStop = false;
            // 
            // midnight2PictureBox
            // 
            this.midnight2PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("midnight2PictureBox.Image")));
            this.midnight2PictureBox.Location = new System.Drawing.Point(470, 8);
            this.midnight2PictureBox.Name = "midnight2PictureBox";
            this.midnight2PictureBox.Size = new System.Drawing.Size(16, 16);
            this.midnight2PictureBox.TabIndex = 233;
            this.midnight2PictureBox.TabStop = false;
            // 
            // middayPictureBox
            // 
            this.middayPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("middayPictureBox.Image")));
            this.middayPictureBox.Location = new System.Drawing.Point(274, 8);
            this.middayPictureBox.Name = "middayPictureBox";
            this.middayPictureBox.Size = new System.Drawing.Size(16, 16);
            this.middayPictureBox.TabIndex = 234;
            this.middayPictureBox.TabStop = false;
            // 
            // T7Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T7Label, true);
            this.T7Label.Location = new System.Drawing.Point(200, 32);
            this.T7Label.Name = "T7Label";
            this.T7Label.Size = new System.Drawing.Size(19, 16);
            this.T7Label.TabIndex = 7;
            this.T7Label.Text = ".";
            this.T7Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T6Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T6Label, true);
            this.T6Label.Location = new System.Drawing.Point(178, 32);
            this.T6Label.Name = "T6Label";
            this.T6Label.Size = new System.Drawing.Size(19, 16);
            this.T6Label.TabIndex = 6;
            this.T6Label.Text = "6";
            this.T6Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T5Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T5Label, true);
            this.T5Label.Location = new System.Drawing.Point(168, 32);
            this.T5Label.Name = "T5Label";
            this.T5Label.Size = new System.Drawing.Size(19, 16);
            this.T5Label.TabIndex = 5;
            this.T5Label.Text = ".";
            this.T5Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T4Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T4Label, true);
            this.T4Label.Location = new System.Drawing.Point(146, 32);
            this.T4Label.Name = "T4Label";
            this.T4Label.Size = new System.Drawing.Size(19, 16);
            this.T4Label.TabIndex = 4;
            this.T4Label.Text = "4";
            this.T4Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T8Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T8Label, true);
            this.T8Label.Location = new System.Drawing.Point(210, 32);
            this.T8Label.Name = "T8Label";
            this.T8Label.Size = new System.Drawing.Size(19, 16);
            this.T8Label.TabIndex = 8;
            this.T8Label.Text = "8";
            this.T8Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T10Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T10Label, true);
            this.T10Label.Location = new System.Drawing.Point(242, 32);
            this.T10Label.Name = "T10Label";
            this.T10Label.Size = new System.Drawing.Size(19, 16);
            this.T10Label.TabIndex = 10;
            this.T10Label.Text = "10";
            this.T10Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T9Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T9Label, true);
            this.T9Label.Location = new System.Drawing.Point(232, 32);
            this.T9Label.Name = "T9Label";
            this.T9Label.Size = new System.Drawing.Size(19, 16);
            this.T9Label.TabIndex = 9;
            this.T9Label.Text = ".";
            this.T9Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T21Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T21Label, true);
            this.T21Label.Location = new System.Drawing.Point(424, 32);
            this.T21Label.Name = "T21Label";
            this.T21Label.Size = new System.Drawing.Size(19, 16);
            this.T21Label.TabIndex = 21;
            this.T21Label.Text = ".";
            this.T21Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T22Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T22Label, true);
            this.T22Label.Location = new System.Drawing.Point(434, 32);
            this.T22Label.Name = "T22Label";
            this.T22Label.Size = new System.Drawing.Size(19, 16);
            this.T22Label.TabIndex = 22;
            this.T22Label.Text = "10";
            this.T22Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T20Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T20Label, true);
            this.T20Label.Location = new System.Drawing.Point(402, 32);
            this.T20Label.Name = "T20Label";
            this.T20Label.Size = new System.Drawing.Size(19, 16);
            this.T20Label.TabIndex = 20;
            this.T20Label.Text = "8";
            this.T20Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T19Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T19Label, true);
            this.T19Label.Location = new System.Drawing.Point(392, 32);
            this.T19Label.Name = "T19Label";
            this.T19Label.Size = new System.Drawing.Size(19, 16);
            this.T19Label.TabIndex = 19;
            this.T19Label.Text = ".";
            this.T19Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T18Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T18Label, true);
            this.T18Label.Location = new System.Drawing.Point(370, 32);
            this.T18Label.Name = "T18Label";
            this.T18Label.Size = new System.Drawing.Size(19, 16);
            this.T18Label.TabIndex = 18;
            this.T18Label.Text = "6";
            this.T18Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T17Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T17Label, true);
            this.T17Label.Location = new System.Drawing.Point(360, 32);
            this.T17Label.Name = "T17Label";
            this.T17Label.Size = new System.Drawing.Size(19, 16);
            this.T17Label.TabIndex = 17;
            this.T17Label.Text = ".";
            this.T17Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T16Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T16Label, true);
            this.T16Label.Location = new System.Drawing.Point(338, 32);
            this.T16Label.Name = "T16Label";
            this.T16Label.Size = new System.Drawing.Size(19, 16);
            this.T16Label.TabIndex = 16;
            this.T16Label.Text = "4";
            this.T16Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T15Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T15Label, true);
            this.T15Label.Location = new System.Drawing.Point(328, 32);
            this.T15Label.Name = "T15Label";
            this.T15Label.Size = new System.Drawing.Size(19, 16);
            this.T15Label.TabIndex = 15;
            this.T15Label.Text = ".";
            this.T15Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T14Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T14Label, true);
            this.T14Label.Location = new System.Drawing.Point(306, 32);
            this.T14Label.Name = "T14Label";
            this.T14Label.Size = new System.Drawing.Size(19, 16);
            this.T14Label.TabIndex = 14;
            this.T14Label.Text = "2";
            this.T14Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T13Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T13Label, true);
            this.T13Label.Location = new System.Drawing.Point(296, 32);
            this.T13Label.Name = "T13Label";
            this.T13Label.Size = new System.Drawing.Size(19, 16);
            this.T13Label.TabIndex = 13;
            this.T13Label.Text = ".";
            this.T13Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T12Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T12Label, true);
            this.T12Label.Location = new System.Drawing.Point(274, 32);
            this.T12Label.Name = "T12Label";
            this.T12Label.Size = new System.Drawing.Size(19, 16);
            this.T12Label.TabIndex = 12;
            this.T12Label.Text = "12";
            this.T12Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T11Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T11Label, true);
            this.T11Label.Location = new System.Drawing.Point(264, 32);
            this.T11Label.Name = "T11Label";
            this.T11Label.Size = new System.Drawing.Size(19, 16);
            this.T11Label.TabIndex = 11;
            this.T11Label.Text = ".";
            this.T11Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T0Label2
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T0Label2, true);
            this.T0Label2.Location = new System.Drawing.Point(466, 32);
            this.T0Label2.Name = "T0Label2";
            this.T0Label2.Size = new System.Drawing.Size(19, 16);
            this.T0Label2.TabIndex = 24;
            this.T0Label2.Text = "12";
            this.T0Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // T23Label
            // 
            this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.T23Label, true);
            this.T23Label.Location = new System.Drawing.Point(456, 32);
            this.T23Label.Name = "T23Label";
            this.T23Label.Size = new System.Drawing.Size(19, 16);
            this.T23Label.TabIndex = 23;
            this.T23Label.Text = ".";
            this.T23Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // sun3CheckBox
            // 
            this.sun3CheckBox.Checked = true;
            this.sun3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun3CheckBox.Location = new System.Drawing.Point(137, 72);
            this.sun3CheckBox.Name = "sun3CheckBox";
            this.sun3CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun3CheckBox.TabIndex = 54;
            // 
            // sun4CheckBox
            // 
            this.sun4CheckBox.Checked = true;
            this.sun4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sun4CheckBox.Location = new System.Drawing.Point(153, 72);
            this.sun4CheckBox.Name = "sun4CheckBox";
            this.sun4CheckBox.Size = new System.Drawing.Size(16, 24);
            this.sun4CheckBox.TabIndex = 55;
            // 
            // wed23CheckBox
            // 
            this.wed23CheckBox.Checked = true;
            this.wed23CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wed23CheckBox.Location = new System.Drawing.Point(457, 144);
            this.wed23CheckBox.Name = "wed23CheckBox";
            this.wed23CheckBox.Size = new System.Drawing.Size(16, 24);
            this.wed23CheckBox.TabIndex = 149;
            // 
            // DownloadHoursForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(506, 280);
            this.Controls.Add(this.T22Label);
            this.Controls.Add(this.T0Label2);
            this.Controls.Add(this.T12Label);
            this.Controls.Add(this.T10Label);
            this.Controls.Add(this.T23Label);
            this.Controls.Add(this.T11Label);
            this.Controls.Add(this.T21Label);
            this.Controls.Add(this.T20Label);
            this.Controls.Add(this.T19Label);
            this.Controls.Add(this.T18Label);
            this.Controls.Add(this.T17Label);
            this.Controls.Add(this.T16Label);
            this.Controls.Add(this.T15Label);
            this.Controls.Add(this.T14Label);
            this.Controls.Add(this.T13Label);
            this.Controls.Add(this.T9Label);
            this.Controls.Add(this.T8Label);
            this.Controls.Add(this.T7Label);
            this.Controls.Add(this.T6Label);
            this.Controls.Add(this.T5Label);
            this.Controls.Add(this.T4Label);
            this.Controls.Add(this.middayPictureBox);
            this.Controls.Add(this.midnight2PictureBox);
            this.Controls.Add(this.midnight1PictureBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sun23CheckBox);
            this.Controls.Add(this.sun22CheckBox);
            this.Controls.Add(this.sun21CheckBox);
            this.Controls.Add(this.sun20CheckBox);
            this.Controls.Add(this.sun19CheckBox);
            this.Controls.Add(this.sun18CheckBox);
            this.Controls.Add(this.sun17CheckBox);
            this.Controls.Add(this.sun16CheckBox);
            this.Controls.Add(this.sun15CheckBox);
            this.Controls.Add(this.sun14CheckBox);
            this.Controls.Add(this.sun13CheckBox);
            this.Controls.Add(this.sun12CheckBox);
            this.Controls.Add(this.sun11CheckBox);
            this.Controls.Add(this.sun10CheckBox);
            this.Controls.Add(this.sun9CheckBox);
            this.Controls.Add(this.sun8CheckBox);
            this.Controls.Add(this.sun7CheckBox);
            this.Controls.Add(this.sun6CheckBox);
            this.Controls.Add(this.sun5CheckBox);
            this.Controls.Add(this.sun4CheckBox);
            this.Controls.Add(this.sun3CheckBox);
            this.Controls.Add(this.sun2CheckBox);
            this.Controls.Add(this.sun1CheckBox);
            this.Controls.Add(this.sun0CheckBox);
            this.Controls.Add(this.sat23CheckBox);
            this.Controls.Add(this.sat22CheckBox);
            this.Controls.Add(this.sat21CheckBox);
            this.Controls.Add(this.sat20CheckBox);
            this.Controls.Add(this.sat19CheckBox);
            this.Controls.Add(this.sat18CheckBox);
            this.Controls.Add(this.sat17CheckBox);
            this.Controls.Add(this.sat16CheckBox);
            this.Controls.Add(this.sat15CheckBox);
            this.Controls.Add(this.sat14CheckBox);
            this.Controls.Add(this.sat13CheckBox);
            this.Controls.Add(this.sat12CheckBox);
            this.Controls.Add(this.sat11CheckBox);
            this.Controls.Add(this.sat10CheckBox);
            this.Controls.Add(this.sat9CheckBox);
            this.Controls.Add(this.sat8CheckBox);
            this.Controls.Add(this.sat7CheckBox);
            this.Controls.Add(this.sat6CheckBox);
            this.Controls.Add(this.sat5CheckBox);
            this.Controls.Add(this.sat4CheckBox);
            this.Controls.Add(this.sat3CheckBox);
            this.Controls.Add(this.sat2CheckBox);
            this.Controls.Add(this.sat1CheckBox);
            this.Controls.Add(this.sat0CheckBox);
            this.Controls.Add(this.fri23CheckBox);
            this.Controls.Add(this.fri22CheckBox);
            this.Controls.Add(this.fri21CheckBox);
            this.Controls.Add(this.fri20CheckBox);
            this.Controls.Add(this.fri19CheckBox);
            this.Controls.Add(this.fri18CheckBox);
            this.Controls.Add(this.fri17CheckBox);
            this.Controls.Add(this.fri16CheckBox);
            this.Controls.Add(this.fri15CheckBox);
            this.Controls.Add(this.fri14CheckBox);
            this.Controls.Add(this.fri13CheckBox);
            this.Controls.Add(this.fri12CheckBox);
            this.Controls.Add(this.fri11CheckBox);
            this.Controls.Add(this.fri10CheckBox);
            this.Controls.Add(this.fri9CheckBox);
            this.Controls.Add(this.fri8CheckBox);
            this.Controls.Add(this.fri7CheckBox);
            this.Controls.Add(this.fri6CheckBox);
            this.Controls.Add(this.fri5CheckBox);
            this.Controls.Add(this.fri4CheckBox);
            this.Controls.Add(this.fri3CheckBox);
            this.Controls.Add(this.fri2CheckBox);
            this.Controls.Add(this.fri1CheckBox);
            this.Controls.Add(this.fri0CheckBox);
            this.Controls.Add(this.thu23CheckBox);
            this.Controls.Add(this.thu22CheckBox);
            this.Controls.Add(this.thu21CheckBox);
            this.Controls.Add(this.thu20CheckBox);
            this.Controls.Add(this.thu19CheckBox);
            this.Controls.Add(this.thu18CheckBox);
            this.Controls.Add(this.thu17CheckBox);
            this.Controls.Add(this.thu16CheckBox);
            this.Controls.Add(this.thu15CheckBox);
            this.Controls.Add(this.thu14CheckBox);
            this.Controls.Add(this.thu13CheckBox);
            this.Controls.Add(this.thu12CheckBox);
            this.Controls.Add(this.thu11CheckBox);
            this.Controls.Add(this.thu10CheckBox);
            this.Controls.Add(this.thu9CheckBox);
            this.Controls.Add(this.thu8CheckBox);
            this.Controls.Add(this.thu7CheckBox);
            this.Controls.Add(this.thu6CheckBox);
            this.Controls.Add(this.thu5CheckBox);
            this.Controls.Add(this.thu4CheckBox);
            this.Controls.Add(this.thu3CheckBox);
            this.Controls.Add(this.thu2CheckBox);
            this.Controls.Add(this.thu1CheckBox);
            this.Controls.Add(this.thu0CheckBox);
            this.Controls.Add(this.wed21CheckBox);
            this.Controls.Add(this.wed18CheckBox);
            this.Controls.Add(this.wed17CheckBox);
            this.Controls.Add(this.wed16CheckBox);
            this.Controls.Add(this.wed15CheckBox);
            this.Controls.Add(this.wed14CheckBox);
            this.Controls.Add(this.wed13CheckBox);
            this.Controls.Add(this.wed12CheckBox);
            this.Controls.Add(this.wed11CheckBox);
            this.Controls.Add(this.wed10CheckBox);
            this.Controls.Add(this.wed9CheckBox);
            this.Controls.Add(this.wed8CheckBox);
            this.Controls.Add(this.wed7CheckBox);
            this.Controls.Add(this.wed6CheckBox);
            this.Controls.Add(this.wed5CheckBox);
            this.Controls.Add(this.wed4CheckBox);
            this.Controls.Add(this.wed3CheckBox);
            this.Controls.Add(this.wed2CheckBox);
            this.Controls.Add(this.wed1CheckBox);
            this.Controls.Add(this.wed0CheckBox);
            this.Controls.Add(this.wed23CheckBox);
            this.Controls.Add(this.wed22CheckBox);
            this.Controls.Add(this.wed20CheckBox);
            this.Controls.Add(this.wed19CheckBox);
            this.Controls.Add(this.tue23CheckBox);
            this.Controls.Add(this.tue22CheckBox);
            this.Controls.Add(this.tue21CheckBox);
            this.Controls.Add(this.tue20CheckBox);
            this.Controls.Add(this.tue19CheckBox);
            this.Controls.Add(this.tue18CheckBox);
            this.Controls.Add(this.tue17CheckBox);
            this.Controls.Add(this.tue16CheckBox);
            this.Controls.Add(this.tue15CheckBox);
            this.Controls.Add(this.tue14CheckBox);
            this.Controls.Add(this.tue13CheckBox);
            this.Controls.Add(this.tue12CheckBox);
            this.Controls.Add(this.tue11CheckBox);
            this.Controls.Add(this.tue10CheckBox);
            this.Controls.Add(this.tue9CheckBox);
            this.Controls.Add(this.tue8CheckBox);
            this.Controls.Add(this.tue7CheckBox);
            this.Controls.Add(this.tue6CheckBox);
            this.Controls.Add(this.tue5CheckBox);
            this.Controls.Add(this.tue4CheckBox);
            this.Controls.Add(this.tue3CheckBox);
            this.Controls.Add(this.tue2CheckBox);
            this.Controls.Add(this.tue1CheckBox);
            this.Controls.Add(this.tue0CheckBox);
            this.Controls.Add(this.mon23CheckBox);
            this.Controls.Add(this.mon22CheckBox);
            this.Controls.Add(this.mon21CheckBox);
            this.Controls.Add(this.mon20CheckBox);
            this.Controls.Add(this.mon19CheckBox);
            this.Controls.Add(this.mon18CheckBox);
            this.Controls.Add(this.mon17CheckBox);
            this.Controls.Add(this.mon16CheckBox);
            this.Controls.Add(this.mon15CheckBox);
            this.Controls.Add(this.mon14CheckBox);
            this.Controls.Add(this.mon13CheckBox);
            this.Controls.Add(this.mon12CheckBox);
            this.Controls.Add(this.mon11CheckBox);
            this.Controls.Add(this.mon10CheckBox);
            this.Controls.Add(this.mon9CheckBox);
            this.Controls.Add(this.mon8CheckBox);
            this.Controls.Add(this.mon7CheckBox);
            this.Controls.Add(this.mon6CheckBox);
            this.Controls.Add(this.mon5CheckBox);
            this.Controls.Add(this.mon4CheckBox);
            this.Controls.Add(this.mon3CheckBox);
            this.Controls.Add(this.mon2CheckBox);
            this.Controls.Add(this.mon1CheckBox);
            this.Controls.Add(this.mon0CheckBox);
            this.Controls.Add(this.T3Label);
            this.Controls.Add(this.T2Label);
            this.Controls.Add(this.T23Button);
            this.Controls.Add(this.T22Button);
            this.Controls.Add(this.T21Button);
            this.Controls.Add(this.T20Button);
            this.Controls.Add(this.T19Button);
            this.Controls.Add(this.T18Button);
            this.Controls.Add(this.T1Label);
            this.Controls.Add(this.T0Label);
            this.Controls.Add(this.T17Button);
            this.Controls.Add(this.T16Button);
            this.Controls.Add(this.T15Button);
            this.Controls.Add(this.T14Button);
            this.Controls.Add(this.T13Button);
            this.Controls.Add(this.T12Button);
            this.Controls.Add(this.T11Button);
            this.Controls.Add(this.T10Button);
            this.Controls.Add(this.T9Button);
            this.Controls.Add(this.T8Button);
            this.Controls.Add(this.T7Button);
            this.Controls.Add(this.T6Button);
            this.Controls.Add(this.T5Button);
            this.Controls.Add(this.T4Button);
            this.Controls.Add(this.T3Button);
            this.Controls.Add(this.T2Button);
            this.Controls.Add(this.T1Button);
            this.Controls.Add(this.T0Button);
            this.Controls.Add(this.saturdayButton);
            this.Controls.Add(this.fridayButton);
            this.Controls.Add(this.thursdayButton);
            this.Controls.Add(this.wednesdayButton);
            this.Controls.Add(this.tuesdayButton);
            this.Controls.Add(this.mondayButton);
            this.Controls.Add(this.sundayButton);
            this.Controls.Add(this.allButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadHoursForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Hours";
            this.controlMnemonicProvider.SetUseAutoMnemonics((System.Windows.Forms.Control)this, true);
            this.Load += new System.EventHandler(this.DownloadHoursForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.midnight1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.midnight2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middayPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
