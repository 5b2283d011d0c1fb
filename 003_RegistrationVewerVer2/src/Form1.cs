/*
 * Loads raw 3-D volumes of little-endian 16-bit integers or 4-byte floats and shows three
 * orthogonal slices through the centre of each as 256 by 256 bitmaps. menuItem2_Click reads the
 * first volume into IMG3 or fIMG3 and draws gray slices through display or fdisplay.
 * menuItem9_Click reads a second volume into IMG4 or fIMG4 and draws pseudo-colour slices through
 * c_display or c_fdisplay, whose colours come from the R, G and B ramps. Both loaders share Nx,
 * Ny, Nz and Bn, which are copied from the numeric controls only while zero, and buffers allocated
 * only while null, so the first load fixes the sizes for the session. rdisplay and r2display blend
 * a gray and a coloured plane using the min and max fields the loaders leave behind, and the bar
 * methods paint matching scale bars.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Registration_Vewer_Ver._2
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent must run before any handler touches controls such as nx, radioshort
		/// or pic1_XY.
		/// </summary>
		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the first volume, fixes its dimensions, reads every voxel while tracking the
		/// extremes, then cuts the central XY, ZY and ZX planes and draws each in gray. The file is
		/// laid out with x fastest, then y, then z, so voxel (x, y, z) sits at z*Nx*Ny + y*Nx + x.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.radioRegist.Checked = false;
				string str = openFileDialog1.FileName;
				this.Text = openFileDialog1.FileName;
				// Opened read-only; voxels are pulled one byte at a time with ReadByte, and the
				// stream is closed only after all three planes are drawn.
				System.IO.FileStream fs = new System.IO.FileStream(str, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				// Dimensions are latched: a field is copied from its control only while it is
				// zero, so changing nx, ny, nz or bn after the first load has no effect on later
				// loads in either loader.
				if (Nx == 0)
				{
					Nx = (int)nx.Value;
				}
				if (Ny == 0)
				{
					Ny = (int)ny.Value;
				}
				if (Nz == 0)
				{
					Nz = (int)nz.Value;
				}
				if (Bn == 0)
				{
					Bn = (int)bn.Value;
				}
				// The buffers below are allocated only while null, so every later load reuses
				// arrays sized for the first dimensions. The side planes hold Nz rows, and display
				// reads at least as many rows as they are wide.
				if (hist == null)
				{
					// With the default bn of 128 this holds 128*128 = 16384 floats.
					hist = new float[Bn * Bn];
				}


				// radioshort picks the sample format at load time: 2 bytes per voxel read as
				// short, otherwise 4 bytes per voxel read as float.
				if (radioshort.Checked)
				{
					if (IMG_xy == null)
					{
						IMG_xy = new short[Nx * Ny];
					}
					if (IMG_zy == null)
					{
						IMG_zy = new short[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (IMG_zx == null)
					{
						IMG_zx = new short[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (IMG3 == null)
					{
						IMG3 = new short[Nx * Ny * Nz];
					}

					// Starting at the opposite ends of the short range makes the first voxel
					// replace both, so min and max end as the true extremes of the volume.
					max = -32768;
					min = 32767;
					short b1;
					short b2;
					for (int n = 0; n < Nx * Ny * Nz; n++)
					{
						b1 = (short)fs.ReadByte();
						b2 = (short)fs.ReadByte();
						// Little-endian assembly: bytes 0x34 then 0x12 give 0x1234 = 4660; a high
						// byte of 0x80 or more wraps to a negative short, so 0xFF, 0xFF gives -1.
						IMG3[n] = (short)(b1 | b2 << 8);
						if (IMG3[n] > max)
						{
							max = IMG3[n];
						}
						if (IMG3[n] < min)
						{
							min = IMG3[n];
						}

					}
					txtMax.Text = max.ToString();
					txtMin.Text = min.ToString();
					for (int i = 0; i < Nx * Ny; i++)
					{
						// Copies plane z = Nz/2; with Nx = Ny = Nz = 128 the slice starts at
						// 64*16384 = 1048576.
						IMG_xy[i] = IMG3[Nz / 2 * Nx * Ny + i];
					}
					display(IMG_xy, min, max, Nx, Ny, this.pic1_XY);
					// Clears only the first Nx*Ny entries of each side buffer. With Nx = Ny = 128
					// and Nz = 64, the ZY fill below writes 64*128 = 8192 entries while display
					// reads 128 rows of 128, so the last 64 rows it draws are these zeros.
					for (int i = 0; i < Nx * Ny; i++)
					{
						IMG_zy[i] = 0;
						IMG_zx[i] = 0;
					}

					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Ny; j++)
						{
							// Row i is plane z = i and column j is y, sampled at the centre column
							// x = Nx/2; the plane is Ny wide and Nz tall, which is why display
							// gets Ny as its width.
							IMG_zy[i * Ny + j] = IMG3[i * Nx * Ny + (j * Nx + Nx / 2)];
						}
					}
					display(IMG_zy, min, max, Ny, Nz, this.pic1_ZY);
					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Nx; j++)
						{
							// Row i is plane z = i and column j is x, taken from the centre row y
							// = Ny/2; this plane is Nx wide and Nz tall.
							IMG_zx[i * Nx + j] = IMG3[i * Nx * Ny + (Ny / 2 * Nx) + j];
						}
					}
					display(IMG_zx, min, max, Nx, Nz, this.pic1_ZX);
				} //rasioshort 
				else
				{
					if (fIMG_xy == null)
					{
						fIMG_xy = new float[Nx * Ny];
					}
					if (fIMG_zy == null)
					{
						fIMG_zy = new float[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (fIMG_zx == null)
					{
						fIMG_zx = new float[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (fIMG3 == null)
					{
						fIMG3 = new float[Nx * Ny * Nz];
					}
					// The seeds are the short limits even for floats, so a value only replaces
					// them by passing them; a volume lying wholly below -32768 would leave fmax at
					// -32768.
					fmax = -32768;
					fmin = 32767;
					byte b1;
					byte b2;
					byte b3;
					byte b4;
					for (int n = 0; n < Nx * Ny * Nz; n++)
					{
						b1 = (byte)fs.ReadByte();
						b2 = (byte)fs.ReadByte();
						b3 = (byte)fs.ReadByte();
						b4 = (byte)fs.ReadByte();
						// ctof lays the four bytes into the float in file order, in the machine's
						// byte order.
						fIMG3[n] = ctof(b1, b2, b3, b4);
						if (fIMG3[n] > fmax)
						{
							fmax = fIMG3[n];
						}
						if (fIMG3[n] < fmin)
						{
							fmin = fIMG3[n];
						}
					}
					// The text boxes show the float extremes truncated toward zero, e.g. 12.7
					// shows as 12 and -3.9 as -3; fdisplay still receives the exact floats.
					txtMax.Text = ((int)(fmax)).ToString();
					txtMin.Text = ((int)(fmin)).ToString();
					for (int i = 0; i < Nx * Ny; i++)
					{
						fIMG_xy[i] = fIMG3[Nz / 2 * Nx * Ny + i];
					}
					fdisplay(fIMG_xy, fmin, fmax, Nx, Ny, this.pic1_XY);
					for (int i = 0; i < Nx * Ny; i++)
					{
						fIMG_zy[i] = 0.0f;
						fIMG_zx[i] = 0.0f;
					}

					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Ny; j++)
						{
							fIMG_zy[i * Ny + j] = fIMG3[i * Nx * Ny + (j * Nx + Nx / 2)];
						}
					}
					fdisplay(fIMG_zy, fmin, fmax, Ny, Nz, this.pic1_ZY);
					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Nx; j++)
						{
							fIMG_zx[i * Nx + j] = fIMG3[i * Nx * Ny + (Ny / 2 * Nx) + j];
						}
					}
					fdisplay(fIMG_zx, fmin, fmax, Nx, Nz, this.pic1_ZX);

				}// radioshort
				fs.Close();
				// Redraws picBar so its direction matches the current check_Rev state.
				bar();
			}
		}
		private void picBar_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Copies whatever image pic_XY holds to the clipboard, and returns without action when it
		/// has none.
		/// </summary>
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			if (pic_XY.Image == null) return;
			Clipboard.SetDataObject(pic_XY.Image);
		}

		/// <summary>
		/// Maps a short plane onto a fixed 256 by 256 gray bitmap. The source sample is picked by
		/// size: 128 wide is doubled both ways, 256 by 256 is copied one to one, 256 wide and
		/// shorter doubles rows only, 512 by 512 takes every second sample both ways, and any other
		/// size doubles rows and halves columns on a 512 stride. Intensity is (v - rmin)/(rmax -
		/// rmin)*255, truncated and clamped to 0..255; with rmin 0 and rmax 1000 a sample of 500
		/// gives 127.
		/// </summary>
		private void display(short[] IMG, int rmin, int rmax, int nx, int ny, PictureBox pic)
		{
			// Equal limits would make the divisor zero, so the method shows an error and leaves
			// pic unchanged.
			if (rmax <= rmin)
			{
				MessageBox.Show("最大値と最小値が不適切", "Error");
				return;
			}
			Bitmap wBitmap = new Bitmap(256, 256, PixelFormat.Format32bppArgb);
			int value;

			for (int i = 0; i < 256; i++)
			{
				for (int j = 0; j < 256; j++)
				{
					// This case tests only nx, so a plane 128 wide is read as 128 rows of 128
					// whatever ny is.
					if (nx == 128)
					{
						value = (int)((float)(IMG[(i / 2) * 128 + j / 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny == 256)
					{
						value = (int)((float)(IMG[i * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny < 256)
					{
						value = (int)((float)(IMG[(i / 2) * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
						if (nx == 512 && ny == 512)
					{
						value = (int)((float)(IMG[(i * 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
					{
						value = (int)((float)(IMG[(i / 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					if (value < 0)
					{
						value = 0;
					}
					if (value > 255)
					{
						value = 255;
					}
					// check_Rev inverts the gray, so the highest sample draws black instead of
					// white.
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - value, 255 - value, 255 - value));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(value, value, value));
					}

				}
				// Assigned once per row, but it is the same Bitmap each time, so the box ends
				// holding the finished image.
				pic.Image = wBitmap;
			}

		}
		/// <summary>
		/// Same sampling, normalisation, clamping and inversion as display, applied to a float
		/// plane with float limits.
		/// </summary>
		void fdisplay(float[] fIMG, float rmin, float rmax, int nx, int ny, PictureBox pic)
		{
			if (rmax <= rmin)
			{
				MessageBox.Show("最大値と最小値が不適切", "Error");
				return;
			}
			Bitmap wBitmap = new Bitmap(256, 256, PixelFormat.Format32bppArgb);
			int value;

			for (int i = 0; i < 256; i++)
			{
				for (int j = 0; j < 256; j++)
				{
					if (nx == 128)
					{
						value = (int)((fIMG[(i / 2) * 128 + j / 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny == 256)
					{
						value = (int)((fIMG[i * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny < 256)
					{
						value = (int)((fIMG[(i / 2) * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
						if (nx == 512 && ny == 512)
					{
						value = (int)((fIMG[(i * 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
					{
						value = (int)((fIMG[(i / 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					if (value < 0)
					{
						value = 0;
					}
					if (value > 255)
					{
						value = 255;
					}
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - value, 255 - value, 255 - value));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(value, value, value));
					}

				}
				pic.Image = wBitmap;
			}
		}
		/// <summary>
		/// Same as display, except the clamped 0..255 value is passed through R, G and B to form a
		/// pseudo-colour; inversion subtracts each channel from 255, so 128 draws (0, 255, 0)
		/// normally and (255, 0, 255) inverted.
		/// </summary>
		void c_display(short[] IMG, int rmin, int rmax, int nx, int ny, PictureBox pic)
		{
			if (rmax <= rmin)
			{
				MessageBox.Show("最大値と最小値が不適切", "Error");
				return;
			}
			Bitmap wBitmap = new Bitmap(256, 256, PixelFormat.Format32bppArgb);
			int value;

			for (int i = 0; i < 256; i++)
			{
				for (int j = 0; j < 256; j++)
				{
					if (nx == 128)
					{
						value = (int)((float)(IMG[(i / 2) * 128 + j / 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny == 256)
					{
						value = (int)((float)(IMG[i * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny < 256)
					{
						value = (int)((float)(IMG[(i / 2) * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
						if (nx == 512 && ny == 512)
					{
						value = (int)((float)(IMG[(i * 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
					{
						value = (int)((float)(IMG[(i / 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					if (value < 0)
					{
						value = 0;
					}
					if (value > 255)
					{
						value = 255;
					}
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - R(value), 255 - G(value), 255 - B(value)));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(R(value), G(value), B(value)));
					}

				}
				pic.Image = wBitmap;
			}
		}

		/// <summary>
		/// Float counterpart of c_display, used by menuItem9_Click for float volumes.
		/// </summary>
		void c_fdisplay(float[] fIMG, float rmin, float rmax, int nx, int ny, PictureBox pic)
		{
			if (rmax <= rmin)
			{
				MessageBox.Show("最大値と最小値が不適切", "Error");
				return;
			}
			Bitmap wBitmap = new Bitmap(256, 256, PixelFormat.Format32bppArgb);
			int value;

			for (int i = 0; i < 256; i++)
			{
				for (int j = 0; j < 256; j++)
				{
					if (nx == 128)
					{
						value = (int)((fIMG[(i / 2) * 128 + j / 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny == 256)
					{
						value = (int)((fIMG[i * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else if (nx == 256 && ny < 256)
					{
						value = (int)((fIMG[(i / 2) * 256 + j] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
						if (nx == 512 && ny == 512)
					{
						value = (int)((fIMG[(i * 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					else
					{
						value = (int)((fIMG[(i / 2) * 512 + j * 2] - rmin) / (float)(rmax - rmin) * 255.0f);
					}
					if (value < 0)
					{
						value = 0;
					}
					if (value > 255)
					{
						value = 255;
					}
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - R(value), 255 - G(value), 255 - B(value)));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(R(value), G(value), B(value)));
					}

				}

				pic.Image = wBitmap;
			}
		}
		/// <summary>
		/// Overlays two float planes of the same size: the first is scaled with the fields fmin and
		/// fmax as gray, the second with fmin2 and fmax2 as a colour. The limits come from fields,
		/// not parameters, so both loaders must have run before this is called.
		/// </summary>
		void rdisplay(float[] fIMG, float[] fIMG2, int nx, int ny, PictureBox pic)
		{
			// Resets the shared field fmin2 to zero, so the second plane is scaled from 0 to
			// fmax2, and the reset stays in place for later users of fmin2.
			fmin2 = 0;
			int value = 0;
			int value2 = 0;
			Bitmap wBitmap = new Bitmap(256, 256, PixelFormat.Format32bppArgb);
			for (int i = 0; i < 256; i++)
			{
				for (int j = 0; j < 256; j++)
				{
					if (nx == 128)
					{
						value = (int)((fIMG[(i / 2) * 128 + j / 2] - fmin) / (float)(fmax - fmin) * 255.0f);
						value2 = (int)((fIMG2[(i / 2) * 128 + j / 2] - fmin2) / (float)(fmax2 - fmin2) * 255.0f);

					}
					else if (nx == 256 && ny == 256)
					{
						value = (int)((fIMG[i * 256 + j] - fmin) / (float)(fmax - fmin) * 255.0f);
						value2 = (int)((fIMG2[i * 256 + j] - fmin2) / (float)(fmax2 - fmin2) * 255.0f);

					}
					else if (nx == 256 && ny < 256)
					{
						value = (int)((fIMG[(i / 2) * 256 + j] - fmin) / (float)(fmax - fmin) * 255.0f);
						value2 = (int)((fIMG2[(i / 2) * 256 + j] - fmin2) / (float)(fmax2 - fmin2) * 255.0f);
					}
					else
						if (nx == 512 && ny == 512)
					{
						value = (int)((fIMG[(i * 2) * 512 + (j * 2)] - fmin) / (float)(fmax - fmin) * 255.0f);
						value2 = (int)((fIMG2[(i * 2) * 512 + (j * 2)] - fmin2) / (float)(fmax2 - fmin2) * 255.0f);
					}
					else
					{
						value = (int)((fIMG[(i / 2) * 512 + (j * 2)] - fmin) / (float)(fmax - fmin) * 255.0f);
						value2 = (int)((fIMG2[(i / 2) * 512 + (j * 2)] - fmin2) / (float)(fmax2 - fmin2) * 255.0f);
					}
					if (value < 0)
					{
						value = 0;
					}
					if (value > 255)
					{
						value = 255;
					}
					if (value2 < 0)
					{
						value2 = 0;
					}
					if (value2 > 255)
					{
						value2 = 255;
					}
					// Each channel is (gray*cl_m + colour*cl_p)/(cl_m + cl_p); with cl_m = cl_p =
					// 1, a gray of 200 and a value2 of 160 (R = 127) the red channel is (200 +
					// 127)/2 = 163.
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - (value * cl_m + R(value2) * cl_p) / (cl_m + cl_p), 255 - (value * cl_m + G(value2) * cl_p) / (cl_m + cl_p), 255 - (value * cl_m + B(value2) * cl_p) / (cl_m + cl_p)));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb((value * cl_m + R(value2) * cl_p) / (cl_m + cl_p), (value * cl_m + G(value2) * cl_p) / (cl_m + cl_p), (value * cl_m + B(value2) * cl_p) / (cl_m + cl_p)));
					}

				}

				pic.Image = wBitmap;
			}
		}

		/// <summary>
		/// Short counterpart of rdisplay, scaling the first plane with min and max and the second
		/// with min2 and max2.
		/// </summary>
		void r2display(short[] IMG, short[] IMG2, int nx, int ny, PictureBox pic)
		{
			// Resets min2 to zero both for this scaling and for later users of the field, as
			// rdisplay does with fmin2.
			min2 = 0;
			int value = 0;
			int value2 = 0;
			Bitmap wBitmap = new Bitmap(256, 256, PixelFormat.Format32bppArgb);
			for (int i = 0; i < 256; i++)
			{
				for (int j = 0; j < 256; j++)
				{
					if (nx == 128)
					{
						value = (int)((float)(IMG[(i / 2) * 128 + j / 2] - min) / (float)(max - min) * 255.0f);
						value2 = (int)((float)(IMG2[(i / 2) * 128 + j / 2] - min2) / (float)(max2 - min2) * 255.0f);

					}
					else if (nx == 256 && ny == 256)
					{
						value = (int)((float)(IMG[i * 256 + j] - min) / (float)(max - min) * 255.0f);
						value2 = (int)((float)(IMG2[i * 256 + j] - min2) / (float)(max2 - min2) * 255.0f);

					}
					else if (nx == 256 && ny < 256)
					{
						value = (int)((IMG[(i / 2) * 256 + j] - min) / (float)(max - min) * 255.0f);
						value2 = (int)((IMG2[(i / 2) * 256 + j] - min2) / (float)(max2 - min2) * 255.0f);
					}
					else
						if (nx == 512 && ny == 512)
					{
						value = (int)((IMG[(i * 2) * 512 + (j * 2)] - min) / (float)(max - min) * 255.0f);
						value2 = (int)((IMG2[(i * 2) * 512 + (j * 2)] - min2) / (float)(max2 - min2) * 255.0f);
					}
					else
					{
						value = (int)((IMG[(i / 2) * 512 + (j * 2)] - min) / (float)(max - min) * 255.0f);
						value2 = (int)((IMG2[(i / 2) * 512 + (j * 2)] - min2) / (float)(max2 - min2) * 255.0f);
					}
					if (value < 0)
					{
						value = 0;
					}
					if (value > 255)
					{
						value = 255;
					}
					if (value2 < 0)
					{
						value2 = 0;
					}
					if (value2 > 255)
					{
						value2 = 255;
					}
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - (value * cl_m + R(value2) * cl_p) / (cl_m + cl_p), 255 - (value * cl_m + G(value2) * cl_p) / (cl_m + cl_p), 255 - (value * cl_m + B(value2) * cl_p) / (cl_m + cl_p)));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb((value * cl_m + R(value2) * cl_p) / (cl_m + cl_p), (value * cl_m + G(value2) * cl_p) / (cl_m + cl_p), (value * cl_m + B(value2) * cl_p) / (cl_m + cl_p)));
					}

				}

				pic.Image = wBitmap;
			}
		}
		/// <summary>
		/// Paints picBar with a vertical ramp Pixel = (H - i)*255/H, so with H = 100 the top row
		/// gets 255 and the bottom row 2. Unless check_Rev is set each row is drawn as 255 - Pixel,
		/// dark at the top.
		/// </summary>
		void bar()
		{
			Bitmap wBitmap = new Bitmap(picBar.Width, picBar.Height, PixelFormat.Format32bppArgb);
			int Pixel;
			for (int i = 0; i < (picBar.Height); i++)
			{
				for (int j = 0; j < (picBar.Width); j++)
				{
					Pixel = (picBar.Height - i) * 255 / picBar.Height;
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(Pixel, Pixel, Pixel));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - Pixel, 255 - Pixel, 255 - Pixel));
					}
				}
			}
			picBar.Image = wBitmap;
		}
		/// <summary>
		/// Colour scale for picBar2: Pixel is fed through R, G and B, so the top row (Pixel 255) is
		/// red and low rows are blue.
		/// </summary>
		void bar2()
		{
			Bitmap wBitmap = new Bitmap(picBar2.Width, picBar2.Height, PixelFormat.Format32bppArgb);
			int Pixel;
			for (int i = 0; i < (picBar2.Height); i++)
			{
				for (int j = 0; j < (picBar2.Width); j++)
				{
					Pixel = (picBar2.Height - i) * 255 / picBar2.Height;
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - R(Pixel), 255 - G(Pixel), 255 - B(Pixel)));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(R(Pixel), G(Pixel), B(Pixel)));
					}
				}
			}
			picBar2.Image = wBitmap;
		}
		/// <summary>
		/// Same body as bar, painting picBar with the gray ramp.
		/// </summary>
		void bar3()
		{
			Bitmap wBitmap = new Bitmap(picBar.Width, picBar.Height, PixelFormat.Format32bppArgb);
			int Pixel;
			for (int i = 0; i < (picBar.Height); i++)
			{
				for (int j = 0; j < (picBar.Width); j++)
				{
					Pixel = (picBar.Height - i) * 255 / picBar.Height;
					if (check_Rev.Checked)
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(Pixel, Pixel, Pixel));
					}
					else
					{
						wBitmap.SetPixel(j, i, Color.FromArgb(255 - Pixel, 255 - Pixel, 255 - Pixel));
					}
				}
			}
			picBar.Image = wBitmap;
		}
		/// <summary>
		/// Paints a magenta ramp (Pixel, 0, Pixel) that ignores check_Rev, and sets the one bitmap
		/// on both picBar and picBar2.
		/// </summary>
		void bar4()
		{
			Bitmap wBitmap = new Bitmap(picBar.Width, picBar.Height, PixelFormat.Format32bppArgb);
			int Pixel;
			for (int i = 0; i < (picBar.Height); i++)
			{
				for (int j = 0; j < (picBar.Width); j++)
				{
					Pixel = (picBar.Height - i) * 255 / picBar.Height;
					wBitmap.SetPixel(j, i, Color.FromArgb(Pixel, 0, Pixel));
				}
			}
			picBar.Image = wBitmap;
			picBar2.Image = wBitmap;
		}

		/// <summary>
		/// Red channel of the pseudo-colour scale: 0 up to 128, rising linearly to 255 across
		/// 128..192 (160 gives 255*32/64 = 127), and 255 from 192 up.
		/// </summary>
		int R(int P)
		{
			if (P <= 128)
			{
				return (0);
			}
			else if (P < 192)
			{
				return ((255 * (P - 128)) / (192 - 128));
			}
			else
			{
				return (255);
			}
		}

		/// <summary>
		/// Green rises over 0..64 (32 gives 127), stays 255 below 192, then falls; 255 gives 255 -
		/// 255*63/64 = 4.
		/// </summary>
		int G(int P)
		{
			if (P <= 64)
			{
				return ((255 * P) / 64);
			}
			else if (P < 192)
			{
				return (255);
			}
			else
			{
				return (255 - (255 * (P - 192)) / (256 - 192));
			}
		}

		/// <summary>
		/// Blue is 0 only at exactly 0, full over 1..64, falls across 64..128 (96 gives 128) and is
		/// 0 from 128. Together the three ramps run blue, cyan, green, yellow, red as P climbs.
		/// </summary>
		int B(int P)
		{
			if (P == 0)
			{
				return (0);
			}
			else if (P <= 64)
			{
				return (255);
			}
			else if (P < 128)
			{
				return (255 - (255 * (P - 64)) / (128 - 64));
			}
			else
			{
				return (0);
			}
		}




		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Reinterprets four bytes as a float by writing them through a byte pointer into the
		/// float's own storage, c1 at the lowest address; on a little-endian machine c1 is the
		/// least significant byte. The project must allow unsafe code.
		/// </summary>
		private unsafe float ctof(byte c1, byte c2, byte c3, byte c4)
		{
			float ff = 0.0f;
			byte* fp = (byte*)&ff;
			*fp = c1;
			*(fp + 1) = c2;
			*(fp + 2) = c3;
			*(fp + 3) = c4;
			return (ff);
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
		}


		private void pic_XY_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Copies pic_XY's image to the clipboard, doing nothing when it has none, exactly as
		/// menuItem5_Click does.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			if (pic_XY.Image == null) return;
			Clipboard.SetDataObject(pic_XY.Image);
		}


		/// <summary>
		/// Sets ranges and defaults for the controls; since the loaders latch Nx, Ny, Nz and Bn on
		/// first use, these defaults are what a load uses unless the user changes them first.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			nz.Minimum = new decimal(0);
			nz.Maximum = new decimal(512);
			nz.Value = new decimal(128);
			nz.Increment = new decimal(1.0);
			nz.DecimalPlaces = 0;

			// A step of 128 keeps the in-plane sizes at 128, 256, 384 or 512.
			nx.Minimum = new decimal(128);
			nx.Maximum = new decimal(512);
			nx.Value = new decimal(128);
			nx.Increment = new decimal(128.0);
			nx.DecimalPlaces = 0;

			ny.Minimum = new decimal(128);
			ny.Maximum = new decimal(512);
			ny.Value = new decimal(128);
			ny.Increment = new decimal(128.0);
			ny.DecimalPlaces = 0;

			bn.Minimum = new decimal(0);
			bn.Maximum = new decimal(256);
			bn.Value = new decimal(128);
			bn.Increment = new decimal(2.0);
			bn.DecimalPlaces = 0;

			EPS_V.Value = new decimal(0.001);
			EPS_V.Minimum = 0;

			numeric_clear.Value = 0;

			progressBar1.Maximum = 165;
			progressBar1.Minimum = 0;
			progressBar1.Value = 0;

			// pic_XY starts with a blank bitmap the size of the primary screen's working area and
			// grfx draws into it; c_display later replaces pic_XY.Image, and grfx keeps targeting
			// this first bitmap.
			pic_XY.Image = new Bitmap(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
			grfx = Graphics.FromImage(pic_XY.Image);
			textMI.MaxLength = 8;
		}
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
		}

		private void txtMax_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void txtX_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Empty: the format choice is read only when a file is loaded, so toggling it does not
		/// redraw anything.
		/// </summary>
		private void radioshort_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Loads a second volume with the same steps as menuItem2_Click, but into IMG4 or fIMG4
		/// with extremes in max2 and min2, and draws pseudo-colour planes into pic_XY, pic_ZY and
		/// pic_ZX. It reuses the latched Nx, Ny and Nz, so its file must match the first volume's
		/// size.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.radioRegist.Checked = false;
				string str = openFileDialog1.FileName;
				this.Text = openFileDialog1.FileName;
				System.IO.FileStream fs = new System.IO.FileStream(str, System.IO.FileMode.Open, System.IO.FileAccess.Read);

				// Whichever loader runs first latches the dimensions for both.
				if (Nx == 0)
				{
					Nx = (int)nx.Value;
				}
				if (Ny == 0)
				{
					Ny = (int)ny.Value;
				}
				if (Nz == 0)
				{
					Nz = (int)nz.Value;
				}
				if (Bn == 0)
				{
					Bn = (int)bn.Value;
				}


				if (radioshort.Checked)
				{
					if (IMG2_xy == null)
					{
						IMG2_xy = new short[Nx * Ny];
					}
					if (IMG2_zy == null)
					{
						IMG2_zy = new short[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (IMG2_zx == null)
					{
						IMG2_zx = new short[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (IMG4 == null)
					{
						IMG4 = new short[Nx * Ny * Nz];
					}

					// Seeded from the opposite ends of the short range so the first voxel replaces
					// both.
					max2 = -32768;
					min2 = 32767;
					short b1;
					short b2;
					for (int n = 0; n < Nx * Ny * Nz; n++)
					{
						b1 = (short)fs.ReadByte();
						b2 = (short)fs.ReadByte();
						IMG4[n] = (short)(b1 | b2 << 8);
						if (IMG4[n] > max2)
						{
							max2 = IMG4[n];
						}
						if (IMG4[n] < min2)
						{
							min2 = IMG4[n];
						}
					}
					txtMax2.Text = max2.ToString();
					txtMin2.Text = min2.ToString();
					for (int i = 0; i < Nx * Ny; i++)
					{
						IMG2_xy[i] = IMG4[Nz / 2 * Nx * Ny + i];
					}
					// Pseudo-colour scaled to this volume's own min2 and max2, independent of the
					// first volume's range.
					c_display(IMG2_xy, min2, max2, Nx, Ny, this.pic_XY);
					for (int i = 0; i < Nx * Ny; i++)
					{
						IMG2_zy[i] = 0;
						IMG2_zx[i] = 0;
					}

					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Ny; j++)
						{
							IMG2_zy[i * Ny + j] = IMG4[i * Nx * Ny + (j * Nx + Nx / 2)];
						}
					}
					c_display(IMG2_zy, min2, max2, Ny, Nz, this.pic_ZY);
					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Nx; j++)
						{
							IMG2_zx[i * Nx + j] = IMG4[i * Nx * Ny + (Ny / 2) * Nx + j];
						}
					}
					c_display(IMG2_zx, min2, max2, Nx, Nz, this.pic_ZX);
				}
				else
				{
					if (fIMG2_xy == null)
					{
						fIMG2_xy = new float[Nx * Ny];
					}
					if (fIMG2_zy == null)
					{
						fIMG2_zy = new float[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (fIMG2_zx == null)
					{
						fIMG2_zx = new float[Math.Max(Nx, Nz) * Math.Max(Ny, Nz)];
					}
					if (fIMG4 == null)
					{
						fIMG4 = new float[Nx * Ny * Nz];
					}
					fmax2 = -32768;
					fmin2 = 32767;
					byte b1;
					byte b2;
					byte b3;
					byte b4;
					for (int n = 0; n < Nx * Ny * Nz; n++)
					{
						b1 = (byte)fs.ReadByte();
						b2 = (byte)fs.ReadByte();
						b3 = (byte)fs.ReadByte();
						b4 = (byte)fs.ReadByte();
						fIMG4[n] = ctof(b1, b2, b3, b4);
						if (fIMG4[n] > fmax2)
						{
							fmax2 = fIMG4[n];
						}
						if (fIMG4[n] < fmin2)
						{
							fmin2 = fIMG4[n];
						}
					}
					txtMax2.Text = ((int)(fmax2)).ToString();
					txtMin2.Text = ((int)(fmin2)).ToString();
					for (int i = 0; i < Nx * Ny; i++)
					{
						fIMG2_xy[i] = fIMG4[Nz / 2 * Nx * Ny + i];
					}
					c_fdisplay(fIMG2_xy, fmin2, fmax2, Nx, Ny, this.pic_XY);
					for (int i = 0; i < Nx * Ny; i++)
					{
						fIMG2_zy[i] = 0.0f;
						fIMG2_zx[i] = 0.0f;
					}

					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Ny; j++)
						{
							fIMG2_zy[i * Ny + j] = fIMG4[i * Nx * Ny + (j * Nx + Nx / 2)];
						}
					}
					c_fdisplay(fIMG2_zy, fmin2, fmax2, Ny, Nz, this.pic_ZY);
					for (int i = 0; i < Nz; i++)
					{
						for (int j = 0; j < Nx; j++)
						{
							fIMG2_zx[i * Nx + j] = fIMG4[i * Nx * Ny + (Ny / 2) * Nx + j];
						}
					}
					c_fdisplay(fIMG2_zx, fmin2, fmax2, Nx, Nz, this.pic_ZX);

				}

				fs.Close();
				// Redraws only the gray bar in picBar.
				bar();
			}
		}
	}
}
