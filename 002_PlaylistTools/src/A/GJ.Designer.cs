using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace A
{
    sealed class GJ :
        Form
    {
        public enum FadeType : uint
        {
            None = 0,
            FadeIn = 1,
            FadeOut = 2,
            FadeInOut = 3,
        }

        // private fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TrackBar fadeInTrackBar;
        private System.Windows.Forms.TrackBar fadeOutTrackBar;
        private System.Windows.Forms.TrackBar fadeOutAfterTrackBar;
        private System.Windows.Forms.Label fadeInLabel;
        private System.Windows.Forms.Label fadeOutLabel;
        private System.Windows.Forms.Label fadeOutAfterLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label fadeInValueLabel;
        private System.Windows.Forms.Label fadeOutValueLabel;
        private System.Windows.Forms.Label fadeOutAfterValueLabel;
        private System.Windows.Forms.Button recommendedButton;
        private System.Windows.Forms.RadioButton fadeInRadioButton;
        private System.Windows.Forms.RadioButton fadeInRangeRadioButton;
        private System.Windows.Forms.Label timeFadeOutLabel;
        private System.Windows.Forms.Label crossFadeTimeLabel;
        private System.Windows.Forms.TextBox timeFadeOutTextBox;
        private System.Windows.Forms.TextBox crossFadeTimeTextBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        public float FadeIn;
        public float FadeOut;
        public float FadeOutAfter;
        public double TimeFadeOut;
        public double CrossFadeTime;
        public bool FadeTrackIn = true;

        // public constructor
        public GJ()
        {
            InitializeComponent();
        }

        // protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // private methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(typeof(GJ));
            this.fadeInTrackBar = new System.Windows.Forms.TrackBar();
            this.fadeOutTrackBar = new System.Windows.Forms.TrackBar();
            this.fadeOutAfterTrackBar = new System.Windows.Forms.TrackBar();
            this.fadeInLabel = new System.Windows.Forms.Label();
            this.fadeOutLabel = new System.Windows.Forms.Label();
            this.fadeOutAfterLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.recommendedButton = new System.Windows.Forms.Button();
            this.fadeInValueLabel = new System.Windows.Forms.Label();
            this.fadeOutValueLabel = new System.Windows.Forms.Label();
            this.fadeOutAfterValueLabel = new System.Windows.Forms.Label();
            this.fadeInRadioButton = new System.Windows.Forms.RadioButton();
            this.fadeInRangeRadioButton = new System.Windows.Forms.RadioButton();
            this.timeFadeOutLabel = new System.Windows.Forms.Label();
            this.crossFadeTimeLabel = new System.Windows.Forms.Label();
            this.timeFadeOutTextBox = new System.Windows.Forms.TextBox();
            this.crossFadeTimeTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fadeInTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fadeOutTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fadeOutAfterTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // fadeInTrackBar
            // 
            this.fadeInTrackBar.LargeChange = 10;
            this.fadeInTrackBar.Location = new System.Drawing.Point(109, 80);
            this.fadeInTrackBar.Maximum = 500;
            this.fadeInTrackBar.Minimum = 5;
            this.fadeInTrackBar.Name = "gv";
            this.fadeInTrackBar.Size = new System.Drawing.Size(306, 45);
            this.fadeInTrackBar.TabIndex = 7;
            this.fadeInTrackBar.TickFrequency = 20;
            this.fadeInTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.fadeInTrackBar.Value = 10;
            this.fadeInTrackBar.ValueChanged += new System.EventHandler(this.FadeInValueChanged);
            // 
            // fadeOutTrackBar
            // 
            this.fadeOutTrackBar.LargeChange = 50;
            this.fadeOutTrackBar.Location = new System.Drawing.Point(109, 136);
            this.fadeOutTrackBar.Maximum = 1000;
            this.fadeOutTrackBar.Minimum = 10;
            this.fadeOutTrackBar.Name = "gw";
            this.fadeOutTrackBar.Size = new System.Drawing.Size(306, 45);
            this.fadeOutTrackBar.TabIndex = 10;
            this.fadeOutTrackBar.TickFrequency = 40;
            this.fadeOutTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.fadeOutTrackBar.Value = 10;
            this.fadeOutTrackBar.ValueChanged += new System.EventHandler(this.FadeOutValueChanged);
            // 
            // fadeOutAfterTrackBar
            // 
            this.fadeOutAfterTrackBar.Location = new System.Drawing.Point(109, 189);
            this.fadeOutAfterTrackBar.Maximum = 200;
            this.fadeOutAfterTrackBar.Minimum = 1;
            this.fadeOutAfterTrackBar.Name = "gx";
            this.fadeOutAfterTrackBar.Size = new System.Drawing.Size(306, 45);
            this.fadeOutAfterTrackBar.TabIndex = 13;
            this.fadeOutAfterTrackBar.TickFrequency = 10;
            this.fadeOutAfterTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.fadeOutAfterTrackBar.Value = 1;
            this.fadeOutAfterTrackBar.ValueChanged += new System.EventHandler(this.FadeOutAfterValueChanged);
            // 
            // fadeInLabel
            // 
            this.fadeInLabel.AutoSize = true;
            this.fadeInLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fadeInLabel.Location = new System.Drawing.Point(31, 90);
            this.fadeInLabel.Name = "gy";
            this.fadeInLabel.Size = new System.Drawing.Size(76, 18);
            this.fadeInLabel.TabIndex = 6;
            this.fadeInLabel.Text = "Fade in at";
            this.toolTip.SetToolTip(this.fadeInLabel, resources.GetString("gy.ToolTip"));
            // 
            // fadeOutLabel
            // 
            this.fadeOutLabel.AutoSize = true;
            this.fadeOutLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fadeOutLabel.Location = new System.Drawing.Point(21, 146);
            this.fadeOutLabel.Name = "gz";
            this.fadeOutLabel.Size = new System.Drawing.Size(86, 18);
            this.fadeOutLabel.TabIndex = 9;
            this.fadeOutLabel.Text = "Fade out at";
            this.toolTip.SetToolTip(this.fadeOutLabel, resources.GetString("gz.ToolTip"));
            // 
            // fadeOutAfterLabel
            // 
            this.fadeOutAfterLabel.AutoSize = true;
            this.fadeOutAfterLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fadeOutAfterLabel.Location = new System.Drawing.Point(8, 199);
            this.fadeOutAfterLabel.Name = "ha";
            this.fadeOutAfterLabel.Size = new System.Drawing.Size(99, 18);
            this.fadeOutAfterLabel.TabIndex = 12;
            this.fadeOutAfterLabel.Text = "Fade out after";
            this.toolTip.SetToolTip(this.fadeOutAfterLabel, resources.GetString("ha.ToolTip"));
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
            // fadeInValueLabel
            // 
            this.fadeInValueLabel.AutoSize = true;
            this.fadeInValueLabel.Location = new System.Drawing.Point(242, 106);
            this.fadeInValueLabel.Name = "he";
            this.fadeInValueLabel.Size = new System.Drawing.Size(13, 13);
            this.fadeInValueLabel.TabIndex = 8;
            this.fadeInValueLabel.Text = "ms";
            this.fadeInValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fadeOutValueLabel
            // 
            this.fadeOutValueLabel.AutoSize = true;
            this.fadeOutValueLabel.Location = new System.Drawing.Point(242, 161);
            this.fadeOutValueLabel.Name = "hf";
            this.fadeOutValueLabel.Size = new System.Drawing.Size(13, 13);
            this.fadeOutValueLabel.TabIndex = 11;
            this.fadeOutValueLabel.Text = "ms";
            this.fadeOutValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fadeOutAfterValueLabel
            // 
            this.fadeOutAfterValueLabel.AutoSize = true;
            this.fadeOutAfterValueLabel.Location = new System.Drawing.Point(242, 213);
            this.fadeOutAfterValueLabel.Name = "hg";
            this.fadeOutAfterValueLabel.Size = new System.Drawing.Size(29, 13);
            this.fadeOutAfterValueLabel.TabIndex = 14;
            this.fadeOutAfterValueLabel.Text = "secs";
            this.fadeOutAfterValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fadeInRadioButton
            // 
            this.fadeInRadioButton.AutoSize = true;
            this.fadeInRadioButton.Checked = true;
            this.fadeInRadioButton.Location = new System.Drawing.Point(14, 13);
            this.fadeInRadioButton.Name = "hi";
            this.fadeInRadioButton.Size = new System.Drawing.Size(108, 17);
            this.fadeInRadioButton.TabIndex = 0;
            this.fadeInRadioButton.TabStop = true;
            this.fadeInRadioButton.Text = "Fade the track in";
            this.toolTip.SetToolTip(this.fadeInRadioButton, "This is suitable for Fixed, \r\nBackground method");
            this.fadeInRadioButton.UseVisualStyleBackColor = true;
            this.fadeInRadioButton.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // fadeInRangeRadioButton
            // 
            this.fadeInRangeRadioButton.AutoSize = true;
            this.fadeInRangeRadioButton.Location = new System.Drawing.Point(14, 35);
            this.fadeInRangeRadioButton.Name = "hj";
            this.fadeInRangeRadioButton.Size = new System.Drawing.Size(138, 17);
            this.fadeInRangeRadioButton.TabIndex = 3;
            this.fadeInRangeRadioButton.Text = "Fade the track in range";
            this.toolTip.SetToolTip(this.fadeInRangeRadioButton, "This is suitable for Variable method");
            this.fadeInRangeRadioButton.UseVisualStyleBackColor = true;
            this.fadeInRangeRadioButton.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // timeFadeOutLabel
            // 
            this.timeFadeOutLabel.AutoSize = true;
            this.timeFadeOutLabel.Location = new System.Drawing.Point(193, 19);
            this.timeFadeOutLabel.Name = "hk";
            this.timeFadeOutLabel.Size = new System.Drawing.Size(100, 13);
            this.timeFadeOutLabel.TabIndex = 1;
            this.timeFadeOutLabel.Text = "Time Fade Out (S)";
            // 
            // crossFadeTimeLabel
            // 
            this.crossFadeTimeLabel.AutoSize = true;
            this.crossFadeTimeLabel.Location = new System.Drawing.Point(196, 47);
            this.crossFadeTimeLabel.Name = "hl";
            this.crossFadeTimeLabel.Size = new System.Drawing.Size(97, 13);
            this.crossFadeTimeLabel.TabIndex = 4;
            this.crossFadeTimeLabel.Text = "Cross fade Time (S)";
            // 
            // timeFadeOutTextBox
            // 
            this.timeFadeOutTextBox.Location = new System.Drawing.Point(300, 17);
            this.timeFadeOutTextBox.Name = "hm";
            this.timeFadeOutTextBox.Size = new System.Drawing.Size(100, 20);
            this.timeFadeOutTextBox.TabIndex = 2;
            this.toolTip.SetToolTip(this.timeFadeOutTextBox, "This is only when you select Fade The Track in range");
            this.timeFadeOutTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
            // 
            // crossFadeTimeTextBox
            // 
            this.crossFadeTimeTextBox.Location = new System.Drawing.Point(300, 44);
            this.crossFadeTimeTextBox.Name = "hn";
            this.crossFadeTimeTextBox.Size = new System.Drawing.Size(100, 20);
            this.crossFadeTimeTextBox.TabIndex = 5;
            this.toolTip.SetToolTip(this.crossFadeTimeTextBox, "This is only when you select Fade The Track in range");
            this.crossFadeTimeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // GJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 279);
            this.Controls.Add(this.crossFadeTimeTextBox);
            this.Controls.Add(this.timeFadeOutTextBox);
            this.Controls.Add(this.crossFadeTimeLabel);
            this.Controls.Add(this.timeFadeOutLabel);
            this.Controls.Add(this.fadeInRangeRadioButton);
            this.Controls.Add(this.fadeInRadioButton);
            this.Controls.Add(this.recommendedButton);
            this.Controls.Add(this.fadeOutAfterValueLabel);
            this.Controls.Add(this.fadeOutValueLabel);
            this.Controls.Add(this.fadeInValueLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fadeOutAfterLabel);
            this.Controls.Add(this.fadeOutLabel);
            this.Controls.Add(this.fadeInLabel);
            this.Controls.Add(this.fadeOutAfterTrackBar);
            this.Controls.Add(this.fadeOutTrackBar);
            this.Controls.Add(this.fadeInTrackBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Crossfading";
            this.Load += new System.EventHandler(this.FormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.fadeInTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fadeOutTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fadeOutAfterTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        void FormLoad(
            object sender,
            EventArgs e)
        {
            this.fadeInTrackBar.Value = PlaylistTools.Utilities.Clamp<int>(
                this.fadeInTrackBar.Minimum,
                (int)this.FadeIn,
                this.fadeInTrackBar.Maximum);
            this.fadeOutTrackBar.Value = PlaylistTools.Utilities.Clamp<int>(
                this.fadeOutTrackBar.Minimum,
                (int)this.FadeOut,
                this.fadeOutTrackBar.Maximum);
            this.fadeOutAfterTrackBar.Value = PlaylistTools.Utilities.Clamp<int>(
                this.fadeOutAfterTrackBar.Minimum,
                (int)this.FadeOutAfter,
                this.fadeOutAfterTrackBar.Maximum);

            FadeInValueChanged(null, null);
            FadeOutValueChanged(null, null);
            FadeOutAfterValueChanged(null, null);

            this.fadeInRadioButton.Checked = FadeTrackIn;
            this.fadeInRangeRadioButton.Checked = !FadeTrackIn;

            this.timeFadeOutTextBox.Text = this.TimeFadeOut.ToString();
            this.crossFadeTimeTextBox.Text = this.CrossFadeTime.ToString();

            UpdateRangeControls();

            this.Refresh();
        }

        void FadeInValueChanged(
            object sender,
            EventArgs e)
        {
            this.fadeInValueLabel.Text = this.fadeInTrackBar.Value.ToString() + " ms";
        }

        void FadeOutValueChanged(
            object sender,
            EventArgs e)
        {
            this.fadeOutValueLabel.Text = this.fadeOutTrackBar.Value.ToString() + " ms";
        }

        void FadeOutAfterValueChanged(
            object sender,
            EventArgs e)
        {
            this.fadeOutAfterValueLabel.Text = this.fadeOutAfterTrackBar.Value.ToString() + " secs";
        }

        void OkClick(
            object sender,
            EventArgs e)
        {
            FadeIn = fadeInTrackBar.Value;
            FadeOut = fadeOutTrackBar.Value;
            FadeOutAfter = fadeOutAfterTrackBar.Value;
            FadeTrackIn = fadeInRadioButton.Checked;

            errorProvider.Clear();

            try
            {
                TimeFadeOut = double.Parse(timeFadeOutTextBox.Text.Trim());
            }
            catch (Exception)
            {
                errorProvider.SetError(
                    timeFadeOutTextBox,
                    "Time Fade Out must be a number!");
                return;
            }

            try
            {
                CrossFadeTime = double.Parse(crossFadeTimeTextBox.Text.Trim());
            }
            catch (Exception)
            {
                errorProvider.SetError(
                    crossFadeTimeTextBox,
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
            fadeInTrackBar.Value = 10;
            fadeOutTrackBar.Value = 90;
            fadeOutAfterTrackBar.Value = 20;
        }

        void UpdateRangeControls()
        {
            bool r = !fadeInRadioButton.Checked;

            timeFadeOutTextBox.Enabled =
            crossFadeTimeTextBox.Enabled =
            this.timeFadeOutLabel.Enabled =
            this.crossFadeTimeLabel.Enabled = r;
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
            if ((e.KeyValue >= 96) &&
                (e.KeyValue <= 105))
            {
                return e.KeyValue - 96;
            }
            if ((e.KeyValue >= 48) &&
                (e.KeyValue <= 57))
            {
                return e.KeyValue - 48;
            }
            return -1;
        }

        void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            int v = GetKeyDigit(e);
            if (v == -1)
                e.SuppressKeyPress = true;
        }
    }
}
