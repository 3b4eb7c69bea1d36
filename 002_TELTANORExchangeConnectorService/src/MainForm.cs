/*
 * Runs a window and a notification-area icon that control one Windows service through
 * ExchangeConnectorServiceController. RefreshServiceStatus is the hub: it reads the service's
 * start mode and status, then sets the icons, status text and enabled controls. Start, pause and
 * stop each call it before and after sending their command, then wait up to ten seconds for the
 * target state. Closing the window only hides it unless Exit has set exitApplication, so the
 * program keeps running in the tray. Window messages route a system-menu item with ID 1000 to
 * About and an end-of-session query to Exit, while mail downloads are requested over an IPC
 * remoting URI on a worker thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Reflection;
using System.IO;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;
using System.Xml;

using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.Components.Activation.Windows.Forms;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	/// <summary>
	/// Main window of the service manager, also shown as a notification area icon.
	/// </summary>
	public class MainForm : Form
	{
		#region System Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the call came from Dispose() and the components container is
			// released, which also disposes the tray icon created with it; on the finalizer path
			// only the base class cleans up.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.startContinueLabel = new System.Windows.Forms.Label();
			this.pauseLabel = new System.Windows.Forms.Label();
			this.stopLabel = new System.Windows.Forms.Label();
			this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
			this.exchangeConnectorPictureBox = new System.Windows.Forms.PictureBox();
			this.optionsButton = new System.Windows.Forms.Button();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.iconContextMenu = new System.Windows.Forms.ContextMenu();
			this.openMenuItem = new System.Windows.Forms.MenuItem();
			this.separator1MenuItem = new System.Windows.Forms.MenuItem();
			this.startMenuItem = new System.Windows.Forms.MenuItem();
			this.pauseMenuItem = new System.Windows.Forms.MenuItem();
			this.stopMenuItem = new System.Windows.Forms.MenuItem();
			this.separator2MenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.optionsMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.startContinueButton = new System.Windows.Forms.Button();
			this.pauseButton = new System.Windows.Forms.Button();
			this.stopButton = new System.Windows.Forms.Button();
			this.otherTasksButton = new System.Windows.Forms.Button();
			this.otherTasksContextMenu = new System.Windows.Forms.ContextMenu();
			this.downloadMailNowMenuItem = new System.Windows.Forms.MenuItem();
			this.serverMessageViewMenuItem = new System.Windows.Forms.MenuItem();
			this.controlMnemonicProvider = new TELTANOR.Components.Windows.Forms.ControlMnemonicProvider(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exchangeConnectorPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 240);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanel});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(400, 24);
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = 10;
			// 
			// statusBarPanel
			// 
			this.statusBarPanel.Name = "statusBarPanel";
			this.statusBarPanel.Text = "Status - \\\\MACHINENAME - TELTANOR Exchange Connector Service";
			this.statusBarPanel.Width = 400;
			// 
			// startContinueLabel
			// 
			this.startContinueLabel.Enabled = false;
			this.startContinueLabel.Location = new System.Drawing.Point(144, 123);
			this.startContinueLabel.Name = "startContinueLabel";
			this.startContinueLabel.Size = new System.Drawing.Size(80, 16);
			this.startContinueLabel.TabIndex = 4;
			this.startContinueLabel.Text = "Start/Continue";
			// 
			// pauseLabel
			// 
			this.pauseLabel.Enabled = false;
			this.pauseLabel.Location = new System.Drawing.Point(144, 155);
			this.pauseLabel.Name = "pauseLabel";
			this.pauseLabel.Size = new System.Drawing.Size(40, 16);
			this.pauseLabel.TabIndex = 6;
			this.pauseLabel.Text = "Pause";
			// 
			// stopLabel
			// 
			this.stopLabel.Enabled = false;
			this.stopLabel.Location = new System.Drawing.Point(144, 187);
			this.stopLabel.Name = "stopLabel";
			this.stopLabel.Size = new System.Drawing.Size(32, 16);
			this.stopLabel.TabIndex = 8;
			this.stopLabel.Text = "Stop";
			// 
			// autoStartCheckBox
			// 
			this.autoStartCheckBox.Checked = true;
			this.autoStartCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoStartCheckBox.Location = new System.Drawing.Point(16, 216);
			this.autoStartCheckBox.Name = "autoStartCheckBox";
			this.autoStartCheckBox.Size = new System.Drawing.Size(184, 16);
			this.autoStartCheckBox.TabIndex = 9;
			this.autoStartCheckBox.Text = "Auto-start service when OS starts";
			this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.autoStartCheckBox_CheckedChanged);
			// 
			// exchangeConnectorPictureBox
			// 
			this.exchangeConnectorPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("exchangeConnectorPictureBox.Image")));
			this.exchangeConnectorPictureBox.Location = new System.Drawing.Point(16, 120);
			this.exchangeConnectorPictureBox.Name = "exchangeConnectorPictureBox";
			this.exchangeConnectorPictureBox.Size = new System.Drawing.Size(54, 65);
			this.exchangeConnectorPictureBox.TabIndex = 8;
			this.exchangeConnectorPictureBox.TabStop = false;
			// 
			// optionsButton
			// 
			this.optionsButton.Location = new System.Drawing.Point(104, 88);
			this.optionsButton.Name = "optionsButton";
			this.optionsButton.Size = new System.Drawing.Size(75, 23);
			this.optionsButton.TabIndex = 1;
			this.optionsButton.Text = "Options...";
			this.optionsButton.Click += new System.EventHandler(this.optionsButton_Click);
			// 
			// notifyIcon
			// 
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "Exchange Connector Service";
			this.notifyIcon.Visible = true;
			this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
			// 
			// iconContextMenu
			// 
			this.iconContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.openMenuItem,
																							this.separator1MenuItem,
																							this.startMenuItem,
																							this.pauseMenuItem,
																							this.stopMenuItem,
																							this.separator2MenuItem,
																							this.exitMenuItem,
																							this.optionsMenuItem,
																							this.aboutMenuItem});
			// 
			// openMenuItem
			// 
			this.openMenuItem.DefaultItem = true;
			this.openMenuItem.Index = 0;
			this.openMenuItem.Text = "&Open Exchange Connector Service Manager";
			this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
			// 
			// separator1MenuItem
			// 
			this.separator1MenuItem.Index = 1;
			this.separator1MenuItem.Text = "-";
			// 
			// startMenuItem
			// 
			this.startMenuItem.Index = 2;
			this.startMenuItem.Text = "Exchange Connector Service - &Start";
			this.startMenuItem.Click += new System.EventHandler(this.startMenuItem_Click);
			// 
			// pauseMenuItem
			// 
			this.pauseMenuItem.Index = 3;
			this.pauseMenuItem.Text = "Exchange Connector Service - &Pause";
			this.pauseMenuItem.Click += new System.EventHandler(this.pauseMenuItem_Click);
			// 
			// stopMenuItem
			// 
			this.stopMenuItem.Index = 4;
			this.stopMenuItem.Text = "Exchange Connector Service - St&op";
			this.stopMenuItem.Click += new System.EventHandler(this.stopMenuItem_Click);
			// 
			// separator2MenuItem
			// 
			this.separator2MenuItem.Index = 5;
			this.separator2MenuItem.Text = "-";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 6;
			this.exitMenuItem.Text = "&Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// optionsMenuItem
			// 
			this.optionsMenuItem.Index = 7;
			this.optionsMenuItem.Text = "O&ptions...";
			this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Index = 8;
			this.aboutMenuItem.Text = "&About";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// startContinueButton
			// 
			this.startContinueButton.Enabled = false;
			this.startContinueButton.Image = ((System.Drawing.Image)(resources.GetObject("startContinueButton.Image")));
			this.startContinueButton.Location = new System.Drawing.Point(104, 120);
			this.startContinueButton.Name = "startContinueButton";
			this.startContinueButton.Size = new System.Drawing.Size(32, 23);
			this.startContinueButton.TabIndex = 3;
			this.startContinueButton.Click += new System.EventHandler(this.startContinueButton_Click);
			// 
			// pauseButton
			// 
			this.pauseButton.Enabled = false;
			this.pauseButton.Image = ((System.Drawing.Image)(resources.GetObject("pauseButton.Image")));
			this.pauseButton.Location = new System.Drawing.Point(104, 152);
			this.pauseButton.Name = "pauseButton";
			this.pauseButton.Size = new System.Drawing.Size(32, 23);
			this.pauseButton.TabIndex = 5;
			this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
			// 
			// stopButton
			// 
			this.stopButton.Enabled = false;
			this.stopButton.Image = ((System.Drawing.Image)(resources.GetObject("stopButton.Image")));
			this.stopButton.Location = new System.Drawing.Point(104, 184);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(32, 23);
			this.stopButton.TabIndex = 7;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// otherTasksButton
			// 
			this.otherTasksButton.Image = ((System.Drawing.Image)(resources.GetObject("otherTasksButton.Image")));
			this.otherTasksButton.Location = new System.Drawing.Point(184, 88);
			this.otherTasksButton.Name = "otherTasksButton";
			this.otherTasksButton.Size = new System.Drawing.Size(96, 23);
			this.otherTasksButton.TabIndex = 2;
			this.otherTasksButton.Text = " Other Tasks";
			this.otherTasksButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.otherTasksButton.Click += new System.EventHandler(this.otherTasksButton_Click);
			// 
			// otherTasksContextMenu
			// 
			this.otherTasksContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.downloadMailNowMenuItem,
																								   this.serverMessageViewMenuItem});
			// 
			// downloadMailNowMenuItem
			// 
			this.downloadMailNowMenuItem.Index = 0;
			this.downloadMailNowMenuItem.Text = "Download Mail Now";
			this.downloadMailNowMenuItem.Click += new System.EventHandler(this.downloadMailNowMenuItem_Click);
			// 
			// serverMessageViewMenuItem
			// 
			this.serverMessageViewMenuItem.Index = 1;
			this.serverMessageViewMenuItem.Text = "Server Message View";
			this.serverMessageViewMenuItem.Click += new System.EventHandler(this.serverMessageViewMenuItem_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.BackColor = System.Drawing.Color.White;
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
			this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.Size = new System.Drawing.Size(176, 72);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.logoPictureBox.TabIndex = 11;
			this.logoPictureBox.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.White;
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.label1, true);
			this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(176, 0);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.label1.Size = new System.Drawing.Size(224, 72);
			this.label1.TabIndex = 0;
			this.label1.Text = "Exchange Connector";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MainForm
			// 
			this.AcceptButton = this.startContinueButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 264);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.otherTasksButton,
																		  this.stopButton,
																		  this.pauseButton,
																		  this.startContinueButton,
																		  this.optionsButton,
																		  this.exchangeConnectorPictureBox,
																		  this.autoStartCheckBox,
																		  this.stopLabel,
																		  this.pauseLabel,
																		  this.startContinueLabel,
																		  this.statusBar,
																		  this.logoPictureBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Exchange Connector Service Manager";
			this.controlMnemonicProvider.SetUseAutoMnemonics(this, true);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exchangeConnectorPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion // Windows Form Designer generated code
		#endregion // System Generated Code

		// instance fields
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// {0} is the state word and {1} the machine name. For example, "Running" on PC1 gives
		/// "Running - \\PC1 - TELTANOR Exchange Connector Service".
		/// </summary>
		private string statusBarText = "{0} - \\\\{1} - TELTANOR Exchange Connector Service";
		private StatusBar statusBar;
		private Label startContinueLabel;
		private Label pauseLabel;
		private Label stopLabel;
		private Button optionsButton;
		private NotifyIcon notifyIcon;
		private MenuItem openMenuItem;
		private MenuItem separator1MenuItem;
		private MenuItem startMenuItem;
		private MenuItem pauseMenuItem;
		private MenuItem stopMenuItem;
		private MenuItem separator2MenuItem;
		private MenuItem exitMenuItem;
		private MenuItem optionsMenuItem;
		private MenuItem aboutMenuItem;
		private CheckBox autoStartCheckBox;
		private Button startContinueButton;
		private Button pauseButton;
		private Button stopButton;
		private PictureBox exchangeConnectorPictureBox;
		private StatusBarPanel statusBarPanel;
		private Button otherTasksButton;
		private ContextMenu iconContextMenu;
		private ContextMenu otherTasksContextMenu;
		private MenuItem downloadMailNowMenuItem;
		private MenuItem serverMessageViewMenuItem;
		private TELTANOR.Components.Windows.Forms.ControlMnemonicProvider controlMnemonicProvider;
		private PictureBox logoPictureBox;
		private Label label1;
		/// <summary>
		/// Created on the first About request and reused afterwards, so its state lasts across
		/// openings.
		/// </summary>
		private AboutDialog aboutDialog;
		/// <summary>
		/// The same wizard instance is given to the About dialog and used by ShowActivationWizard,
		/// so both paths share one activation state.
		/// </summary>
		private readonly ActivationWizard activationWizard = new ActivationWizard();
		/// <summary>
		/// Set by RefreshServiceStatus on each read; false until the first successful read.
		/// </summary>
		private bool isInstalled = false;
		private ImageList imageList;
		/// <summary>
		/// True only while the About dialog's modal ShowDialog call is running.
		/// </summary>
		private bool isAboutDialogOpen = false;
		/// <summary>
		/// Must be true before Close is called, or MainForm_Closing cancels the close and just
		/// hides the window.
		/// </summary>
		private bool exitApplication = false;

		/// <summary>
		/// Constructor
		/// </summary>
		public MainForm()
		{	
			// initialize
			InitializeComponent();
			// Shows a placeholder state until the first RefreshServiceStatus call replaces it with
			// the real one.
			statusBar.Panels[0].Text = string.Format(this.statusBarText, "Refreshing", Environment.MachineName);	
		}

		/// <summary>
		/// Handles the WM_SYSCOMMAND message.
		/// </summary>
		private void WmSysCommand(int wParam) 
		{
			// 1000 is the ID that MainForm_Load gives the About item it appends to the system
			// menu; WParam carries the chosen item's ID.
			if (wParam == 1000)
			{
				// show the about dialog
				this.aboutMenuItem_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Handles the WM_QUERYENDSESSION message.
		/// </summary>
		private void WmQueryEndSession() 
		{	
			// exit the application
			Exit();
		}

		// methods
		
		/// <summary>
		/// Refresh the service buttons.
		/// </summary>
		/// <returns>False if the service is not installed, True otherwise.</returns>
		public bool RefreshServiceStatus() 
		{
			// create a service controller
			try 
			{
				// A new controller is built on every refresh, so the status is read fresh each
				// time. The catch below treats an InvalidOperationException from it as the service
				// not being installed. Setting autoStartCheckBox.Checked here raises its
				// CheckedChanged handler, which writes the start mode back. For example, a
				// Disabled service unchecks the box, and the handler leaves Disabled unchanged.
				TELTANOR.ExchangeConnector.BusinessLogic.ExchangeConnectorServiceController sc = new TELTANOR.ExchangeConnector.BusinessLogic.ExchangeConnectorServiceController();
				// update the autoStartCheckBox appropriately
				this.autoStartCheckBox.Checked = sc.StartMode == ServiceStartMode.Automatic;
				// Every ServiceControllerStatus value has a case. Running, PausePending and
				// StopPending use image 0 with Started.ico; Paused and ContinuePending use image 1
				// with Paused.ico; Stopped and StartPending use image 2 with Stopped.ico.
				switch (sc.Status)
				{
					case ServiceControllerStatus.Running:
						// Each state loads its icon resource twice: at 16x16 for the tray icon and
						// at 32x32 for the window icon.
						this.exchangeConnectorPictureBox.Image = (Image)imageList.Images[0];
						Stream startedIconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Started.ico");
						Icon startedIcon = new Icon(startedIconStream, 16, 16);
						this.notifyIcon.Icon = startedIcon;
						Stream staredIconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Started.ico");
						Icon staredIcon = new Icon(staredIconStream, 32, 32);
						this.Icon = staredIcon;
						string runningStatus = string.Format(this.statusBarText, "Running", System.Environment.MachineName);
						this.statusBar.Panels[0].Text = runningStatus;
						this.notifyIcon.Text = runningStatus;
						//
						this.startContinueButton.Enabled = false;
						this.startContinueLabel.Enabled = false;
						//
						this.pauseButton.Enabled = true;
						this.pauseLabel.Enabled = true;
						//
						this.stopButton.Enabled = true;
						this.stopLabel.Enabled = true;
						//
						this.downloadMailNowMenuItem.Enabled = true;
						break;
					case ServiceControllerStatus.StartPending:
						this.exchangeConnectorPictureBox.Image = (Image)imageList.Images[2];
						Stream startpStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Stopped.ico");
						Icon startpIcon = new Icon(startpStream, 16, 16);
						this.notifyIcon.Icon = startpIcon;
						Stream stiiStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Stopped.ico");
						Icon stiIcon = new Icon(stiiStream, 32, 32);
						this.Icon = stiIcon;
						string startingStatus = string.Format(this.statusBarText, "Starting", System.Environment.MachineName);
						this.statusBar.Panels[0].Text = startingStatus;
						this.notifyIcon.Text = startingStatus;
						//
						this.startContinueButton.Enabled = false;
						this.startContinueLabel.Enabled = false;
						//
						this.pauseButton.Enabled = false;
						this.pauseLabel.Enabled = false;
						//
						this.stopButton.Enabled = false;
						this.stopLabel.Enabled = false;
						//
						this.downloadMailNowMenuItem.Enabled = false;
						break;
					case ServiceControllerStatus.ContinuePending:
						this.exchangeConnectorPictureBox.Image = (Image)imageList.Images[1];
						Stream conpStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Paused.ico");
						Icon conpIcon = new Icon(conpStream, 16, 16);
						this.notifyIcon.Icon = conpIcon;
						Stream contpStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Paused.ico");
						Icon contpIcon = new Icon(contpStream, 32, 32);
						this.Icon = contpIcon;
						string continuingStatus = String.Format(this.statusBarText, "Continuing", System.Environment.MachineName);
						this.statusBar.Panels[0].Text = continuingStatus;
						this.notifyIcon.Text = continuingStatus;
						//
						this.startContinueButton.Enabled = false;
						this.startContinueLabel.Enabled = false;
						//
						this.pauseButton.Enabled = false;
						this.pauseLabel.Enabled = false;
						//
						this.stopButton.Enabled = false;
						this.stopLabel.Enabled = false;
						//
						this.downloadMailNowMenuItem.Enabled = false;
						break;
					case ServiceControllerStatus.Paused:
						this.exchangeConnectorPictureBox.Image = (Image)imageList.Images[1];
						Stream pauStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Paused.ico");
						Icon pauIcon = new Icon(pauStream, 16, 16);
						this.notifyIcon.Icon = pauIcon;
						Stream paStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Paused.ico");
						Icon paIcon = new Icon(paStream, 32, 32);
						this.Icon = paIcon;
						string pausedStatus = string.Format(this.statusBarText, "Paused", System.Environment.MachineName);
						this.statusBar.Panels[0].Text = pausedStatus;
						this.notifyIcon.Text = pausedStatus;
						//
						this.startContinueButton.Enabled = true;
						this.startContinueLabel.Enabled = true;
						//
						this.pauseButton.Enabled = false;
						this.pauseLabel.Enabled = false;
						//
						this.stopButton.Enabled = true;
						this.stopLabel.Enabled = true;
						//
						this.downloadMailNowMenuItem.Enabled = false;
						break;
					case ServiceControllerStatus.PausePending:
						this.exchangeConnectorPictureBox.Image = (Image)imageList.Images[0];
						Stream pausStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Started.ico");
						Icon pausIcon = new Icon(pausStream, 16, 16);
						this.notifyIcon.Icon = pausIcon;
						Stream psStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Started.ico");
						Icon psIcon = new Icon(psStream, 32, 32);
						this.Icon = psIcon;
						string pausingStatus = string.Format(this.statusBarText, "Pausing", System.Environment.MachineName);
						this.statusBar.Panels[0].Text = pausingStatus;
						this.notifyIcon.Text = pausingStatus;
						//
						this.startContinueButton.Enabled = false;
						this.startContinueLabel.Enabled = false;
						//
						this.pauseButton.Enabled = false;
						this.pauseLabel.Enabled = false;
						//
						this.stopButton.Enabled = false;
						this.stopLabel.Enabled = false;
						//
						this.downloadMailNowMenuItem.Enabled = false;
						break;
					case ServiceControllerStatus.StopPending:
						this.exchangeConnectorPictureBox.Image = (Image)imageList.Images[0];
						Stream sstStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Started.ico");
						Icon sstIcon = new Icon(sstStream, 16, 16);
						this.notifyIcon.Icon = sstIcon;
						Stream spStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Started.ico");
						Icon spsIcon = new Icon(spStream, 32, 32);
						this.Icon = spsIcon;
						string stoppingStatus = string.Format(this.statusBarText, "Stopping", System.Environment.MachineName);
						this.statusBar.Panels[0].Text = stoppingStatus;
						this.notifyIcon.Text = stoppingStatus;
						//
						this.startContinueButton.Enabled = false;
						this.startContinueLabel.Enabled = false;
						//
						this.pauseButton.Enabled = false;
						this.pauseLabel.Enabled = false;
						//
						this.stopButton.Enabled = false;
						this.stopLabel.Enabled = false;
						//
						this.downloadMailNowMenuItem.Enabled = false;
						break;
					case ServiceControllerStatus.Stopped:
						this.exchangeConnectorPictureBox.Image = (Image)imageList.Images[2];
						Stream stoStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Stopped.ico");
						Icon stoIcon = new Icon(stoStream, 16, 16);
						this.notifyIcon.Icon = stoIcon;
						Stream stpStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TELTANOR.ExchangeConnector.ServiceManager.Resources.Stopped.ico");
						Icon stpIcon = new Icon(stpStream, 32, 32);
						this.Icon = stpIcon;
						string stoppedStatus = string.Format(this.statusBarText, "Stopped", System.Environment.MachineName);
						this.statusBar.Panels[0].Text = stoppedStatus;
						this.notifyIcon.Text = stoppedStatus;
						//
						this.startContinueButton.Enabled = true;
						this.startContinueLabel.Enabled = true;
						//
						this.pauseButton.Enabled = false;
						this.pauseLabel.Enabled = false;
						//
						this.stopButton.Enabled = false;
						this.stopLabel.Enabled = false;
						//
						this.downloadMailNowMenuItem.Enabled = false;
						break;
				}
				// isInstalled is true only while the status can be read. It gates the refresh on
				// activation and opening the window by tray double-click.
				this.isInstalled = true;
			}
			catch (InvalidOperationException) 
			{
				// With isInstalled false, MainForm_Activated skips refreshing and a tray
				// double-click does not open the window. Both stay off until a later successful
				// read sets it true again.
				this.isInstalled = false;
				MessageBox.Show(this, "TELTANOR Exchange Connector Service is not installed on this computer.\r\nThis application requires the Exchange Connector Service to be installed to operate.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// The tray context menu is attached only after the first successful status read, so it
			// is absent while the service has never been found.
			if (this.notifyIcon.ContextMenu == null) 
			{
				this.notifyIcon.ContextMenu = this.iconContextMenu;
			}
			return true;
		}

		/// <summary>
		/// Show the Options form if it has not already been shown.
		/// </summary>
		private void ShowOptions() 
		{
			// ShowDialog is modal and blocks here until the options form closes; the focus check
			// then runs on the shared DefaultInstance.
			if (!OptionsForm.DefaultInstance.Visible) 
			{
				OptionsForm.DefaultInstance.ShowDialog(this);
			}
			if (!OptionsForm.DefaultInstance.Focused) 
			{
				OptionsForm.DefaultInstance.Focus();
			}
		}

		/// <summary>
		/// Show the Exchange Connector Service Manager.
		/// </summary>
		private void ShowManager() 
		{
			// Activate raises the Activated event, and MainForm_Activated then refreshes the
			// service status when the service is installed.
			this.Show();
			this.Activate();
		}

		/// <summary>
		/// Exit the application.
		/// </summary>
		public void Exit() 
		{
			// The tray icon is hidden first so it does not linger. exitApplication is set before
			// Close so MainForm_Closing lets the close go ahead, and Application.Exit then ends
			// the message loop.
			this.notifyIcon.Visible = false;
			this.exitApplication = true;
			this.Close();
			Application.Exit();
		}

		/// <summary>
		/// Service controls - Start or Continue the service.
		/// </summary>
		private void StartContinueService() 
		{
			//update the buttons
			this.RefreshServiceStatus();

			// The status read here decides the command: Stopped is started and Paused is
			// continued. In any other state no command is sent, but the wait and refreshes still
			// run.
			TELTANOR.ExchangeConnector.BusinessLogic.ExchangeConnectorServiceController sc = new ExchangeConnectorServiceController();
			try 
			{
				// The refresh after the command shows the pending state before WaitForStatus
				// blocks the UI thread for up to ten seconds. A timeout is reported in a message
				// box, and the final refresh shows whatever state was reached.
				if (sc.Status == ServiceControllerStatus.Stopped) 
				{
					//start the service
					sc.Start();
				}
				else if (sc.Status == ServiceControllerStatus.Paused) 
				{
					//continue the service
					sc.Continue();
				}
				//update the buttons
				this.RefreshServiceStatus();
				//wait for the service to become running
				sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 10));
			}
			catch(InvalidOperationException ex)
			{
				// The OS error text from an inner Win32Exception is preferred over the outer
				// message. A period is added if it is missing, so "Cannot start service" becomes
				// "Cannot start service.".
				string message;
				if (ex.InnerException is Win32Exception) 
				{
					message = ex.InnerException.Message;
				}
				else
				{
					message = ex.Message;
				}
				if (message[message.Length - 1] != '.') 
				{
					message += ".";
				}
				MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(System.ServiceProcess.TimeoutException ex) 
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			//update the buttons
			this.RefreshServiceStatus();
		}

		/// <summary>
		/// Service controls - Pause the service.
		/// </summary>
		private void PauseService() 
		{
			//update the buttons; a service that is no longer installed is not controlled
			if (!this.RefreshServiceStatus())
				return;

			// The refresh above must succeed before this point. A pause is sent only to a running
			// service; in any other state the method just returns.
			TELTANOR.ExchangeConnector.BusinessLogic.ExchangeConnectorServiceController sc = new ExchangeConnectorServiceController();
			if (sc.Status == ServiceControllerStatus.Running) 
			{
				try 
				{
					//pause the service
					sc.Pause();
					//update the buttons
					this.RefreshServiceStatus();
					//wait for the service to become paused
					sc.WaitForStatus(ServiceControllerStatus.Paused, new TimeSpan(0, 0, 10));
				}
				catch(InvalidOperationException ex)
				{
					// Builds the error text the same way StartContinueService does: Win32 inner
					// message first, then a trailing period added if absent.
					string message;
					if (ex.InnerException is Win32Exception) 
					{
						message = ex.InnerException.Message;
					}
					else
					{
						message = ex.Message;
					}
					if (message[message.Length - 1] != '.') 
					{
						message += ".";
					}
					MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch(System.ServiceProcess.TimeoutException ex) 
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				//update the buttons
				this.RefreshServiceStatus();
			}
		}
		
		/// <summary>
		/// Service controls - Stop the service.
		/// </summary>
		private void StopService() 
		{
			//update the buttons; a service that is no longer installed is not controlled
			if (!this.RefreshServiceStatus())
				return;

			// A stop is sent to a running or a paused service; in any other state nothing is sent.
			TELTANOR.ExchangeConnector.BusinessLogic.ExchangeConnectorServiceController sc = new ExchangeConnectorServiceController();
			if (sc.Status == ServiceControllerStatus.Running || sc.Status == ServiceControllerStatus.Paused) 
			{
				try 
				{
					//stop the service
					sc.Stop();
					//update the buttons
					this.RefreshServiceStatus();
					//wait for the service to become stopped
					sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 10));
				}
				catch(InvalidOperationException ex)
				{
					// Same error-text handling as the start and pause paths.
					string message;
					if (ex.InnerException is Win32Exception) 
					{
						message = ex.InnerException.Message;
					}
					else
					{
						message = ex.Message;
					}
					if (message[message.Length - 1] != '.') 
					{
						message += ".";
					}
					MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch(System.ServiceProcess.TimeoutException ex) 
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				//update the buttons
				this.RefreshServiceStatus();
			}
		}

		/// <summary>
		/// Show the infoBalloon if it's enabled.
		/// </summary>
		private void ShowInfoBalloon() 
		{
			// show popup balloon, if it's not disabled
			if (TELTANOR.ExchangeConnector.BusinessLogic.Configuration.ShowBalloon) 
			{
				// A timeout of zero leaves the display time to the system. The click handler
				// subscribed just after it turns the balloon off for good.
				notifyIcon.ShowBalloonTip(0, "TELTANOR Exchange Connector", "Double-click this icon to open Exchange Connector Service Manager. The Service Manager is used to control the Exchange Connector Service, which runs in the background. Click this balloon to prevent this message from appearing again.", ToolTipIcon.Info);
				this.notifyIcon.BalloonTipClicked += new EventHandler(notifyIcon_BalloonTipClicked);
			}
		}
		#region ActivationWizard
		/// <summary>
		/// Returns whatever the shared wizard's Show returns.
		/// </summary>
		public bool ShowActivationWizard()
		{
			return activationWizard.Show();
		}

		#endregion

		/// <summary>
		/// Show the form if this is the first time the program is started and show the info balloon.
		/// </summary>
		public void ShowIfFirstRun() 
		{
			// update configuration file
			if (TELTANOR.ExchangeConnector.BusinessLogic.Configuration.IsFirstRun) 
			{
				// The flag is cleared and saved so later starts skip the window and balloon. If
				// the write fails the error is shown, but the flag stays cleared in memory for
				// this run.
				Show();
				TELTANOR.ExchangeConnector.BusinessLogic.Configuration.IsFirstRun = false;
				try 
				{
					TELTANOR.ExchangeConnector.BusinessLogic.Configuration.WriteXml();
				}
				catch (IOException ex) 
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch(XmlException ex) 
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				//show the info balloon
				ShowInfoBalloon();
			}
		} 

		#region NativeMethods Methods

		public static void BringFocusToCurrentInstance()
		{
			// 65535 (0xFFFF) is the Win32 HWND_BROADCAST handle, so the message is posted to all
			// top-level windows. The method is static and needs no form instance.
			IntPtr MyIdNumber = new IntPtr(65535);   
			NativeMethods.PostMessage(MyIdNumber, NativeMethods.ShowMeWindowMessageID , (IntPtr) 0, (IntPtr) 0);    
		}

		#endregion // NativeMethods Methods

		/// <summary>
		/// Sends a command to the service to immediately start downloading mail.
		/// </summary>
		private void DownloadMailNow() 
		{
			// Activator.GetObject only builds a remoting proxy. The connection is made by the
			// DownloadNow call, so a failure surfaces there as a RemotingException. This runs on a
			// worker thread, so its message boxes have no owner window.
			string uri = "ipc://TELTANORExchangeConnectorService/ServiceNotifications";
			IServiceNotifications serverNotifications;
			try
			{
				serverNotifications = (IServiceNotifications) Activator.GetObject(typeof(IServiceNotifications), uri);
				serverNotifications.DownloadNow();
				MessageBox.Show("Mail download started.",Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (System.Runtime.Remoting.RemotingException ex) 
			{
				string message = string.Format("Unable to start downloading mail.\r\nDetails: {0}", ex.Message);
				MessageBox.Show(message, Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		
		#region Event Handlers

		/// <summary>
		/// Handler for Load event.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			// get the window's system menu
			IntPtr hwnd = NativeMethods.GetSystemMenu(new HandleRef(this, this.Handle), false);
			// add a separator to the menu
			NativeMethods.AppendMenu(new HandleRef(this, hwnd), NativeMethods.MF_SEPARATOR, 0, null);
			// add a menu item and give it's ID - we need this ID later
			NativeMethods.AppendMenu(new HandleRef(this, hwnd), NativeMethods.MF_ENABLED, 1000, "&About");
			
			// make the start button the active control
			this.ActiveControl = this.startContinueButton;
		}

		/// <summary>
		/// Any close that does not come through Exit is cancelled and the window is hidden, leaving
		/// the program in the tray.
		/// </summary>
		private void MainForm_Closing(object sender, CancelEventArgs e)
		{
			if (!this.exitApplication) 
			{
				// cancel and hide
				e.Cancel = true;
				this.Hide();
			}
		}

		/// <summary>
		/// Refreshing on each activation keeps the buttons in step with changes made outside this
		/// program. Skipping it when not installed stops the not-installed message from reappearing
		/// on every activation.
		/// </summary>
		private void MainForm_Activated(object sender, EventArgs e)
		{
			if (this.isInstalled) 
			{
				// update the buttons
				this.RefreshServiceStatus();
			}
		}


		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			// Lazy creation: the dialog and its settings are made once, then reused.
			if (aboutDialog == null)
			{
				aboutDialog = new AboutDialog(activationWizard);
				aboutDialog.ShowActivate = true;
				aboutDialog.ShowCheckForUpdate = true;
				aboutDialog.StartPosition = FormStartPosition.CenterScreen;
			}

			// Tray menu items and the system menu can still ask for About while the modal dialog
			// is open; this focuses the open dialog instead of nesting another ShowDialog.
			if (this.isAboutDialogOpen) 
			{
				aboutDialog.Focus();
				return;
			}
			this.isAboutDialogOpen = true;
			aboutDialog.ShowDialog();
			this.isAboutDialogOpen = false;
		}

		private void optionsButton_Click(object sender, EventArgs e)
		{
			ShowOptions();
		}

		private void openMenuItem_Click(object sender, EventArgs e)
		{
			ShowManager();
		}

		private void notifyIcon_DoubleClick(object sender, EventArgs e)
		{
			// The window opens from the tray only once the service has been confirmed installed.
			if (isInstalled) 
			{	
				ShowManager();
			}
		}

		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			Exit();
		}

		private void startContinueButton_Click(object sender, EventArgs e)
		{
			StartContinueService();
		}

		private void startMenuItem_Click(object sender, EventArgs e)
		{
			StartContinueService();
		}

		private void pauseButton_Click(object sender, EventArgs e)
		{
			PauseService();
		}

		private void stopButton_Click(object sender, EventArgs e)
		{
			StopService();
		}

		private void pauseMenuItem_Click(object sender, EventArgs e)
		{
			PauseService();
		}

		private void stopMenuItem_Click(object sender, EventArgs e)
		{
			StopService();
		}

		private void optionsMenuItem_Click(object sender, EventArgs e)
		{
			ShowOptions();
		}

		private void autoStartCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// This handler also runs when RefreshServiceStatus sets Checked in code, and not only
			// on user clicks. Checking always sets Automatic, while unchecking changes only an
			// Automatic service to Manual.
			TELTANOR.ExchangeConnector.BusinessLogic.ExchangeConnectorServiceController sc = new ExchangeConnectorServiceController();
			// update the service's startup mode
			if (autoStartCheckBox.Checked) 
			{
				// set the service to auto-start
				sc.StartMode = ServiceStartMode.Automatic;
			}
			else if (sc.StartMode == ServiceStartMode.Automatic)
			{
				// set the service to not auto-start; a disabled service stays disabled
				sc.StartMode = ServiceStartMode.Manual;
			}
		}


		/// <summary>
		/// Point(0, Height) places the menu's top-left corner at the button's bottom-left corner.
		/// </summary>
		private void otherTasksButton_Click(object sender, EventArgs e)
		{
			// show the context menu under the other tasks button
			otherTasksContextMenu.Show(otherTasksButton, new Point(0, otherTasksButton.Height));
		}


		/// <summary>
		/// The status is refreshed first, and a download is requested only from a running service.
		/// </summary>
		private void downloadMailNowMenuItem_Click(object sender, EventArgs e)
		{
			// a service that is no longer installed is not contacted
			if (!this.RefreshServiceStatus())
				return;
			TELTANOR.ExchangeConnector.BusinessLogic.ExchangeConnectorServiceController sc = new ExchangeConnectorServiceController();
			if (sc.Status == ServiceControllerStatus.Running) 
			{
				// The remoting call runs on its own below-normal-priority thread so the UI is not
				// blocked while it connects.
				ThreadStart ts = new ThreadStart(DownloadMailNow);
				Thread t = new Thread(ts) ;
				t.Priority = ThreadPriority.BelowNormal;
				t.Start();
			}
		}

		private void serverMessageViewMenuItem_Click(object sender, EventArgs e)
		{
			// Each click builds a new form and shows it modally.
			ServerMessageViewForm serverMessageViewForm = new ServerMessageViewForm();
			serverMessageViewForm.ShowDialog();
		}

		/// <summary>
		/// Saves ShowBalloon as false, with the same IOException and XmlException reporting that
		/// ShowIfFirstRun uses.
		/// </summary>
		private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			//disable the infoBalloon
			TELTANOR.ExchangeConnector.BusinessLogic.Configuration.ShowBalloon = false;
			try 
			{
				TELTANOR.ExchangeConnector.BusinessLogic.Configuration.WriteXml();
			}
			catch (IOException ex) 
			{
				MessageBox.Show(ex.Message, Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(XmlException ex) 
			{
				MessageBox.Show(ex.Message, Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion // Event Handlers

		/// <summary>
		/// Overriden to catch messages sent by the operating system:
		/// <list type="bullet">
		/// <item>WM_SYSCOMMAND - sent when the system menu is clicked. Calls the
		/// WmSysCommand method.</item>
		/// <item>WM_QUERYENDSESSION - sent when the operating system is shutting down.
		/// Calls the WmQueryEndSession method.</item>
		/// </list>
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode=true)]
		protected override void WndProc(ref Message m)
		{
			// Default processing runs first, so standard system-menu commands and end-session
			// handling behave as usual before the checks below.
			base.WndProc (ref m);
			
			switch (m.Msg) 
			{
				case (NativeMethods.WM_SYSCOMMAND):
					// The WParam holds the selected command ID; WmSysCommand reacts only to 1000,
					// the About item.
					this.WmSysCommand(m.WParam.ToInt32());
					break;
				case (NativeMethods.WM_QUERYENDSESSION):
					// Exiting here sets exitApplication, so the Closing handler does not cancel
					// and hide the window while the session ends.
					this.WmQueryEndSession();
					break;
			}
		}
	}
}
