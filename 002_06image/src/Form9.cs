/*
 * Shows form1's image at original size and reads pixel values from form1.imf as the mouse moves
 * over it. The move handler stores the last on-image point in px and py. The context-menu profile
 * commands use that point to copy its row or column to the clipboard, one value per line. form1
 * must be set before use, and Dispose unchecks the owner's matching menu item and toolbar button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// 原寸大のウィンドウ

namespace _06image
{
	public class Form9 : System.Windows.Forms.Form
	{
		public Form1 form1;
		/// <summary>
		/// Last pixel under the cursor; it stays 0,0 until the mouse first moves over the image, so
		/// a profile taken before that uses row and column 0.
		/// </summary>
		private int px, py;

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.PictureBox pictureBoxOriginalSize;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopy;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPoint;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusValue;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuXPro;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuYPro;

		public Form9()
		{
			InitializeComponent();
		}

		private void toolStripMenuCopy_Click(object sender, System.EventArgs e)
		{	// メニュー クリック
			System.Windows.Forms.Clipboard.SetDataObject( pictureBoxOriginalSize.Image );
		}

		private void pictureBoxOriginalSize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{	// マウス移動
			// A drag that leaves the picture keeps sending moves; only points on the image are read.
			if( e.X < 0 || e.Y < 0 || e.X >= form1.imgsize || e.Y >= form1.imgsize ) return;
			px = e.X;	py = e.Y;
			toolStripStatusPoint.Text = "(" + px + "," + py + ")";
			// imf is row-major with imgsize values per row, e.g. point (3,2) in a 256-wide image
			// reads index 2*256+3 = 515.
			toolStripStatusValue.Text = "Val : " + form1.imf[ py * form1.imgsize + px ];
		}

		private void ToolStripMenuXPro_Click(object sender, System.EventArgs e)
		{	// X方向のプロファイル
			String pro = "";
			// Row profile: x runs across row py.
			for( int i=0; i<form1.imgsize; i++ )
				pro = pro + form1.imf[ py * form1.imgsize + i ].ToString() + "\n";
			System.Windows.Forms.Clipboard.SetDataObject( pro );
		}

		private void ToolStripMenuYPro_Click(object sender, System.EventArgs e)
		{	// Y方向のプロファイル
			String pro = "";
			// Column profile: each step moves down one whole row at fixed x.
			for( int i=0; i<form1.imgsize; i++ )
				pro = pro + form1.imf[ i * form1.imgsize + px ].ToString() + "\n";
			System.Windows.Forms.Clipboard.SetDataObject( pro );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			base.Dispose(disposing);
			form1.menuItemVOriginalSize.Checked = false;
			form1.toolStripButtonOriginalSize.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード 

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9));
			this.pictureBoxOriginalSize = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusPoint = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolStripMenuXPro = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuYPro = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxOriginalSize
			// 

			this.pictureBoxOriginalSize.BackColor = System.Drawing.Color.LightGreen;
			this.pictureBoxOriginalSize.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxOriginalSize.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBoxOriginalSize.Location = new System.Drawing.Point(5, 5);
			this.pictureBoxOriginalSize.Name = "pictureBoxOriginalSize";
			this.pictureBoxOriginalSize.Size = new System.Drawing.Size(256, 256);
			this.pictureBoxOriginalSize.TabIndex = 0;
			this.pictureBoxOriginalSize.TabStop = false;
			this.pictureBoxOriginalSize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxOriginalSize_MouseMove);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCopy,
            this.ToolStripMenuXPro,
            this.ToolStripMenuYPro});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(229, 70);
			this.toolStripMenuCopy.Click += new System.EventHandler(this.toolStripMenuCopy_Click);
			// 
			// toolStripMenuCopy
			// 
			this.toolStripMenuCopy.Image = global::_06image.Properties.Resources.Icon3;
			this.toolStripMenuCopy.Name = "toolStripMenuCopy";
			this.toolStripMenuCopy.Size = new System.Drawing.Size(228, 22);
			this.toolStripMenuCopy.Text = "画像のコピー";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusPoint,
            this.toolStripStatusValue});
			this.statusStrip1.Location = new System.Drawing.Point(0, 267);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(267, 23);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusPoint
			// 
			this.toolStripStatusPoint.Name = "toolStripStatusPoint";
			this.toolStripStatusPoint.Size = new System.Drawing.Size(40, 18);
			this.toolStripStatusPoint.Text = "(0, 0)";
			// 
			// toolStripStatusValue
			// 
			this.toolStripStatusValue.Name = "toolStripStatusValue";
			this.toolStripStatusValue.Size = new System.Drawing.Size(56, 18);
			this.toolStripStatusValue.Text = "Val : 0.0";
			// 
			// ToolStripMenuXPro
			// 
			this.ToolStripMenuXPro.Image = global::_06image.Properties.Resources.Icon9;
			this.ToolStripMenuXPro.Name = "ToolStripMenuXPro";
			this.ToolStripMenuXPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuXPro.Text = "X方向プロファイルのコピー";
			this.ToolStripMenuXPro.Click += new System.EventHandler(this.ToolStripMenuXPro_Click);
			// 
			// ToolStripMenuYPro
			// 
			this.ToolStripMenuYPro.Image = global::_06image.Properties.Resources.Icon10;
			this.ToolStripMenuYPro.Name = "ToolStripMenuYPro";
			this.ToolStripMenuYPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuYPro.Text = "Y方向プロファイルのコピー";
			this.ToolStripMenuYPro.Click += new System.EventHandler(this.ToolStripMenuYPro_Click);
			// 
			// Form9
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(3, 3);
			this.ClientSize = new System.Drawing.Size(267, 290);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pictureBoxOriginalSize);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form9";
			this.Text = "原寸大表示";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
