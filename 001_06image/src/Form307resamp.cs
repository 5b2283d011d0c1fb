/*
 * A tool window that resamples, shifts and rotates a grayscale image owned by a main form, which
 * is reached through form1 (its imf pixel array and its nx and ny size). It keeps two private
 * buffers: org holds the image as loaded, so it can be reset, and fr holds the working image.
 * Toolbar handlers load a generated phantom, a bitmap resource or the main form's current image
 * into both buffers, and also into form1.imf. The resampling button rebuilds form1.imf at a new
 * size from form1.imf. The shift and rotate spinners rebuild form1.imf from fr. Each action ends
 * by calling form1.menuItemEReset_Click to redraw.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace _06image {
	public class Form307resamp : System.Windows.Forms.Form {
 		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownPixel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownImageSize;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonSpline;
		private System.Windows.Forms.RadioButton radioButtonSinc;
		private System.Windows.Forms.RadioButton radioButton3Polynomial;
		private System.Windows.Forms.RadioButton radioButtonLinear;
		private System.Windows.Forms.RadioButton radioButtonNearest;
		private System.Windows.Forms.Button buttonResampling;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown numericUpDownRotate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownMoveY;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUpDownMoveX;
		private System.Windows.Forms.Label label6;
		private ProgressBar progressBarSinc;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripGetImage;
		private ToolStripButton toolStripResetImage;
		private ToolStripButton toolStripSheppImage;
		private ToolStripButton toolStripLenaImage;
		private ToolStripButton toolStripAddNoise;

		/// <summary>
		/// Must be assigned by the creator before the form is shown or disposed, because Shown,
		/// Dispose and every handler dereference it.
		/// </summary>
		public Form1 form1;
		Form390addnoise form390;
		/// <summary>
		/// nx and ny are the current size of fr. rx and ry are the size of org and are what reset
		/// restores.
		/// </summary>
		int nx, ny, rx, ry;
		/// <summary>
		/// fr is the working image that shifting and rotation read from. org is the snapshot taken
		/// at load time and is not changed by resampling, noise or shifting.
		/// </summary>
		double[] fr, org;
	
		// [1] 書き込まれていないリソースを破棄するオーバーライド
		// [2] コンポーネント デザイナでの変更を行うのに、次の手順
		//     が必要です。コードエディタを使用して変更しないで
		//     ください。
		//     Windows フォーム デザイナを使用して変更してください

		//********************************************************
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
			// Runs after base disposal on every Dispose call and unchecks the main form's menu
			// item for this window.
			form1.menuItemDResampling.Checked = false;
		}
		
		//********************************************************
		// 注意: 以下のプロシージャは Windows フォーム デザイナで必要です。
		// Windows フォーム デザイナを使って変更してください。
		// コード エディタを使って変更しないでください。
		//********************************************************
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownPixel = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownImageSize = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.progressBarSinc = new System.Windows.Forms.ProgressBar();
			this.radioButtonSpline = new System.Windows.Forms.RadioButton();
			this.radioButtonSinc = new System.Windows.Forms.RadioButton();
			this.radioButton3Polynomial = new System.Windows.Forms.RadioButton();
			this.radioButtonLinear = new System.Windows.Forms.RadioButton();
			this.radioButtonNearest = new System.Windows.Forms.RadioButton();
			this.buttonResampling = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numericUpDownRotate = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownMoveY = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownMoveX = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPixel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageSize)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveX)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "◆ リサンプリング";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "画素長：";
			// 
			// numericUpDownPixel
			// 
			this.numericUpDownPixel.Location = new System.Drawing.Point(75, 61);
			this.numericUpDownPixel.Name = "numericUpDownPixel";
			this.numericUpDownPixel.Size = new System.Drawing.Size(70, 19);
			this.numericUpDownPixel.TabIndex = 2;
			this.numericUpDownPixel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownPixel.ValueChanged += new System.EventHandler(this.numericUpDownPixel_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "画像サイズ：";
			// 
			// numericUpDownImageSize
			// 
			this.numericUpDownImageSize.Increment = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.numericUpDownImageSize.Location = new System.Drawing.Point(75, 85);
			this.numericUpDownImageSize.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
			this.numericUpDownImageSize.Name = "numericUpDownImageSize";
			this.numericUpDownImageSize.Size = new System.Drawing.Size(70, 19);
			this.numericUpDownImageSize.TabIndex = 4;
			this.numericUpDownImageSize.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.numericUpDownImageSize.ValueChanged += new System.EventHandler(this.numericUpDownImageSize_ValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.progressBarSinc);
			this.groupBox1.Controls.Add(this.radioButtonSpline);
			this.groupBox1.Controls.Add(this.radioButtonSinc);
			this.groupBox1.Controls.Add(this.radioButton3Polynomial);
			this.groupBox1.Controls.Add(this.radioButtonLinear);
			this.groupBox1.Controls.Add(this.radioButtonNearest);
			this.groupBox1.Location = new System.Drawing.Point(7, 115);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(137, 140);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "補間 （2次元）";
			// 
			// progressBarSinc
			// 
			this.progressBarSinc.Location = new System.Drawing.Point(25, 120);
			this.progressBarSinc.Name = "progressBarSinc";
			this.progressBarSinc.Size = new System.Drawing.Size(100, 12);
			this.progressBarSinc.TabIndex = 5;
			// 
			// radioButtonSpline
			// 
			this.radioButtonSpline.AutoSize = true;
			this.radioButtonSpline.Enabled = false;
			this.radioButtonSpline.Location = new System.Drawing.Point(10, 80);
			this.radioButtonSpline.Name = "radioButtonSpline";
			this.radioButtonSpline.Size = new System.Drawing.Size(109, 16);
			this.radioButtonSpline.TabIndex = 3;
			this.radioButtonSpline.Text = "3次スプライン補間";
			this.radioButtonSpline.UseVisualStyleBackColor = true;
			// 
			// radioButtonSinc
			// 
			this.radioButtonSinc.AutoSize = true;
			this.radioButtonSinc.Enabled = false;
			this.radioButtonSinc.Location = new System.Drawing.Point(10, 100);
			this.radioButtonSinc.Name = "radioButtonSinc";
			this.radioButtonSinc.Size = new System.Drawing.Size(109, 16);
			this.radioButtonSinc.TabIndex = 4;
			this.radioButtonSinc.Text = "Sinc 補間（±10）";
			this.radioButtonSinc.UseVisualStyleBackColor = true;
			// 
			// radioButton3Polynomial
			// 
			this.radioButton3Polynomial.AutoSize = true;
			this.radioButton3Polynomial.Location = new System.Drawing.Point(10, 60);
			this.radioButton3Polynomial.Name = "radioButton3Polynomial";
			this.radioButton3Polynomial.Size = new System.Drawing.Size(101, 16);
			this.radioButton3Polynomial.TabIndex = 2;
			this.radioButton3Polynomial.Text = "3次多項式補間";
			this.radioButton3Polynomial.UseVisualStyleBackColor = true;
			// 
			// radioButtonLinear
			// 
			this.radioButtonLinear.AutoSize = true;
			this.radioButtonLinear.Checked = true;
			this.radioButtonLinear.Location = new System.Drawing.Point(10, 40);
			this.radioButtonLinear.Name = "radioButtonLinear";
			this.radioButtonLinear.Size = new System.Drawing.Size(71, 16);
			this.radioButtonLinear.TabIndex = 1;
			this.radioButtonLinear.TabStop = true;
			this.radioButtonLinear.Text = "線形補間";
			this.radioButtonLinear.UseVisualStyleBackColor = true;
			// 
			// radioButtonNearest
			// 
			this.radioButtonNearest.AutoSize = true;
			this.radioButtonNearest.Location = new System.Drawing.Point(10, 20);
			this.radioButtonNearest.Name = "radioButtonNearest";
			this.radioButtonNearest.Size = new System.Drawing.Size(83, 16);
			this.radioButtonNearest.TabIndex = 0;
			this.radioButtonNearest.Text = "最近傍補間";
			this.radioButtonNearest.UseVisualStyleBackColor = true;
			// 
			// buttonResampling
			// 
			this.buttonResampling.Location = new System.Drawing.Point(10, 260);
			this.buttonResampling.Name = "buttonResampling";
			this.buttonResampling.Size = new System.Drawing.Size(130, 24);
			this.buttonResampling.TabIndex = 6;
			this.buttonResampling.Text = "リサンプリング";
			this.buttonResampling.UseVisualStyleBackColor = true;
			this.buttonResampling.Click += new System.EventHandler(this.buttonResampling_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.numericUpDownRotate);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.numericUpDownMoveY);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.numericUpDownMoveX);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Location = new System.Drawing.Point(5, 290);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(140, 90);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "幾何学変換";
			// 
			// numericUpDownRotate
			// 
			this.numericUpDownRotate.Location = new System.Drawing.Point(60, 63);
			this.numericUpDownRotate.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
			this.numericUpDownRotate.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
			this.numericUpDownRotate.Name = "numericUpDownRotate";
			this.numericUpDownRotate.Size = new System.Drawing.Size(70, 19);
			this.numericUpDownRotate.TabIndex = 28;
			this.numericUpDownRotate.ValueChanged += new System.EventHandler(this.numericUpDownMoveXYTh_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 65);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 12);
			this.label4.TabIndex = 27;
			this.label4.Text = "回転 θ:";
			// 
			// numericUpDownMoveY
			// 
			this.numericUpDownMoveY.Location = new System.Drawing.Point(60, 40);
			this.numericUpDownMoveY.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownMoveY.Name = "numericUpDownMoveY";
			this.numericUpDownMoveY.Size = new System.Drawing.Size(70, 19);
			this.numericUpDownMoveY.TabIndex = 26;
			this.numericUpDownMoveY.ValueChanged += new System.EventHandler(this.numericUpDownMoveXYTh_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(45, 12);
			this.label5.TabIndex = 25;
			this.label5.Text = "移動 y :";
			// 
			// numericUpDownMoveX
			// 
			this.numericUpDownMoveX.Location = new System.Drawing.Point(60, 17);
			this.numericUpDownMoveX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownMoveX.Name = "numericUpDownMoveX";
			this.numericUpDownMoveX.Size = new System.Drawing.Size(70, 19);
			this.numericUpDownMoveX.TabIndex = 24;
			this.numericUpDownMoveX.ValueChanged += new System.EventHandler(this.numericUpDownMoveXYTh_ValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 19);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 12);
			this.label6.TabIndex = 23;
			this.label6.Text = "移動 x :";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripGetImage,
            this.toolStripResetImage,
            this.toolStripSheppImage,
            this.toolStripLenaImage,
            this.toolStripAddNoise});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(150, 25);
			this.toolStrip1.TabIndex = 32;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
			// 
			// toolStripGetImage
			// 
			this.toolStripGetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripGetImage.Image = global::_06image.Properties.Resources.Icon19;
			this.toolStripGetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripGetImage.Name = "toolStripGetImage";
			this.toolStripGetImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripGetImage.Text = "表示画像を設定";
			this.toolStripGetImage.Click += new System.EventHandler(this.toolStripGetImage_Click);
			// 
			// toolStripResetImage
			// 
			this.toolStripResetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripResetImage.Image = global::_06image.Properties.Resources.Icon20;
			this.toolStripResetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripResetImage.Name = "toolStripResetImage";
			this.toolStripResetImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripResetImage.Text = "画像のリセット";
			this.toolStripResetImage.Click += new System.EventHandler(this.toolStripResetImage_Click);
			// 
			// toolStripSheppImage
			// 
			this.toolStripSheppImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSheppImage.Image = global::_06image.Properties.Resources.Icon21;
			this.toolStripSheppImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSheppImage.Name = "toolStripSheppImage";
			this.toolStripSheppImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripSheppImage.Text = "Shepp画像";
			this.toolStripSheppImage.Click += new System.EventHandler(this.toolStripSheppImage_Click);
			// 
			// toolStripLenaImage
			// 
			this.toolStripLenaImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripLenaImage.Image = global::_06image.Properties.Resources.lena_std;
			this.toolStripLenaImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripLenaImage.Name = "toolStripLenaImage";
			this.toolStripLenaImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripLenaImage.Text = "レナ画像";
			this.toolStripLenaImage.Click += new System.EventHandler(this.toolStripLenaImage_Click);
			// 
			// toolStripAddNoise
			// 
			this.toolStripAddNoise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripAddNoise.Image = global::_06image.Properties.Resources.Icon22;
			this.toolStripAddNoise.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripAddNoise.Name = "toolStripAddNoise";
			this.toolStripAddNoise.Size = new System.Drawing.Size(23, 22);
			this.toolStripAddNoise.Text = "ノイズの追加";
			this.toolStripAddNoise.Click += new System.EventHandler(this.toolStripAddNoise_Click);
			// 
			// Form307resamp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(150, 388);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.buttonResampling);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.numericUpDownImageSize);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownPixel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Form307resamp";
			this.Text = "リサンプリング";
			this.Shown += new System.EventHandler(this.Form307resamp_Shown);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPixel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageSize)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveX)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		//******************************************************************
		public Form307resamp() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		
		//******************************************************************
		private void Form307resamp_Shown(object sender, System.EventArgs e) {
			form1.Text = "デモ - [リサンプリング]";
			// With no image in the main form, the phantom loader sets up every buffer itself, so
			// the copy below is skipped.
			if (form1.imf == null) {
				toolStripSheppImage_Click(sender, e);
				return;
			}
			rx = nx = form1.nx;
			ry = ny = form1.ny;
			fr = new double[nx * ny];
			org = new double[nx * ny];
			for (int i = 0; i < nx * ny; i++) org[i] = fr[i] = form1.imf[i];
		}
		
		//******************************************************************
		private void toolStrip1_MouseEnter(object sender, System.EventArgs e) {
			toolStrip1.Focus();
		}

		//******************************************************************
		private void toolStripGetImage_Click(object sender, System.EventArgs e) {
			// Adopts whatever the main form holds now as both the working image and the reset
			// target. It assumes form1.imf has at least nx*ny elements.
			rx = nx = form1.nx;
			ry = ny = form1.ny;
			fr = null;
			fr = new double[nx * ny];
			org = null;
			org = new double[rx * ry];
			for (int i = 0; i < nx * ny; i++) org[i] = fr[i] = form1.imf[i];
		}
		
		//******************************************************************
		private void toolStripResetImage_Click(object sender, System.EventArgs e) {
			// Pushes the snapshot size back into the main form before its array is rebuilt, so
			// size and data stay consistent.
			nx = form1.nx = rx;
			ny = form1.ny = ry;
			fr = null;
			fr = new double[nx * ny];
			form1.imf = null;
			form1.imf = new double[nx * ny];
			// Four bytes per pixel, matching the "float" size labels used elsewhere.
			form1.fileLen = nx * ny * 4;
			for (int i = 0; i < nx * ny; i++) fr[i] = form1.imf[i] = org[i];
			form1.menuItemEReset_Click(sender, e);
		}

		//******************************************************************
		private void toolStripSheppImage_Click(object sender, System.EventArgs e) {
			// Fixed 256x256 size; the main form's size, both local buffers and the reset size are
			// all set together.
			form1.n0 = 0;
			form1.nx = form1.ny = rx = ry = nx = ny = 256;
			fr = null;
			fr = new double[nx * ny];
			org = null;
			org = new double[rx * ry];

			ClassMakePhantom cm = new ClassMakePhantom();
			// make_shepp fills fr, which is then copied into org and form1.imf.
			cm.make_shepp(fr, nx, ny);
			cm = null;
			
			form1.imf = null;
			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;
			for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = fr[i];

			// The generated image is labeled with a fixed name and size, and the main form's
			// update and endian commands are disabled.
			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;
			form1.filename = "Shepp画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text  = "[ 256x256 float ]";
			
			form1.menuItemEReset_Click(sender, e);
		}

		//******************************************************************
		private void toolStripLenaImage_Click(object sender, System.EventArgs e) {
			form1.n0 = 0;
			// Fixed 512x512 size. GetPixel below throws if the resource bitmap is smaller than
			// this.
			form1.nx = form1.ny = rx = ry = nx = ny = 512;
			fr = null;
			fr = new double[nx * ny];
			org = null;
			org = new double[rx * ry];

			form1.imf = null;
			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;
			Bitmap bitmap = _06image.Properties.Resources.lena_std;
			for (int y = 0; y < ny; y++) {
				for (int x = 0; x < nx; x++) {
					// Only the red channel is kept, giving values from 0 to 255.
					fr[y * nx + x] = bitmap.GetPixel(x, y).R;
				}
			}
			bitmap.Dispose();
			for (int i = 0; i < nx * ny; i++) form1.imf[i] = org[i] = fr[i];

			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;
			form1.filename = "レナ画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text  = "[ 512x512 float ]";
			form1.menuItemEReset_Click(sender, e);
		}

		//******************************************************************
		private void toolStripAddNoise_Click(object sender, System.EventArgs e) {
			// The modal dialog edits form1.imf directly. After it closes, fr is refreshed from
			// that array, but org is not, so reset returns to the image without noise.
			form390 = new Form390addnoise();
			form390.form1 = form1;
			form390.ShowDialog();
			form390.Dispose();
			
			nx = form1.nx;
			ny = form1.ny;
			fr = null;
			fr = new double[nx * ny];
			for (int i = 0; i < nx * ny; i++) fr[i] = form1.imf[i];
			form1.menuItemEReset_Click(sender, e);
		}
		
		//******************************************************************
		private void numericUpDownPixel_ValueChanged(object sender, System.EventArgs e) {
			// Makes the step follow the decade of the value. From 1, stepping down reaches 0,
			// which becomes 0.9 with step 0.1; from 0.9 the step is 10^floor(log10 0.9) = 0.1.
			// Stepping up from 9 to 10 sets the step to 10.
			double val = (double)numericUpDownPixel.Value;
			double inc = (double)numericUpDownPixel.Increment;
			if (val == 0) {
				val = inc * 0.9;
				inc = inc * 0.1;
			} else {
				inc = Math.Pow(10, Math.Floor(Math.Log10(val)));
			}
			double dd1 = val;
			int dp = 0;
			// Counts the digits after the point with a small tolerance: 0.25 becomes 2.5, then 25,
			// so 2 decimal places are shown.
			while ((dd1 - Math.Floor(dd1)) > 0.000001) {
				dd1 = dd1 * 10;
				dp++;
			}
			// NumericUpDown raises ValueChanged again only when Value actually changes. That
			// happens only in the zero case, and the second pass then sees a nonzero value.
			numericUpDownPixel.Value = (decimal)val;
			numericUpDownPixel.Increment = (decimal)inc;
			numericUpDownPixel.DecimalPlaces = dp;
		}
		
		//******************************************************************
		private void numericUpDownImageSize_ValueChanged(object sender, System.EventArgs e) {
			// The step equals the value, so stepping up doubles it (256, then 512). Stepping down
			// hits 0, which is turned into half the old step: 256 with step 256 becomes 128 with
			// step 128. At 1 the half would be 0.5, so both are held at 1.
			double val = (double)numericUpDownImageSize.Value;
			double inc = (double)numericUpDownImageSize.Increment;
			if (val == 0) {
				val = inc / 2.0;
				if (val == 0.5) val = inc = 1.0; else inc = inc / 2.0;
			} else {
				inc = val;
			}
			numericUpDownImageSize.Value = (decimal)val;
			numericUpDownImageSize.Increment = (decimal)inc;
		}
		
		//******************************************************************
		private void buttonResampling_Click(object sender, System.EventArgs e) {
			resampling();
			form1.menuItemEReset_Click(sender, e);
		}

		//******************************************************************
		private void numericUpDownMoveXYTh_ValueChanged(object sender, System.EventArgs e) {
// ２次元空間でのx方向（横方向）y方向（縦方向）とth方向（回転方向）の移動
			rotate_move();
			// Each spinner change recomputes from fr using all three current values, so shift and
			// rotation are absolute relative to fr, not cumulative.
			form1.menuItemEReset_Click(sender, e);
		}
		
		//******************************************************************
		private void rotate_move() {
// ２次元空間でのx方向（横方向）y方向（縦方向）とth方向（回転方向）の移動
			double px, py;
			double ax, ay, th;
			double sint, cost;
			int   i, j;
			double x, y;

			ax = (double)numericUpDownMoveX.Value;
			// Negated so that y counts upward. With no rotation the source row is j + MoveY, so a
			// MoveY of 3 moves the content 3 rows up, while a MoveX of 3 reads column i - 3 and
			// moves the content right.
			ay = (double)-numericUpDownMoveY.Value;
			th = (double)numericUpDownRotate.Value;
			sint = Math.Sin(th * Math.PI / 180);
			cost = Math.Cos(th * Math.PI / 180);

			for (i = 0; i < nx * ny; i++) form1.imf[i] = 0.0;
			for (j = 0; j < ny; j++) {
				for (i = 0; i < nx; i++) {
					// Inverse mapping: output pixel (i, j) is traced back to a point in fr rotated
					// by th degrees about the integer center (nx/2, ny/2), then offset by the
					// shift.
					x = ((double)i - (double)(nx / 2)) *  cost - ((double)(ny / 2) - (double)j) * sint + (double)(nx / 2) - ax;
					int ix = (int)Math.Floor(x);
					int ix1 = ix + 1;
					// Bilinear weights: x = 7.25 reads columns 7 and 8 with weights 0.75 and 0.25.
					double dx = x - ix;
					double dx1 = 1 - dx;
					// Indices wrap modulo the size, so content shifted past one edge comes back on
					// the opposite edge instead of being dropped. Adding nx to the remainder keeps
					// it non-negative for any x.
					ix = (ix % nx + nx) % nx;
					ix1 = (ix1 % nx + nx) % nx;
					y = (double)(ny / 2) - ((double)i - (double)(nx / 2)) * sint - ((double)(ny / 2) - (double)j) * cost - ay;
					int jy = (int)Math.Floor(y);
					int jy1 = jy + 1;
					double dy = y - jy;
					double dy1 = 1 - dy;
					jy = (jy % ny + ny) % ny;
					jy1 = (jy1 % ny + ny) % ny;
					form1.imf[j * nx + i] = dy1 * dx1 * fr[jy * nx + ix] + dy1 * dx * fr[jy * nx + ix1] + dy * dx1 * fr[jy1 * nx + ix] + dy * dx * fr[jy1 * nx + ix1];
				}
			}
		}
	
		//******************************************************************
		private void resampling() {
// リサンプリング
			int   i, j, m;
			int   xs;
			double ld, xd;
			int   nxx, nyy;
			int   ly, lx;
			double dly, dlx;
			double ddy, ddx;
			double[] slice;
						
			// The output is square (nxx by nxx). ld is the source distance between neighboring
			// output pixels. Output pixel i reads source position (i - nxx/2)*ld + nx/2, so the
			// centers line up. For nx=256, nxx=512 and ld=0.5, i=0 reads 0 and i=511 reads 255.5.
			nxx = (int)numericUpDownImageSize.Value;
			nyy = nxx;
			ld = (double)numericUpDownPixel.Value;
			fr = null;
			fr = new double[nxx * nyy];

			// Output pixels that map outside the source keep this 0. Replacing fr also makes later
			// shifts and rotations work on the resampled image.
			for (i = 0; i < nxx * nyy; i++) fr[i] = 0.0;
			if (radioButtonNearest.Checked) {
// 最近傍法
				for (j = 0; j < nyy; j++) {
					// The int cast truncates toward zero, so position 130.7 reads row 130.
					ly = (int)((j - nyy / 2) * ld + ny / 2);
					if (ly >= 0 && ly <= ny - 1) {
						for (i = 0; i < nxx; i++) {
							lx = (int)((i - nxx / 2) * ld + nx / 2);
							if (lx >= 0 && lx <= nx - 1) {
								fr[j * nxx + i] = form1.imf[ly * nx + lx];
							}
						}
					}
				}
			} else if (radioButtonLinear.Checked) {
// 線形補間
				for ( j = 0; j < nyy ; j++ ) {
					dly = (j - nyy / 2) * ld + ny / 2;
					ly = (int)dly;
					// Upper bound ny-2 because row ly+1 is also read; columns follow the same
					// rule.
					if (ly >= 0 && ly <= ny - 2) {
// y方向に対する補間
						ddy = dly - ly;
						m = ly + 1;
						for ( i = 0; i < nxx; i++) {
							dlx = (i - nxx / 2) * ld + nx / 2;
							lx = (int)dlx;
							if (lx < 0 || lx > nx - 2) continue;
// x方向に対する補間
							ddx = dlx - lx;
							// Standard bilinear blend of the four neighbors at rows ly and m=ly+1
							// and columns lx and lx+1, weighted by the fractions ddy and ddx.
							fr[ j * nxx + i ] = ddy * ddx * form1.imf[m * nx + lx + 1]
												+ ddy * (1 - ddx) * form1.imf[ m * nx + lx]
												+ (1 - ddy) * ddx * form1.imf[ly * nx + lx + 1]
												+ (1 - ddy) * (1 - ddx) * form1.imf[ly * nx + lx];
						}
					}
				}
			} else if (radioButton3Polynomial.Checked) {
// ３次多項式補間
				double a1, a2, a3, a4;
				double[] hokan = new double[4];
				
				for ( j = 0; j < nyy ; j++ ) {
					dly = (j - nyy / 2) * ld + ny / 2;
					ly = (int)dly;
					// The cubic reads rows ly-1 to ly+2, hence the range 1 to ny-3; columns follow
					// the same rule. a1 to a4 are Lagrange weights for nodes -1, 0, 1 and 2
					// evaluated at ddy. At ddy=0 they are 0, 1, 0, 0, so a sample point is
					// returned exactly.
					if (ly >= 1 && ly <= ny - 3) {
						m = ly - 1;
						ddy = dly - ly;
						a1 = -ddy * (ddy - 1) * (ddy - 2) / 6;
						a2 = (ddy + 1) * (ddy - 1) * (ddy - 2) / 2;
						a3 = - ddy * (ddy + 1) * (ddy - 2) / 2;
						a4 = ddy * (ddy + 1) * (ddy - 1) / 6;
						for ( i = 0; i < nxx; i++) {
							dlx = (i - nxx / 2) * ld + nx / 2;
							lx = (int)dlx;
							if (lx < 1 || lx > nx - 3)  continue;
							ddx = dlx - lx;
							xs = lx - 1;
							xd = ddx;
							// Interpolates each of the four rows along x with the same Lagrange
							// weights at xd. The results are then combined along y with a1 to a4.
							for (int k = 0; k < 4 ; k++) {
								hokan[k] = -xd * (xd - 1) * (xd - 2) * form1.imf[(m + k) * nx + xs] / 6
											+ (xd + 1) * (xd - 1) * (xd - 2) * form1.imf[(m + k) * nx + lx] / 2
											- xd * (xd + 1) * (xd - 2) * form1.imf[(m + k) * nx + lx + 1] / 2
											+ xd * (xd + 1) * (xd - 1) * form1.imf[(m + k) * nx + lx + 2] / 6;
							}
							fr[ j * nxx + i ] = a1 * hokan[0] + a2 * hokan[1] + a3 * hokan[2] + a4 * hokan[3];
						}
					}
				}
			} else if (radioButtonSinc.Checked) {
// Sinc補間
				progressBarSinc.Maximum = nyy - 1;
				for ( j = 0; j < nyy ; j++ ) {
					progressBarSinc.Value = j;
					dly = (j - nyy / 2) * ld + ny / 2;
					ly = (int)dly;
					if (ly >= 0 && ly <= ny - 1) {
						for ( i = 0; i < nxx; i++) {
							dlx = (i - nxx / 2) * ld + nx / 2;
							lx = (int)dlx;
							if (lx < 0 || lx > nx - 1) continue;
// x方向にSinc補間
							slice = new double[ny];
							for (int jj = 0; jj < ny; jj++) {
								slice[jj] = 0.0;
								for (int ii = 0; ii < nx; ii ++) {
									slice[jj] = slice[jj] + form1.imf[jj * nx + ii] * Math.Sin(Math.PI * (dlx - ii)) / (Math.PI * (dlx - ii));
								}
							}
// y方向にSinc補間
							double ddslice = 0.0;
							for (int jj = 0; jj < ny; jj++ ) {
								ddslice = ddslice + slice[jj] * Math.Sin(Math.PI * (dly -jj)) / (Math.PI * (dly - jj));
							}
							fr[ j * nxx + i ] = ddslice;
						}
					}
				}
				progressBarSinc.Value = 0;
			}
			// Publishes the new size and data to the main form. rx, ry and org stay unchanged, so
			// reset still restores the image from before resampling.
			nx = nxx;
			ny = nyy;
			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.imf = null;
			form1.imf = new double[nx * ny];
			for (i = 0; i < nx * ny; i++) form1.imf[i] = fr[i];
			form1.labelSize.Text = "[ " + nx + "x" + ny +" float ]";
			return; 
		}
		
	} // Form307resamp クラスここまで
	
} // namespace _06image
