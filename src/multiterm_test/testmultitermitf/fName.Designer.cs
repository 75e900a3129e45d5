namespace testmultitermitf
{
    partial class fName
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      this.eLog = new System.Windows.Forms.RichTextBox();
      this.btConnect = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // eLog
      // 
      this.eLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.eLog.Location = new System.Drawing.Point(-2, 75);
      this.eLog.Name = "eLog";
      this.eLog.Size = new System.Drawing.Size(687, 175);
      this.eLog.TabIndex = 3;
      this.eLog.Text = "";
      // 
      // btConnect
      // 
      this.btConnect.Location = new System.Drawing.Point(49, 5);
      this.btConnect.Name = "btConnect";
      this.btConnect.Size = new System.Drawing.Size(563, 64);
      this.btConnect.TabIndex = 2;
      this.btConnect.Text = "Connect to multiterm";
      this.btConnect.UseVisualStyleBackColor = true;
      this.btConnect.Click += new System.EventHandler(this.btConnect_Click);
      // 
      // fName
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(685, 262);
      this.Controls.Add(this.eLog);
      this.Controls.Add(this.btConnect);
      this.Name = "fName";
      this.Text = "TEST with MultiTerm v9 (SDL Trados 2011) COM component using .NET v3";
      this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.RichTextBox eLog;
        private System.Windows.Forms.Button btConnect;
    }
}
