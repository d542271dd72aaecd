/*
 * A borderless RichTextBox docked to fill the control collects appended messages, each in its own
 * colour. Both writing methods run on the UI thread through Invoke when called from another
 * thread, so background work can log progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NAudio.Utils
{
    public class ProgressLog : UserControl
    {
        private System.ComponentModel.IContainer components;
        private RichTextBox _log;

        public ProgressLog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides the control's own Text and returns the log's contents.
        /// </summary>
        public string Text => this._log.Text;

        public void LogMessage(Color color, string message)
        {
            Action method = delegate
            {
                // Remembers the caret so it can be restored after the coloured text is appended at
                // the end.
                int selectionStart = this._log.SelectionStart;
                this._log.SelectionStart = this._log.TextLength;
                this._log.SelectionLength = 0;
                this._log.SelectionColor = color;
                this._log.AppendText(message);
                // Resets the selection colour so later appends do not inherit this message's
                // colour.
                this._log.SelectionColor = this._log.ForeColor;
                if (this.IsDisposed)
                    return;
                this._log.SelectionStart = selectionStart;
            };
            if (this.InvokeRequired)
                this.Invoke(method);
            else
                method();
        }

        public void ClearLog()
        {
            if (this.InvokeRequired)
                this.Invoke((Action)(() => this._log.Text = ""));
            else
                this._log.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._log = new RichTextBox();
            this.SuspendLayout();
            this._log.BorderStyle = BorderStyle.None;
            this._log.Dock = DockStyle.Fill;
            this._log.Location = new Point(0, 0);
            this._log.Size = new System.Drawing.Size(150, 150);
            this._log.TabIndex = 0;
            this._log.Text = "";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this._log);
            this.DoubleBuffered = true;
            this.Name = nameof(ProgressLog);
            this.ResumeLayout(false);
        }
    }
}
