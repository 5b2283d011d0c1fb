/*
 * Runs a filtered back-projection demo on the image shared with form1. An image is loaded into fr.
 * Forward projection turns it into a sinogram in prj, px detector bins by pa angles. The 1D
 * transform pads each row by zp and transforms it into fr and fi, and a Ramp or Shepp–Logan weight
 * scales that spectrum. The inverse transform returns filtered rows, and back projection smears
 * them over an nx by ny image. Each step writes its result into form1.imf with form1.nx, form1.ny
 * and fileLen, then calls form1.menuItemEReset_Click; the steps share the fields and must run in
 * order, since each later step returns without work when array lengths no longer match the current
 * pa and zp.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image
{
	/// <summary>
	/// Form309reconfbp の概要の説明です。
	/// </summary>
	public class Form309reconfbp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form is shown: the Shown handler reads form1.imf and form1.nx at
		/// once, and every step writes its output back into form1.
		/// </summary>
		public Form1 form1;
		private Form390addnoise form390;
		private int dx, dy, th;
		/// <summary>
		/// nx, ny size the image being projected; px is the bin count per projection and pa the
		/// angle count; rx, ry keep the size of org for reset; zp is the zero-padding factor, kept
		/// a power of two by its control.
		/// </summary>
		private int nx, ny, px, pa, rx, ry, zp;
		/// <summary>
		/// Holds the image before projection, then px·zp-wide padded rows and the real part of
		/// their spectrum; fi holds the imaginary part, so both must share one length for the
		/// filters and the inverse transform.
		/// </summary>
		private double[] fr;
		private double[] fi;
		/// <summary>
		/// Sinogram: pa rows of px bins, row i for the i-th angle.
		/// </summary>
		private double[] prj;
		/// <summary>
		/// Only the image loaders write org, so reset restores the image as loaded, before noise or
		/// projection.
		/// </summary>
		private double[] org;
		/// <summary>
		/// 1 spreads the pa angles over 180 degrees, 2 over 360 degrees.
		/// </summary>
		private int pi2pi = 1;
		private System.Windows.Forms.Button buttonProjection;
		private System.Windows.Forms.Button buttonRampFiltering;
		private System.Windows.Forms.Button buttonBackProjection;
		private System.Windows.Forms.Button button1DFFT;
		private System.Windows.Forms.Button button1DIFT;
		private System.Windows.Forms.Button buttonSheppFiltering;
		private System.Windows.Forms.GroupBox groupBoxProjection;
		private System.Windows.Forms.GroupBox groupBoxFiltering;
		private System.Windows.Forms.NumericUpDown numericUpDownZeroPadding;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonImaginary;
		private System.Windows.Forms.Button buttonReal;
		private System.Windows.Forms.RadioButton radioButton1Pi;
		private System.Windows.Forms.RadioButton radioButton2Pi;
		private System.Windows.Forms.NumericUpDown numericUpDownProjection;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripGetImage;
		private System.Windows.Forms.ToolStripButton toolStripResetImage;
		private System.Windows.Forms.ToolStripButton toolStripSheppImage;
		private System.Windows.Forms.ToolStripButton toolStripLenaImage;
		private System.Windows.Forms.ToolStripButton toolStripAddNoise;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Form309reconfbp()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Without an image in form1 the Shepp phantom is built; otherwise form1's image is copied
		/// into fr, prj and org, with px set to the width and pa to the height, so one angle per
		/// image row is offered by default.
		/// </summary>
		private void Form309reconfbp_Shown(object sender,  System.EventArgs e)
		{
			form1.Text = "デモ - [FBP法]";
			if (form1.imf == null){
				this.toolStripSheppImage_Click(sender, e);
			} else {
				rx = px = nx = form1.nx;
				ry = pa = ny = form1.ny;
				fr = new double[nx * ny];
				fi = new double[nx * ny];
				prj = new double[nx * ny];
				org = new double[nx * ny];
				for (int i = 0; i < nx * ny; i++){
					org[i] = prj[i] = fr[i] = form1.imf[i];
				}
			}
			// The angle count may go up to four times the image height.
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;
			zp = (int)numericUpDownZeroPadding.Value;
		}




		private void toolStrip1_MouseEnter(object sender, System.EventArgs e)
		{
			toolStrip1.Focus();
		}

		/// <summary>
		/// Takes whatever form1 now holds as the new original: org, rx and ry are replaced, so
		/// reset later returns to this image.
		/// </summary>
		private void toolStripGetImage_Click(object sender, System.EventArgs e)
		{
			rx = px = nx = form1.nx;
			ry = pa = ny = form1.ny;
			fr = null;
			fr = new double[nx * ny];
			fi = null;
			fi = new double[nx * ny];
			prj = null;
			prj = new double[px * pa];
			org = null;
			org = new double[rx * ry];
			for (int i = 0; i < nx * ny; i++){
				org[i] = prj[i] = fr[i] = form1.imf[i];
			}
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;
		}

		/// <summary>
		/// Restores the last loaded image from org at size rx by ry into fr, prj and form1.imf;
		/// fileLen counts four bytes per sample.
		/// </summary>
		private void toolStripResetImage_Click(object sender, System.EventArgs e)
		{
			px = nx = form1.nx = rx;
			pa = ny = form1.ny = ry;
			fr = null;
			fr = new double[nx * ny];
			fi = null;
			fi = new double[nx * ny];
			prj = null;
			prj = new double[px * pa];
			form1.imf = null;
			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;
			for (int i = 0; i < nx * ny; i++){
				prj[i] = fr[i] = form1.imf[i] = org[i];
			}
			form1.menuItemEReset_Click(sender, e);
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;
		}

		/// <summary>
		/// Builds a 256 by 256 phantom by handing fr to ClassMakePhantom.make_shepp, copies fr into
		/// org, prj and form1.imf, disables form1's update and endian items and sets the labels.
		/// </summary>
		private void toolStripSheppImage_Click(object sender,  System.EventArgs e)
		{
			form1.n0 = 0;
			form1.nx = form1.ny = 
			rx = ry = px = pa = nx = ny = 256;
			fr = null;
			fr = new double[nx * ny];
			fi = null;
			fi = new double[nx * ny];
			prj = null;
			prj = new double[px * pa];
			org = null;
			org = new double[rx * ry];
			ClassMakePhantom mp = new ClassMakePhantom();
			mp.make_shepp(fr, nx, ny);
			mp = null;
			form1.imf = null;
			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;
			for (int i = 0; i < nx * ny; i++){
				form1.imf[i] = org[i] = prj[i] = fr[i];
			}
			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;
			form1.filename = "Shepp画像";
			form1.labelFname.Text = form1.filename;
			form1.labelSize.Text = "[ 256x256 float ]";
			form1.menuItemEReset_Click(sender, e);
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;
		}

		private void toolStripLenaImage_Click(object sender, System.EventArgs e)
		{
			form1.n0 = 0;
			form1.nx = form1.ny = 
			rx = ry = px = pa = nx = ny = 512;
			fr = null;
			fr = new double[nx * ny];
			fi = null;
			fi = new double[nx * ny];
			prj = null;
			prj = new double[px * pa];
			org = null;
			org = new double[rx * ry];
			form1.imf = null;
			form1.imf = new double[nx * ny];
			form1.fileLen = nx * ny * 4;
			Bitmap bmp = _06image.Properties.Resources.lena_std;
			// Only the red channel of each pixel is kept, so values lie in 0 to 255; the loops
			// read up to pixel 511 in both directions, so the resource must be at least 512 by
			// 512.
			for(int y = 0; y < ny; y++){
				for(int x = 0; x < nx; x++){
					fr[y * nx + x] = bmp.GetPixel(x, y).R;
				}
			}
			bmp.Dispose();
			for (int i = 0; i < nx * ny; i++){
				form1.imf[i] = org[i] = prj[i] = fr[i];
			}
			form1.menuItemFUpdate.Enabled = false;
			form1.toolStripButtonUpdate.Enabled = false;
			form1.menuItemFUpdataAll.Enabled = false;
			form1.toolStripButtonUpdateAll.Enabled = false;
			form1.menuItemFEndian.Enabled = false;
			form1.filename = "レナ画像";
			form1.labelFname.Text = form1.filename;

			form1.labelSize.Text = "[ 512x512 float ]";
			form1.menuItemEReset_Click(sender, e);
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;
		}

		/// <summary>
		/// Shows the noise dialog modally on form1's image, then reloads fr and prj from form1;
		/// org, rx and ry stay unchanged, so reset removes the noise again.
		/// </summary>
		private void toolStripAddNoise_Click(object sender, System.EventArgs e)
		{
			form390 = new Form390addnoise();
			form390.form1 = form1;
			form390.ShowDialog();
			form390.Dispose();

			px = nx = form1.nx;
			pa = ny = form1.ny;
			fr = null;
			fr = new double[nx * ny];
			fi = null;
			fi = new double[nx * ny];
			prj = null;
			prj = new double[px * pa];
			for (int i = 0; i < nx * ny; i++){
				prj[i] = fr[i] = form1.imf[i];
			}
			numericUpDownProjection.Maximum = pa * 4;
			numericUpDownProjection.Value = pa;
			form1.menuItemEReset_Click(sender, e);
		}
		private void radioButton1Pi_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton1Pi.Checked){
				pi2pi = 1;
			} else{
				pi2pi = 2;
			}
		}


		private void numericUpDownProjection_ValueChanged(object sender, System.EventArgs e)
		{
			pa = (int)numericUpDownProjection.Value;
		}

		/// <summary>
		/// Projects fr at the chosen angle count and hands the sinogram, px wide and pa tall, to
		/// form1.
		/// </summary>
		private void buttonProjection_Click(object sender, System.EventArgs e)
		{
			pa = (int)numericUpDownProjection.Value;
			forward_projection(sender, e);

			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.imf = null;
			form1.imf = new double[px * pa];
			form1.fileLen = px * pa * 4;
			for (int i = 0; i < px * pa; i++){
				form1.imf[i] = prj[i];
			}
			form1.menuItemEReset_Click(sender, e);
		}

		/// <summary>
		/// When prj has the same length as fr, fr is not padded, so zp is taken as 1 for the
		/// centring below.
		/// </summary>
		private void buttonReal_Click(object sender, System.EventArgs e)
		{
			int zp = this.zp;
			if (prj.Length == fr.Length){
				zp = 1;
			}
			// Any other length means fr does not hold pa rows of nx·zp samples, and nothing is
			// shown.
			if (fr.Length != nx * zp * pa) return;
			// Copies the centred nx-wide window of each of the first pa rows into an nx by ny
			// image; rows from pa onward are zero. With nx 256 and zp 4, pixel (x, y) reads index
			// y·1024 + x + 384.
			form1.imf = new double[nx * ny];
			form1.ny = ny;
			for (int y = 0; y < ny; y++){
				if (y < pa){
					for (int x = 0; x < nx; x++)
						form1.imf[y * nx + x] = fr[y * nx * zp + x - nx / 2 + nx * zp / 2];
				} else{
					for (int x = 0; x < nx; x++)
						form1.imf[y * nx + x] = 0;
				}
			}
			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonImaginary_Click(object sender, System.EventArgs e)
		{
			// Besides the null check, this mirrors buttonReal_Click on the imaginary part.
			int zp = this.zp;
			if (fi == null) return;
			if (prj.Length == fi.Length){
				zp = 1;
			}
			if (fi.Length != nx * zp * pa) return;
			form1.imf = new double[nx * ny];
			form1.ny = ny;
			for (int y = 0; y < ny; y++){
				if (y < pa){
					for (int x = 0; x < nx; x++)
						form1.imf[y * nx + x] = fi[y * nx * zp + x - nx / 2 + nx * zp / 2];
				} else{
					for (int x = 0; x < nx; x++)
						form1.imf[y * nx + x] = 0;
				}
			}
			form1.menuItemEReset_Click(sender, e);
		}

		/// <summary>
		/// Keeps the value on powers of two by stepping with an increment equal to the value. From
		/// 4 the up arrow gives 8 and the increment becomes 8; from 8 the down arrow stops at the
		/// minimum 1, the increment halves to 4 and the value is set to 4, which reruns this
		/// handler. A typed 5 becomes 4.
		/// </summary>
		private void numericUpDownZeroPadding_ValueChanged(object sender, System.EventArgs e)
		{
			if (numericUpDownZeroPadding.Value == 1){
				if (numericUpDownZeroPadding.Increment > 1){
					numericUpDownZeroPadding.Increment /= 2;
				}
				numericUpDownZeroPadding.Value = numericUpDownZeroPadding.Increment;
			} else{
				numericUpDownZeroPadding.Value 
					= (int)Math.Pow(2, Math.Floor(Math.Log((double)numericUpDownZeroPadding.Value, 2)));
				numericUpDownZeroPadding.Increment = numericUpDownZeroPadding.Value;
			}
			zp = (int)numericUpDownZeroPadding.Value;
		}

		private void button1DFFT_Click(object sender, System.EventArgs e)
		{
			// prj must hold pa rows: after the projection count changes, 作成 makes them first.
			if (prj == null || prj.Length != px * pa) return;
			fr = null;
			// Each padded row is px·zp long and starts as zeros; zero_padding then places the prj
			// row in its middle.
			fr = new double[px * pa * zp];
			this.zero_padding();
			fi = null;
			// Projections are real, so the imaginary part starts at zero.
			fi = new double[px * pa * zp];
			for (int i = 0; i < px * pa * zp; i++){
				fi[i] = 0;
			}
			ClassFFT cf = new ClassFFT();
			// Forward transform (direction 1) of pa rows of px·zp samples each.
			cf.fft1d(1, fr, fi, px * zp, pa);
			cf = null;

			form1.imf = null;
			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;
			// Shows the centred px-wide window of each real row; with nx and px 256 and zp 4,
			// columns read row indices 384 to 639.
			for (int y = 0; y < pa; y++){
				for (int x = 0; x < px; x++){
					form1.imf[y * px + x] = fr[y * px * zp + x - nx / 2 + px * zp / 2];
				}
			}

			// From here the image is px square: BackProjection takes nx·zp as the row width of fr
			// and nx, ny as its output size.
			nx = ny = px;
			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonRampFiltering_Click(object sender,  System.EventArgs e)
		{
			// The filters and the inverse transform run only on the spectrum of the 1D transform,
			// made with the current pa and zp.
			if (fi.Length != px * pa * zp) return;
			// Real and imaginary parts get the same weight per column, so each frequency sample is
			// scaled as a whole.
			RampFilter(fr, px * zp, pa);
			RampFilter(fi, px * zp, pa);
 			form1.imf = null;
			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;

			for (int y = 0; y < pa; y++){
				for (int x = 0; x < px; x++){
					form1.imf[y * px + x] = fr[y * px * zp + x - nx / 2 + px * zp / 2];
				}
			}
			form1.menuItemEReset_Click(sender, e);
		}

		private void buttonSheppFiltering_Click(object sender, System.EventArgs e)
		{
			// Same steps as the Ramp button, with Shepp–Logan weights.
			if (fi.Length != px * pa * zp) return;
			SheppLoganFilter(fr, px * zp, pa);
			SheppLoganFilter(fi, px * zp, pa);
 			form1.imf = null;
			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;

			for (int y = 0; y < pa; y++){
				for (int x = 0; x < px; x++){
					form1.imf[y * px + x] = fr[y * px * zp + x - nx / 2 + px * zp / 2];
				}
			}
			form1.menuItemEReset_Click(sender, e);
		}

		private void button1DIFT_Click(object sender, System.EventArgs e)
		{
			// The inverse transform (direction -1) overwrites fr and fi with the filtered rows,
			// whose real part BackProjection reads.
			if (prj == null || fi.Length != px * pa * zp) return;
			ClassFFT cf = new ClassFFT();
			cf.fft1d(-1, fr, fi, px * zp, pa);
			cf = null;

			form1.imf = null;
			form1.imf = new double[px * pa];
			form1.n0 = 0;
			form1.nx = px;
			form1.ny = pa;
			form1.fileLen = px * pa * 4;
			for (int y = 0; y < pa; y++){
				for (int x = 0; x < px; x++){
					form1.imf[y * px + x] = fr[y * px * zp + x - nx / 2 + px * zp / 2];
				}
			}

			nx = ny = px;
			form1.menuItemEReset_Click(sender, e);
		}


		private void buttonBackProjection_Click(object sender, System.EventArgs e)
		{
			BackProjection(sender, e);
			form1.menuItemEReset_Click(sender, e);
		}

		private void numericUpDownMoveX_ValueChanged(object sender, System.EventArgs e)
		{
			this.rotate_move();
			form1.menuItemEReset_Click(sender, e);
		}

		private void numericUpDownMoveY_ValueChanged(object sender, System.EventArgs e)
		{
			this.rotate_move();
			form1.menuItemEReset_Click(sender, e);
		}

		private void numericUpDownRotate_ValueChanged(object sender, System.EventArgs e)
		{
			this.rotate_move();
			form1.menuItemEReset_Click(sender, e);
		}

		private void rotate_move()
		{
			double sina = Math.Sin(th * Math.PI / 180);
			double cosa = Math.Cos(th * Math.PI / 180);
			for (int i = 0; i < nx * ny; i++){
				form1.imf[i] = 0.0;
			}
			if (pi2pi == 2){
				for(int y = 0; y < ny; y++){
					for(int x = 0; x < nx; x++){
						double X = (x - nx / 2) * cosa - (ny / 2 - y) * sina + nx / 2 - dx;
						int x1 = (int)Math.Floor(X);	int x2 = x1 + 1;
						double xr = (X - x1);	double xa = 1 - xr;
						x1 = (x1 + nx) % nx;  	x2 = (x2 + nx) % nx;

						double Y = ny / 2 - (x - nx / 2) * sina - (ny / 2 - y) * cosa - dy;
						int y1 = (int)Math.Floor(Y);	int y2 = y1 + 1;
						double yr = (Y - y1);	double ya = 1 - yr;
						y1 = (y1 + ny) % ny;	y2 = (y2 + ny) % ny;

						form1.imf[y * nx + x] =
							ya * xa * fr[y1 * nx + x1] + ya * xr * fr[y1 * nx + x2]
							+ yr * xa * fr[y2 * nx + x1] + yr * xr * fr[y2 * nx + x2];
					}
				}
			} else {
				for(int y = 0; y < ny; y++){
					for(int x = 0; x < nx; x++){
						double X = (x - nx / 2) * cosa - (ny / 2 - y) * sina + nx / 2 - dx;
						int x1 = (int)Math.Floor(X);	int x2 = x1 + 1;
						double xr = (X - x1);	double xa = 1 - xr;
						x1 = (x1 + nx) % nx;  	x2 = (x2 + nx) % nx;

						double Y = ny / 2 - (x - nx / 2) * sina - (ny / 2 - y) * cosa - dy;
						int y1 = (int)Math.Floor(Y);	int y2 = y1 + 1;
						double yr = (Y - y1);	double ya = 1 - yr;
	
						int x11 = x1;	int x12 = x1;	int x21 = x2;	int x22 = x2;
						if (y1 < 0 || y1 >= ny){
							y1 = (y1 + ny) % ny;  x11 = (nx - x1 + nx) % nx;  x21 = (nx - x2 + nx) % nx;
						}
						if (y2 < 0 || y2 >= ny){
							y2 = (y2 + ny) % ny;  x12 = (nx - x1 + nx) % nx;  x22 = (nx - x2 + nx) % nx;
						}

						form1.imf[y * nx + x] =
							ya * xa * fr[y1 * nx + x11] + ya * xr * fr[y1 * nx + x21]
							+ yr * xa * fr[y2 * nx + x12] + yr * xr * fr[y2 * nx + x22];
					}
				}
			}
		}

		/// <summary>
		/// Projects fr into prj by spreading each pixel over the three bins nearest its centre,
		/// drawing the sinogram into form1's picture box as it grows.
		/// </summary>
		private void forward_projection(object sender, System.EventArgs e)
		{
			int x, y, a0, col;
			double s, t, theta, cost, sint, sint_abs, cost_abs, a1, a2, L;
			double[] chunk = new double[3];
			double min = 0, max = 0;
			int count = 0;
			System.Drawing.Image img;
			form1.pictureBoxDsp.Image = new Bitmap(form1.pictureBoxDsp.Width, form1.pictureBoxDsp.Height);
			Graphics g = Graphics.FromImage(form1.pictureBoxDsp.Image);
			g.InterpolationMode =  System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			g.Clear(form1.BackColor);
			prj = null;
			prj = new double[px * pa];
			for (int i = 0; i < px * pa; i++){
				prj[i] = 0.0;
			}
			// A 257-pixel strip: bin 0 is drawn twice, then display columns 1 to 255 follow.
			Bitmap bmp = new Bitmap(257, 1);
			Graphics g1 = Graphics.FromImage(bmp);
			g1.Clear(form1.BackColor);
			g1.Dispose();
			for(int i = 0; i < pa; i++){
				theta = pi2pi * Math.PI * i / pa;
				sint = Math.Sin(theta);
				cost = Math.Cos(theta);
				// sint_abs takes the larger and cost_abs the smaller of |sin| and |cos|, so
				// sint_abs is never below about 0.707; a unit pixel then projects to a trapezoid
				// of width sint_abs + cost_abs, flat top sint_abs − cost_abs and height
				// 1/sint_abs, area one.
				if (Math.Abs(sint) > Math.Abs(cost)){
					sint_abs = Math.Abs(sint);
					cost_abs = Math.Abs(cost);
				} else {
					sint_abs = Math.Abs(cost);
					cost_abs = Math.Abs(sint);
				}
				for(y = 0; y < ny; y++){
					s = ny / 2 - y;
					for(x = 0; x < nx; x++){
						chunk[0] = chunk[1] = chunk[2] = 0.0;
						t = x - nx / 2;
						// L is the detector coordinate of the pixel centre from the middle bin; t
						// grows to the right, s upward.
						L = t * cost + s * sint;
						// The footprint reaches at most about 1.21 from the nearest bin a0, so
						// bins a0 − 1 to a0 + 1 hold it all; the range check keeps those three
						// inside the row, and pixels beyond it add nothing.
						a0 = (int)Math.Floor(L + 0.5);
						if (a0 + px / 2 >= 1 && a0 + px / 2 <= px - 2){
							// chunk[0] is the footprint area below a0 − 0.5: past the rising edge
							// it is that edge's triangle C/(2S) plus a2/S of flat top, otherwise
							// the partial triangle a2²/(2SC).
							a1 = a0 - 0.5;
							if((a2 = a1 - (L - (sint_abs - cost_abs) / 2)) > 0){
								chunk[0] = cost_abs / (2 * sint_abs) + a2 / sint_abs;
							} else {
								if((a2 = a1 - (L - (sint_abs + cost_abs) / 2)) > 0){
									chunk[0] = a2 * a2 / (2 * sint_abs * cost_abs);
								}
							}
							// chunk[2] mirrors this above a0 + 0.5.
							a1 = a0 + 0.5;
							if ((a2 = L + (sint_abs - cost_abs) / 2 - a1) > 0){
								chunk[2] = cost_abs / (2 * sint_abs) + a2 / sint_abs;
							} else {
								if((a2 = L + (sint_abs + cost_abs) / 2 - a1) > 0){
									chunk[2] = a2 * a2 / (2 * sint_abs * cost_abs);
								}
							}
							// The middle bin gets the rest, so each pixel adds its full value. At
							// angle 0, sint_abs is 1, cost_abs 0 and L equals t, so both a2 tests
							// give 0 and everything goes to bin a0.
							chunk[1] = 1 - chunk[0] - chunk[2];
							prj[i * px + a0 - 1 + px / 2] += fr[y * nx + x] * chunk[0];
							prj[i * px + a0 + px / 2] += fr[y * nx + x] * chunk[1];
							prj[i * px + a0 + 1 + px / 2] += fr[y * nx + x] * chunk[2];
						} 
					}
				}
				// min and max start at 0 and are not reset per angle, so the grey scale covers
				// every row projected so far.
				for(x = 0; x < px; x++){
					if(max < prj[i * px + x]){
						max = prj[i * px + x];
					} else if(min > prj[i * px + x]){
						min = prj[i * px + x];
					}
				}
				// At px 256 or more only every (px/256)-th angle is drawn, and display column a0
				// shows bin a0·px/256, e.g. bin 2·a0 for px 512.
				if (px >= 256){
					if ( i % (px / 256) == 0){
						a0 = 0;
						col = (int)((prj[i * px + a0 * px / 256] - min) / (max - min) * 255);
						if (col < 0){
							col = 0;
						} else if (col > 255){
							col = 255;
						}
						bmp.SetPixel(a0, 0, Color.FromArgb(col, col, col));
						bmp.SetPixel(a0 + 1, 0, Color.FromArgb(col, col, col));
						for (a0 = 1; a0 < 256; a0++){
							col = (int)((prj[i * px + a0 * px / 256] - min) / (max - min) * 255);
							if (col < 0){
								col = 0;
							} else if (col > 255){
								col = 255;
							}
							bmp.SetPixel(a0 + 1, 0, Color.FromArgb(col, col, col));
						}	
						// While i is below px strips are added downward at count; after that the
						// picture is redrawn one pixel higher and the new strip goes on row 255,
						// so the view scrolls.
						if (i < px){
							g.DrawImage(bmp, 128f / px - 1, count++, 257, 1);
						} else {
							img = new Bitmap(form1.pictureBoxDsp.Image);
							g.DrawImage(img, 0, -1, 258, 258);
							img.Dispose();
							g.DrawImage(bmp, 128f / px - 1, 255, 257, 1);
						}
					}
				} else if( px < 256){
					a0 = 0;
					col = (int)((prj[i * px + a0 * px / 256] - min) / (max - min) * 255);
					if (col < 0){
						col = 0;
					} else if (col > 255){
						col = 255;
					}
					bmp.SetPixel(a0, 0, Color.FromArgb(col, col, col));
					bmp.SetPixel(a0 + 1, 0, Color.FromArgb(col, col, col));
					for (a0 = 1; a0 < 256; a0++){
						col = (int)((prj[i * px + a0 * px / 256] - min) / (max - min) * 255);
						if (col < 0){
							col = 0;
						} else if (col > 255){
							col = 255;
						}
						bmp.SetPixel(a0 + 1, 0, Color.FromArgb(col, col, col));
					}	
					if (i < px){
						for (int k = 0; k < 256 / ny; k++){
							g.DrawImage(bmp, (float)(128d / px - 2), count++, 257, 1);
						}
					} else {
						img = new Bitmap(form1.pictureBoxDsp.Image);
						g.DrawImage(img, 0, -256 / ny, 258, 258);
						img.Dispose();
						for (int k = 0; k < 256 / ny; k++){
							g.DrawImage(bmp, (float)(128d / px - 2), 255 - k, 257, 1);
						}
					}
				}
				if (i == 0){
					g.DrawImage(bmp, (float)(128d / px - 1), -count - 1, 257, 1);
				}
				form1.pictureBoxDsp.Refresh();
			}
			g.Dispose();
		}

		/// <summary>
		/// Weights each row by |x − nx/2|·π/nx, where nx is the row length passed in, not the
		/// field: with 1024, index 512 gets 0, index 768 gets π/4 and index 0 gets π/2.
		/// </summary>
		private void RampFilter(double[] xr, int nx, int ny)
		{
			double pi_nx = Math.PI / nx;

			for (int y = 0; y < ny; y++){
				for (int x = 0; x < nx / 2; x++){
					xr[y * nx + x] *= (nx / 2 - x) * pi_nx;
				}			
				for (int x = nx / 2; x < nx; x++){
					xr[y * nx + x] *= (x - nx / 2) * pi_nx;
				}
			}
		}

		/// <summary>
		/// Uses the sine of the ramp's argument, rising from 0 at the middle index to 1 at index 0
		/// and never above the ramp weight.
		/// </summary>
		private void SheppLoganFilter(double[] xr, int nx, int ny)
		{
			double pi_nx = Math.PI / nx;

			for (int y = 0; y < ny; y++){
				for (int x = 0; x < nx / 2; x++){
					xr[y * nx + x] *= Math.Sin((nx / 2 - x) * pi_nx);
				}			
				for (int x = nx / 2; x < nx; x++){
					xr[y * nx + x] *= Math.Sin((x - nx / 2) * pi_nx);
				}
			}
		}

		/// <summary>
		/// Places each prj row at offset px·zp/2 − px/2 of its padded row; with px 256 and zp 4
		/// that is 384, so centre bin 128 lands on index 512.
		/// </summary>
		private void zero_padding()
		{
			for (int y = 0; y < pa; y++){
				for (int x = 0; x < px; x++){
					fr[y * px * zp + px * zp / 2 + x - px / 2] = prj[y * px + x];
				}
			}

		}

		private void BackProjection(object sender, System.EventArgs e)
		{
			int x;
			double theta, tk, sk, L, a, x1, x2;
			Bitmap img = new Bitmap(256,256);
			// Filtered rows are px·zp wide, so a local px of that length indexes them; the field
			// keeps the detector width for the next transform.
			int px = nx * zp;
			// pa is read again from the control; if fi does not hold pa rows of this width,
			// nothing is done.
			pa = (int)numericUpDownProjection.Value;
			if (fi.Length != px * pa) return;

			form1.n0 = 0;
			form1.nx = nx;
			form1.ny = ny;
			form1.fileLen = nx * ny * 4;
			form1.imf = null;
			form1.imf = new double[nx * ny];
			for (int i = 0; i < nx * ny; i++){
				form1.imf[i] = 0.0;
			}
  			// For each angle, a is the row position of pixel (nx1, ny1), (nx1 − nx/2)·cos − (ny1 −
  			// ny/2)·sin + px/2: the projection's detector coordinate moved to the row centre. It
  			// grows by cos per column and by −sin per row.
  			for(int j = 0; j < pa; j++){
				theta = pi2pi * j * Math.PI / pa;
				tk = Math.Cos(theta);
				sk = - Math.Sin(theta);
				a = - tk * nx / 2 - sk * ny / 2 + px / 2;
				L = a;
				for(int ny1 = 0; ny1 < ny; ny1++){
					a = L;
					for(int nx1 = 0; nx1 < nx; nx1++){
						x = (int)a;
						// Linear interpolation between bins x and x + 1; the limit px − 2 keeps x
						// + 1 inside the row.
						if(x >= 0 && x <= px - 2){
							x1 = a - x;
							x2 = 1 - x1;
						    form1.imf[ny1 * nx + nx1] += x1 * fr[j * px + x + 1] + x2 * fr[j * px + x];
						}
						a += tk;
					}
					L += sk;
				}
				// The range of the sum so far scales a 256 by 256 preview, redrawn after every
				// angle.
				double max = form1.imf[0];
				double min = max;
				for (int i = 1; i < nx * ny; i++){
					if(max < form1.imf[i]){
						max = form1.imf[i];
					} else if (min > form1.imf[i]){
						min = form1.imf[i];
					}
				}
				// With max equal to min the scaling below would divide by zero, so the angle loop
				// stops there.
				if (max == min) break;
				for(int y = 0; y < 256; y++){
					for(x = 0; x < 256; x++){
						// With nx and ny 512, preview pixel (x, y) shows image pixel (2x, 2y).
						int c = (int)((form1.imf[y * ny / 256 * nx + x * nx / 256]- min) / (max - min) * 255);
						if (c < 0){
							c = 0;
						} else if (c > 255){
							c = 255;
						}
						img.SetPixel(x, y, Color.FromArgb(c , c, c));
					}
				}
				form1.pictureBoxDsp.Image = img;
				form1.pictureBoxDsp.Refresh();
			}
			// Dividing by pa turns the sum over angles into their mean.
			for(int i = 0; i < nx * ny; i++){
				form1.imf[i] /= pa;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// After disposal, form1's FBP menu item is unchecked.
			form1.menuItemDFBP.Checked = false;
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonProjection = new System.Windows.Forms.Button();
			this.buttonRampFiltering = new System.Windows.Forms.Button();
			this.buttonBackProjection = new System.Windows.Forms.Button();
			this.button1DIFT = new System.Windows.Forms.Button();
			this.buttonSheppFiltering = new System.Windows.Forms.Button();
			this.groupBoxProjection = new System.Windows.Forms.GroupBox();
			this.numericUpDownProjection = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.radioButton2Pi = new System.Windows.Forms.RadioButton();
			this.radioButton1Pi = new System.Windows.Forms.RadioButton();
			this.groupBoxFiltering = new System.Windows.Forms.GroupBox();
			this.buttonImaginary = new System.Windows.Forms.Button();
			this.buttonReal = new System.Windows.Forms.Button();
			this.numericUpDownZeroPadding = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.button1DFFT = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
			this.groupBoxProjection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
			this.groupBoxFiltering.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonProjection
			// 
			this.buttonProjection.Location = new System.Drawing.Point(5, 56);
			this.buttonProjection.Name = "buttonProjection";
			this.buttonProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonProjection.TabIndex = 2;
			this.buttonProjection.Text = "作成";
			this.buttonProjection.UseVisualStyleBackColor = true;
			this.buttonProjection.Click += new System.EventHandler(this.buttonProjection_Click);
			// 
			// buttonRampFiltering
			// 
			this.buttonRampFiltering.Location = new System.Drawing.Point(5, 117);
			this.buttonRampFiltering.Name = "buttonRampFiltering";
			this.buttonRampFiltering.Size = new System.Drawing.Size(62, 24);
			this.buttonRampFiltering.TabIndex = 3;
			this.buttonRampFiltering.Text = "Ramp";
			this.buttonRampFiltering.UseVisualStyleBackColor = true;
			this.buttonRampFiltering.Click += new System.EventHandler(this.buttonRampFiltering_Click);
			// 
			// buttonBackProjection
			// 
			this.buttonBackProjection.Location = new System.Drawing.Point(10, 350);
			this.buttonBackProjection.Name = "buttonBackProjection";
			this.buttonBackProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonBackProjection.TabIndex = 4;
			this.buttonBackProjection.Text = "逆投影";
			this.buttonBackProjection.UseVisualStyleBackColor = true;
			this.buttonBackProjection.Click += new System.EventHandler(this.buttonBackProjection_Click);
			// 
			// button1DIFT
			// 
			this.button1DIFT.Location = new System.Drawing.Point(5, 150);
			this.button1DIFT.Name = "button1DIFT";
			this.button1DIFT.Size = new System.Drawing.Size(130, 24);
			this.button1DIFT.TabIndex = 19;
			this.button1DIFT.Text = "1次元フーリエ逆変換";
			this.button1DIFT.UseVisualStyleBackColor = true;
			this.button1DIFT.Click += new System.EventHandler(this.button1DIFT_Click);
			// 
			// buttonSheppFiltering
			// 
			this.buttonSheppFiltering.Location = new System.Drawing.Point(73, 117);
			this.buttonSheppFiltering.Name = "buttonSheppFiltering";
			this.buttonSheppFiltering.Size = new System.Drawing.Size(62, 24);
			this.buttonSheppFiltering.TabIndex = 20;
			this.buttonSheppFiltering.Text = "Shepp";
			this.buttonSheppFiltering.UseVisualStyleBackColor = true;
			this.buttonSheppFiltering.Click += new System.EventHandler(this.buttonSheppFiltering_Click);
			// 
			// groupBoxProjection
			// 
			this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
			this.groupBoxProjection.Controls.Add(this.label5);
			this.groupBoxProjection.Controls.Add(this.radioButton2Pi);
			this.groupBoxProjection.Controls.Add(this.radioButton1Pi);
			this.groupBoxProjection.Controls.Add(this.buttonProjection);
			this.groupBoxProjection.Location = new System.Drawing.Point(5, 35);
			this.groupBoxProjection.Name = "groupBoxProjection";
			this.groupBoxProjection.Size = new System.Drawing.Size(140, 85);
			this.groupBoxProjection.TabIndex = 21;
			this.groupBoxProjection.TabStop = false;
			this.groupBoxProjection.Text = "投影";
			// 
			// numericUpDownProjection
			// 
			this.numericUpDownProjection.Location = new System.Drawing.Point(58, 35);
			this.numericUpDownProjection.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
			this.numericUpDownProjection.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownProjection.Name = "numericUpDownProjection";
			this.numericUpDownProjection.Size = new System.Drawing.Size(72, 19);
			this.numericUpDownProjection.TabIndex = 30;
			this.numericUpDownProjection.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.numericUpDownProjection.ValueChanged += new System.EventHandler(this.numericUpDownProjection_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 12);
			this.label5.TabIndex = 30;
			this.label5.Text = "投影数 :";
			// 
			// radioButton2Pi
			// 
			this.radioButton2Pi.AutoSize = true;
			this.radioButton2Pi.Location = new System.Drawing.Point(80, 15);
			this.radioButton2Pi.Name = "radioButton2Pi";
			this.radioButton2Pi.Size = new System.Drawing.Size(53, 16);
			this.radioButton2Pi.TabIndex = 5;
			this.radioButton2Pi.Text = "360度";
			this.radioButton2Pi.UseVisualStyleBackColor = true;
			// 
			// radioButton1Pi
			// 
			this.radioButton1Pi.AutoSize = true;
			this.radioButton1Pi.Checked = true;
			this.radioButton1Pi.Location = new System.Drawing.Point(15, 15);
			this.radioButton1Pi.Name = "radioButton1Pi";
			this.radioButton1Pi.Size = new System.Drawing.Size(53, 16);
			this.radioButton1Pi.TabIndex = 4;
			this.radioButton1Pi.TabStop = true;
			this.radioButton1Pi.Text = "180度";
			this.radioButton1Pi.UseVisualStyleBackColor = true;
			this.radioButton1Pi.CheckedChanged += new System.EventHandler(this.radioButton1Pi_CheckedChanged);
			// 
			// groupBoxFiltering
			// 
			this.groupBoxFiltering.Controls.Add(this.buttonImaginary);
			this.groupBoxFiltering.Controls.Add(this.buttonReal);
			this.groupBoxFiltering.Controls.Add(this.numericUpDownZeroPadding);
			this.groupBoxFiltering.Controls.Add(this.label4);
			this.groupBoxFiltering.Controls.Add(this.buttonSheppFiltering);
			this.groupBoxFiltering.Controls.Add(this.button1DFFT);
			this.groupBoxFiltering.Controls.Add(this.button1DIFT);
			this.groupBoxFiltering.Controls.Add(this.buttonRampFiltering);
			this.groupBoxFiltering.Location = new System.Drawing.Point(5, 150);
			this.groupBoxFiltering.Name = "groupBoxFiltering";
			this.groupBoxFiltering.Size = new System.Drawing.Size(140, 185);
			this.groupBoxFiltering.TabIndex = 22;
			this.groupBoxFiltering.TabStop = false;
			this.groupBoxFiltering.Text = "フィルタ補正";
			// 
			// buttonImaginary
			// 
			this.buttonImaginary.Location = new System.Drawing.Point(73, 18);
			this.buttonImaginary.Name = "buttonImaginary";
			this.buttonImaginary.Size = new System.Drawing.Size(62, 24);
			this.buttonImaginary.TabIndex = 24;
			this.buttonImaginary.Text = "虚部表示";
			this.buttonImaginary.UseVisualStyleBackColor = true;
			this.buttonImaginary.Click += new System.EventHandler(this.buttonImaginary_Click);
			// 
			// buttonReal
			// 
			this.buttonReal.Location = new System.Drawing.Point(5, 18);
			this.buttonReal.Name = "buttonReal";
			this.buttonReal.Size = new System.Drawing.Size(62, 24);
			this.buttonReal.TabIndex = 23;
			this.buttonReal.Text = "実部表示";
			this.buttonReal.UseVisualStyleBackColor = true;
			this.buttonReal.Click += new System.EventHandler(this.buttonReal_Click);
			// 
			// numericUpDownZeroPadding
			// 
			this.numericUpDownZeroPadding.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.Location = new System.Drawing.Point(86, 55);
			this.numericUpDownZeroPadding.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.Name = "numericUpDownZeroPadding";
			this.numericUpDownZeroPadding.Size = new System.Drawing.Size(44, 19);
			this.numericUpDownZeroPadding.TabIndex = 22;
			this.numericUpDownZeroPadding.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownZeroPadding.ValueChanged += new System.EventHandler(this.numericUpDownZeroPadding_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 12);
			this.label4.TabIndex = 21;
			this.label4.Text = "ゼロパディング :";
			// 
			// button1DFFT
			// 
			this.button1DFFT.Location = new System.Drawing.Point(5, 85);
			this.button1DFFT.Name = "button1DFFT";
			this.button1DFFT.Size = new System.Drawing.Size(130, 24);
			this.button1DFFT.TabIndex = 19;
			this.button1DFFT.Text = "1次元フーリエ変換";
			this.button1DFFT.UseVisualStyleBackColor = true;
			this.button1DFFT.Click += new System.EventHandler(this.button1DFFT_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 130);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 12);
			this.label1.TabIndex = 28;
			this.label1.Text = "◆ フィルタ補正逆投影法";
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
			this.toolStrip1.TabIndex = 30;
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
			// Form309reconfbp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(150, 388);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxFiltering);
			this.Controls.Add(this.groupBoxProjection);
			this.Controls.Add(this.buttonBackProjection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form309reconfbp";
			this.Text = "FBPデモ";
			this.Shown += new System.EventHandler(this.Form309reconfbp_Shown);
			this.groupBoxProjection.ResumeLayout(false);
			this.groupBoxProjection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).EndInit();
			this.groupBoxFiltering.ResumeLayout(false);
			this.groupBoxFiltering.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
