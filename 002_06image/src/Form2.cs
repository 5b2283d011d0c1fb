/*
 * A read-only window whose public text boxes show x, y, z and pixel value. Closing it clears the
 * point item in Form1's menu and toolbar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// 座標と値のウィンドウ

namespace _06image
{
	/// <summary>
	/// Coordinates and value under the mouse, written by Form1's mouse-move handlers.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		public Form1 form1;

		public System.Windows.Forms.TextBox textBoxX;
		public System.Windows.Forms.TextBox textBoxY;
		public System.Windows.Forms.TextBox textBoxZ;
		public System.Windows.Forms.TextBox textBoxV;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelZ;
		private System.Windows.Forms.Label labelV;

		public Form2()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
			// form1 must be assigned before disposal, so the menu item and button go back in step
			// with the closed window.
			form1.menuItemVPoint.Checked = false;
			form1.toolStripButtonPoint.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード 

		private void InitializeComponent()
		{
			this.labelX = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.labelZ = new System.Windows.Forms.Label();
			this.labelV = new System.Windows.Forms.Label();
			this.textBoxX = new System.Windows.Forms.TextBox();
			this.textBoxY = new System.Windows.Forms.TextBox();
			this.textBoxZ = new System.Windows.Forms.TextBox();
			this.textBoxV = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelX
			// 
			this.labelX.Location = new System.Drawing.Point(8, 11);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(56, 20);
			this.labelX.Text = "x 座標";
			// 
			// labelY
			// 
			this.labelY.Location = new System.Drawing.Point(8, 35);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(56, 20);
			this.labelY.Text = "y 座標";
			// 
			// labelZ
			// 
			this.labelZ.Location = new System.Drawing.Point(8, 59);
			this.labelZ.Name = "labelZ";
			this.labelZ.Size = new System.Drawing.Size(56, 20);
			this.labelZ.Text = "z 座標";
			// 
			// labelV
			// 
			this.labelV.Location = new System.Drawing.Point(8, 83);
			this.labelV.Name = "labelV";
			this.labelV.Size = new System.Drawing.Size(56, 20);
			this.labelV.Text = "画素値";
			// 
			// textBoxX
			// 
			this.textBoxX.Location = new System.Drawing.Point(64, 8);
			this.textBoxX.Name = "textBoxX";
			this.textBoxX.ReadOnly = true;
			this.textBoxX.Size = new System.Drawing.Size(96, 19);
			this.textBoxX.TabIndex = 0;
			// 
			// textBoxY
			// 
			this.textBoxY.Location = new System.Drawing.Point(64, 32);
			this.textBoxY.Name = "textBoxY";
			this.textBoxY.ReadOnly = true;
			this.textBoxY.Size = new System.Drawing.Size(96, 19);
			this.textBoxY.TabIndex = 1;
			// 
			// textBoxZ
			// 
			this.textBoxZ.Location = new System.Drawing.Point(64, 56);
			this.textBoxZ.Name = "textBoxZ";
			this.textBoxZ.ReadOnly = true;
			this.textBoxZ.Size = new System.Drawing.Size(96, 19);
			this.textBoxZ.TabIndex = 2;
			// 
			// textBoxV
			// 
			this.textBoxV.Location = new System.Drawing.Point(64, 80);
			this.textBoxV.Name = "textBoxV";
			this.textBoxV.ReadOnly = true;
			this.textBoxV.Size = new System.Drawing.Size(96, 19);
			this.textBoxV.TabIndex = 3;
			// 
			// Form2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(168, 108);
			this.Controls.Add(this.textBoxV);
			this.Controls.Add(this.textBoxZ);
			this.Controls.Add(this.textBoxY);
			this.Controls.Add(this.textBoxX);
			this.Controls.Add(this.labelV);
			this.Controls.Add(this.labelZ);
			this.Controls.Add(this.labelY);
			this.Controls.Add(this.labelX);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "座標と値";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
