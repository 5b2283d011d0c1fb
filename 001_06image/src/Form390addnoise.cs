/*
 * Adds zero-mean Gaussian noise in place to form1's image when OK is pressed, then closes with
 * DialogResult.OK. form1 must be set before the dialog is shown, because the OK handler reads nx,
 * ny and imf from it.
 */
using System;
using System.Windows.Forms;

namespace _06image
{
	/// <summary>
	/// ノイズの追加: adds independent Gaussian noise of the chosen standard deviation to each of the
	/// nx*ny values of form1.imf. Cancel changes nothing.
	/// </summary>
	public class Form390addnoise : System.Windows.Forms.Form
	{
		public Form1 form1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownSD;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public Form390addnoise()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownSD = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSD)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 20);
			this.label1.Text = "標準偏差";
			// 
			// numericUpDownSD
			// 
			this.numericUpDownSD.DecimalPlaces = 2;
			this.numericUpDownSD.Location = new System.Drawing.Point(80, 12);
			this.numericUpDownSD.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDownSD.Name = "numericUpDownSD";
			this.numericUpDownSD.Size = new System.Drawing.Size(96, 19);
			this.numericUpDownSD.TabIndex = 0;
			this.numericUpDownSD.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(20, 44);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 26);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(101, 44);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 26);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			// 
			// Form390addnoise
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(192, 82);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.numericUpDownSD);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form390addnoise";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ノイズの追加";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSD)).EndInit();
			this.ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			double sd = (double)numericUpDownSD.Value;
			Random rnd = new Random();
			for (int i = 0; i < form1.nx * form1.ny; i++) {
				// Box-Muller: two uniform numbers in (0, 1] give one standard normal number.
				double u1 = 1.0 - rnd.NextDouble();
				double u2 = rnd.NextDouble();
				// The cosine branch of Box-Muller is scaled by sd, so sd 10 spreads each value by
				// a standard deviation of 10 around its old value.
				form1.imf[i] += sd * Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Cos(2.0 * Math.PI * u2);
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
