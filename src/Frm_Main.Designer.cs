namespace MelreFen
{
    partial class Frm_Main
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Main));
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.lb_RegisterInfo = new System.Windows.Forms.Label();
            this.btn_Restore = new System.Windows.Forms.Button();
            this.lb_SerialNo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(19, 102);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(137, 22);
            this.txtSerial.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(174, 101);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(70, 25);
            this.btn_Save.TabIndex = 2;
            this.btn_Save.Text = "Write";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // lb_RegisterInfo
            // 
            this.lb_RegisterInfo.AutoSize = true;
            this.lb_RegisterInfo.Location = new System.Drawing.Point(15, 7);
            this.lb_RegisterInfo.Name = "lb_RegisterInfo";
            this.lb_RegisterInfo.Size = new System.Drawing.Size(41, 16);
            this.lb_RegisterInfo.TabIndex = 3;
            this.lb_RegisterInfo.Text = "label1";
            // 
            // btn_Restore
            // 
            this.btn_Restore.Location = new System.Drawing.Point(16, 138);
            this.btn_Restore.Name = "btn_Restore";
            this.btn_Restore.Size = new System.Drawing.Size(50, 22);
            this.btn_Restore.TabIndex = 4;
            this.btn_Restore.Text = "복원";
            this.btn_Restore.UseVisualStyleBackColor = true;
            this.btn_Restore.Click += new System.EventHandler(this.btn_Restore_Click);
            // 
            // lb_SerialNo
            // 
            this.lb_SerialNo.AutoSize = true;
            this.lb_SerialNo.Location = new System.Drawing.Point(68, 141);
            this.lb_SerialNo.Name = "lb_SerialNo";
            this.lb_SerialNo.Size = new System.Drawing.Size(41, 16);
            this.lb_SerialNo.TabIndex = 5;
            this.lb_SerialNo.Text = "label1";
            // 
            // Frm_Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(257, 164);
            this.Controls.Add(this.lb_SerialNo);
            this.Controls.Add(this.btn_Restore);
            this.Controls.Add(this.lb_RegisterInfo);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.txtSerial);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Main";
            this.Text = "Jalvovo S/N Writer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label lb_RegisterInfo;
        private System.Windows.Forms.Button btn_Restore;
        private System.Windows.Forms.Label lb_SerialNo;
    }
}
