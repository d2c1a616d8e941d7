using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace A
{
    sealed class BpmParametersDialog :
        Form
    {
        public enum FadeType : uint
        {
            None = 0,
            FadeIn = 1,
            FadeOut = 2,
            FadeInOut = 3,
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TrackBar startBpmTrackBar;
        private System.Windows.Forms.TrackBar stopBpmTrackBar;
        private System.Windows.Forms.TrackBar windowSecondsTrackBar;
        private System.Windows.Forms.Label startBpmLabel;
        private System.Windows.Forms.Label stopBpmLabel;
        private System.Windows.Forms.Label windowSecondsLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label startBpmValueLabel;
        private System.Windows.Forms.Label stopBpmValueLabel;
        private System.Windows.Forms.Label windowSecondsValueLabel;
        private System.Windows.Forms.Button recommendedButton;
        private System.Windows.Forms.RadioButton fullFileRadioButton;
        private System.Windows.Forms.RadioButton rangeRadioButton;
        private System.Windows.Forms.Label shiftLabel;
        private System.Windows.Forms.Label lengthLabel;
        private System.Windows.Forms.TextBox shiftTextBox;
        private System.Windows.Forms.TextBox lengthTextBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        public float StartBpm;
        public float StopBpm;
        public float WindowSeconds;
        public double Shift;
        public double Length;
        public bool FullFile = true;

        public BpmParametersDialog()
        {
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(typeof(BpmParametersDialog));
            this.startBpmTrackBar = new System.Windows.Forms.TrackBar();
            this.stopBpmTrackBar = new System.Windows.Forms.TrackBar();
            this.windowSecondsTrackBar = new System.Windows.Forms.TrackBar();
            this.startBpmLabel = new System.Windows.Forms.Label();
            this.stopBpmLabel = new System.Windows.Forms.Label();
            this.windowSecondsLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.recommendedButton = new System.Windows.Forms.Button();
            this.startBpmValueLabel = new System.Windows.Forms.Label();
            this.stopBpmValueLabel = new System.Windows.Forms.Label();
            this.windowSecondsValueLabel = new System.Windows.Forms.Label();
            this.fullFileRadioButton = new System.Windows.Forms.RadioButton();
            this.rangeRadioButton = new System.Windows.Forms.RadioButton();
            this.shiftLabel = new System.Windows.Forms.Label();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.shiftTextBox = new System.Windows.Forms.TextBox();
            this.lengthTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.startBpmTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopBpmTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowSecondsTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // startBpmTrackBar
            // 
            this.startBpmTrackBar.LargeChange = 10;
            this.startBpmTrackBar.Location = new System.Drawing.Point(109, 80);
            this.startBpmTrackBar.Maximum = 500;
            this.startBpmTrackBar.Minimum = 5;
            this.startBpmTrackBar.Name = "gv";
            this.startBpmTrackBar.Size = new System.Drawing.Size(306, 45);
            this.startBpmTrackBar.TabIndex = 7;
            this.startBpmTrackBar.TickFrequency = 20;
            this.startBpmTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.startBpmTrackBar.Value = 10;
            this.startBpmTrackBar.ValueChanged += new System.EventHandler(this.StartBpmValueChanged);
            // 
            // stopBpmTrackBar
            // 
            this.stopBpmTrackBar.LargeChange = 50;
            this.stopBpmTrackBar.Location = new System.Drawing.Point(109, 136);
            this.stopBpmTrackBar.Maximum = 1000;
            this.stopBpmTrackBar.Minimum = 10;
            this.stopBpmTrackBar.Name = "gw";
            this.stopBpmTrackBar.Size = new System.Drawing.Size(306, 45);
            this.stopBpmTrackBar.TabIndex = 10;
            this.stopBpmTrackBar.TickFrequency = 40;
            this.stopBpmTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.stopBpmTrackBar.Value = 10;
            this.stopBpmTrackBar.ValueChanged += new System.EventHandler(this.StopBpmValueChanged);
            // 
            // windowSecondsTrackBar
            // 
            this.windowSecondsTrackBar.Location = new System.Drawing.Point(109, 189);
            this.windowSecondsTrackBar.Maximum = 200;
            this.windowSecondsTrackBar.Minimum = 1;
            this.windowSecondsTrackBar.Name = "gx";
            this.windowSecondsTrackBar.Size = new System.Drawing.Size(306, 45);
            this.windowSecondsTrackBar.TabIndex = 13;
            this.windowSecondsTrackBar.TickFrequency = 10;
            this.windowSecondsTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.windowSecondsTrackBar.Value = 1;
            this.windowSecondsTrackBar.ValueChanged += new System.EventHandler(this.WindowSecondsValueChanged);
            // 
            // startBpmLabel
            // 
            this.startBpmLabel.AutoSize = true;
            this.startBpmLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startBpmLabel.Location = new System.Drawing.Point(31, 90);
            this.startBpmLabel.Name = "gy";
            this.startBpmLabel.Size = new System.Drawing.Size(76, 18);
            this.startBpmLabel.TabIndex = 6;
            this.startBpmLabel.Text = "Fade in at";
            this.toolTip.SetToolTip(this.startBpmLabel, resources.GetString("gy.ToolTip"));
            // 
            // stopBpmLabel
            // 
            this.stopBpmLabel.AutoSize = true;
            this.stopBpmLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopBpmLabel.Location = new System.Drawing.Point(21, 146);
            this.stopBpmLabel.Name = "gz";
            this.stopBpmLabel.Size = new System.Drawing.Size(86, 18);
            this.stopBpmLabel.TabIndex = 9;
            this.stopBpmLabel.Text = "Fade out at";
            this.toolTip.SetToolTip(this.stopBpmLabel, resources.GetString("gz.ToolTip"));
            // 
            // windowSecondsLabel
            // 
            this.windowSecondsLabel.AutoSize = true;
            this.windowSecondsLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowSecondsLabel.Location = new System.Drawing.Point(8, 199);
            this.windowSecondsLabel.Name = "ha";
            this.windowSecondsLabel.Size = new System.Drawing.Size(99, 18);
            this.windowSecondsLabel.TabIndex = 12;
            this.windowSecondsLabel.Text = "Fade out after";
            this.toolTip.SetToolTip(this.windowSecondsLabel, resources.GetString("ha.ToolTip"));
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(323, 240);
            this.cancelButton.Name = "hb";
            this.cancelButton.Size = new System.Drawing.Size(84, 24);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelClick);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(230, 240);
            this.okButton.Name = "hc";
            this.okButton.Size = new System.Drawing.Size(84, 24);
            this.okButton.TabIndex = 16;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkClick);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 8000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // recommendedButton
            // 
            this.recommendedButton.Location = new System.Drawing.Point(16, 240);
            this.recommendedButton.Name = "hh";
            this.recommendedButton.Size = new System.Drawing.Size(118, 24);
            this.recommendedButton.TabIndex = 15;
            this.recommendedButton.Text = "Recommended";
            this.toolTip.SetToolTip(this.recommendedButton, "Not recommended\r\nif you use Change\r\nDetection");
            this.recommendedButton.UseVisualStyleBackColor = true;
            this.recommendedButton.Click += new System.EventHandler(this.RecommendedClick);
            // 
            // startBpmValueLabel
            // 
            this.startBpmValueLabel.AutoSize = true;
            this.startBpmValueLabel.Location = new System.Drawing.Point(242, 106);
            this.startBpmValueLabel.Name = "he";
            this.startBpmValueLabel.Size = new System.Drawing.Size(13, 13);
            this.startBpmValueLabel.TabIndex = 8;
            this.startBpmValueLabel.Text = "ms";
            this.startBpmValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stopBpmValueLabel
            // 
            this.stopBpmValueLabel.AutoSize = true;
            this.stopBpmValueLabel.Location = new System.Drawing.Point(242, 161);
            this.stopBpmValueLabel.Name = "hf";
            this.stopBpmValueLabel.Size = new System.Drawing.Size(13, 13);
            this.stopBpmValueLabel.TabIndex = 11;
            this.stopBpmValueLabel.Text = "ms";
            this.stopBpmValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // windowSecondsValueLabel
            // 
            this.windowSecondsValueLabel.AutoSize = true;
            this.windowSecondsValueLabel.Location = new System.Drawing.Point(242, 213);
            this.windowSecondsValueLabel.Name = "hg";
            this.windowSecondsValueLabel.Size = new System.Drawing.Size(29, 13);
            this.windowSecondsValueLabel.TabIndex = 14;
            this.windowSecondsValueLabel.Text = "secs";
            this.windowSecondsValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fullFileRadioButton
            // 
            this.fullFileRadioButton.AutoSize = true;
            this.fullFileRadioButton.Checked = true;
            this.fullFileRadioButton.Location = new System.Drawing.Point(14, 13);
            this.fullFileRadioButton.Name = "hi";
            this.fullFileRadioButton.Size = new System.Drawing.Size(108, 17);
            this.fullFileRadioButton.TabIndex = 0;
            this.fullFileRadioButton.TabStop = true;
            this.fullFileRadioButton.Text = "Fade the track in";
            this.toolTip.SetToolTip(this.fullFileRadioButton, "This is suitable for Fixed, \r\nBackground method");
            this.fullFileRadioButton.UseVisualStyleBackColor = true;
            this.fullFileRadioButton.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // rangeRadioButton
            // 
            this.rangeRadioButton.AutoSize = true;
            this.rangeRadioButton.Location = new System.Drawing.Point(14, 35);
            this.rangeRadioButton.Name = "hj";
            this.rangeRadioButton.Size = new System.Drawing.Size(138, 17);
            this.rangeRadioButton.TabIndex = 3;
            this.rangeRadioButton.Text = "Fade the track in range";
            this.toolTip.SetToolTip(this.rangeRadioButton, "This is suitable for Variable method");
            this.rangeRadioButton.UseVisualStyleBackColor = true;
            this.rangeRadioButton.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // shiftLabel
            // 
            this.shiftLabel.AutoSize = true;
            this.shiftLabel.Location = new System.Drawing.Point(193, 19);
            this.shiftLabel.Name = "hk";
            this.shiftLabel.Size = new System.Drawing.Size(100, 13);
            this.shiftLabel.TabIndex = 1;
            this.shiftLabel.Text = "Time Fade Out (S)";
            // 
            // lengthLabel
            // 
            this.lengthLabel.AutoSize = true;
            this.lengthLabel.Location = new System.Drawing.Point(196, 47);
            this.lengthLabel.Name = "hl";
            this.lengthLabel.Size = new System.Drawing.Size(97, 13);
            this.lengthLabel.TabIndex = 4;
            this.lengthLabel.Text = "Cross fade Time (S)";
            // 
            // shiftTextBox
            // 
            this.shiftTextBox.Location = new System.Drawing.Point(300, 17);
            this.shiftTextBox.Name = "hm";
            this.shiftTextBox.Size = new System.Drawing.Size(100, 20);
            this.shiftTextBox.TabIndex = 2;
            this.toolTip.SetToolTip(this.shiftTextBox, "This is only when you select Fade The Track in range");
            this.shiftTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
            // 
            // lengthTextBox
            // 
            this.lengthTextBox.Location = new System.Drawing.Point(300, 44);
            this.lengthTextBox.Name = "hn";
            this.lengthTextBox.Size = new System.Drawing.Size(100, 20);
            this.lengthTextBox.TabIndex = 5;
            this.toolTip.SetToolTip(this.lengthTextBox, "This is only when you select Fade The Track in range");
            this.lengthTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // BpmParametersDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 279);
            this.Controls.Add(this.lengthTextBox);
            this.Controls.Add(this.shiftTextBox);
            this.Controls.Add(this.lengthLabel);
            this.Controls.Add(this.shiftLabel);
            this.Controls.Add(this.rangeRadioButton);
            this.Controls.Add(this.fullFileRadioButton);
            this.Controls.Add(this.recommendedButton);
            this.Controls.Add(this.windowSecondsValueLabel);
            this.Controls.Add(this.stopBpmValueLabel);
            this.Controls.Add(this.startBpmValueLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.windowSecondsLabel);
            this.Controls.Add(this.stopBpmLabel);
            this.Controls.Add(this.startBpmLabel);
            this.Controls.Add(this.windowSecondsTrackBar);
            this.Controls.Add(this.stopBpmTrackBar);
            this.Controls.Add(this.startBpmTrackBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Crossfading";
            this.Load += new System.EventHandler(this.FormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.startBpmTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopBpmTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windowSecondsTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        void FormLoad(
            object sender,
            EventArgs e)
        {
            this.startBpmTrackBar.Value = PlaylistTools.Utilities.Clamp<int>(
                this.startBpmTrackBar.Minimum,
                (int)this.StartBpm,
                this.startBpmTrackBar.Maximum);
            this.stopBpmTrackBar.Value = PlaylistTools.Utilities.Clamp<int>(
                this.stopBpmTrackBar.Minimum,
                (int)this.StopBpm,
                this.stopBpmTrackBar.Maximum);
            this.windowSecondsTrackBar.Value = PlaylistTools.Utilities.Clamp<int>(
                this.windowSecondsTrackBar.Minimum,
                (int)this.WindowSeconds,
                this.windowSecondsTrackBar.Maximum);

            StartBpmValueChanged(null, null);
            StopBpmValueChanged(null, null);
            WindowSecondsValueChanged(null, null);

            this.fullFileRadioButton.Checked = FullFile;
            this.rangeRadioButton.Checked = !FullFile;

            this.shiftTextBox.Text = this.Shift.ToString();
            this.lengthTextBox.Text = this.Length.ToString();

            UpdateRangeControls();

            this.Refresh();
        }

        void StartBpmValueChanged(
            object sender,
            EventArgs e)
        {
            this.startBpmValueLabel.Text = this.startBpmTrackBar.Value.ToString() + " ms";
        }

        void StopBpmValueChanged(
            object sender,
            EventArgs e)
        {
            this.stopBpmValueLabel.Text = this.stopBpmTrackBar.Value.ToString() + " ms";
        }

        void WindowSecondsValueChanged(
            object sender,
            EventArgs e)
        {
            this.windowSecondsValueLabel.Text = this.windowSecondsTrackBar.Value.ToString() + " secs";
        }

        void OkClick(
            object sender,
            EventArgs e)
        {
            StartBpm = startBpmTrackBar.Value;
            StopBpm = stopBpmTrackBar.Value;
            WindowSeconds = windowSecondsTrackBar.Value;
            FullFile = fullFileRadioButton.Checked;

            errorProvider.Clear();

            try
            {
                Shift = double.Parse(shiftTextBox.Text.Trim());
            }
            catch (Exception)
            {
                errorProvider.SetError(
                    shiftTextBox,
                    "Time Fade Out must be a number!");
                return;
            }

            try
            {
                Length = double.Parse(lengthTextBox.Text.Trim());
            }
            catch (Exception)
            {
                errorProvider.SetError(
                    lengthTextBox,
                    "Time Fade Out must be a number!");
                return;
            }

            DialogResult = DialogResult.OK;
            this.Hide();
        }

        void CancelClick(
            object sender,
            EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        void RecommendedClick(
            object sender,
            EventArgs e)
        {
            startBpmTrackBar.Value = 10;
            stopBpmTrackBar.Value = 90;
            windowSecondsTrackBar.Value = 20;
        }

        void UpdateRangeControls()
        {
            bool rangeSelected = !fullFileRadioButton.Checked;

            shiftTextBox.Enabled =
            lengthTextBox.Enabled =
            this.shiftLabel.Enabled =
            this.lengthLabel.Enabled = rangeSelected;
        }

        void RadioButtonClick(
            object sender,
            EventArgs e)
        {
            UpdateRangeControls();
        }

        int GetKeyDigit(KeyEventArgs e)
        {
            int returnValue = 0;
            switch (e.KeyCode)
            {
                case Keys.Back:
                case Keys.Delete:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Right:
                    return returnValue;
            }

            NumberFormatInfo numberFormatInfo = NumberFormatInfo.CurrentInfo;
            string decimalSymbol = numberFormatInfo.NumberDecimalSeparator;
            char keyChar = PlaylistTools.Utilities.GetKeyChar(e);
            if (decimalSymbol.Equals(keyChar.ToString()))
            {
                return returnValue;
            }
            if ((e.KeyValue >= (int)Keys.NumPad0) &&
                (e.KeyValue <= (int)Keys.NumPad9))
            {
                return e.KeyValue - (int)Keys.NumPad0;
            }
            if ((e.KeyValue >= (int)Keys.D0) &&
                (e.KeyValue <= (int)Keys.D9))
            {
                return e.KeyValue - (int)Keys.D0;
            }
            return -1;
        }

        void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            int digit = GetKeyDigit(e);
            if (digit == -1)
                e.SuppressKeyPress = true;
        }
    }
}
