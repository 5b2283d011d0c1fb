/*
 * Draws the image data held by form1 as an oblique wireframe surface in a fixed-size picture box,
 * and offers a context menu that copies the drawing. Bev reads form1's values, their max and min,
 * the nx by ny size and the rate sampling factor, and draws a new bitmap on every call, so form1
 * must be assigned before Bev runs. Closing the form clears form1's matching menu and toolbar
 * check marks.
 */
namespace _06image
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    public class Form204bev : Form
	{
        public Form1 form1;
        public System.Windows.Forms.PictureBox pictureBoxBev;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        private System.ComponentModel.IContainer components;

        public Form204bev()
        {
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // This runs on every dispose path, so form1 must be set by then.
            form1.menuItemVBev.Checked = false;
            form1.toolStripButtonBev.Checked = false;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form204bev));
            this.pictureBoxBev = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBev)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxBev
            // 
            this.pictureBoxBev.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBoxBev.ErrorImage = null;
            this.pictureBoxBev.InitialImage = null;
            this.pictureBoxBev.Location = new System.Drawing.Point(8, 8);
            this.pictureBoxBev.Name = "pictureBoxBev";
            this.pictureBoxBev.Size = new System.Drawing.Size(408, 280);
            this.pictureBoxBev.TabIndex = 0;
            this.pictureBoxBev.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCopy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(114, 26);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Image = global::_06image.Properties.Resources.Icon3;
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.Size = new System.Drawing.Size(113, 22);
            this.menuItemCopy.Text = "コピー(&C)";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // Form204bev
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(426, 296);
            this.Controls.Add(this.pictureBoxBev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form204bev";
            this.Text = "画像 1 - 鳥瞰図";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBev)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// // 鳥瞰図の描画
		///図は下に凸に表示する    凸  
		/// −＊：float型として表現可能な数字のうち最も大きい値                     
		/// </summary>
		/// <param name="y0">表示の始点（Y）</param>
		public void Bev(int y0){
			this.Text=form1.labelFname.Text+" - 鳥瞰図";
			double b=(form1.max+form1.min)/2;    //  -＊の値を対策
			string maxstr=((float)form1.max).ToString();
			string minstr=((float)form1.min).ToString();
			string cen=((float)b).ToString();
			pictureBoxBev.Image=new Bitmap(pictureBoxBev.Width,pictureBoxBev.Height);
			Graphics g=Graphics.FromImage(pictureBoxBev.Image);
			g.Clear(Color.White);
			Pen p1=new Pen(Color.Blue);
			int y1=240;
			g.DrawLine(p1,80,y1,80,y1-100);
			g.DrawLine(p1,78,y1,80,y1);
			g.DrawLine(p1,78,y1-50,80,y1-50);
			g.DrawLine(p1,78,y1-100,80,y1-100);
			SolidBrush sb1=new SolidBrush(Color.White);
			Font f1=new Font("MS UI Gothic",9);
			p1.Color=Color.Black;
			Point[] poi=new Point[513];
			// The depth in pixels follows the aspect ratio and is capped at 256: nx=512 and ny=256
			// give 128, which makes y2 equal 161.
			int max_nybiki=256*form1.ny/form1.nx;  //描画する奥行きの最大量
			if (max_nybiki>256){
				max_nybiki=256;
			}
			int y2=max_nybiki/2+97;   //仰角の最低値
			//Y方向の表示位置制御
			for (int i=0;i<max_nybiki-4;i+=4) {
				for (int j=0;j<256;j++) {
					int x1=j+(max_nybiki-i)/4;
					// The height scales to 0..100 pixels, with max at 0 and min at 100, and rate
					// maps each display step to a source pixel.
					int y3=(int)(100*(form1.max-form1.imf[(int)((i+y0)*form1.rate)*form1.nx + (int)(j*form1.rate)])/(form1.max-form1.min)+i/2-0.5)+y1-y2;
					poi[j]=new Point(x1 + 80 , y3);
				}
				for (int j=0;j<256;j++) {
					int x1=255-j+(max_nybiki-i-4)/4;
					// The return path runs along row i+4 in reverse, so the 513 points trace one
					// closed strip.
					int y3=(int)(100*(form1.max-form1.imf[(int)((i+y0+4)*form1.rate)*form1.nx + (int)((255-j)*form1.rate)])/(form1.max-form1.min)+(i+4)/2-0.5)+y1-y2;
					poi[j+256]=new Point(x1 + 80 , y3);
				}
				poi[512]=poi[0];
				g.FillPolygon(sb1,poi);
				g.DrawPolygon(p1,poi);
			}
			// Blanks everything below the axis base before the labels are written.
			g.FillRectangle(sb1,0,y1+4,pictureBoxBev.Width,pictureBoxBev.Height-y1-4);
			sb1.Color=Color.Black;
			// Labels are right-aligned to x=74, beside the ticks 100, 50 and 0 pixels above y1.
			g.DrawString(maxstr,f1,sb1,74-g.MeasureString(maxstr,f1,74).Width,y1-106);
			g.DrawString(cen,f1,sb1,74-g.MeasureString(cen,f1,74).Width,y1-56);
			g.DrawString(minstr,f1,sb1,74-g.MeasureString(minstr,f1,74).Width,y1-6);
			g.DrawString(form1.labelFname.Text,f1,sb1,210-g.MeasureString(form1.labelFname.Text,f1,300).Width/2,255);
			g.Dispose();
			p1.Dispose();
			sb1.Dispose();
			f1.Dispose();
			pictureBoxBev.Invalidate();
		}

        private void menuItemCopy_Click(object sender, System.EventArgs e)
        {
            // Copies the last bitmap that Bev drew.
            Clipboard.SetDataObject(pictureBoxBev.Image);
        }

	}
}
