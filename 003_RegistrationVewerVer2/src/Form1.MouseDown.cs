/*
 * Turns a mouse press on any of six orthogonal slice views of a 3D volume into a voxel position,
 * shows that position and the voxel value in text boxes, and rebuilds the other two slices through
 * the same point. Volumes are flat arrays laid out with z outermost, so voxel (i, j, k) sits at
 * k*Nx*Ny + j*Nx + i. Each handler copies a plane from a volume into static slice buffers shared
 * by the form, then passes each buffer to a display method with its picture box. The pic1_ views
 * show IMG3, alone or paired with IMG4_nm in registration mode, while the pic_ views show IMG4,
 * alone or paired with IMG3. Because the buffers are reused, each click overwrites what the other
 * views last received.
 */
using System;
using System.Windows.Forms;

namespace Registration_Vewer_Ver._2 { 
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread, and Application.Run
		/// keeps pumping messages until Form1 closes.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}


		/// <summary>
		/// Handles a press in the first panel's XY view: the column is the x index and the row the
		/// y index, so the ZY slice is cut at that x and the ZX slice at that y, each across all Nz
		/// planes.
		/// </summary>
		private void pic1_XY_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x;
			int y;
			int shortval;
			float fshortval;


			// Registration mode shows both volumes together; the branch ends in return, so the
			// single-volume path below runs only when the mode is off.
			if(radioRegist.Checked == true){
				// Display pixels are scaled to voxels by grid width: Nx 128 halves the mouse
				// position, 256 maps it one to one, and any other Nx doubles it, e.g. a press at
				// (100, 40) gives voxel (50, 20) on a 128 grid and (200, 80) on a 512 grid.
				if( Form1.Nx == 128){
					x = e.X / 2;
					y = e.Y / 2;
				}else if(Form1.Nx == 256){
					x = e.X;
					y = e.Y;
				}else{
					x = e.X * 2;
					y = e.Y * 2;
				}

				// Only the upper bound is clamped, against Nx for columns and Ny for rows, so a
				// press past the right or bottom edge lands on the last voxel; with Ny = 128 a
				// scaled y of 140 becomes 127.
				if(x > Form1.Nx-1){
					x = Form1.Nx-1;
				}

				if(y > Form1.Ny-1){
					y = Form1.Ny-1;
				}

				txtX.Text = x.ToString();
				// The row is shown flipped so it counts up from the bottom: row 0 displays as Ny
				// and row Ny-1 as 1.
				txtY.Text = (Form1.Ny - y).ToString();

				// Coordinates are written before this check, so they update even with no data
				// loaded; the message appears only when both the integer and the float buffer are
				// null.
				if ((IMG_xy == null) && (fIMG_xy == null))
				{
					MessageBox.Show("画像データを入力してください","ERROR");
					return;
				}//絶対位置表示

				if(radioshort.Checked == true){
					// y*Nx + x addresses the XY slice row by row, and the first slice's value is
					// cast to int before the second is added, e.g. 300 and 45 show as 345.
					shortval = (int)Form1.IMG_xy[y * Nx + x] + Form1.IMG2_xy[y * Nx + x] ;
					txtval.Text = shortval.ToString();

					// Row k of the ZY slice is plane k and column j is row j of that plane, so
					// element k*Ny + j comes from volume index k*Nx*Ny + j*Nx + x; both volumes
					// are sliced in step so r2display gets matching pairs.
					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.IMG_zy[k * Ny + j] = Form1.IMG3[k * Nx * Ny + j * Nx + x];
							Form1.IMG2_zy[k * Ny + j] = Form1.IMG4_nm[k * Nx * Ny + j * Nx + x];
						}
					}
					// The width argument comes first: Ny columns by Nz rows for the ZY slice,
					// matching the k*Ny + j layout just filled.
					r2display(IMG_zy, IMG2_zy, Ny, Nz, pic1_ZY);

					// The ZX slice at the clicked y takes one full row of Nx voxels from each
					// plane.
					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							Form1.IMG_zx[k * Nx + j] = Form1.IMG3[k * Nx * Ny + y * Nx + j];
							Form1.IMG2_zx[k * Nx + j] = Form1.IMG4_nm[k * Nx * Ny + y * Nx + j];
						}
					}
					r2display(IMG_zx, IMG2_zx, Nx, Nz, pic1_ZX);
				}else{
					// Same steps with the float arrays and rdisplay; the sum is a float and is
					// printed with ToString's default format.
					fshortval =  Form1.fIMG_xy[y * Nx + x] + Form1.fIMG2_xy[y * Nx + x] ;
					txtval.Text = fshortval.ToString();

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.fIMG_zy[k * Ny + j] = Form1.fIMG3[k * Nx * Ny + j * Nx + x];
							Form1.fIMG2_zy[k * Ny + j] = Form1.fIMG4_nm[k * Nx * Ny + j * Nx + x];
						}
					}
					rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic1_ZY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							Form1.fIMG_zx[k * Nx + j] = Form1.fIMG3[k * Nx * Ny + y * Nx + j];
							Form1.fIMG2_zx[k * Nx + j] = Form1.fIMG4_nm[k * Nx * Ny + y * Nx + j];
						}
					}
					rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic1_ZX);
				}
				return;
			}


			// Single-volume path: same scaling, clamping and display of coordinates, then only
			// IMG3 is sliced and handed to display with the min and max fields.
			if( Form1.Nx == 128){
				x = e.X / 2;
				y = e.Y / 2;
			}else if(Form1.Nx == 256){
				x = e.X;
				y = e.Y;
			}else{
				x = e.X * 2;
				y = e.Y * 2;
			}

			if(x > Form1.Nx-1){
				x = Form1.Nx-1;
			}

			if(y > Form1.Ny-1){
				y = Form1.Ny-1;
			}

			txtX.Text = x.ToString();
			txtY.Text = (Form1.Ny - y).ToString();

			if ((IMG_xy == null) && (fIMG_xy == null))
			{
				MessageBox.Show("画像データを入力してください","ERROR");
				return;
			}//絶対位置表示

			if(radioshort.Checked == true){
				// Shows the first slice's own value rather than a sum.
				txtval.Text = ((int)Form1.IMG_xy[y * Nx + x]).ToString();

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.IMG_zy[k * Ny + j] = Form1.IMG3[k * Nx * Ny + j * Nx + x];
					}
				}
				display(IMG_zy, min, max, Ny, Nz, pic1_ZY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.IMG_zx[k * Nx + j] = Form1.IMG3[k * Nx * Ny + y * Nx + j];
					}
				}
				display(IMG_zx, min, max, Nx, Nz, pic1_ZX);
			}else{
				txtval.Text = Form1.fIMG_xy[y * Nx + x].ToString();

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.fIMG_zy[k * Ny + j] = Form1.fIMG3[k * Nx * Ny + j * Nx + x];
					}
				}
				// The float counterpart uses fdisplay with fmin and fmax.
				fdisplay(fIMG_zy, fmin, fmax, Ny, Nz, pic1_ZY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.fIMG_zx[k * Nx + j] = Form1.fIMG3[k * Nx * Ny + y * Nx + j];
					}
				}
				fdisplay(fIMG_zx, fmin, fmax, Nx, Nz, pic1_ZX);
			}
		}

		/// <summary>
		/// Handles a press in the first panel's ZY view: the variable x holds a y index (clamped to
		/// Ny-1) and y holds the plane z (clamped to Nz-1), so XY is rebuilt at plane z and ZX at
		/// row x.
		/// </summary>
		private void pic1_ZY_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x;
			int y;
			int longval;
			float flongval;


			if(radioRegist.Checked == true){
				if( Nx == 128){
					x = e.X / 2;
					y = e.Y / 2;
				}else if(Nx == 256){
					x = e.X;
					y = e.Y;
				}else{
					x = e.X * 2;
					y = e.Y * 2;
				}

				// The column clamps against Ny because this image is Ny wide, while the pixel
				// scale above still follows Nx.
				if(x > Ny-1){
					x = Ny-1;
				}

				if(y > Nz-1){
					y = Nz-1;
				}

				// Both axes are shown flipped here: column 0 displays as Ny and row 0 as Nz.
				txtX.Text = (Form1.Ny - x).ToString();
				txtY.Text = (Form1.Nz - y).ToString();

				if ((IMG_zy == null) && (fIMG_zy == null))
				{
					MessageBox.Show("画像データを入力してください","ERROR");
					return;
				}//絶対位置表示

				if(radioshort.Checked == true){
					// In the ZY buffer, y*Ny + x picks plane y, column x.
					longval = (int)Form1.IMG_zy[y * Ny + x] + Form1.IMG2_zy[y * Ny + x];
					txtval.Text = longval.ToString();

					// With z outermost, the XY plane at z is one contiguous run of Nx*Ny elements
					// starting at z*Nx*Ny, so a single loop copies it.
					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.IMG_xy[k] = Form1.IMG3[y * Nx * Ny + k];
						Form1.IMG2_xy[k] = Form1.IMG4_nm[y * Nx * Ny + k];
					}
					r2display(IMG_xy, IMG2_xy, Nx, Ny, pic1_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							// Here x is the y index taken from the ZY click, so x*Nx selects row x
							// of each plane for the ZX slice.
							Form1.IMG_zx[k * Nx + j] = Form1.IMG3[k * Nx * Ny + x * Nx + j];
							Form1.IMG2_zx[k * Nx + j] = Form1.IMG4_nm[k * Nx * Ny + x * Nx + j];
						}
					}
					r2display(IMG_zx, IMG2_zx, Nx, Nz, pic1_ZX);
				}else{
					flongval = Form1.fIMG_zy[y * Ny + x] + Form1.fIMG2_zy[y * Ny + x];
					txtval.Text = flongval.ToString();

					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.fIMG_xy[k] = Form1.fIMG3[y * Nx * Ny + k];
						Form1.fIMG2_xy[k] = Form1.fIMG4_nm[y * Nx * Ny + k];
					}
					rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic1_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							Form1.fIMG_zx[k * Nx + j] = Form1.fIMG3[k * Nx * Ny + x * Nx + j];
							Form1.fIMG2_zx[k * Nx + j] = Form1.fIMG4_nm[k * Nx * Ny + x * Nx + j];
						}
					}
					rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic1_ZX);
				}
				return;
			}


			// Single-volume path for the ZY view, reading IMG3 only and using display with min and
			// max.
			if( Nx == 128){
				x = e.X / 2;
				y = e.Y / 2;
			}else if(Nx == 256){
				x = e.X;
				y = e.Y;
			}else{
				x = e.X * 2;
				y = e.Y * 2;
			}

			if(x > Ny-1){
				x = Ny-1;
			}

			if(y > Nz-1){
				y = Nz-1;
			}

			txtX.Text = (Form1.Ny - x).ToString();
			txtY.Text = (Form1.Nz - y).ToString();

			if ((IMG_zy == null) && (fIMG_zy == null))
			{
				MessageBox.Show("画像データを入力してください","ERROR");
				return;
			}//絶対位置表示

			if(radioshort.Checked == true){
				txtval.Text = ((int)Form1.IMG_zy[y * Ny + x]).ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.IMG_xy[k] = Form1.IMG3[y * Nx * Ny + k];
				}
				display(IMG_xy, min, max, Nx, Ny, pic1_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.IMG_zx[k * Nx + j] = Form1.IMG3[k * Nx * Ny + x * Nx + j];
					}
				}
				display(IMG_zx, min, max, Nx, Nz, pic1_ZX);
			}else{
				txtval.Text = Form1.fIMG_zy[y * Ny + x].ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.fIMG_xy[k] = Form1.fIMG3[y * Nx * Ny + k];
				}
				fdisplay(fIMG_xy, fmin, fmax, Nx, Ny, pic1_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.fIMG_zx[k * Nx + j] = Form1.fIMG3[k * Nx * Ny + x * Nx + j];
					}
				}
				fdisplay(fIMG_zx, fmin, fmax, Nx, Nz, pic1_ZX);
			}
		}

		/// <summary>
		/// Handles a press in the first panel's ZX view: the column is the x index (clamped to
		/// Nx-1) and the row the plane z (clamped to Nz-1), so XY is rebuilt at plane z and ZY at
		/// column x.
		/// </summary>
		private void pic1_ZX_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x;
			int y;
			int shortval;
			float fshortval;


			if(radioRegist.Checked == true){
				if( Nx == 128){
					x = e.X / 2;
					y = e.Y / 2;
				}else if(Nx == 256){
					x = e.X;
					y = e.Y;
				}else{
					x = e.X * 2;
					y = e.Y * 2;
				}

				if(x > Nx-1){
					x = Nx-1;
				}

				if(y > Nz-1){
					y = Nz-1;
				}

				txtX.Text = x.ToString();
				// Only the plane row is flipped; the x column is shown as is.
				txtY.Text = (Form1.Nz - y).ToString();

				if ((IMG_zx == null) && (fIMG_zx == null))
				{
					MessageBox.Show("画像データを入力してください","ERROR");
					return;
				}//絶対位置表示

				if(radioshort.Checked == true){
					// y*Nx + x picks plane y, column x in the ZX buffer.
					shortval = (int)Form1.IMG_zx[y * Nx + x] + Form1.IMG2_zx[y * Nx + x];
					txtval.Text = shortval.ToString();

					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.IMG_xy[k] = Form1.IMG3[y * Nx * Ny + k];
						Form1.IMG2_xy[k] = Form1.IMG4_nm[y * Nx * Ny + k];
					}
					r2display(IMG_xy, IMG2_xy, Nx, Ny, pic1_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.IMG_zy[k * Ny + j] = Form1.IMG3[k * Nx * Ny + j * Nx + x];
							Form1.IMG2_zy[k * Ny + j] = Form1.IMG4_nm[k * Nx * Ny + j * Nx + x];
						}
					}
					r2display(IMG_zy, IMG2_zy, Ny, Nz, pic1_ZY);
				}else{
					fshortval = Form1.fIMG_zx[y * Nx + x] + Form1.fIMG2_zx[y * Nx + x];
					txtval.Text = fshortval.ToString();

					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.fIMG_xy[k] = Form1.fIMG3[y * Nx * Ny + k];
						Form1.fIMG2_xy[k] = Form1.fIMG4_nm[y * Nx * Ny + k];
					}
					rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic1_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.fIMG_zy[k * Ny + j] = Form1.fIMG3[k * Nx * Ny + j * Nx + x];
							Form1.fIMG2_zy[k * Ny + j] = Form1.fIMG4_nm[k * Nx * Ny + j * Nx + x];
						}
					}
					rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic1_ZY);
				}
				return;
			}


			if( Nx == 128){
				x = e.X / 2;
				y = e.Y / 2;
			}else if(Nx == 256){
				x = e.X;
				y = e.Y;
			}else{
				x = e.X * 2;
				y = e.Y * 2;
			}

			if(x > Nx-1){
				x = Nx-1;
			}

			if(y > Nz-1){
				y = Nz-1;
			}

			txtX.Text = x.ToString();
			txtY.Text = (Form1.Nz - y).ToString();

			if ((IMG_zx == null) && (fIMG_zx == null))
			{
				MessageBox.Show("画像データを入力してください","ERROR");
				return;
			}//絶対位置表示

			if(radioshort.Checked == true){
				txtval.Text = ((int)Form1.IMG_zx[y * Nx + x]).ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.IMG_xy[k] = Form1.IMG3[y * Nx * Ny + k];
				}
				display(IMG_xy, min, max, Nx, Ny, pic1_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.IMG_zy[k * Ny + j] = Form1.IMG3[k * Nx * Ny + j * Nx + x];
					}
				}
				display(IMG_zy, min, max, Ny, Nz, pic1_ZY);
			}else{
				txtval.Text = Form1.fIMG_zx[y * Nx + x].ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.fIMG_xy[k] = Form1.fIMG3[y * Nx * Ny + k];
				}
				fdisplay(fIMG_xy, fmin, fmax, Nx, Ny, pic1_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.fIMG_zy[k * Ny + j] = Form1.fIMG3[k * Nx * Ny + j * Nx + x];
					}
				}
				fdisplay(fIMG_zy, fmin, fmax, Ny, Nz, pic1_ZY);
			}
		}

		/// <summary>
		/// Second-panel counterpart of pic1_XY_MouseDown that fills pic_ZY and pic_ZX, pairs IMG3
		/// with IMG4 in registration mode, and otherwise shows IMG4 alone through c_display with
		/// min2 and max2.
		/// </summary>
		private void pic_XY_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x;
			int y;
			int shortval;
			float fshortval;

			// The raw press pixel is stored before any early return, so it is kept even with no
			// data loaded: with the manual box ticked it goes to mstartX1 and mstartY1 and mstart1
			// is set to 1, otherwise to startX_c and startY_c.
			if(checkmanual_xy.Checked == true){
				mstart1 = 1;
				mstartX1 = e.X;
				mstartY1 = e.Y;
			}else{
				startX_c = e.X;
				startY_c = e.Y;
			}


			if(radioRegist.Checked == true){
				if( Form1.Nx == 128){
					x = e.X / 2;
					y = e.Y / 2;
				}else if(Form1.Nx == 256){
					x = e.X;
					y = e.Y;
				}else{
					x = e.X * 2;
					y = e.Y * 2;
				}

				if(x > Form1.Nx-1){
					x = Form1.Nx-1;
				}

				if(y > Form1.Ny-1){
					y = Form1.Ny-1;
				}

				txtX.Text = x.ToString();
				txtY.Text = (Form1.Ny - y).ToString();
				// This panel tests the second volume's buffers, IMG2_xy and fIMG2_xy, instead of
				// the first's.
				if ((IMG2_xy == null) && (fIMG2_xy == null))
				{
					MessageBox.Show("画像データを入力してください","ERROR");
					return;
				}//絶対位置表示

				if(radioshort.Checked == true){
					shortval = (int)Form1.IMG_xy[y * Nx + x] + Form1.IMG2_xy[y * Nx + x] ;
					txtval.Text = shortval.ToString();

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.IMG_zy[k * Ny + j] = Form1.IMG3[k * Nx * Ny + j * Nx + x];
							// The second volume comes from IMG4 here, where the first panel reads
							// IMG4_nm.
							Form1.IMG2_zy[k * Ny + j] = Form1.IMG4[k * Nx * Ny + j * Nx + x];
						}
					}
					r2display(IMG_zy, IMG2_zy, Ny, Nz, pic_ZY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							Form1.IMG_zx[k * Nx + j] = Form1.IMG3[k * Nx * Ny + y * Nx + j];
							Form1.IMG2_zx[k * Nx + j] = Form1.IMG4[k * Nx * Ny + y * Nx + j];
						}
					}
					r2display(IMG_zx, IMG2_zx, Nx, Nz, pic_ZX);
				}else{
					fshortval =  Form1.fIMG_xy[y * Nx + x] + Form1.fIMG2_xy[y * Nx + x] ;
					txtval.Text = fshortval.ToString();

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.fIMG_zy[k * Ny + j] = Form1.fIMG3[k * Nx * Ny + j * Nx + x];
							Form1.fIMG2_zy[k * Ny + j] = Form1.fIMG4[k * Nx * Ny + j * Nx + x];
						}
					}
					rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic_ZY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							Form1.fIMG_zx[k * Nx + j] = Form1.fIMG3[k * Nx * Ny + y * Nx + j];
							Form1.fIMG2_zx[k * Nx + j] = Form1.fIMG4[k * Nx * Ny + y * Nx + j];
						}
					}
					rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic_ZX);
				}
				return;
			}


			if( Form1.Nx == 128){
				x = e.X / 2;
				y = e.Y / 2;
			}else if(Form1.Nx == 256){
				x = e.X;
				y = e.Y;
			}else{
				x = e.X * 2;
				y = e.Y * 2;
			}

			if(x > Form1.Nx-1){
				x = Form1.Nx-1;
			}

			if(y > Form1.Ny-1){
				y = Form1.Ny-1;
			}

			txtX.Text = x.ToString();
			txtY.Text = (Form1.Ny - y).ToString();
			if ((IMG2_xy == null) && (fIMG2_xy == null))
			{
				MessageBox.Show("画像データを入力してください","ERROR");
				return;
			}//絶対位置表示

			if(radioshort.Checked == true){
				// Outside registration mode the read-out is the second volume's value alone.
				txtval.Text = ((int)Form1.IMG2_xy[y * Nx + x]).ToString();

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.IMG2_zy[k * Ny + j] = Form1.IMG4[k * Nx * Ny + j * Nx + x];
					}
				}
				// The second volume is shown with its own range, min2 and max2, through c_display.
				c_display(IMG2_zy, min2, max2, Ny, Nz, pic_ZY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.IMG2_zx[k * Nx + j] = Form1.IMG4[k * Nx * Ny + y * Nx + j];
					}
				}
				c_display(IMG2_zx, min2, max2, Nx, Nz, pic_ZX);
			}else{
				txtval.Text = Form1.fIMG2_xy[y * Nx + x].ToString();

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.fIMG2_zy[k * Ny + j] = Form1.fIMG4[k * Nx * Ny + j * Nx + x];
					}
				}
				// The float counterpart uses c_fdisplay with fmin2 and fmax2.
				c_fdisplay(fIMG2_zy, fmin2, fmax2, Ny, Nz, pic_ZY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.fIMG2_zx[k * Nx + j] = Form1.fIMG4[k * Nx * Ny + y * Nx + j];
					}
				}
				c_fdisplay(fIMG2_zx, fmin2, fmax2, Nx, Nz, pic_ZX);
			}
		}

		/// <summary>
		/// Second-panel ZY press, with coordinates handled as in pic1_ZY_MouseDown; when
		/// checkmanual_zy is ticked the press pixel goes to mstartX2 and mstartY2 and mstart2 is
		/// set to 1, and unlike the XY handler nothing is stored when the box is clear.
		/// </summary>
		private void pic_ZY_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x;
			int y;
			int longval;
			float flongval;

			if(checkmanual_zy.Checked == true){
				mstart2 = 1;
				mstartX2 = e.X;
				mstartY2 = e.Y;
			}


			if(radioRegist.Checked == true){
				if( Nx == 128){
					x = e.X / 2;
					y = e.Y / 2;
				}else if(Nx == 256){
					x = e.X;
					y = e.Y;
				}else{
					x = e.X * 2;
					y = e.Y * 2;
				}

				if(x > Ny-1){
					x = Ny-1;
				}

				if(y > Nz-1){
					y = Nz-1;
				}

				// Both axes are flipped for display, as in the first panel's ZY view.
				txtX.Text = (Form1.Ny - x).ToString();
				txtY.Text = (Form1.Nz - y).ToString();

				if ((IMG2_zy == null) && (fIMG2_zy == null))
				{
					MessageBox.Show("画像データを入力してください","ERROR");
					return;
				}//絶対位置表示

				if(radioshort.Checked == true){
					// Registration read-out sums the two ZY buffers at plane y, column x.
					longval = (int)Form1.IMG_zy[y * Ny + x] + Form1.IMG2_zy[y * Ny + x];
					txtval.Text = longval.ToString();

					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.IMG_xy[k] = Form1.IMG3[y * Nx * Ny + k];
						Form1.IMG2_xy[k] = Form1.IMG4[y * Nx * Ny + k];
					}
					r2display(IMG_xy, IMG2_xy, Nx, Ny, pic_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							Form1.IMG_zx[k * Nx + j] = Form1.IMG3[k * Nx * Ny + x * Nx + j];
							Form1.IMG2_zx[k * Nx + j] = Form1.IMG4[k * Nx * Ny + x * Nx + j];
						}
					}
					r2display(IMG_zx, IMG2_zx, Nx, Nz, pic_ZX);
				}else{
					flongval = Form1.fIMG_zy[y * Ny + x] + Form1.fIMG2_zy[y * Ny + x];
					txtval.Text = flongval.ToString();

					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.fIMG_xy[k] = Form1.fIMG3[y * Nx * Ny + k];
						Form1.fIMG2_xy[k] = Form1.fIMG4[y * Nx * Ny + k];
					}
					rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Nx; j++)
						{
							Form1.fIMG_zx[k * Nx + j] = Form1.fIMG3[k * Nx * Ny + x * Nx + j];
							Form1.fIMG2_zx[k * Nx + j] = Form1.fIMG4[k * Nx * Ny + x * Nx + j];
						}
					}
					rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic_ZX);
				}
				return;
			}

			if( Nx == 128){
				x = e.X / 2;
				y = e.Y / 2;
			}else if(Nx == 256){
				x = e.X;
				y = e.Y;
			}else{
				x = e.X * 2;
				y = e.Y * 2;
			}

			if(x > Ny-1){
				x = Ny-1;
			}

			if(y > Nz-1){
				y = Nz-1;
			}

			txtX.Text = (Form1.Ny - x).ToString();
			txtY.Text = (Form1.Nz - y).ToString();

			if ((IMG2_zy == null) && (fIMG2_zy == null))
			{
				MessageBox.Show("画像データを入力してください","ERROR");
				return;
			}//絶対位置表示

			if(radioshort.Checked == true){
				// Outside registration mode only the second volume's ZY value is shown and only
				// IMG4 is sliced.
				txtval.Text = ((int)Form1.IMG2_zy[y * Ny + x]).ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.IMG2_xy[k] = Form1.IMG4[y * Nx * Ny + k];
				}
				c_display(IMG2_xy, min2, max2, Nx, Ny, pic_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.IMG2_zx[k * Nx + j] = Form1.IMG4[k * Nx * Ny + x * Nx + j];
					}
				}
				c_display(IMG2_zx, min2, max2, Nx, Nz, pic_ZX);
			}else{
				txtval.Text = Form1.fIMG2_zy[y * Ny + x].ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.fIMG2_xy[k] = Form1.fIMG4[y * Nx * Ny + k];
				}
				c_fdisplay(fIMG2_xy, fmin2, fmax2, Nx, Ny, pic_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Nx; j++)
					{
						Form1.fIMG2_zx[k * Nx + j] = Form1.fIMG4[k * Nx * Ny + x * Nx + j];
					}
				}
				c_fdisplay(fIMG2_zx, fmin2, fmax2, Nx, Nz, pic_ZX);
			}
		}

		/// <summary>
		/// Second-panel ZX press, matching pic1_ZX_MouseDown but filling pic_XY and pic_ZY; when
		/// checkmanual_zx is ticked the press pixel goes to mstartX3 and mstartY3 and mstart3 is
		/// set to 1.
		/// </summary>
		private void pic_ZX_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x;
			int y;
			int shortval;
			float fshortval;

			if(checkmanual_zx.Checked == true){
				mstart3 = 1;
				mstartX3 = e.X;
				mstartY3 = e.Y;
			}


			if(radioRegist.Checked == true){
				if( Nx == 128){
					x = e.X / 2;
					y = e.Y / 2;
				}else if(Nx == 256){
					x = e.X;
					y = e.Y;
				}else{
					x = e.X * 2;
					y = e.Y * 2;
				}

				if(x > Nx-1){
					x = Nx-1;
				}

				if(y > Nz-1){
					y = Nz-1;
				}

				txtX.Text = x.ToString();
				txtY.Text = (Form1.Nz - y).ToString();

				if ((IMG2_zx == null) && (fIMG2_zx == null))
				{
					MessageBox.Show("画像データを入力してください","ERROR");
					return;
				}//絶対位置表示

				if(radioshort.Checked == true){
					shortval = (int)Form1.IMG_zx[y * Nx + x] + Form1.IMG2_zx[y * Nx + x];
					txtval.Text = shortval.ToString();

					// The XY plane at z is one contiguous block, copied from both volumes in the
					// same loop.
					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.IMG_xy[k] = Form1.IMG3[y * Nx * Ny + k];
						Form1.IMG2_xy[k] = Form1.IMG4[y * Nx * Ny + k];
					}
					r2display(IMG_xy, IMG2_xy, Nx, Ny, pic_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.IMG_zy[k * Ny + j] = Form1.IMG3[k * Nx * Ny + j * Nx + x];
							Form1.IMG2_zy[k * Ny + j] = Form1.IMG4[k * Nx * Ny + j * Nx + x];
						}
					}
					r2display(IMG_zy, IMG2_zy, Ny, Nz, pic_ZY);
				}else{
					fshortval = Form1.fIMG_zx[y * Nx + x] + Form1.fIMG2_zx[y * Nx + x];
					txtval.Text = fshortval.ToString();

					for (int k = 0; k < Nx * Ny; k++)
					{
						Form1.fIMG_xy[k] = Form1.fIMG3[y * Nx * Ny + k];
						Form1.fIMG2_xy[k] = Form1.fIMG4[y * Nx * Ny + k];
					}
					rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic_XY);

					for (int k = 0; k < Nz; k++)
					{
						for (int j = 0; j < Ny; j++)
						{
							Form1.fIMG_zy[k * Ny + j] = Form1.fIMG3[k * Nx * Ny + j * Nx + x];
							Form1.fIMG2_zy[k * Ny + j] = Form1.fIMG4[k * Nx * Ny + j * Nx + x];
						}
					}
					rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic_ZY);
				}
				return;
			}


			if( Nx == 128){
				x = e.X / 2;
				y = e.Y / 2;
			}else if(Nx == 256){
				x = e.X;
				y = e.Y;
			}else{
				x = e.X * 2;
				y = e.Y * 2;
			}

			if(x > Nx-1){
				x = Nx-1;
			}

			if(y > Nz-1){
				y = Nz-1;
			}

			txtX.Text = x.ToString();
			txtY.Text = (Form1.Nz - y).ToString();

			if ((IMG2_zx == null) && (fIMG2_zx == null))
			{
				MessageBox.Show("画像データを入力してください","ERROR");
				return;
			}//絶対位置表示

			if(radioshort.Checked == true){
				// Outside registration mode only IMG4 is sliced and c_display is used with min2
				// and max2.
				txtval.Text = ((int)Form1.IMG2_zx[y * Nx + x]).ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.IMG2_xy[k] = Form1.IMG4[y * Nx * Ny + k];
				}
				c_display(IMG2_xy, min2, max2, Nx, Ny, pic_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.IMG2_zy[k * Ny + j] = Form1.IMG4[k * Nx * Ny + j * Nx + x];
					}
				}
				c_display(IMG2_zy, min2, max2, Ny, Nz, pic_ZY);
			}else{
				txtval.Text = Form1.fIMG2_zx[y * Nx + x].ToString();

				for (int k = 0; k < Nx * Ny; k++)
				{
					Form1.fIMG2_xy[k] = Form1.fIMG4[y * Nx * Ny + k];
				}
				c_fdisplay(fIMG2_xy, fmin2, fmax2, Nx, Ny, pic_XY);

				for (int k = 0; k < Nz; k++)
				{
					for (int j = 0; j < Ny; j++)
					{
						Form1.fIMG2_zy[k * Ny + j] = Form1.fIMG4[k * Nx * Ny + j * Nx + x];
					}
				}
				c_fdisplay(fIMG2_zy, fmin2, fmax2, Ny, Nz, pic_ZY);
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Application.Exit closes all forms, which ends the message loop started in Main.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}
	}
}
