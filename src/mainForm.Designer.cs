using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Commodore64
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the timer, so disposing it here stops further Tick
            // events once the form is gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal then releases the picture boxes held in Controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.sachs3pictureBox = new System.Windows.Forms.PictureBox();
            this.sachs2pictureBox = new System.Windows.Forms.PictureBox();
            this.sachs1pictureBox = new System.Windows.Forms.PictureBox();
            this.geosmousepictureBox = new System.Windows.Forms.PictureBox();
            this.sachs5pictureBox = new System.Windows.Forms.PictureBox();
            this.geos2pictureBox = new System.Windows.Forms.PictureBox();
            this.geos1pictureBox = new System.Windows.Forms.PictureBox();
            this.ataripictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.sachs3pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachs2pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachs1pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geosmousepictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachs5pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geos2pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geos1pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ataripictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTimer
            // 
            this.mainTimer.Interval = 400;
            this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
            // 
            // sachs3pictureBox
            // 
            this.sachs3pictureBox.Image = global::Commodore64.Properties.Resources.sachs3;
            this.sachs3pictureBox.Location = new System.Drawing.Point(-1, 0);
            this.sachs3pictureBox.Name = "sachs3pictureBox";
            this.sachs3pictureBox.Size = new System.Drawing.Size(630, 436);
            this.sachs3pictureBox.TabIndex = 6;
            this.sachs3pictureBox.TabStop = false;
            this.sachs3pictureBox.Visible = false;
            // 
            // sachs2pictureBox
            // 
            this.sachs2pictureBox.Image = global::Commodore64.Properties.Resources.sachs2;
            this.sachs2pictureBox.Location = new System.Drawing.Point(-1, 0);
            this.sachs2pictureBox.Name = "sachs2pictureBox";
            this.sachs2pictureBox.Size = new System.Drawing.Size(630, 436);
            this.sachs2pictureBox.TabIndex = 5;
            this.sachs2pictureBox.TabStop = false;
            this.sachs2pictureBox.Visible = false;
            // 
            // sachs1pictureBox
            // 
            this.sachs1pictureBox.Image = global::Commodore64.Properties.Resources.sachs1;
            this.sachs1pictureBox.Location = new System.Drawing.Point(-1, 0);
            this.sachs1pictureBox.Name = "sachs1pictureBox";
            this.sachs1pictureBox.Size = new System.Drawing.Size(630, 436);
            this.sachs1pictureBox.TabIndex = 4;
            this.sachs1pictureBox.TabStop = false;
            this.sachs1pictureBox.Visible = false;
            // 
            // geosmousepictureBox
            // 
            this.geosmousepictureBox.BackColor = System.Drawing.Color.White;
            this.geosmousepictureBox.Image = global::Commodore64.Properties.Resources.geosmouse;
            this.geosmousepictureBox.Location = new System.Drawing.Point(46, 111);
            this.geosmousepictureBox.Name = "geosmousepictureBox";
            this.geosmousepictureBox.Size = new System.Drawing.Size(20, 20);
            this.geosmousepictureBox.TabIndex = 2;
            this.geosmousepictureBox.TabStop = false;
            this.geosmousepictureBox.Visible = false;
            // 
            // sachs5pictureBox
            // 
            this.sachs5pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sachs5pictureBox.Image = global::Commodore64.Properties.Resources.sachs5;
            this.sachs5pictureBox.Location = new System.Drawing.Point(-1, 0);
            this.sachs5pictureBox.Name = "sachs5pictureBox";
            this.sachs5pictureBox.Size = new System.Drawing.Size(630, 436);
            this.sachs5pictureBox.TabIndex = 0;
            this.sachs5pictureBox.TabStop = false;
            this.sachs5pictureBox.Visible = false;
            // 
            // geos2pictureBox
            // 
            this.geos2pictureBox.Image = global::Commodore64.Properties.Resources.geoscrash;
            this.geos2pictureBox.Location = new System.Drawing.Point(-1, 0);
            this.geos2pictureBox.Name = "geos2pictureBox";
            this.geos2pictureBox.Size = new System.Drawing.Size(630, 436);
            this.geos2pictureBox.TabIndex = 3;
            this.geos2pictureBox.TabStop = false;
            this.geos2pictureBox.Visible = false;
            // 
            // geos1pictureBox
            // 
            this.geos1pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.geos1pictureBox.Image = global::Commodore64.Properties.Resources.geosdesktop;
            this.geos1pictureBox.Location = new System.Drawing.Point(-1, 0);
            this.geos1pictureBox.Name = "geos1pictureBox";
            this.geos1pictureBox.Size = new System.Drawing.Size(630, 436);
            this.geos1pictureBox.TabIndex = 1;
            this.geos1pictureBox.TabStop = false;
            this.geos1pictureBox.Visible = false;
            // 
            // ataripictureBox
            // 
            this.ataripictureBox.Image = global::Commodore64.Properties.Resources.atari1;
            this.ataripictureBox.Location = new System.Drawing.Point(-1, 0);
            this.ataripictureBox.Name = "ataripictureBox";
            this.ataripictureBox.Size = new System.Drawing.Size(630, 436);
            this.ataripictureBox.TabIndex = 7;
            this.ataripictureBox.TabStop = false;
            this.ataripictureBox.Visible = false;
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 434);
            this.Controls.Add(this.ataripictureBox);
            this.Controls.Add(this.sachs3pictureBox);
            this.Controls.Add(this.sachs2pictureBox);
            this.Controls.Add(this.sachs1pictureBox);
            this.Controls.Add(this.geosmousepictureBox);
            this.Controls.Add(this.sachs5pictureBox);
            this.Controls.Add(this.geos2pictureBox);
            this.Controls.Add(this.geos1pictureBox);
            this.Font = new System.Drawing.Font("C64 Pro Mono", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(9, 4, 9, 4);
            this.MaximizeBox = false;
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CBM64 V1.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.mainForm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.sachs3pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachs2pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachs1pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geosmousepictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachs5pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geos2pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geos1pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ataripictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
