namespace Zalnodor {
    partial class KMELite_ConfirmCreateDatabase {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KMELite_ConfirmCreateDatabase));
            this.pictIcon = new System.Windows.Forms.PictureBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.lblCaution = new System.Windows.Forms.Label();
            this.chkMp3 = new System.Windows.Forms.CheckBox();
            this.lblMp3 = new System.Windows.Forms.Label();
            this.lblWma = new System.Windows.Forms.Label();
            this.chkWma = new System.Windows.Forms.CheckBox();
            this.lblWav = new System.Windows.Forms.Label();
            this.chkWav = new System.Windows.Forms.CheckBox();
            this.lblM4a = new System.Windows.Forms.Label();
            this.chkM4a = new System.Windows.Forms.CheckBox();
            this.chkFlac = new System.Windows.Forms.CheckBox();
            this.lblFlac = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictIcon
            // 
            resources.ApplyResources(this.pictIcon, "pictIcon");
            this.pictIcon.Name = "pictIcon";
            this.pictIcon.TabStop = false;
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.Name = "btnYes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNo.Name = "btnNo";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // lblCaution
            // 
            resources.ApplyResources(this.lblCaution, "lblCaution");
            this.lblCaution.Name = "lblCaution";
            // 
            // chkMp3
            // 
            resources.ApplyResources(this.chkMp3, "chkMp3");
            this.chkMp3.Name = "chkMp3";
            this.chkMp3.UseVisualStyleBackColor = true;
            // 
            // lblMp3
            // 
            resources.ApplyResources(this.lblMp3, "lblMp3");
            this.lblMp3.Name = "lblMp3";
            // 
            // lblWma
            // 
            resources.ApplyResources(this.lblWma, "lblWma");
            this.lblWma.Name = "lblWma";
            // 
            // chkWma
            // 
            resources.ApplyResources(this.chkWma, "chkWma");
            this.chkWma.Name = "chkWma";
            this.chkWma.UseVisualStyleBackColor = true;
            // 
            // lblWav
            // 
            resources.ApplyResources(this.lblWav, "lblWav");
            this.lblWav.Name = "lblWav";
            // 
            // chkWav
            // 
            resources.ApplyResources(this.chkWav, "chkWav");
            this.chkWav.Name = "chkWav";
            this.chkWav.UseVisualStyleBackColor = true;
            // 
            // lblM4a
            // 
            resources.ApplyResources(this.lblM4a, "lblM4a");
            this.lblM4a.Name = "lblM4a";
            // 
            // chkM4a
            // 
            resources.ApplyResources(this.chkM4a, "chkM4a");
            this.chkM4a.Name = "chkM4a";
            this.chkM4a.UseVisualStyleBackColor = true;
            // 
            // chkFlac
            // 
            resources.ApplyResources(this.chkFlac, "chkFlac");
            this.chkFlac.Name = "chkFlac";
            this.chkFlac.UseVisualStyleBackColor = true;
            // 
            // lblFlac
            // 
            resources.ApplyResources(this.lblFlac, "lblFlac");
            this.lblFlac.Name = "lblFlac";
            // 
            // KMELite_ConfirmCreateDatabase
            // 
            this.AcceptButton = this.btnYes;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.Controls.Add(this.lblFlac);
            this.Controls.Add(this.chkFlac);
            this.Controls.Add(this.lblM4a);
            this.Controls.Add(this.chkM4a);
            this.Controls.Add(this.lblWav);
            this.Controls.Add(this.chkWav);
            this.Controls.Add(this.lblWma);
            this.Controls.Add(this.chkWma);
            this.Controls.Add(this.lblMp3);
            this.Controls.Add(this.chkMp3);
            this.Controls.Add(this.lblCaution);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.pictIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KMELite_ConfirmCreateDatabase";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictIcon;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Label lblCaution;
        private System.Windows.Forms.CheckBox chkMp3;
        private System.Windows.Forms.Label lblMp3;
        private System.Windows.Forms.Label lblWma;
        private System.Windows.Forms.CheckBox chkWma;
        private System.Windows.Forms.Label lblWav;
        private System.Windows.Forms.CheckBox chkWav;
        private System.Windows.Forms.Label lblM4a;
        private System.Windows.Forms.CheckBox chkM4a;
        private System.Windows.Forms.CheckBox chkFlac;
        private System.Windows.Forms.Label lblFlac;
    }
}
