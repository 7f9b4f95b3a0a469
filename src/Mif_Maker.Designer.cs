namespace Mif_Maker
{
    partial class Mif_Maker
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mif_Maker));
            label1 = new System.Windows.Forms.Label();
            comboBoxWidth = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            comboBoxRadix = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            comboBoxType = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            buttonOK = new System.Windows.Forms.Button();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            radioButtonAltera = new System.Windows.Forms.RadioButton();
            radioButtonXilinx = new System.Windows.Forms.RadioButton();
            label5 = new System.Windows.Forms.Label();
            textBoxDepth = new System.Windows.Forms.TextBox();
            linkLabelAbout = new System.Windows.Forms.LinkLabel();
            textBoxMaximum = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 38);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 12);
            label1.TabIndex = 1;
            label1.Text = "Width:";
            // 
            // comboBoxWidth
            // 
            comboBoxWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxWidth.FormattingEnabled = true;
            comboBoxWidth.Items.AddRange(new object[] { "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" });
            comboBoxWidth.Location = new System.Drawing.Point(59, 34);
            comboBoxWidth.Name = "comboBoxWidth";
            comboBoxWidth.Size = new System.Drawing.Size(60, 20);
            comboBoxWidth.TabIndex = 2;
            comboBoxWidth.SelectionChangeCommitted += new System.EventHandler(comboBoxWidth_SelectionChangeCommitted);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(125, 38);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(23, 12);
            label2.TabIndex = 1;
            label2.Text = "bit";
            // 
            // comboBoxRadix
            // 
            comboBoxRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxRadix.FormattingEnabled = true;
            comboBoxRadix.Items.AddRange(new object[] { "bin", "dec", "hex" });
            comboBoxRadix.Location = new System.Drawing.Point(59, 63);
            comboBoxRadix.Name = "comboBoxRadix";
            comboBoxRadix.Size = new System.Drawing.Size(60, 20);
            comboBoxRadix.TabIndex = 5;
            comboBoxRadix.SelectionChangeCommitted += new System.EventHandler(comboBoxRadix_SelectionChangeCommitted);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 67);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 12);
            label4.TabIndex = 4;
            label4.Text = "Radix:";
            // 
            // comboBoxType
            // 
            comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxType.FormattingEnabled = true;
            comboBoxType.Items.AddRange(new object[] { "sine wave", "triangular wave", "square wave", "sawtooth wave", "image" });
            comboBoxType.Location = new System.Drawing.Point(59, 93);
            comboBoxType.Name = "comboBoxType";
            comboBoxType.Size = new System.Drawing.Size(113, 20);
            comboBoxType.TabIndex = 7;
            comboBoxType.SelectionChangeCommitted += new System.EventHandler(comboBoxType_SelectionChangeCommitted);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 97);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(35, 12);
            label3.TabIndex = 6;
            label3.Text = "Type:";
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(212, 92);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 8;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox1.Location = new System.Drawing.Point(12, 123);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(275, 171);
            pictureBox1.TabIndex = 9;
            pictureBox1.TabStop = false;
            toolTip1.SetToolTip(pictureBox1, "double click to chose image");
            pictureBox1.DoubleClick += new System.EventHandler(pictureBox1_DoubleClick);
            // 
            // radioButtonAltera
            // 
            radioButtonAltera.AutoSize = true;
            radioButtonAltera.Checked = true;
            radioButtonAltera.Location = new System.Drawing.Point(14, 10);
            radioButtonAltera.Name = "radioButtonAltera";
            radioButtonAltera.Size = new System.Drawing.Size(59, 16);
            radioButtonAltera.TabIndex = 10;
            radioButtonAltera.TabStop = true;
            radioButtonAltera.Text = "Altera";
            radioButtonAltera.UseVisualStyleBackColor = true;
            // 
            // radioButtonXilinx
            // 
            radioButtonXilinx.AutoSize = true;
            radioButtonXilinx.Location = new System.Drawing.Point(89, 10);
            radioButtonXilinx.Name = "radioButtonXilinx";
            radioButtonXilinx.Size = new System.Drawing.Size(59, 16);
            radioButtonXilinx.TabIndex = 11;
            radioButtonXilinx.Text = "Xilinx";
            radioButtonXilinx.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(174, 38);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(41, 12);
            label5.TabIndex = 12;
            label5.Text = "Depth:";
            toolTip1.SetToolTip(label5, "采样深度");
            // 
            // textBoxDepth
            // 
            textBoxDepth.Location = new System.Drawing.Point(222, 34);
            textBoxDepth.Name = "textBoxDepth";
            textBoxDepth.Size = new System.Drawing.Size(65, 21);
            textBoxDepth.TabIndex = 13;
            toolTip1.SetToolTip(textBoxDepth, "采样深度");
            textBoxDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxDepth_KeyPress);
            // 
            // linkLabelAbout
            // 
            linkLabelAbout.AutoSize = true;
            linkLabelAbout.Location = new System.Drawing.Point(222, 12);
            linkLabelAbout.Name = "linkLabelAbout";
            linkLabelAbout.Size = new System.Drawing.Size(35, 12);
            linkLabelAbout.TabIndex = 14;
            linkLabelAbout.TabStop = true;
            linkLabelAbout.Text = "About";
            linkLabelAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelAbout_LinkClicked);
            // 
            // textBoxMaximum
            // 
            textBoxMaximum.Location = new System.Drawing.Point(222, 63);
            textBoxMaximum.Name = "textBoxMaximum";
            textBoxMaximum.Size = new System.Drawing.Size(65, 21);
            textBoxMaximum.TabIndex = 16;
            toolTip1.SetToolTip(textBoxMaximum, "波峰对应的数值，默认是最大值(2^Width)。默认不需要修改\r\n");
            textBoxMaximum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxMaximum_KeyPress);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(174, 67);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 12);
            label6.TabIndex = 15;
            label6.Text = "Maxi:";
            toolTip1.SetToolTip(label6, "波峰对应的数值，默认是最大值(2^Width)。默认不需要修改");
            // 
            // Mif_Maker
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(300, 307);
            Controls.Add(textBoxMaximum);
            Controls.Add(label6);
            Controls.Add(linkLabelAbout);
            Controls.Add(textBoxDepth);
            Controls.Add(label5);
            Controls.Add(radioButtonXilinx);
            Controls.Add(radioButtonAltera);
            Controls.Add(pictureBox1);
            Controls.Add(buttonOK);
            Controls.Add(comboBoxType);
            Controls.Add(label3);
            Controls.Add(comboBoxRadix);
            Controls.Add(label4);
            Controls.Add(comboBoxWidth);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "Mif_Maker";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Mif精灵";
            Load += new System.EventHandler(Mif_Maker_Load);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxWidth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxRadix;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton radioButtonAltera;
        private System.Windows.Forms.RadioButton radioButtonXilinx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxDepth;
        private System.Windows.Forms.LinkLabel linkLabelAbout;
        private System.Windows.Forms.TextBox textBoxMaximum;
        private System.Windows.Forms.Label label6;
    }
}
