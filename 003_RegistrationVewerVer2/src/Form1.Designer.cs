namespace Registration_Vewer_Ver._2
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pic1_XY = new System.Windows.Forms.PictureBox();
            this.pic1_ZY = new System.Windows.Forms.PictureBox();
            this.pic1_ZX = new System.Windows.Forms.PictureBox();
            this.pic_XY = new System.Windows.Forms.PictureBox();
            this.pic_ZY = new System.Windows.Forms.PictureBox();
            this.pic_ZX = new System.Windows.Forms.PictureBox();
            this.picBar = new System.Windows.Forms.PictureBox();
            this.picBar2 = new System.Windows.Forms.PictureBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.txtMax2 = new System.Windows.Forms.TextBox();
            this.txtMin2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nx = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.ny = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nz = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.bn = new System.Windows.Forms.NumericUpDown();
            this.radioshort = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtval = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.radioRegist = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.numeric_clear = new System.Windows.Forms.NumericUpDown();
            this.check_Rev = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radio_cut = new System.Windows.Forms.RadioButton();
            this.radio_seg = new System.Windows.Forms.RadioButton();
            this.radio_pt1 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkmanual_xy = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numeric_X1 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numeric_Y1 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numeric_r_xy = new System.Windows.Forms.NumericUpDown();
            this.checkmanual_zy = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.numeric_Z1 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numeric_Y2 = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numeric_r_zy = new System.Windows.Forms.NumericUpDown();
            this.checkmanual_zx = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numeric_Z2 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numeric_X2 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numeric_r_zx = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_X = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_Y = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_Z = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_R_xy = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_R_zy = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_R_zx = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_X2 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_Y2 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txt_Z2 = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radio_MI = new System.Windows.Forms.RadioButton();
            this.radio_NMI = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.EPS_V = new System.Windows.Forms.NumericUpDown();
            this.button2 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label33 = new System.Windows.Forms.Label();
            this.txtR = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textMI = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.button_c = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pic1_XY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1_ZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1_ZX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_XY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_clear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_X1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Y1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r_xy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Z1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r_zy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Z2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_X2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r_zx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EPS_V)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem4,
            this.menuItem13});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem9,
            this.menuItem14,
            this.menuItem3});
            this.menuItem1.Text = "ファイル(&F)";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "画像1を開く(&1)...";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 1;
            this.menuItem9.Text = "画像2を開く(&2)...";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 2;
            this.menuItem14.Text = "-";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "終了(&X)";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem10,
            this.menuItem11,
            this.menuItem12,
            this.menuItem15,
            this.menuItem5,
            this.menuItem7,
            this.menuItem8});
            this.menuItem4.Text = "編集(&E)";
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 0;
            this.menuItem10.Text = "画像1 XY のコピー";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 1;
            this.menuItem11.Text = "画像1 ZY のコピー";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 2;
            this.menuItem12.Text = "画像1 ZX のコピー";
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 3;
            this.menuItem15.Text = "-";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 4;
            this.menuItem5.Text = "画像2 XY のコピー";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 5;
            this.menuItem7.Text = "画像2 ZY のコピー";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 6;
            this.menuItem8.Text = "画像2 ZX のコピー";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 2;
            this.menuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem18});
            this.menuItem13.Text = "ウィンドウ(&W)";
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 0;
            this.menuItem18.Text = "Form3";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "コピー(&C)";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "画像ファイル (*.img;*.raw)|*.img;*.raw|すべてのファイル (*.*)|*.*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "画像1（MRI, 基準）  XY / ZY / ZX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(400, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "画像2（PET, 移動）  XY / ZY / ZX";
            // 
            // pic1_XY
            // 
            this.pic1_XY.BackColor = System.Drawing.Color.Black;
            this.pic1_XY.Location = new System.Drawing.Point(8, 24);
            this.pic1_XY.Name = "pic1_XY";
            this.pic1_XY.Size = new System.Drawing.Size(256, 256);
            this.pic1_XY.TabIndex = 2;
            this.pic1_XY.TabStop = false;
            this.pic1_XY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic1_XY_MouseDown);
            // 
            // pic1_ZY
            // 
            this.pic1_ZY.BackColor = System.Drawing.Color.Black;
            this.pic1_ZY.Location = new System.Drawing.Point(268, 24);
            this.pic1_ZY.Name = "pic1_ZY";
            this.pic1_ZY.Size = new System.Drawing.Size(256, 256);
            this.pic1_ZY.TabIndex = 3;
            this.pic1_ZY.TabStop = false;
            this.pic1_ZY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic1_ZY_MouseDown);
            // 
            // pic1_ZX
            // 
            this.pic1_ZX.BackColor = System.Drawing.Color.Black;
            this.pic1_ZX.Location = new System.Drawing.Point(528, 24);
            this.pic1_ZX.Name = "pic1_ZX";
            this.pic1_ZX.Size = new System.Drawing.Size(256, 256);
            this.pic1_ZX.TabIndex = 4;
            this.pic1_ZX.TabStop = false;
            this.pic1_ZX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic1_ZX_MouseDown);
            // 
            // pic_XY
            // 
            this.pic_XY.BackColor = System.Drawing.Color.Black;
            this.pic_XY.ContextMenu = this.contextMenu1;
            this.pic_XY.Location = new System.Drawing.Point(8, 308);
            this.pic_XY.Name = "pic_XY";
            this.pic_XY.Size = new System.Drawing.Size(256, 256);
            this.pic_XY.TabIndex = 5;
            this.pic_XY.TabStop = false;
            this.pic_XY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_XY_MouseDown);
            this.pic_XY.Click += new System.EventHandler(this.pic_XY_Click);
            this.pic_XY.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_XY_MouseMove);
            this.pic_XY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_XY_MouseUp);
            // 
            // pic_ZY
            // 
            this.pic_ZY.BackColor = System.Drawing.Color.Black;
            this.pic_ZY.Location = new System.Drawing.Point(268, 308);
            this.pic_ZY.Name = "pic_ZY";
            this.pic_ZY.Size = new System.Drawing.Size(256, 256);
            this.pic_ZY.TabIndex = 6;
            this.pic_ZY.TabStop = false;
            this.pic_ZY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_ZY_MouseDown);
            this.pic_ZY.Click += new System.EventHandler(this.pic_ZY_Click);
            this.pic_ZY.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_ZY_MouseMove);
            this.pic_ZY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_ZY_MouseUp);
            // 
            // pic_ZX
            // 
            this.pic_ZX.BackColor = System.Drawing.Color.Black;
            this.pic_ZX.Location = new System.Drawing.Point(528, 308);
            this.pic_ZX.Name = "pic_ZX";
            this.pic_ZX.Size = new System.Drawing.Size(256, 256);
            this.pic_ZX.TabIndex = 7;
            this.pic_ZX.TabStop = false;
            this.pic_ZX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_ZX_MouseDown);
            this.pic_ZX.Click += new System.EventHandler(this.pic_ZX_Click);
            this.pic_ZX.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_ZX_MouseMove);
            this.pic_ZX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_ZX_MouseUp);
            // 
            // picBar
            // 
            this.picBar.Location = new System.Drawing.Point(790, 24);
            this.picBar.Name = "picBar";
            this.picBar.Size = new System.Drawing.Size(20, 256);
            this.picBar.TabIndex = 8;
            this.picBar.TabStop = false;
            this.picBar.Click += new System.EventHandler(this.picBar_Click);
            // 
            // picBar2
            // 
            this.picBar2.Location = new System.Drawing.Point(790, 308);
            this.picBar2.Name = "picBar2";
            this.picBar2.Size = new System.Drawing.Size(20, 256);
            this.picBar2.TabIndex = 9;
            this.picBar2.TabStop = false;
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(814, 24);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(56, 19);
            this.txtMax.TabIndex = 10;
            this.txtMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMax_KeyPress);
            this.txtMax.TextChanged += new System.EventHandler(this.txtMax_TextChanged);
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(814, 261);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(56, 19);
            this.txtMin.TabIndex = 11;
            this.txtMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMin_KeyPress);
            // 
            // txtMax2
            // 
            this.txtMax2.Location = new System.Drawing.Point(814, 308);
            this.txtMax2.Name = "txtMax2";
            this.txtMax2.Size = new System.Drawing.Size(56, 19);
            this.txtMax2.TabIndex = 12;
            this.txtMax2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMax2_KeyPress);
            // 
            // txtMin2
            // 
            this.txtMin2.Location = new System.Drawing.Point(814, 545);
            this.txtMin2.Name = "txtMin2";
            this.txtMin2.Size = new System.Drawing.Size(56, 19);
            this.txtMin2.TabIndex = 13;
            this.txtMin2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMin2_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nx);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ny);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nz);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.bn);
            this.groupBox1.Controls.Add(this.radioshort);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(876, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 148);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.Text = "画像サイズ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "X";
            // 
            // nx
            // 
            this.nx.Location = new System.Drawing.Point(80, 18);
            this.nx.Name = "nx";
            this.nx.Size = new System.Drawing.Size(80, 19);
            this.nx.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "Y";
            // 
            // ny
            // 
            this.ny.Location = new System.Drawing.Point(80, 42);
            this.ny.Name = "ny";
            this.ny.Size = new System.Drawing.Size(80, 19);
            this.ny.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 16);
            this.label6.TabIndex = 19;
            this.label6.Text = "Z";
            // 
            // nz
            // 
            this.nz.Location = new System.Drawing.Point(80, 66);
            this.nz.Name = "nz";
            this.nz.Size = new System.Drawing.Size(80, 19);
            this.nz.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 16);
            this.label7.TabIndex = 21;
            this.label7.Text = "ビン数";
            // 
            // bn
            // 
            this.bn.Location = new System.Drawing.Point(80, 90);
            this.bn.Name = "bn";
            this.bn.Size = new System.Drawing.Size(80, 19);
            this.bn.TabIndex = 22;
            // 
            // radioshort
            // 
            this.radioshort.Checked = true;
            this.radioshort.Location = new System.Drawing.Point(10, 120);
            this.radioshort.Name = "radioshort";
            this.radioshort.Size = new System.Drawing.Size(70, 20);
            this.radioshort.TabIndex = 23;
            this.radioshort.Text = "short";
            this.radioshort.CheckedChanged += new System.EventHandler(this.radioshort_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(90, 120);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(70, 20);
            this.radioButton2.TabIndex = 24;
            this.radioButton2.Text = "float";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtX);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtY);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtval);
            this.groupBox2.Location = new System.Drawing.Point(876, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(180, 96);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.Text = "座標と値";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 16);
            this.label8.TabIndex = 26;
            this.label8.Text = "x";
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(70, 18);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(96, 19);
            this.txtX.TabIndex = 27;
            this.txtX.TextChanged += new System.EventHandler(this.txtX_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 16);
            this.label10.TabIndex = 28;
            this.label10.Text = "y";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(70, 42);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(96, 19);
            this.txtY.TabIndex = 29;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 16);
            this.label11.TabIndex = 30;
            this.label11.Text = "値";
            // 
            // txtval
            // 
            this.txtval.Location = new System.Drawing.Point(70, 66);
            this.txtval.Name = "txtval";
            this.txtval.Size = new System.Drawing.Size(96, 19);
            this.txtval.TabIndex = 31;
            this.txtval.TextChanged += new System.EventHandler(this.txtval_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.radioRegist);
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.numeric_clear);
            this.groupBox3.Controls.Add(this.check_Rev);
            this.groupBox3.Location = new System.Drawing.Point(876, 260);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(180, 124);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.Text = "Fusion";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 26);
            this.button1.TabIndex = 33;
            this.button1.Text = "Fusion";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // radioRegist
            // 
            this.radioRegist.Location = new System.Drawing.Point(6, 46);
            this.radioRegist.Name = "radioRegist";
            this.radioRegist.Size = new System.Drawing.Size(88, 20);
            this.radioRegist.TabIndex = 34;
            this.radioRegist.Text = "Fusion表示";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(94, 46);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(80, 20);
            this.radioButton1.TabIndex = 35;
            this.radioButton1.Text = "単独表示";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 16);
            this.label12.TabIndex = 36;
            this.label12.Text = "混合比";
            // 
            // numeric_clear
            // 
            this.numeric_clear.Location = new System.Drawing.Point(80, 70);
            this.numeric_clear.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numeric_clear.Minimum = new decimal(new int[] { 9, 0, 0, -2147483648 });
            this.numeric_clear.Name = "numeric_clear";
            this.numeric_clear.Size = new System.Drawing.Size(80, 19);
            this.numeric_clear.TabIndex = 37;
            this.numeric_clear.ValueChanged += new System.EventHandler(this.numeric_clear_ValueChanged);
            // 
            // check_Rev
            // 
            this.check_Rev.Location = new System.Drawing.Point(10, 96);
            this.check_Rev.Name = "check_Rev";
            this.check_Rev.Size = new System.Drawing.Size(120, 20);
            this.check_Rev.TabIndex = 38;
            this.check_Rev.Text = "白黒反転";
            this.check_Rev.CheckedChanged += new System.EventHandler(this.check_Rev_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radio_cut);
            this.groupBox4.Controls.Add(this.radio_seg);
            this.groupBox4.Controls.Add(this.radio_pt1);
            this.groupBox4.Location = new System.Drawing.Point(876, 388);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(180, 48);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.Text = "表示方法";
            // 
            // radio_cut
            // 
            this.radio_cut.Location = new System.Drawing.Point(10, 20);
            this.radio_cut.Name = "radio_cut";
            this.radio_cut.Size = new System.Drawing.Size(50, 20);
            this.radio_cut.TabIndex = 40;
            this.radio_cut.Text = "cut";
            this.radio_cut.CheckedChanged += new System.EventHandler(this.radio_cut_Checked);
            // 
            // radio_seg
            // 
            this.radio_seg.Location = new System.Drawing.Point(64, 20);
            this.radio_seg.Name = "radio_seg";
            this.radio_seg.Size = new System.Drawing.Size(50, 20);
            this.radio_seg.TabIndex = 41;
            this.radio_seg.Text = "seg";
            this.radio_seg.CheckedChanged += new System.EventHandler(this.radio_seg_CheckedChanged);
            // 
            // radio_pt1
            // 
            this.radio_pt1.Location = new System.Drawing.Point(118, 20);
            this.radio_pt1.Name = "radio_pt1";
            this.radio_pt1.Size = new System.Drawing.Size(50, 20);
            this.radio_pt1.TabIndex = 42;
            this.radio_pt1.Text = "pt1";
            this.radio_pt1.CheckedChanged += new System.EventHandler(this.radio_pt1_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkmanual_xy);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.numeric_X1);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.numeric_Y1);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.numeric_r_xy);
            this.groupBox5.Controls.Add(this.checkmanual_zy);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.numeric_Z1);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.numeric_Y2);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.numeric_r_zy);
            this.groupBox5.Controls.Add(this.checkmanual_zx);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.numeric_Z2);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.numeric_X2);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.numeric_r_zx);
            this.groupBox5.Location = new System.Drawing.Point(1056, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(184, 196);
            this.groupBox5.TabIndex = 43;
            this.groupBox5.Text = "手動位置合わせ";
            // 
            // checkmanual_xy
            // 
            this.checkmanual_xy.Location = new System.Drawing.Point(10, 16);
            this.checkmanual_xy.Name = "checkmanual_xy";
            this.checkmanual_xy.Size = new System.Drawing.Size(160, 20);
            this.checkmanual_xy.TabIndex = 44;
            this.checkmanual_xy.Text = "XY 平面（ドラッグ）";
            this.checkmanual_xy.Click += new System.EventHandler(this.checkmanual_xy_Checked);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 16);
            this.label14.TabIndex = 45;
            this.label14.Text = "x";
            // 
            // numeric_X1
            // 
            this.numeric_X1.DecimalPlaces = 1;
            this.numeric_X1.Location = new System.Drawing.Point(22, 38);
            this.numeric_X1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_X1.Name = "numeric_X1";
            this.numeric_X1.Size = new System.Drawing.Size(44, 19);
            this.numeric_X1.TabIndex = 46;
            this.numeric_X1.ValueChanged += new System.EventHandler(this.numeric_X1_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(68, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 16);
            this.label15.TabIndex = 47;
            this.label15.Text = "y";
            // 
            // numeric_Y1
            // 
            this.numeric_Y1.DecimalPlaces = 1;
            this.numeric_Y1.Location = new System.Drawing.Point(80, 38);
            this.numeric_Y1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_Y1.Name = "numeric_Y1";
            this.numeric_Y1.Size = new System.Drawing.Size(44, 19);
            this.numeric_Y1.TabIndex = 48;
            this.numeric_Y1.ValueChanged += new System.EventHandler(this.numeric_Y1_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(126, 40);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 16);
            this.label16.TabIndex = 49;
            this.label16.Text = "θ";
            // 
            // numeric_r_xy
            // 
            this.numeric_r_xy.DecimalPlaces = 1;
            this.numeric_r_xy.Location = new System.Drawing.Point(138, 38);
            this.numeric_r_xy.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_r_xy.Name = "numeric_r_xy";
            this.numeric_r_xy.Size = new System.Drawing.Size(44, 19);
            this.numeric_r_xy.TabIndex = 50;
            this.numeric_r_xy.ValueChanged += new System.EventHandler(this.numeric_r_xy_ValueChanged);
            // 
            // checkmanual_zy
            // 
            this.checkmanual_zy.Location = new System.Drawing.Point(10, 76);
            this.checkmanual_zy.Name = "checkmanual_zy";
            this.checkmanual_zy.Size = new System.Drawing.Size(160, 20);
            this.checkmanual_zy.TabIndex = 51;
            this.checkmanual_zy.Text = "ZY 平面（ドラッグ）";
            this.checkmanual_zy.Click += new System.EventHandler(this.checkmanual_zy_Checked);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 100);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 16);
            this.label17.TabIndex = 52;
            this.label17.Text = "z";
            // 
            // numeric_Z1
            // 
            this.numeric_Z1.DecimalPlaces = 1;
            this.numeric_Z1.Location = new System.Drawing.Point(22, 98);
            this.numeric_Z1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_Z1.Name = "numeric_Z1";
            this.numeric_Z1.Size = new System.Drawing.Size(44, 19);
            this.numeric_Z1.TabIndex = 53;
            this.numeric_Z1.ValueChanged += new System.EventHandler(this.numeric_Z1_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(68, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(12, 16);
            this.label18.TabIndex = 54;
            this.label18.Text = "y";
            // 
            // numeric_Y2
            // 
            this.numeric_Y2.DecimalPlaces = 1;
            this.numeric_Y2.Location = new System.Drawing.Point(80, 98);
            this.numeric_Y2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_Y2.Name = "numeric_Y2";
            this.numeric_Y2.Size = new System.Drawing.Size(44, 19);
            this.numeric_Y2.TabIndex = 55;
            this.numeric_Y2.ValueChanged += new System.EventHandler(this.numeric_Y2_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(126, 100);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 16);
            this.label19.TabIndex = 56;
            this.label19.Text = "θ";
            // 
            // numeric_r_zy
            // 
            this.numeric_r_zy.DecimalPlaces = 1;
            this.numeric_r_zy.Location = new System.Drawing.Point(138, 98);
            this.numeric_r_zy.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_r_zy.Name = "numeric_r_zy";
            this.numeric_r_zy.Size = new System.Drawing.Size(44, 19);
            this.numeric_r_zy.TabIndex = 57;
            this.numeric_r_zy.ValueChanged += new System.EventHandler(this.numeric_r_zy_ValueChanged);
            // 
            // checkmanual_zx
            // 
            this.checkmanual_zx.Location = new System.Drawing.Point(10, 136);
            this.checkmanual_zx.Name = "checkmanual_zx";
            this.checkmanual_zx.Size = new System.Drawing.Size(160, 20);
            this.checkmanual_zx.TabIndex = 58;
            this.checkmanual_zx.Text = "ZX 平面（ドラッグ）";
            this.checkmanual_zx.Click += new System.EventHandler(this.checkmanual_zx_Checked);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 160);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 16);
            this.label20.TabIndex = 59;
            this.label20.Text = "z";
            // 
            // numeric_Z2
            // 
            this.numeric_Z2.DecimalPlaces = 1;
            this.numeric_Z2.Location = new System.Drawing.Point(22, 158);
            this.numeric_Z2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_Z2.Name = "numeric_Z2";
            this.numeric_Z2.Size = new System.Drawing.Size(44, 19);
            this.numeric_Z2.TabIndex = 60;
            this.numeric_Z2.ValueChanged += new System.EventHandler(this.numeric_Z2_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(68, 160);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(12, 16);
            this.label21.TabIndex = 61;
            this.label21.Text = "x";
            // 
            // numeric_X2
            // 
            this.numeric_X2.DecimalPlaces = 1;
            this.numeric_X2.Location = new System.Drawing.Point(80, 158);
            this.numeric_X2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_X2.Name = "numeric_X2";
            this.numeric_X2.Size = new System.Drawing.Size(44, 19);
            this.numeric_X2.TabIndex = 62;
            this.numeric_X2.ValueChanged += new System.EventHandler(this.numeric_X2_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(126, 160);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 16);
            this.label22.TabIndex = 63;
            this.label22.Text = "θ";
            // 
            // numeric_r_zx
            // 
            this.numeric_r_zx.DecimalPlaces = 1;
            this.numeric_r_zx.Location = new System.Drawing.Point(138, 158);
            this.numeric_r_zx.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numeric_r_zx.Name = "numeric_r_zx";
            this.numeric_r_zx.Size = new System.Drawing.Size(44, 19);
            this.numeric_r_zx.TabIndex = 64;
            this.numeric_r_zx.ValueChanged += new System.EventHandler(this.numeric_r_zx_ValueChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.txt_X);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.txt_Y);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.txt_Z);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.txt_R_xy);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.txt_R_zy);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.txt_R_zx);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.txt_X2);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.txt_Y2);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.txt_Z2);
            this.groupBox6.Location = new System.Drawing.Point(1056, 208);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(184, 130);
            this.groupBox6.TabIndex = 65;
            this.groupBox6.Text = "移動量";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 12);
            this.label23.TabIndex = 66;
            this.label23.Text = "x";
            // 
            // txt_X
            // 
            this.txt_X.Location = new System.Drawing.Point(6, 33);
            this.txt_X.Name = "txt_X";
            this.txt_X.Size = new System.Drawing.Size(52, 19);
            this.txt_X.TabIndex = 67;
            this.txt_X.TextChanged += new System.EventHandler(this.txt_X_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 52);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 12);
            this.label24.TabIndex = 68;
            this.label24.Text = "y";
            // 
            // txt_Y
            // 
            this.txt_Y.Location = new System.Drawing.Point(6, 69);
            this.txt_Y.Name = "txt_Y";
            this.txt_Y.Size = new System.Drawing.Size(52, 19);
            this.txt_Y.TabIndex = 69;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 88);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(30, 12);
            this.label25.TabIndex = 70;
            this.label25.Text = "z";
            // 
            // txt_Z
            // 
            this.txt_Z.Location = new System.Drawing.Point(6, 105);
            this.txt_Z.Name = "txt_Z";
            this.txt_Z.Size = new System.Drawing.Size(52, 19);
            this.txt_Z.TabIndex = 71;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(66, 16);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(30, 12);
            this.label26.TabIndex = 72;
            this.label26.Text = "θxy";
            // 
            // txt_R_xy
            // 
            this.txt_R_xy.Location = new System.Drawing.Point(66, 33);
            this.txt_R_xy.Name = "txt_R_xy";
            this.txt_R_xy.Size = new System.Drawing.Size(52, 19);
            this.txt_R_xy.TabIndex = 73;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(66, 52);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(30, 12);
            this.label27.TabIndex = 74;
            this.label27.Text = "θzy";
            // 
            // txt_R_zy
            // 
            this.txt_R_zy.Location = new System.Drawing.Point(66, 69);
            this.txt_R_zy.Name = "txt_R_zy";
            this.txt_R_zy.Size = new System.Drawing.Size(52, 19);
            this.txt_R_zy.TabIndex = 75;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(66, 88);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(30, 12);
            this.label28.TabIndex = 76;
            this.label28.Text = "θzx";
            // 
            // txt_R_zx
            // 
            this.txt_R_zx.Location = new System.Drawing.Point(66, 105);
            this.txt_R_zx.Name = "txt_R_zx";
            this.txt_R_zx.Size = new System.Drawing.Size(52, 19);
            this.txt_R_zx.TabIndex = 77;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(126, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(30, 12);
            this.label29.TabIndex = 78;
            this.label29.Text = "x";
            // 
            // txt_X2
            // 
            this.txt_X2.Location = new System.Drawing.Point(126, 33);
            this.txt_X2.Name = "txt_X2";
            this.txt_X2.Size = new System.Drawing.Size(52, 19);
            this.txt_X2.TabIndex = 79;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(126, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(30, 12);
            this.label30.TabIndex = 80;
            this.label30.Text = "y";
            // 
            // txt_Y2
            // 
            this.txt_Y2.Location = new System.Drawing.Point(126, 69);
            this.txt_Y2.Name = "txt_Y2";
            this.txt_Y2.Size = new System.Drawing.Size(52, 19);
            this.txt_Y2.TabIndex = 81;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(126, 88);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(30, 12);
            this.label31.TabIndex = 82;
            this.label31.Text = "z";
            // 
            // txt_Z2
            // 
            this.txt_Z2.Location = new System.Drawing.Point(126, 105);
            this.txt_Z2.Name = "txt_Z2";
            this.txt_Z2.Size = new System.Drawing.Size(52, 19);
            this.txt_Z2.TabIndex = 83;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radio_MI);
            this.groupBox7.Controls.Add(this.radio_NMI);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.EPS_V);
            this.groupBox7.Controls.Add(this.button2);
            this.groupBox7.Controls.Add(this.progressBar1);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.txtR);
            this.groupBox7.Controls.Add(this.label34);
            this.groupBox7.Controls.Add(this.textMI);
            this.groupBox7.Controls.Add(this.label35);
            this.groupBox7.Controls.Add(this.txtTime);
            this.groupBox7.Controls.Add(this.button_c);
            this.groupBox7.Controls.Add(this.button5);
            this.groupBox7.Controls.Add(this.button3);
            this.groupBox7.Controls.Add(this.button4);
            this.groupBox7.Location = new System.Drawing.Point(1056, 342);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(184, 262);
            this.groupBox7.TabIndex = 84;
            this.groupBox7.Text = "自動位置合わせ";
            // 
            // radio_MI
            // 
            this.radio_MI.Checked = true;
            this.radio_MI.Location = new System.Drawing.Point(10, 18);
            this.radio_MI.Name = "radio_MI";
            this.radio_MI.Size = new System.Drawing.Size(60, 20);
            this.radio_MI.TabIndex = 85;
            this.radio_MI.Text = "MI";
            // 
            // radio_NMI
            // 
            this.radio_NMI.Location = new System.Drawing.Point(80, 18);
            this.radio_NMI.Name = "radio_NMI";
            this.radio_NMI.Size = new System.Drawing.Size(60, 20);
            this.radio_NMI.TabIndex = 86;
            this.radio_NMI.Text = "NMI";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 44);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 16);
            this.label32.TabIndex = 87;
            this.label32.Text = "収束判定";
            // 
            // EPS_V
            // 
            this.EPS_V.DecimalPlaces = 4;
            this.EPS_V.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.EPS_V.Location = new System.Drawing.Point(80, 42);
            this.EPS_V.Name = "EPS_V";
            this.EPS_V.Size = new System.Drawing.Size(90, 19);
            this.EPS_V.TabIndex = 88;
            this.EPS_V.ValueChanged += new System.EventHandler(this.EPS_V_ValueChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 66);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(160, 26);
            this.button2.TabIndex = 89;
            this.button2.Text = "自動位置合わせ";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 96);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(160, 12);
            this.progressBar1.TabIndex = 90;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 116);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 16);
            this.label33.TabIndex = 91;
            this.label33.Text = "反復回数";
            // 
            // txtR
            // 
            this.txtR.Location = new System.Drawing.Point(80, 114);
            this.txtR.Name = "txtR";
            this.txtR.Size = new System.Drawing.Size(90, 19);
            this.txtR.TabIndex = 92;
            this.txtR.TextChanged += new System.EventHandler(this.txtR_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 138);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 16);
            this.label34.TabIndex = 93;
            this.label34.Text = "評価値";
            // 
            // textMI
            // 
            this.textMI.Location = new System.Drawing.Point(80, 136);
            this.textMI.Name = "textMI";
            this.textMI.Size = new System.Drawing.Size(90, 19);
            this.textMI.TabIndex = 94;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 160);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 16);
            this.label35.TabIndex = 95;
            this.label35.Text = "時間 [s]";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(80, 158);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(90, 19);
            this.txtTime.TabIndex = 96;
            // 
            // button_c
            // 
            this.button_c.Location = new System.Drawing.Point(10, 182);
            this.button_c.Name = "button_c";
            this.button_c.Size = new System.Drawing.Size(78, 26);
            this.button_c.TabIndex = 97;
            this.button_c.Text = "重心合わせ";
            this.button_c.Click += new System.EventHandler(this.button_c_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(92, 182);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(78, 26);
            this.button5.TabIndex = 98;
            this.button5.Text = "一覧表示";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(10, 212);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(78, 26);
            this.button3.TabIndex = 99;
            this.button3.Text = "テスト変換";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(92, 212);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(78, 26);
            this.button4.TabIndex = 100;
            this.button4.Text = "ランダム変換";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1246, 610);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtMin2);
            this.Controls.Add(this.txtMax2);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.picBar2);
            this.Controls.Add(this.picBar);
            this.Controls.Add(this.pic_ZX);
            this.Controls.Add(this.pic_ZY);
            this.Controls.Add(this.pic_XY);
            this.Controls.Add(this.pic1_ZX);
            this.Controls.Add(this.pic1_ZY);
            this.Controls.Add(this.pic1_XY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Registration Vewer Ver.2";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic1_XY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1_ZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1_ZX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_XY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_clear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_X1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Y1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r_xy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Z1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r_zy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Z2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_X2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r_zx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EPS_V)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown nx;
        private System.Windows.Forms.NumericUpDown ny;
        private System.Windows.Forms.CheckBox check_Rev;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem14;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem menuItem15;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pic1_XY;
        private System.Windows.Forms.PictureBox pic1_ZY;
        private System.Windows.Forms.PictureBox pic1_ZX;
        private System.Windows.Forms.PictureBox pic_XY;
        private System.Windows.Forms.PictureBox pic_ZY;
        private System.Windows.Forms.PictureBox pic_ZX;
        private System.Windows.Forms.PictureBox picBar;
        private System.Windows.Forms.PictureBox picBar2;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.TextBox txtMax2;
        private System.Windows.Forms.TextBox txtMin2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nz;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown bn;
        private System.Windows.Forms.RadioButton radioshort;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtval;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioRegist;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numeric_clear;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radio_cut;
        private System.Windows.Forms.RadioButton radio_seg;
        private System.Windows.Forms.RadioButton radio_pt1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkmanual_xy;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numeric_X1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numeric_Y1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numeric_r_xy;
        private System.Windows.Forms.CheckBox checkmanual_zy;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numeric_Z1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numeric_Y2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numeric_r_zy;
        private System.Windows.Forms.CheckBox checkmanual_zx;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numeric_Z2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numeric_X2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numeric_r_zx;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txt_X;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_Y;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt_Z;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_R_xy;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txt_R_zy;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_R_zx;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txt_X2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txt_Y2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txt_Z2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radio_MI;
        private System.Windows.Forms.RadioButton radio_NMI;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown EPS_V;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtR;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textMI;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Button button_c;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
    }
}
