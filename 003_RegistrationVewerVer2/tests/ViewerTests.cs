/*
 * Drives the whole Form1 window through the Viewer helper as a user would. Each test opens two
 * synthetic volumes, in short or float form according to the flag, then sets spinners, radio
 * buttons and check boxes, types into window boxes, raises mouse and key events or presses
 * buttons. It then checks text boxes, pixel colours in the picture boxes and the static slice
 * buffers on Form1. Because those buffers and window limits are static, each assertion reads them
 * straight after the action that filled them, and the overview and Form3 tests find the new
 * windows among the form's owned forms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Registration_Vewer_Ver._2;
using Xunit;

public class ViewerTests
{
	/// <summary>
	/// Offset of voxel (x, y, z) in a 128 x 128 slice volume, x fastest: (60, 70, 8) gives 8 *
	/// 16384 + 70 * 128 + 60 = 140092.
	/// </summary>
	static int Index(int x, int y, int z) { return z * 128 * 128 + y * 128 + x; }
	/// <summary>
	/// Parses with the current culture; used for boxes that may hold decimals.
	/// </summary>
	static double Num(string s) { return double.Parse(s); }

	[Fact]
	public void ShortVolumesOpenIntoTheirPanelsWithWindowAndTitle()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			Assert.Equal(Viewer.Write("v2.img", false), v.F.Text);
			Assert.Equal("1300", v.Text("txtMax"));       // 500 + 800 where two ellipsoids meet
			Assert.Equal("0", v.Text("txtMin"));
			Assert.Equal("1300", v.Text("txtMax2"));
			// Centre slice z = 8, shown twice as large: voxel (60, 70) is grey 500 of 1300.
			int c = (int)(500 / 1300f * 255);
			Assert.Equal(Color.FromArgb(c, c, c).ToArgb(), v.Pixel("pic1_XY", 120, 140).ToArgb());
			Color p = v.Pixel("pic_XY", 120, 140);
			Assert.False(p.R == p.G && p.G == p.B);           // volume 2 in false colour
			Assert.NotNull(v.Get<PictureBox>("picBar").Image);
			Assert.Equal(500, Form1.IMG4[Index(60, 70, 8)]);
		}
	}

	[Fact]
	public void FloatVolumesOpenAndTheWindowBoxesTakeEnter()
	{
		using (var v = new Viewer(true))
		{
			v.OpenBoth(true);
			Assert.Equal(1300f, Form1.fmax);
			Assert.Equal("1300", v.Text("txtMax"));
			Assert.Equal(800f, Form1.fIMG3[Index(45, 40, 9)]);
			var box = v.Get<TextBox>("txtMax");
			box.Text = "500";
			// Only Enter commits the box. fmax becomes 500, so the voxel of 500 now sits at the
			// window top and shows white.
			Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
			Assert.Equal(500f, Form1.fmax);
			Assert.Equal(Color.White.ToArgb(), v.Pixel("pic1_XY", 120, 140).ToArgb());
			box.Text = "600";
			Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('7'));    // a number being typed is not read yet
			Assert.Equal(500f, Form1.fmax);
			// An emptied box, or one holding only a minus sign, changes nothing.
			foreach (var name in new[] { "txtMax", "txtMin", "txtMax2", "txtMin2" })
			{
				box = v.Get<TextBox>(name);
				box.Text = "";
				// A digit keypress on an empty box is not read, and Enter on a lone minus sign
				// cannot parse, so both leave the limits as they were.
				Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('5'));
				box.Text = "-";
				Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
			}
			Assert.Equal(500f, Form1.fmax);
			Assert.Equal(0f, Form1.fmin);
		}
	}

	[Fact]
	public void FusionBlendsBothVolumesAndTheWeightsAndInversionRedraw()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			// button1 switches to registration view, where both panels show the same blended
			// colour.
			v.Press("button1");
			Assert.True(v.Get<RadioButton>("radioRegist").Checked);
			Color equal = v.Pixel("pic1_XY", 120, 140);
			Assert.Equal(equal, v.Pixel("pic_XY", 120, 140));
			Assert.False(equal.R == equal.G && equal.G == equal.B);
			v.Get<NumericUpDown>("numeric_clear").Value = 9;     // grey 10 : colour 1
			Color grey = v.Pixel("pic_XY", 120, 140);
			Func<Color, int> spread = k => Math.Max(k.R, Math.Max(k.G, k.B)) - Math.Min(k.R, Math.Min(k.G, k.B));
			// spread is the gap between the largest and smallest channel, a measure of how
			// coloured a pixel is; weighting grey 10 : 1 must cut it below a third.
			Assert.True(spread(grey) * 3 < spread(equal), grey + " " + equal);
			v.Get<CheckBox>("check_Rev").Checked = true;
			Color inverted = v.Pixel("pic1_XY", 120, 140);
			// Inversion gives 255 minus the grey red channel, give or take 1 for rounding.
			Assert.InRange(inverted.R, 254 - grey.R, 256 - grey.R);
		}
	}

	[Fact]
	public void ClickShowsTheVoxelAndReslicesTheOtherViews()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			// The view is drawn twice as large, so display (100, 60) is voxel (50, 30); txtY shows
			// 128 - 30 = 98.
			Ui.Raise(v.Get<PictureBox>("pic1_XY"), "OnMouseDown", Ui.Mouse(100, 60));
			Assert.Equal("50", v.Text("txtX"));
			Assert.Equal("98", v.Text("txtY"));                   // counted from the bottom
			Assert.Equal(Viewer.Volume(50, 30, 8).ToString(), v.Text("txtval"));
			// The ZY view now holds column x = 50: voxel (y 40, z 9) of ellipsoid c is not in it.
			Assert.Equal(0, Form1.IMG_zy[9 * 128 + 40]);
			Assert.Equal(500, Form1.IMG_zy[8 * 128 + 70]);
		}
	}

	[Fact]
	public void ManualSpinnersMoveAndTurnVolumeTwo()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			// The 800 at x 45 moves 4 voxels to x 49, and both offset boxes mirror the spinner.
			v.Get<NumericUpDown>("numeric_X1").Value = 4;
			Assert.Equal("4", v.Text("txt_X"));
			Assert.Equal("4", v.Text("txt_X2"));
			Assert.Equal(800, Form1.IMG4[Index(49, 40, 9)]);
			Assert.Equal(0, Form1.IMG4[Index(40, 40, 9)]);
			v.Get<NumericUpDown>("numeric_Z1").Value = 1;
			Assert.Equal("1", v.Text("txt_Z"));
			v.Get<NumericUpDown>("numeric_r_xy").Value = 90;
			Assert.Equal("90", v.Text("txt_R_xy"));
		}
	}

	[Fact]
	public void DragModesAreExclusiveAndADragMovesVolumeTwo()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			var xy = v.Get<CheckBox>("checkmanual_xy");
			var zy = v.Get<CheckBox>("checkmanual_zy");
			// Clicking zy and then xy must leave only the xy drag mode checked.
			Ui.Raise(zy, "OnClick", EventArgs.Empty);
			Ui.Raise(xy, "OnClick", EventArgs.Empty);
			Assert.True(xy.Checked);
			Assert.False(zy.Checked || v.Get<CheckBox>("checkmanual_zx").Checked);
			var pic = v.Get<PictureBox>("pic_XY");
			Ui.Raise(pic, "OnMouseDown", Ui.Mouse(100, 100));
			foreach (int x in new[] { 104, 108, 110 })
				Ui.Raise(pic, "OnMouseMove", Ui.Mouse(x, 100));      // 10 pixels are 5 voxels
			// Three moves totalling 10 display pixels shift volume two by 5 voxels, so the 800 at
			// x 45 reaches x 50.
			Assert.Equal(800, Form1.IMG4[Index(50, 40, 9)]);
			Assert.Equal(0, Form1.IMG4[Index(41, 40, 9)]);
		}
	}

	[Fact]
	public void CentreOfGravityBringsVolumeTwoOntoVolumeOne()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			v.Get<NumericUpDown>("numeric_X1").Value = 6;
			v.Press("button_c");
			// After the centre-of-gravity step txt_X reads -6 and the 800 is back at x 45, where
			// volume one has it.
			Assert.Equal(-6, Num(v.Text("txt_X")), 1);
			Assert.Equal(0, Num(v.Text("txt_Y")), 1);
			Assert.Equal(800, Form1.IMG4[Index(45, 40, 9)]);
		}
	}

	[Fact]
	public void AutomaticRegistrationWithMutualInformationUndoesAShift()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			v.Get<NumericUpDown>("numeric_X1").Value = 3;
			v.Press("button2");
			// The total shown is the manual 3 plus what the registration found.
			Assert.InRange(Num(v.Text("txt_X")), -1, 1);
			Assert.InRange(Num(v.Text("txt_Y")), -1, 1);
			Assert.InRange(Num(v.Text("txt_R_xy")), -2, 2);
			// Both boxes must be filled with positive numbers once the registration ends.
			Assert.True(int.Parse(v.Text("txtR")) > 0);
			Assert.True(Num(v.Text("txtTime")) > 0);
		}
	}

	[Fact]
	public void AutomaticRegistrationWithNormalisedMutualInformationRunsToTheEnd()
	{
		using (var v = new Viewer(true))
		{
			v.OpenBoth(true);
			v.Get<RadioButton>("radio_NMI").Checked = true;
			v.Get<NumericUpDown>("numeric_Y1").Value = 2;
			v.Press("button2");
			Assert.True(Num(v.Text("txtTime")) > 0);
			Assert.InRange(Num(v.Text("txt_Y")), -1.5, 1.5);
			Assert.True(Num(v.Text("textMI")) > 1000);            // 1000 (H(A)+H(B))/H(A,B) lies in 1000..2000
		}
	}

	[Fact]
	public void TestTransformsMoveFloatVolumeTwo()
	{
		using (var v = new Viewer(true))
		{
			v.OpenBoth(true);
			// A copy is kept so the comparison is against the contents before button3, even if
			// fIMG4 is changed in place.
			float[] before = (float[])Form1.fIMG4.Clone();
			v.Press("button3");
			Assert.NotEqual(before, Form1.fIMG4);
			v.Press("button4");
			// After button4 every transform box holds an integer in -10..9.
			foreach (var box in new[] { "txt_X", "txt_Y", "txt_Z", "txt_R_xy", "txt_R_zy", "txt_R_zx" })
				Assert.InRange(int.Parse(v.Text(box)), -10, 9);
		}
	}

	[Fact]
	public void OverviewShowsTheFusedSlices()
	{
		using (var v = new Viewer(true))
		{
			v.OpenBoth(true);
			v.Press("button5");
			// button5 opens a Form2 owned by the main form, whose form1 field points back to it.
			var overview = v.F.OwnedForms.OfType<Form2>().Single();
			Assert.Same(v.F, overview.form1);
			Assert.Equal(128, overview.pic_ax1.Image.Width);
			Assert.NotNull(overview.pic_ax10.Image);
			Assert.NotNull(overview.pic_sg10.Image);
			Assert.NotNull(overview.pic_co10.Image);
		}
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			v.Press("button5");
			var overview = v.F.OwnedForms.OfType<Form2>().Single();
			// The short volumes give a 256 wide first axial image and leave pic_ax2 empty.
			Assert.Equal(256, overview.pic_ax1.Image.Width);
			Assert.Null(overview.pic_ax2.Image);
		}
	}

	[Fact]
	public void VolumesWithMoreSlicesThanRowsOpenWithTheirSideViewsAndOverview()
	{
		// 160 slices are more than the 128 rows, so the side views are taller than a slice.
		const int nz = 160;
		foreach (bool asFloat in new[] { true, false })
		{
			Viewer.Fresh();
			using (var v = new Viewer(asFloat))
			{
				v.Get<NumericUpDown>("nz").Value = nz;
				foreach (string file in new[] { "tall1.img", "tall2.img" })
				{
					using (var w = new System.IO.BinaryWriter(System.IO.File.Create(file)))
						for (int i = 0; i < 128 * 128 * nz; i++)
							if (asFloat) w.Write((float)(i / (128 * 128))); else w.Write((short)(i / (128 * 128)));
					v.Open(file == "tall1.img" ? "menuItem2" : "menuItem9", System.IO.Path.GetFullPath(file));
				}
				Assert.Equal(nz - 1, asFloat ? Form1.fIMG_zy[(nz - 1) * 128 + 5] : Form1.IMG_zy[(nz - 1) * 128 + 5]);
				Assert.Equal(nz - 1, asFloat ? Form1.fIMG2_zx[(nz - 1) * 128 + 5] : Form1.IMG2_zx[(nz - 1) * 128 + 5]);
				v.Press("button5");
				Assert.NotNull(v.F.OwnedForms.OfType<Form2>().Single().pic_co1.Image);
			}
		}
		Viewer.Fresh();
	}

	[Fact]
	public void CopiesRunAndForm3OpensOwned()
	{
		using (var v = new Viewer(false))
		{
			v.OpenBoth(false);
			// Mono's clipboard takes images but gives none back: these copies can only be run.
			foreach (var item in new[] { "menuItem5", "menuItem7", "menuItem8", "menuItem10", "menuItem11", "menuItem12", "menuItem6" })
				v.Menu(item);
			// menuItem18 opens a Form3 owned by the main form, whose form1 field points back to
			// it.
			v.Menu("menuItem18");
			Assert.Same(v.F, v.F.OwnedForms.OfType<Form3>().Single().form1);
		}
	}
}
