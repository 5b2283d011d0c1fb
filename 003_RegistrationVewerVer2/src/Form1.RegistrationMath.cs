/*
 * Searches for shift and rotation parameters with a downhill simplex that minimizes a
 * caller-supplied objective funk[0]. simp works on float volumes and s_simp on short volumes; each
 * hands the vertex updates to amotry. On every pass, each one resamples a snapshot of the source
 * volume with the parameters in p[0] through the rotate_*2 routines, then calls the fusion routine
 * and refreshes the three picture boxes. The histogram routines rescale two volumes in place to bn
 * levels, one ascending and one inverted, and count voxel pairs in a bn×bn table. mutual turns
 * that table into mutual information, or, when radio_NMI is checked, a normalized ratio scaled by
 * 1000. The rotate routines resample one plane per call with bilinear interpolation, either in
 * place or into a separate output buffer.
 */
using System;
using System.Windows.Forms;

namespace Registration_Vewer_Ver._2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// p holds ndim+1 vertices of ndim parameters each, and y holds their scores under funk[0];
        /// the caller must fill both before calling. Relies on Nx, Ny, Nz and fIMG4 being set up.
        /// Returns nfunk, the count of objective evaluations made here, which does not include
        /// those the caller spent filling y.
        /// </summary>
        int simp(double[][] p, double[] y, int ndim, double ftol, f1[] funk, object sender, EventArgs e)
        {
            int i, ihi, ilo, inhi, j, mpts = ndim + 1;
            int nfunk = 0;
            double rtol, sum, ysave, ytry;
            // psum has a fixed size of 10, and so does amotry's ptry, so ndim must not exceed 10.
            double[] psum = new double[10];

            // IMG is a private copy of fIMG4, so every pass resamples the same snapshot into fIMG5
            // and fIMG4 itself is never written.
            float[] IMG = new float[Nx * Ny * Nz];


            // fIMG5 is allocated only on first use and then reused; an existing buffer must
            // already hold Nx*Ny*Nz voxels.
            if (fIMG5 == null)
            {
                fIMG5 = new float[Nx * Ny * Nz];

            }

            for (i = 0; i < Nx * Ny * Nz; i++)
            {
                IMG[i] = fIMG4[i];
            }



            // psum[j] is coordinate j summed over all mpts vertices. amotry derives the centroid
            // from it without re-summing, so it must be rebuilt whenever vertices change other
            // than through amotry.
            for (j = 0; j < ndim; j++)
            {
                sum = 0.0;
                for (i = 0; i < mpts; i++) sum += p[i][j];
                psum[j] = sum;
            }

            // Runs until the spread of scores drops below ftol or MAX_LOOP evaluations are spent.
            for (; ; )
            {
                ilo = 0;

                // Seeds ihi and inhi from the first two scores; the scan below then refines them
                // over every vertex.
                if (y[0] > y[1])
                {

                    inhi = 1;
                    ihi = 1;
                }
                else
                {

                    inhi = 0;
                    ihi = 0;
                }
                for (i = 0; i < mpts; i++)
                {
                    // Because the test is <=, a tie for best resolves to the highest index: y =
                    // {3, 1, 1} gives ilo = 2.
                    if (y[i] <= y[ilo]) ilo = i;
                    if (y[i] > y[ihi])
                    {
                        inhi = ihi;
                        ihi = i;
                    }
                    else if (y[i] > y[inhi] && i != ihi) inhi = i;
                }
                // rtol is an absolute spread between worst and best scores, so ftol is in the same
                // units as y, not a relative tolerance.
                rtol = Math.Abs(y[ihi] - y[ilo]);


                textMI.Update();
                // The box shows the negated score of the worst vertex of the current simplex, and
                // txtR shows the evaluations counted so far.
                textMI.Text = (-y[ihi]).ToString();
                txtR.Update();
                txtR.Text = nfunk.ToString();


                // plane_no chooses which parameters p[0] drives: 1 x shift, 2 y shift, 3 z shift,
                // 4 xy angle, 5 zy angle, 6 zx angle. 7 and 8 use an x and y shift plus the xy
                // angle, 9 a z and y shift plus the zy angle, 10 a z and x shift plus the zx
                // angle. Any other value leaves fIMG5 as it was.
                if (plane_no == 1)
                {
                    rotate_xy2(IMG, fIMG5, Nx, Ny, Nz, p[0][0], 0.0, 0.0);
                }
                else if (plane_no == 2)
                {
                    rotate_xy2(IMG, fIMG5, Nx, Ny, Nz, 0.0, p[0][0], 0.0);
                }
                else if (plane_no == 3)
                {
                    rotate_zx2(IMG, fIMG5, Nx, Ny, Nz, p[0][0], 0.0, 0.0);
                }
                else if (plane_no == 4)
                {
                    rotate_xy2(IMG, fIMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][0]);
                }
                else if (plane_no == 5)
                {
                    rotate_zy2(IMG, fIMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][0]);
                }
                else if (plane_no == 6)
                {
                    rotate_zx2(IMG, fIMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][0]);
                }
                else if (plane_no == 7 || plane_no == 8)
                {

                    rotate_xy2(IMG, fIMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][2]);
                }
                else if (plane_no == 9)
                {
                    rotate_zy2(IMG, fIMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][2]);
                }
                else if (plane_no == 10)
                {
                    rotate_zx2(IMG, fIMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][2]);
                }
                else if (plane_no == 11)
                {
                    // Six parameters: x and y shift with the xy angle, then z shift with the zy
                    // angle, then the zx angle. Every call reads IMG and writes fIMG5.
                    rotate_xy2(IMG, fIMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][3]);
                    rotate_zy2(IMG, fIMG5, Nx, Ny, Nz, p[0][2], 0.0, p[0][4]);
                    rotate_zx2(IMG, fIMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][5]);
                }

                // The redraw uses p[0]'s parameters, and p[0] is not necessarily the best vertex
                // until the final swap.
                f_fusion2(sender, e);
                pic_XY.Update();
                pic_ZY.Update();
                pic_ZX.Update();

                // Before stopping, moves the best vertex into slot 0 so callers can read the
                // result from p[0] and y[0]. At MAX_LOOP evaluations the best point found is returned.
                if (rtol < ftol || nfunk >= MAX_LOOP)
                {

                    swap(ref y[0], ref y[ilo]);
                    for (i = 0; i < ndim; i++)
                    {
                        swap(ref p[0][i], ref p[ilo][i]);
                    }
                    break;
                }
                // Counts the reflection and a possible second trial (expansion or contraction) up
                // front. The trailing else takes one back when only the reflection was evaluated.
                nfunk += 2;

                // fac -1 mirrors the worst vertex through the centroid of the others; amotry
                // replaces that vertex in place only if the new score is lower.
                ytry = amotry(p, y, psum, ndim, funk, ihi, -1.0);
                if (ytry <= y[ilo])
                {
                    // The reflection beat the best vertex. With p[ihi] now the reflected point,
                    // fac 2 doubles its distance from the same centroid.
                    ytry = amotry(p, y, psum, ndim, funk, ihi, 2.0);
                }
                else if (ytry >= y[inhi])
                {
                    // ysave keeps y[ihi] as it stands after the reflection, because amotry
                    // overwrites y[ihi] whenever the contraction improves it.
                    ysave = y[ihi];
                    // fac 0.5 places the trial halfway between the current worst vertex and the
                    // centroid of the others.
                    ytry = amotry(p, y, psum, ndim, funk, ihi, 0.5);

                    // The contraction did not improve on ysave. Every vertex except the best moves
                    // halfway toward p[ilo] and is re-scored, which costs ndim evaluations.
                    if (ytry >= ysave)
                    {
                        for (i = 0; i < mpts; i++)
                        {
                            if (i != ilo)
                            {
                                for (j = 0; j < ndim; j++)
                                {
                                    // psum serves as scratch storage for the point being scored,
                                    // which is why the column sums are recomputed right after this
                                    // loop.
                                    p[i][j] = psum[j] = 0.5 * (p[i][j] + p[ilo][j]);
                                }
                                y[i] = funk[0](psum);
                            }
                        }
                        nfunk += ndim;

                        for (j = 0; j < ndim; j++)
                        {
                            sum = 0.0;
                            for (i = 0; i < mpts; i++) sum += p[i][j];
                            psum[j] = sum;
                        }

                    }
                }
                else nfunk--;
            }

            return nfunk;
        }

        /// <summary>
        /// Same simplex search as simp, but it resamples the short volume IMG4 into IMG5 with the
        /// s_rotate_*2 routines and calls s_fusion2. Only the evaluation count is reported, in
        /// txtR. The picture boxes are updated before s_fusion2 here, the reverse of simp's order.
        /// </summary>
        int s_simp(double[][] p, double[] y, int ndim, double ftol, f1[] funk, object sender, EventArgs e)
        {
            int i, ihi, ilo, inhi, j, mpts = ndim + 1;
            int nfunk = 0;
            double rtol, sum, ysave, ytry;
            double[] psum = new double[10];


            // Snapshot of IMG4 so that IMG4 stays unchanged while the rotations write IMG5. IMG5
            // is allocated only when it is still null.
            short[] IMG = new short[Nx * Ny * Nz];
            if (IMG5 == null)
            {
                IMG5 = new short[Nx * Ny * Nz];
            }
            for (i = 0; i < Nx * Ny * Nz; i++)
            {
                IMG[i] = IMG4[i];
            }

            for (j = 0; j < ndim; j++)
            {
                sum = 0.0;
                for (i = 0; i < mpts; i++) sum += p[i][j];
                psum[j] = sum;
            }

            for (; ; )
            {
                ilo = 0;
                if (y[0] > y[1]) 
                {

                    inhi = 1;
                    ihi = 1;
                }
                else
                {

                    inhi = 0;
                    ihi = 0;
                }
                for (i = 0; i < mpts; i++)
                {
                    if (y[i] <= y[ilo]) ilo = i;
                    if (y[i] > y[ihi])
                    {
                        inhi = ihi; ihi = i;
                    }
                    else if (y[i] > y[inhi] && i != ihi) inhi = i;
                }
                rtol = Math.Abs(y[ihi] - y[ilo]);
                

                txtR.Update();
                txtR.Text = nfunk.ToString();

                // plane_no selects the parameters exactly as in simp.
                if (plane_no == 1)
                {
                    s_rotate_xy2(IMG, IMG5, Nx, Ny, Nz, p[0][0], 0.0, 0.0);
                }
                else if (plane_no == 2)
                {
                    s_rotate_xy2(IMG, IMG5, Nx, Ny, Nz, 0.0, p[0][0], 0.0);
                }
                else if (plane_no == 3)
                {
                    s_rotate_zx2(IMG, IMG5, Nx, Ny, Nz, p[0][0], 0.0, 0.0);
                }
                else if (plane_no == 4)
                {
                    s_rotate_xy2(IMG, IMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][0]);
                }
                else if (plane_no == 5)
                {
                    s_rotate_zy2(IMG, IMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][0]);
                }
                else if (plane_no == 6)
                {
                    s_rotate_zx2(IMG, IMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][0]);
                }
                else if (plane_no == 7 || plane_no == 8)
                {

                    s_rotate_xy2(IMG, IMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][2]);
                }
                else if (plane_no == 9)
                {
                    s_rotate_zy2(IMG, IMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][2]);
                }
                else if (plane_no == 10)
                {
                    s_rotate_zx2(IMG, IMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][2]);
                }
                else if (plane_no == 11)
                {
                    s_rotate_xy2(IMG, IMG5, Nx, Ny, Nz, p[0][0], p[0][1], p[0][3]);
                    s_rotate_zy2(IMG, IMG5, Nx, Ny, Nz, p[0][2], 0.0, p[0][4]);
                    s_rotate_zx2(IMG, IMG5, Nx, Ny, Nz, 0.0, 0.0, p[0][5]);
                }


                pic_XY.Update();
                pic_ZY.Update();
                pic_ZX.Update();

                s_fusion2(sender, e);

                if (rtol < ftol || nfunk >= MAX_LOOP)
                {
                    swap(ref y[0], ref y[ilo]);
                    for (i = 0; i < ndim; i++)
                    {
                        swap(ref p[0][i], ref p[ilo][i]);
                    }
                    break;
                }
                // Same evaluation bookkeeping as simp: two counted here, one given back when only
                // the reflection runs.
                nfunk += 2;
                ytry = amotry(p, y, psum, ndim, funk, ihi, -1.0);
                if (ytry <= y[ilo])
                {
                    ytry = amotry(p, y, psum, ndim, funk, ihi, 2.0);
                }
                else if (ytry >= y[inhi])
                {
                    ysave = y[ihi];
                    ytry = amotry(p, y, psum, ndim, funk, ihi, 0.5);

                    if (ytry >= ysave)
                    {
                        for (i = 0; i < mpts; i++)
                        {
                            if (i != ilo)
                            {
                                for (j = 0; j < ndim; j++)
                                {
                                    p[i][j] = psum[j] = 0.5 * (p[i][j] + p[ilo][j]);
                                }
                                y[i] = funk[0](psum);
                            }
                        }
                        nfunk += ndim;

                        for (j = 0; j < ndim; j++)
                        {
                            sum = 0.0;
                            for (i = 0; i < mpts; i++) sum += p[i][j];
                            psum[j] = sum;
                        }

                    }
                }
                else nfunk--;
            }

            return nfunk;
        }

        /// <summary>
        /// Scores the trial point c·(1 - fac) + p[ihi]·fac, where c is the centroid of all vertices
        /// except ihi. Worked 1-D case: vertices 0 and 4 with 4 worst, so psum = 4. With fac -1,
        /// fac1 = 2, fac2 = 3 and ptry = 8 - 12 = -4, the mirror of 4 through 0. With fac 0.5, fac1
        /// = 0.5, fac2 = 0 and ptry = 2, the midpoint.
        /// </summary>
        double amotry(double[][] p, double[] y, double[] psum, int ndim, f1[] funk, int ihi, double fac)
        {
            int j;
            double fac1, fac2, ytry;
            double[] ptry = new double[10];

            // psum·fac1 - p[ihi]·fac2 expands to (psum - p[ihi])·(1 - fac)/ndim + p[ihi]·fac. The
            // first part is the centroid of the other ndim vertices scaled by (1 - fac).
            fac1 = (1.0 - fac) / ndim;
            fac2 = fac1 - fac;
            for (j = 0; j < ndim; j++)
                ptry[j] = psum[j] * fac1 - p[ihi][j] * fac2;


            ytry = funk[0](ptry);
            // Only an improvement is kept. psum is then patched by the difference so it still
            // equals the column sums without a full recount. The score is returned either way so
            // the caller can compare it with y[ilo] and y[inhi].
            if (ytry < y[ihi])
            {
                y[ihi] = ytry;
                for (j = 0; j < ndim; j++)
                {
                    psum[j] += ptry[j] - p[ihi][j];
                    p[ihi][j] = ptry[j];
                }
            }

            return ytry;
        }

        /// <summary>
        /// simp and s_simp use this to move the best vertex into slot 0.
        /// </summary>
        void swap(ref double a, ref double b)
        {
            double buff = a;
            a = b;
            b = buff;


        }

        /// <summary>
        /// Builds a bn×bn joint histogram from the first nn voxels of two float volumes, and
        /// overwrites both inputs with bin values first. img1 is rescaled ascending and img2
        /// inverted. hist[y*bn + x] counts voxels with img2 in bin y and img1 in bin x, the layout
        /// mutual expects. hist must hold at least bn*bn entries.
        /// </summary>
        void histogram_2D(ref float[] hist, int bn, float[] img1, float[] img2, int nn)
        {
            int i;
            for (i = 0; i < bn * bn; i++) hist[i] = 0;
            chlevel(img1, nn, bn);
            chlevel2(img2, nn, bn);

            for (i = 0; i < nn; i++)
            {
                // The (int) casts truncate the fractional bin values, and chlevel and chlevel2
                // fold the top value down to bn - 1, so every index stays below bn*bn.
                hist[(int)img2[i] * bn + (int)img1[i]]++;

            }
        }

        /// <summary>
        /// Same joint histogram, limited to a box. x runs from startX*mt for endX*mt voxels and y
        /// from startY*mt for endY*mt voxels, across all Nz slices; voxels outside the box are
        /// neither rescaled nor counted. With Nx = 128, startX = 40 and endX = 60, x covers 20
        /// through 49.
        /// </summary>
        void histogram_2D_division(ref float[] hist, int bn, float[] img1, float[] img2, int nn, int startX, int endX, int startY, int endY)
        {
            int i;
            for (i = 0; i < bn * bn; i++) hist[i] = 0;
            int j, k;
            float mt;

            // mt is 0.5 for Nx 128, 1 for Nx 256 and 2 for any other width, and it scales every
            // box bound.
            if (Nx == 128)
            {
                mt = 0.5f;
            }
            else if (Nx == 256)
            {
                mt = 1f;
            }
            else
            {
                mt = 2f;
            }

            chlevel_division(img1, nn, bn, mt, startX, endX, startY, endY);
            chlevel2_division(img2, nn, bn, mt, startX, endX, startY, endY);

            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (k = 0; k < Nz; k++)
                    {
                        // Indexing uses the global Nx, Ny and Nz rather than nn, so img1 and img2
                        // must be full Nx*Ny*Nz volumes.
                        hist[(int)img2[k * Nx * Ny + i * Nx + j] * bn + (int)img1[k * Nx * Ny + i * Nx + j]]++;
                    }

                }
            }

        }

        /// <summary>
        /// Rescales img[0..nn) in place, linearly from [min, max] to [0, bn], keeping fractions.
        /// Example with bn 64, min 0 and max 100: 50 becomes 32, 99 becomes 63.36, and 100 becomes
        /// 64, which the check folds to 63. A constant volume (max equal to min) makes each value
        /// 0/0, which is NaN.
        /// </summary>
        void chlevel(float[] img, int nn, int bn)
        {
            int i;
            float max, min;
            max = min = img[0];
            for (i = 1; i < nn; i++)
            {
                if (img[i] > max) max = img[i];
                if (img[i] < min) min = img[i];

            }
            for (i = 0; i < nn; i++)
            {
                img[i] = (int)bn * (img[i] - min) / (max - min);
                // Only the maximum lands exactly on bn, and this moves it into the top bin.
                if ((int)img[i] == bn)
                {
                    img[i] = bn - 1;
                }

            }

        }
        /// <summary>
        /// Inverted counterpart of chlevel: max maps to 0 and min to bn, folded to bn - 1. With bn
        /// 64, min 0 and max 100: 100 becomes 0, 25 becomes 48, 0 becomes 63.
        /// </summary>
        void chlevel2(float[] img, int nn, int bn)
        {
            int i;
            float max, min;
            max = min = img[0];
            for (i = 1; i < nn; i++)
            {

                if (img[i] > max) max = img[i];
                if (img[i] < min) min = img[i];

            }
            for (i = 0; i < nn; i++)
            {

                img[i] = (int)bn * (max - img[i]) / (max - min);
                if ((int)img[i] == bn)
                {
                    img[i] = bn - 1;
                }
            }

        }

        /// <summary>
        /// Box-limited version of chlevel. min and max come only from the box used by
        /// histogram_2D_division, and only those voxels are rescaled; the rest of img keeps its
        /// values.
        /// </summary>
        void chlevel_division(float[] img, int nn, int bn, float mt, int startX, int endX, int startY, int endY)
        {
            int i, j, k;
            float max, min;
            // The starting extremes come from the region's first voxel.
            max = min = img[(int)(startY * mt) * Nx + (int)(startX * mt)];
            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (k = 0; k < Nz; k++)
                    {

                        if (img[k * Nx * Ny + i * Nx + j] > max) max = img[k * Nx * Ny + i * Nx + j];
                        if (img[k * Nx * Ny + i * Nx + j] < min) min = img[k * Nx * Ny + i * Nx + j];
                    }

                }
            }

            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (k = 0; k < Nz; k++)
                    {
                        // With bn 64 and a box min of 10 and max of 110, a voxel of 60 becomes 32.
                        img[k * Nx * Ny + i * Nx + j] = (int)bn * (img[k * Nx * Ny + i * Nx + j] - min) / (max - min);
                        if ((int)img[k * Nx * Ny + i * Nx + j] == bn)
                        {
                            img[k * Nx * Ny + i * Nx + j] = bn - 1;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Box-limited version of chlevel2, applying the inverted mapping to the same box.
        /// </summary>
        void chlevel2_division(float[] img, int nn, int bn, float mt, int startX, int endX, int startY, int endY)
        {
            int i, j, k;
            float max, min;
            max = min = img[(int)(startY * mt) * Nx + (int)(startX * mt)];
            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (k = 0; k < Nz; k++)
                    {

                        if (img[k * Nx * Ny + i * Nx + j] > max) max = img[k * Nx * Ny + i * Nx + j];
                        if (img[k * Nx * Ny + i * Nx + j] < min) min = img[k * Nx * Ny + i * Nx + j];
                    }

                }
            }
            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (k = 0; k < Nz; k++)
                    {

                        img[k * Nx * Ny + i * Nx + j] = (int)bn * (max - img[k * Nx * Ny + i * Nx + j]) / (max - min);
                        if ((int)img[k * Nx * Ny + i * Nx + j] == bn)
                        {
                            img[k * Nx * Ny + i * Nx + j] = bn - 1;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Turns a bn×bn joint count table into a score. pab is normalized in place to
        /// probabilities, so the caller's histogram is changed. Wx sums each column (img1's bins in
        /// histogram_2D) and Wy each row (img2's bins).
        /// </summary>
        double mutual(float[] pab, int bn)
        {
            int y, x;
            float pt = 0;
            float[] Wx = new float[bn], Wy = new float[bn];
            double mi = 0, hx = 0, hy = 0;


            for (y = 0; y < bn; y++)
            {
                Wx[y] = 0;
                Wy[y] = 0;
            }



            // pt is the total count. An all-zero table makes pt 0 and turns every cell into NaN.
            for (y = 0; y < bn * bn; y++)
            {
                pt += pab[y];
            }

            for (y = 0; y < bn * bn; y++)
            {
                pab[y] /= pt;
            }



            for (y = 0; y < bn; y++)
            {
                for (x = 0; x < bn; x++)
                {

                    Wx[x] += pab[y * bn + x];
                    Wy[y] += pab[y * bn + x];

                }
            }


            // Accumulates p(x,y)·log2(p(x,y)/(px·py)). Empty cells are skipped because their term
            // is zero, and a non-zero cell implies non-zero marginals, so the ratio is always
            // defined.
            for (y = 0; y < bn; y++)
            {
                for (x = 0; x < bn; x++)
                {
                    if (pab[y * bn + x] != 0)
                    {
                        if (radio_MI.Checked)
                        {
                            mi += pab[y * bn + x] * Math.Log((double)pab[y * bn + x] / (double)(Wx[x] * Wy[y])) / Math.Log(2);
                        }
                        else
                        {
                            mi += pab[y * bn + x] * Math.Log((double)pab[y * bn + x] / (double)(Wx[x] * Wy[y])) / Math.Log(2);
                        }
                    }

                }
            }
            if (radio_NMI.Checked)
            {
                // The marginal entropies H(A) and H(B), each term once per bin.
                for (x = 0; x < bn; x++)
                {
                    if (Wx[x] != 0) hx += -(double)Wx[x] * Math.Log((double)Wx[x]) / Math.Log(2);
                    if (Wy[x] != 0) hy += -(double)Wy[x] * Math.Log((double)Wy[x]) / Math.Log(2);
                }
                // Since H(A,B) = H(A) + H(B) - MI, this is 1000·(H(A) + H(B))/H(A,B). Two
                // identical images split evenly over two bins give hx = hy = mi = 1 and a score of
                // 2000; independent images give mi = 0 and a score of 1000.
                mi = (double)1000f * (hx + hy) / (hx + hy - mi);
            }



            return mi;
        }
        /// <summary>
        /// Rotates every z slice in place by xy_th about (nx/2, ny/2) after a shift by (dx, dy),
        /// using backward mapping: each output voxel samples the input at (r, s) with bilinear
        /// interpolation. Results first go to a zeroed scratch volume and are copied back at the
        /// end, so reads never see voxels that were already rotated.
        /// </summary>
        void rotate_xy(float[] img, int nx, int ny, int nz, double dx, double dy, double xy_th)
        {
            int z, x, y, j, l, m, n;
            double a, b, r, s;
            double sita, cosy;
            float[] IMG = new float[nx * ny * nz];

            for (x = 0; x < nx * ny * nz; x++)
            {
                IMG[x] = 0;

            }


            // Angles are given in degrees.
            sita = Math.Sin(xy_th * PI / 180);
            cosy = Math.Cos(xy_th * PI / 180);

            for (z = 0; z < nz; z++)
                for (y = 0; y < ny; y++)
                    for (x = 0; x < nx; x++)
                    {
                        // Let u = a - nx/2 and v = ny/2 - b, with y measured upward. Then r - nx/2
                        // = u·cos - v·sin and ny/2 - s = u·sin + v·cos. nx/2 and ny/2 use integer
                        // division, e.g. 128 for 256.
                        b = y + dy;
                        a = x - dx;
                        r = (a - nx / 2) * cosy - (ny / 2 - b) * sita + nx / 2;
                        l = (int)r;
                        n = l + 1;
                        // Both l and l + 1 must lie inside the row, and j and j + 1 inside the
                        // column, otherwise the voxel stays 0. At zero angle and shift r = x and s
                        // = y, so the copy is exact apart from the last column and last row.
                        if (l >= 0 && n <= nx - 1)
                        {
                            s = ny / 2 - (a - nx / 2) * sita - (ny / 2 - b) * cosy;
                            j = (int)s;
                            m = j + 1;
                            if (j >= 0 && m <= ny - 1)
                            {

                                // Bilinear weights: with r = 10.25 and s = 5.5, the neighbours
                                // (10,5), (11,5), (10,6) and (11,6) get 0.375, 0.125, 0.375 and
                                // 0.125, which sum to 1.
                                IMG[z * nx * ny + y * nx + x] =
                                    (float)((n - r) * (m - s) * img[z * nx * ny + j * nx + l]
                                    + (r - l) * (m - s) * img[z * nx * ny + j * nx + n]
                                    + (n - r) * (s - j) * img[z * nx * ny + m * nx + l]
                                    + (r - l) * (s - j) * img[z * nx * ny + m * nx + n]);

                            }

                        }


                    }
            for (x = 0; x < nx * ny * nz; x++)
            {
                img[x] = IMG[x];

            }

        }

        /// <summary>
        /// Same scheme in the z–y plane for each x column. a = z + dz and b = y + dy rotate about
        /// (nz/2, ny/2), r indexes slices and s indexes rows, and the result is copied back into
        /// img.
        /// </summary>
        void rotate_zy(float[] img, int nx, int ny, int nz, double dz, double dy, double zy_th)
        {
            int z, x, y, j, l, m, n;
            double a, b, r, s;
            double sita, cosy;
            float[] IMG = new float[nx * ny * nz];

            for (x = 0; x < nx * ny * nz; x++)
            {
                IMG[x] = 0;

            }


            sita = Math.Sin(zy_th * PI / 180);
            cosy = Math.Cos(zy_th * PI / 180);

            for (x = 0; x < nx; x++)
                for (z = 0; z < nz; z++)
                    for (y = 0; y < ny; y++)
                    {
                        b = y + dy;
                        a = z + dz;
                        r = (a - nz / 2) * cosy - (ny / 2 - b) * sita + nz / 2;
                        l = (int)r;
                        n = l + 1;
                        if (l >= 0 && n <= nz - 1)
                        {
                            s = ny / 2 - (a - nz / 2) * sita - (ny / 2 - b) * cosy;
                            j = (int)s;
                            m = j + 1;
                            if (j >= 0 && m <= ny - 1)
                            {

                                IMG[z * nx * ny + y * nx + x] =
                                    (float)((n - r) * (m - s) * img[l * nx * ny + j * nx + x]
                                    + (r - l) * (m - s) * img[n * nx * ny + j * nx + x]
                                    + (n - r) * (s - j) * img[l * nx * ny + m * nx + x]
                                    + (r - l) * (s - j) * img[n * nx * ny + m * nx + x]);

                            }

                        }


                    }

            for (x = 0; x < nx * ny * nz; x++)
            {
                img[x] = IMG[x];

            }

        }

        /// <summary>
        /// Same scheme in the x–z plane for each y row. a = x - dx and b = z + dz rotate about
        /// (nx/2, nz/2), r indexes columns and s indexes slices.
        /// </summary>
        void rotate_zx(float[] img, int nx, int ny, int nz, double dz, double dx, double zx_th)
        {
            int z, x, y, j, l, m, n;
            double a, b, r, s;
            double sita, cosy;
            float[] IMG = new float[nx * ny * nz];

            for (x = 0; x < nx * ny * nz; x++)
            {
                IMG[x] = 0;

            }


            sita = Math.Sin(zx_th * PI / 180);
            cosy = Math.Cos(zx_th * PI / 180);

            for (y = 0; y < ny; y++)
                for (x = 0; x < nx; x++)
                    for (z = 0; z < nz; z++)
                    {
                        a = x - dx;
                        b = z + dz;
                        r = (a - nx / 2) * cosy - (nz / 2 - b) * sita + nx / 2;
                        l = (int)r;
                        n = l + 1;
                        if (l >= 0 && n <= nx - 1)
                        {
                            s = nz / 2 - (a - nx / 2) * sita - (nz / 2 - b) * cosy;
                            j = (int)s;
                            m = j + 1;
                            if (j >= 0 && m <= nz - 1)
                            {
                                IMG[z * nx * ny + y * nx + x] =
                                    (float)((m - s) * (n - r) * img[j * nx * ny + y * nx + l]
                                    + (s - j) * (n - r) * img[m * nx * ny + y * nx + l]
                                    + (m - s) * (r - l) * img[j * nx * ny + y * nx + n]
                                    + (s - j) * (r - l) * img[m * nx * ny + y * nx + n]);

                            }

                        }
                    }

            for (x = 0; x < nx * ny * nz; x++)
            {
                img[x] = IMG[x];
            }
        }

        /// <summary>
        /// Out-of-place version of rotate_xy: img is only read, while img2 is cleared and then
        /// filled. img and img2 must therefore be different arrays of at least nx*ny*nz voxels,
        /// which lets simp resample the same snapshot on every pass.
        /// </summary>
        void rotate_xy2(float[] img, float[] img2, int nx, int ny, int nz, double dx, double dy, double xy_th)
        {

            int i;
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            int x, z, j, l, m, n;
            double a, b, r, s;
            double sita = Math.Sin(xy_th * PI / 180);
            double cosy = Math.Cos(xy_th * PI / 180);

            for (z = 0; z < nz; z++)
            {
                for (i = 0; i < ny; i++)
                {
                    for (x = 0; x < nx; x++)
                    {
                        b = i + dy;
                        a = x - dx;
                        r = (a - nx / 2) * cosy - (ny / 2 - b) * sita + nx / 2;
                        l = (int)r;
                        n = l + 1;
                        if (l >= 0 && n <= nx - 1)
                        {
                            s = ny / 2 - (a - nx / 2) * sita - (ny / 2 - b) * cosy;
                            j = (int)s;
                            m = j + 1;
                            if (j >= 0 && m <= ny - 1)
                            {
                                img2[z * nx * ny + i * nx + x] =
                                    (float)((n - r) * (m - s) * img[z * nx * ny + j * nx + l]
                                    + (r - l) * (m - s) * img[z * nx * ny + j * nx + n]
                                    + (n - r) * (s - j) * img[z * nx * ny + m * nx + l]
                                    + (r - l) * (s - j) * img[z * nx * ny + m * nx + n]);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Out-of-place version of rotate_zy that writes into img2 after clearing it; the loop
        /// variable i takes the role of y.
        /// </summary>
        void rotate_zy2(float[] img, float[] img2, int nx, int ny, int nz, double dz, double dy, double zy_th)
        {
            int i;
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            int x, z, j, l, m, n;
            double a, b, r, s;
            double sita = Math.Sin(zy_th * PI / 180);
            double cosy = Math.Cos(zy_th * PI / 180);

            for (x = 0; x < nx; x++)
            {
                for (z = 0; z < nz; z++)
                {
                    for (i = 0; i < ny; i++)
                    {
                        b = i + dy;
                        a = z + dz;
                        r = (a - nz / 2) * cosy - (ny / 2 - b) * sita + nz / 2;
                        l = (int)r;
                        n = l + 1;
                        if (l >= 0 && n <= nz - 1)
                        {
                            s = ny / 2 - (a - nz / 2) * sita - (ny / 2 - b) * cosy;
                            j = (int)s;
                            m = j + 1;
                            if (j >= 0 && m <= ny - 1)
                            {

                                img2[z * nx * ny + i * nx + x] =
                                    (float)((n - r) * (m - s) * img[l * nx * ny + j * nx + x]
                                    + (r - l) * (m - s) * img[n * nx * ny + j * nx + x]
                                    + (n - r) * (s - j) * img[l * nx * ny + m * nx + x]
                                    + (r - l) * (s - j) * img[n * nx * ny + m * nx + x]);

                            }

                        }


                    }
                }
            }
        }

        /// <summary>
        /// Out-of-place version of rotate_zx. i is the y row, and img2 is cleared first so voxels
        /// whose source falls outside stay 0.
        /// </summary>
        void rotate_zx2(float[] img, float[] img2, int nx, int ny, int nz, double dz, double dx, double zx_th)
        {
            int i;
            for (i = 0; i < nx * ny * nz; i++)
            {
                img2[i] = 0;
            }
            int x, z, j, l, m, n;
            double a, b, r, s;
            double sita = Math.Sin(zx_th * PI / 180);
            double cosy = Math.Cos(zx_th * PI / 180);

            for (i = 0; i < ny; i++)
            {
                for (x = 0; x < nx; x++)
                {
                    for (z = 0; z < nz; z++)
                    {
                        a = x - dx;
                        b = z + dz;
                        r = (a - nx / 2) * cosy - (nz / 2 - b) * sita + nx / 2;
                        l = (int)r;
                        n = l + 1;
                        if (l >= 0 && n <= nx - 1)
                        {
                            s = nz / 2 - (a - nx / 2) * sita - (nz / 2 - b) * cosy;
                            j = (int)s;
                            m = j + 1;
                            if (j >= 0 && m <= nz - 1)
                            {
                                img2[z * nx * ny + i * nx + x] =
                                    (float)((m - s) * (n - r) * img[j * nx * ny + i * nx + l]
                                    + (s - j) * (n - r) * img[m * nx * ny + i * nx + l]
                                    + (m - s) * (r - l) * img[j * nx * ny + i * nx + n]
                                    + (s - j) * (r - l) * img[m * nx * ny + i * nx + n]);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Short-volume version of histogram_2D. s_chlevel and s_chlevel2 overwrite img1 and img2
        /// with whole bin numbers, then the pairs are counted with img2's bin as the row.
        /// </summary>
        void s_histogram_2D(ref float[] hist, int bn, short[] img1, short[] img2, int nn)
        {
            int i;
            for (i = 0; i < bn * bn; i++) hist[i] = 0;
            s_chlevel(img1, nn, bn);
            s_chlevel2(img2, nn, bn);

            for (i = 0; i < nn; i++)
            {
                hist[img2[i] * bn + img1[i]]++;

            }
        }
        /// <summary>
        /// Same linear rescale as chlevel, but the short cast truncates each value to a whole bin:
        /// with min 0, max 100 and bn 64, 99 becomes 63. min and max are held as float, so the
        /// division is floating point.
        /// </summary>
        void s_chlevel(short[] img, int nn, int bn)
        {
            int i;
            float max, min;
            max = min = img[0];
            for (i = 1; i < nn; i++)
            {
                if (img[i] > max) max = img[i];
                if (img[i] < min) min = img[i];

            }
            for (i = 0; i < nn; i++)
            {
                img[i] = (short)((int)bn * (img[i] - min) / (max - min));
                if ((int)img[i] == bn)
                {
                    img[i] = (short)(bn - 1);
                }

            }

        }
        /// <summary>
        /// Inverted version: max becomes bin 0 and min becomes bn, which is folded to bn - 1.
        /// </summary>
        void s_chlevel2(short[] img, int nn, int bn)
        {
            int i;
            float max, min;
            max = min = img[0];
            for (i = 1; i < nn; i++)
            {

                if (img[i] > max) max = img[i];
                if (img[i] < min) min = img[i];

            }
            for (i = 0; i < nn; i++)
            {

                img[i] = (short)((int)bn * (max - img[i]) / (max - min));
                if ((int)img[i] == bn)
                {
                    img[i] = (short)(bn - 1);
                }
            }

        }

        /// <summary>
        /// Box-limited short version of histogram_2D_division, with the same mt values and box
        /// bounds.
        /// </summary>
        void s_histogram_2D_division(ref float[] hist, int bn, short[] img1, short[] img2, int nn, int startX, int endX, int startY, int endY)
        {
            int i;
            for (i = 0; i < bn * bn; i++) hist[i] = 0;
            int j;
            float mt;

            if (Nx == 128)
            {
                mt = 0.5f;
            }
            else if (Nx == 256)
            {
                mt = 1f;
            }
            else
            {
                mt = 2f;
            }

            s_chlevel_division(img1, nn, bn, mt, startX, endX, startY, endY);
            s_chlevel2_division(img2, nn, bn, mt, startX, endX, startY, endY);

            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (int k = 0; k < Nz; k++)
                    {
                        hist[img2[k * Nx * Ny + i * Nx + j] * bn + img1[k * Nx * Ny + i * Nx + j]]++;
                    }

                }
            }

        }

        /// <summary>
        /// Box rescale for short volumes. Only voxels inside the box become bin numbers; the others
        /// keep their raw values.
        /// </summary>
        void s_chlevel_division(short[] img, int nn, int bn, float mt, int startX, int endX, int startY, int endY)
        {
            int i, j;
            float max, min;
            max = min = img[(int)(startY * mt) * Nx + (int)(startX * mt)];
            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (int k = 0; k < Nz; k++)
                    {

                        if (img[k * Nx * Ny + i * Nx + j] > max) max = img[k * Nx * Ny + i * Nx + j];
                        if (img[k * Nx * Ny + i * Nx + j] < min) min = img[k * Nx * Ny + i * Nx + j];
                    }

                }
            }

            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (int k = 0; k < Nz; k++)
                    {
                        img[k * Nx * Ny + i * Nx + j] = (short)(bn * (img[k * Nx * Ny + i * Nx + j] - min) / (max - min));
                        if (img[k * Nx * Ny + i * Nx + j] == bn)
                        {
                            img[k * Nx * Ny + i * Nx + j] = (short)(bn - 1);
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Box rescale with the inverted mapping for short volumes, covering the same voxels as
        /// s_chlevel_division.
        /// </summary>
        void s_chlevel2_division(short[] img, int nn, int bn, float mt, int startX, int endX, int startY, int endY)
        {
            int i, j;
            float max, min;
            max = min = img[(int)(startY * mt) * Nx + (int)(startX * mt)];
            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (int k = 0; k < Nz; k++)
                    {

                        if (img[k * Nx * Ny + i * Nx + j] > max) max = img[k * Nx * Ny + i * Nx + j];
                        if (img[k * Nx * Ny + i * Nx + j] < min) min = img[k * Nx * Ny + i * Nx + j];
                    }

                }
            }
            for (j = (int)(startX * mt); j < (int)((endX + startX) * mt); j++)
            {
                for (i = (int)(startY * mt); i < (int)((endY + startY) * mt); i++)
                {
                    for (int k = 0; k < Nz; k++)
                    {

                        img[k * Nx * Ny + i * Nx + j] = (short)(bn * (max - img[k * Nx * Ny + i * Nx + j]) / (max - min));
                        if (img[k * Nx * Ny + i * Nx + j] == bn)
                        {
                            img[k * Nx * Ny + i * Nx + j] = (short)(bn - 1);
                        }
                    }

                }
            }

        }


        /// <summary>
        /// In-place short version of rotate_xy. The interpolated sum is cast to short, which drops
        /// the fraction, so 10.9 becomes 10.
        /// </summary>
        void s_rotate_xy(short[] img, int nx, int ny, int nz, double dx, double dy, double xy_th)
        {

            int z, x, y, j, l, m, n;
            double a, b, r, s;
            double sita, cosy;
            short[] IMG = new short[nx * ny * nz];

            for (x = 0; x < nx * ny * nz; x++)
            {
                IMG[x] = 0;

            }


            sita = Math.Sin(xy_th * PI / 180);
            cosy = Math.Cos(xy_th * PI / 180);

            for (z = 0; z < nz; z++)
                for (y = 0; y < ny; y++)
                    for (x = 0; x < nx; x++)
                    {
                        b = y + dy;
                        a = x - dx;
                        r = (a - nx / 2) * cosy - (ny / 2 - b) * sita + nx / 2;
                        l = (int)r;
                        n = l + 1;
                        if (l >= 0 && n <= nx - 1)
                        {
                            s = ny / 2 - (a - nx / 2) * sita - (ny / 2 - b) * cosy;
                            j = (int)s;
                            m = j + 1;
                            if (j >= 0 && m <= ny - 1)
                            {

                                IMG[z * nx * ny + y * nx + x] =
                                    (short)((n - r) * (m - s) * img[z * nx * ny + j * nx + l]
                                    + (r - l) * (m - s) * img[z * nx * ny + j * nx + n]
                                    + (n - r) * (s - j) * img[z * nx * ny + m * nx + l]
                                    + (r - l) * (s - j) * img[z * nx * ny + m * nx + n]);

                            }

                        }


                    }
            for (x = 0; x < nx * ny * nz; x++)
            {
                img[x] = IMG[x];

            }

        }

    }
}
