/*
 * Moves one volume against another for manual registration, using flat arrays indexed z*nx*ny +
 * y*nx + x. The short-valued rotate helpers shift a volume and turn it within one plane, using
 * bilinear interpolation. The spin boxes and the mouse drags on the slice views move IMG4 when
 * radioshort is checked and fIMG4 otherwise. Each move adds its step to running totals such as mx,
 * my, mz and mr_xy, shows those totals in text boxes, and calls fusion1. A drag keeps its state in
 * flag and start-point fields that MouseMove and MouseUp share, and only a view whose checkmanual
 * box is checked responds. The limit boxes store min/max or fmin/fmax by the same radioshort
 * switch and redraw when Enter is pressed.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Registration_Vewer_Ver._2
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Resamples every x column's z-y plane and writes the result back over img. Each output
        /// voxel (z=j, y=k) is traced back by rotating (k+dy, j+dz) by zy_th degrees about (ny/2,
        /// nz/2), then interpolated bilinearly from the four voxels around that source point. With
        /// zy_th = 0 the source is just (y+dy, z+dz), so dz = 2 makes output z = 5 read source z =
        /// 7, which moves content two slices toward smaller z.
        /// </summary>
        private void s_rotate_zy(short[] img, int nx, int ny, int nz, double dz, double dy, double zy_th)
        { //画像を回転させて上書き（短精度用）
            int i, j, k, m, n, k1, k2, j1, j2;
            double r1, r2, r3, r4, s, t;
            // A scratch volume is needed because every output voxel must read the unmoved input;
            // writing straight into img would let later samples read values that were already
            // moved.
            short[] img2 = new short[nx * ny * nz];
            for (i = 0; i < nx * ny * nz; i++)
            {
                // Output voxels whose source point falls outside the volume keep this zero.
                img2[i] = 0;
            }
            // The angle arrives in degrees; s and t are its sine and cosine, reused for every
            // voxel.
            s = Math.Sin(zy_th * PI / 180); t = Math.Cos(zy_th * PI / 180);
            // The loops go x outermost, then z, then y. Each x column plane is resampled
            // independently, so the loop order does not change the result.
            for (i = 0; i < nx; i++)
            {
                for (j = 0; j < nz; j++)
                {
                    for (k = 0; k < ny; k++)
                    {
                        r1 = k + dy; r2 = j + dz;
                        // r4 is the source z. nz/2 and ny/2 are integer divisions, so for an odd
                        // size such as nz = 5 the centre is 2, not 2.5.
                        r4 = (r2 - nz / 2) * t - (ny / 2 - r1) * s + nz / 2;
                        k1 = (int)r4; k2 = k1 + 1;
                        // Both z neighbours k1 and k1+1 must lie inside the volume, so a source
                        // point in the last slice or beyond leaves the output voxel at zero
                        // instead of extrapolating.
                        if (k1 >= 0 && k2 <= nz - 1)
                        {
                            // r3 is the source y, found from the same rotation with the sine and
                            // cosine roles swapped.
                            r3 = ny / 2 - (r2 - nz / 2) * s - (ny / 2 - r1) * t;
                            j1 = (int)r3; j2 = j1 + 1;
                            if (j1 >= 0 && j2 <= ny - 1)
                            {
                                // Each weight is the distance to the opposite neighbour. With r4 =
                                // 3.25 and r3 = 7.5, the result is 0.75*0.5 of (z3,y7) + 0.25*0.5
                                // of (z4,y7) + 0.75*0.5 of (z3,y8) + 0.25*0.5 of (z4,y8). The cast
                                // to short then truncates the fraction.
                                img2[j * nx * ny + k * nx + i] = (short)((k2 - r4) * (j2 - r3) * img[k1 * nx * ny + j1 * nx + i] + (r4 - k1) * (j2 - r3) * img[k2 * nx * ny + j1 * nx + i] + (k2 - r4) * (r3 - j1) * img[k1 * nx * ny + j2 * nx + i] + (r4 - k1) * (r3 - j1) * img[k2 * nx * ny + j2 * nx + i]);
                            }
                        }
                    }
                }
            }
            // Copying back makes the call work in place, so callers keep using the same img array
            // after the move.
            for (i = 0; i < nx * ny * nz; i++)
            {
                img[i] = img2[i];
            }
        }

        /// <summary>
        /// Does the same resampling as s_rotate_zy, but in every y row's z-x plane, and writes the
        /// result back over img. Output (z=k, x=j) reads from (j-dx, k+dz) rotated by zx_th degrees
        /// about (nx/2, nz/2). The x shift is subtracted, so with zx_th = 0, dx = 3 makes output x
        /// = 10 read source x = 7 and content moves toward larger x. dz moves content toward
        /// smaller z, as in s_rotate_zy.
        /// </summary>
        private void s_rotate_zx(short[] img, int nx, int ny, int nz, double dz, double dx, double zx_th)
        { //画像を回転させて上書き（短精度用）
            int i, j, k, m, n, k1, k2, j1, j2;
            double r1, r2, r3, r4, s, t;
            short[] img2 = new short[nx * ny * nz];
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            s = Math.Sin(zx_th * PI / 180); t = Math.Cos(zx_th * PI / 180);
            // Each y row is an independent z-x plane, so no data moves between rows.
            for (i = 0; i < ny; i++)
            {
                for (j = 0; j < nx; j++)
                {
                    for (k = 0; k < nz; k++)
                    {
                        r1 = j - dx; r2 = k + dz;
                        // r3 is the source x and r4 the source z; both centres use integer halves
                        // of nx and nz.
                        r3 = (r1 - nx / 2) * t - (nz / 2 - r2) * s + nx / 2;
                        k1 = (int)r3; k2 = k1 + 1;
                        // Both x neighbours must be inside the volume, or the output voxel stays
                        // zero.
                        if (k1 >= 0 && k2 <= nx - 1)
                        {
                            r4 = nz / 2 - (r1 - nx / 2) * s - (nz / 2 - r2) * t;
                            j1 = (int)r4; j2 = j1 + 1;
                            if (j1 >= 0 && j2 <= nz - 1)
                            {
                                // Output goes to z=k, row y=i, column x=j, while the samples take
                                // z from j1/j2 and x from k1/k2. The loop variable names and the
                                // axes they index are crossed, so keep this mapping when editing.
                                img2[k * nx * ny + i * nx + j] = (short)((k2 - r3) * (j2 - r4) * img[j1 * nx * ny + i * nx + k1] + (k2 - r3) * (r4 - j1) * img[j2 * nx * ny + i * nx + k1] + (r3 - k1) * (j2 - r4) * img[j1 * nx * ny + i * nx + k2] + (r3 - k1) * (r4 - j1) * img[j2 * nx * ny + i * nx + k2]);
                            }
                        }
                    }
                }
            }
            for (i = 0; i < nx * ny * nz; i++)
            {
                img[i] = img2[i];
            }
        }


        /// <summary>
        /// Works out of place: img is left untouched and the result fills img2, which the caller
        /// supplies and which must hold at least nx*ny*nz values. img2 is zeroed before img is
        /// read, so passing the same array for both would read zeros. Each z slice is resampled on
        /// its own: output (x=i, y=k) reads from (i-dx, k+dy) rotated by xy_th degrees about (nx/2,
        /// ny/2). At xy_th = 0, dx = 1 moves content one voxel toward larger x, and dy = 1 moves it
        /// one voxel toward smaller y.
        /// </summary>
        private void s_rotate_xy2(short[] img, short[] img2, int nx, int ny, int nz, double dx, double dy, double xy_th)
        { //画像を回転させてimg2に出力（短精度用）
            int i = 0;
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            int j, k, k1, k2, m, n;
            double r1, r2, r3, r4;
            double s = Math.Sin(xy_th * PI / 180), t = Math.Cos(xy_th * PI / 180);
            // Each z slice is independent; only x and y positions change.
            for (j = 0; j < nz; j++)
            {
                for (k = 0; k < ny; k++)
                {
                    for (i = 0; i < nx; i++)
                    {
                        r2 = k + dy; r3 = i - dx;
                        // r1 is the source x and r4 the source y; m and m+1 are the x neighbours,
                        // and k1 and k1+1 the y neighbours.
                        r1 = (r3 - nx / 2) * t - (ny / 2 - r2) * s + nx / 2;
                        m = (int)r1; n = m + 1;
                        // A source x whose right neighbour would pass nx-1 leaves the output voxel
                        // at zero.
                        if (m >= 0 && n <= nx - 1)
                        {
                            r4 = ny / 2 - (r3 - nx / 2) * s - (ny / 2 - r2) * t;
                            k1 = (int)r4; k2 = k1 + 1;
                            if (k1 >= 0 && k2 <= ny - 1)
                            {
                                // This is the same bilinear blend as in the zy helper, with all
                                // four samples taken from the output's own slice j.
                                img2[j * nx * ny + k * nx + i] = (short)((n - r1) * (k2 - r4) * img[j * nx * ny + k1 * nx + m] + (r1 - m) * (k2 - r4) * img[j * nx * ny + k1 * nx + n] + (n - r1) * (r4 - k1) * img[j * nx * ny + k2 * nx + m] + (r1 - m) * (r4 - k1) * img[j * nx * ny + k2 * nx + n]);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same mapping as s_rotate_zy but writes to img2 and leaves img unchanged. As in
        /// s_rotate_xy2, img and img2 must be separate arrays, since img2 is cleared first.
        /// </summary>
        private void s_rotate_zy2(short[] img, short[] img2, int nx, int ny, int nz, double dz, double dy, double zy_th)
        { //画像を回転させてimg2に出力（短精度用）
            int i = 0;
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            int j, k, k1, k2, j1, j2;
            double r1, r2, r3, r4;
            double s = Math.Sin(zy_th * PI / 180), t = Math.Cos(zy_th * PI / 180);
            for (i = 0; i < nx; i++)
            {
                for (j = 0; j < nz; j++)
                {
                    for (k = 0; k < ny; k++)
                    {
                        r1 = k + dy; r2 = j + dz;
                        r4 = (r2 - nz / 2) * t - (ny / 2 - r1) * s + nz / 2;
                        k1 = (int)r4; k2 = k1 + 1;
                        if (k1 >= 0 && k2 <= nz - 1)
                        {
                            r3 = ny / 2 - (r2 - nz / 2) * s - (ny / 2 - r1) * t;
                            j1 = (int)r3; j2 = j1 + 1;
                            if (j1 >= 0 && j2 <= ny - 1)
                            {
                                img2[j * nx * ny + k * nx + i] = (short)((k2 - r4) * (j2 - r3) * img[k1 * nx * ny + j1 * nx + i] + (r4 - k1) * (j2 - r3) * img[k2 * nx * ny + j1 * nx + i] + (k2 - r4) * (r3 - j1) * img[k1 * nx * ny + j2 * nx + i] + (r4 - k1) * (r3 - j1) * img[k2 * nx * ny + j2 * nx + i]);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same mapping as s_rotate_zx, including the subtracted x shift, but writes to
        /// img2 and leaves img unchanged. Voxels whose source falls outside stay at the zero
        /// written first.
        /// </summary>
        private void s_rotate_zx2(short[] img, short[] img2, int nx, int ny, int nz, double dz, double dx, double zx_th)
        { //画像を回転させてimg2に出力（短精度用）
            int i = 0;
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            int j, k, k1, k2, j1, j2;
            double r1, r2, r3, r4;
            double s = Math.Sin(zx_th * PI / 180), t = Math.Cos(zx_th * PI / 180);
            for (i = 0; i < ny; i++)
            {
                for (j = 0; j < nx; j++)
                {
                    for (k = 0; k < nz; k++)
                    {
                        r1 = j - dx; r2 = k + dz;
                        r3 = (r1 - nx / 2) * t - (nz / 2 - r2) * s + nx / 2;
                        k1 = (int)r3; k2 = k1 + 1;
                        if (k1 >= 0 && k2 <= nx - 1)
                        {
                            r4 = nz / 2 - (r1 - nx / 2) * s - (nz / 2 - r2) * t;
                            j1 = (int)r4; j2 = j1 + 1;
                            if (j1 >= 0 && j2 <= nz - 1)
                            {
                                img2[k * nx * ny + i * nx + j] = (short)((k2 - r3) * (j2 - r4) * img[j1 * nx * ny + i * nx + k1] + (k2 - r3) * (r4 - j1) * img[j2 * nx * ny + i * nx + k1] + (r3 - k1) * (j2 - r4) * img[j1 * nx * ny + i * nx + k2] + (r3 - k1) * (r4 - j1) * img[j2 * nx * ny + i * nx + k2]);
                            }
                        }
                    }
                }
            }
        }
        private void txtR_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void UpDown1_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void label9_Click(object sender, System.EventArgs e)
        {

        }

        private void UpDown4_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void txtval_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void pic_ZX_Click(object sender, System.EventArgs e)
        {

        }

        private void menuItem7_Click(object sender, System.EventArgs e)
        {
            // Copies the slice image currently shown, not the volume data. Nothing is copied while
            // the picture box has no image yet.
            if (pic_ZY.Image == null) return;
            Clipboard.SetDataObject(pic_ZY.Image);
        }

        /// <summary>
        /// Same guarded copy as the ZY item, but for the ZX view's current image.
        /// </summary>
        private void menuItem8_Click(object sender, System.EventArgs e)
        {
            if (pic_ZX.Image == null) return;
            Clipboard.SetDataObject(pic_ZX.Image);
        }

        private void label13_Click(object sender, System.EventArgs e)
        {

        }

        private void label4_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The three pic1_ views have their own copy items, each with the same null check.
        /// </summary>
        private void menuItem11_Click(object sender, System.EventArgs e)
        {
            if (pic1_ZY.Image == null) return;
            Clipboard.SetDataObject(pic1_ZY.Image);
        }

        private void menuItem10_Click(object sender, System.EventArgs e)
        {
            if (pic1_XY.Image == null) return;
            Clipboard.SetDataObject(pic1_XY.Image);
        }

        private void menuItem12_Click(object sender, System.EventArgs e)
        {
            if (pic1_ZX.Image == null) return;
            Clipboard.SetDataObject(pic1_ZX.Image);
        }

        private void pic_ZY_Click(object sender, System.EventArgs e)
        {

        }

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Accepts only digits, backspace, and a single leading minus sign. KeyPress runs before
        /// the character is inserted, so the limit is read and applied when Enter ends the number;
        /// an empty box or a lone minus sign changes nothing.
        /// </summary>
        private void txtMax2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '-' && txtMax2.SelectionStart == 0 && !txtMax2.Text.StartsWith("-"))
            {
                e.Handled = false;
            }
            else
            {
                // Enter also lands here and is swallowed, so it never reaches the box as text; the
                // code below still reacts to it.
                e.Handled = true;
            }

            int limit;
            // Enter adds no character, so the current text is the whole number. A value beyond int
            // range also fails TryParse and leaves the limit unchanged, and every key other than
            // Enter returns here.
            if (e.KeyChar != '\r' || !int.TryParse(txtMax2.Text, out limit)) return;
            // radioshort chooses which field gets the limit, max2 or fmax2; the other keeps its
            // old value.
            if (radioshort.Checked)
            {
                max2 = limit;
            }
            else
            {
                fmax2 = limit;
            }

            // In registration mode the fused view is redrawn through fusion1; otherwise
            // PET_display runs, so the new limit shows in whichever view is active.
            if (radioRegist.Checked)
            {
                fusion1(sender, e);
            }
            else
            {
                PET_display(sender, e);
            }
        }

        /// <summary>
        /// Uses the same key filter and Enter handling as txtMax2_KeyPress. It sets min2 or fmin2
        /// and redraws through fusion1 or PET_display.
        /// </summary>
        private void txtMin2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '-' && txtMin2.SelectionStart == 0 && !txtMin2.Text.StartsWith("-"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            int limit;
            if (e.KeyChar != '\r' || !int.TryParse(txtMin2.Text, out limit)) return;
            if (radioshort.Checked)
            {
                min2 = limit;
            }
            else
            {
                fmin2 = limit;
            }

            if (radioRegist.Checked)
            {
                fusion1(sender, e);
            }
            else
            {
                PET_display(sender, e);
            }
        }

        /// <summary>
        /// Uses the same key filter and Enter handling for the other limit pair. It sets max or
        /// fmax and redraws through fusion1 or MRI_display.
        /// </summary>
        private void txtMax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '-' && txtMax.SelectionStart == 0 && !txtMax.Text.StartsWith("-"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            int limit;
            if (e.KeyChar != '\r' || !int.TryParse(txtMax.Text, out limit)) return;
            if (radioshort.Checked)
            {
                max = limit;
            }
            else
            {
                fmax = limit;
            }

            if (radioRegist.Checked)
            {
                fusion1(sender, e);
            }
            else
            {
                MRI_display(sender, e);
            }
        }

        /// <summary>
        /// Like txtMax_KeyPress, but it sets min or fmin, then redraws through fusion1 or
        /// MRI_display.
        /// </summary>
        private void txtMin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '-' && txtMin.SelectionStart == 0 && !txtMin.Text.StartsWith("-"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            int limit;
            if (e.KeyChar != '\r' || !int.TryParse(txtMin.Text, out limit)) return;
            if (radioshort.Checked)
            {
                min = limit;
            }
            else
            {
                fmin = limit;
            }

            if (radioRegist.Checked)
            {
                fusion1(sender, e);
            }
            else
            {
                MRI_display(sender, e);
            }
        }

        private void txt_X_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shifts the moving volume along x by the spin box's value and records the step. On every
        /// change the box's whole current value is applied, not the difference from its last value:
        /// stepping 0 to 1 to 2 shifts by 1 and then by 2, so mx grows by 3.
        /// </summary>
        private void numeric_X1_ValueChanged(object sender, System.EventArgs e)
        {
            double s_xy_div = 0;
            s_xy_div = (double)numeric_X1.Value;

            if (radioshort.Checked)
            {
                // With dy and the angle both 0, this call is a pure x shift.
                s_rotate_xy(IMG4, Nx, Ny, Nz, s_xy_div, 0, 0);
            }
            else
            {
                rotate_xy(fIMG4, Nx, Ny, Nz, s_xy_div, 0, 0);
            }


            // mx is the running total of manual x moves. numeric_X2 adds to the same total, so
            // txt_X and txt_X2 always show one x position.
            mx = mx + s_xy_div;

            // The displayed x position is the sum of the offset parts rx, x1, gx, rx2 and mx.
            txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
            txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();

            // Update paints the invalidated boxes at once instead of waiting for the message loop,
            // so the new numbers show before the redraw below runs.
            txt_X.Update();
            txt_X2.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            // fusion1 is called after the volume has moved, so the views are built from the
            // shifted data.
            fusion1(sender, e);

            numeric_X1.Refresh();
        }

        /// <summary>
        /// Works like numeric_X1_ValueChanged but for y: the value goes in as the dy argument and
        /// is added to my, which numeric_Y2 also feeds.
        /// </summary>
        private void numeric_Y1_ValueChanged(object sender, System.EventArgs e)
        {
            double s_xy_div = 0;
            s_xy_div = (double)numeric_Y1.Value;

            if (radioshort.Checked)
            {
                s_rotate_xy(IMG4, Nx, Ny, Nz, 0, s_xy_div, 0);
            }
            else
            {
                rotate_xy(fIMG4, Nx, Ny, Nz, 0, s_xy_div, 0);
            }

            my = my + s_xy_div;

            txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
            txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();

            txt_Y.Update();
            txt_Y2.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_Y1.Refresh();
        }

        /// <summary>
        /// Turns the moving volume in the XY plane by the box's value with no shift. mr_xy
        /// accumulates each applied value, and txt_R_xy shows it added to r_rxy, r_xy and r_rxy2.
        /// </summary>
        private void numeric_r_xy_ValueChanged(object sender, System.EventArgs e)
        {
            double s_xy_div = 0;
            s_xy_div = (double)numeric_r_xy.Value;

            if (radioshort.Checked)
            {
                s_rotate_xy(IMG4, Nx, Ny, Nz, 0, 0, s_xy_div);
            }
            else
            {
                rotate_xy(fIMG4, Nx, Ny, Nz, 0, 0, s_xy_div);
            }

            mr_xy = mr_xy + s_xy_div;

            txt_R_xy.Text = (r_rxy + r_xy + r_rxy2 + mr_xy).ToString();

            txt_R_xy.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_r_xy.Refresh();
        }

        /// <summary>
        /// Shifts along z through the z-y plane helper. In the short path s_rotate_zy makes output
        /// z read source z + value, so a value of 2 moves content two slices toward smaller z. mz
        /// is shared with numeric_Z2, so both z boxes show one total.
        /// </summary>
        private void numeric_Z1_ValueChanged(object sender, System.EventArgs e)
        {
            double s_zy_div = 0;
            s_zy_div = (double)numeric_Z1.Value;

            if (radioshort.Checked)
            {
                s_rotate_zy(IMG4, Nx, Ny, Nz, s_zy_div, 0, 0);
            }
            else
            {
                rotate_zy(fIMG4, Nx, Ny, Nz, s_zy_div, 0, 0);
            }

            mz = mz + s_zy_div;

            txt_Z.Text = (rz + z1 + gz + rz2 + mz).ToString();
            txt_Z2.Text = (rz + z1 + gz + rz2 + mz).ToString();

            txt_Z.Update();
            txt_Z2.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_Z1.Refresh();
        }

        /// <summary>
        /// Shifts along y through the z-y helper and adds to the same my that numeric_Y1 uses, so
        /// txt_Y and txt_Y2 stay equal. In the short path a value of 1 makes output y read source y
        /// + 1.
        /// </summary>
        private void numeric_Y2_ValueChanged(object sender, System.EventArgs e)
        {
            double s_zy_div = 0;
            s_zy_div = (double)numeric_Y2.Value;

            if (radioshort.Checked)
            {
                s_rotate_zy(IMG4, Nx, Ny, Nz, 0, s_zy_div, 0);
            }
            else
            {
                rotate_zy(fIMG4, Nx, Ny, Nz, 0, s_zy_div, 0);
            }

            my = my + s_zy_div;

            txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
            txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();

            txt_Y.Update();
            txt_Y2.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_Y2.Refresh();
        }

        /// <summary>
        /// Turns the volume in the z-y plane by the box's value. mr_zy accumulates each applied
        /// value, and txt_R_zy shows it added to r_rzy, r_zy and r_rzy2.
        /// </summary>
        private void numeric_r_zy_ValueChanged(object sender, System.EventArgs e)
        {
            double s_zy_div = 0;
            s_zy_div = (double)numeric_r_zy.Value;

            if (radioshort.Checked)
            {
                s_rotate_zy(IMG4, Nx, Ny, Nz, 0, 0, s_zy_div);
            }
            else
            {
                rotate_zy(fIMG4, Nx, Ny, Nz, 0, 0, s_zy_div);
            }

            mr_zy = mr_zy + s_zy_div;

            txt_R_zy.Text = (r_rzy + r_zy + r_rzy2 + mr_zy).ToString();
            txt_R_zy.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_r_zy.Refresh();
        }

        /// <summary>
        /// Shifts along z through the z-x helper. In the short path s_rotate_zx reads source z +
        /// value, the same direction as numeric_Z1, and the step adds to the shared mz.
        /// </summary>
        private void numeric_Z2_ValueChanged(object sender, System.EventArgs e)
        {
            double s_zx_div = 0;
            s_zx_div = (double)numeric_Z2.Value;

            if (radioshort.Checked)
            {
                s_rotate_zx(IMG4, Nx, Ny, Nz, s_zx_div, 0, 0);
            }
            else
            {
                rotate_zx(fIMG4, Nx, Ny, Nz, s_zx_div, 0, 0);
            }

            mz = mz + s_zx_div;

            txt_Z.Text = (rz + z1 + gz + rz2 + mz).ToString();
            txt_Z2.Text = (rz + z1 + gz + rz2 + mz).ToString();

            txt_Z.Update();
            txt_Z2.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_Z2.Refresh();
        }

        /// <summary>
        /// Shifts along x through the z-x helper. In the short path s_rotate_zx reads source x -
        /// value, so content moves toward larger x by the value; mx is shared with numeric_X1.
        /// </summary>
        private void numeric_X2_ValueChanged(object sender, System.EventArgs e)
        {
            double s_zx_div = 0;
            s_zx_div = (double)numeric_X2.Value;

            if (radioshort.Checked)
            {
                s_rotate_zx(IMG4, Nx, Ny, Nz, 0, s_zx_div, 0);
            }
            else
            {
                rotate_zx(fIMG4, Nx, Ny, Nz, 0, s_zx_div, 0);
            }

            mx = mx + s_zx_div;

            txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
            txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();

            txt_X.Update();
            txt_X2.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_X2.Refresh();
        }

        /// <summary>
        /// Turns the volume in the z-x plane by the box's value. mr_zx accumulates each applied
        /// value, and txt_R_zx shows it added to r_rzx, r_zx and r_rzx2.
        /// </summary>
        private void numeric_r_zx_ValueChanged(object sender, System.EventArgs e)
        {
            double s_zx_div = 0;
            s_zx_div = (double)numeric_r_zx.Value;

            if (radioshort.Checked)
            {
                s_rotate_zx(IMG4, Nx, Ny, Nz, 0, 0, s_zx_div);
            }
            else
            {
                rotate_zx(fIMG4, Nx, Ny, Nz, 0, 0, s_zx_div);
            }

            mr_zx = mr_zx + s_zx_div;

            txt_R_zx.Text = (r_rzx + r_zx + r_rzx2 + mr_zx).ToString();
            txt_R_zx.Update();
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();

            fusion1(sender, e);

            numeric_r_zx.Refresh();
        }

        /// <summary>
        /// Ends a drag in the XY view by resetting the drag flags that pic_XY_MouseMove checks.
        /// </summary>
        private void pic_XY_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (checkmanual_xy.Checked)
            {
                // While mstart1 is 0, pic_XY_MouseMove returns without moving the volume.
                mstart1 = 0;

                // mend1 becomes 1 only after a MouseMove has moved the volume during this drag, so
                // a click with no movement returns here.
                if (mend1 == 0) return;
                // Clearing mend1 makes the next drag start with no movement recorded.
                mend1 = 0;

                if (Nx == 128)
                {
                    if (radioshort.Checked)
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (int)((e.X - mstartX1) * 0.5);
                        mendY1 = (int)((e.Y - mstartY1) * 0.5);

                        s_rotate_xy(IMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (int)((e.X - mstartX1) * 0.5);
                        mendY1 = (int)((e.Y - mstartY1) * 0.5);
                        rotate_xy(fIMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Refresh();
                        pic_ZY.Refresh();
                        pic_ZX.Refresh();
                    }

                }
                else if (Nx == 256)
                {
                    if (radioshort.Checked)
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1);
                        mendY1 = (e.Y - mstartY1);
                        s_rotate_xy(IMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1);
                        mendY1 = (e.Y - mstartY1);
                        rotate_xy(fIMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
                else
                {
                    if (radioshort.Checked)
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1) * 2;
                        mendY1 = (e.Y - mstartY1) * 2;
                        s_rotate_xy(IMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1) * 2;
                        mendY1 = (e.Y - mstartY1) * 2;
                        rotate_xy(fIMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
            }
        }

        /// <summary>
        /// Each mouse move applies the offset from the drag start point to the volume as it now
        /// stands, and the start point then follows, so the volume moves as far as the mouse.
        /// </summary>
        private void pic_XY_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a view whose manual box is checked reacts to drags; the checkmanual handlers
            // below switch between the views.
            if (checkmanual_xy.Checked)
            {

                // Mouse pixels become voxels according to the volume width: for Nx = 128 a pixel
                // is half a voxel, for 256 it is one voxel, and any other width gets two voxels
                // per pixel.
                if (Nx == 128)
                {
                    if (radioshort.Checked)
                    {
                        // With no drag in progress this returns before anything moves, including
                        // the start-point update at the end.
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        // The cast truncates toward zero: a 5-pixel move gives 2 voxels, and -5
                        // gives -2.
                        mendX1 = (int)((e.X - mstartX1) * 0.5);
                        mendY1 = (int)((e.Y - mstartY1) * 0.5);
                        // Screen y is passed negated as the dy argument, and the angle stays 0, so
                        // a drag only shifts the volume.
                        s_rotate_xy(IMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (int)((e.X - mstartX1) * 0.5);
                        mendY1 = (int)((e.Y - mstartY1) * 0.5);
                        rotate_xy(fIMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
                else if (Nx == 256)
                {
                    if (radioshort.Checked)
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1);
                        mendY1 = (e.Y - mstartY1);
                        s_rotate_xy(IMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1);
                        mendY1 = (e.Y - mstartY1);
                        rotate_xy(fIMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
                else
                {
                    if (radioshort.Checked)
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1) * 2;
                        mendY1 = (e.Y - mstartY1) * 2;
                        s_rotate_xy(IMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart1 == 0) return;
                        mend1 = 1;
                        mendX1 = (e.X - mstartX1) * 2;
                        mendY1 = (e.Y - mstartY1) * 2;
                        rotate_xy(fIMG4, Nx, Ny, Nz, mendX1, -mendY1, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
                // The start point moves on by the pixels just applied, so each move adds only its own
                // step to the volume.
                mstartX1 += Nx == 128 ? mendX1 * 2 : Nx == 256 ? mendX1 : mendX1 / 2;
                // For Nx = 128, a 5-pixel move applies 2 voxels and advances the start by 4
                // pixels, so 1 pixel carries into the next move. For widths other than 128 and
                // 256, 3 pixels give 6 voxels and the start advances by 6/2 = 3.
                mstartY1 += Nx == 128 ? mendY1 * 2 : Nx == 256 ? mendY1 : mendY1 / 2;
            }
        }

        /// <summary>
        /// Switches drag control between the XY view and the other two: ZY and ZX end up checked
        /// exactly when XY is not.
        /// </summary>
        private void check_div_Checked(object sender, System.EventArgs e)
        {
            checkmanual_zy.Checked = checkmanual_zx.Checked = !checkmanual_xy.Checked;
        }

        private void radio_pt1_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Clears the ZY and ZX manual boxes whenever it runs, so their drag handlers, which act
        /// only while their own box is checked, stop responding.
        /// </summary>
        private void checkmanual_xy_Checked(object sender, System.EventArgs e)
        {
            checkmanual_zy.Checked = checkmanual_zx.Checked = false;
        }
        /// <summary>
        /// Clears the XY and ZX manual boxes, so only the ZY view's drag handlers can respond.
        /// </summary>
        private void checkmanual_zy_Checked(object sender, System.EventArgs e)
        {
            checkmanual_xy.Checked = checkmanual_zx.Checked = false;
        }
        /// <summary>
        /// Clears the XY and ZY manual boxes, so their drag handlers stop responding.
        /// </summary>
        private void checkmanual_zx_Checked(object sender, System.EventArgs e)
        {
            checkmanual_xy.Checked = checkmanual_zy.Checked = false;
        }


        /// <summary>
        /// Handles a drag in the ZY view, using its own state (mstart2, mend2, mstartX2, mstartY2)
        /// so it never mixes with an XY drag. Horizontal mouse movement goes in as the y shift and
        /// vertical movement as the z shift, both negated. In the short path s_rotate_zy then reads
        /// source y - mendX2 and z - mendY2, so dragging right by 2 voxels moves content 2 voxels
        /// toward larger y, and dragging down moves it toward larger z.
        /// </summary>
        private void pic_ZY_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (checkmanual_zy.Checked)
            {
                // The pixel-to-voxel scale follows Nx here too, with the same three cases as the
                // XY drag.
                if (Nx == 128)
                {
                    if (radioshort.Checked)
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (int)((e.X - mstartX2) * 0.5);
                        mendY2 = (int)((e.Y - mstartY2) * 0.5);
                        // Argument order is dz then dy, so the vertical offset comes first.
                        s_rotate_zy(IMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (int)((e.X - mstartX2) * 0.5);
                        mendY2 = (int)((e.Y - mstartY2) * 0.5);
                        rotate_zy(fIMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_ZY.Update();
                        pic_XY.Update();
                        pic_ZX.Update();
                    }

                }
                else if (Nx == 256)
                {
                    if (radioshort.Checked)
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2);
                        mendY2 = (e.Y - mstartY2);
                        s_rotate_zy(IMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2);
                        mendY2 = (e.Y - mstartY2);
                        rotate_zy(fIMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
                else
                {
                    if (radioshort.Checked)
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2) * 2;
                        mendY2 = (e.Y - mstartY2) * 2;
                        s_rotate_zy(IMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2) * 2;
                        mendY2 = (e.Y - mstartY2) * 2;
                        rotate_zy(fIMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
                // The start point advances by the pixels just applied, as in the XY drag, so each
                // move adds only its own step and truncated remainders carry over.
                mstartX2 += Nx == 128 ? mendX2 * 2 : Nx == 256 ? mendX2 : mendX2 / 2;
                mstartY2 += Nx == 128 ? mendY2 * 2 : Nx == 256 ? mendY2 : mendY2 / 2;
            }
        }

        /// <summary>
        /// Ends a drag in the ZY view the same way pic_XY_MouseUp ends one in the XY view, using
        /// the ZY view's own flags.
        /// </summary>
        private void pic_ZY_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (checkmanual_zy.Checked)
            {
                // While mstart2 is 0, pic_ZY_MouseMove returns without moving the volume.
                mstart2 = 0;

                // A click with no drag movement leaves mend2 at 0 and returns here.
                if (mend2 == 0) return;

                // Clearing mend2 makes the next ZY drag start with no movement recorded.
                mend2 = 0;

                if (Nx == 128)
                {
                    if (radioshort.Checked)
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (int)((e.X - mstartX2) * 0.5);
                        mendY2 = (int)((e.Y - mstartY2) * 0.5);
                        s_rotate_zy(IMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (int)((e.X - mstartX2) * 0.5);
                        mendY2 = (int)((e.Y - mstartY2) * 0.5);
                        rotate_zy(fIMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Refresh();
                        pic_ZY.Refresh();
                        pic_ZX.Refresh();
                    }

                }
                else if (Nx == 256)
                {
                    if (radioshort.Checked)
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2);
                        mendY2 = (e.Y - mstartY2);
                        s_rotate_zy(IMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2);
                        mendY2 = (e.Y - mstartY2);
                        rotate_zy(fIMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
                else
                {
                    if (radioshort.Checked)
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2) * 2;
                        mendY2 = (e.Y - mstartY2) * 2;
                        s_rotate_zy(IMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart2 == 0) return;
                        mend2 = 1;
                        mendX2 = (e.X - mstartX2) * 2;
                        mendY2 = (e.Y - mstartY2) * 2;
                        rotate_zy(fIMG4, Nx, Ny, Nz, -mendY2, -mendX2, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }

                }
            }
        }
    }
}
