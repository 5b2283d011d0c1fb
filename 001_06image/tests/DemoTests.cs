/*
 * Tests Form1's demo windows end to end. Each test clicks a menu item to open a demo, drives that
 * demo's buttons, spinners and radio buttons by name, and then checks Form1's image buffer, size
 * and labels. Shepp builds the phantom the demos load, and Corr scores reconstructions against it.
 * xUnit creates a new class instance for every test, so each test starts with its own freshly
 * shown Form1, which Dispose removes afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using _06image;
using Xunit;

public class DemoTests : IDisposable
{
	readonly Form1 f = new Form1();

	public DemoTests() { f.Show(); }
	public void Dispose() { f.Dispose(); }

	static double[] Shepp(int n)
	{
		// This is an n by n row-major buffer, with make_shepp given n as both width and height.
		var p = new double[n * n];
		new ClassMakePhantom().make_shepp(p, n, n);
		return p;
	}

	// Pearson correlation: 1 for a reconstruction equal to the phantom up to scale and offset.
	static double Corr(double[] a, double[] b)
	{
		// For b = 2a + 1, ab = 2aa and bb = 4aa, so the result is 2aa / 2aa = 1. A constant array
		// makes both ab and aa*bb zero, and the result is then NaN.
		double ma = a.Average(), mb = b.Average(), ab = 0, aa = 0, bb = 0;
		for (int i = 0; i < a.Length; i++)
		{
			ab += (a[i] - ma) * (b[i] - mb);
			aa += (a[i] - ma) * (a[i] - ma);
			bb += (b[i] - mb) * (b[i] - mb);
		}
		return ab / Math.Sqrt(aa * bb);
	}

	/// <summary>
	/// Press clicks the named button, Set writes a spinner's Value, and Choose checks a radio
	/// button; all three look the control up inside the given form.
	/// </summary>
	static void Press(Form demo, string button) { Ui.Get<Button>(demo, button).PerformClick(); }
	static void Set(Form demo, string spinner, decimal v) { Ui.Get<NumericUpDown>(demo, spinner).Value = v; }
	static void Choose(Form demo, string radio) { Ui.Get<RadioButton>(demo, radio).Checked = true; }

	[Fact]
	public void PhantomHasTheTenEllipsesGreyLevels()
	{
		double[] p = Shepp(256);
		// Maps x in [-1, 1) to column (x+1)*128 and y to row (1-y)*128, so positive y is near row
		// 0; for example, at(0, 0.91) reads row 11, column 128.
		Func<double, double, double> at = (x, y) => p[(int)((1 - y) * 128) * 256 + (int)((x + 1) * 128)];
		// The point (-0.99, 0) lies outside the skull ellipse, so the value there is exactly zero.
		Assert.Equal(0.0, at(-0.99, 0.0));
		Assert.Equal(2.0, at(0.0, 0.91), 9);                    // skull
		Assert.Equal(1.02, at(0.0, 0.7), 9);                    // brain
		Assert.Equal(1.0, at(0.22, 0.0), 9);                    // right ventricle
		Assert.Equal(1.0, at(-0.22, 0.0), 9);                   // left ventricle
		Assert.Equal(1.03, at(0.0, 0.35), 9);
		Assert.Equal(1.03, at(0.0, 0.1), 9);
		Assert.Equal(1.03, at(-0.08, -0.605), 9);
		// Ellipse 3 leans by -18 degrees: its top end is shifted to the right, its bottom end to the left.
		Assert.Equal(1.0, at(0.26, 0.27), 9);
		Assert.Equal(1.0, at(0.18, -0.27), 9);
		// Mirroring x moves the point off the tilted ellipse, leaving only the brain's 1.02.
		Assert.Equal(1.02, at(0.26, -0.27), 9);
	}

	[Fact]
	public void DemoToolbarsLoadPhantomLenaMainImageAndReset()
	{
		// Opening the resampling demo loads the phantom as the image and checks the menu item.
		f.menuItemDResampling.PerformClick();
		var demo = Ui.Get<Form307resamp>(f, "form307");
		Assert.Equal("デモ - [リサンプリング]", f.Text);
		Assert.Equal("Shepp画像", f.labelFname.Text);
		Assert.Equal(Shepp(256), f.imf);
		// A generated image leaves the file update, update-all and endian commands disabled.
		Assert.False(f.menuItemFUpdate.Enabled || f.toolStripButtonUpdateAll.Enabled || f.menuItemFEndian.Enabled);
		Assert.Equal(2.0, f.max);

		Ui.Click(demo, "toolStripLenaImage");
		Assert.Equal(512, f.nx);
		Assert.Equal("[ 512x512 float ]", f.labelSize.Text);
		Assert.Equal(255, f.imf[1000]);                          // the blank placeholder picture

		Ui.Click(demo, "toolStripSheppImage");
		// GetImage stores the current image, with imf[0] = 5, as the reset point. Reset then
		// brings back 5 after the edit to 7 and recomputes max as 5, which is above the phantom's
		// 2.
		f.imf[0] = 5;
		Ui.Click(demo, "toolStripGetImage");
		f.imf[0] = 7;
		Ui.Click(demo, "toolStripResetImage");
		Assert.Equal(5, f.imf[0]);
		Assert.Equal(5, f.max);

		// A second click on the same menu item closes the demo and clears the check mark.
		f.menuItemDResampling.PerformClick();
		Assert.True(demo.IsDisposed);
		Assert.False(f.menuItemDResampling.Checked);
	}

	[Fact]
	public void NoiseHasTheChosenDeviationAndCancelLeavesTheImage()
	{
		// With a zero image, the mean and deviation measured afterwards are those of the noise
		// alone.
		f.nx = f.ny = 256;
		f.imf = new double[256 * 256];
		var noise = new Form390addnoise { form1 = f };
		noise.Show();   // the demos show it modally; a test can't
		// Cancel runs before any noise is asked for, so every value must still be 0.
		Ui.Get<Button>(noise, "buttonCancel").PerformClick();
		Assert.All(f.imf, v => Assert.Equal(0, v));
		noise = new Form390addnoise { form1 = f };
		noise.Show();
		Set(noise, "numericUpDownSD", 10);
		Ui.Get<Button>(noise, "buttonOK").PerformClick();
		double mean = f.imf.Average();
		double sd = Math.Sqrt(f.imf.Select(v => (v - mean) * (v - mean)).Average());
		// With 65536 samples, the mean's standard error is about 10/256 ≈ 0.04 and the deviation's
		// about 10/sqrt(2·65536) ≈ 0.03, so ±0.2 leaves a wide margin.
		Assert.InRange(mean, -0.2, 0.2);
		Assert.InRange(sd, 9.8, 10.2);
		// OK both applies the noise and closes the dialog.
		Assert.True(noise.IsDisposed);
	}

	[Fact]
	public void ResamplingZoomsByThePixelLengthAndShiftsAndRotates()
	{
		f.menuItemDResampling.PerformClick();
		var demo = Ui.Get<Form307resamp>(f, "form307");
		double[] p = Shepp(256);
		Choose(demo, "radioButtonNearest");
		Set(demo, "numericUpDownPixel", 0.5m);
		Press(demo, "buttonResampling");
		Assert.Equal(256, f.nx);
		// Output (i, j) reads source ((i-128)/2+128, (j-128)/2+128).
		Assert.Equal(p[(40 / 2 + 64) * 256 + 10 / 2 + 64], f.imf[40 * 256 + 10]);
		Ui.Click(demo, "toolStripResetImage");
		Choose(demo, "radioButtonLinear");
		Set(demo, "numericUpDownPixel", 1);
		// Size 128 at pixel 1 crops the centre, so output (30, 20) reads source (94, 84).
		Set(demo, "numericUpDownImageSize", 128);
		Press(demo, "buttonResampling");
		Assert.Equal("[ 128x128 float ]", f.labelSize.Text);
		Assert.Equal(p[(64 + 30) * 256 + 64 + 20], f.imf[30 * 128 + 20], 9);
		Ui.Click(demo, "toolStripResetImage");
		// The cubic kernel returns the exact source value where output pixels land on source
		// samples.
		Choose(demo, "radioButton3Polynomial");
		Press(demo, "buttonResampling");
		Assert.Equal(p[(64 + 30) * 256 + 64 + 20], f.imf[30 * 128 + 20], 9);

		Ui.Click(demo, "toolStripSheppImage");
		// Changing MoveX redraws at once without pressing buttonResampling: output column 100
		// reads source column 90.
		Set(demo, "numericUpDownMoveX", 10);
		Assert.Equal(p[100 * 256 + 90], f.imf[100 * 256 + 100], 9);
		Set(demo, "numericUpDownMoveX", 0);
		Set(demo, "numericUpDownRotate", 90);
		// A quarter turn stands the two ventricles (grey 1.0, at x = ±0.22) on the y axis.
		Assert.Equal(1.0, f.imf[(128 + 28) * 256 + 128], 6);
		Assert.Equal(1.0, f.imf[(128 - 28) * 256 + 128], 6);

		// Shifts wrap modulo the size, also when they exceed it.
		Set(demo, "numericUpDownRotate", 0);
		Set(demo, "numericUpDownImageSize", 64);
		Press(demo, "buttonResampling");
		// On the 64-pixel image, 100 mod 64 = 36, so a shift of 100 gives the same array as a
		// shift of 36.
		Set(demo, "numericUpDownMoveX", 36);
		double[] by36 = f.imf;
		Set(demo, "numericUpDownMoveX", 100);
		Assert.Equal(by36, f.imf);
	}

	[Fact]
	public void FourierMethodReconstructsThePhantom()
	{
		// Opens the Fourier reconstruction demo, named form308.
		f.menuItemDFourierMethod.PerformClick();
		var demo = Ui.Get<Form308reconft>(f, "form308");
		Press(demo, "buttonOthgonal");                          // no spectrum yet: nothing happens
		Assert.Equal("Shepp画像", f.labelFname.Text);
		Set(demo, "numericUpDownProjection", 128);
		Press(demo, "buttonProjection");
		Set(demo, "numericUpDownProjection", 256);
		Press(demo, "button1DFFT");                             // 128 rows made, 256 asked: nothing happens
		Assert.Equal(128, f.ny);
		Press(demo, "buttonProjection");
		Assert.Equal(256, f.ny);
		// Making the projections also redraws the main display.
		Assert.NotNull(f.pictureBoxDsp.Image);
		Set(demo, "numericUpDownZeroPadding", 2);
		Press(demo, "button1DFFT");
		Choose(demo, "radioButtonPoly");
		Set(demo, "numericUpDownZeroPadding", 4);
		Press(demo, "buttonOthgonal");                          // the spectrum was padded twice, not four times
		Assert.Equal(256, f.ny);
		Assert.NotEqual("直交変換（実部画像）", f.labelFname.Text);
		// Padding set back to 2 matches the spectrum, so the orthogonal step runs this time.
		Set(demo, "numericUpDownZeroPadding", 2);
		Press(demo, "buttonOthgonal");
		Assert.Equal("直交変換（実部画像）", f.labelFname.Text);
		Press(demo, "button2DIFT");
		Assert.Equal("2次元フーリエ逆変換（実部画像）", f.labelFname.Text);
		Assert.Equal(256, f.nx);
		// The assertion message carries the measured correlation, so a failure reports the value.
		Assert.True(Corr(f.imf, Shepp(256)) > 0.9, "correlation " + Corr(f.imf, Shepp(256)));
	}

	[Fact]
	public void FilteredBackProjectionReconstructsThePhantom()
	{
		// Opens the filtered back-projection demo, named form309.
		f.menuItemDFBP.PerformClick();
		var demo = Ui.Get<Form309reconfbp>(f, "form309");
		Set(demo, "numericUpDownProjection", 128);
		Press(demo, "buttonProjection");
		Assert.Equal(128, f.ny);
		Press(demo, "button1DFFT");
		Press(demo, "buttonSheppFiltering");
		Press(demo, "button1DIFT");
		Press(demo, "buttonBackProjection");
		Assert.Equal(256, f.nx);
		Assert.True(Corr(f.imf, Shepp(256)) > 0.9, "correlation " + Corr(f.imf, Shepp(256)));
		double[] image = f.imf;
		Set(demo, "numericUpDownProjection", 200);              // 128 rows made, 200 asked: no step runs
		foreach (string step in new[] { "button1DFFT", "buttonRampFiltering", "buttonSheppFiltering", "button1DIFT", "buttonReal", "buttonImaginary", "buttonBackProjection" })
			Press(demo, step);
		Assert.Equal(image, f.imf);
		Set(demo, "numericUpDownProjection", 128);
		Press(demo, "button1DFFT");                             // a second reconstruction from the same projections
		Assert.Equal(128, f.ny);
		Press(demo, "buttonSheppFiltering");
		Press(demo, "button1DIFT");
		Press(demo, "buttonBackProjection");
		// The same projections and the same filter must reproduce the image exactly.
		Assert.Equal(image, f.imf);

		// The second path uses 256 angles, a ramp filter and an explicit Real step before back
		// projection.
		Ui.Click(demo, "toolStripResetImage");
		Set(demo, "numericUpDownProjection", 256);
		Press(demo, "buttonProjection");
		Press(demo, "button1DFFT");
		Press(demo, "buttonRampFiltering");
		Press(demo, "button1DIFT");
		Press(demo, "buttonReal");
		Assert.Equal(256, f.ny);
		Press(demo, "buttonBackProjection");
		Assert.True(Corr(f.imf, Shepp(256)) > 0.9, "correlation " + Corr(f.imf, Shepp(256)));
	}

	[Fact]
	public void RealAndImaginaryPartsOfFewerProjectionsThanRowsShowBlankRowsFromPa()
	{
		f.menuItemDFBP.PerformClick();
		var demo = Ui.Get<Form309reconfbp>(f, "form309");
		Set(demo, "numericUpDownProjection", 64);   // 64 angles padded 4 times: as many values as the 256² image
		Press(demo, "buttonProjection");
		Press(demo, "button1DFFT");
		// These are taken right after the FFT; they must come back as the first 64 rows once
		// buttonReal fills a 256-row image.
		double[] real = f.imf;
		Press(demo, "buttonImaginary");
		// This is cloned so the later comparison holds its own copy of the values.
		double[] imaginary = (double[])f.imf.Clone();
		Press(demo, "buttonReal");
		Assert.Equal(256, f.ny);
		Assert.Equal(256 * 256, f.imf.Length);
		Assert.Equal(real, f.imf.Take(256 * 64));
		// Rows 64 to 255 are zero padding.
		Assert.All(f.imf.Skip(256 * 64), v => Assert.Equal(0, v));
		Press(demo, "buttonImaginary");
		Assert.Equal(imaginary, f.imf);
		Assert.Contains(imaginary.Take(256 * 64), v => v != 0);
		Assert.All(imaginary.Skip(256 * 64), v => Assert.Equal(0, v));
	}

	[Fact]
	public void FanBeamWithFewerAnglesThanRowsReconstructsBothWays()
	{
		// Opens the fan-beam demo, named form311.
		f.menuItemDFan.PerformClick();
		var demo = Ui.Get<Form311reconfan>(f, "form311");
		Set(demo, "numericUpDownProjection", 128);
		Press(demo, "buttonProjection");
		Assert.Equal(128, f.ny);
		// The parallel path rebins the fan data to parallel projections and then runs filtered
		// back projection.
		Press(demo, "buttonFanPara");
		Press(demo, "buttonFBP");
		Assert.Equal(256, f.nx);
		Assert.True(Corr(f.imf, Shepp(256)) > 0.85, "parallel " + Corr(f.imf, Shepp(256)));
		double[] image = f.imf;
		Set(demo, "numericUpDownProjection", 200);              // 128 rows made, 200 asked: no step runs
		foreach (string step in new[] { "buttonFBP", "buttonFanPara", "buttonCorrectProjection", "buttonFiltering", "buttonWBP" })
			Press(demo, step);
		Assert.Equal(image, f.imf);
		Set(demo, "numericUpDownProjection", 128);
		// Clearing imf shows that buttonFBP rebuilds the image from the stored projections and not
		// from the current image.
		f.imf = new double[256 * 256];
		Press(demo, "buttonFBP");                               // again, on the same projections
		Assert.Equal(image, f.imf);

		Ui.Click(demo, "toolStripResetImage");
		Set(demo, "numericUpDownProjection", 128);
		Press(demo, "buttonProjection");
		// The direct path corrects, filters and runs weighted back projection on the fan data
		// itself.
		Press(demo, "buttonCorrectProjection");
		Press(demo, "buttonFiltering");
		Press(demo, "buttonWBP");
		Assert.True(Corr(f.imf, Shepp(256)) > 0.85, "direct " + Corr(f.imf, Shepp(256)));
	}
}
