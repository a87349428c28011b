/*
 * Shows one SmoothScrollPanel, built by InitializeComponent from the constructor; the Load handler
 * is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    public class Form150 : Form
    {
        private IContainer components;

        private SmoothScrollPanel smoothScrollPanel1;

        public Form150()
        {
            InitializeComponent();
        }

        private void Form150_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout while the panel's scroll tuning is set, then resumes without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
			this.smoothScrollPanel1 = new valtanix.SmoothScrollPanel();
			this.SuspendLayout();
			// 
			// smoothScrollPanel1
			// 
			this.smoothScrollPanel1.Friction = 0.84F;
			this.smoothScrollPanel1.Location = new System.Drawing.Point(79, 94);
			this.smoothScrollPanel1.MaxVelocity = 1600F;
			this.smoothScrollPanel1.Mode = valtanix.ScrollMode.NonTouch;
			this.smoothScrollPanel1.Name = "smoothScrollPanel1";
			this.smoothScrollPanel1.Size = new System.Drawing.Size(477, 444);
			this.smoothScrollPanel1.TabIndex = 0;
			this.smoothScrollPanel1.WheelSensitivity = 85F;
			// 
			// Form150
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(915, 658);
			this.Controls.Add(this.smoothScrollPanel1);
			this.Name = "Form150";
			this.Text = "Form150";
			this.Load += new System.EventHandler(this.Form150_Load);
			this.ResumeLayout(false);

        }
    }
}
