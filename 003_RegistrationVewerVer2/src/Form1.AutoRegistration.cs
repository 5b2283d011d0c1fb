/*
 * Runs an automatic alignment of IMG4/fIMG4 against IMG3/fIMG3 as a series of small simplex
 * searches, each scored by the negated value of mutual() on a joint histogram. The click handler
 * steps through stages numbered by plane_no. For each stage it builds a starting simplex, lets
 * s_simp or simp minimize s_mtl2 or mtl2, and applies the winning increment to the image. It then
 * adds that increment to running totals shown in the text boxes. The cost functions read the
 * plane_no field to know what t holds, so plane_no must be set before each search. With radioshort
 * checked the short-integer path runs and skips the final summation; otherwise the float path runs
 * and then folds every per-run total into the rx2-style fields.
 */
using System;
using System.Windows.Forms;
namespace Registration_Vewer_Ver._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each loop pass searches 1, 3 or 6 values for the current plane_no, applies them, then
        /// picks the next plane_no from plane_no, rt and p1. p1 is set to 0 here and every
        /// transition requires it to be 0. Traced from plane_no 1 and rt 0 on the float path, the
        /// stages run 1, 2, 4, 3, 2, 5, 3, 1, 6, 4, 5, 6, 8, 9, 10, 11 when nz is not 1, and 1, 2,
        /// 4, 7 when it is.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            progressBar1.Value = 0;
            // Start time for the elapsed seconds written to txtTime at the end.
            DateTime Now_Time = DateTime.Now;
            int k,i, j, l,n2;
            int n = 0;
            // Becomes true only at the single exit of the radioshort branch; every float-path exit
            // leaves it false.
            bool skip_sum = false;//簡易版は合算しない
            // Per-run increments start at zero. Each applied stage adds its result to one or more
            // of these six fields, and each text box shows the field added to its matching
            // rx/gx/rx2/mx-style terms.
            x1 = 0;
            y1 = 0;
            z1 = 0;
            r_xy = 0;
            r_zy = 0;
            r_zx = 0;
            // Simplex vertices: row k is vertex k. Ten rows of ten values are enough for the seven
            // vertices of the six-value stage.
            double[][] x = new double[10][];
            double[] x0 = new double[10];
            // Vertex offsets for the three-value stages when nz is 1. Row r fills x[r+1], so
            // vertex 1 starts at (8, 1, 2) and vertex 0 at the origin.
            double[,] pix = new double[,] { { 8, 1, 2 }, { -4, -1.3, 10 }, { 2.2, 7.3, -5.5 } };
            // Same role as pix, used when nz is anything other than 1.
            double[,] pix1 = new double[,] { { 8.3, 3.3, -2.2 }, { -2, -1.3, 6.5 }, { 0.2, 4.3, -3.5 } };
            // Vertex offsets for stage 11, one row per vertex. Column order follows the apply
            // step: value 0 goes to x1, 1 to y1, 2 to z1, 3 to r_xy, 4 to r_zy and 5 to r_zx.
            double[,] pix2 = new double[,] { { 0.2, 1.2, 2, -2.2, 0, 4.2 }, { 0, -1.3, 1.4, 2.2, 2, 2.2 }, { 2.2, 0.3, -2.5, 3.1, -2.5, 6 },
                                           { 2.2, -2.5, 0, -2.2, -5.2, -3.3 },{ 2.2, 1.3, 0, 3.3, -4.0, -5.5 },  { -2.2, 1.3, 3.5, -1.1, 4.5, 2.6 } };

            // Offset for vertex 1 of every one-value stage, giving the starting simplex {0, -2.2}.
            double[] pix4 = new double[] { -2.2 };
            //終了条件
            EPS = (double)EPS_V.Value;
            // rt and p1 steer the transitions below. plane_no 1 makes the first pass search the
            // value added to x1.
            rt = 0;
            p1 = 0;
            plane_no = 1;
            // One pass is one simplex search. Each stage branch either sets the next plane_no and
            // continues, or falls through to a break.
            while (true)
            {
                //パラメータ数
                if (plane_no == 11)//3Dアフィン
                {
                    // Stage 11 searches six values at once.
                    l = 6;
                }
                else if (plane_no == 7 || plane_no == 8 || plane_no == 9 || plane_no == 10)//回転
                {
                    // Stages 7 to 10 search three values: two go to position totals and one to an
                    // r_ total.
                    l = 3;
                }
                else//平行移動
                {
                    // Stages 1 to 6 search a single value.
                    l = 1;
                }
                // New zero-filled rows each pass, so no vertex from the previous search carries
                // over.
                for (j = 0; j < x.Length; j++)
                    x[j] = new double[10];

                // Row 0 stays all zero, so each search starts from no further change to the image
                // as it now stands. The found increments are then added to the totals.
                for (k = 0; k < l + 1; k++)
                    for (i = 0; i < l; i++)
                        x[k][i] = 0;
                if (plane_no == 11)
                {
                    for (i = 0; i < l; i++)
                    {
                        // Copies the six rows of pix2 into vertices 1 to 6.
                        x[1][i] = pix2[0, i];
                        x[2][i] = pix2[1, i];
                        x[3][i] = pix2[2, i];
                        x[4][i] = pix2[3, i];
                        x[5][i] = pix2[4, i];
                        x[6][i] = pix2[5, i];
                    }
                }
                else if (plane_no == 7 || plane_no == 8 || plane_no == 9 || plane_no == 10)
                {
                    for (i = 0; i < l; i++)
                    {
                        // nz equal to 1 picks pix; any other value picks pix1.
                        if (nz.Value == 1)
                        {
                            x[1][i] = pix[0, i];
                            x[2][i] = pix[1, i];
                            x[3][i] = pix[2, i];
                        }
                        else
                        {
                            x[1][i] = pix1[0, i];
                            x[2][i] = pix1[1, i];
                            x[3][i] = pix1[2, i];
                        }
                    }
                }
                else
                {
                    for (i = 0; i < l; i++)
                    {
                        x[1][i] = pix4[i];
                    }
                }

                // Short path: scores with s_mtl2 on the short arrays and searches with s_simp. It
                // always leaves the loop through the break at the end of this block.
                if (radioshort.Checked)
                {
                    // x0[i] is the cost at vertex i. The simplex needs all l+1 costs before it
                    // starts.
                    for (i = 0; i < l + 1; i++)
                        x0[i] = s_mtl2(x[i]);

                    //simplex
                    progressBar1.Value += 5;
                    // The result is read from x[0] below, so this call must leave its chosen point
                    // in row 0. n adds up what each call returns.
                    n2 = s_simp(x, x0, l, EPS, new f1[] { s_mtl2 }, sender, e);
                    progressBar1.Value += 5;
                    n += n2;
                    if (plane_no == 1)
                    {
                        // The found value is applied to IMG4 itself, which s_mtl2 copies on every
                        // later evaluation, so later stages search from the moved image.
                        s_rotate_xy(IMG4, Nx, Ny, Nz, x[0][0], 0, 0);
                        // x1 accumulates this run's increments; the box shows it on top of rx, gx,
                        // rx2 and mx.
                        x1 = x1 + x[0][0];
                        txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_X.Update();
                        txt_X2.Update();
                        // Update repaints now, because the loop holds the UI thread until the run
                        // ends.
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        // With rt 0 the run moves on to stage 2; with rt 2, set by stage 5, it
                        // moves to stage 6.
                        if ((rt == 0) && (p1 == 0))
                        {
                            plane_no = 2;
                            continue;
                        }
                        else if ((rt == 2) && (p1 == 0))
                        {
                            plane_no = 6;
                            continue;
                        }
                    }
                    if (plane_no == 2)
                    {
                        // Second argument of s_rotate_xy, accumulated into y1.
                        s_rotate_xy(IMG4, Nx, Ny, Nz, 0, x[0][0], 0);
                        y1 = y1 + x[0][0];
                        txt_Y.Text = (ry + y1 + gy + ry2+my).ToString();
                        txt_Y2.Text = (ry + y1 + gy + ry2+my).ToString();
                        txt_Y.Update();
                        txt_Y2.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        // rt 0 leads to stage 4; rt 1, set by stage 3, leads to stage 5.
                        if ((rt == 0) && (p1 == 0))
                        {
                            plane_no = 4;
                            continue;
                        }
                        else if ((rt == 1) && (p1 == 0))
                        {
                            plane_no = 5;
                            continue;
                        }
                    }
                    if (plane_no == 3)
                    {
                        // First argument of s_rotate_zx, accumulated into z1.
                        s_rotate_zx(IMG4, Nx, Ny, Nz, x[0][0], 0, 0);
                        z1 = z1 + x[0][0];
                        txt_Z.Text = (rz + z1 + gz + rz2 + mz).ToString();
                        txt_Z2.Text = (rz + z1 + gz + rz2 + mz).ToString();
                        txt_Z.Update();
                        txt_Z2.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        // rt 0 goes back to stage 2 with rt raised to 1; rt 2 goes on to stage 1.
                        if ((rt == 0) && (p1 == 0))
                        {
                            plane_no = 2;
                            rt = 1;
                            continue;
                        }
                        else if ((rt == 2) && (p1 == 0))
                        {
                            plane_no = 1;
                            continue;
                        }
                    }

                    if (plane_no == 4)
                    {
                        // Third argument of s_rotate_xy, accumulated into r_xy.
                        s_rotate_xy(IMG4, Nx, Ny, Nz, 0, 0, x[0][0]);
                        r_xy = r_xy + (double)x[0][0];
                        txt_R_xy.Update();
                        txt_R_xy.Text = (r_rxy + r_xy + r_rxy2 + mr_xy).ToString();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        if ((rt == 0) && (p1 == 0))
                        {
                            // Branches on nz: 1 sends the run to the three-value stage 7, anything
                            // else to stage 3.
                            if (nz.Value == 1)
                                plane_no = 7;
                            else
                                plane_no = 3;
                            continue;
                        }
                        else if ((rt == 2) && (p1 == 0))
                        {
                            plane_no = 5;
                            continue;
                        }
                    }
                    if (plane_no == 5)
                    {
                        s_rotate_zy(IMG4, Nx, Ny, Nz, 0, 0, x[0][0]);
                        r_zy = r_zy + (double)x[0][0];
                        txt_R_zy.Text = (r_rzy + r_zy + r_rzy2 + mr_zy).ToString();
                        txt_R_zy.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        // On this path stage 5 is entered with rt 1; it always moves to stage 3
                        // and sets rt to 2.
                        if (p1 == 0)
                        {
                            plane_no = 3;
                            rt = 2;
                            continue;
                        }
                    }
                    if (plane_no == 6)
                    {
                        s_rotate_zx(IMG4, Nx, Ny, Nz, 0, 0, x[0][0]);
                        r_zx = r_zx + (double)x[0][0];
                        txt_R_zx.Text = (r_rzx + r_zx + r_rzx2 + mr_zx).ToString();
                        txt_R_zx.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        // No next stage is set here, so control drops through to the extreme scan
                        // and the break below, ending the short run after stage 6.
                        rt = 0;
                    }

                    if (plane_no == 7)
                    {
                        // Three values map to x1, y1 and r_xy, the same argument slots that stages
                        // 1, 2 and 4 use one at a time.
                        s_rotate_xy(IMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                        x1 = x1 + x[0][0];
                        y1 = y1 + x[0][1];
                        r_xy = r_xy + x[0][2];
                        txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
                        txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();
                        txt_R_xy.Text = (r_rxy + r_xy + r_rxy2 + mr_xy).ToString();
                        txt_X.Update();
                        txt_Y.Update();
                        txt_X2.Update();
                        txt_Y2.Update();
                        txt_R_xy.Update();
                        pic_XY.Update();
                        fusion1(sender, e);
                        // Like stage 6, stage 7 sets no successor and ends the short run.
                        rt = 0;
                    }
                    else if (plane_no == 8)
                    {
                        s_rotate_xy(IMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                        x1 = x1 + x[0][0];
                        y1 = y1 + x[0][1];
                        r_xy = r_xy + x[0][2];
                        txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
                        txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();
                        txt_R_xy.Text = (r_rxy + r_xy + r_rxy2 + mr_xy).ToString();
                        pic_XY.Update();
                        txt_X.Update();
                        txt_Y.Update();
                        txt_X2.Update();
                        txt_Y2.Update();
                        txt_R_xy.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        plane_no = 9;
                        continue;
                    }
                    else if (plane_no == 9)
                    {
                        // s_rotate_zy here takes values for z1, y1 and r_zy, in that order.
                        s_rotate_zy(IMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                        z1 = z1 + x[0][0];
                        y1 = y1 + x[0][1];
                        r_zy = r_zy + x[0][2];
                        txt_Z.Text = (rz + z1 + gz + rz2 + mz).ToString();
                        txt_Z2.Text = (rz + z1 + gz + rz2 + mz).ToString();
                        txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
                        txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();
                        txt_R_zy.Text = (r_rzy + r_zy + r_rzy2 + mr_zy).ToString();
                        pic_XY.Update();
                        txt_Z.Update();
                        txt_Y.Update();
                        txt_Z2.Update();
                        txt_Y2.Update();
                        txt_R_zy.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        plane_no = 10;
                        continue;
                    }
                    else if (plane_no == 10)
                    {
                        // s_rotate_zx here takes values for z1, x1 and r_zx.
                        s_rotate_zx(IMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                        z1 = z1 + x[0][0];
                        x1 = x1 + x[0][1];
                        r_zx = r_zx + x[0][2];
                        txt_Z.Text = (rz + z1 + gz + rz2 + mz).ToString();
                        txt_Z2.Text = (rz + z1 + gz + rz2 + mz).ToString();
                        txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_R_zx.Text = (r_rzx + r_zx + r_rzx2 + mr_zx).ToString();
                        pic_XY.Update();
                        txt_Z.Update();
                        txt_X.Update();
                        txt_Z2.Update();
                        txt_X2.Update();
                        txt_R_zx.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        plane_no = 11;
                        // Together with the division by 30 after stage 11, EPS ends at 2/30 of its
                        // value before this line.
                        EPS *= 2;
                        continue;
                    }
                    else if (plane_no == 11)
                    {
                        // Splits the six values over three calls: values 0, 1 and 3 go to the xy
                        // call, 2 and 4 to the zy call, and 5 alone to the zx call. This matches
                        // the order in s_mtl2, so the applied step is the one that was scored.
                        s_rotate_xy(IMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][3]);
                        s_rotate_zy(IMG4, Nx, Ny, Nz, x[0][2], 0, x[0][4]);
                        s_rotate_zx(IMG4, Nx, Ny, Nz, 0, 0, x[0][5]);
                        x1 = x1 + x[0][0];
                        y1 = y1 + x[0][1];
                        z1 = z1 + x[0][2];
                        r_xy = r_xy + x[0][3];
                        r_zy = r_zy + x[0][4];
                        r_zx = r_zx + x[0][5];
                        txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                        txt_Y.Text = (ry + y1 + gy + ry2+my).ToString();
                        txt_Y2.Text = (ry + y1 + gy + ry2+my).ToString();
                        txt_Z.Text = (rz + z1 + gz + rz2+mz).ToString();
                        txt_Z2.Text = (rz + z1 + gz + rz2+mz).ToString();
                        txt_R_xy.Text = (r_rxy + r_xy + r_rxy2+mr_xy).ToString();
                        pic_XY.Update();
                        txt_R_zy.Text = (r_rzy + r_zy + r_rzy2+mr_zy).ToString();
                        pic_XY.Update();
                        txt_R_zx.Text = (r_rzx + r_zx + r_rzx2+mr_zx).ToString();
                        pic_XY.Update();
                        txt_X.Update();
                        txt_Y.Update();
                        txt_Z.Update();
                        txt_X2.Update();
                        txt_Y2.Update();
                        txt_Z2.Update();
                        txt_R_xy.Update();
                        txt_R_zy.Update();
                        txt_R_zx.Update();
                        pic_XY.Update();
                        pic_ZY.Update();
                        pic_ZX.Update();
                        fusion1(sender, e);
                        EPS /= 30;
                    }
                    // Widens max2 and min2 over the moved IMG4. They are not reset first, so
                    // earlier extremes are kept.
                    for (i = 0; i < Nx*Ny*Nz; i++)
                    {
                        if (IMG4[i] > max2)
                            max2 = IMG4[i];
                        if (IMG4[i] < min2)
                            min2 = IMG4[i];
                    }

                    skip_sum = true;
                    break;
                }
                // Float path: the same stages, scored with mtl2 over fIMG4 and fIMG3 and searched
                // with simp.
                for (i = 0; i < l + 1; i++)
                    x0[i] = mtl2(x[i]);
                //simplex
                progressBar1.Value += 5;
                n2 = simp(x, x0, l, EPS, new f1[] { mtl2 }, sender, e);
                progressBar1.Value += 5;
                n += n2;
                if (plane_no == 1)
                {
                    // Applied to fIMG4, which mtl2 copies on every later evaluation.
                    rotate_xy(fIMG4, Nx, Ny, Nz, x[0][0], 0, 0);
                    x1 = x1 + x[0][0];
                    txt_X.Text = (rx + x1 + gx + rx2+mx).ToString();
                    txt_X2.Text = (rx + x1 + gx + rx2+mx).ToString();
                    txt_X.Update();
                    txt_X2.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // rt 0 leads to stage 2; rt 2, set when stage 5 hands over to stage 3, leads
                    // to stage 6.
                    if ((rt == 0) && (p1 == 0))
                    {
                        plane_no = 2;
                        continue;
                    }
                    else if ((rt == 2) && (p1 == 0))
                    {
                        plane_no = 6;
                        continue;
                    }
                }
                if (plane_no == 2)
                {
                    rotate_xy(fIMG4, Nx, Ny, Nz, 0, x[0][0], 0);
                    y1 = y1 + x[0][0];
                    txt_Y.Text = (ry + y1 + gy + ry2+my).ToString();
                    txt_Y2.Text = (ry + y1 + gy + ry2+my).ToString();
                    txt_Y.Update();
                    txt_Y2.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // rt 0 leads to stage 4; rt 1 leads to stage 5.
                    if ((rt == 0) && (p1 == 0))
                    {
                        plane_no = 4;
                        continue;
                    }
                    else if ((rt == 1) && (p1 == 0))
                    {
                        plane_no = 5;
                        continue;
                    }
                }	
                if (plane_no == 3)
                {				
                    rotate_zx(fIMG4, Nx, Ny, Nz, x[0][0], 0, 0);
                    z1 = z1 + x[0][0];
                    txt_Z.Text = (rz + z1 + gz + rz2+mz).ToString();
                    txt_Z2.Text = (rz + z1 + gz + rz2+mz).ToString();
                    txt_Z.Update();
                    txt_Z2.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // rt 0 returns to stage 2 with rt 1; rt 2 goes to stage 1.
                    if ((rt == 0) && (p1 == 0))
                    {
                        plane_no = 2;
                        rt = 1;
                        continue;
                    }
                    else if ((rt == 2) && (p1 == 0))
                    {
                        plane_no = 1;
                        continue;
                    }
                }	

                if (plane_no ==4)
                {
                    rotate_xy(fIMG4, Nx, Ny, Nz, 0, 0, x[0][0]);
                    r_xy = r_xy + (double)x[0][0];
                    txt_R_xy.Text = (r_rxy + r_xy + r_rxy2 + mr_xy).ToString();
                    txt_R_xy.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // rt 0: stage 7 when nz is 1, else stage 3. rt 2, reached from stage 6: stage
                    // 5.
                    if ((rt == 0) && (p1 == 0))
                    {
                        if (nz.Value == 1)
                            plane_no = 7;
                        else
                            plane_no = 3;
                        continue;
                    }
                    else if ((rt == 2) && (p1 == 0))
                    {
                        plane_no = 5;
                        continue;
                    }
                }	
                else if (plane_no == 5)
                {
                    rotate_zy(fIMG4, Nx, Ny, Nz, 0, 0, x[0][0]);
                    r_zy = r_zy + (double)x[0][0];
                    txt_R_zy.Text = (r_rzy + r_zy + r_rzy2 + mr_zy).ToString();
                    txt_R_zy.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // First visit (rt 1) goes to stage 3 with rt 2; second visit (rt 2) goes to
                    // stage 6 with rt 3.
                    if ((rt == 1) && (p1 == 0))
                    {
                        plane_no = 3;
                        rt = 2;
                        continue;
                    }
                    else if ((rt == 2) && (p1 == 0))
                    {
                        rt = 3;
                        plane_no = 6;
                        continue;
                    }
                }
                else if (plane_no == 6)
                {
                    rotate_zx(fIMG4, Nx, Ny, Nz, 0, 0, x[0][0]);
                    r_zx = r_zx + (double)x[0][0];
                    txt_R_zx.Text = (r_rzx + r_zx + r_rzx2 + mr_zx).ToString();
                    txt_R_zx.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // rt 2 goes on to stage 4; rt 3 hands over to the three-value stages starting
                    // at 8.
                    if ((rt == 2) && (p1 == 0))
                    {
                        plane_no = 4;
                        continue;
                    }
                    else if ((rt == 3) && (p1 == 0))
                    {
                        plane_no = 8;
                        // Worked: with EPS = E here, stages 8 and 9 run at 15E, stage 10 doubles
                        // it to 30E for stage 11, and the division by 30 there brings it back to
                        // E.
                        EPS = EPS * 15;
                        continue;
                    }
                }

                if (plane_no == 7)
                {
                    rotate_xy(fIMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                    x1 = x1 + x[0][0];
                    y1 = y1 + x[0][1];
                    r_xy = r_xy + x[0][2];
                    txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
                    txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();
                    txt_R_xy.Text = (r_rxy + r_xy + r_rxy2 + mr_xy).ToString();
                    pic_XY.Update();
                    txt_X.Update();
                    txt_Y.Update();
                    txt_X2.Update();
                    txt_Y2.Update();
                    txt_R_xy.Update();
                    pic_XY.Update();
                    fusion1(sender, e);
                    // With nz equal to 1, the float run ends here after stages 1, 2, 4 and 7.
                    rt = 0;
                    break;
                }
                else if (plane_no == 8)
                {
                    rotate_xy(fIMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                    x1 = x1 + x[0][0];
                    y1 = y1 + x[0][1];
                    r_xy = r_xy + x[0][2];
                    txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
                    txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();
                    txt_R_xy.Text = (r_rxy + r_xy + r_rxy2 + mr_xy).ToString();
                    pic_XY.Update();
                    txt_X.Update();
                    txt_Y.Update();
                    txt_X2.Update();
                    txt_Y2.Update();
                    txt_R_xy.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // No continue is needed: this is the end of the chain, so the next pass starts
                    // with plane_no 9.
                    plane_no = 9;
                }
                else if (plane_no == 9)
                {
                    rotate_zy(fIMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                    z1 = z1 + x[0][0];
                    y1 = y1 + x[0][1];
                    r_zy = r_zy + x[0][2];
                    txt_Z.Text = (rz + z1 + gz + rz2 + mz).ToString();
                    txt_Z2.Text = (rz + z1 + gz + rz2 + mz).ToString();
                    txt_Y.Text = (ry + y1 + gy + ry2 + my).ToString();
                    txt_Y2.Text = (ry + y1 + gy + ry2 + my).ToString();
                    txt_R_zy.Text = (r_rzy + r_zy + r_rzy2 + mr_zy).ToString();
                    pic_XY.Update();
                    txt_Z.Update();
                    txt_Y.Update();
                    txt_Z2.Update();
                    txt_Y2.Update();
                    txt_R_zy.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // Likewise, the next pass runs stage 10.
                    plane_no = 10;
                }
                else if (plane_no == 10)
                {
                    rotate_zx(fIMG4, Nx, Ny, Nz, x[0][0], x[0][1], x[0][2]);
                    z1 = z1 + x[0][0];
                    x1 = x1 + x[0][1];
                    r_zx = r_zx + x[0][2];
                    txt_Z.Text = (rz + z1 + gz + rz2 + mz).ToString();
                    txt_Z2.Text = (rz + z1 + gz + rz2 + mz).ToString();
                    txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_R_zx.Text = (r_rzx + r_zx + r_rzx2 + mr_zx).ToString();
                    pic_XY.Update();
                    txt_Z.Update();
                    txt_X.Update();
                    txt_Z2.Update();
                    txt_X2.Update();
                    txt_R_zx.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    plane_no = 11;
                    // Doubles the tolerance for the six-value stage.
                    EPS *= 2;
                }
                else if (plane_no == 11)
                {
                    // Same three-call split and order as mtl2 uses for stage 11.
                    rotate_xy(fIMG4, Nx, Ny, Nz, x[0][0], x[0][1],x[0][3]);
                    rotate_zy(fIMG4, Nx, Ny, Nz, x[0][2], 0,x[0][4]);
                    rotate_zx(fIMG4, Nx, Ny, Nz, 0, 0,x[0][5]);
                    x1 = x1 + x[0][0];
                    y1 = y1 + x[0][1];
                    z1 = z1 + x[0][2];
                    r_xy = r_xy + x[0][3];
                    r_zy = r_zy + x[0][4];
                    r_zx = r_zx + x[0][5];
                    txt_X.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_X2.Text = (rx + x1 + gx + rx2 + mx).ToString();
                    txt_Y.Text = (ry + y1 + gy + ry2+my).ToString();
                    txt_Y2.Text = (ry + y1 + gy + ry2+my).ToString();
                    txt_Z.Text = (rz + z1 + gz + rz2+mz).ToString();
                    txt_Z2.Text = (rz + z1 + gz + rz2+mz).ToString();
                    txt_R_xy.Text = (r_rxy + r_xy + r_rxy2+mr_xy).ToString();
                    pic_XY.Update();
                    txt_R_zy.Text = (r_rzy + r_zy + r_rzy2+mr_zy).ToString();
                    pic_XY.Update();
                    txt_R_zx.Text = (r_rzx + r_zx + r_rzx2+mr_zx).ToString();
                    pic_XY.Update();
                    txt_X.Update();
                    txt_Y.Update();
                    txt_Z.Update();
                    txt_X2.Update();
                    txt_Y2.Update();
                    txt_Z2.Update();
                    txt_R_xy.Update();
                    txt_R_zy.Update();
                    txt_R_zx.Update();
                    pic_XY.Update();
                    pic_ZY.Update();
                    pic_ZX.Update();
                    fusion1(sender, e);
                    // 15 × 2 / 30 = 1, so EPS leaves the run with the value it had on entry to
                    // stage 8.
                    EPS /= 30;
                    break;
                }
                else
                {
                    // Any stage 1 to 6 whose rt and p1 chose no next stage ends the run here.
                    break;
                }
            }
            if (!skip_sum)
            {
                // Widens fmax2 and fmin2 over fIMG4. Like max2/min2, they are not reset first.
                for (i = 0; i < Nx*Ny*Nz; i++)
                {
                    if (fIMG4[i] > fmax2)
                        fmax2 = fIMG4[i];
                    if (fIMG4[i] < fmin2)
                        fmin2 = fIMG4[i];
                }
                //summation
                rx2 = rx + x1 + gx + rx2;
                // Same fold as rx2 above. For example, rx 2, x1 0.5, gx 1 and rx2 3 give rx2 6.5.
                // Because rx, x1 and gx are zeroed below, the displayed sum rx + x1 + gx + rx2 +
                // mx keeps its value.
                ry2 = ry + y1 + gy + ry2;
                rz2 = rz + z1 + gz + rz2;
                r_rxy2 = r_rxy + r_xy + r_rxy2;
                r_rzy2 = r_rzy + r_zy + r_rzy2;
                r_rzx2 = r_rzx + r_zx + r_rzx2;
                // Zeroing the folded parts keeps them from being counted twice the next time these
                // sums are formed.
                rx = 0;
                ry = 0;
                rz = 0;
                r_rxy = 0;
                r_rzy = 0;
                r_rzx = 0;
                gx = 0;
                gy = 0;
                gz = 0;
                x1 = 0;
                y1 = 0;
                z1 = 0;
                r_xy = 0;
                r_zy = 0;
                r_zx = 0;
            }
            // Total of the simplex return values across every stage of this run.
            txtR.Text = n.ToString();
            progressBar1.Value = 0;
            DateTime Now_Time2 = DateTime.Now;
            // Wall-clock seconds from the start of the handler.
            TimeSpan Diff_Time = Now_Time2 - Now_Time;
            txtTime.Text = (Diff_Time.TotalSeconds).ToString();
        }

        //簡易版
        private double s_mtl2(double[] t)
        {
            // Short-path cost: copies IMG4 into Pimg and IMG3 into Tmp, moves Pimg by t as
            // plane_no directs, and returns the negated mutual() score, so minimizing it raises
            // the score.
            int i;
            double MI;
            // New buffers of Nx*Ny*Nz elements on every call, that is, once per vertex evaluation.
            short[] Pimg = new short[Nx * Ny * Nz];
            short[] Tmp = new short[Nx * Ny * Nz];
            for (i = 0; i < Nx * Ny * Nz; i++)
            {
                Pimg[i] = IMG4[i];
                Tmp[i] = IMG3[i];
            }

            // plane_no is read from the field, so the loop must set it before the search. t must
            // hold at least the value count of that stage.
            if (plane_no == 1)
            {
                s_rotate_xy(Pimg, Nx, Ny, Nz, t[0], 0, 0);
            }
            else if (plane_no == 2)
            {
                s_rotate_xy(Pimg, Nx, Ny, Nz, 0, t[0], 0);
            }
            else if (plane_no == 3)
            {
                s_rotate_zx(Pimg, Nx, Ny, Nz, t[0], 0, 0);
            }
            else if (plane_no == 4)
            {
                s_rotate_xy(Pimg, Nx, Ny, Nz, 0, 0, t[0]);
            }
            else if (plane_no == 5)
            {
                s_rotate_zy(Pimg, Nx, Ny, Nz, 0, 0, t[0]);
            }
            else if (plane_no == 6)
            {
                s_rotate_zx(Pimg, Nx, Ny, Nz, 0, 0, t[0]);
            }
            else if (plane_no == 7 || plane_no == 8)
            {
                // Stages 7 and 8 score the same three-value xy move.
                s_rotate_xy(Pimg, Nx, Ny, Nz, t[0], t[1], t[2]);
            }
            else if (plane_no == 9)
            {
                s_rotate_zy(Pimg, Nx, Ny, Nz, t[0], t[1], t[2]);
            }
            else if (plane_no == 10)
            {
                s_rotate_zx(Pimg, Nx, Ny, Nz, t[0], t[1], t[2]);
            }
            else if (plane_no == 11)
            {
                // Same order as the stage 11 apply step in the handler.
                s_rotate_xy(Pimg, Nx, Ny, Nz, t[0], t[1], t[3]);//xy
                s_rotate_zy(Pimg, Nx, Ny, Nz, t[2], 0, t[4]);//zy
                s_rotate_zx(Pimg, Nx, Ny, Nz, 0, 0, t[5]);//zx
            }
            // Fills the shared hist field from the unmoved Tmp and the moved Pimg, using Bn bins.
            s_histogram_2D(ref hist, Bn, Tmp, Pimg, Nx * Ny * Nz);
            MI = (float)mutual(hist, Bn);
            // Negated because the simplex minimizes.
            return -MI;
        }

        /// <summary>
        /// Float counterpart of s_mtl2: copies fIMG4 into T and fIMG3 into I, moves T by t per
        /// plane_no, and returns the negated score from histogram_2D and mutual().
        /// </summary>
        private double mtl2(double[] t)
        {
            int i;
            double MI;
            float[] T = new float[Nx * Ny * Nz];
            float[] I = new float[Nx * Ny * Nz];
            for (i = 0; i < Nx * Ny * Nz; i++)
            {
                T[i] = fIMG4[i];
                I[i] = fIMG3[i];
            }
            // Each branch mirrors the rotate call that the handler applies for the same plane_no,
            // so scoring and applying agree.
            if (plane_no == 1)
            {
                rotate_xy(T, Nx, Ny, Nz, t[0], 0, 0);
            }
            else if (plane_no == 2)
            {
                rotate_xy(T, Nx, Ny, Nz, 0, t[0], 0);
            }
            else if (plane_no == 3)
            {
                rotate_zx(T, Nx, Ny, Nz, t[0], 0, 0);
            }
            else if (plane_no == 4)
            {
                rotate_xy(T, Nx, Ny, Nz, 0, 0, t[0]);
            }
            else if (plane_no == 5)
            {
                rotate_zy(T, Nx, Ny, Nz, 0, 0, t[0]);
            }
            else if (plane_no == 6)
            {
                rotate_zx(T, Nx, Ny, Nz, 0, 0, t[0]);
            }
            else if (plane_no == 7 || plane_no == 8)
            {
                // Stages 7 and 8 score the same move, as in s_mtl2.
                rotate_xy(T, Nx, Ny, Nz, t[0], t[1], t[2]);
            }
            else if (plane_no == 9)
            {
                rotate_zy(T, Nx, Ny, Nz, t[0], t[1], t[2]);
            }
            else if (plane_no == 10)
            {
                rotate_zx(T, Nx, Ny, Nz, t[0], t[1], t[2]);
            }
            else if (plane_no == 11)
            {
                rotate_xy(T, Nx, Ny, Nz, t[0], t[1], t[3]);
                rotate_zy(T, Nx, Ny, Nz, t[2], 0, t[4]);
                rotate_zx(T, Nx, Ny, Nz, 0, 0, t[5]);
            }
            // hist is the same shared field that s_mtl2 fills, rebuilt for every evaluated vertex.
            histogram_2D(ref hist, Bn, I, T, Nx * Ny * Nz);
            MI = (float)mutual(hist, Bn);
            // Negated so that the lowest cost found by simp corresponds to the highest mutual()
            // value.
            return -MI;
        }
    }
}
