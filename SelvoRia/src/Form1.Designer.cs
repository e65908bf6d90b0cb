namespace SelvoRia
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            _Button1 = new System.Windows.Forms.Button();
            _Button1.Click += new System.EventHandler(Button1_Click);
            _ComboBox1 = new System.Windows.Forms.ComboBox();
            _ComboBox1.SelectedIndexChanged += new System.EventHandler(ComboBox1_SelectedIndexChanged);
            _PictureBox1 = new System.Windows.Forms.PictureBox();
            _PictureBox1.Click += new System.EventHandler(PictureBox1_Click);
            _TextBox1 = new System.Windows.Forms.TextBox();
            _TextBox1.GotFocus += new System.EventHandler(TextBox1_GotFocus);
            _TextBox2 = new System.Windows.Forms.TextBox();
            _PictureBox2 = new System.Windows.Forms.PictureBox();
            _PictureBox3 = new System.Windows.Forms.PictureBox();
            _PictureBox4 = new System.Windows.Forms.PictureBox();
            _RadioButton1 = new System.Windows.Forms.RadioButton();
            _RadioButton2 = new System.Windows.Forms.RadioButton();
            _RadioButton2.CheckedChanged += new System.EventHandler(RadioButton2_CheckedChanged);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox4).BeginInit();
            SuspendLayout();
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(27, 409);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(312, 53);
            Button1.TabIndex = 0;
            Button1.Text = "Button1";
            Button1.UseVisualStyleBackColor = true;
            // 
            // ComboBox1
            // 
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Location = new System.Drawing.Point(105, 291);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new System.Drawing.Size(234, 28);
            ComboBox1.TabIndex = 1;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.Location = new System.Drawing.Point(31, 21);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(308, 100);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 2;
            PictureBox1.TabStop = false;
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(105, 161);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(234, 26);
            TextBox1.TabIndex = 3;
            // 
            // TextBox2
            // 
            TextBox2.Location = new System.Drawing.Point(105, 225);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new System.Drawing.Size(234, 26);
            TextBox2.TabIndex = 4;
            TextBox2.UseSystemPasswordChar = true;
            // 
            // PictureBox2
            // 
            PictureBox2.Image = (System.Drawing.Image)resources.GetObject("PictureBox2.Image");
            PictureBox2.Location = new System.Drawing.Point(27, 215);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(47, 48);
            PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox2.TabIndex = 5;
            PictureBox2.TabStop = false;
            // 
            // PictureBox3
            // 
            PictureBox3.Image = (System.Drawing.Image)resources.GetObject("PictureBox3.Image");
            PictureBox3.Location = new System.Drawing.Point(27, 160);
            PictureBox3.Name = "PictureBox3";
            PictureBox3.Size = new System.Drawing.Size(48, 33);
            PictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox3.TabIndex = 6;
            PictureBox3.TabStop = false;
            // 
            // PictureBox4
            // 
            PictureBox4.Image = (System.Drawing.Image)resources.GetObject("PictureBox4.Image");
            PictureBox4.Location = new System.Drawing.Point(31, 283);
            PictureBox4.Name = "PictureBox4";
            PictureBox4.Size = new System.Drawing.Size(48, 47);
            PictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox4.TabIndex = 7;
            PictureBox4.TabStop = false;
            // 
            // RadioButton1
            // 
            RadioButton1.AutoSize = true;
            RadioButton1.ForeColor = System.Drawing.Color.White;
            RadioButton1.Location = new System.Drawing.Point(31, 359);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new System.Drawing.Size(73, 24);
            RadioButton1.TabIndex = 8;
            RadioButton1.TabStop = true;
            RadioButton1.Text = "PPTP";
            RadioButton1.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            RadioButton2.AutoSize = true;
            RadioButton2.Checked = true;
            RadioButton2.ForeColor = System.Drawing.Color.White;
            RadioButton2.Location = new System.Drawing.Point(206, 359);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new System.Drawing.Size(123, 24);
            RadioButton2.TabIndex = 9;
            RadioButton2.TabStop = true;
            RadioButton2.Text = "IPSec IKEv2";
            RadioButton2.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9.0f, 20.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.SteelBlue;
            ClientSize = new System.Drawing.Size(378, 490);
            Controls.Add(RadioButton2);
            Controls.Add(RadioButton1);
            Controls.Add(PictureBox4);
            Controls.Add(PictureBox3);
            Controls.Add(PictureBox2);
            Controls.Add(TextBox2);
            Controls.Add(TextBox1);
            Controls.Add(PictureBox1);
            Controls.Add(ComboBox1);
            Controls.Add(Button1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            Text = "SelvoRia";
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox4).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Button _Button1;

        internal virtual System.Windows.Forms.Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_Button1 is object)
                {
                    _Button1.Click -= Button1_Click;
                }

                _Button1 = value;
                if (_Button1 is object)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }

        private System.Windows.Forms.ComboBox _ComboBox1;

        internal virtual System.Windows.Forms.ComboBox ComboBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ComboBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_ComboBox1 is object)
                {
                    _ComboBox1.SelectedIndexChanged -= ComboBox1_SelectedIndexChanged;
                }

                _ComboBox1 = value;
                if (_ComboBox1 is object)
                {
                    _ComboBox1.SelectedIndexChanged += ComboBox1_SelectedIndexChanged;
                }
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_PictureBox1 is object)
                {
                    _PictureBox1.Click -= PictureBox1_Click;
                }

                _PictureBox1 = value;
                if (_PictureBox1 is object)
                {
                    _PictureBox1.Click += PictureBox1_Click;
                }
            }
        }

        private System.Windows.Forms.TextBox _TextBox1;

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_TextBox1 is object)
                {
                    _TextBox1.GotFocus -= TextBox1_GotFocus;
                }

                _TextBox1 = value;
                if (_TextBox1 is object)
                {
                    _TextBox1.GotFocus += TextBox1_GotFocus;
                }
            }
        }

        private System.Windows.Forms.TextBox _TextBox2;

        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox2 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox2;

        internal virtual System.Windows.Forms.PictureBox PictureBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox3;

        internal virtual System.Windows.Forms.PictureBox PictureBox3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox3 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox4;

        internal virtual System.Windows.Forms.PictureBox PictureBox4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox4;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox4 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton1;

        internal virtual System.Windows.Forms.RadioButton RadioButton1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadioButton1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton1 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton2;

        internal virtual System.Windows.Forms.RadioButton RadioButton2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadioButton2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_RadioButton2 is object)
                {
                    _RadioButton2.CheckedChanged -= RadioButton2_CheckedChanged;
                }

                _RadioButton2 = value;
                if (_RadioButton2 is object)
                {
                    _RadioButton2.CheckedChanged += RadioButton2_CheckedChanged;
                }
            }
        }
        #endregion
    }
}
