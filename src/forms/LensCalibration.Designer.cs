namespace tgui.forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class LensCalibration : Form
    {
        public const int HT_CAPTION = 2;
        public const int WM_NCLBUTTONDOWN = 161;
        private bool fake3d;
        private Font drawFont = new Font("Arial", 16f);
        private SolidBrush drawBrush = new SolidBrush(Color.Green);
        private StringFormat format = new StringFormat();
        private Pen pen = new Pen(new SolidBrush(Color.Black), 3f);
        private SimpleImageSlider sliderA = new SimpleImageSlider();
        private SimpleImageSlider sliderB = new SimpleImageSlider();
        private SimpleImageButton buttonPlusA = new SimpleImageButton();
        private SimpleImageButton buttonMinusA = new SimpleImageButton();
        private SimpleImageButton buttonNextA = new SimpleImageButton();
        private SimpleImageButton buttonPrevA = new SimpleImageButton();
        private SimpleImageButton buttonPlusB = new SimpleImageButton();
        private SimpleImageButton buttonMinusB = new SimpleImageButton();
        private SimpleImageButton buttonNextB = new SimpleImageButton();
        private SimpleImageButton buttonPrevB = new SimpleImageButton();
        private SimpleImageButton buttonCancelA = new SimpleImageButton();
        private SimpleImageButton buttonCancelB = new SimpleImageButton();
        private SimpleImageButton buttonApplyA = new SimpleImageButton();
        private SimpleImageButton buttonApplyB = new SimpleImageButton();
        private Bitmap background;
        private Bitmap calibrationGrid = tgui.Properties.Resources.calibrationGrid;
        private IContainer components = null;
        private MainForm mainForm;
        private int lensCmd;
        private LENS_STEPS currentStep = LENS_STEPS.SCREEN_X;
        private tgui.data.UISettings settings;
        private tgui.data.UISettings.LensCalibrationParams prevLensParams = new tgui.data.UISettings.LensCalibrationParams();

        public LensCalibration()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.sliderA.OnSliderChange += new EventHandler<int>(this.slider_OnSliderChange);
            this.sliderB.OnSliderChange += new EventHandler<int>(this.slider_OnSliderChange);
            this.KeyUp += new KeyEventHandler(this.onKeyPress);
        }

        public void init(MainForm mainForm, tgui.data.UISettings settings, Bitmap background, int fake3dmode)
        {
            int width;
            this.mainForm = mainForm;
            this.settings = settings;
            settings.currentParams.copy(this.prevLensParams);
            this.background = background;
            if (background != null)
            {
                this.fake3d = tglib.data.DataBridge.determineFake3d(fake3dmode, background.Width, background.Height);
            }
            if (this.fake3d)
            {
                base.Size = new Size(0x1ab, 480);
                width = (int) (base.Size.Width * 0.44f);
                this.setupButtons(new Point((base.Size.Width - width) / 2, (int) (base.Size.Height * 0.55f)), width, this.sliderA, this.buttonMinusA, this.buttonPrevA, this.buttonNextA, this.buttonPlusA, this.buttonCancelA, this.buttonApplyA);
            }
            else
            {
                base.Size = new Size(0x356, 480);
                width = (int) (base.Size.Width * 0.22f);
                this.setupButtons(new Point(((int) ((base.Size.Width * 0.5f) - width)) / 2, (int) (base.Size.Height * 0.55f)), width, this.sliderA, this.buttonMinusA, this.buttonPrevA, this.buttonNextA, this.buttonPlusA, this.buttonCancelA, this.buttonApplyA);
                this.setupButtons(new Point(((int) ((base.Size.Width * 1.5f) - width)) / 2, (int) (base.Size.Height * 0.55f)), width, this.sliderB, this.buttonMinusB, this.buttonPrevB, this.buttonNextB, this.buttonPlusB, this.buttonCancelB, this.buttonApplyB);
            }
            this.format.LineAlignment = StringAlignment.Center;
            this.format.Alignment = StringAlignment.Center;
            base.MouseWheel += new MouseEventHandler(this.form_MouseWheel);
            this.currentStep = LENS_STEPS.NONE;
            this.nextStep(true);
        }

        private void setupButtons(Point startLocation, int width, SimpleImageSlider slider, SimpleImageButton minus, SimpleImageButton prev, SimpleImageButton next, SimpleImageButton plus, SimpleImageButton cancel, SimpleImageButton apply)
        {
            slider.Size = new Size(width, base.Size.Height / 0x10);
            slider.Location = startLocation;
            base.Controls.Add(slider);
            minus.Size = new Size(slider.Size.Width / 4, slider.Size.Height);
            minus.Location = new Point(slider.Location.X, (int) (slider.Location.Y + (slider.Size.Height * 1.1)));
            minus.TextSwitch = new string[] { "-" };
            minus.Click += new EventHandler(this.buttonMinus_Click);
            base.Controls.Add(minus);
            prev.Size = new Size(slider.Size.Width / 4, slider.Size.Height);
            prev.Location = new Point(minus.Location.X + minus.Size.Width, (int) (slider.Location.Y + (slider.Size.Height * 1.1)));
            prev.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonPrev", null, true);
            prev.Click += new EventHandler(this.buttonPrev_Click);
            base.Controls.Add(prev);
            next.Size = new Size(slider.Size.Width / 4, slider.Size.Height);
            next.Location = new Point(prev.Location.X + prev.Size.Width, (int) (slider.Location.Y + (slider.Size.Height * 1.1)));
            next.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonNext", null, true);
            next.Click += new EventHandler(this.buttonNext_Click);
            base.Controls.Add(next);
            plus.Size = new Size(slider.Size.Width / 4, slider.Size.Height);
            plus.Location = new Point(next.Location.X + next.Size.Width, (int) (slider.Location.Y + (slider.Size.Height * 1.1)));
            plus.TextSwitch = new string[] { "+" };
            plus.Click += new EventHandler(this.buttonPlus_Click);
            base.Controls.Add(plus);
            cancel.Size = new Size(base.Size.Height / 7, base.Size.Height / 0x10);
            cancel.Location = new Point(slider.Location.X + slider.Width, cancel.Height);
            cancel.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonCancel", null, true);
            cancel.Click += new EventHandler(this.buttonCancel_Click);
            base.Controls.Add(cancel);
            apply.Size = new Size(base.Size.Height / 7, base.Size.Height / 0x10);
            apply.Location = new Point((slider.Location.X + slider.Width) - (cancel.Width * 2), cancel.Height);
            apply.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonOk", null, true);
            apply.Click += new EventHandler(this.buttonApply_Click);
            base.Controls.Add(apply);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            this.close(false);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.close(true);
        }

        private void buttonMinus_Click(object sender, EventArgs e)
        {
            this.sliderA.valueChange(-5);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            this.nextStep(true);
        }

        private void buttonPlus_Click(object sender, EventArgs e)
        {
            this.sliderA.valueChange(5);
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            this.prevStep();
        }

        private void close(bool cancel)
        {
            if (cancel)
            {
                this.prevLensParams.copy(this.settings.currentParams);
                this.mainForm.setLensCalibration(this.settings.currentParams);
            }
            this.UIThread(delegate {
                base.Dispose();
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                this.drawFont.Dispose();
                this.drawBrush.Dispose();
                this.format.Dispose();
                this.pen.Dispose();
                this.calibrationGrid.Dispose();
            }
            base.Dispose(disposing);
        }

        private void form_MouseWheel(object sender, MouseEventArgs e)
        {
            this.sliderA.mouseWheel(e.Delta, true, 0.01f);
        }

        internal void buttonLabels()
        {
            if (this.currentStep == LENS_STEPS.CHROMA)
            {
                this.buttonNextA.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonOk", null, true);
                this.buttonNextB.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonOk", null, true);
            }
            else
            {
                this.buttonNextA.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonNext", null, true);
                this.buttonNextB.TextSwitch = lang.Localisation.getInstance().getMultiLabel("buttonNext", null, true);
            }
            if (this.currentStep == LENS_STEPS.SCREEN_X)
            {
                this.buttonPrevA.Visible = false;
                this.buttonPrevB.Visible = false;
            }
            else
            {
                this.buttonPrevA.Visible = true;
                this.buttonPrevB.Visible = true;
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(LensCalibration));
            this.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x11c, 0x105);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "LensCalibration";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LensCalibration";
            base.MouseDown += new MouseEventHandler(this.LensCalibration_MouseDown);
            this.ResumeLayout(false);
        }

        private void LensCalibration_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(base.Handle, 161, 2, 0);
            }
        }

        public void nextStep(bool shouldClose = true)
        {
            if (this.currentStep < LENS_STEPS.CHROMA)
            {
                this.currentStep += 1;
                this.updateStep();
                this.buttonLabels();
            }
            else if (shouldClose)
            {
                this.close(false);
            }
        }

        private void onKeyPress(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Add) || (e.KeyCode == Keys.Up))
            {
                this.buttonPlus_Click(null, null);
            }
            if ((e.KeyCode == Keys.Subtract) || (e.KeyCode == Keys.Down))
            {
                this.buttonMinus_Click(null, null);
            }
            if ((e.KeyCode == Keys.Space) || (e.KeyCode == Keys.Right))
            {
                this.nextStep(false);
            }
            if (e.KeyCode == Keys.Left)
            {
                this.prevStep();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.close(true);
            }
            if (e.KeyCode == Keys.Return)
            {
                this.close(false);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            if (this.background != null)
            {
                graphics.DrawImage(this.background, 0, 0, base.Size.Width, base.Size.Height);
            }
            if (!this.fake3d)
            {
                graphics.DrawImage(this.calibrationGrid, 0, 0, base.Size.Width / 2, base.Size.Height);
                graphics.DrawImage(this.calibrationGrid, base.Size.Width / 2, 0, base.Size.Width / 2, base.Size.Height);
            }
            else
            {
                graphics.DrawImage(this.calibrationGrid, 0, 0, base.Size.Width, base.Size.Height);
            }
        }

        public void prevStep()
        {
            if (this.currentStep > LENS_STEPS.SCREEN_X)
            {
                this.currentStep -= 1;
                this.updateStep();
                this.buttonLabels();
            }
        }

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        private void slider_OnSliderChange(object sender, int e)
        {
            this.mainForm.externalLensCmd(this.lensCmd, ((SimpleImageSlider) sender).getValue() * 10, true);
            this.sliderA.Text = this.currentStep.ToString().Replace("_", " ") + " " + ((SimpleImageSlider) sender).getValue();
            this.sliderB.Text = this.currentStep.ToString().Replace("_", " ") + " " + ((SimpleImageSlider) sender).getValue();
            if (sender == this.sliderA)
            {
                this.sliderB.setValue(((SimpleImageSlider) sender).getValue(), true);
            }
            else
            {
                this.sliderA.setValue(((SimpleImageSlider) sender).getValue(), true);
            }
        }

        public void updateStep()
        {
            switch (this.currentStep)
            {
                case LENS_STEPS.SCREEN_X:
                    this.sliderA.setValue(this.settings.currentParams.absScreenCenterX / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absScreenCenterX / 10, false);
                    this.lensCmd = 0x11;
                    break;

                case LENS_STEPS.SCREEN_Y:
                    this.sliderA.setValue(this.settings.currentParams.absScreenCenterY / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absScreenCenterY / 10, false);
                    this.lensCmd = 0x12;
                    break;

                case LENS_STEPS.LENS_X:
                    this.sliderA.setValue(this.settings.currentParams.absLensCenterX / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absLensCenterX / 10, false);
                    this.lensCmd = 0x13;
                    break;

                case LENS_STEPS.LENS_Y:
                    this.sliderA.setValue(this.settings.currentParams.absLensCenterY / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absLensCenterY / 10, false);
                    this.lensCmd = 20;
                    break;

                case LENS_STEPS.SCALE_X:
                    this.sliderA.setValue(this.settings.currentParams.absScaleX / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absScaleX / 10, false);
                    this.lensCmd = 0x15;
                    break;

                case LENS_STEPS.SCALE_Y:
                    this.sliderA.setValue(this.settings.currentParams.absScaleY / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absScaleY / 10, false);
                    this.lensCmd = 0x16;
                    break;

                case LENS_STEPS.WARP_X:
                    this.sliderA.setValue(this.settings.currentParams.absWarpX / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absWarpX / 10, false);
                    this.lensCmd = 0x19;
                    break;

                case LENS_STEPS.WARP_Y:
                    this.sliderA.setValue(this.settings.currentParams.absWarpY / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absWarpY / 10, false);
                    this.lensCmd = 0x1a;
                    break;

                case LENS_STEPS.WARP_Z:
                    this.sliderA.setValue(this.settings.currentParams.absWarpZ / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absWarpZ / 10, false);
                    this.lensCmd = 0x1b;
                    break;

                case LENS_STEPS.CHROMA:
                    this.sliderA.setValue(this.settings.currentParams.absChroma / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absChroma / 10, false);
                    this.lensCmd = 0x1d;
                    break;

                default:
                    this.currentStep = LENS_STEPS.SCREEN_X;
                    this.sliderA.setValue(this.settings.currentParams.absScreenCenterX / 10, false);
                    this.sliderB.setValue(this.settings.currentParams.absScreenCenterX / 10, false);
                    this.lensCmd = 0x11;
                    break;
            }
            this.sliderA.Text = lang.Localisation.getInstance().getLabel(this.currentStep.ToString().Replace("_", " "), null) + " " + this.sliderA.getValue();
            this.sliderB.Text = lang.Localisation.getInstance().getLabel(this.currentStep.ToString().Replace("_", " "), null) + " " + this.sliderB.getValue();
            this.sliderA.Invalidate();
            this.sliderB.Invalidate();
        }

        private enum LENS_STEPS
        {
            NONE,
            SCREEN_X,
            SCREEN_Y,
            LENS_X,
            LENS_Y,
            SCALE_X,
            SCALE_Y,
            WARP_X,
            WARP_Y,
            WARP_Z,
            CHROMA
        }
    }
}
