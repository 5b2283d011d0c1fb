using System;

namespace _06image
{
    /// <summary>
    /// Test images for the demos.
    /// </summary>
    class ClassMakePhantom
    {
        /// <summary>
        /// Shepp-Logan head phantom: ten ellipses over [-1,1] x [-1,1] (x right, y up, row 0 at
        /// the top), each adding its grey level inside it. Columns: centre x, centre y, semi-axis
        /// along x, semi-axis along y, rotation in degrees, grey level.
        /// </summary>
        static readonly double[,] shepp = {
            {  0.0,   0.0,    0.69,   0.92,    0.0,  2.0  },
            {  0.0,  -0.0184, 0.6624, 0.874,   0.0, -0.98 },
            {  0.22,  0.0,    0.11,   0.31,  -18.0, -0.02 },
            { -0.22,  0.0,    0.16,   0.41,   18.0, -0.02 },
            {  0.0,   0.35,   0.21,   0.25,    0.0,  0.01 },
            {  0.0,   0.1,    0.046,  0.046,   0.0,  0.01 },
            {  0.0,  -0.1,    0.046,  0.046,   0.0,  0.01 },
            { -0.08, -0.605,  0.046,  0.023,   0.0,  0.01 },
            {  0.0,  -0.605,  0.023,  0.023,   0.0,  0.01 },
            {  0.06, -0.605,  0.023,  0.046,   0.0,  0.01 }
        };

        /// <summary>
        /// Adds the phantom into fr, an nx by ny row-major image the caller has zeroed.
        /// </summary>
        public void make_shepp(double[] fr, int nx, int ny) {
            for (int k = 0; k < shepp.GetLength(0); k++) {
                double th = shepp[k, 4] * Math.PI / 180;
                double cost = Math.Cos(th), sint = Math.Sin(th);
                for (int j = 0; j < ny; j++) {
                    // Pixel centres: row j lies at y = 1 - (2j+1)/ny, column i at x = (2i+1)/nx - 1.
                    double y = 1.0 - (2.0 * j + 1) / ny - shepp[k, 1];
                    for (int i = 0; i < nx; i++) {
                        double x = (2.0 * i + 1) / nx - 1.0 - shepp[k, 0];
                        double u = (x * cost + y * sint) / shepp[k, 2];
                        double v = (-x * sint + y * cost) / shepp[k, 3];
                        if (u * u + v * v <= 1.0) fr[j * nx + i] += shepp[k, 5];
                    }
                }
            }
        }
    }
}
