namespace WebLinkCSI
{
  partial class FrmToULic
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
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.richTextBox1 = new System.Windows.Forms.RichTextBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.button1 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackgroundImage = global::WebLinkCSI.Properties.Resources.imgCALLARELLogoSplScn00;
      this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pictureBox1.Location = new System.Drawing.Point(4, 4);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(502, 130);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
      this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
      this.label1.Location = new System.Drawing.Point(512, 4);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(278, 130);
      this.label1.TabIndex = 1;
      this.label1.Text = "Web Link Communications Security Inspector\r\nWebLinkCSI v1.3.2.0\r\nWindows ® 10 && 11 64-bit, .NET 6\r\nTerms of Use and Licensing";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // richTextBox1
      // 
      this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.richTextBox1.BackColor = System.Drawing.Color.White;
      this.richTextBox1.DetectUrls = false;
      this.richTextBox1.ForeColor = System.Drawing.Color.Black;
      this.richTextBox1.Location = new System.Drawing.Point(4, 140);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.ReadOnly = true;
      this.richTextBox1.Size = new System.Drawing.Size(788, 239);
      this.richTextBox1.TabIndex = 2;
      this.richTextBox1.Text = "";
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(204, 385);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(388, 19);
      this.checkBox1.TabIndex = 3;
      this.checkBox1.Text = "I have read and agree to this 'Terms of Use and Licensing Agreement'";
      this.checkBox1.UseVisualStyleBackColor = true;
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(55, 415);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(200, 23);
      this.button1.TabIndex = 4;
      this.button1.Text = "Accept";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(535, 415);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(200, 23);
      this.button2.TabIndex = 5;
      this.button2.Text = "Decline";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new System.EventHandler(this.button2_Click);
      // 
      // FrmToULic
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(800, 450);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.richTextBox1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pictureBox1);
      this.ForeColor = System.Drawing.Color.Black;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(800, 450);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(800, 450);
      this.Name = "FrmToULic";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FrmToULic";
      this.Load += new System.EventHandler(this.FrmToULic_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.RichTextBox richTextBox1;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
  }
}
