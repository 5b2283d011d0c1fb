/*
 * Runs a radix-2 FFT along each row of a row-major complex array kept as separate real and
 * imaginary parts, and transposes such arrays in place so columns can be processed as rows. fft1d
 * allocates the shared working fields and has FFTInit fill the sine, cosine and bit-reversal
 * tables. Then, for each row, it loads xr and xi with the halves swapped, calls FFT and stores the
 * result back with the same swap. FFT runs the butterflies, calls bitrev and scales only the
 * inverse, and fft1d sets the fields to null before returning.
 */
using System;

namespace _06image
{
    /// <summary>
    /// ClassFFT の概要の説明です
    /// </summary>
    class ClassFFT
    {
        /// <summary>
        /// Working row, nx long, transformed in place by FFT.
        /// </summary>
        double[] xr, xi;				/* input data */
        double[] si, co;
        /// <summary>
        /// brv[i] is i with its log2(nx) low bits reversed.
        /// </summary>
        ushort[] brv;
        /* Trans Pose */
        public void transpose(float[] fr, int nx, int ny) {
            float[] buf;
            int x, y;

            buf = new float[nx * ny];

            for (y = 0; y < ny; y++) {
                for (x = 0; x < nx; x++) {
                    // Element (x, y) moves to row x, column y of an nx-row result; with nx=3 and
                    // ny=2, fr[5] goes to buf[5] and fr[1] goes to buf[2].
                    buf[x * ny + y] = fr[y * nx + x];
                }
            }

            for (x = 0; x < nx * ny; x++) {
                fr[x] = buf[x];
            }
            buf = null;
        }

        public void transpose(double[] fr, int nx, int ny) {
            double[] buf;
            int x, y;

            buf = new double[nx * ny];

            for (y = 0; y < ny; y++) {
                for (x = 0; x < nx; x++) {
                    buf[x * ny + y] = fr[y * nx + x];
                }
            }

            for (x = 0; x < nx * ny; x++) {
                fr[x] = buf[x];
            }
            buf = null;
        }
        /* Main Root */
        public void fft1d(int ir, float[] fr, float[] fi, int nx, int ny) {
            int i, j;                 /* Data Counter */

            xr = new double[nx];
            xi = new double[nx];
            si = new double[nx / 2];
            co = new double[nx / 2];
            brv = new ushort[nx];

            // The tables must be filled after the arrays above exist and before FFT runs.
            FFTInit(nx);

            for (j = 0; j < ny; j++) {
                // With nx=4, a row a,b,c,d enters as c,d,a,b, and outputs X0..X3 are stored as
                // X2,X3,X0,X1, so the zero-frequency term lands at index nx/2.
                for (i = 0; i < nx / 2; i++) {		/* x Data sort */
                    xr[i] = fr[j * nx + nx / 2 + i];
                    xr[i + nx / 2] = fr[j * nx + i];
                    xi[i] = fi[j * nx + nx / 2 + i];
                    xi[i + nx / 2] = fi[j * nx + i];
                }

                FFT(ir, nx);

                for (i = 0; i < nx / 2; i++) {		/* x Data sort */
                    fr[j * nx + nx / 2 + i] = (float)xr[i];
                    fr[j * nx + i] = (float)xr[i + nx / 2];
                    fi[j * nx + nx / 2 + i] = (float)xi[i];
                    fi[j * nx + i] = (float)xi[i + nx / 2];
                }
            }

            xr = null;
            xi = null;
            si = null;
            co = null;
            brv = null;
        }

        public void fft1d(int ir, double[] fr, double[] fi, int nx, int ny) {
            int i, j;                 /* Data Counter */

            xr = new double[nx];
            xi = new double[nx];
            si = new double[nx / 2];
            co = new double[nx / 2];
            brv = new ushort[nx];

            FFTInit(nx);

            for (j = 0; j < ny; j++) {
                for (i = 0; i < nx / 2; i++) {		/* x Data sort */
                    xr[i] = fr[j * nx + nx / 2 + i];
                    xr[i + nx / 2] = fr[j * nx + i];
                    xi[i] = fi[j * nx + nx / 2 + i];
                    xi[i + nx / 2] = fi[j * nx + i];
                }

                FFT(ir, nx);

                for (i = 0; i < nx / 2; i++) {		/* x Data sort */
                    fr[j * nx + nx / 2 + i] = xr[i];
                    fr[j * nx + i] = xr[i + nx / 2];
                    fi[j * nx + nx / 2 + i] = xi[i];
                    fi[j * nx + i] = xi[i + nx / 2];
                }
            }

            xr = null;
            xi = null;
            si = null;
            co = null;
            brv = null;
        }

        void bitrev(int nx) {
            int i, j;
            double tr, ti;

            for (i = 0; i < nx; i++) {
                j = brv[i];
                // Swapping only when i < j exchanges each pair once; indices that are their own
                // reversal stay put.
                if (i < j) {
                    tr = xr[i];
                    ti = xi[i];
                    xr[i] = xr[j];
                    xi[i] = xi[j];
                    xr[j] = tr;
                    xi[j] = ti;
                }
            }
        }

        void FFT(int ir, int nx) {
            /* Sub-Routine of FFT */
            /* passed data from Main-Routine */
            int i, j, k, l;    /* Loop Counter */
            int lx, ix, lf, lb; /* Step of Butterfly Calculation */
            int le, le2, nk;    /* Number of Execution, Steps of Calculation */
            double xt, yt;          /* Tempral Data */
            double c, s;            /* Sine, Cosine Data */

            le = nx; lx = 1;
            // Each stage halves le and doubles lx, pairing lb with lb+le under twiddle index
            // (j−1)·lx; for nx=8 the pairs are (0,4)…(3,7), then (0,2),(1,3),(4,6),(5,7), then
            // adjacent pairs.
            for (k = 1; k <= nx / 2; k = k * 2) {
                nk = 0; le2 = le; le = le / 2;
                for (j = 1; j <= le; j++) {
                    ix = j - le2;
                    c = co[nk];
                    // With ir = -1 the twiddle is conjugated, which gives the inverse transform.
                    s = ir * si[nk];
                    nk = nk + lx;
                    for (lf = le2; lf <= nx; lf = lf + le2) {
                        lb = lf + ix - 1;
                        l = lb + le;
                        xt = xr[lb] - xr[l];
                        yt = xi[lb] - xi[l];
                        xr[lb] = xr[lb] + xr[l];
                        xi[lb] = xi[lb] + xi[l];
                        // Multiplies the difference by (c − i·s), which is e^(−iθ) when ir is 1.
                        xr[l] = c * xt + s * yt;
                        xi[l] = c * yt - s * xt;
                    }
                }
                lx = lx + lx;
            }
            // The butterfly output is in bit-reversed order, so this reorder must come after the
            // stages.
            bitrev(nx);

            // Scaling by 1/nx only on the inverse lets a forward pass followed by an inverse pass
            // return the input.
            if (ir == -1) {
                for (i = 0; i < nx; i++) {
                    xr[i] = xr[i] / nx;
                    xi[i] = xi[i] / nx;
                }
            }
            return;
        }

        ushort br(int nx, uint nn) {
            int m;
            ushort jj;
            uint j1;

            m = nx / 2; jj = 0; j1 = 1;
            // Shifts each bit of nn, low to high, into jj; with nx=8 and nn=3 (011), jj goes 1, 3,
            // then 6 (110).
            for (j1 = 1; j1 <= m; j1 = j1 * 2) {
                jj = (ushort)(jj * 2);
                if ((nn & j1) != 0) jj++;
            }
            return jj;
        }

        void FFTInit(int nx) {
            int i;
            double d;

            d = 2.0 * System.Math.PI / nx;
            // Cosines reuse the sines shifted by a quarter period, as cos θ = −sin(θ−π/2) and cos
            // θ = sin(θ+π/2); with nx=8, co[0]=si[2]=1 and co[2]=−si[0]=0.
            for (i = 0; i < nx / 4; i++) {	/* Calculate Sine-Waves */
                si[i] = System.Math.Sin(d * i);
                co[i + nx / 4] = -si[i];
            }
            for (i = nx / 4; i < nx / 2; i++) {
                si[i] = System.Math.Sin(d * i);
                co[i - nx / 4] = si[i];
            }
            for (i = 0; i < nx; i++) {		/* Bit Reverse Sort */
                brv[i] = br(nx, (uint)i);
            }
        }
    }
}
