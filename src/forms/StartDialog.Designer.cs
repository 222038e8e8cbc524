using System;
using System.Drawing;
using System.Windows.Forms;
using tgui.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using tgui.data;
using tgui.lang;
using System.Xml.Serialization;
using tgui;
using System.Net.Sockets;

namespace tgui.forms
{
    public class StartDialog : Form
    {
        internal int showGuide = -1;

        public StartDialog( bool forcedTutorial )
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) ) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartDialog));
            this.welcomeLabel = new System.Windows.Forms.Label();
            this.quickGuideButton = new System.Windows.Forms.Button();
            this.noQuickGuideButton = new System.Windows.Forms.Button();
            this.wizardButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // welcomeLabel
            // 
            this.welcomeLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.welcomeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeLabel.Location = new System.Drawing.Point(13, 13);
            this.welcomeLabel.Name = "welcomeLabel";
            this.welcomeLabel.Size = new System.Drawing.Size(473, 165);
            this.welcomeLabel.TabIndex = 0;
            this.welcomeLabel.Text = "Hello... world";
            this.welcomeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // quickGuideButton
            // 
            this.quickGuideButton.Location = new System.Drawing.Point(258, 181);
            this.quickGuideButton.Name = "quickGuideButton";
            this.quickGuideButton.Size = new System.Drawing.Size(111, 23);
            this.quickGuideButton.TabIndex = 1;
            this.quickGuideButton.Text = "Quick Start Guide";
            this.quickGuideButton.UseVisualStyleBackColor = true;
            this.quickGuideButton.Click += new System.EventHandler(this.quickGuideButton_Click);
            // 
            // noQuickGuideButton
            // 
            this.noQuickGuideButton.Location = new System.Drawing.Point(375, 181);
            this.noQuickGuideButton.Name = "noQuickGuideButton";
            this.noQuickGuideButton.Size = new System.Drawing.Size(111, 23);
            this.noQuickGuideButton.TabIndex = 2;
            this.noQuickGuideButton.Text = "Skip";
            this.noQuickGuideButton.UseVisualStyleBackColor = true;
            this.noQuickGuideButton.Click += new System.EventHandler(this.noQuickGuideButton_Click);
            // 
            // wizardButton
            // 
            this.wizardButton.Location = new System.Drawing.Point(141, 181);
            this.wizardButton.Name = "wizardButton";
            this.wizardButton.Size = new System.Drawing.Size(111, 23);
            this.wizardButton.TabIndex = 3;
            this.wizardButton.Text = "Wizard";
            this.wizardButton.UseVisualStyleBackColor = true;
            this.wizardButton.Visible = false;
            this.wizardButton.Click += new System.EventHandler(this.wizardButton_Click);
            // 
            // StartDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(498, 214);
            this.ControlBox = false;
            this.Controls.Add(this.wizardButton);
            this.Controls.Add(this.noQuickGuideButton);
            this.Controls.Add(this.quickGuideButton);
            this.Controls.Add(this.welcomeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StartDialog";
            this.Text = "Welcome To Trinus VR";
            this.ResumeLayout(false);

        }

        #endregion

        private void noQuickGuideButton_Click( object sender, EventArgs e )
        {
            Hide();
        }

        private void quickGuideButton_Click( object sender, EventArgs e )
        {
            Hide();
            showGuide = 1;
        }

        private void wizardButton_Click( object sender, EventArgs e )
        {
            Hide();
            showGuide = 0;
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label welcomeLabel;
        private System.Windows.Forms.Button quickGuideButton;
        private System.Windows.Forms.Button noQuickGuideButton;
        private System.Windows.Forms.Button wizardButton;
    }
}
