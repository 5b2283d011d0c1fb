/*
 * Tests the numeric routines behind the viewer on small hand-built inputs with known answers:
 * mutual-information scoring of a joint histogram in MI and NMI modes, the simplex search s_simp
 * on a quadratic bowl, the shift-and-turn transforms on float and short volumes, and how a short
 * slice wider than tall is drawn. Each test builds and disposes its own Viewer. Several tests
 * write static fields of Form1, such as MAX_LOOP and the window limits, which every test shares,
 * so MAX_LOOP is put back in a finally block.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Registration_Vewer_Ver._2;
using Xunit;

public class RuleTests
{
	[Fact]
	public void MutualInformationAndItsNormalisedFormOfAJointHistogram()
	{
		using (var v = new Viewer(false))
		{
			// The closure reads whichever radio button is checked when it is called, so the same
			// call gives MI here and NMI after radio_NMI is checked.
			Func<double> score = () => (double)Ui.Call(v.F, "mutual", new float[] { .4f, .1f, .1f, .4f }, 2);
			// MI = sum p log2(p / (pa pb)) = 0.8 log2 1.6 + 0.2 log2 0.4
			Assert.Equal(0.8 * Math.Log(1.6, 2) + 0.2 * Math.Log(0.4, 2), score(), 5);
			v.Get<RadioButton>("radio_NMI").Checked = true;
			// H(A) = H(B) = 1 bit, so NMI = 1000 * 2 / (2 - MI) = 1161.5
			Assert.Equal(1161.5, score(), 1);
			// A perfectly paired two-bin histogram has MI = H(A) = H(B) = H(A,B) = 1 bit, so NMI =
			// 1000 * 2 / 1 = 2000.
			Assert.Equal(2000, (double)Ui.Call(v.F, "mutual", new float[] { .5f, 0, 0, .5f }, 2), 3);
			// As many bins as the spinner allows: equal volumes share 8 bits, so NMI = 1000 * 16 / 8
			var diagonal = new float[256 * 256];
			// i * 257 = i * 256 + i puts a 1 at row i, column i, the diagonal of the 256 x 256
			// histogram.
			for (int i = 0; i < 256; i++) diagonal[i * 257] = 1;
			Assert.Equal(2000, (double)Ui.Call(v.F, "mutual", diagonal, 256), 2);
			v.Get<RadioButton>("radio_MI").Checked = true;
			// The diagonal is written again so the MI call sees the same input as the NMI call,
			// whatever the first call left in the array.
			for (int i = 0; i < 256; i++) diagonal[i * 257] = 1;
			Assert.Equal(8, (double)Ui.Call(v.F, "mutual", diagonal, 256), 4);
		}
	}

	/// <summary>
	/// Has its single minimum of 0 at (1, -2, 0.5); the third axis is four times as steep, so the
	/// search must handle unequal curvature.
	/// </summary>
	public static double Bowl(double[] t)
	{
		return (t[0] - 1) * (t[0] - 1) + (t[1] + 2) * (t[1] + 2) + 4 * (t[2] - 0.5) * (t[2] - 0.5);
	}

	[Fact]
	public void SimplexFindsTheMinimumOfABowl()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			// s_simp takes its function as an array of the non-public nested delegate type f1, so
			// Bowl is wrapped in a one-element array of it through reflection.
			Type f1 = typeof(Form1).GetNestedType("f1", BindingFlags.NonPublic);
			Array funk = Array.CreateInstance(f1, 1);
			funk.SetValue(Delegate.CreateDelegate(f1, typeof(RuleTests).GetMethod("Bowl")), 0);
			// Only rows 0..3 and columns 0..2 are used: the start simplex is the origin plus one
			// vertex 3 along each axis, and y must hold Bowl of each row before the call.
			var p = new double[10][];
			for (int i = 0; i < 10; i++) p[i] = new double[10];
			p[1][0] = p[2][1] = p[3][2] = 3;
			var y = new double[10];
			for (int i = 0; i < 4; i++) y[i] = Bowl(p[i]);
			typeof(Form1).GetField("plane_no", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(v.F, 7);
			// Arguments are vertices, their values, 3 dimensions, tolerance 1e-10 and the function
			// array. A count of 1..999 means it converged before MAX_LOOP, which is 1000.
			int n = (int)Ui.Call(v.F, "s_simp", p, y, 3, 1e-10, funk, v.F, EventArgs.Empty);
			Assert.InRange(n, 1, 999);
			// On return row 0 holds the best vertex.
			Assert.Equal(1, p[0][0], 2);
			Assert.Equal(-2, p[0][1], 2);
			Assert.Equal(0.5, p[0][2], 2);
			Assert.Equal(0, y[0], 4);

			// A search that does not converge returns its best vertex after MAX_LOOP evaluations.
			p[1][0] = p[2][1] = p[3][2] = 3;
			// The values are recomputed so y matches the reset rows of p.
			for (int i = 0; i < 4; i++) y[i] = Bowl(p[i]);
			Form1.MAX_LOOP = 20;
			try { n = (int)Ui.Call(v.F, "s_simp", p, y, 3, 0.0, funk, v.F, EventArgs.Empty); }
			finally { Form1.MAX_LOOP = 1000; }
			// A tolerance of 0 is never met, so the count stops at the limit of 20 or a few
			// evaluations past it, since one step can take several.
			Assert.InRange(n, 20, 30);
			for (int i = 1; i < 4; i++) Assert.True(y[0] <= y[i]);
		}
	}

	[Fact]
	public void TransformsShiftAndTurnEachPlane()
	{
		using (var v = new Viewer(false))
		{
			// Voxel (x, y, z) of the 8 x 8 x 4 ramp holds x + 10y + 100z, so every value names the
			// position it came from.
			Func<float[]> ramp = () => { var a = new float[8 * 8 * 4]; for (int i = 0; i < a.Length; i++) a[i] = i % 8 + 10 * (i / 8 % 8) + 100 * (i / 64); return a; };
			float[] img = ramp();
			// The three numbers after the dimensions are two shifts and an angle in degrees: a
			// shift of 2 in x, then below a 90 degree turn with no shift.
			Ui.Call(v.F, "rotate_xy", img, 8, 8, 4, 2.0, 0.0, 0.0);
			Assert.Equal(103 + 30, img[64 + 3 * 8 + 5]);           // (5, 3, 1) now holds (3, 3, 1)
			Assert.Equal(0, img[64 + 3 * 8 + 1]);                  // nothing comes in from the left
			img = ramp();
			Ui.Call(v.F, "rotate_xy", img, 8, 8, 4, 0.0, 0.0, 90.0);
			Assert.Equal(2 + 50, img[3 + 2 * 8], 3);               // (3, 2) now holds (2, 5): a quarter turn
			img = ramp();
			Ui.Call(v.F, "rotate_zy", img, 8, 8, 4, 1.0, 0.0, 0.0);
			Assert.Equal(200 + 30 + 4, img[64 + 3 * 8 + 4], 3);    // (4, 3, 1) now holds (4, 3, 2)
			img = ramp();
			Ui.Call(v.F, "rotate_zx", img, 8, 8, 4, 1.0, 0.0, 0.0);
			Assert.Equal(200 + 30 + 4, img[64 + 3 * 8 + 4], 3);
			img = ramp();
			var s = new short[img.Length];
			for (int i = 0; i < s.Length; i++) s[i] = (short)img[i];
			// The short version must give the same shifted value as the float one.
			Ui.Call(v.F, "s_rotate_xy", s, 8, 8, 4, 2.0, 0.0, 0.0);
			Assert.Equal(103 + 30, s[64 + 3 * 8 + 5]);
		}
	}

	[Fact]
	public void ShortSlicesWiderThanTallUseTheShortWindow()
	{
		using (var v = new Viewer(false))
		{
			// A 256 x 64 side view in a 256 x 256 buffer, as a 256 x 256 x 64 volume gives.
			var top = new short[256 * 256];
			// The slice is 256 wide and 64 tall; rows 0..15 stay 0.
			for (int i = 256 * 16; i < 256 * 64; i++) top[i] = 100;   // rows 16..63 hold 100
			var zero = new short[256 * 256];
			// The window limits are set so 100 sits at the top of the range.
			Form1.min = 0; Form1.max = 100; Form1.max2 = 100;
			Form1.fmin = 0; Form1.fmax = 1000; Form1.fmin2 = 0; Form1.fmax2 = 1000;
			var pic = new PictureBox();
			// The expected red channel is the mean of 255 and R of 0.
			int expected = (255 + (int)Ui.Call(v.F, "R", 0)) / 2;
			Ui.Call(v.F, "r2display", top, zero, 256, 64, pic);
			Assert.Equal(expected, ((Bitmap)pic.Image).GetPixel(10, 40).R);    // row 40 shows row 20
			Ui.Call(v.F, "f2s_display", top, zero, 256, 64, pic);
			Assert.Equal(expected, ((Bitmap)pic.Image).GetPixel(10, 40).R);
		}
	}
}
