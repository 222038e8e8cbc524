/*
 * Modal borderless prompt that shows a caller-supplied message and returns OK or Cancel from its
 * buttons, with Enter and Escape mapped to them. Callers read the typed text afterwards through
 * the internal TextBox field.
 */
using System.Windows.Forms;

namespace tgui.forms {
    public class InputDialogForm : Form {
        private System.ComponentModel.IContainer components;
        private Button okButton;
        private Button cancelButton;
        private Label msgLabel;
        internal TextBox TextBox;

        public InputDialogForm() {
            InitializeComponent();
        }

        public DialogResult showDialog(string text) {
            msgLabel.Text = text;
            return ShowDialog();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputDialogForm));
            this.TextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.msgLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TextBox
            // 
            this.TextBox.Location = new System.Drawing.Point(88, 59);
            this.TextBox.Name = "TextBox";
            this.TextBox.Size = new System.Drawing.Size(280, 28);
            this.TextBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(261, 110);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 32);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(359, 110);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 32);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // msgLabel
            // 
            this.msgLabel.Location = new System.Drawing.Point(13, 13);
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new System.Drawing.Size(436, 43);
            this.msgLabel.TabIndex = 3;
            this.msgLabel.Text = "Enter IP Shown on the phone";
            this.msgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InputDialogForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(461, 151);
            this.Controls.Add(this.msgLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.TextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InputDialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter Phone IP";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
