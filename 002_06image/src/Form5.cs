/*
 * Draws a bird's-eye plot of one 256×256 slice held by form1, as 63 stacked, sheared line profiles
 * where higher values rise as peaks. Loading the window and every toolbar click go through
 * toolStripButtonReload_Click. It picks imgXY, imgXZ or imgYZ by whichever button is checked and
 * passes it, with form1.min and form1.max, to Bev. form1 must be assigned before the window loads,
 * since the handlers and Dispose read it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// 鳥瞰図表示のウィンドウ

namespace _06image
{
	public class Form5 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owner window that supplies the image arrays, the value range and the file name; Dispose
		/// writes back to it.
		/// </summary>
		public Form1 form1;

		public System.Windows.Forms.PictureBox pictureBoxBev;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonReload;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonXY;
		private System.Windows.Forms.ToolStripButton toolStripButtonXZ;
		private System.Windows.Forms.ToolStripButton toolStripButtonYZ;
		private System.ComponentModel.IContainer components;

		public Form5()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			base.Dispose(disposing);
			// Unchecks the owner's menu item and toolbar button so they show this window as
			// closed.
			form1.menuItemVBev.Checked = false;
			form1.toolStripButtonBev.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
			this.pictureBoxBev = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonReload = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonXY = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonXZ = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonYZ = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBev)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxBev
			// 
			this.pictureBoxBev.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxBev.ErrorImage = null;
			this.pictureBoxBev.InitialImage = null;
			this.pictureBoxBev.Location = new System.Drawing.Point(8, 30);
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
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonReload,
            this.toolStripSeparator1,
            this.toolStripButtonXY,
            this.toolStripButtonXZ,
            this.toolStripButtonYZ});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(426, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonReload
			// 
			this.toolStripButtonReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonReload.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReload.Image")));
			this.toolStripButtonReload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReload.Name = "toolStripButtonReload";
			this.toolStripButtonReload.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonReload.Text = "再表示";
			this.toolStripButtonReload.Click += new System.EventHandler(this.toolStripButtonReload_Click);
			// 
			// toolStripButtonXY
			// 
			this.toolStripButtonXY.Checked = true;
			this.toolStripButtonXY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButtonXY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonXY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonXY.Image")));
			this.toolStripButtonXY.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXY.Name = "toolStripButtonXY";
			this.toolStripButtonXY.Size = new System.Drawing.Size(107, 22);
			this.toolStripButtonXY.Text = "transverse/axial";
			this.toolStripButtonXY.Click += new System.EventHandler(this.toolStripButtonXY_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonXZ
			// 
			this.toolStripButtonXZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonXZ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonXZ.Image")));
			this.toolStripButtonXZ.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXZ.Name = "toolStripButtonXZ";
			this.toolStripButtonXZ.Size = new System.Drawing.Size(54, 22);
			this.toolStripButtonXZ.Text = "coronal";
			this.toolStripButtonXZ.Click += new System.EventHandler(this.toolStripButtonXZ_Click);
			// 
			// toolStripButtonYZ
			// 
			this.toolStripButtonYZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonYZ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonYZ.Image")));
			this.toolStripButtonYZ.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonYZ.Name = "toolStripButtonYZ";
			this.toolStripButtonYZ.Size = new System.Drawing.Size(55, 22);
			this.toolStripButtonYZ.Text = "sagittal";
			this.toolStripButtonYZ.Click += new System.EventHandler(this.toolStripButtonYZ_Click);
			// 
			// Form5
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(426, 317);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.pictureBoxBev);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form5";
			this.Text = "画像 1 - 鳥瞰図";
			this.Load += new System.EventHandler(this.Form5_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBev)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void Bev( float[] img, float min, float max )
		{	// 鳥瞰図
			// A flat window has no height scale, so the last plot stays.
			if( max == min ) return;
			Text = form1.labelFname.Text + " - 鳥瞰図";
			float med = (max + min)/ 2;
			String maxStr = max.ToString();
			String minStr = min.ToString();
			String medStr = med.ToString();

			pictureBoxBev.Image = new System.Drawing.Bitmap( pictureBoxBev.Width, pictureBoxBev.Height );
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(pictureBoxBev.Image);

			g.Clear(Color.White);
			Pen myPen = new Pen(Color.Blue);
			// Baseline shared by the axis and the plot: min on the last row lands exactly here,
			// and max sits 100 px higher.
			int baseY = 240;
			// Height axis at x=80, with ticks 0, 50 and 100 px above baseY to match the min, med
			// and max labels drawn later.
			g.DrawLine( myPen, 80, baseY, 80, baseY - 100);
			g.DrawLine( myPen, 78, baseY, 80, baseY );
			g.DrawLine( myPen, 78, baseY - 50, 80, baseY - 50 );
			g.DrawLine( myPen, 78, baseY - 100, 80, baseY - 100 );

			SolidBrush sb = new SolidBrush( Color.White );
			Font font = new Font( "MS UI Gothic", 9 );
			myPen.Color = Color.Black;

			// One closed strip: 256 points along row y, 256 back along row y+4, then the first
			// point repeated.
			Point[] points = new Point[256*2+1];
			// Strips run from back to front, and each is filled white before its outline is drawn,
			// so a nearer strip hides what lies behind it.
			for( int y=0; y<252; y+=4 ){
				for( int i=0; i<256; i++ ){
					// Shear: row 0 starts 64 px right of the axis and row 252 starts 1 px right of
					// it.
					int x = i + (256 - y)/4;
					// e.g. y=252 at min gives (int)(100+126-0.5)+15 = 240 = baseY, while y=0 at
					// max gives (int)(-0.5)+15 = 15.
					int py = (int)(100 * (max - img[ y*256 + i ])/(max - min) + y/2 - 0.5) + baseY - 225;
					points[ i ] = new Point( x + 80, py );
				}
				for( int i=0; i<256; i++ ){
					int x = 255 - i + (256 - y - 4)/4;
					int py = (int)(100 * (max - img[ (y+4)*256+(255 - i) ])/(max - min) + (y+4)/2 - 0.5) + baseY - 225;
					points[ i + 256 ] = new Point( x + 80, py );
				}
				points[256*2] = points[0];
				g.FillPolygon( sb, points );
				g.DrawPolygon( myPen, points );
			}

			// Blanks everything below baseY+4, leaving a clear band for the file name.
			g.FillRectangle( sb, 0, baseY + 4, pictureBoxBev.Width, pictureBoxBev.Height - baseY - 4 );

			sb.Color = Color.Black;
			// Labels are right-aligned to x=74 by subtracting their measured width.
			g.DrawString( maxStr, font, sb, 74 - g.MeasureString( maxStr, font, 74 ).Width, baseY - 106 );
			g.DrawString( medStr, font, sb, 74 - g.MeasureString( medStr, font, 74 ).Width, baseY - 56 );
			g.DrawString( minStr, font, sb, 74 - g.MeasureString( minStr, font, 74 ).Width, baseY - 6 );
			g.DrawString( form1.labelFname.Text, font, sb, 210 - g.MeasureString( form1.labelFname.Text, font, 300 ).Width / 2, 255 );

			g.Dispose();
			myPen.Dispose();
			sb.Dispose();
			font.Dispose();
			pictureBoxBev.Invalidate();
		}

		private void menuItemCopy_Click(object sender, System.EventArgs e)
		{	// コピー
			System.Windows.Forms.Clipboard.SetDataObject( pictureBoxBev.Image );
		}

		private void toolStripButtonReload_Click(object sender, System.EventArgs e)
		{	// 再表示
			// Exactly one button is checked: XY starts checked, and each button's handler checks
			// itself and clears the other two.
			if( toolStripButtonXY.Checked )
				Bev( form1.imgXY, form1.min, form1.max );
			else if( toolStripButtonXZ.Checked )
				Bev( form1.imgXZ, form1.min, form1.max );
			else
				Bev( form1.imgYZ, form1.min, form1.max );
		}

		private void toolStripButtonXY_Click(object sender, System.EventArgs e)
		{	// transverse/axial
			toolStripButtonXY.Checked = true;
			toolStripButtonXZ.Checked = false;
			toolStripButtonYZ.Checked = false;
			toolStripButtonReload_Click( sender, e );
		}

		private void toolStripButtonXZ_Click(object sender, System.EventArgs e)
		{	// coronal
			toolStripButtonXY.Checked = false;
			toolStripButtonXZ.Checked = true;
			toolStripButtonYZ.Checked = false;
			toolStripButtonReload_Click( sender, e );
		}

		private void toolStripButtonYZ_Click(object sender, System.EventArgs e)
		{	// sagittal
			toolStripButtonXY.Checked = false;
			toolStripButtonXZ.Checked = false;
			toolStripButtonYZ.Checked = true;
			toolStripButtonReload_Click( sender, e );
		}

		private void Form5_Load(object sender, System.EventArgs e)
		{
			// Draws the first plot from the axial slice, because XY starts checked.
			toolStripButtonReload_Click( sender, e );
		}
	}
}
