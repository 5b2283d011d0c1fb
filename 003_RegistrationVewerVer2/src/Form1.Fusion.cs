/*
 * Builds three center slices from flat volume arrays and passes them to drawing routines on the
 * form: XY at z = Nz/2, ZY at x = Nx/2 and ZX at y = Ny/2. The arrays are laid out x fastest, then
 * y, then z, so voxel (i, j, k) sits at k*Nx*Ny + j*Nx + i. In most handlers radioshort chooses
 * between the Int16 arrays (IMG3, IMG4) and the float arrays (fIMG3, fIMG4); f_fusion2 and
 * s_fusion2 each read only one of the two sets. Where two volumes are drawn together, IMG3 or
 * fIMG3 is the first and IMG4 or IMG5 the second. Slice buffers such as IMG_xy and IMG2_zy are
 * shared form fields, so every handler overwrites whatever the previous one left there.
 */
using System;
using System.Windows.Forms;

namespace Registration_Vewer_Ver._2
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Snapshots the second volume into IMG4_nm (or fIMG4_nm). It then draws the IMG3 and IMG4
        /// slice pairs into both picture box sets, pic1_* and pic_*. bar2 and bar3 are called only
        /// after all six boxes have been drawn.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)// Registration ボタン押下
        {// Registration ボタン
            // radioRegist is checked before the type branch, so both the Int16 path and the float
            // path leave it on.
            radioRegist.Checked = true;// Registration ラジオボタン On 
            if (radioshort.Checked)// Int16 チェック
            {//Int16 チェック

                // The snapshot buffer is allocated only on the first call. Every later call reuses
                // it at the size it was given then.
                if (IMG4_nm == null)
                {
                    IMG4_nm = new Int16[Nx * Ny * Nz];//　配列の何バイト分を確保するか
                }
                // The copy goes element by element into separate Int16 storage, so later writes to
                // IMG4 do not change IMG4_nm.
                for (int i = 0; i < Nx * Ny * Nz; i++)
                {
                    IMG4_nm[i] = IMG4[i];
                }

                // The XY plane at z = Nz/2 is one contiguous run of Nx*Ny values. With Nx = Ny =
                // 128 and Nz = 64, it starts at 32*16384 = 524288. For an odd Nz such as 63,
                // integer division picks plane 31.
                for (int k = 0; k < Nx * Ny; k++)
                {
                    IMG_xy[k] = IMG3[Nz / 2 * Nx * Ny + k];
                    IMG2_xy[k] = IMG4[Nz / 2 * Nx * Ny + k];
                }
                // The same slice pair is drawn twice: once in the pic1_ set and once in the pic_
                // set.
                r2display(IMG_xy, IMG2_xy, Nx, Ny, pic1_XY);
                r2display(IMG_xy, IMG2_xy, Nx, Ny, pic_XY);
                // Takes column x = Nx/2 from every row of every plane and stores it as rows of
                // length Ny. With Nx = Ny = 128, the source k = 1, j = 2 is 16384 + 256 + 64 =
                // 16704, and it lands at 1*128 + 2 = 130.
                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        IMG_zy[k * Ny + j] = IMG3[k * Nx * Ny + j * Nx + Nx / 2];
                        IMG2_zy[k * Ny + j] = IMG4[k * Nx * Ny + j * Nx + Nx / 2];
                    }
                }
                // Ny is passed as the width and Nz as the height, matching the k*Ny + j layout
                // filled above.
                r2display(IMG_zy, IMG2_zy, Ny, Nz, pic1_ZY);
                r2display(IMG_zy, IMG2_zy, Ny, Nz, pic_ZY);
                // Takes row y = Ny/2 of each plane, so each k copies one contiguous run of Nx
                // values. These form row k of the ZX image, which has width Nx.
                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        IMG_zx[k * Nx + i] = IMG3[k * Nx * Ny + Ny / 2 * Nx + i];
                        IMG2_zx[k * Nx + i] = IMG4[k * Nx * Ny + Ny / 2 * Nx + i];
                    }
                }
                r2display(IMG_zx, IMG2_zx, Nx, Nz, pic1_ZX);
                r2display(IMG_zx, IMG2_zx, Nx, Nz, pic_ZX);
            }// Int16 チェック //Int16 表示
            else  // float 表示
            {   // float チェック


                // The float branch repeats the Int16 steps on the f-prefixed arrays and draws with
                // rdisplay instead of r2display.
                if (fIMG4_nm == null)
                {
                    fIMG4_nm = new float[Nx * Ny * Nz];//　配列の何バイト分を確保するか
                }
                for (int i = 0; i < Nx * Ny * Nz; i++)
                {
                    fIMG4_nm[i] = fIMG4[i];
                }

                for (int k = 0; k < Nx * Ny; k++)
                {
                    fIMG_xy[k] = fIMG3[Nz / 2 * Nx * Ny + k];
                    fIMG2_xy[k] = fIMG4[Nz / 2 * Nx * Ny + k];
                }
                rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic1_XY);
                rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic_XY);

                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        fIMG_zy[k * Ny + j] = fIMG3[k * Nx * Ny + j * Nx + Nx / 2];
                        fIMG2_zy[k * Ny + j] = fIMG4[k * Nx * Ny + j * Nx + Nx / 2];
                    }
                }
                rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic1_ZY);
                rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic_ZY);

                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        fIMG_zx[k * Nx + i] = fIMG3[k * Nx * Ny + Ny / 2 * Nx + i];
                        fIMG2_zx[k * Nx + i] = fIMG4[k * Nx * Ny + Ny / 2 * Nx + i];
                    }
                }
                rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic1_ZX);
                rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic_ZX);
            }  // float チェック　float 表示　

            bar2();
            bar3();

        }// Registration ボタン

        /// <summary>
        /// Draws the same IMG3 and IMG4 slice pairs as the Registration handler, but only into the
        /// pic_ boxes. It takes no snapshot and does not touch the radio button or the bars.
        /// </summary>
        private void fusion1(object sender, EventArgs e)
        { //Fusion までの MRI, PET 画像表示
            if (radioshort.Checked)//Int16 checked
            {//Int16 checked   Int16 表示

                for (int k = 0; k < Nx * Ny; k++)
                {
                    IMG_xy[k] = IMG3[Nz / 2 * Nx * Ny + k];
                    IMG2_xy[k] = IMG4[Nz / 2 * Nx * Ny + k];
                }
                r2display(IMG_xy, IMG2_xy, Nx, Ny, pic_XY);
                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        IMG_zy[k * Ny + j] = IMG3[k * Nx * Ny + j * Nx + Nx / 2];
                        IMG2_zy[k * Ny + j] = IMG4[k * Nx * Ny + j * Nx + Nx / 2];
                    }
                }
                r2display(IMG_zy, IMG2_zy, Ny, Nz, pic_ZY);
                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        IMG_zx[k * Nx + i] = IMG3[k * Nx * Ny + Ny / 2 * Nx + i];
                        IMG2_zx[k * Nx + i] = IMG4[k * Nx * Ny + Ny / 2 * Nx + i];
                    }
                }
                r2display(IMG_zx, IMG2_zx, Nx, Nz, pic_ZX);
            }//Int16 checked
            else//float checked //float 表示
            {//float checked//float 表示
                for (int k = 0; k < Nx * Ny; k++)
                {
                    fIMG_xy[k] = fIMG3[Nz / 2 * Nx * Ny + k];
                    fIMG2_xy[k] = fIMG4[Nz / 2 * Nx * Ny + k];
                }
                rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic_XY);

                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        fIMG_zy[k * Ny + j] = fIMG3[k * Nx * Ny + j * Nx + Nx / 2];
                        fIMG2_zy[k * Ny + j] = fIMG4[k * Nx * Ny + j * Nx + Nx / 2];
                    }
                }
                rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic_ZY);

                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        fIMG_zx[k * Nx + i] = fIMG3[k * Nx * Ny + Ny / 2 * Nx + i];
                        fIMG2_zx[k * Nx + i] = fIMG4[k * Nx * Ny + Ny / 2 * Nx + i];
                    }
                }
                rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic_ZX);
            }//float checked

        }//PET Registration ボタン
        /// <summary>
        /// Always uses the float arrays regardless of radioshort. fIMG5 takes the place of fIMG4 as
        /// the second volume, and only the pic_ boxes are drawn.
        /// </summary>
        private void f_fusion2(object sender, EventArgs e) // fusion
        {	// float チェック  float 表示
            for (int k = 0; k < Nx * Ny; k++)
            {
                fIMG_xy[k] = fIMG3[Nz / 2 * Nx * Ny + k];
                fIMG2_xy[k] = fIMG5[Nz / 2 * Nx * Ny + k];
            }
            rdisplay(fIMG_xy, fIMG2_xy, Nx, Ny, pic_XY);
            for (int k = 0; k < Nz; k++)
            {
                for (int j = 0; j < Ny; j++)
                {
                    fIMG_zy[k * Ny + j] = fIMG3[k * Nx * Ny + j * Nx + Nx / 2];
                    fIMG2_zy[k * Ny + j] = fIMG5[k * Nx * Ny + j * Nx + Nx / 2];
                }
            }
            rdisplay(fIMG_zy, fIMG2_zy, Ny, Nz, pic_ZY);
            for (int k = 0; k < Nz; k++)
            {
                for (int i = 0; i < Nx; i++)
                {
                    fIMG_zx[k * Nx + i] = fIMG3[k * Nx * Ny + Ny / 2 * Nx + i];
                    fIMG2_zx[k * Nx + i] = fIMG5[k * Nx * Ny + Ny / 2 * Nx + i];
                }
            }
            rdisplay(fIMG_zx, fIMG2_zx, Nx, Nz, pic_ZX);
        }// float チェック  float 表示


        /// <summary>
        /// This is the Int16 counterpart of f_fusion2. IMG5 is paired with IMG3 and drawn into the
        /// pic_ boxes with r2display, and radioshort is not checked here either.
        /// </summary>
        private void s_fusion2(object sender, EventArgs e) // fusion
        { //Int16 チェック  Int16 表示
            for (int k = 0; k < Nx * Ny; k++)
            {
                IMG_xy[k] = IMG3[Nz / 2 * Nx * Ny + k];
                IMG2_xy[k] = IMG5[Nz / 2 * Nx * Ny + k];
            }
            r2display(IMG_xy, IMG2_xy, Nx, Ny, pic_XY);

            for (int k = 0; k < Nz; k++)
            {
                for (int j = 0; j < Ny; j++)
                {
                    IMG_zy[k * Ny + j] = IMG3[k * Nx * Ny + j * Nx + Nx / 2];
                    IMG2_zy[k * Ny + j] = IMG5[k * Nx * Ny + j * Nx + Nx / 2];
                }
            }
            r2display(IMG_zy, IMG2_zy, Ny, Nz, pic_ZY);
            for (int k = 0; k < Nz; k++)
            {
                for (int i = 0; i < Nx; i++)
                {
                    IMG_zx[k * Nx + i] = IMG3[k * Nx * Ny + Ny / 2 * Nx + i];
                    IMG2_zx[k * Nx + i] = IMG5[k * Nx * Ny + Ny / 2 * Nx + i];
                }
            }
            r2display(IMG_zx, IMG2_zx, Nx, Nz, pic_ZX);
        }//Int16 チェック  Int16 表示



        /// <summary>
        /// Draws IMG4 (or fIMG4) alone into the pic_ boxes. Every call scales with the min2 and
        /// max2 pair (fmin2 and fmax2 for float) rather than with the first volume's range.
        /// </summary>
        private void PET_display(object sender, EventArgs e)
        {	//PET Display ボタン
            if (radioshort.Checked)//Int16 checked
            {
                for (int k = 0; k < Nx * Ny; k++)
                {
                    IMG2_xy[k] = IMG4[Nz / 2 * Nx * Ny + k];
                }
                // The XY slice is drawn before the side buffers are cleared, so clearing cannot
                // affect it.
                c_display(IMG2_xy, min2, max2, Nx, Ny, pic_XY);
                // Zeroes the first Nx*Ny entries of both side-view buffers. Positions that the
                // Nz*Ny and Nz*Nx fills below do not reach stay zero.
                for (int k = 0; k < Nx * Ny; k++)
                {
                    IMG2_zy[k] = 0;
                    IMG2_zx[k] = 0;
                }

                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        IMG2_zy[k * Ny + j] = IMG4[k * Nx * Ny + j * Nx + Nx / 2];
                    }
                }
                c_display(IMG2_zy, min2, max2, Ny, Nz, pic_ZY);
                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        IMG2_zx[k * Nx + i] = IMG4[k * Nx * Ny + Ny / 2 * Nx + i];
                    }
                }
                c_display(IMG2_zx, min2, max2, Nx, Nz, pic_ZX);
            }//Int16 checked
            else // float
            {
                for (int k = 0; k < Nx * Ny; k++)
                {
                    fIMG2_xy[k] = fIMG4[Nz / 2 * Nx * Ny + k];
                }
                c_fdisplay(fIMG2_xy, fmin2, fmax2, Nx, Ny, pic_XY);
                // These are the same clearing and fill steps as the Int16 path, applied to the
                // float buffers and drawn with c_fdisplay.
                for (int k = 0; k < Nx * Ny; k++)
                {
                    fIMG2_zy[k] = 0;
                    fIMG2_zx[k] = 0;
                }

                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        fIMG2_zy[k * Ny + j] = fIMG4[k * Nx * Ny + j * Nx + Nx / 2];
                    }
                }
                c_fdisplay(fIMG2_zy, fmin2, fmax2, Ny, Nz, pic_ZY);
                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        fIMG2_zx[k * Nx + i] = fIMG4[k * Nx * Ny + Ny / 2 * Nx + i];
                    }
                }
                c_fdisplay(fIMG2_zx, fmin2, fmax2, Nx, Nz, pic_ZX);

            }
        }// PET Display ボタン ここまで

        /// <summary>
        /// Draws IMG3 (or fIMG3) alone into the pic1_ boxes, scaled by min and max (or fmin and
        /// fmax). It uses the IMG_ buffers, so it leaves the IMG2_ buffers written by PET_display
        /// untouched.
        /// </summary>
        private void MRI_display(object sender, EventArgs e)// MRI
        {	//MRI Display ボタン
            if (radioshort.Checked)//Int16 checked
            {
                for (int k = 0; k < Nx * Ny; k++)
                {
                    IMG_xy[k] = IMG3[Nz / 2 * Nx * Ny + k];
                }
                display(IMG_xy, min, max, Nx, Ny, pic1_XY);
                // Zeroes the first Nx*Ny entries of the first-volume side buffers before the slice
                // fills. Entries beyond the filled Nz*Ny or Nz*Nx range keep this zero.
                for (int k = 0; k < Nx * Ny; k++)
                {
                    IMG_zy[k] = 0;
                    IMG_zx[k] = 0;
                }

                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        IMG_zy[k * Ny + j] = IMG3[k * Nx * Ny + j * Nx + Nx / 2];
                    }
                }
                display(IMG_zy, min, max, Ny, Nz, pic1_ZY);
                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        IMG_zx[k * Nx + i] = IMG3[k * Nx * Ny + Ny / 2 * Nx + i];
                    }
                }
                display(IMG_zx, min, max, Nx, Nz, pic1_ZX);
            }//Int16 checked
            else// float
            {	
                // The float path follows the same order: the XY slice is drawn, then the side
                // buffers are cleared, filled and drawn with fdisplay.
                for (int k = 0; k < Nx * Ny; k++)
                {
                    fIMG_xy[k] = fIMG3[Nz / 2 * Nx * Ny + k];
                }
                fdisplay(fIMG_xy, fmin, fmax, Nx, Ny, pic1_XY);
                for (int k = 0; k < Nx * Ny; k++)
                {
                    fIMG_zy[k] = 0;
                    fIMG_zx[k] = 0;
                }
                for (int k = 0; k < Nz; k++)
                {
                    for (int j = 0; j < Ny; j++)
                    {
                        fIMG_zy[k * Ny + j] = fIMG3[k * Nx * Ny + j * Nx + Nx / 2];						
                    }
                }
                fdisplay(fIMG_zy, fmin, fmax, Ny, Nz, pic1_ZY);
                for (int k = 0; k < Nz; k++)
                {
                    for (int i = 0; i < Nx; i++)
                    {
                        fIMG_zx[k * Nx + i] = fIMG3[k * Nx * Ny + Ny / 2 * Nx + i];                        
                    }
                }
                fdisplay(fIMG_zx, fmin, fmax, Nx, Nz, pic1_ZX);
            }
        }	//MRI Display ボタン ここまで
    }// class ここまで
}
