/*
 * Plots one row of a 256 by 256 float buffer as a blue line over a grey midline, with labels that
 * the caller fills. Disposal clears the X-profile menu item and toolbar button in form1, so form1
 * must be set before it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// X方向プロファイルのウィンドウ

namespace _06image
{
	/// <summary>
	/// X profile: one row of a 256 by 256 display buffer plotted between min and max.
	/// </summary>
	public class Form3 : System.Windows.Forms.Form
	{
		public Form1 form1;

		public System.Windows.Forms.PictureBox pictureBoxProfileX;
		public System.Windows.Forms.Label labelMax;
		public System.Windows.Forms.Label labelMid;
		public System.Windows.Forms.Label labelMin;

		public Form3()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
			form1.menuItemVProfileX.Checked = false;
			form1.toolStripButtonProfileX.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード 

		private void InitializeComponent()
		{
			this.pictureBoxProfileX = new System.Windows.Forms.PictureBox();
			this.labelMax = new System.Windows.Forms.Label();
			this.labelMid = new System.Windows.Forms.Label();
			this.labelMin = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileX)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxProfileX
			// 
			this.pictureBoxProfileX.BackColor = System.Drawing.Color.White;
			this.pictureBoxProfileX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxProfileX.Location = new System.Drawing.Point(72, 8);
			this.pictureBoxProfileX.Name = "pictureBoxProfileX";
			this.pictureBoxProfileX.Size = new System.Drawing.Size(258, 130);
			this.pictureBoxProfileX.TabIndex = 0;
			this.pictureBoxProfileX.TabStop = false;
			// 
			// labelMax
			// 
			this.labelMax.Location = new System.Drawing.Point(4, 8);
			this.labelMax.Name = "labelMax";
			this.labelMax.Size = new System.Drawing.Size(64, 20);
			this.labelMax.TabIndex = 1;
			this.labelMax.Text = "Max";
			this.labelMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMid
			// 
			this.labelMid.Location = new System.Drawing.Point(4, 63);
			this.labelMid.Name = "labelMid";
			this.labelMid.Size = new System.Drawing.Size(64, 20);
			this.labelMid.TabIndex = 2;
			this.labelMid.Text = "Mid";
			this.labelMid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelMin
			// 
			this.labelMin.Location = new System.Drawing.Point(4, 118);
			this.labelMin.Name = "labelMin";
			this.labelMin.Size = new System.Drawing.Size(64, 20);
			this.labelMin.TabIndex = 3;
			this.labelMin.Text = "Min";
			this.labelMin.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// Form3
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(338, 146);
			this.Controls.Add(this.labelMin);
			this.Controls.Add(this.labelMid);
			this.Controls.Add(this.labelMax);
			this.Controls.Add(this.pictureBoxProfileX);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form3";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "プロファイル（X方向）";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileX)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Plots row y of img (img[y*256+i], i = 0..255); max at the top, min at the bottom.
		/// </summary>
		public void ProfileX( float[] img, float min, float max, int y )
		{	// Ｙ（位置）が与えられるので、Ｘ方向のデータをプロファイルする
			// A new bitmap is made on every call, so the picture box always shows only the latest
			// row.
			pictureBoxProfileX.Image = new System.Drawing.Bitmap( pictureBoxProfileX.Width, pictureBoxProfileX.Height );
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage( pictureBoxProfileX.Image );
			g.Clear( Color.White );

			Pen aPen = new Pen( Color.Gray );
			g.DrawLine( aPen, 0, pictureBoxProfileX.Height / 2, pictureBoxProfileX.Width, pictureBoxProfileX.Height / 2 );
			aPen.Color = Color.Blue;
			// Maps max to 0 and min to Height-4; with Height 130, a value halfway between them
			// lands at 63.
			int y_old = (int)( (pictureBoxProfileX.Height - 4) * (max - img[ y*256 ]) / (max - min) + 0.5 );
			for( int px=1; px<256; px++ ){
				int y_new = (int)( (pictureBoxProfileX.Height - 4) * (max - img[ y*256 + px ]) / (max - min) + 0.5 );
				// Joins each pair of neighbouring samples, so 256 values give 255 segments.
				g.DrawLine( aPen, px - 1, y_old, px, y_new );
				y_old = y_new;
			}
			g.Dispose();
			pictureBoxProfileX.Invalidate();
		}
	}
}
