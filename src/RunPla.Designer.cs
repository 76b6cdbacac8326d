namespace Peli
{
    partial class RunPla
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunPla));
            this.Nappi_R = new System.Windows.Forms.Button();
            this.Nappi_P = new System.Windows.Forms.Button();
            this.Nappi_H = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Nappi_R
            // 
            this.Nappi_R.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Nappi_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nappi_R.Location = new System.Drawing.Point(12, 12);
            this.Nappi_R.Name = "Nappi_R";
            this.Nappi_R.Size = new System.Drawing.Size(222, 49);
            this.Nappi_R.TabIndex = 0;
            this.Nappi_R.Text = "Runkosarja";
            this.Nappi_R.UseVisualStyleBackColor = true;
            this.Nappi_R.Click += new System.EventHandler(this.Nappi_R_Click);
            // 
            // Nappi_P
            // 
            this.Nappi_P.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Nappi_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nappi_P.Location = new System.Drawing.Point(12, 67);
            this.Nappi_P.Name = "Nappi_P";
            this.Nappi_P.Size = new System.Drawing.Size(222, 49);
            this.Nappi_P.TabIndex = 1;
            this.Nappi_P.Text = "Playoffs";
            this.Nappi_P.UseVisualStyleBackColor = true;
            // 
            // Nappi_H
            // 
            this.Nappi_H.AccessibleDescription = "s";
            this.Nappi_H.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Nappi_H.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nappi_H.Location = new System.Drawing.Point(12, 122);
            this.Nappi_H.Name = "Nappi_H";
            this.Nappi_H.Size = new System.Drawing.Size(222, 49);
            this.Nappi_H.TabIndex = 2;
            this.Nappi_H.Text = "Harjoitus";
            this.Nappi_H.UseVisualStyleBackColor = true;
            // 
            // RunPla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(246, 182);
            this.ControlBox = false;
            this.Controls.Add(this.Nappi_H);
            this.Controls.Add(this.Nappi_P);
            this.Controls.Add(this.Nappi_R);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RunPla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kysymys";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button Nappi_R;
        private System.Windows.Forms.Button Nappi_P;
        internal System.Windows.Forms.Button Nappi_H;
    }
}
