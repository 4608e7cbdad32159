namespace SQ5R.View
{
    partial class FormFunConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbB_A_Band = new System.Windows.Forms.ComboBox();
            this.tB_A_CurFreq = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbB_B_Band = new System.Windows.Forms.ComboBox();
            this.tB_B_CurFreq = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbB_A_Band);
            this.groupBox1.Controls.Add(this.tB_A_CurFreq);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbB_B_Band);
            this.groupBox1.Controls.Add(this.tB_B_CurFreq);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前频率";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "A:";
            // 
            // cbB_A_Band
            // 
            this.cbB_A_Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_A_Band.FormattingEnabled = true;
            this.cbB_A_Band.Items.AddRange(new object[] {
            "VHF",
            "UHF"});
            this.cbB_A_Band.Location = new System.Drawing.Point(40, 24);
            this.cbB_A_Band.Name = "cbB_A_Band";
            this.cbB_A_Band.Size = new System.Drawing.Size(80, 20);
            this.cbB_A_Band.TabIndex = 1;
            // 
            // tB_A_CurFreq
            // 
            this.tB_A_CurFreq.Location = new System.Drawing.Point(140, 24);
            this.tB_A_CurFreq.Name = "tB_A_CurFreq";
            this.tB_A_CurFreq.Size = new System.Drawing.Size(140, 21);
            this.tB_A_CurFreq.TabIndex = 2;
            this.tB_A_CurFreq.Leave += new System.EventHandler(this.tB_A_CurFreq_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "B:";
            // 
            // cbB_B_Band
            // 
            this.cbB_B_Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_B_Band.FormattingEnabled = true;
            this.cbB_B_Band.Items.AddRange(new object[] {
            "VHF",
            "UHF"});
            this.cbB_B_Band.Location = new System.Drawing.Point(40, 56);
            this.cbB_B_Band.Name = "cbB_B_Band";
            this.cbB_B_Band.Size = new System.Drawing.Size(80, 20);
            this.cbB_B_Band.TabIndex = 4;
            // 
            // tB_B_CurFreq
            // 
            this.tB_B_CurFreq.Location = new System.Drawing.Point(140, 56);
            this.tB_B_CurFreq.Name = "tB_B_CurFreq";
            this.tB_B_CurFreq.Size = new System.Drawing.Size(140, 21);
            this.tB_B_CurFreq.TabIndex = 5;
            this.tB_B_CurFreq.TextChanged += new System.EventHandler(this.tB_B_CurFreq_TextChanged);
            this.tB_B_CurFreq.Leave += new System.EventHandler(this.tB_B_CurFreq_Leave);
            // 
            // FormFunConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 114);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "FormFunConfig";
            this.Text = "功能设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFunConfig_FormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormFunConfig_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbB_A_Band;
        private System.Windows.Forms.TextBox tB_A_CurFreq;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbB_B_Band;
        private System.Windows.Forms.TextBox tB_B_CurFreq;
    }
}
