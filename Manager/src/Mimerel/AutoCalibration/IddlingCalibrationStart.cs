using System.Drawing;
using System.Windows.Forms;
using static MelsaNex.USBComm;
using Mimerel.Statics;
using SolleNix;

namespace Mimerel.AutoCalibration
{
    /// <summary>
    /// Idling calibration, opened by the Manager for the screen. Start runs one step per timer tick
    /// on the kernel's live values (the Manager's own timer keeps them fresh): wait for gasoline;
    /// let RPM and the first gasoline injection time settle and take that time; switch the ECU to
    /// LPG and wait for it; settle again and take the gasoline time on LPG; rescale the one-row map
    /// (MapInfo column 1) and Set2 from the two times and save them to the ECU. A step that does not
    /// finish within StepTimeout ticks, or times out of range, stops the run with that step's text
    /// in red.
    /// </summary>
    public class IddlingCalibrationStart : Form
    {
        private enum Step { Idle, WaitGasoline, Gasoline, WaitLpg, Lpg }
        private const int Samples = 20;         // 2 s of readings at 100 ms a tick
        private const float Deviation = 2F;     // largest coefficient of variation, percent
        private const int StepTimeout = 600;    // 60 s a step

        private Label info = new Label();
        private Label phase = new Label();
        private Label detail = new Label();
        private Button start = new Button();
        private Button close = new Button();
        private Timer timer = new Timer();
        private Step step = Step.Idle;
        private int ticks;
        private BelievableNumber rpm, injection;
        private float gasolineTime;

        public IddlingCalibrationStart()
        {
            Text = strings.sel_mode;
            ClientSize = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            info.SetBounds(12, 12, 396, 48);
            info.Text = strings.per;
            phase.SetBounds(12, 70, 396, 36);
            detail.SetBounds(12, 110, 396, 36);
            start.SetBounds(232, 160, 85, 28);
            start.Text = strings.start;
            start.Click += delegate { Begin(); };
            close.SetBounds(323, 160, 85, 28);
            close.Text = strings.close;
            close.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { info, phase, detail, start, close });
            timer.Interval = 100;
            timer.Tick += delegate { Tick(); };
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Dispose();
            base.OnFormClosed(e);
        }

        private void Begin()
        {
            start.Enabled = false;
            phase.ForeColor = detail.ForeColor = SystemColors.ControlText;
            Enter(Step.WaitGasoline, strings.waitingGas);
            timer.Start();
        }

        /// <summary>
        /// Each step starts with fresh windows: BelievableNumber.Clear keeps the old ready flag.
        /// </summary>
        private void Enter(Step next, string text)
        {
            step = next;
            ticks = 0;
            phase.Text = text;
            detail.Text = "";
            rpm = new BelievableNumber(Samples, Deviation);
            injection = new BelievableNumber(Samples, Deviation);
        }

        private void Tick()
        {
            if (++ticks > StepTimeout)
            {
                Fail(null);
                return;
            }
            switch (step)
            {
                case Step.WaitGasoline:
                    if (MimerelKernel.FuelMode == Fuel_Mode.Gasoline) Enter(Step.Gasoline, strings.collData4Gas);
                    break;
                case Step.Gasoline:
                    if (!Settled()) break;
                    gasolineTime = injection.Value;
                    Enter(Step.WaitLpg, strings.waitinglpg);
                    if (!MimerelKernel.ChangeToLPG()) Fail(null);
                    break;
                case Step.WaitLpg:
                    if (MimerelKernel.FuelMode == Fuel_Mode.Lpg || MimerelKernel.FuelMode == Fuel_Mode.Lpg2) Enter(Step.Lpg, strings.collData4LPG);
                    break;
                case Step.Lpg:
                    if (Settled()) Save(injection.Value);
                    break;
            }
        }

        /// <summary>
        /// Adds one reading of RPM and of the first gasoline injection time; true once both settle.
        /// </summary>
        private bool Settled()
        {
            rpm.Add(MimerelKernel.RPM);
            injection.Add(MimerelKernel.GasolineInjector[0]);
            detail.Text = !rpm.IsNumberReady ? strings.waitSettleRPM : !injection.IsNumberReady ? strings.waitSettleInj : "";
            return rpm.IsNumberReady && injection.IsNumberReady;
        }

        private void Save(float lpgTime)
        {
            timer.Stop();
            byte[] map = new byte[17];
            for (int i = 0; i < map.Length; i++) map[i] = MimerelKernel.MapInfo[i, 1];
            byte set2 = MimerelKernel.SetParameters.Set2;
            byte[] newMap = new byte[17];
            byte newSet2 = 0;
            AutoCalibrationUtils.GenerateExpectedMap(gasolineTime, lpgTime, ref map, ref set2, MimerelKernel.ManifoldVacuumValue, MimerelKernel.SetParameters.MapCompansationConstant, ref newMap, ref newSet2);
            // The map cell at the gasoline time becomes lpgTime - gasolineTime, which must be
            // positive; Set2 0 means the new map stays below the injector dead time.
            if (lpgTime <= gasolineTime || newSet2 == 0)
            {
                Fail(strings.errDiffPress);
                return;
            }
            phase.Text = strings.wait;
            detail.Text = "";
            phase.Refresh();
            if (!AutoCalibrationUtils.SaveParametersToEcu(ref newMap, newSet2))
            {
                Fail(null);
                return;
            }
            phase.Text = strings.calfinish;
            start.Enabled = true;
        }

        /// <summary>
        /// Stops the run; the texts of the step that failed stay, in red, with reason below them.
        /// </summary>
        private void Fail(string reason)
        {
            timer.Stop();
            phase.ForeColor = detail.ForeColor = Color.Red;
            if (reason != null) detail.Text = reason;
            start.Enabled = true;
        }
    }
}
