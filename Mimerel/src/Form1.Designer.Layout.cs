/*
 * Finishes the Windows Forms setup of the main window after its controls exist. It builds the one
 * pressure-gauge tab, places the four toolbar dock areas around a 1012-pixel-wide client area, and
 * wires the timer, the capture file dialogs and the form lifecycle events. It then ends every
 * pending layout suspension and component initialization, with children first and the form last.
 * FinishLayout reads many Form1 fields without creating them, so it must run after they are
 * constructed, because a null field would throw here.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Dundas.Gauges.WinControl;


namespace Mimerel
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void FinishLayout()
		{
			// This resource manager is keyed on the Form1 type and serves the image list stream
			// and the window icon below from the form's embedded resources.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			// The tab, its two appearances and its page are linked before the tab is added, so the
			// tab enters ultraTabControl1 already styled.
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			// ActiveAppearance applies while the tab is selected and uses white for both BackColor
			// and BackColor2, so any gradient between them renders as plain white. Appearance
			// covers the unselected state.
			appearance80.BackColor = System.Drawing.Color.White;
			appearance80.BackColor2 = System.Drawing.Color.White;
			ultraTab1.ActiveAppearance = appearance80;
			appearance81.BackColor = System.Drawing.Color.White;
			ultraTab1.Appearance = appearance81;
			// Binding to ultraTabPageControl1 makes that page's controls the tab's content,
			// including the regulator, differential and manifold pressure gauges that are released
			// further down.
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Basinc Gostergeleri";
			// AddRange with a one-element array appends this tab after any tabs ultraTabControl1
			// already holds.
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// Its location of -10000,-10000 lies far outside the visible area, so the
			// shared-controls page is never seen at its own position.
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(211, 657);
			// 
			// _Form1_Toolbars_Dock_Area_Left
			// 
			this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			// The four dock areas frame the toolbars of ultraToolbarsManager1. Top is 1012 wide
			// and 24 high, left and right start at y=24 and run 683 down, and bottom starts at
			// y=707 because 24 + 683 = 707. Left, right and bottom have zero thickness, so they
			// take no space until a toolbar docks into them.
			this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
			this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 683);
			this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _Form1_Toolbars_Dock_Area_Right
			// 
			this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			// An x of 1012 equals the client width, which puts this zero-wide strip on the right
			// edge.
			this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1012, 24);
			this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
			this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 683);
			this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _Form1_Toolbars_Dock_Area_Top
			// 
			this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
			this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1012, 24);
			this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _Form1_Toolbars_Dock_Area_Bottom
			// 
			this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			// This leaves 730 - 707 = 23 pixels of the client height below the bottom dock area.
			this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 707);
			this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
			this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1012, 0);
			this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// timer1
			// 
			this.timer1.Interval = 1;
			// Interval is in milliseconds, so 1 asks for ticks as often as the message loop
			// allows. timer1_Tick runs on the UI thread between other UI events, and nothing in
			// this block enables the timer.
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// SetKeyName addresses index 0, so the image stream restored from resources must hold
			// at least one image.
			this.imageList2.Images.SetKeyName(0, "");
			// 
			// cap_openFileDialog
			// 
			this.cap_openFileDialog.Filter = "Mimerel Capture Files|*.cap";
			// Both dialogs list only .cap files. FileOk takes a CancelEventHandler, so a handler
			// that sets Cancel keeps the dialog open instead of returning OK.
			this.cap_openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.cap_openFileDialog_FileOk);
			// 
			// cap_saveFileDialog
			// 
			this.cap_saveFileDialog.Filter = "Mimerel Capture Files|*.cap";
			// The save dialog has its own handler, so open and save results are processed apart.
			this.cap_saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.cap_saveFileDialog_FileOk);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// A ClientSize of 1012 by 730 matches the dock area geometry above. AutoScaleBaseSize
			// of 5 by 13 is the font cell the form scales against when the system font differs.
			this.ClientSize = new System.Drawing.Size(1012, 730);
			// Add order sets z-order, and Windows Forms docks from the end of the Controls
			// collection backward. The status bar and toolbar areas therefore claim their edges
			// before Form1_Fill_Panel, which was added first and gets the space left over.
			this.Controls.Add(this.Form1_Fill_Panel);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraStatusBar1);
			// The icon is loaded from resources, but ShowIcon false hides it in the caption bar.
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EltaLio 7.01";
			// Closing fires first and can cancel through its CancelEventArgs. Closed follows only
			// when the close goes ahead, and Load runs once before the form is first shown.
			this.Closed += new System.EventHandler(this.Form1_Closed);
			// Form1_Layout runs each time the form lays out its controls, for example after a
			// resize.
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form1_Layout);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			// ResumeLayout(false) ends a layout suspension without forcing an immediate pass, so
			// these containers are not laid out one by one. EndInit tells an ISupportInitialize
			// component, such as each LPGTim and GasTim gauge, that its batch of property settings
			// is done, so it can apply them together.
			this.ultraTabPageControl28.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim8)).EndInit();
			this.ultraTabPageControl29.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim7)).EndInit();
			this.ultraTabPageControl30.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim6)).EndInit();
			this.ultraTabPageControl31.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim5)).EndInit();
			this.ultraTabPageControl32.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim4)).EndInit();
			this.ultraTabPageControl33.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim3)).EndInit();
			this.ultraTabPageControl34.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim2)).EndInit();
			this.ultraTabPageControl35.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTim1)).EndInit();
			this.ultraTabPageControl36.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim8)).EndInit();
			this.ultraTabPageControl37.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim7)).EndInit();
			this.ultraTabPageControl38.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim6)).EndInit();
			this.ultraTabPageControl39.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim5)).EndInit();
			this.ultraTabPageControl40.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim4)).EndInit();
			this.ultraTabPageControl41.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim3)).EndInit();
			this.ultraTabPageControl42.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim2)).EndInit();
			this.ultraTabPageControl43.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTim1)).EndInit();
			this.ultraTabPageControl27.ResumeLayout(false);
			// The injector header groups follow the same pairing, and each header's EndInit comes
			// before its own ResumeLayout.
			this.lblLPGInjectors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim8)).EndInit();
			this.hdrLPGTim8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim7)).EndInit();
			this.hdrLPGTim7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim6)).EndInit();
			this.hdrLPGTim6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim5)).EndInit();
			this.hdrLPGTim5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim4)).EndInit();
			this.hdrLPGTim4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim3)).EndInit();
			this.hdrLPGTim3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim2)).EndInit();
			this.hdrLPGTim2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrLPGTim1)).EndInit();
			this.hdrLPGTim1.ResumeLayout(false);
			this.lblGasolineInjectors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim8)).EndInit();
			this.hdrGasTim8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim7)).EndInit();
			this.hdrGasTim7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim6)).EndInit();
			this.hdrGasTim6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim5)).EndInit();
			this.hdrGasTim5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim4)).EndInit();
			this.hdrGasTim4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim3)).EndInit();
			this.hdrGasTim3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim2)).EndInit();
			this.hdrGasTim2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hdrGasTim1)).EndInit();
			this.hdrGasTim1.ResumeLayout(false);
			this.ultraTabPageControl25.ResumeLayout(false);
			this.lblMapParameters.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			// numericUpDown1 and pictureBox1 only receive EndInit here, while the panels and group
			// box around them get ResumeLayout.
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel6.ResumeLayout(false);
			this.ultraTabPageControl26.ResumeLayout(false);
			this.ultraTabPageControl24.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			this.lblGasolineFirst.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GasTimFirst)).EndInit();
			this.lblLPGFirst.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LPGTimFirst)).EndInit();
			this.lblLPGLevel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gaugeLPGLevel)).EndInit();
			this.lblTemperature.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Temperature)).EndInit();
			this.lblRPM.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gaugeRPM)).EndInit();
			this.ultraTabPageControl23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl20)).EndInit();
			// Tab controls such as ultraTabControl20 are both initialized components and
			// containers, so each gets EndInit followed by ResumeLayout.
			this.ultraTabControl20.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.img_Loading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
			this.ultraTabPageControl21.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.lblRegulatorPressure.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gaugeRegulator)).EndInit();
			this.lblDifferantialPressure.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gaugeDiffPress)).EndInit();
			this.lblManifoldPressure.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gaugeManifold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			// The toolbars manager is completed before the fill panel and the nested tab controls
			// are resumed.
			this.Form1_Fill_Panel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl3)).EndInit();
			this.ultraTabControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).EndInit();
			this.ultraTabControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			// The form is resumed last, after every nested control has been initialized. Passing
			// false leaves the actual layout to the next pass, for example when the form is shown.
			this.ResumeLayout(false);
		}
	}
}
