/*
 * Runs a borderless, top-most form that fades in, sits in the tray and relays data between a
 * USB-to-CAN link with the engine control unit and a separate screen process that talks to it only
 * through window messages. A UI timer drives CommunicationSuccessful. That method first finds or
 * launches the screen's window, then steps a three-state connection machine and forwards each
 * status frame read from the kernel as a MessageBase + 10 message whose wParam names the value. In
 * the other direction, WndProc takes single bytes of the set and map tables and commands from the
 * screen, and saves both tables to the unit when the last map cell arrives. The screen's handle,
 * the connection state and this form's own handle sit in static fields shared by these paths.
 * While the screen is still running, a close is refused and the form only hidden, unless the
 * screen itself asked the server to close.
 */
namespace Manager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SolleNix;
    
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Base of the three private message IDs. MessageBase + 8 (4368) carries one set-table
        /// byte, + 9 (4369) one map-table byte, and + 10 (4370) a single value or command, with
        /// wParam choosing which.
        /// </summary>
        private const int MessageBase = 4360;

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        /// <summary>
        /// Set only by the screen's SafeCloseServer request; while it is false, FormClosing may
        /// cancel a close and hide the form instead.
        /// </summary>
        private bool exitrequest=false;

        /// <summary>
        /// Static, so the last known link state outlives the form instance; the ConnectionState
        /// property writes it and compares new values against it.
        /// </summary>
        internal static connectionstate connectionState = connectionstate.noCanDevice;
        /// <summary>
        /// Window handle and name of the screen process once found; null makes
        /// CommunicationSuccessful search again instead of polling the link.
        /// </summary>
        private static ProcessItem vSGIProcess=null;
        /// <summary>
        /// This form's window handle, sent to the screen so it knows where to send its messages
        /// back; stays -1 until the first Layout event.
        /// </summary>
        internal static int serverAddress = -1;
        private System.Windows.Forms.Timer timer1;
        private Random rnd = new Random();
        private List<int> registeredClients = new List<int>();
        /// <summary>
        /// Kept so that a second idling-calibration request does not open another dialog while one
        /// is visible.
        /// </summary>
        private Mimerel.AutoCalibration.IddlingCalibrationStart idlingCalibrationDialog = null;
        /// <summary>
        /// Reads the UI language from the per-user registry key, writing tr-TR as the default when
        /// the Cur value is missing, then applies it as the thread's UI culture.
        /// </summary>
        public Form1()
        {
            string lang = "";
            Microsoft.Win32.RegistryKey lComReg ;
            // Opened writable because a missing value is filled in below; the key is created when
            // absent, so the GetValue calls never run on a null key.
            lComReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Mimerel\Lang", true);
            if (lComReg==null)
                lComReg=Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Mimerel\Lang");
            if (lComReg.GetValue("Cur")!=null)
                lang=lComReg.GetValue("Cur").ToString();
            else
            {
                lComReg.SetValue("Cur","tr-TR");
                lang = "tr-TR";
            }
            lComReg.Close();
            // InitializeComponent runs before the culture is switched, so the resources it loads
            // use the culture in effect at start-up; lookups made later on this thread, such as
            // the balloon texts, use the stored language.
            InitializeComponent();
            System.Threading.Thread.CurrentThread.CurrentUICulture =new System.Globalization.CultureInfo(lang);
            OnLanguageChanged(lang); 
        }
        private void OnLanguageChanged(string langKey)
        {
        }
        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            // components holds the tray icon, its menu and the poll timer, so they are disposed
            // with the form; fadeInTimer is not in this container and disposes itself when the
            // fade ends.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelProductInformation = new System.Windows.Forms.Panel();
            this.labelProductInformationHeader = new System.Windows.Forms.Label();
            this.labelProductKeyHeader = new System.Windows.Forms.Label();
            this.lblProductKey = new System.Windows.Forms.Label();
            this.labelRegisteredToHeader = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.labelVersionHeader = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.labelStatusHeader = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.labelExpirationHeader = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelProductInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "running Mimerel VSGI ver 8.7...";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.hideToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(112, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItem1.Text = "Close";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Visible = false;
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(564, 178);
            this.panelHeader.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(558, 172);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // panelProductInformation
            // 
            this.panelProductInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProductInformation.BackColor = System.Drawing.Color.Transparent;
            this.panelProductInformation.Controls.Add(this.labelProductInformationHeader);
            this.panelProductInformation.Controls.Add(this.labelProductKeyHeader);
            this.panelProductInformation.Controls.Add(this.lblProductKey);
            this.panelProductInformation.Controls.Add(this.labelRegisteredToHeader);
            this.panelProductInformation.Controls.Add(this.lblUserName);
            this.panelProductInformation.Controls.Add(this.labelVersionHeader);
            this.panelProductInformation.Controls.Add(this.lblVersion);
            this.panelProductInformation.Controls.Add(this.lblStatus);
            this.panelProductInformation.Controls.Add(this.labelStatusHeader);
            this.panelProductInformation.Controls.Add(this.lblCompanyName);
            this.panelProductInformation.Controls.Add(this.labelExpirationHeader);
            this.panelProductInformation.Controls.Add(this.lblExpirationDate);
            this.panelProductInformation.Location = new System.Drawing.Point(3, 184);
            this.panelProductInformation.Name = "panelProductInformation";
            this.panelProductInformation.Size = new System.Drawing.Size(204, 222);
            this.panelProductInformation.TabIndex = 10;
            // 
            // labelProductInformationHeader
            // 
            this.labelProductInformationHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelProductInformationHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProductInformationHeader.ForeColor = System.Drawing.Color.Silver;
            this.labelProductInformationHeader.Location = new System.Drawing.Point(8, 8);
            this.labelProductInformationHeader.Name = "labelProductInformationHeader";
            this.labelProductInformationHeader.Size = new System.Drawing.Size(176, 16);
            this.labelProductInformationHeader.TabIndex = 7;
            this.labelProductInformationHeader.Text = "Product Information";
            // 
            // labelProductKeyHeader
            // 
            this.labelProductKeyHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelProductKeyHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProductKeyHeader.ForeColor = System.Drawing.Color.Silver;
            this.labelProductKeyHeader.Location = new System.Drawing.Point(8, 128);
            this.labelProductKeyHeader.Name = "labelProductKeyHeader";
            this.labelProductKeyHeader.Size = new System.Drawing.Size(144, 16);
            this.labelProductKeyHeader.TabIndex = 7;
            this.labelProductKeyHeader.Text = "PRODUCT KEY";
            // 
            // lblProductKey
            // 
            this.lblProductKey.BackColor = System.Drawing.Color.Transparent;
            this.lblProductKey.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductKey.ForeColor = System.Drawing.Color.Silver;
            this.lblProductKey.Location = new System.Drawing.Point(16, 144);
            this.lblProductKey.Name = "lblProductKey";
            this.lblProductKey.Size = new System.Drawing.Size(184, 16);
            this.lblProductKey.TabIndex = 7;
            this.lblProductKey.Text = "N/A";
            // 
            // labelRegisteredToHeader
            // 
            this.labelRegisteredToHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelRegisteredToHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRegisteredToHeader.ForeColor = System.Drawing.Color.Silver;
            this.labelRegisteredToHeader.Location = new System.Drawing.Point(8, 160);
            this.labelRegisteredToHeader.Name = "labelRegisteredToHeader";
            this.labelRegisteredToHeader.Size = new System.Drawing.Size(144, 16);
            this.labelRegisteredToHeader.TabIndex = 7;
            this.labelRegisteredToHeader.Text = "REGISTERED TO";
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.Silver;
            this.lblUserName.Location = new System.Drawing.Point(16, 176);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(184, 16);
            this.lblUserName.TabIndex = 7;
            this.lblUserName.Text = "N/A";
            // 
            // labelVersionHeader
            // 
            this.labelVersionHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelVersionHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersionHeader.ForeColor = System.Drawing.Color.Silver;
            this.labelVersionHeader.Location = new System.Drawing.Point(8, 64);
            this.labelVersionHeader.Name = "labelVersionHeader";
            this.labelVersionHeader.Size = new System.Drawing.Size(144, 16);
            this.labelVersionHeader.TabIndex = 7;
            this.labelVersionHeader.Text = "VERSION";
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Silver;
            this.lblVersion.Location = new System.Drawing.Point(16, 80);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(184, 16);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "8.8";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Silver;
            this.lblStatus.Location = new System.Drawing.Point(16, 48);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(184, 16);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "Full";
            // 
            // labelStatusHeader
            // 
            this.labelStatusHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelStatusHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatusHeader.ForeColor = System.Drawing.Color.Silver;
            this.labelStatusHeader.Location = new System.Drawing.Point(8, 32);
            this.labelStatusHeader.Name = "labelStatusHeader";
            this.labelStatusHeader.Size = new System.Drawing.Size(144, 16);
            this.labelStatusHeader.TabIndex = 7;
            this.labelStatusHeader.Text = "STATUS";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.ForeColor = System.Drawing.Color.Silver;
            this.lblCompanyName.Location = new System.Drawing.Point(16, 192);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(184, 16);
            this.lblCompanyName.TabIndex = 7;
            // 
            // labelExpirationHeader
            // 
            this.labelExpirationHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelExpirationHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExpirationHeader.ForeColor = System.Drawing.Color.Silver;
            this.labelExpirationHeader.Location = new System.Drawing.Point(8, 96);
            this.labelExpirationHeader.Name = "labelExpirationHeader";
            this.labelExpirationHeader.Size = new System.Drawing.Size(144, 16);
            this.labelExpirationHeader.TabIndex = 7;
            this.labelExpirationHeader.Text = "EXPIRATION";
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpirationDate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpirationDate.ForeColor = System.Drawing.Color.Silver;
            this.lblExpirationDate.Location = new System.Drawing.Point(16, 112);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(184, 16);
            this.lblExpirationDate.TabIndex = 7;
            this.lblExpirationDate.Text = "N/A";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(437, 278);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(115, 112);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(564, 394);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelProductInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processes";
            this.TopMost = true;
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form1_Layout);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelProductInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	
        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        
        }
        /// <summary>
        /// Subscribes to the kernel's static events before starting the fade, so map, progress and
        /// configuration changes are pushed to the screen from then on.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            MelsaNex.USBComm.MimerelKernel.OnMapInfoChanged += 
                new MelsaNex.USBComm.MimerelKernel.MapInfoChanged(MimerelKernel_OnMapInfoChanged);

            MelsaNex.USBComm.MimerelKernel.OnMapInfoSent += 
                new MelsaNex.USBComm.MimerelKernel.MapInfoSent(MimerelKernel_OnMapInfoSent);
            
            MelsaNex.USBComm.MimerelKernel.OnConfParametersChanged+=
                new MelsaNex.USBComm.MimerelKernel.ConfParametersChanged(MimerelKernel_OnConfParametersChanged);

            FadeIn();
        }

        /// <summary>
        /// Forwards the ECU version and then the production date as year, month and day, stopping
        /// at the first send the wrapper reports as failed. It reads the stored screen handle
        /// directly, so a screen window must already have been found.
        /// </summary>
        private void MimerelKernel_OnConfParametersChanged()
        {
            if (!Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ECUVersion, MelsaNex.USBComm.MimerelKernel.ECUVersion)) return;
            if (!Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ProdYear, MelsaNex.USBComm.MimerelKernel.ProductionDate.Year)) return;
            if (!Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ProdMonth, MelsaNex.USBComm.MimerelKernel.ProductionDate.Month)) return;
            if (!Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ProdDay, MelsaNex.USBComm.MimerelKernel.ProductionDate.Day)) return;
        }

        /// <summary>
        /// Passes the map-upload progress straight through; the result of the send is ignored.
        /// </summary>
        private void MimerelKernel_OnMapInfoSent(int percent)
        {
            Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ProgressInf, percent);
        }

        /// <summary>
        /// Pushes the whole set table (3 x 8) and map table (17 x 10) to the screen, one byte per
        /// message, with wParam as the flat index. Example: SetInfo[2,5] goes as wParam 2*8+5 = 21,
        /// and MapInfo[16,9] as 16*10+9 = 169. A failed send ends the push at once; only a complete
        /// push reaches the two-second wait.
        /// </summary>
        internal void MimerelKernel_OnMapInfoChanged()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // This flat index must match the division WndProc uses for MessageBase + 8
                    // when the screen writes a value back.
                    if (!Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 8, i * 8 + j, MelsaNex.USBComm.MimerelKernel.SetInfo[i, j]))
                        return;
                }
            }
            for (int i = 0; i < 17; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    if (!Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 9, i * 10 + j, MelsaNex.USBComm.MimerelKernel.MapInfo[i, j]))
                        return;
                }
            }
            // When this runs through FindVSGIHandle from the timer, it blocks the UI thread, so
            // ticks and incoming messages wait the full two seconds.
            System.Threading.Thread.Sleep(2000);
        }

        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // Application.Exit raises FormClosing. While the screen is running and no safe-close
            // request has come, this exit is cancelled and the form is only hidden.
            System.Windows.Forms.Application.Exit();

        }

        /// <summary>
        /// Toggles the form and keeps the menu text naming the next action.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                this.Hide();
                hideToolStripMenuItem.Text = "Show";
            }
            else
            {
                this.Show();
                hideToolStripMenuItem.Text = "Hide";
            }
        }

        /// <summary>
        /// Decides whether a close really ends the program. A close goes through when the screen
        /// asked for it, or when no process has the screen's name and no screen window is found
        /// under Mono; otherwise the form is hidden and the close cancelled. FindVSGIHandle relies
        /// on this, because its this.Close() only hides the form once the screen is up.
        /// </summary>
        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (exitrequest ) return;

            if (System.Diagnostics.Process.GetProcessesByName("MimerelVSGI").Length == 0 && MonoScreenHandle() == 0)
                return;
            
            this.Hide();
            hideToolStripMenuItem.Text = "Show";
            e.Cancel = true;
        }

        /// <summary>
        /// The tuning screen and the tray balloon are told only when the state actually changes.
        /// </summary>
        internal connectionstate ConnectionState
        {
            get
            {
                return connectionState;
            }
            set
            {
                if (value == connectionState) return;
                connectionState = value;
                switch (connectionState)
                {
                    // Each state change sends the new state to the screen and shows a tray balloon
                    // with a localized text and a 1000 ms timeout.
                    case connectionstate.noCanDevice:
                        Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ConnectionState, (int)connectionstate.noCanDevice);

                        notifyIcon1.BalloonTipText = SolleNix.strings.errConnCan;
                        notifyIcon1.BalloonTipTitle = SolleNix.strings.progname;
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                        notifyIcon1.ShowBalloonTip(1000);
                        break;
                    case connectionstate.ECUNotFound:
                        Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ConnectionState, (int)connectionstate.ECUNotFound);

                        notifyIcon1.BalloonTipText = SolleNix.strings.searchingECU;
                        notifyIcon1.BalloonTipTitle = SolleNix.strings.progname;
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                        notifyIcon1.ShowBalloonTip(1000);
                        break;
                    case connectionstate.Connected:
                        Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ConnectionState, (int)connectionstate.Connected);

                        notifyIcon1.BalloonTipText = SolleNix.strings.connectedECU;
                        notifyIcon1.BalloonTipTitle = SolleNix.strings.progname;
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                        notifyIcon1.ShowBalloonTip(1000);
                        break;
                }
            }
        }

        /// <summary>
        /// Counts consecutive status reads that returned no information while connected; any
        /// recognized frame resets it.
        /// </summary>
        int noConnectionCounter = 0;
        /// <summary>
        /// Whether the server address has reached the screen; cleared when a screen window is
        /// found, so each newly found screen receives it once.
        /// </summary>
        bool adressSent = false;
        /// <summary>
        /// One timer step. With no screen window it searches for one and sleeps 100 ms. With one,
        /// it sends the address if still pending, repeats the current state and advances the
        /// connection state machine by one step. It returns false only when the first injector
        /// value of a FuelFirst4 frame cannot be sent, which makes timer1_Tick drop the screen and
        /// search again.
        /// </summary>
        private bool CommunicationSuccessful()
        {
            MelsaNex.USBComm.Information_Type infoType = MelsaNex.USBComm.Information_Type.None;
            if (vSGIProcess != null)
            {
                if (!adressSent)
                {
                    if (Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ServerAddress, serverAddress))
                        adressSent = true;
                }
                // Sent again on every step so the screen keeps getting the state, since the
                // property setter reports only changes.
                Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ConnectionState, (int)connectionState);

                switch (ConnectionState)
                {
                    // No adapter yet, so each tick makes one init attempt; success moves to
                    // ECUNotFound, and failure leaves the state as it is.
                    case connectionstate.noCanDevice:
                        {
                            if (MelsaNex.USBComm.MimerelKernel.InitCanCommunication())
                            {
                                ConnectionState = connectionstate.ECUNotFound;
                            }
                        } break;
                    // With the adapter present, a failed init falls back to noCanDevice. Clearing
                    // the buffer and reading the configuration, set and map parameters must then
                    // all succeed, in this order, to reach Connected. A failure in any later step
                    // assigns ECUNotFound again, which the setter ignores, so the whole sequence
                    // is retried on the next tick.
                    case connectionstate.ECUNotFound:
                        {
                            if (!MelsaNex.USBComm.MimerelKernel.InitCanCommunication())
                            {
                                ConnectionState = connectionstate.noCanDevice;
                                break;
                            }
                            if (!MelsaNex.USBComm.MimerelKernel.ClearCANBuffer())
                            { 
                                ConnectionState = connectionstate.ECUNotFound; break; 
                            }
                            if (!MelsaNex.USBComm.MimerelKernel.ReadConfiguration()) 
                            { 
                                ConnectionState = connectionstate.ECUNotFound; break; 
                            }
                            if (!MelsaNex.USBComm.MimerelKernel.ReadSetParameters()) 
                            { 
                                ConnectionState = connectionstate.ECUNotFound; break; 
                            }
                            if (!MelsaNex.USBComm.MimerelKernel.ReadMapParameters()) 
                            { 
                                ConnectionState = connectionstate.ECUNotFound; break; 
                            }
                            ConnectionState = connectionstate.Connected;
                        }
                        break;
                    case connectionstate.Connected:
                        {
                            // Each call returns which kind of frame was read; the matching kernel
                            // fields are forwarded and the silence counter reset.
                            infoType = MelsaNex.USBComm.MimerelKernel.RefreshSystemStatus();
                            switch (infoType)
                            {
                                // A map frame forwards the two flag values and the type of adapter
                                // in use.
                                case MelsaNex.USBComm.Information_Type.MapInfo:
                                    noConnectionCounter = 0;
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.InjTimeBol, MelsaNex.USBComm.MimerelKernel.Injtime_Bol);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.VakumBol, MelsaNex.USBComm.MimerelKernel.Vakum_Bol);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.CanDevice, (int)MelsaNex.USBComm.CAN4USB.currentDevice );
                                    break;
                                case MelsaNex.USBComm.Information_Type.FuelFirst4:
                                    noConnectionCounter = 0;
                                    // Only this send is checked, and its failure is what reports
                                    // the screen as lost.
                                    if (!Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj1, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[0]))
                                        return false;
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj2, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[1]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj3, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[2]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj4, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[3]);
                                    break;
                                case MelsaNex.USBComm.Information_Type.FuelLast4:
                                    noConnectionCounter = 0;
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj5, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[4]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj6, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[5]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj7, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[6]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.gasInj8, MelsaNex.USBComm.MimerelKernel.GasolineInjectorFromEQU[7]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.DifferantialPressure, MelsaNex.USBComm.MimerelKernel.DifferantialPressure);
                                    break;
                                case MelsaNex.USBComm.Information_Type.LPGFirst4:
                                    noConnectionCounter = 0;
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj1, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[0]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj2, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[1]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj3, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[2]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj4, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[3]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ecuState4, MelsaNex.USBComm.MimerelKernel.EcuState4);
                                    break;
                                case MelsaNex.USBComm.Information_Type.LPGLast4:
                                    noConnectionCounter = 0;                                                                                                                      
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj5, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[4]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj6, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[5]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj7, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[6]);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.lpgInj8, MelsaNex.USBComm.MimerelKernel.LPGInjectorFromEQU[7]);
                                    break;
                                case MelsaNex.USBComm.Information_Type.SingleParemeters:
                                    noConnectionCounter = 0;
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ManifoldPressure, MelsaNex.USBComm.MimerelKernel.ManifoldVacuumValue);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.RegulatorPressure, MelsaNex.USBComm.MimerelKernel.RegulatorPressureValue);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.RegulatorTemp, MelsaNex.USBComm.MimerelKernel.RegulatorTermometerValue);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.LPGLevel, MelsaNex.USBComm.MimerelKernel.TankLevel);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.RPM, MelsaNex.USBComm.MimerelKernel.RPM);
                                    Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.FuelMode, (int)MelsaNex.USBComm.MimerelKernel.FuelMode);
                                    break;
                                case MelsaNex.USBComm.Information_Type.None:
                                    noConnectionCounter++;
                                    // The 41st consecutive empty read counts as a lost link. The
                                    // counter resets, a command goes to the unit, and the adapter
                                    // is initialised again, landing in noCanDevice or ECUNotFound.
                                    if (noConnectionCounter > 40)
                                    {
                                        noConnectionCounter = 0;
                                        MelsaNex.USBComm.ZCANUSB.Mimerel.SendCommandECU(200, 1);
                                        if (!MelsaNex.USBComm.MimerelKernel.InitCanCommunication())
                                            ConnectionState = connectionstate.noCanDevice;
                                        else
                                            ConnectionState = connectionstate.ECUNotFound;
                                    }
                                    break;
                            }
                        } break;
                }
            }
            else
            {
                // The 100 ms sleep after each scan spaces out process scans while no screen
                // exists.
                FindVSGIHandle();
                System.Threading.Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// Read-only access to the stored screen process for other classes.
        /// </summary>
        internal static ProcessItem VSGIProcess
        {
            get
            {
                return vSGIProcess;
            }
        }
        /// <summary>
        /// Scans the running processes for the screen window. Each call counts startCounter down,
        /// and when nothing is found with the counter at 0, the screen executable is started and 60
        /// more scans must pass before the next launch. Example: with startCounter at 1, the
        /// decrement reaches 0 and the same call may launch.
        /// </summary>
        private  void FindVSGIHandle()
        {
            // Cleared first, so after a scan that finds nothing the field stays null and the next
            // tick scans again.
            vSGIProcess = null;
            int iHandle;
            bool testProcessExisting = false;
            System.Diagnostics.Process[] pList = System.Diagnostics.Process.GetProcesses();
            if (startCounter > 0)
            {
                startCounter--;
            }
            // Under Mono a found handle replaces every process's own window handle and the name is
            // forced to the screen's, so the first process reached matches, as its title is
            // readable.
            int monoHandle = MonoScreenHandle();
            foreach (System.Diagnostics.Process p in pList)
            {
                // A process that exits during the search has no window to read and is skipped.
                try { iHandle = (monoHandle != 0) ? monoHandle : p.MainWindowHandle.ToInt32(); }
                catch (InvalidOperationException) { continue; }
                System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
                // Only windows with a non-empty title are considered; GetWindowText returns the
                // number of characters copied, 0 when there is no title.
                if (GetWindowText(iHandle, sb, 256) > 0)  // Use text with length
                {
                    ProcessItem pItem = new ProcessItem(iHandle, (monoHandle != 0) ? "MimerelVSGI" : p.ProcessName);
                    // The match is by process name only, compared without regard to letter case in
                    // ProcessItem.
                    if (pItem.IsVSGI7)
                    {
                        // A found screen cancels any pending launch countdown, and clearing
                        // adressSent makes the next step send this form's handle to it.
                        if (startCounter > 0) startCounter = 0;
                        adressSent = false;
                        testProcessExisting = true;
                        vSGIProcess = pItem;
                        // With the screen running, FormClosing turns this into a hide.
                        this.Close();
                        if (ConnectionState == connectionstate.Connected)
                        {
                            // A screen found while already connected gets the full tables at once,
                            // instead of waiting for the next map change event.
                            MimerelKernel_OnMapInfoChanged();
                        }
                        break;
                    }
                }
            }

            if ((startCounter == 0) && (!testProcessExisting))
            {
                // Runs only when nothing was found and the countdown has ended.
                System.Diagnostics.Process.Start("MimerelVSGI.exe");
                startCounter = 60;
            }
        }
        /// <summary>
        /// Under Mono a process has no MainWindowHandle and its name is the runtime's, so the
        /// screen is found by its main window's title instead: the program name, followed by the
        /// ECU version once connected. 0 on Windows.
        /// </summary>
        private static int MonoScreenHandle()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return 0;
            string title = Shared.SR.GetString("ProgName");
            int handle = FindWindow(null, title).ToInt32();
            return (handle != 0) ? handle : FindWindow(null, title + " ECU ver=" + MelsaNex.USBComm.MimerelKernel.ECUVersion).ToInt32();
        }
        /// <summary>
        /// Handles the three private messages from the screen and passes all other messages to the
        /// base form. Each handled message replies with MessageBase + 10 as its result, set before
        /// any check, so the sender gets the same reply whether or not the value was stored.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int group;
            int item;
            switch (m.Msg)
            {
                case MessageBase + 8:
                    {
                        m.Result = new IntPtr(MessageBase + 10);
                        // Turns the flat index back into row and column: for wParam 21, group = 21
                        // / 8 = 2 and item = 21 - 16 = 5.
                        group=m.WParam.ToInt32 ( ) /  8;
                        item=m.WParam.ToInt32()	-(m.WParam.ToInt32() / 8)*8;
                        // Negative or out-of-table indices, and values outside 0 to 255, are
                        // dropped without a reply change, so the conversion and the array write
                        // below never receive them.
                        if (m.WParam.ToInt32() < 0
                            || group >= MelsaNex.USBComm.MimerelKernel.SetInfo.GetLength(0)
                            || item >= MelsaNex.USBComm.MimerelKernel.SetInfo.GetLength(1))
                            break;
                        if (m.LParam.ToInt32() < byte.MinValue || m.LParam.ToInt32() > byte.MaxValue)
                            break;
                        MelsaNex.USBComm.MimerelKernel.SetInfo[group, item] = System.Convert.ToByte(m.LParam.ToInt32());
                    } break;
                case MessageBase + 9:
                    {
                        m.Result = new IntPtr(MessageBase + 10);
                        // Same split with ten columns: wParam 169 gives group 16 and item 9.
                        group = m.WParam.ToInt32() / 10;
                        item = m.WParam.ToInt32() - (m.WParam.ToInt32() / 10) * 10;
                        if (m.WParam.ToInt32() < 0
                            || group >= MelsaNex.USBComm.MimerelKernel.MapInfo.GetLength(0)
                            || item >= MelsaNex.USBComm.MimerelKernel.MapInfo.GetLength(1))
                            break;
                        if (m.LParam.ToInt32() < byte.MinValue || m.LParam.ToInt32() > byte.MaxValue)
                            break;
                        MelsaNex.USBComm.MimerelKernel.MapInfo[group, item] = System.Convert.ToByte(m.LParam.ToInt32());
                        // Cell (16,9), the last one the push loop sends, marks the end of an
                        // upload. Both tables are then saved to the unit, and the screen is told 1
                        // for success or 0 for failure.
                        if (group == 16 && item == 9)
                        {
                            try
                            {
                                // The throws only route a false result to the failure reply. The
                                // set parameters are saved before the map parameters, and a failed
                                // first save skips the second.
                                if (!MelsaNex.USBComm.MimerelKernel.SaveSetParameters()) throw new ApplicationException();
                                if (!MelsaNex.USBComm.MimerelKernel.SaveMapParameters()) throw new ApplicationException();
                            }
                            catch (ApplicationException)
                            {
                                Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ParametersSaved, 0);
                                break;
                            }
                            Microsoft.Win32.Apis.SendMessage(vSGIProcess.Hwnd, MessageBase + 10, (int)MessageTargets.ParametersSaved, 1);
                        }

                    } break; 
                case MessageBase + 10:
                    {
                        m.Result = new IntPtr(MessageBase + 10);
                        // Commands from the screen: wParam chooses the request and lParam carries
                        // its argument.
                        if (m.WParam.ToInt32() == (int)ClientRequests.SafeCloseServer)
                        {
                            // Set before exiting so FormClosing lets the close through.
                            exitrequest = true;
                            System.Windows.Forms.Application.Exit();
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.SoftwareModify)
                        {
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.IdlingCalibrationDialog)
                        {
                            // When no dialog exists yet, reading Visible throws and the catch
                            // creates and shows the first one. A visible dialog is left alone, and
                            // a hidden one is replaced by a new one.
                            try
                            {
                                if (idlingCalibrationDialog.Visible)
                                {
                                    break;
                                }
                                idlingCalibrationDialog = new Mimerel.AutoCalibration.IddlingCalibrationStart();

                                idlingCalibrationDialog.Show();
                            }
                            catch 
                            {
                                idlingCalibrationDialog = new Mimerel.AutoCalibration.IddlingCalibrationStart();
                                idlingCalibrationDialog.Show();
                            }

                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.AutoCalibrationDialog)
                        {
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.FuelMode)
                        {
                            // Only Gasoline and Lpg change the fuel mode. Any other lParam does
                            // nothing.
                            if ((int)m.LParam == (int)MelsaNex.USBComm.Fuel_Mode.Gasoline)
                            {
                                MelsaNex.USBComm.MimerelKernel.ChangeToGasoline();
                            }
                            else if ((int)m.LParam == (int)MelsaNex.USBComm.Fuel_Mode.Lpg)
                            {
                                MelsaNex.USBComm.MimerelKernel.ChangeToLPG();
                            }
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.FULLPERIODSHIFT)
                        {
                            // The four requests that call SetState4_ECU each set one state flag of
                            // the unit, true only when lParam is 1; the first argument is 7 here,
                            // and 1, 5 and 6 in the branches below.
                            MelsaNex.USBComm.MimerelKernel.SetState4_ECU(7, m.LParam.ToInt32() == 1);
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.StopInjector)
                        {
                            // lParam is passed as a byte to choose the injector.
                            MelsaNex.USBComm.MimerelKernel.StopInjector(Convert.ToByte(m.LParam.ToInt32()));
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.UseCompansation)
                        {
                            MelsaNex.USBComm.MimerelKernel.SetState4_ECU(1, m.LParam.ToInt32() == 1);
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.ChgOverWithoutRPM)
                        {
                            MelsaNex.USBComm.MimerelKernel.SetState4_ECU(5, m.LParam.ToInt32() == 1);
                        }
                        else if (m.WParam.ToInt32() == (int)ClientRequests.SequentalInjection)
                        {
                            MelsaNex.USBComm.MimerelKernel.SetState4_ECU(6, m.LParam.ToInt32() == 1);
                        }
                    } break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Win32 show-window codes; ProcessItem.Visible uses SW_SHOW and SW_HIDE.
        /// </summary>
        private enum CmdShow : int
        {
            /// <summary>Hides the window and activates another window.</summary>
            SW_HIDE = 0,
            /// <summary>Activates and displays a window. If the window is minimized
            /// or maximized, the system restores it to its original size and 
            /// position. An application should specify this flag when displaying 
            /// the window for the first time.</summary>
            SW_SHOWNORMAL = 1,
            /// <summary>Same as <see cref="SW_SHOWNORMAL"/>.</summary>
            SW_NORMAL = 1,
            /// <summary>Activates the window and displays it as a minimized window.</summary>
            SW_SHOWMINIMIZED = 2,
            /// <summary>Activates the window and displays it as a maximized window.</summary>
            SW_SHOWMAXIMIZED = 3,
            /// <summary>Maximizes the specified window.</summary>
            SW_MAXIMIZE = 3,
            /// <summary>Displays a window in its most recent size and position. The
            /// active window remains active.</summary>
            SW_SHOWNOACTIVATE = 4,
            /// <summary>Activates the window and displays it in its current size 
            /// and position.</summary>
            SW_SHOW = 5,
            /// <summary>Minimizes the specified window and activates the next 
            /// top-level window in the Z order.</summary>
            SW_MINIMIZE = 6,
            /// <summary>Displays the window as a minimized window. The active window remains 
            /// active.</summary>
            SW_SHOWMINNOACTIVE = 7,
            /// <summary>Displays the window in its current size and position. The 
            /// active window remains active.</summary>
            SW_SHOWNA = 8,
            /// <summary>Activates and displays the window. If the window is minimized 
            /// or maximized, the system restores it to its original size and 
            /// position. An application should specify this flag when restoring 
            /// a minimized window.</summary>
            SW_RESTORE = 9,
            /// <summary>Sets the show state based on the SW_* value specified in the 
            /// STARTUPINFO structure passed to the CreateProcess function by the 
            /// program that started the application.</summary>
            SW_SHOWDEFAULT = 10,
            /// <summary><b>Windows 2000/XP:</b> Minimizes a window, even if the thread
            /// that owns the window is not responding. This flag should only be 
            /// used when minimizing windows from a different thread.</summary>
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        /// <summary>
        /// Sent to the screen as 0, 1 and 2. The machine moves forward one state at a time and
        /// falls back when a step fails.
        /// </summary>
        internal enum connectionstate { noCanDevice, ECUNotFound, Connected };
        /// <summary>
        /// wParam values of MessageBase + 10 received from the screen. The numbers are shared with
        /// the screen process, so changing them breaks the message exchange.
        /// </summary>
        public enum ClientRequests { FuelMode = 0, StopInjector = 1, SafeCloseServer = 2, UseCompansation = 3, ChgOverWithoutRPM = 4, SequentalInjection = 5, IdlingCalibrationDialog = 6, AutoCalibrationDialog = 7, SoftwareModify = 8, FULLPERIODSHIFT =9  }
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelProductInformation;
        private System.Windows.Forms.Label labelProductInformationHeader;
        private System.Windows.Forms.Label labelProductKeyHeader;
        private System.Windows.Forms.Label lblProductKey;
        private System.Windows.Forms.Label labelRegisteredToHeader;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label labelVersionHeader;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label labelStatusHeader;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label labelExpirationHeader;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// wParam values of MessageBase + 10 sent to the screen, naming which value lParam carries;
        /// like ClientRequests, these numbers must match the screen process.
        /// </summary>
        public enum MessageTargets { ManifoldPressure = 0, RegulatorPressure = 1, DifferantialPressure = 2, RPM = 3, RegulatorTemp = 4,LPGLevel =5,gasInj1=6,gasInj2=7,gasInj3=8,gasInj4=9,gasInj5=10,gasInj6=11,gasInj7=12,gasInj8=13,lpgInj1=14,lpgInj2=15,lpgInj3=16,lpgInj4=17,lpgInj5=18,lpgInj6=19,lpgInj7=20,lpgInj8=21,ConnectionState = 22, MapParameters = 23, InjTimeBol = 24, VakumBol = 25 ,FuelMode=26 , ServerAddress =27 , ParametersSaved =28 , ProgressInf =29,ECUVersion=30,ProdYear=31,ProdMonth=32,ProdDay=33,Auto_Set2=34,ecuState4 = 35,CanDevice = 36   }  

        /// <summary>
        /// A window handle paired with the name of the process it was found under, used to
        /// recognise the screen and to show or hide its window.
        /// </summary>
        public class ProcessItem
        {
            public bool IsVSGI7
            {
                get
                {
                    return isVSGI7;
                }
            }
            private bool isVSGI7 = false;
            private string processName;
            private int hwnd;
            private bool visible = true;
            public ProcessItem(int hWnd, string pName)
            {
                this.processName = pName;
                this.hwnd = hWnd;
                // Fixed at construction: only the screen's process name, in any letter case, marks
                // the item as the screen.
                if (pName.ToUpperInvariant() == "MIMERELVSGI") isVSGI7 = true;
            }
            public string ProcessName
            {
                get
                {
                    return processName;
                }
            }
            public int Hwnd
            {
                get
                {
                    return hwnd;
                }
            }
            public bool Visible
            {
                get { return visible; }
                set
                {
                    // ShowWindow is called only when the flag changes. The flag starts true, so
                    // setting it to true first does nothing, even if the window is hidden.
                    if (value == visible) return;
                    visible = value;
                    if (visible)
                    {
                        ShowWindow(hwnd, (int)CmdShow.SW_SHOW);
                    }
                    else
                    {
                        ShowWindow(hwnd, (int)CmdShow.SW_HIDE);
                    }
                }
            }
            /// <summary>
            /// Window title followed by the process name in brackets; for example, a window titled
            /// Tuner from a process named tool gives Tuner(tool). Returns a fixed placeholder when
            /// the window has no title.
            /// </summary>
            public override string ToString()
            {
                int length = 256;
                System.Text.StringBuilder sb = new System.Text.StringBuilder(length);

                // Get the name associated with the handle, if it exists
                if (GetWindowText(hwnd, sb, length) > 0)  // Use text with length
                { return sb.ToString() + "(" + this.ProcessName + ")"; }
                return "Unvisible-Yok";
            }
        }
        /// <summary>
        /// Last form that ran a layout pass, exposed for other classes.
        /// </summary>
        internal static Form1 activeForm = null;
        /// <summary>
        /// Refreshes serverAddress and activeForm on every layout pass; reading Handle creates the
        /// window handle if it does not exist yet.
        /// </summary>
        private void Form1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            serverAddress = this.Handle.ToInt32();
            activeForm = this;
        }

        /// <summary>
        /// The timer is stopped for the length of the step and restarted afterwards, so the next
        /// step starts a full interval after this one ends.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (!CommunicationSuccessful())
            {
                vSGIProcess = null;
                FindVSGIHandle();
                // After a lost screen the interval stays at 100 ms; before that it is the
                // designer's 1 ms.
                timer1.Interval = 100;
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Launch countdown, counted in scans; 0 allows a launch on the next scan that finds
        /// nothing.
        /// </summary>
        private int startCounter=0;
        /// <summary>
        /// Created by FadeIn and disposed once opacity reaches 1.
        /// </summary>
        private System.Windows.Forms.Timer fadeInTimer = null;

        /// <summary>
        /// Used with a null class name, so windows are matched by title only.
        /// </summary>
        [DllImport("User32", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("User32", CharSet = CharSet.Auto)]
        private static extern bool EnableWindow(IntPtr hwnd, bool enabled);

        [DllImport("User32")]
        private static extern int ShowWindow(int hwnd, int nCmdShow);
        [DllImport("User32")]
        private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
    
        /// <summary>
        /// Returns the number of characters copied, which the callers use as a has-title test.
        /// </summary>
        [DllImport("User32")]
        private static extern int GetWindowText(int hwnd, System.Text.StringBuilder lpString, int count);

        

        /// <summary>
        /// Starts a 100 ms timer that raises opacity from the designer's value of 0.
        /// </summary>
        private void FadeIn()
        {
            fadeInTimer = new System.Windows.Forms.Timer();
            fadeInTimer.Tick += this.OnFadeInTimerTick;
            fadeInTimer.Interval = 100;
            fadeInTimer.Enabled = true;
        }

        /// <summary>
        /// Adds 0.15 per tick: 0.90 after six ticks and 1.05 on the seventh, which Form.Opacity
        /// caps at 1. The fade therefore takes about 700 ms, after which the timer is stopped,
        /// unhooked and disposed.
        /// </summary>
        void OnFadeInTimerTick(object source, EventArgs e)
        {
            this.Opacity = this.Opacity + 0.15;
            if (this.Opacity >= 1)
            {
                fadeInTimer.Enabled = false;
                fadeInTimer.Tick -= this.OnFadeInTimerTick;
                fadeInTimer.Dispose();
            }
        }
    }
}
