/*
 * Plots one column of the main form's image data as a vertical line and copies either the column
 * values or the plot bitmap to the clipboard. ProfileY draws from form1.imf, scaled between
 * form1.min and form1.max, and records the column in px for the value copy to read later.
 * Disposing the window unchecks the matching menu item and toolbar button on form1.
 */
namespace _06image {
    /// <summary>
    /// Form203proy の概要の説明です
    /// </summary>
    public class Form203proy : System.Windows.Forms.Form {
        int px;             // Y方向プロファイルのX座標位置を記憶しておく
        public Form1 form1;
        public System.Windows.Forms.PictureBox pictureBoxProfileY;
        public System.Windows.Forms.Label labelMin;
        public System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemValueCopy;
        private System.Windows.Forms.ToolStripMenuItem menuItemImageCopy;
        private System.ComponentModel.IContainer components;

        public Form203proy() {
            InitializeComponent();
        }

        // フォームを閉じるときにFormMainのチェックを解除するよう変更
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            form1.menuItemVProfileY.Checked = false;
            form1.toolStripButtonProfileY.Checked = false;
        }
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form203proy));
            this.labelMin = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.pictureBoxProfileY = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemValueCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemImageCopy = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileY)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMin
            // 
            this.labelMin.Location = new System.Drawing.Point(8, 44);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(64, 24);
            this.labelMin.TabIndex = 1;
            this.labelMin.Text = "Min";
            this.labelMin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelMax
            // 
            this.labelMax.Location = new System.Drawing.Point(88, 44);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(64, 24);
            this.labelMax.TabIndex = 1;
            this.labelMax.Text = "Max";
            this.labelMax.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pictureBoxProfileY
            // 
            this.pictureBoxProfileY.BackColor = System.Drawing.Color.White;
            this.pictureBoxProfileY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxProfileY.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBoxProfileY.ErrorImage = null;
            this.pictureBoxProfileY.InitialImage = null;
            this.pictureBoxProfileY.Location = new System.Drawing.Point(16, 77);
            this.pictureBoxProfileY.Name = "pictureBoxProfileY";
            this.pictureBoxProfileY.Size = new System.Drawing.Size(130, 258);
            this.pictureBoxProfileY.TabIndex = 0;
            this.pictureBoxProfileY.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemValueCopy,
            this.menuItemImageCopy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 70);
            this.menuItemValueCopy.Click += new System.EventHandler(this.menuItemValueCopy_Click);
            // 
            // menuItemValueCopy
            // 
            this.menuItemValueCopy.Image = global::_06image.Properties.Resources.Icon3;
            this.menuItemValueCopy.Name = "menuItemValueCopy";
            this.menuItemValueCopy.Size = new System.Drawing.Size(163, 22);
            this.menuItemValueCopy.Text = "値のコピー(&C)";
            // 
            // menuItemImageCopy
            // 
            this.menuItemImageCopy.Image = global::_06image.Properties.Resources.Icon14;
            this.menuItemImageCopy.Name = "menuItemImageCopy";
            this.menuItemImageCopy.Size = new System.Drawing.Size(163, 22);
            this.menuItemImageCopy.Text = "画像のコピー(&I)";
            this.menuItemImageCopy.Click += new System.EventHandler(this.menuItemImageCopy_Click);
            // 
            // Form203proy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(160, 388);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.pictureBoxProfileY);
            this.Controls.Add(this.labelMax);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form203proy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "画像 1";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileY)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		public void ProfileY(int x, int y0) {
			// ｘ＝ｘ（位置）が与えられるので、Ｙ方向（ｎｙ）のデータをプロファイルする。
			this.pictureBoxProfileY.Image = new System.Drawing.Bitmap(this.pictureBoxProfileY.Width, this.pictureBoxProfileY.Height);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(pictureBoxProfileY.Image);
			g.Clear(System.Drawing.Color.White);

			System.Drawing.Pen aPen = new System.Drawing.Pen(System.Drawing.Color.Gray);
			g.DrawLine(aPen, pictureBoxProfileY.Width / 2, 0, pictureBoxProfileY.Width / 2, pictureBoxProfileY.Height);
            aPen.Color = System.Drawing.Color.Blue;
            //--- ここから、変更した XPro / YProから直コピー
            int y_old = (int)((pictureBoxProfileY.Width - 4) * (form1.imf[y0 * form1.nx + x] - form1.min) / (form1.max - form1.min) + 0.5);
            for (int py = 1; py < 256; py++) {
                // Screen row py reads image row y0 + (int)(py·rate), so 256 rows are sampled; with
                // rate 2 and y0 0, screen row 10 shows image row 20.
                int y_new = (int)((pictureBoxProfileY.Width - 4) * (form1.imf[((int)(py * form1.rate) + y0) * form1.nx + (x)] - form1.min) / (form1.max - form1.min) + 0.5);
                g.DrawLine(aPen, y_old, py - 1, y_new, py);
                y_old = y_new;
            }
			// --- ここまで
            px = x;
            aPen.Dispose();
            g.Dispose();
			this.pictureBoxProfileY.Invalidate();               // picture BoxをRe-Drawさせる
		}

        private void menuItemValueCopy_Click(object sender, System.EventArgs e) {
            string yp = "";
            // Copies the whole column of ny values, not the rate-sampled plot, one per CRLF line;
            // px stays 0 until ProfileY has run.
            for (int y = 0; y < form1.ny; y++) {
                yp += form1.imf[y * form1.nx + px] + "\r\n";
            }
            System.Windows.Forms.Clipboard.SetDataObject(yp);
        }

        private void menuItemImageCopy_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.Clipboard.SetDataObject(this.pictureBoxProfileY.Image);
        }
    }
}
