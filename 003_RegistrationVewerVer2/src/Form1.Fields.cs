/*
 * Renders two volumes as one fused slice view and holds the state that the form's registration
 * code shares. Public static short and float buffers hold each volume's XY, ZY and ZX slices and
 * working copies, together with the image size, the intensity ranges and the loop limits, so any
 * class can reach them through Form1. f2s_display and f2f_display take a slice pair and sample it
 * into a fixed-size bitmap. They scale each image by its own range and blend the first, as grey,
 * with R, G and B of the second, weighted by cl_m and cl_p. Toggling inversion re-runs the Fusion
 * button's handler, and a menu item opens an owned Form3 linked back to this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Registration_Vewer_Ver._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// These stay null until filled elsewhere. The display methods index them directly, so each
        /// must already hold at least as many elements as the size branch reads.
        /// </summary>
        public static short[] IMG_xy = null;
        public static short[] IMG2_xy = null;
        public static short[] IMG_zy = null;
        public static short[] IMG2_zy = null;
        public static short[] IMG_zx = null;
        public static short[] IMG2_zx = null;
        public static short[] IMG3 = null;
        public static short[] IMG4 = null;
        public static short[] IMG5 = null;
        public static short[] IMG4_nm = null;
        public static float[] fIMG_xy = null;
        public static float[] fIMG2_xy = null;
        public static float[] fIMG_zy = null;
        public static float[] fIMG2_zy = null;
        public static float[] fIMG_zx = null;
        public static float[] fIMG2_zx = null;
        public static float[] fIMG3 = null;
        public static float[] fIMG4 = null;
        public static float[] fIMG4_nm = null;
        public static float[] fIMG4_r = null;
        public static float[] fIMG5 = null;
        public static float[] hist = null;
        public static int Nx =0, Ny =0, Nz=0, Bn =0, Clear=0;
        /// <summary>
        /// The extremes start swapped, max at the lowest short and min at the highest, so the first
        /// value scanned replaces both.
        /// </summary>
        public static int max = -32768, min = 32767, max2 = -32768, min2 = 32767;
        /// <summary>
        /// The float ranges start swapped in the same way as the short ones.
        /// </summary>
        public static float fmax = -32768f, fmin = 32767f, fmax2 = -32768f, fmin2 = 32767f;
        // Blend weights of the fused views; 1 and 1 are what numeric_clear gives for 0.
        private int cl_m = 1, cl_p = 1;
        // Registration stage and its state, and the manual drag state of the three volume-2 views.
        private int plane_no, rt, p1;
        private int mstart1, mstart2, mstart3, mend1, mend2, mend3;
        private int mstartX1, mstartX2, mstartX3, mstartY1, mstartY2, mstartY3;
        private int mendX1, mendX2, mendX3, mendY1, mendY2, mendY3;
        private int startX_c, startY_c;
        // Shift and angle totals of volume 2: automatic (x1, r_xy...), random test (rx, r_rxy...),
        // second pass (rx2, r_rxy2...), manual (mx, mr_xy...); g is the centre-of-gravity shift.
        private double x1, y1, z1, r_xy, r_zy, r_zx;
        private double rx, ry, rz, r_rxy, r_rzy, r_rzx;
        private double rx2, ry2, rz2, r_rxy2, r_rzy2, r_rzx2;
        private double mx, my, mz, mr_xy, mr_zy, mr_zx;
        private float gx, gy, gz;
        private Graphics grfx;
        public static int MAX_LOOP = 1000;
        public static double EPS = 0.0;
        public static double PI = 3.1415926535;
        public static float Seg = 0;

        /// <summary>
        /// Signature for a function that takes a parameter vector and returns a double.
        /// </summary>
        delegate double f1(double[] x);

        /// <summary>
        /// Draws a 128x128 bitmap. fIMG is scaled by fmin..fmax and fIMG2 by 0..fmax2. nx and ny
        /// choose how the source is sampled.
        /// </summary>
        private void f2f_display(float[] fIMG,float[] fIMG2, int nx, int ny, PictureBox pic)
        {
            // Forcing this to zero on every call makes volume 2 scale from zero up to fmax2,
            // whatever an earlier scan set fmin2 to.
            fmin2 = 0f;
            Bitmap bmp = new Bitmap(128, 128);
            int cf, cf2;
            for (int z = 0; z < 128; z++)
            {
                for (int x = 0; x < 128; x++)
                {
                    // Each branch steps through the source to fit 128 pixels. For 256x256 it takes
                    // every second column and row, so bitmap (3,5) reads index 10*256+6. For
                    // 512x512 it takes every fourth. The 256 or 512 branches with a smaller ny
                    // step only columns, taking every source row.
                    if (nx == 128)
                    {
                        // The value is mapped linearly onto 0..255. With fmin 0 and fmax 400, a
                        // voxel of 100 gives 63 after truncation.
                        cf = (int)(((fIMG[z * 128 + x] - fmin) / (fmax - fmin)) * 255);
                        cf2 = (int)(((fIMG2[z * 128 + x] - fmin2) / (fmax2 - fmin2)) * 255);
                    }
                    else if (nx == 256 && ny == 256)
                    {
                        cf = (int)(((fIMG[z * 2 * 256 + x * 2] - fmin) / (fmax - fmin)) * 255);
                        cf2 = (int)(((fIMG2[z * 2 * 256 + x * 2] - fmin2) / (fmax2 - fmin2)) * 255);
                    }
                    else if (nx == 256 && ny < 256)
                    {
                        cf = (int)(((fIMG[z * 256 + x * 2] - fmin) / (fmax - fmin)) * 255);
                        cf2 = (int)(((fIMG2[z * 256 + x * 2] - fmin2) / (fmax2 - fmin2)) * 255);
                    }
                    else if (nx == 512 && ny == 512)
                    {
                        cf = (int)(((fIMG[z * 4 * 512 + x * 4] - fmin) / (fmax - fmin)) * 255);
                        cf2 = (int)(((fIMG2[z * 4 * 512 + x * 4] - fmin2) / (fmax2 - fmin2)) * 255);
                    }
                    else
                    {
                        cf = (int)(((fIMG[z * 512 + x * 4] - fmin) / (fmax - fmin)) * 255);
                        cf2 = (int)(((fIMG2[z * 512 + x * 4] - fmin2) / (fmax2 - fmin2)) * 255);
                    }
                   
                    // Values outside the range would produce a channel outside 0..255, which
                    // Color.FromArgb rejects with an ArgumentException.
                    if (cf < 0)
                    {
                        cf = 0;
                    }
                    if (cf > 255)
                    {
                        cf = 255; ;
                    }
                    if (cf2 < 0)
                    {
                        cf2 = 0;
                    }
                    if (cf2 > 255)
                    {
                        cf2 = 255; ;
                    }
                    // Each channel is a weighted mean. With cf 200, R(cf2) 100 and both weights 1,
                    // red is (200+100)/2 = 150, or 105 when inverted. Integer division truncates.
                    if (check_Rev.Checked)
                    {
                        bmp.SetPixel(x, z, Color.FromArgb(255 - (cf * cl_m + R(cf2) * cl_p) / (cl_m + cl_p), 255 - (cf * cl_m + G(cf2) * cl_p) / (cl_m + cl_p), 255 - (cf * cl_m + B(cf2) * cl_p) / (cl_m + cl_p)));
                    }
                    else
                    {
                        bmp.SetPixel(x, z, Color.FromArgb((cf * cl_m + R(cf2) * cl_p) / (cl_m + cl_p), (cf * cl_m + G(cf2) * cl_p) / (cl_m + cl_p), (cf * cl_m + B(cf2) * cl_p) / (cl_m + cl_p)));
                    }
                }
                pic.Image = bmp;
            }
        }

        /// <summary>
        /// Does the same as f2f_display for short slices, into a 256x256 bitmap using min..max and
        /// 0..max2.
        /// </summary>
        private void f2s_display(short[] IMG, short[] IMG2, int nx, int ny, PictureBox pic)
        {
            min2 = 0;
            Bitmap bmp = new Bitmap(256, 256);
            int cf,cf2;
            for (int z = 0; z < 256; z++)
            {
                for (int x = 0; x < 256; x++)
                {
                    // A 128-wide source is enlarged by reading each voxel for a 2x2 block, because
                    // z/2 and x/2 repeat. For example, bitmap (5,7) reads index 3*128+2.
                    if (nx == 128)
                    {
                        // The numerator stays an int, but dividing by the float range keeps the
                        // fraction. For example, 1000 with min 0 and max 2000 gives 0.5*255 = 127.
                        cf = (int)((float)((IMG[(int)z / 2 * 128 + (int)x / 2] - min) / (float)(max - min)) * 255);
                        cf2 = (int)((float)((IMG2[(int)z / 2 * 128 + (int)x / 2] - min2) / (float)(max2 - min2)) * 255);
                    }
                    else if (nx == 256 && ny == 256)
                    {
                        cf = (int)((float)((IMG[(int)z * 256 + (int)x] - min) / (float)(max - min)) * 255);
                        cf2 = (int)((float)((IMG2[(int)z * 256 + (int)x] - min2) / (float)(max2 - min2)) * 255);
                    }
                    else if (nx == 256 && ny < 256)
                    {
                        cf = (int)((float)((IMG[(int)z / 2 * 256 + (int)x] - min) / (float)(max - min)) * 255);
                        cf2 = (int)((float)((IMG2[(int)z / 2 * 256 + (int)x] - min2) / (float)(max2 - min2)) * 255);
                    }
                    else if (nx == 512 && ny == 512)
                    {
                        cf = (int)((float)((IMG[(int)z * 2 * 512 + (int)x * 2] - min) / (float)(max - min)) * 255);
                        cf2 = (int)((float)((IMG2[(int)z * 2 * 512 + (int)x * 2] - min2) / (float)(max2 - min2)) * 255);
                    }
                    else
                    {
                        cf = (int)((float)((IMG[(int)z / 2 * 512 + (int)x * 2] - min) / (float)(max - min)) * 255);
                        cf2 = (int)((float)((IMG2[(int)z / 2 * 512 + (int)x *2] - min2) / (float)(max2 - min2)) * 255);
                    }
                    
                    if (cf < 0)
                    {
                        cf = 0;
                    }
                    if (cf > 255)
                    {
                        cf = 255; ;
                    }
                    if (cf2 < 0)
                    {
                        cf2 = 0;
                    }
                    if (cf2 > 255)
                    {
                        cf2 = 255; ;
                    }
                    if (check_Rev.Checked)
                    {
                        bmp.SetPixel(x, z, Color.FromArgb(255 - (cf * cl_m + R(cf2) * cl_p) / (cl_m + cl_p), 255 - (cf * cl_m + G(cf2) * cl_p) / (cl_m + cl_p), 255 - (cf * cl_m + B(cf2) * cl_p) / (cl_m + cl_p)));
                    }
                    else
                    {
                        bmp.SetPixel(x, z, Color.FromArgb((cf * cl_m + R(cf2) * cl_p) / (cl_m + cl_p), (cf * cl_m + G(cf2) * cl_p) / (cl_m + cl_p), (cf * cl_m + B(cf2) * cl_p) / (cl_m + cl_p)));
                    }
                }
                pic.Image = bmp;
            }
        }
        
        /// <summary>
        /// Reuses the Fusion button's Click handler, so toggling inversion runs the same path as
        /// pressing that button.
        /// </summary>
        private void check_Rev_CheckedChanged(object sender, EventArgs e)
        {
            button1_Click_1(sender, e);
        }

        /// <summary>
        /// Opens a new Form3 on every click. AddOwnedForm keeps it above this form and makes it
        /// close with it. Setting form1 gives it a reference back to this instance.
        /// </summary>
        private void menuItem18_Click(object sender, EventArgs e)
        {
            Form3 form = new Form3();
            this.AddOwnedForm(form);
            form.form1 = this;
            form.Show();
        }
    }
}
