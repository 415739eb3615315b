/*
 * Builds the main window's docked panes, three pressure gauges, status bar and toolbar menus
 * inside InitializePanels. The method only sets properties on controls already held in Form1
 * fields and on local helper objects, and wires control events to Form1 handler methods. It runs
 * as one straight sequence: gauge parts, status panels, tools and tabs are created as locals
 * first, then each control is configured and the locals are attached through Add or AddRange
 * calls. The order of the Controls.Add calls decides how the docked panes and splitters share the
 * window width. Toolbar and menu entries get their captions, images and shortcuts by sharing a key
 * with a root tool registered on the manager.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.IO.Ports;

using Dundas.Gauges.WinControl;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using SourceGrid2;
using SourceGrid2.Cells.Virtual;

namespace Mimerel {
    public partial class Form1 : System.Windows.Forms.Form {
        #region Windows Form Designer generated code

        /// <summary>
        /// Every field this method touches must already hold an instance, because setting a
        /// property on a null field throws a NullReferenceException. That includes the buttons,
        /// gauges, tab controls, splitters, panel1, ultraToolbarsManager1 and imageList1. The
        /// method does not construct those controls. It only configures them, nests child controls
        /// and hooks events with +=. A second call would append a fresh set of gauge parts, status
        /// panels, toolbars, tools and tabs to collections that already hold the first set, and
        /// would attach every handler twice.
        /// </summary>
        private void InitializePanels() {
            // Reads Form1's embedded resources. In this method it is used only for the logo image,
            // which is looked up by the key "imgLogo.Image". That key must match the entry in the
            // form's resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            // Each gauge control is built from parts created here: a round dial, its pointer, an
            // optional range, its scale, a numeric readout and an input value. The numbering does
            // not follow screen order. circularGauge1, circularPointer1, circularRange1,
            // circularScale1, numericIndicator1 and inputValue1 go to gaugeRegulator.
            // circularGauge3, circularPointer2, circularScale2, numericIndicator3 and inputValue3
            // go to gaugeDiffPress. circularGauge2, circularPointer3, circularRange2,
            // circularScale3, numericIndicator2 and inputValue2 go to gaugeManifold.
            Dundas.Gauges.WinControl.CircularGauge circularGauge1 = new Dundas.Gauges.WinControl.CircularGauge();
            Dundas.Gauges.WinControl.CircularPointer circularPointer1 = new Dundas.Gauges.WinControl.CircularPointer();
            Dundas.Gauges.WinControl.CircularRange circularRange1 = new Dundas.Gauges.WinControl.CircularRange();
            Dundas.Gauges.WinControl.CircularScale circularScale1 = new Dundas.Gauges.WinControl.CircularScale();
            Dundas.Gauges.WinControl.NumericIndicator numericIndicator1 = new Dundas.Gauges.WinControl.NumericIndicator();
            Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
            Dundas.Gauges.WinControl.CircularGauge circularGauge3 = new Dundas.Gauges.WinControl.CircularGauge();
            Dundas.Gauges.WinControl.CircularPointer circularPointer2 = new Dundas.Gauges.WinControl.CircularPointer();
            Dundas.Gauges.WinControl.CircularScale circularScale2 = new Dundas.Gauges.WinControl.CircularScale();
            Dundas.Gauges.WinControl.NumericIndicator numericIndicator3 = new Dundas.Gauges.WinControl.NumericIndicator();
            Dundas.Gauges.WinControl.InputValue inputValue3 = new Dundas.Gauges.WinControl.InputValue();
            Dundas.Gauges.WinControl.CircularGauge circularGauge2 = new Dundas.Gauges.WinControl.CircularGauge();
            Dundas.Gauges.WinControl.CircularPointer circularPointer3 = new Dundas.Gauges.WinControl.CircularPointer();
            Dundas.Gauges.WinControl.CircularRange circularRange2 = new Dundas.Gauges.WinControl.CircularRange();
            Dundas.Gauges.WinControl.CircularScale circularScale3 = new Dundas.Gauges.WinControl.CircularScale();
            Dundas.Gauges.WinControl.NumericIndicator numericIndicator2 = new Dundas.Gauges.WinControl.NumericIndicator();
            Dundas.Gauges.WinControl.InputValue inputValue2 = new Dundas.Gauges.WinControl.InputValue();
            // Five status bar panels. The first has no Appearance, and each of the other four is
            // paired with its own Appearance object declared right after it.
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            // The tools in this block are instances for toolbars and popup menus. Their key
            // strings, not the variable names, link them to root tools created further down. For
            // example, buttonTool2 and buttonTool10 both carry the key "Ncar", so both show the
            // caption and image that buttonTool22 sets on that key's shared properties.
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ncar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AutoCalibration");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Chg");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Capture");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenCaptured");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCaptured");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ECUSoftware");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ECUSoftware");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Araç");
            // buttonTool9 to buttonTool20 are the entries of the root popup keyed "Araç". Their
            // keys "Scar" and "Ncar" repeat keys used on the Tools toolbar, so the same commands
            // appear in both places.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ncar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveToECU");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            // From here on, most tools are root definitions registered in
            // ultraToolbarsManager1.Tools, one per key. An Appearance declared right after a root
            // tool holds that tool's small image index.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scar");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ncar");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Yakıt Modu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveToECU");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenCaptured");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCaptured");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveECUMapSta");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetECUMap");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            // buttonTool12, buttonTool13, buttonTool14 and buttonTool16 are the language menu
            // entries. They share keys with the root tools buttonTool29, buttonTool30,
            // buttonTool37 and buttonTool38.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Türkçe");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("English");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Russian");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("German");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Türkçe");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("English");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveECUMapSta2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveECUMapSta3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveECUMapSta4");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IdlingCalibration");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AutoCalibration");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IdlingCalibration");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Chg");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ECUSoftware");
            // Two tools carry the key "Modify". buttonTool35 is the entry placed inside the
            // ECUSoftware popup, and buttonTool36 is the root tool whose caption and category that
            // entry shows.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Russian");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("German");
            // Three tabs are created here. ultraTab3 belongs to ultraTabControl3, while ultraTab2
            // and ultraTab21 belong to ultraTabControl2. Each is tied to its page control through
            // TabPage further down.
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            // appearance82 styles the body of ultraTabControl1, and appearance86 styles its scroll
            // track.
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            // No anchor is set, so the button keeps the default top-left anchoring. It shares
            // btn_NewVehicle's 128 by 40 size and its row at y = 80. That button ends at 8 + 128 =
            // 136, which leaves a 48-pixel gap before x = 184.
            this.btn_SaveToECU.Location = new System.Drawing.Point(184, 80);
            this.btn_SaveToECU.Name = "btn_SaveToECU";
            this.btn_SaveToECU.Size = new System.Drawing.Size(128, 40);
            this.btn_SaveToECU.TabIndex = 1;
            this.btn_SaveToECU.Text = "Verileri EKU'ye Kaydet";
            // Because the handler is attached with +=, running this wiring again would call
            // btn_SaveToECU_Click twice per click.
            this.btn_SaveToECU.Click += new System.EventHandler(this.btn_SaveToECU_Click);
            // 
            // btn_NewVehicle
            // 
            this.btn_NewVehicle.Anchor = AnchorStyles.Bottom;
            // Image = 1 is an index into imageList1, which is assigned to the button two lines
            // below. Without that ImageList the index shows nothing. Index 1 is also the small
            // image of the "Ncar" root tool (appearance29), so this button and that tool show the
            // same picture.
            appearance25.Image = 1;
            this.btn_NewVehicle.Appearance = appearance25;
            this.btn_NewVehicle.ImageList = this.imageList1;
            // The button is anchored only to Bottom, so it keeps its distance from the parent's
            // bottom edge and is pinned to neither side. Location and Size are the starting values
            // that anchoring adjusts from.
            this.btn_NewVehicle.Location = new System.Drawing.Point(8, 80);
            this.btn_NewVehicle.Name = "btn_NewVehicle";
            this.btn_NewVehicle.Size = new System.Drawing.Size(128, 40);
            this.btn_NewVehicle.TabIndex = 0;
            this.btn_NewVehicle.Text = "Yeni Araç Kaydet";
            // btn_NewVehicle_Click receives the clicks. Its caption matches the caption of the
            // root "Ncar" tool set further down.
            this.btn_NewVehicle.Click += new System.EventHandler(this.btn_NewVehicle_Click);

            // 
            // imgLogo
            // 
            this.imgLogo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.imgLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // GetObject returns the object stored under this key, and the cast expects an image
            // entry. The same key must exist in Form1's resources, or the picture box gets no
            // image.
            this.imgLogo.Image = ((System.Drawing.Image)(resources.GetObject("imgLogo.Image")));
            this.imgLogo.Location = new System.Drawing.Point(9, 10);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(72, 64);
            // StretchImage scales the image to exactly 72 by 64, whatever its own proportions.
            this.imgLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(PictureBoxSizeMode.StretchImage));
            this.imgLogo.TabIndex = 6;
            this.imgLogo.TabStop = false;
            // The logo starts hidden and is skipped by the Tab key because TabStop is false.
            this.imgLogo.Visible = false;
            // 
            // ultraTabPageControl21
            // 
            this.ultraTabPageControl21.Controls.Add(this.grid1);
            // Tab pages that are not selected are parked at -10000, -10000, off screen. The tab
            // control moves a page into view when its tab is selected.
            this.ultraTabPageControl21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(496, 659);
            // 
            // grid1
            // 
            this.grid1.AutoSizeMinHeight = 10;
            this.grid1.AutoSizeMinWidth = 10;
            // With both stretch options off, columns and rows keep their own sizes instead of
            // growing to fill the grid. The two minimums of 10 set the smallest width and height
            // that automatic sizing gives.
            this.grid1.AutoStretchColumnsToFitWidth = false;
            this.grid1.AutoStretchRowsToFitHeight = false;
            // ContextMenuStyle None turns off the grid's built-in right-click menu.
            this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grid1.CustomSort = false;
            // Dock Fill makes grid1 cover ultraTabPageControl21, so the Location of 0, 0 and Size
            // of 496 by 659 below are the values docking would give anyway.
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Turns on the grid's tooltips. SpecialKeys keeps the default keyboard handling.
            this.grid1.GridToolTipActive = true;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(496, 659);
            this.grid1.SpecialKeys = GridSpecialKeys.Default;
            this.grid1.TabIndex = 2;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.lblRegulatorPressure);
            this.ultraTabPageControl1.Controls.Add(this.lblDifferantialPressure);
            this.ultraTabPageControl1.Controls.Add(this.lblManifoldPressure);
            // Location 2, 2 and width 211 fit this page inside ultraTabControl1's width of 215,
            // with 2 pixels on each side. Unlike ultraTabPageControl21 and the shared pages in
            // this method, it is not parked off screen.
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 2);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(211, 657);
            // ultraTabPageControl1_Resize and ultraTabPageControl1_Paint handle this page. The
            // boxes are anchored Top, Left and Right, so a wider page widens them, but a taller
            // page changes neither their heights nor their y positions.
            this.ultraTabPageControl1.Resize += new System.EventHandler(this.ultraTabPageControl1_Resize);
            this.ultraTabPageControl1.Paint += new PaintEventHandler(this.ultraTabPageControl1_Paint);
            // 
            // lblRegulatorPressure
            // 
            this.lblRegulatorPressure.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            // The transparent background lets the page show through around the gauge.
            this.lblRegulatorPressure.BackColor = System.Drawing.Color.Transparent;
            // The gauge becomes a child of the box and is docked to fill it, so it follows the
            // box's size.
            this.lblRegulatorPressure.Controls.Add(this.gaugeRegulator);
            // An 8.25-point bold font, with 162 passed as the GDI character set byte. An equal
            // font is built separately for the other two boxes and for ultraTabControl1 and
            // ultraTabControl2.
            this.lblRegulatorPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblRegulatorPressure.Location = new System.Drawing.Point(8, 434);
            this.lblRegulatorPressure.Name = "lblRegulatorPressure";
            // The box is 191 wide, leaving 8 pixels on the left and 12 on the right of the
            // 211-wide page, and these margins stretch with it through the anchors.
            this.lblRegulatorPressure.Size = new System.Drawing.Size(191, 213);
            this.lblRegulatorPressure.TabIndex = 3;
            this.lblRegulatorPressure.TabStop = false;
            this.lblRegulatorPressure.Text = "Regulator Basinci (kPa)";
            // Only this box sets UseCompatibleTextRendering, so its caption is drawn with GDI+.
            // The other two boxes keep the application default, so their captions can differ
            // slightly in spacing and width.
            this.lblRegulatorPressure.UseCompatibleTextRendering = true;
            // 
            // gaugeRegulator
            // 
            this.gaugeRegulator.BackColor = System.Drawing.Color.Transparent;
            this.gaugeRegulator.BackFrame.BackColor = System.Drawing.Color.Gold;
            this.gaugeRegulator.BackFrame.BackGradientType = GradientType.None;
            this.gaugeRegulator.BackFrame.FrameColor = System.Drawing.Color.DimGray;
            this.gaugeRegulator.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            this.gaugeRegulator.BackFrame.FrameWidth = 2F;
            this.gaugeRegulator.BackFrame.Shape = BackFrameShape.Rectangular;
            this.gaugeRegulator.BackFrame.Style = BackFrameStyle.None;
            // circularGauge1 is the round dial: a Gold face and a DimGray frame 4 wide, placed at
            // 0, 0 with size 100 by 100 and its pivot at 50, 50. Dundas gauge positions and sizes
            // are relative to the container, so the dial fills it and the needle turns about its
            // centre.
            circularGauge1.BackFrame.BackColor = System.Drawing.Color.Gold;
            circularGauge1.BackFrame.BackGradientType = GradientType.None;
            circularGauge1.BackFrame.FrameColor = System.Drawing.Color.DimGray;
            circularGauge1.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            circularGauge1.BackFrame.FrameWidth = 4F;
            circularGauge1.BackFrame.Shape = BackFrameShape.Circular;
            circularGauge1.BackFrame.Style = BackFrameStyle.Edged;
            circularGauge1.Location.X = 0F;
            circularGauge1.Location.Y = 0F;
            // The dial, pointer, scale and input value are all named "Default". The readout's
            // Parent below is also given as "Default", which matches this dial's name.
            circularGauge1.Name = "Default";
            circularGauge1.PivotPoint.X = 50F;
            circularGauge1.PivotPoint.Y = 50F;
            // The needle is Style4 with a 20-wide cap and no fill gradient. All three gauges use
            // identical pointer settings.
            circularPointer1.CapWidth = 20F;
            circularPointer1.FillGradientType = GradientType.None;
            circularPointer1.Name = "Default";
            circularPointer1.NeedleStyle = NeedleStyle.Style4;
            circularGauge1.Pointers.Add(circularPointer1);
            // The red "MaxLimit" band covers 200 to 275, the top 75 units of the scale, or 3 of
            // its 25-unit intervals. It widens from 5 at its start to 20 at its end. Only the
            // regulator and manifold dials get a band; gaugeDiffPress does not.
            circularRange1.EndValue = 275D;
            circularRange1.EndWidth = 20F;
            circularRange1.FillColor = System.Drawing.Color.Red;
            circularRange1.Name = "MaxLimit";
            circularRange1.StartValue = 200D;
            circularRange1.StartWidth = 5F;
            circularGauge1.Ranges.Add(circularRange1);
            circularScale1.BorderColor = System.Drawing.Color.White;
            circularScale1.FillColor = System.Drawing.Color.Black;
            // The scale runs up to 275 in steps of 25, which from a minimum of 0 gives 275 / 25 =
            // 11 intervals and 12 major marks. The arc starts at 60 degrees and sweeps 240, ending
            // at 300, which leaves a 120-degree gap at the bottom of a dial with scale radius 36.
            circularScale1.Interval = 25D;
            circularScale1.MajorTickMark.BorderWidth = 0;
            circularScale1.MajorTickMark.FillColor = System.Drawing.Color.Black;
            circularScale1.MajorTickMark.Shape = MarkerStyle.Triangle;
            circularScale1.MajorTickMark.Width = 4F;
            // The Maximum of 275 equals the band's EndValue, so the red band ends exactly at the
            // scale's last mark. Changing one without the other would leave the band short of or
            // past the scale end.
            circularScale1.Maximum = 275D;
            circularScale1.MinorTickMark.BorderWidth = 0;
            circularScale1.MinorTickMark.FillColor = System.Drawing.Color.Black;
            circularScale1.MinorTickMark.Width = 2F;
            circularScale1.Name = "Default";
            circularScale1.Radius = 36F;
            circularScale1.StartAngle = 60F;
            circularScale1.SweepAngle = 240F;
            circularScale1.Width = 3F;
            circularGauge1.Scales.Add(circularScale1);
            circularGauge1.Size.Height = 100F;
            circularGauge1.Size.Width = 100F;
            // The dial joins the control's CircularGauges collection only after its pointer, range
            // and scale have been added to it.
            this.gaugeRegulator.CircularGauges.Add(circularGauge1);
            this.gaugeRegulator.Dock = System.Windows.Forms.DockStyle.Fill;
            // Location 3, 16 and the Size of 185 by 194 set below are the box's inner area: 191 -
            // 3 - 3 = 185 wide and 213 - 16 - 3 = 194 high. Dock Fill recomputes both whenever the
            // box resizes.
            this.gaugeRegulator.Location = new System.Drawing.Point(3, 16);
            this.gaugeRegulator.Name = "gaugeRegulator";
            // The digital readout sits on the dial at 30, 72 with size 40 by 10. It spans 30 to 70
            // across, centred on the pivot at 50, and lies below the needle's centre.
            numericIndicator1.BackColor = System.Drawing.Color.Black;
            numericIndicator1.BackGradientEndColor = System.Drawing.Color.DarkGray;
            numericIndicator1.BorderColor = System.Drawing.Color.Black;
            numericIndicator1.DecimalColor = System.Drawing.Color.Maroon;
            numericIndicator1.DigitColor = System.Drawing.Color.White;
            numericIndicator1.LedDimColor = System.Drawing.Color.Empty;
            numericIndicator1.Location.X = 30F;
            numericIndicator1.Location.Y = 72F;
            numericIndicator1.Name = "NumericIndicator1";
            // The readout names its parent by the string "Default", the same name given to
            // circularGauge1.
            numericIndicator1.Parent = "Default";
            numericIndicator1.SeparatorWidth = 0F;
            numericIndicator1.ShadowOffset = 1F;
            numericIndicator1.ShowDecimalPoint = true;
            numericIndicator1.Size.Height = 10F;
            numericIndicator1.Size.Width = 40F;
            // 46.28 is the reading set at construction, before any other code changes the value.
            numericIndicator1.Value = 46.28D;
            this.gaugeRegulator.NumericIndicators.Add(numericIndicator1);
            this.gaugeRegulator.Size = new System.Drawing.Size(185, 194);
            this.gaugeRegulator.TabIndex = 1;
            // Each of the three gauge controls gets exactly one input value, named "Default" like
            // its other parts and added after the dial and readout.
            inputValue1.Name = "Default";
            this.gaugeRegulator.Values.Add(inputValue1);

            // 
            // lblDifferantialPressure
            // 
            this.lblDifferantialPressure.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.lblDifferantialPressure.BackColor = System.Drawing.Color.Transparent;
            this.lblDifferantialPressure.Controls.Add(this.gaugeDiffPress);
            this.lblDifferantialPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            // This box sits directly below the manifold box: that box ends at 3 + 213 = 216, so y
            // = 218 leaves a 2-pixel gap.
            this.lblDifferantialPressure.Location = new System.Drawing.Point(8, 218);
            this.lblDifferantialPressure.Name = "lblDifferantialPressure";
            this.lblDifferantialPressure.Size = new System.Drawing.Size(191, 213);
            this.lblDifferantialPressure.TabIndex = 2;
            this.lblDifferantialPressure.TabStop = false;
            this.lblDifferantialPressure.Text = "Fark Basinci (kPa)";
            // 
            // gaugeDiffPress
            // 
            this.gaugeDiffPress.BackColor = System.Drawing.Color.Transparent;
            this.gaugeDiffPress.BackFrame.BackColor = System.Drawing.Color.Gold;
            this.gaugeDiffPress.BackFrame.BackGradientType = GradientType.None;
            this.gaugeDiffPress.BackFrame.FrameColor = System.Drawing.Color.DimGray;
            this.gaugeDiffPress.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            this.gaugeDiffPress.BackFrame.FrameWidth = 2F;
            this.gaugeDiffPress.BackFrame.Shape = BackFrameShape.Rectangular;
            this.gaugeDiffPress.BackFrame.Style = BackFrameStyle.None;
            // circularGauge3 repeats the regulator dial's frame, pivot and size exactly, but no
            // range is added to it, so it has no red limit band.
            circularGauge3.BackFrame.BackColor = System.Drawing.Color.Gold;
            circularGauge3.BackFrame.BackGradientType = GradientType.None;
            circularGauge3.BackFrame.FrameColor = System.Drawing.Color.DimGray;
            circularGauge3.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            circularGauge3.BackFrame.FrameWidth = 4F;
            circularGauge3.BackFrame.Shape = BackFrameShape.Circular;
            circularGauge3.BackFrame.Style = BackFrameStyle.Edged;
            circularGauge3.Location.X = 0F;
            circularGauge3.Location.Y = 0F;
            circularGauge3.Name = "Default";
            circularGauge3.PivotPoint.X = 50F;
            circularGauge3.PivotPoint.Y = 50F;
            circularPointer2.CapWidth = 20F;
            circularPointer2.FillGradientType = GradientType.None;
            circularPointer2.Name = "Default";
            circularPointer2.NeedleStyle = NeedleStyle.Style4;
            circularGauge3.Pointers.Add(circularPointer2);
            circularScale2.BorderColor = System.Drawing.Color.White;
            circularScale2.FillColor = System.Drawing.Color.Black;
            circularScale2.Interval = 25D;
            circularScale2.MajorTickMark.BorderWidth = 0;
            circularScale2.MajorTickMark.FillColor = System.Drawing.Color.Black;
            circularScale2.MajorTickMark.Shape = MarkerStyle.Triangle;
            circularScale2.MajorTickMark.Width = 4F;
            // The scale matches the other dials, 0 to 275 in steps of 25, so all three dials read
            // on the same scale.
            circularScale2.Maximum = 275D;
            circularScale2.MinorTickMark.BorderWidth = 0;
            circularScale2.MinorTickMark.FillColor = System.Drawing.Color.Black;
            circularScale2.MinorTickMark.Width = 2F;
            circularScale2.Name = "Default";
            circularScale2.Radius = 36F;
            circularScale2.StartAngle = 60F;
            circularScale2.SweepAngle = 240F;
            circularScale2.Width = 3F;
            circularGauge3.Scales.Add(circularScale2);
            circularGauge3.Size.Height = 100F;
            circularGauge3.Size.Width = 100F;
            this.gaugeDiffPress.CircularGauges.Add(circularGauge3);
            this.gaugeDiffPress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeDiffPress.Location = new System.Drawing.Point(3, 16);
            this.gaugeDiffPress.Name = "gaugeDiffPress";
            // This readout differs from the other two. It uses Digits 3 with Decimals 0 and
            // ShowSign None, so it shows whole numbers without a sign. It is placed at 25.6, 70
            // with size 47.8 by 15.6, so it is larger and spans 25.6 to 73.4 across, still centred
            // near the pivot.
            numericIndicator3.BackColor = System.Drawing.Color.Black;
            numericIndicator3.BackGradientEndColor = System.Drawing.Color.DarkGray;
            numericIndicator3.BorderColor = System.Drawing.Color.Black;
            numericIndicator3.DecimalColor = System.Drawing.Color.Maroon;
            numericIndicator3.Decimals = 0;
            numericIndicator3.DigitColor = System.Drawing.Color.White;
            numericIndicator3.Digits = 3;
            numericIndicator3.LedDimColor = System.Drawing.Color.Empty;
            numericIndicator3.Location.X = 25.6F;
            numericIndicator3.Location.Y = 70F;
            numericIndicator3.Name = "NumericIndicator1";
            numericIndicator3.Parent = "Default";
            numericIndicator3.SeparatorWidth = 0F;
            numericIndicator3.ShadowOffset = 1F;
            numericIndicator3.ShowDecimalPoint = true;
            numericIndicator3.ShowSign = ShowSign.None;
            numericIndicator3.Size.Height = 15.6F;
            numericIndicator3.Size.Width = 47.8F;
            numericIndicator3.Value = 46.28D;
            this.gaugeDiffPress.NumericIndicators.Add(numericIndicator3);
            this.gaugeDiffPress.Size = new System.Drawing.Size(185, 194);
            this.gaugeDiffPress.TabIndex = 1;
            inputValue3.Name = "Default";
            this.gaugeDiffPress.Values.Add(inputValue3);

            // 
            // lblManifoldPressure
            // 
            this.lblManifoldPressure.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.lblManifoldPressure.BackColor = System.Drawing.Color.Transparent;
            this.lblManifoldPressure.Controls.Add(this.gaugeManifold);
            this.lblManifoldPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            // Top of the stack, at y = 3 with its 213-pixel height ending at 216.
            this.lblManifoldPressure.Location = new System.Drawing.Point(8, 3);
            this.lblManifoldPressure.Name = "lblManifoldPressure";
            this.lblManifoldPressure.Size = new System.Drawing.Size(191, 213);
            this.lblManifoldPressure.TabIndex = 1;
            this.lblManifoldPressure.TabStop = false;
            this.lblManifoldPressure.Text = "Manifold Basinci (kPa)";
            // 
            // gaugeManifold
            // 
            this.gaugeManifold.BackColor = System.Drawing.Color.Transparent;
            this.gaugeManifold.BackFrame.BackColor = System.Drawing.Color.Gold;
            this.gaugeManifold.BackFrame.BackGradientType = GradientType.None;
            this.gaugeManifold.BackFrame.FrameColor = System.Drawing.Color.DimGray;
            this.gaugeManifold.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            this.gaugeManifold.BackFrame.FrameWidth = 2F;
            this.gaugeManifold.BackFrame.Shape = BackFrameShape.Rectangular;
            this.gaugeManifold.BackFrame.Style = BackFrameStyle.None;
            // circularGauge2 is set up identically to circularGauge1, including the 200 to 275
            // "MaxLimit" band. Each dial owns its own scale, range and pointer objects, so a
            // change made to one dial is not carried to the others.
            circularGauge2.BackFrame.BackColor = System.Drawing.Color.Gold;
            circularGauge2.BackFrame.BackGradientType = GradientType.None;
            circularGauge2.BackFrame.FrameColor = System.Drawing.Color.DimGray;
            circularGauge2.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            circularGauge2.BackFrame.FrameWidth = 4F;
            circularGauge2.BackFrame.Shape = BackFrameShape.Circular;
            circularGauge2.BackFrame.Style = BackFrameStyle.Edged;
            circularGauge2.Location.X = 0F;
            circularGauge2.Location.Y = 0F;
            circularGauge2.Name = "Default";
            circularGauge2.PivotPoint.X = 50F;
            circularGauge2.PivotPoint.Y = 50F;
            circularPointer3.CapWidth = 20F;
            circularPointer3.FillGradientType = GradientType.None;
            circularPointer3.Name = "Default";
            circularPointer3.NeedleStyle = NeedleStyle.Style4;
            circularGauge2.Pointers.Add(circularPointer3);
            circularRange2.EndValue = 275D;
            circularRange2.EndWidth = 20F;
            circularRange2.FillColor = System.Drawing.Color.Red;
            circularRange2.Name = "MaxLimit";
            circularRange2.StartValue = 200D;
            circularRange2.StartWidth = 5F;
            circularGauge2.Ranges.Add(circularRange2);
            circularScale3.BorderColor = System.Drawing.Color.White;
            circularScale3.FillColor = System.Drawing.Color.Black;
            circularScale3.Interval = 25D;
            circularScale3.MajorTickMark.BorderWidth = 0;
            circularScale3.MajorTickMark.FillColor = System.Drawing.Color.Black;
            circularScale3.MajorTickMark.Shape = MarkerStyle.Triangle;
            circularScale3.MajorTickMark.Width = 4F;
            circularScale3.Maximum = 275D;
            circularScale3.MinorTickMark.BorderWidth = 0;
            circularScale3.MinorTickMark.FillColor = System.Drawing.Color.Black;
            circularScale3.MinorTickMark.Width = 2F;
            circularScale3.Name = "Default";
            circularScale3.Radius = 36F;
            circularScale3.StartAngle = 60F;
            circularScale3.SweepAngle = 240F;
            circularScale3.Width = 3F;
            circularGauge2.Scales.Add(circularScale3);
            circularGauge2.Size.Height = 100F;
            circularGauge2.Size.Width = 100F;
            this.gaugeManifold.CircularGauges.Add(circularGauge2);
            this.gaugeManifold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeManifold.Location = new System.Drawing.Point(3, 16);
            this.gaugeManifold.Name = "gaugeManifold";
            numericIndicator2.BackColor = System.Drawing.Color.Black;
            numericIndicator2.BackGradientEndColor = System.Drawing.Color.DarkGray;
            numericIndicator2.BorderColor = System.Drawing.Color.Black;
            numericIndicator2.DecimalColor = System.Drawing.Color.Maroon;
            numericIndicator2.DigitColor = System.Drawing.Color.White;
            numericIndicator2.LedDimColor = System.Drawing.Color.Empty;
            numericIndicator2.Location.X = 30F;
            numericIndicator2.Location.Y = 72F;
            numericIndicator2.Name = "NumericIndicator1";
            numericIndicator2.Parent = "Default";
            numericIndicator2.SeparatorWidth = 0F;
            numericIndicator2.ShadowOffset = 1F;
            numericIndicator2.ShowDecimalPoint = true;
            numericIndicator2.Size.Height = 10F;
            numericIndicator2.Size.Width = 40F;
            numericIndicator2.Value = 46.28D;
            this.gaugeManifold.NumericIndicators.Add(numericIndicator2);
            this.gaugeManifold.Size = new System.Drawing.Size(185, 194);
            this.gaugeManifold.TabIndex = 0;
            inputValue2.Name = "Default";
            this.gaugeManifold.Values.Add(inputValue2);

            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 707);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            // A top padding of 2 pushes the panel contents down within the 23-pixel bar.
            this.ultraStatusBar1.Padding = new Infragistics.Win.UltraWinStatusBar.UIElementMargins(0, 2, 0, 0);
            // Panels appear left to right in this order. The first is a fixed 200-pixel key state
            // panel, and the other four are bold and size themselves to their content.
            this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
			ultraStatusPanel1,
			ultraStatusPanel2,
			ultraStatusPanel3,
			ultraStatusPanel4,
			ultraStatusPanel5});
            this.ultraStatusBar1.Size = new System.Drawing.Size(1012, 23);
            this.ultraStatusBar1.TabIndex = 0;
            // ultraStatusBar1_Click handles clicks anywhere on the bar, whichever panel was hit.
            this.ultraStatusBar1.Click += new System.EventHandler(this.ultraStatusBar1_Click);
            // A KeyState panel draws its keyboard state indicators itself. No text is set on any
            // panel in this method.
            ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyState;
            ultraStatusPanel1.Width = 200;
            // Each bold panel gets its own Appearance even though all four only set Bold, so one
            // can later be restyled without changing the others.
            appearance22.FontData.Bold = DefaultableBoolean.True;
            ultraStatusPanel2.Appearance = appearance22;
            ultraStatusPanel2.SizingMode = ((Infragistics.Win.UltraWinStatusBar.PanelSizingMode)(PanelSizingMode.Automatic));
            appearance24.FontData.Bold = DefaultableBoolean.True;
            ultraStatusPanel3.Appearance = appearance24;
            ultraStatusPanel3.SizingMode = ((Infragistics.Win.UltraWinStatusBar.PanelSizingMode)(PanelSizingMode.Automatic));
            appearance26.FontData.Bold = DefaultableBoolean.True;
            ultraStatusPanel4.Appearance = appearance26;
            ultraStatusPanel4.SizingMode = ((Infragistics.Win.UltraWinStatusBar.PanelSizingMode)(PanelSizingMode.Automatic));
            appearance27.FontData.Bold = DefaultableBoolean.True;
            ultraStatusPanel5.Appearance = appearance27;
            ultraStatusPanel5.SizingMode = ((Infragistics.Win.UltraWinStatusBar.PanelSizingMode)(PanelSizingMode.Automatic));
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
            // ShowFullMenusDelay is in milliseconds. SupportThemes false makes the toolbars use
            // the library's own drawing instead of the system theme.
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.SupportThemes = false;
            // The Tools toolbar sits at row 0, column 0. The ECUSoftware toolbar shares row 0 at
            // column 1, so when shown it appears to the right of Tools.
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "Tools";
            // These five instances depend on root tools with the same keys: "Ncar" is buttonTool22
            // and "Scar" is buttonTool6. "PopupMenuTool1" is popupMenuTool4, captioned Language,
            // and "AutoCalibration" is popupMenuTool6. "Chg" is buttonTool8, captioned "G" on F1.
            // The captions, images and shortcuts all come from those roots.
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            popupMenuTool5,
            popupMenuTool7,
            buttonTool21});
            // The Capture toolbar is defined as floating at 116 by 26 but starts hidden. Its two
            // buttons take images 0 and 2 and the "Capture" category from the roots buttonTool7
            // and buttonTool39.
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.FloatingSize = new System.Drawing.Size(116, 26);
            ultraToolbar2.Text = "Capture";
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5});
            ultraToolbar2.Visible = false;
            // The ECUSoftware toolbar holds only the ECUSoftware popup, whose single "Modify"
            // entry is defined on the root popupMenuTool3. The toolbar starts hidden.
            ultraToolbar3.DockedColumn = 1;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.Text = "ECUSoftware";
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool8});
            ultraToolbar3.Visible = false;
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            // These two flags stop users from customizing or floating any toolbar at run time.
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            // The "Araç" popup is in the "SaveAuto" category and lists the Scar, Ncar, SaveToECU
            // and Exit entries in that order.
            popupMenuTool1.SharedProps.Caption = "Araç";
            popupMenuTool1.SharedProps.Category = "SaveAuto";
            // IsFirstInGroup is an instance property, so only this Exit entry gets a group
            // separator above it. Other instances of "Exit" are unaffected.
            buttonTool20.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool20});
            // Root "Scar" tool: small image 0 and the caption shown by every "Scar" instance, on
            // the Tools toolbar and in the "Araç" menu.
            appearance28.Image = 0;
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance28;
            buttonTool6.SharedProps.Caption = "Araç Dosyası Aç";
            // Root "Ncar" tool: small image 1, the same index btn_NewVehicle uses, and the same
            // caption text as that button.
            appearance29.Image = 1;
            buttonTool22.SharedProps.AppearancesSmall.Appearance = appearance29;
            buttonTool22.SharedProps.Caption = "Yeni Araç Kaydet";
            // Root "Exit" tool; only its caption is set.
            buttonTool24.SharedProps.Caption = "Kapat";
            // The "Yakıt Modu" popup is registered at the root with a caption. No entries are
            // added to it in this method.
            popupMenuTool2.SharedProps.Caption = "Yakıt Modu";
            // Root "SaveToECU" tool. The F10 shortcut sits on the shared properties, so it belongs
            // to the key rather than to one menu entry.
            buttonTool1.SharedProps.Caption = "Verileri Ekü'ye Kaydet";
            buttonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F10;
            // OpenCaptured and SaveCaptured use their keys as captions and share the "Capture"
            // category. Their images are indices 0 and 2.
            appearance33.Image = 0;
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance33;
            buttonTool7.SharedProps.Caption = "OpenCaptured";
            buttonTool7.SharedProps.Category = "Capture";
            appearance34.Image = 2;
            buttonTool39.SharedProps.AppearancesSmall.Appearance = appearance34;
            buttonTool39.SharedProps.Caption = "SaveCaptured";
            buttonTool39.SharedProps.Category = "Capture";
            // Four ECU map save tools share the "SaveAuto" category. SaveECUMapSta is on F5,
            // SaveECUMapSta2 on F6, and SaveECUMapSta3 and SaveECUMapSta4 have no shortcut.
            // ResetECUMap is on F11. Across all tools, the shortcuts in use are F1, F5, F6, F10
            // and F11, each on one tool.
            buttonTool15.SharedProps.Caption = "SaveECUMapSta";
            buttonTool15.SharedProps.Category = "SaveAuto";
            buttonTool15.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
            buttonTool27.SharedProps.Caption = "ResetECUMap";
            buttonTool27.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F11;
            // The popup keyed "PopupMenuTool1" is captioned Language and lists four language
            // entries. Their captions come from the roots buttonTool29, buttonTool30, buttonTool37
            // and buttonTool38.
            popupMenuTool4.SharedProps.Caption = "Language";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool16});
            buttonTool29.SharedProps.Caption = "Türkçe";
            buttonTool30.SharedProps.Caption = "English";
            buttonTool31.SharedProps.Caption = "SaveECUMapSta2";
            buttonTool31.SharedProps.Category = "SaveAuto";
            buttonTool31.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F6;
            buttonTool32.SharedProps.Caption = "SaveECUMapSta3";
            buttonTool32.SharedProps.Category = "SaveAuto";
            buttonTool33.SharedProps.Caption = "SaveECUMapSta4";
            buttonTool33.SharedProps.Category = "SaveAuto";
            // IdlingCalibration and the AutoCalibration popup that contains it share the
            // "AutoCalibration" category.
            buttonTool34.SharedProps.Caption = "IdlingCalibration";
            buttonTool34.SharedProps.Category = "AutoCalibration";
            popupMenuTool6.SharedProps.Caption = "AutoCalibration";
            popupMenuTool6.SharedProps.Category = "AutoCalibration";
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17});
            // Root "Chg" tool: image index 7, the one-letter caption "G" and the F1 shortcut.
            appearance35.Image = 7;
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance35;
            buttonTool8.SharedProps.Caption = "G";
            buttonTool8.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F1;
            // Root "ECUSoftware" popup holding the single "Modify" entry. buttonTool36 below gives
            // that entry the caption "ModifyECUSoftware", which differs from its key.
            popupMenuTool3.SharedProps.Caption = "ECUSoftware";
            popupMenuTool3.SharedProps.Category = "ECUSoftware";
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool35});
            buttonTool36.SharedProps.Caption = "ModifyECUSoftware";
            buttonTool36.SharedProps.Category = "ECUSoftware";
            buttonTool37.SharedProps.Caption = "Russian";
            buttonTool38.SharedProps.Caption = "German";
            // Every root tool is registered here, once per key, 23 in all. Each key used by the
            // toolbar and menu instances above appears in this list.
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool6,
            buttonTool22,
            buttonTool24,
            popupMenuTool2,
            buttonTool1,
            buttonTool7,
            buttonTool39,
            buttonTool15,
            buttonTool27,
            popupMenuTool4,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            popupMenuTool6,
            buttonTool8,
            popupMenuTool3,
            buttonTool36,
            buttonTool37,
            buttonTool38});
            // Every tool click, whether from a toolbar, a menu or a shortcut key, reaches the
            // single ultraToolbarsManager1_ToolClick handler. The clicked tool's key tells them
            // apart, because instances share keys with their roots.
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);

            // 
            // Form1_Fill_Panel
            // 
            this.Form1_Fill_Panel.Controls.Add(this.panel1);
            this.Form1_Fill_Panel.Controls.Add(this.splitter1);
            this.Form1_Fill_Panel.Controls.Add(this.ultraTabControl1);
            // The order of the three Add calls matters, because docking starts from the last
            // control added. ultraTabControl1 (Left, 215 wide) takes x 0 to 215, then splitter1
            // takes 215 to 219. panel1 fills the rest, 219 to 1012, which is its 793 width.
            // Reordering the calls would move the splitter away from the left pane.
            this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Form1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            // Location y = 24 leaves 24 pixels above the panel, and its height of 683 ends at 707,
            // where the status bar starts.
            this.Form1_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
            this.Form1_Fill_Panel.Size = new System.Drawing.Size(1012, 683);
            this.Form1_Fill_Panel.TabIndex = 1;
            // Form1_Fill_Panel_Paint draws on the panel that holds all the docked panes.
            this.Form1_Fill_Panel.Paint += new PaintEventHandler(this.Form1_Fill_Panel_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraTabControl3);
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.ultraTabControl2);
            // The same docking rule applies inside panel1. ultraTabControl2 docks Left over x 0 to
            // 500, splitter2 takes 500 to 504, and ultraTabControl3 fills 504 to 793, which is the
            // 289 width set on it.
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(219, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(793, 683);
            this.panel1.TabIndex = 2;
            // panel1's width changes when splitter1 is dragged or the form is resized, and each
            // change raises panel1_Resize.
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // ultraTabControl3
            // 
            this.ultraTabControl3.Controls.Add(this.ultraTabSharedControlsPage3);
            this.ultraTabControl3.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl3.Location = new System.Drawing.Point(504, 0);
            this.ultraTabControl3.Name = "ultraTabControl3";
            // The shared controls page holds controls shown on every tab of ultraTabControl3. Like
            // other inactive pages, it is parked at -10000, -10000.
            this.ultraTabControl3.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.ultraTabControl3.Size = new System.Drawing.Size(289, 683);
            this.ultraTabControl3.TabIndex = 3;
            // BottomLeft puts the tab strip along the bottom edge, starting from the left. The
            // same orientation is set on all three tab controls.
            this.ultraTabControl3.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            // ultraTab3 is the only tab of ultraTabControl3, and it shows ultraTabPageControl3.
            ultraTab3.TabPage = this.ultraTabPageControl3;
            this.ultraTabControl3.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3});
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(285, 657);
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(500, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(4, 683);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // ultraTabControl2
            // 
            this.ultraTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            // ultraTabControl2 holds two pages: ultraTabPageControl21, which contains grid1, and
            // ultraTabPageControl23.
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl21);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl23);
            this.ultraTabControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraTabControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.ultraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl2.Name = "ultraTabControl2";
            this.ultraTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl2.Size = new System.Drawing.Size(500, 683);
            this.ultraTabControl2.TabIndex = 1;
            this.ultraTabControl2.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            // ultraTab2 comes first and is visible. ultraTab21, whose page holds grid1, starts
            // hidden, so the grid cannot be reached until that tab's Visible is set to true.
            ultraTab2.TabPage = this.ultraTabPageControl23;
            ultraTab2.Text = "Araç Parametreleri";
            ultraTab21.TabPage = this.ultraTabPageControl21;
            ultraTab21.Text = "Elde Edilen Değerler";
            ultraTab21.Visible = false;
            this.ultraTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab21});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(496, 657);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(215, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 683);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ultraTabControl1
            // 
            appearance82.BackColor = System.Drawing.Color.White;
            appearance82.BackColor2 = System.Drawing.Color.White;
            appearance82.ForeColor = System.Drawing.Color.Black;
            this.ultraTabControl1.Appearance = appearance82;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            // appearance86 sets the scroll track's foreground colour to white.
            appearance86.ForeColor = System.Drawing.Color.White;
            this.ultraTabControl1.ScrollTrackAppearance = appearance86;
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(215, 683);
            // ultraTabControl1 alone turns off theme drawing and uses button-style tabs in a
            // single fixed row. The other two tab controls set neither.
            this.ultraTabControl1.SupportThemes = false;
            this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.ultraTabControl1.TabIndex = 0;
            this.ultraTabControl1.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
        }
        #endregion
    }
}
