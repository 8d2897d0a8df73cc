namespace Norvador.PICkit3
{
    partial class DialogProgrammerToGo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelState = new System.Windows.Forms.Label();
            this.labelConfig = new System.Windows.Forms.Label();
            this.textBoxConfig = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(12, 12);
            this.labelState.Name = "labelState";
            this.labelState.TabIndex = 0;
            this.labelState.Text = "Programmer-to-go:";
            // 
            // labelConfig
            // 
            this.labelConfig.AutoSize = true;
            this.labelConfig.Location = new System.Drawing.Point(12, 38);
            this.labelConfig.Name = "labelConfig";
            this.labelConfig.TabIndex = 1;
            this.labelConfig.Text = "Configuration:";
            // 
            // textBoxConfig
            // 
            this.textBoxConfig.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConfig.Location = new System.Drawing.Point(12, 56);
            this.textBoxConfig.Multiline = true;
            this.textBoxConfig.Name = "textBoxConfig";
            this.textBoxConfig.ReadOnly = true;
            this.textBoxConfig.Size = new System.Drawing.Size(400, 40);
            this.textBoxConfig.TabIndex = 2;
            this.textBoxConfig.TabStop = false;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(337, 104);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // DialogProgrammerToGo
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(424, 139);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxConfig);
            this.Controls.Add(this.labelConfig);
            this.Controls.Add(this.labelState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogProgrammerToGo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Programmer-To-Go";
            this.Load += new System.EventHandler(this.DialogProgrammerToGo_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DialogProgrammerToGo_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelConfig;
        private System.Windows.Forms.TextBox textBoxConfig;
        private System.Windows.Forms.Button buttonClose;
    }
}
