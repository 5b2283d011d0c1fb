/*
 * Plots one column of a 256 by 256 float buffer as a blue line, with value running left to right
 * and row running top to bottom. Disposal clears the Y-profile menu item and toolbar button in
 * form1, so form1 must be set before it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Y方向プロファイルのウィンドウ

namespace _06image
{
	/// <summary>
	/// Y profile: one column of a 256 by 256 display buffer plotted between min (left) and max
	/// (right).
	/// </summary>
	public class Form4 : System.Windows.Forms.Form
	{
		public Form1 form1;

		public System.Windows.Forms.PictureBox pictureBoxProfileY;
		public System.Windows.Forms.Label labelMin;
		public System.Windows.Forms.Label labelMax;

		public Form4()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
			form1.menuItemVProfileY.Checked = false;
			form1.toolStripButtonProfileY.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード 

		private void InitializeComponent()
		{
			this.labelMin = new System.Windows.Forms.Label();
			this.labelMax = new System.Windows.Forms.Label();
			this.pictureBoxProfileY = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileY)).BeginInit();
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
			this.labelMax.TabIndex = 2;
			this.labelMax.Text = "Max";
			this.labelMax.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// pictureBoxProfileY
			// 
			this.pictureBoxProfileY.BackColor = System.Drawing.Color.White;
			this.pictureBoxProfileY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxProfileY.Location = new System.Drawing.Point(16, 77);
			this.pictureBoxProfileY.Name = "pictureBoxProfileY";
			this.pictureBoxProfileY.Size = new System.Drawing.Size(130, 258);
			this.pictureBoxProfileY.TabIndex = 0;
			this.pictureBoxProfileY.TabStop = false;
			// 
			// Form4
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(160, 388);
			this.Controls.Add(this.labelMin);
			this.Controls.Add(this.pictureBoxProfileY);
			this.Controls.Add(this.labelMax);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form4";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "画像 1";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileY)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Plots column x of img (img[i*256+x], i = 0..255).
		/// </summary>
		public void ProfileY( float[] img, float min, float max, int x )
		{	// ｘ（位置）が与えられるので、Ｙ方向のデータをプロファイルする
			pictureBoxProfileY.Image = new System.Drawing.Bitmap( pictureBoxProfileY.Width, pictureBoxProfileY.Height );
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage( pictureBoxProfileY.Image );
			g.Clear( Color.White );

			Pen aPen = new Pen( Color.Gray );
			// The grey vertical line marks the halfway value.
			g.DrawLine( aPen, pictureBoxProfileY.Width / 2, 0, pictureBoxProfileY.Width / 2, pictureBoxProfileY.Height );
			aPen.Color = Color.Blue;
			// Maps min to 0 and max to Width-4; with Width 130, a value halfway between them lands
			// at 63.
			int y_old = (int)( (pictureBoxProfileY.Width - 4) * (img[ x ] - min) / (max - min) + 0.5 );
			for( int py=1; py<256; py++ ){
				int y_new = (int)( (pictureBoxProfileY.Width - 4) * (img[ py*256 + x ] - min) / (max - min) + 0.5 );
				// Value is on the horizontal axis and row on the vertical one, so each segment
				// joins rows py-1 and py.
				g.DrawLine( aPen, y_old, py - 1, y_new, py );
				y_old = y_new;
			}
			g.Dispose();
			pictureBoxProfileY.Invalidate();
		}
	}
}
