/*
 * Mouse, button and numeric handlers of the main form transform the second volume against the
 * first and redraw the overlaid slices. Dragging in the ZX picture box turns pointer travel into
 * steps for the zx routine, scaled by the width Nx. The fields mstart3, mend3, mstartX3 and
 * mstartY3 carry the drag state from one mouse event to the next. Other handlers compute the
 * intensity-weighted centroids of both volumes and apply their gap, apply random offsets and
 * angles, pick the cl_m and cl_p pair, or open a window of many overlaid slices. radioshort
 * chooses between the short arrays IMG3 and IMG4 with the s_ routines, and the float arrays fIMG3
 * and fIMG4 with the plain routines; each change ends with fusion1 and an Update of the three
 * slice boxes.
 */
using System;
using System.Windows.Forms;


namespace Registration_Vewer_Ver._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// While the manual ZX box is ticked and a drag is in progress, each move turns the pointer
        /// travel since the anchor (mstartX3, mstartY3) into a step. It applies that step to the
        /// second volume through the zx routine and redraws. It then advances the anchor by the
        /// travel it used, so the next event sends only new movement.
        /// </summary>
        private void pic_ZX_MouseMove(object sender, MouseEventArgs e)
        {
            if (checkmanual_zx.Checked == true)
            {
                // The step scale depends on Nx: for 128 there is one step per two pixels, for 256
                // one step per pixel, and for any other width two steps per pixel.
                if (Nx == 128)
                {
                    if (radioshort.Checked == true)
                    {
                        // mstart3 at zero means no drag is in progress, as after MouseUp clears
                        // it, so the move is ignored and the anchor stays put.
                        if (mstart3 == 0)
                            return;

                        // mend3 records that this drag moved; pic_ZX_MouseUp reads it.
                        mend3 = 1;



                        // The cast truncates toward zero, so a 7 pixel move gives 3 and a -7 pixel
                        // move gives -3; the pixel left over stays in the gap to the anchor.
                        mendX3 = (int)((e.X - mstartX3) * 0.5);
                        mendY3 = (int)((e.Y - mstartY3) * 0.5);


                        // The vertical step is negated and passed first, the horizontal step
                        // second, and the third argument is zero; this branch acts on the short
                        // volume IMG4.
                        s_rotate_zx(IMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        // fusion1 rebuilds the overlay first, and the Update calls then force the
                        // three boxes to repaint at once, inside the mouse event.
                        fusion1(sender,e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (int)((e.X - mstartX3) * 0.5);
                        mendY3 = (int)((e.Y - mstartY3) * 0.5);

                        // The float branch sends the same arguments to rotate_zx on fIMG4.
                        rotate_zx(fIMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender,e);
                        pic_ZY.Update();
                        pic_XY.Update();
                        pic_ZX.Update();
                    }
                }
                else if(Nx == 256)
                {
                    if (radioshort.Checked == true)
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        // At width 256 the step equals the pixel travel.
                        mendX3 = (e.X - mstartX3);
                        mendY3 = (e.Y - mstartY3);


                        s_rotate_zx(IMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (e.X - mstartX3);
                        mendY3 = (e.Y - mstartY3);

                        rotate_zx(fIMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                }
                else
                {
                    if (radioshort.Checked == true)
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        // Widths other than 128 and 256 double the pixel travel, so a 5 pixel move
                        // sends 10.
                        mendX3 = (e.X - mstartX3) * 2;
                        mendY3 = (e.Y - mstartY3) *2;


                        s_rotate_zx(IMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender,e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (e.X - mstartX3) * 2;
                        mendY3 = (e.Y - mstartY3) * 2;

                        rotate_zx(fIMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender,e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                }
                // The anchor moves by exactly the pixels the step used. For Nx 128, a step of 3
                // moves it 6, so in the 7 pixel example the unused pixel carries into the next
                // event. For 256 it moves by the step, and otherwise by half the step, which is
                // exact because that step is always even.
                mstartX3 += Nx == 128 ? mendX3 * 2 : Nx == 256 ? mendX3 : mendX3 / 2;
                mstartY3 += Nx == 128 ? mendY3 * 2 : Nx == 256 ? mendY3 : mendY3 / 2;
            }
        }

       
        private void pic_ZX_MouseUp(object sender, MouseEventArgs e)
        { 
            if (checkmanual_zx.Checked == true)
            {
                // Clearing mstart3 ends the drag, so MouseMove returns at once until the flag is
                // set again.
                mstart3 = 0;
                // A press and release with no movement leaves mend3 at zero and stops here;
                // otherwise mend3 is reset so the next drag starts unmarked.
                if (mend3 == 0) return;
                mend3 = 0;

                if (Nx == 128)
                {
                    if (radioshort.Checked == true)
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;



                        mendX3 = (int)((e.X - mstartX3) * 0.5);
                        mendY3 = (int)((e.Y - mstartY3) * 0.5);


                        s_rotate_zx(IMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (int)((e.X - mstartX3) * 0.5);
                        mendY3 = (int)((e.Y - mstartY3) * 0.5);

                        rotate_zx(fIMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_ZY.Update();
                        pic_XY.Update();
                        pic_ZX.Update();
                    }
                }
                else if (Nx == 256)
                {
                    if (radioshort.Checked == true)
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (e.X - mstartX3);
                        mendY3 = (e.Y - mstartY3);


                        s_rotate_zx(IMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (e.X - mstartX3);
                        mendY3 = (e.Y - mstartY3);

                        rotate_zx(fIMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                }
                else
                {
                    if (radioshort.Checked == true)
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (e.X - mstartX3) * 2;
                        mendY3 = (e.Y - mstartY3) * 2;


                        s_rotate_zx(IMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                    else
                    {
                        if (mstart3 == 0)
                            return;

                        mend3 = 1;


                        mendX3 = (e.X - mstartX3) * 2;
                        mendY3 = (e.Y - mstartY2) * 2;

                        rotate_zx(fIMG4, Nx, Ny, Nz, -mendY3, mendX3, 0);
                        fusion1(sender, e);
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                    }
                }
            }
        }



        /// <summary>
        /// Unticking all three manual boxes turns off manual dragging, since the ZX mouse handlers
        /// act only while checkmanual_zx is ticked.
        /// </summary>
        private void radio_cut_Checked(object sender, EventArgs e)
        {
            checkmanual_xy.Checked = checkmanual_zy.Checked = checkmanual_zx.Checked = false;
        }

        private void radio_seg_CheckedChanged(object sender, EventArgs e)
        {
            // If 0.001 lies outside the control's Minimum and Maximum, setting Value throws
            // ArgumentOutOfRangeException.
            EPS_V.Value = (decimal)0.001;
        }

        private void numeric_seg_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Aligns the centres of gravity. It measures the intensity-weighted centroid of each
        /// volume and takes their gap per axis. It shows each gap added to rx, ry and rz, and
        /// passes the gaps to the xy routine, and also to the zx routine when nz is not 1.
        /// </summary>
        private void button_c_Click(object sender, EventArgs e)
        {
            float x = 0, y = 0, z = 0, X = 0, Y = 0, Z = 0;
            if (radioshort.Checked == true)
            {
                s_Center_G(IMG3, Nx, Ny, Nz, ref x, ref y, ref z);
                s_Center_G(IMG4, Nx, Ny, Nz, ref X, ref Y, ref Z);
                // gx is first volume minus second, but gy and gz are second minus first. For
                // example, centroids x 64.0 and X 60.5 give gx 3.5, while y 64.0 and Y 60.5 give
                // gy -3.5.
                gx = x - X; gy = Y - y; gz = Z - z;
                // The boxes show the last offsets rx, ry and rz, as set for example by
                // button4_Click, plus the gap; rx 5 with gx -4.5 shows 0.5.
                txt_X.Text = ((rx + gx)).ToString();
                txt_Y.Text = ((ry + gy)).ToString();
                txt_Z.Text = ((rz + gz)).ToString();
                txt_X.Update();
                txt_Y.Update();
                txt_Z.Update();
                // When the nz control reads 1, only x and y are shown and only the xy routine
                // runs. Otherwise gz goes to the zx routine as its first argument, after the xy
                // step.
                if (nz.Value == 1)
                {
                    txt_X.Text = ((rx + gx)).ToString();
                    txt_Y.Text = ((ry + gy)).ToString();
                    txt_X.Update();
                    txt_Y.Update();
                    s_rotate_xy(IMG4, Nx, Ny, Nz, gx, gy, 0);
                }
                else
                {
                    txt_X.Text = ((rx + gx)).ToString();
                    txt_Y.Text = ((ry + gy)).ToString();
                    txt_Z.Text = ((rz + gz)).ToString();
                    txt_X2.Text = ((rx + gx)).ToString();
                    txt_Y2.Text = ((ry + gy)).ToString();
                    txt_Z2.Text = ((rz + gz)).ToString();
                    txt_X.Update();
                    txt_Y.Update();
                    txt_Z.Update();
                    txt_X2.Update();
                    txt_Y2.Update();
                    txt_Z2.Update();
                    // The xy step runs before the zx step, and both act on IMG4, the short second
                    // volume; IMG3 is only measured.
                    s_rotate_xy(IMG4, Nx, Ny, Nz, gx, gy, 0);
                    s_rotate_zx(IMG4, Nx, Ny, Nz, gz, 0, 0);
                }
                fusion1(sender, e);
                pic_XY.Update();
                pic_ZY.Update();
                pic_ZX.Update();
            }
            else
            {
                // The float branch repeats the same steps with fIMG3 and fIMG4 and the routines
                // without the s_ prefix.
                Center_G(fIMG3, Nx, Ny, Nz, ref x, ref y, ref z);
                Center_G(fIMG4, Nx, Ny, Nz, ref X, ref Y, ref Z);
                gx = x - X; gy = Y - y; gz = Z - z;
                if (nz.Value == 1)
                {
                    txt_X.Text = ((rx + gx)).ToString();
                    txt_Y.Text = ((ry + gy)).ToString();
                    txt_X.Update();
                    txt_Y.Update();
                    rotate_xy(fIMG4, Nx, Ny, Nz, gx, gy, 0);
                }
                else
                {
                    txt_X.Text = ((rx + gx)).ToString();
                    txt_Y.Text = ((ry + gy)).ToString();
                    txt_Z.Text = ((rz + gz)).ToString();
                    txt_X2.Text = ((rx + gx)).ToString();
                    txt_Y2.Text = ((ry + gy)).ToString();
                    txt_Z2.Text = ((rz + gz)).ToString();
                    txt_X2.Update();
                    txt_Y2.Update();
                    txt_Z2.Update();
                    txt_X.Update();
                    txt_Y.Update();
                    txt_Z.Update();
                    rotate_xy(fIMG4, Nx, Ny, Nz, gx, gy, 0);
                    rotate_zx(fIMG4, Nx, Ny, Nz, gz, 0, 0);
                }
                fusion1(sender, e);
                pic_XY.Update();
                pic_ZY.Update();
                pic_ZX.Update();
            }
        }
        /// <summary>
        /// Computes the intensity-weighted centroid of a volume stored x fastest, then y, then z,
        /// at index tz*nx*ny + ty*nx + tx, and returns it through gx, gy and gz. Each axis keeps a
        /// moment sum and a mass sum, and the quotient is refreshed at every voxel, so the values
        /// after the last voxel are the full centroid. For a single row 0, 1, 3 the moment is 0*0 +
        /// 1*1 + 2*3 = 7, the mass is 4, and gx is 1.75.
        /// </summary>
        void s_Center_G(short[] img, int nx, int ny, int nz, ref float gx, ref float gy, ref float gz)
        {
            int tx, ty, tz; float Mx, My, Mz, Mx1, My1, Mz2;

            Mx = 0.0f; My = 0.0f; Mz = 0.0f; Mx1 = 0.0f; My1 = 0.0f; Mz2 = 0.0f;
            // If any size is zero the loops never run, and the ref values keep what the caller
            // passed in, which is zero in button_c_Click. A volume whose values sum to zero gives
            // 0/0 in float, which is NaN rather than an exception.
            for (tz = 0; tz < nz; tz++)
                for (ty = 0; ty < ny; ty++)
                    for (tx = 0; tx < nx; tx++)
                    {
                        
                        Mz += tz * img[tz * nx * ny + ty * nx + tx];
                        // Mz2, Mx1 and My1 receive the same values, so the three divisors are
                        // always equal; each is the total of all voxel values.
                        Mz2 += img[tz * nx * ny + ty * nx + tx];
                        gz = Mz / Mz2;
                        Mx += tx * img[tz * nx * ny + ty * nx + tx];
                        Mx1 += img[tz * nx * ny + ty * nx + tx];
                        gx = Mx / Mx1;
                        My += ty * img[tz * nx * ny + ty * nx + tx];
                        My1 += img[tz * nx * ny + ty * nx + tx];
                        gy = My / My1;
                    }
        }

        /// <summary>
        /// Computes the same centroid as s_Center_G, for a float volume, with the same layout and
        /// the same zero-size and zero-mass outcomes; a change to one should be made to both.
        /// </summary>
        void Center_G(float[] img, int nx, int ny, int nz, ref float gx, ref float gy, ref float gz)
        {
            int tx, ty, tz; float Mx, My, Mz, Mx1, My1, Mz2;

            Mx = 0.0f; My = 0.0f; Mz = 0.0f; Mx1 = 0.0f; My1 = 0.0f; Mz2 = 0.0f;
            for (tz = 0; tz < nz; tz++)
                for (ty = 0; ty < ny; ty++)
                    for (tx = 0; tx < nx; tx++)
                    {
                        Mz += tz * img[tz * nx * ny + ty * nx + tx];
                        Mz2 += img[tz * nx * ny + ty * nx + tx];
                        gz = Mz / Mz2;
                        Mx += tx * img[tz * nx * ny + ty * nx + tx];
                        Mx1 += img[tz * nx * ny + ty * nx + tx];
                        gx = Mx / Mx1;
                        My += ty * img[tz * nx * ny + ty * nx + tx];
                        My1 += img[tz * nx * ny + ty * nx + tx];
                        gy = My / My1;
                    }
        }

        /// <summary>
        /// Passes a fixed set of arguments to the xy, zy and zx routines in that order, then
        /// redraws. It acts only on the float volume fIMG4, whichever way radioshort is set.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            rotate_xy(fIMG4, Nx, Ny, Nz, -11.04, 2.54, -18.23);
            rotate_zy(fIMG4, Nx, Ny, Nz, -1.65, 0, -0.68);
            rotate_zx(fIMG4, Nx, Ny, Nz, 0, 0, 0);
            fusion1(sender,e);
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();
        }

        /// <summary>
        /// Draws random offsets and angles into the shared fields, applies them to fIMG4, redraws,
        /// and shows them in the text boxes; button_c_Click later adds its centroid gap to rx, ry
        /// and rz.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Random r = new Random();

            if (nz.Value == 1)
            {
                // Random.Next excludes its upper bound, so these are whole numbers from -15 to 14.
                rx = r.Next(-15, 15);
                ry = r.Next(-15, 15);
                r_rxy = r.Next(-15, 15);
                rotate_xy(fIMG4, Nx, Ny, Nz, rx, ry, r_rxy);
            }
            else
            {
                // When nz is not 1, all six values range from -10 to 9. The xy routine gets rx, ry
                // and r_rxy, then the zy routine gets rz, 0 and r_rzy, then the zx routine gets 0,
                // 0 and r_rzx.
                rx = r.Next(-10, 10);
                ry = r.Next(-10, 10);
                rz = r.Next(-10, 10);
                r_rxy = r.Next(-10, 10);
                r_rzy = r.Next(-10, 10);
                r_rzx = r.Next(-10, 10);
                rotate_xy(fIMG4, Nx, Ny, Nz, rx, ry, r_rxy);
                rotate_zy(fIMG4, Nx, Ny, Nz, rz, 0, r_rzy);
                rotate_zx(fIMG4, Nx, Ny, Nz, 0, 0, r_rzx);
            }
            fusion1(sender,e);
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();
            // In the nz-is-1 case, rz, r_rzy and r_rzx are not redrawn, so their boxes show
            // whatever values those fields held before.
            txt_X.Text = rx.ToString();
            txt_Y.Text = ry.ToString();
            txt_Z.Text = rz.ToString();
            txt_X2.Text = rx.ToString();
            txt_Y2.Text = ry.ToString();
            txt_Z2.Text = rz.ToString();
            txt_R_xy.Text = r_rxy.ToString();
            txt_R_zy.Text = r_rzy.ToString();
            txt_R_zx.Text = r_rzx.ToString();
            txt_X.Update();
            txt_Y.Update();
            txt_Z.Update();
            txt_X2.Update();
            txt_Y2.Update();
            txt_Z2.Update();
            txt_R_xy.Update();
            txt_R_zy.Update();
            txt_R_zx.Update();
        }

        private void EPS_V_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the integer in numeric_clear onto the pair cl_m and cl_p, keeps the raw value in
        /// Clear, and then redraws.
        /// </summary>
        private void numeric_clear_ValueChanged(object sender, EventArgs e)
        {
            Clear = (int)numeric_clear.Value;
            // Zero sets both to 1. A positive k from 1 to 9 keeps cl_m at 10 and sets cl_p to 10 -
            // k, so 3 gives cl_m 10 and cl_p 7. A negative k from -1 to -9 keeps cl_p at 10 and
            // sets cl_m to 10 + k, so -3 gives cl_m 7. Values outside -9 to 9 match no branch and
            // leave the pair unchanged.
            if (Clear == 0)
            {
                cl_m = cl_p = 1;
            }
            else if (Clear == 1)
            {
                cl_m = 10;
                cl_p = 9;
            }
            else if (Clear == 2)
            {
                cl_m = 10;
                cl_p = 8;
            }
            else if (Clear == 3)
            {
                cl_m = 10;
                cl_p = 7;
            }
            else if (Clear == 4)
            {
                cl_m = 10;
                cl_p = 6;
            }
            else if (Clear == 5)
            {
                cl_m = 10;
                cl_p = 5;
            }
            else if (Clear == 6)
            {
                cl_m = 10;
                cl_p = 4;
            }
            else if (Clear == 7)
            {
                cl_m = 10;
                cl_p = 3;
            }
            else if (Clear == 8)
            {
                cl_m = 10;
                cl_p = 2;
            }
            else if (Clear == 9)
            {
                cl_m = 10;
                cl_p = 1;
            }
            else if (Clear == -1)
            {
                cl_p = 10;
                cl_m = 9;
            }
            else if (Clear == -2)
            {
                cl_p = 10;
                cl_m = 8;
            }
            else if (Clear == -3)
            {
                cl_p = 10;
                cl_m = 7;
            }
            else if (Clear == -4)
            {
                cl_p = 10;
                cl_m = 6;
            }
            else if (Clear == -5)
            {
                cl_p = 10;
                cl_m = 5;
            }
            else if (Clear == -6)
            {
                cl_p = 10;
                cl_m = 4;
            }
            else if (Clear == -7)
            {
                cl_p = 10;
                cl_m = 3;
            }
            else if (Clear == -8)
            {
                cl_p = 10;
                cl_m = 2;
            }
            else if (Clear == -9)
            {
                cl_p = 10;
                cl_m = 1;
            }
            // The redraw runs after both fields are set, including when no branch matched.
            fusion1(sender,e);
            pic_XY.Update();
            pic_ZY.Update();
            pic_ZX.Update();
        }

        /// <summary>
        /// Opens the overview window, owned by this form, and fills its picture boxes with overlaid
        /// slices of both volumes. Each of the 30 pairs of buffers holds one slice: Nx by Ny, or Ny
        /// or Nx by Nz.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            
                // form2 is owned by this form and gets a back reference before it is shown, and
                // its boxes are drawn only afterwards, so the slices appear on a window that is
                // already on screen.
                Form2 form2 = new Form2();
                this.AddOwnedForm(form2);
                form2.form1 = this;
                form2.Show();
                // Each axial buffer holds one Nx by Ny plane; for Nx = Ny = 128 that is 16384
                // floats each.
                float[] img1 = new float[Nx * Ny];
                float[] img_1 = new float[Nx * Ny];
                float[] img2 = new float[Nx * Ny];
                float[] img_2 = new float[Nx * Ny];
                float[] img3 = new float[Nx * Ny];
                float[] img_3 = new float[Nx * Ny];
                float[] img4 = new float[Nx * Ny];
                float[] img_4 = new float[Nx * Ny];
                float[] img5 = new float[Nx * Ny];
                float[] img_5 = new float[Nx * Ny];
                float[] img6 = new float[Nx * Ny];
                float[] img_6 = new float[Nx * Ny];
                float[] img7 = new float[Nx * Ny];
                float[] img_7 = new float[Nx * Ny];
                float[] img8 = new float[Nx * Ny];
                float[] img_8 = new float[Nx * Ny];
                float[] img9 = new float[Nx * Ny];
                float[] img_9 = new float[Nx * Ny];
                float[] img10 = new float[Nx * Ny];
                float[] img_10 = new float[Nx*Ny];
                // A side plane is Ny or Nx wide and Nz high, and the display reads at least as many
                // rows as it is wide.
                int side = Math.Max(Nx, Nz) * Math.Max(Ny, Nz);
                //radio seg
                float[] img11 = new float[side];
                float[] img_11 = new float[side];
                float[] img12 = new float[side];
                float[] img_12 = new float[side];
                float[] img13 = new float[side];
                float[] img_13 = new float[side];
                float[] img14 = new float[side];
                float[] img_14 = new float[side];
                float[] img15 = new float[side];
                float[] img_15 = new float[side];
                float[] img16 = new float[side];
                float[] img_16 = new float[side];
                float[] img17 = new float[side];
                float[] img_17 = new float[side];
                float[] img18 = new float[side];
                float[] img_18 = new float[side];
                float[] img19 = new float[side];
                float[] img_19 = new float[side];
                float[] img20 = new float[side];
                float[] img_20 = new float[side];
            //radio co
                float[] img21 = new float[side];
                float[] img_21 = new float[side];
                float[] img22 = new float[side];
                float[] img_22 = new float[side];
                float[] img23 = new float[side];
                float[] img_23 = new float[side];
                float[] img24 = new float[side];
                float[] img_24 = new float[side];
                float[] img25 = new float[side];
                float[] img_25 = new float[side];
                float[] img26 = new float[side];
                float[] img_26 = new float[side];
                float[] img27 = new float[side];
                float[] img_27 = new float[side];
                float[] img28 = new float[side];
                float[] img_28 = new float[side];
                float[] img29 = new float[side];
                float[] img_29 = new float[side];
                float[] img30 = new float[side];
                float[] img_30 = new float[side];

                // The body runs once for each form this form owns, and each pass draws into the
                // new form2.
                foreach (Form frm in this.OwnedForms)
                {
                    int x, y, z, w, yy, zz;
                    // The short branch shows only the central plane in each direction, in the
                    // first box of each row, copying into the IMG_xy, IMG_zy and IMG_zx buffers
                    // and their IMG2_ partners.
                    if (radioshort.Checked == true)
                    {
                        for(x = 0; x < Nx * Ny; x++)
                        {
                            // Nz/2 picks the middle slice; with Nz 64 the copy starts at 32 * Nx *
                            // Ny. The plane is copied as one run because x and y are contiguous
                            // within a slice.
                            IMG_xy[x] = IMG3[((Nz/2) * Nx * Ny) + x];
                            IMG2_xy[x] = IMG4[((Nz/2) * Nx * Ny) + x];
                        };
                        f2s_display(IMG_xy, IMG2_xy, Nx, Ny, form2.pic_ax1);

                        // For the side plane, x is fixed at Nx/2 and each z row takes Ny values,
                        // one per y, so the plane is Ny wide and Nz high.
                        for (y = 0; y < Nz; y++)
                            for (yy = 0; yy < Ny; yy++)
                            {
                                IMG_zy[y * Ny + yy] = IMG3[y * Nx * Ny + yy * Nx + Nx / 2];
                                IMG2_zy[y * Ny + yy] = IMG4[y * Nx * Ny + yy * Nx + Nx / 2];
                            }
                        f2s_display(IMG_zy, IMG2_zy, Ny, Nz, form2.pic_sg1);

                        // For the front plane, y is fixed at Ny/2 and each z row is a contiguous
                        // run of Nx values.
                        for (z = 0; z < Nz; z++)
                            for (zz = 0; zz < Nx; zz++)
                            {
                                IMG_zx[z * Nx + zz] = IMG3[z * Nx * Ny + Ny / 2 * Nx + zz];
                                IMG2_zx[z * Nx + zz] = IMG4[z * Nx * Ny + Ny / 2 * Nx + zz];
                            };
                        f2s_display(IMG_zx, IMG2_zx, Nx, Nz, form2.pic_co1);
                    }
                    else
                    {
                        // The float branch fills ten planes in each direction, one box each.
                        for (w = 0; w < Nx * Ny; w++)
                        {
                            //radio cut
                            img1[w] = fIMG3[((Nz - 1) * Nx * Ny) + w];
                            // Axial slices run from the top slice, Nz - 1, downward in tenths with
                            // integer division. For Nz 64, boxes ax1 to ax10 get slices 63, 57,
                            // 51, 44, 38, 32, 25, 19, 12 and 6.
                            img_1[w] = fIMG4[((Nz - 1) * Nx * Ny) + w];
                            img2[w] = fIMG3[((Nz * 9 / 10) * Nx * Ny) + w];
                            img_2[w] = fIMG4[((Nz * 9 / 10) * Nx * Ny) + w];
                            img3[w] = fIMG3[((Nz * 8 / 10) * Nx * Ny) + w];
                            img_3[w] = fIMG4[((Nz * 8 / 10) * Nx * Ny) + w];
                            img4[w] = fIMG3[((Nz * 7 / 10) * Nx * Ny) + w];
                            img_4[w] = fIMG4[((Nz * 7 / 10) * Nx * Ny) + w];
                            img5[w] = fIMG3[((Nz * 6 / 10) * Nx * Ny) + w];
                            img_5[w] = fIMG4[((Nz * 6 / 10) * Nx * Ny) + w];
                            img6[w] = fIMG3[((Nz * 5 / 10) * Nx * Ny) + w];
                            img_6[w] = fIMG4[((Nz * 5 / 10) * Nx * Ny) + w];
                            img7[w] = fIMG3[((Nz * 4 / 10) * Nx * Ny) + w];
                            img_7[w] = fIMG4[((Nz * 4 / 10) * Nx * Ny) + w];
                            img8[w] = fIMG3[((Nz * 3 / 10) * Nx * Ny) + w];
                            img_8[w] = fIMG4[((Nz * 3 / 10) * Nx * Ny) + w];
                            img9[w] = fIMG3[((Nz * 2 / 10) * Nx * Ny) + w];
                            img_9[w] = fIMG4[((Nz * 2 / 10) * Nx * Ny) + w];
                            img10[w] = fIMG3[((Nz / 10) * Nx * Ny) + w];
                            img_10[w] = fIMG4[((Nz / 10) * Nx * Ny) + w];
                        }
                            // Each call pairs a plane of the first volume with the same plane of
                            // the second and gives its width and height; ax1 gets the top slice.
                            f2f_display(img1, img_1, Nx, Ny, form2.pic_ax1); f2f_display(img2, img_2, Nx, Ny, form2.pic_ax2); f2f_display(img3, img_3, Nx, Ny, form2.pic_ax3); f2f_display(img4, img_4, Nx, Ny, form2.pic_ax4); f2f_display(img5, img_5, Nx, Ny, form2.pic_ax5); f2f_display(img6, img_6, Nx, Ny, form2.pic_ax6); f2f_display(img7, img_7, Nx, Ny, form2.pic_ax7); f2f_display(img8, img_8, Nx, Ny, form2.pic_ax8); f2f_display(img9, img_9, Nx, Ny, form2.pic_ax9); f2f_display(img10, img_10, Nx, Ny, form2.pic_ax10);

                        //radio seg
                        for (y = 0; y < Nz; y++)
                            for (yy = 0; yy < Ny; yy++)
                            {

                                // Side planes sit at x = Nx*k/10 for k from 2 to 9, with extra
                                // planes at 4.5 and 5.5 near the centre. For Nx 128 these are 25,
                                // 38, 51, 57, 64, 70, 76, 89, 102 and 115.
                                img11[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 2 / 10)];
                                img_11[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 2 / 10)];
                                img12[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 3 / 10)];
                                img_12[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 3 / 10)];
                                img13[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 4 / 10)];
                                img_13[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 4 / 10)];
                                // The 4.5 and 5.5 positions are computed in double and then cast,
                                // which truncates: 128 * 4.5 / 10 is 57.6, giving 57.
                                img14[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (int)(Nx * 4.5 / 10)];
                                img_14[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (int)(Nx * 4.5 / 10)];
                                img15[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 5 / 10)];
                                img_15[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 5 / 10)];
                                img16[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (int)(Nx * 5.5 / 10)];
                                img_16[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (int)(Nx * 5.5 / 10)];
                                img17[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 6 / 10)];
                                img_17[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 6 / 10)];
                                img18[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 7 / 10)];
                                img_18[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 7 / 10)];
                                img19[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 8 / 10)];
                                img_19[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 8 / 10)];
                                img20[y * Ny + yy] = fIMG3[y * Nx * Ny + yy * Nx + (Nx * 9 / 10)];
                                img_20[y * Ny + yy] = fIMG4[y * Nx * Ny + yy * Nx + (Nx * 9 / 10)];
                            }
                            // These planes are Ny wide and Nz high, as in the short branch.
                            f2f_display(img11, img_11, Ny, Nz, form2.pic_sg1); f2f_display(img12, img_12, Ny, Nz, form2.pic_sg2); f2f_display(img13, img_13, Ny, Nz, form2.pic_sg3); f2f_display(img14, img_14, Ny, Nz, form2.pic_sg4); f2f_display(img15, img_15, Ny, Nz, form2.pic_sg5); f2f_display(img16, img_16, Ny, Nz, form2.pic_sg6); f2f_display(img17, img_17, Ny, Nz, form2.pic_sg7); f2f_display(img18, img_18, Ny, Nz, form2.pic_sg8); f2f_display(img19, img_19, Ny, Nz, form2.pic_sg9); f2f_display(img20, img_20, Ny, Nz, form2.pic_sg10);

                        //radio co
                        for (z = 0; z < Nz; z++)
                            for (zz = 0; zz < Nx; zz++)
                            {
                                // Front planes use the same ten fractions along y with Ny; each z
                                // row copies Nx contiguous values from that row of the slice.
                                img21[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 2 / 10) * Nx + zz];
                                img_21[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 2 / 10) * Nx + zz];
                                img22[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 3 / 10) * Nx + zz];
                                img_22[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 3 / 10) * Nx + zz];
                                img23[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 4 / 10) * Nx + zz];
                                img_23[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 4 / 10) * Nx + zz];
                                img24[z * Nx + zz] = fIMG3[z * Nx * Ny + (int)(Ny * 4.5 / 10) * Nx + zz];
                                img_24[z * Nx + zz] = fIMG4[z * Nx * Ny + (int)(Ny * 4.5 / 10) * Nx + zz];
                                img25[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 5 / 10) * Nx + zz];
                                img_25[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 5 / 10) * Nx + zz];
                                img26[z * Nx + zz] = fIMG3[z * Nx * Ny + (int)(Ny * 5.5 / 10) * Nx + zz];
                                img_26[z * Nx + zz] = fIMG4[z * Nx * Ny + (int)(Ny * 5.5 / 10) * Nx + zz];
                                img27[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 6 / 10) * Nx + zz];
                                img_27[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 6 / 10) * Nx + zz];
                                img28[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 7 / 10) * Nx + zz];
                                img_28[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 7 / 10) * Nx + zz];
                                img29[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 8 / 10) * Nx + zz];
                                img_29[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 8 / 10) * Nx + zz];
                                img30[z * Nx + zz] = fIMG3[z * Nx * Ny + (Ny * 9 / 10) * Nx + zz];
                                img_30[z * Nx + zz] = fIMG4[z * Nx * Ny + (Ny * 9 / 10) * Nx + zz];
                            }
                            // These planes are Nx wide and Nz high.
                            f2f_display(img21, img_21, Nx, Nz, form2.pic_co1); f2f_display(img22, img_22, Nx, Nz, form2.pic_co2); f2f_display(img23, img_23, Nx, Nz, form2.pic_co3); f2f_display(img24, img_24, Nx, Nz, form2.pic_co4); f2f_display(img25, img_25, Nx, Nz, form2.pic_co5); f2f_display(img26, img_26, Nx, Nz, form2.pic_co6); f2f_display(img27, img_27, Nx, Nz, form2.pic_co7); f2f_display(img28, img_28, Nx, Nz, form2.pic_co8); f2f_display(img29, img_29, Nx, Nz, form2.pic_co9); f2f_display(img30, img_30, Nx, Nz, form2.pic_co10);
                    }
                }
            }
        }
    }
