/*
 * Drives the 3D image viewer end to end: each case writes a raw volume to disk, lets Form1 open
 * it, operates its controls and handlers by name, then checks fields, labels, status text,
 * clipboard and bitmap pixels. The constructor runs before every case, so each starts from a
 * freshly opened 64-cube of shorts whose voxel values come from V, making any expected value
 * computable from its coordinates. The slice views are 256 pixels across, four per voxel, so
 * display pixel (i, j) maps to voxel row i/4, column j/4. Dispose closes the form after each case.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _06image;
using Xunit;

public class ViewerTests : IDisposable
{
	// The test host's first argument is "--port", so a volume under that name stands for the file
	// given on the command line; Form1's constructor opens it.
	const string Arg = "--port";
	readonly Form1 f;

	/// <summary>
	/// The largest value is V(63, 63, 63) = 63 + 252 + 1008 = 1323, which fits a short; the centre
	/// voxel is V(32, 32, 32) = 672.
	/// </summary>
	static float V(int x, int y, int z) { return x + 4 * y + 16 * z; }

	/// <summary>
	/// Writes an n-cube with x varying fastest, then y, then z, so voxel (x, y, z) sits at index
	/// z*n*n + y*n + x; the cast to short truncates any fraction from v.
	/// </summary>
	static string WriteShort(string path, int n, Func<int, int, int, float> v)
	{
		using (var w = new BinaryWriter(File.Create(path)))
			for (int z = 0; z < n; z++) for (int y = 0; y < n; y++) for (int x = 0; x < n; x++)
				w.Write((short)v(x, y, z));
		return path;
	}

	/// <summary>
	/// Same layout as WriteShort but as 4-byte floats, so fractional and negative values survive.
	/// </summary>
	static string WriteFloat(string path, int n, Func<int, int, int, float> v)
	{
		using (var w = new BinaryWriter(File.Create(path)))
			for (int z = 0; z < n; z++) for (int y = 0; y < n; y++) for (int x = 0; x < n; x++)
				w.Write(v(x, y, z));
		return path;
	}

	public ViewerTests()
	{
		// Rewritten for every case, so a case that overwrites this file does not affect the next
		// one.
		WriteShort(Arg, 64, V);
		f = new Form1();
		f.Show();
	}

	public void Dispose() { f.Dispose(); }

	void Open(string path) { Ui.Call(f, "file_open", path); }
	Color Pixel(string box, int x, int y) { return ((Bitmap)Ui.Get<PictureBox>(f, box).Image).GetPixel(x, y); }
	string Status(int i) { return Ui.Get<StatusStrip>(f, "statusStrip1").Items[i].Text; }

	[Fact]
	public void CommandLineVolumeOpensWithWindowAndCentredViews()
	{
		Assert.Equal("--port - 画像表示3D [64x64x64 short]", f.Text);
		Assert.Equal("[ 64x64x64 short ]", f.labelSize.Text);
		// Max and min come from the data: 1323 at the far corner, 0 at the origin.
		Assert.Equal(V(63, 63, 63), f.max);
		Assert.Equal(0, f.min);
		Assert.Equal(V(32, 32, 32).ToString(), Ui.Get<TextBox>(f, "textBoxVal").Text);
		// Display pixel (i, j) of the axial view shows row i/4, column j/4 of slice z = 32.
		Assert.Equal(V(10, 20, 32), f.imgXY[80 * 256 + 40]);
		Assert.Equal(V(10, 32, 20), f.imgXZ[80 * 256 + 40]);
		// The sagittal view flips y: display column 40 is y = 63 - 10 = 53, and its rows run along
		// z.
		Assert.Equal(V(32, 63 - 10, 20), f.imgYZ[80 * 256 + 40]);
		// Grey level is value / max * 255 truncated with min 0: 602 / 1323 * 255 ≈ 116.03 gives
		// 116.
		int c = (int)(V(10, 20, 32) / V(63, 63, 63) * 255.0);
		Assert.Equal(Color.FromArgb(c, c, c).ToArgb(), Pixel("pictureBoxDspXY", 40, 80).ToArgb());
		// Opening a volume enables the items that need one.
		Assert.True(f.menuItemVBev.Enabled);
	}

	[Fact]
	public void FloatVolumeOpensFromRelativePathAndByDragAndDrop()
	{
		Directory.CreateDirectory("vols");
		// Over 32 voxels x*0.5 - z peaks at x = 31, z = 0 (15.5) and bottoms at x = 0, z = 31
		// (-31).
		WriteFloat("vols/f32.img", 32, (x, y, z) => x * 0.5f - z);
		Open("vols/f32.img");
		// The title shows only the file name, though the open used a relative path with a folder.
		Assert.Equal("f32.img - 画像表示3D [32x32x32 float]", f.Text);
		Assert.Equal("f32.img", f.labelFname.Text);
		Assert.Equal(15.5f, f.max);
		Assert.Equal(-31f, f.min);
		// 1024 = 32*32, so this is voxel (16, 16, 16): 8 - 16 = -8.
		Assert.Equal(16 * 0.5f - 16, f.imf[16 * 1024 + 16 * 32 + 16]);

		// The drop carries the command-line file's absolute path; the size label returning to 64
		// shows the drop reopened it.
		var data = new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath(Arg) });
		Ui.Call(f, "Form1_DragDrop", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
		Assert.Equal("[ 64x64x64 short ]", f.labelSize.Text);
	}

	[Fact]
	public void SmallerVolumeAfterLargerStartsTheCursorAtTheCentre()
	{
		// A 128-cube opened first lets the cursor sit beyond the smaller volume's range before
		// that volume is reopened.
		WriteShort("big.img", 128, (x, y, z) => x);
		Open("big.img");
		Open(Arg);
		// The cursor is reset to the new centre, 32, rather than kept or clamped to 63.
		Assert.Equal(32, (int)Ui.Get<NumericUpDown>(f, "numericUpDownX").Value);
		Assert.Equal(32, (int)Ui.Get<NumericUpDown>(f, "numericUpDownY").Value);
		Assert.Equal(32, (int)Ui.Get<NumericUpDown>(f, "numericUpDownZ").Value);
		Assert.Equal(V(32, 32, 32).ToString(), Ui.Get<TextBox>(f, "textBoxVal").Text);
		// imgXY[0] = V(0, 0, 32) = 512 confirms the axial view shows slice z = 32.
		Assert.Equal(V(0, 0, 32), f.imgXY[0]);
	}

	[Fact]
	public void UpdateRereadsTheFileAndKeepsTheWindow()
	{
		// The window is set before the reread so the reread can be seen keeping it.
		SetWindow("500", "100");
		WriteShort(Arg, 64, (x, y, z) => 7);
		Ui.Click(f, "toolStripButtonUpdate");
		Assert.Equal(7, f.imf[12345]);
		// Max and min stay at the typed window even though every voxel is now 7.
		Assert.Equal(500, f.max);
		Assert.Equal(100, f.min);
	}

	[Fact]
	public void SaveWritesTheVolumeAndEachSliceAsFloats()
	{
		Ui.Call(f, "file_save", "out3d.img");
		using (var r = new BinaryReader(File.OpenRead("out3d.img")))
		{
			// 64^3 voxels at 4 bytes each: a short volume is saved as floats.
			Assert.Equal(64 * 64 * 64 * 4, r.BaseStream.Length);
			// Voxel (7, 6, 5) at 4 bytes per float.
			r.BaseStream.Seek((5 * 4096 + 6 * 64 + 7) * 4, SeekOrigin.Begin);
			Assert.Equal(V(7, 6, 5), r.ReadSingle());
		}
		Assert.Equal("out3d.img", f.labelFname.Text);
		foreach (var slice in new[] { "imgXY", "imgXZ", "imgYZ" })
		{
			// Each slice is saved at voxel resolution, 64 by 64, not at the 256-pixel display
			// size.
			Ui.Call(f, "file_save_2d", "out2d.img", Ui.Get<float[]>(f, slice));
			using (var r = new BinaryReader(File.OpenRead("out2d.img")))
			{
				Assert.Equal(64 * 64 * 4, r.BaseStream.Length);
				// Entry row 20, column 10 is the voxel behind display pixel (40, 80).
				r.BaseStream.Seek((20 * 64 + 10) * 4, SeekOrigin.Begin);
				Assert.Equal(Ui.Get<float[]>(f, slice)[80 * 256 + 40], r.ReadSingle());
			}
		}
	}

	[Fact]
	public void CopiesRunAndPutTheValuesOnTheClipboard()
	{
		// Mono's clipboard takes images but gives none back: these copies can only be run.
		Ui.Click(f, "menuItemEACopy");
		Ui.Click(f, "ToolStripMenuItemCBarCopy");
		Ui.Click(f, "menuItemSTextCopy");
		// Exactly 64 pieces after splitting on CRLF means no line break follows the last row.
		string[] rows = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
		Assert.Equal(64, rows.Length);
		// Row 20, column 10 equals the sagittal value V(32, 53, 20) = 564, so the text copy takes
		// that slice at voxel resolution.
		Assert.Equal(V(32, 63 - 10, 20).ToString(), rows[20].Split('\t')[10]);
	}

	/// <summary>
	/// Clicking labelMax reveals the edit boxes; Enter in the max box applies both typed values.
	/// </summary>
	void SetWindow(string max, string min)
	{
		Ui.Raise(Ui.Get<Label>(f, "labelMax"), "OnClick", EventArgs.Empty);
		// The box must be visible before typing, or the click did not switch to edit mode.
		Assert.True(f.textBoxMax.Visible);
		f.textBoxMax.Text = max;
		f.textBoxMin.Text = min;
		Ui.Call(f, "textBoxMax_KeyPress", f.textBoxMax, new KeyPressEventArgs((char)Keys.Enter));
	}

	[Fact]
	public void WindowIsTypedThenResetToTheFullRange()
	{
		SetWindow("200", "100");
		Assert.Equal(200, f.max);
		Assert.Equal("200", Ui.Get<Label>(f, "labelMax").Text);
		// Applying the window hides the edit box again and shows the value on the label.
		Assert.False(f.textBoxMax.Visible);
		Ui.Click(f, "toolStripButtonReset");
		// Reset restores the data range, 1323 and 0.
		Assert.Equal(V(63, 63, 63), f.max);
		Assert.Equal(0, f.min);
	}

	[Fact]
	public void WindowMapsValuesLinearlyAndClampsOutside()
	{
		// Row 80 of the axial view holds y = 20, z = 32: values 592 + x.
		SetWindow("600", "592");
		// x = 0 holds 592, the window's bottom, so it maps to 0.
		Assert.Equal(0, Pixel("pictureBoxDspXY", 0, 80).R);
		// Pixel 16 is x = 4, value 596: 4 / 8 * 255 = 127.5, truncated to 127.
		Assert.Equal((int)(4 / 8.0 * 255.0), Pixel("pictureBoxDspXY", 16, 80).R);
		// Pixel 40 is x = 10, value 602, above max 600, so it clamps to 255.
		Assert.Equal(255, Pixel("pictureBoxDspXY", 40, 80).R);
		// An empty window shows flat grey and says so.
		SetWindow("592", "592");
		Assert.Equal(128, Pixel("pictureBoxDspXZ", 40, 80).R);
		Assert.Equal("最大値と最小値が同じです．", Status(0));
		// Max below min gives a different status message.
		SetWindow("500", "600");
		Assert.Equal("最大値が最小値より小さいです．", Status(0));
	}

	[Fact]
	public void ColourBarClickSwitchesBetweenGreyAndColour()
	{
		// Clicking the colour bar switches to colour and checks menuItemVColor.
		Ui.Raise(Ui.Get<PictureBox>(f, "pictureBoxBar"), "OnClick", EventArgs.Empty);
		Assert.True(Ui.Get<ToolStripMenuItem>(f, "menuItemVColor").Checked);
		Color c = Pixel("pictureBoxDspXY", 255, 255);
		// Unequal channels at the corner pixel show the colour map is in use.
		Assert.False(c.R == c.G && c.G == c.B);
		Ui.Click(f, "menuItemVGray");
		c = Pixel("pictureBoxDspXY", 255, 255);
		Assert.True(c.R == c.G && c.G == c.B);
	}

	[Fact]
	public void ClicksAndSpinnersMoveTheCursorAndGuideLinesFollow()
	{
		// Pixel (128, 64) on the axial view gives x = 128/4 = 32, y = 64/4 = 16.
		Ui.Raise(f.pictureBoxDspXY, "OnMouseDown", Ui.Mouse(128, 64));
		Assert.Equal(32, (int)Ui.Get<NumericUpDown>(f, "numericUpDownX").Value);
		Assert.Equal(16, (int)Ui.Get<NumericUpDown>(f, "numericUpDownY").Value);
		// imgXZ[128] is row 0, column 128: x = 32, z = 0 at the new y = 16, so the coronal slice
		// followed the click.
		Assert.Equal(V(32, 16, 0), f.imgXZ[128]);
		// Column 255 is voxel 63, flipped to y = 0; row 40 gives z = 10.
		Ui.Raise(f.pictureBoxDspYZ, "OnMouseDown", Ui.Mouse(255, 40));
		Assert.Equal(0, (int)Ui.Get<NumericUpDown>(f, "numericUpDownY").Value);
		Assert.Equal(10, (int)Ui.Get<NumericUpDown>(f, "numericUpDownZ").Value);
		// Changing numericUpDownZm leaves numericUpDownZ at 10.
		Ui.Get<NumericUpDown>(f, "numericUpDownZm").Value = 22;
		Assert.Equal(10, (int)Ui.Get<NumericUpDown>(f, "numericUpDownZ").Value);
		// With numericUpDownXm at -32 the shown value becomes V(0, 0, 10) = 160, x = 0 instead of
		// 32.
		Ui.Get<NumericUpDown>(f, "numericUpDownXm").Value = -32;
		Assert.Equal(V(0, 0, 10).ToString(), Ui.Get<TextBox>(f, "textBoxVal").Text);
		Ui.Get<CheckBox>(f, "checkBoxGuide").Checked = true;
		// Row 40 of the coronal view is z = 10, where the guide line is drawn in red.
		Assert.Equal(Color.Red.ToArgb(), Pixel("pictureBoxDspXZ", 1, 40).ToArgb());
	}

	[Fact]
	public void HoverShowsCoordinatesAndValueAndFillsThePointWindow()
	{
		Ui.Call(f, "menuItemVPoint_Click", f, EventArgs.Empty);   // its item is hidden
		// Pixel (40, 80) maps to voxel (10, 20) on slice z = 32.
		Ui.Raise(f.pictureBoxDspXY, "OnMouseMove", Ui.Mouse(40, 80));
		Assert.Equal("(10,20,32)", Status(0));
		Assert.Equal("Val : " + V(10, 20, 32), Status(1));
		var form2 = Ui.Get<Form2>(f, "form2");
		Assert.Equal("20", form2.textBoxY.Text);
		Assert.Equal(V(10, 20, 32).ToString(), form2.textBoxV.Text);
		Ui.Raise(f.pictureBoxDspXY, "OnMouseMove", Ui.Mouse(-8, 80));   // dragged out of the view
		Assert.Equal("(10,20,32)", Status(0));
		// Closing the point window unchecks its menu item.
		form2.Close();
		Assert.False(f.menuItemVPoint.Checked);
		// Entering the axial view highlights its label.
		Ui.Raise(f.pictureBoxDspXY, "OnMouseEnter", EventArgs.Empty);
		Assert.Equal(Color.LightGray, Ui.Get<Label>(f, "labelAxial").BackColor);
	}

	[Fact]
	public void ProfileWindowsFollowTheMouseAndUncheckWhenClosed()
	{
		// A toolbar button and a menu item each open one profile window.
		f.toolStripButtonProfileX.PerformClick();
		f.menuItemVProfileY.PerformClick();
		var form3 = Ui.Get<Form3>(f, "form3");
		var form4 = Ui.Get<Form4>(f, "form4");
		// The profile windows take the current window limits on opening.
		Assert.Equal(f.max.ToString(), form3.labelMax.Text);
		Assert.Equal(f.min.ToString(), form4.labelMin.Text);
		Ui.Raise(f.pictureBoxDspXZ, "OnMouseMove", Ui.Mouse(40, 80));
		Assert.NotNull(form3.pictureBoxProfileX.Image);
		Assert.NotNull(form4.pictureBoxProfileY.Image);
		foreach (var box in new[] { f.pictureBoxDspXY, f.pictureBoxDspXZ, f.pictureBoxDspYZ })
			Ui.Raise(box, "OnMouseMove", Ui.Mouse(40, 300));          // dragged out below the view
		SetWindow("900", "0");
		// Window 900 to 0 gives a midpoint label of 450.
		Assert.Equal("450", form3.labelMid.Text);
		// Clicking the toggle again disposes the window and unchecks its menu twin.
		f.toolStripButtonProfileX.PerformClick();
		Assert.True(form3.IsDisposed);
		Assert.False(f.menuItemVProfileX.Checked);
		// Closing the window itself unchecks the toolbar twin.
		form4.Close();
		Assert.False(f.toolStripButtonProfileY.Checked);
		f.menuItemVProfileY.PerformClick();
		// Reopening builds a new window rather than reusing the closed one.
		Assert.NotSame(form4, Ui.Get<Form4>(f, "form4"));
		Assert.True(f.menuItemVProfileY.Checked);
	}

	[Fact]
	public void ProfilesPlotTheRowOrColumnBetweenMinAndMax()
	{
		var img = new float[256 * 256];
		// Row 10 holds 0 in columns 0 to 127 and 100 in columns 128 to 255.
		for (int i = 0; i < 256; i++) img[10 * 256 + i] = i < 128 ? 0 : 100;
		var form3 = new Form3 { form1 = f };
		form3.ProfileX(img, 0, 100, 10);
		var bmp = (Bitmap)form3.pictureBoxProfileX.Image;
		// The plot's bottom is height - 4; column 50 (value 0) lands there and column 200 (value
		// 100) at row 0.
		int h = form3.pictureBoxProfileX.Height - 4;
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(50, h).ToArgb());    // min at the bottom
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(200, 0).ToArgb());   // max at the top
		Assert.NotEqual(Color.Blue.ToArgb(), bmp.GetPixel(50, 0).ToArgb());
		form3.Dispose();

		// Column 7 holds 100 above row 128 and 0 below; ProfileY plots value horizontally, so max
		// is at width - 4.
		for (int i = 0; i < 256; i++) img[i * 256 + 7] = i < 128 ? 100 : 0;
		var form4 = new Form4 { form1 = f };
		form4.ProfileY(img, 0, 100, 7);
		bmp = (Bitmap)form4.pictureBoxProfileY.Image;
		int w = form4.pictureBoxProfileY.Width - 4;
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(w, 50).ToArgb());    // max on the right
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(0, 200).ToArgb());   // min on the left
		form4.Dispose();
	}

	[Fact]
	public void BirdsEyeViewDrawsTheSliceAndUnchecksWhenClosed()
	{
		f.menuItemVBev.PerformClick();
		var form5 = Ui.Get<Form5>(f, "form5");
		Assert.NotNull(form5.pictureBoxBev.Image);
		// The title is the volume's file name plus a suffix.
		Assert.Equal("--port - 鳥瞰図", form5.Text);
		Image plot = form5.pictureBoxBev.Image;
		SetWindow("600", "600");
		// Reloading under a flat window leaves the same Image instance.
		Ui.Click(form5, "toolStripButtonReload");                     // a flat window keeps the last plot
		Assert.Same(plot, form5.pictureBoxBev.Image);
		form5.Close();
		Assert.False(f.toolStripButtonBev.Checked);
	}

	[Fact]
	public void OriginalSizeShowsSliceZeroReadsValuesAndCopiesRows()
	{
		f.menuItemVOriginalSize.PerformClick();
		var form9 = Ui.Get<Form9>(f, "form9");
		// One screen pixel per voxel of slice 0.
		Assert.Equal(new Size(64, 64), form9.pictureBoxOriginalSize.Size);
		Ui.Raise(form9.pictureBoxOriginalSize, "OnMouseMove", Ui.Mouse(5, 2));
		Ui.Raise(form9.pictureBoxOriginalSize, "OnMouseMove", Ui.Mouse(5, 64));   // dragged out below
		var status = Ui.Get<StatusStrip>(form9, "statusStrip1").Items;
		Assert.Equal("(5,2)", status[0].Text);
		// V(5, 2, 0) = 5 + 8 = 13; the move below the picture left this status in place.
		Assert.Equal("Val : " + V(5, 2, 0), status[1].Text);
		Ui.Click(form9, "ToolStripMenuXPro");
		// The menu's own click, which Windows raises for every item, copies no image over the row.
		Ui.Raise(Ui.Get<ContextMenuStrip>(form9, "contextMenuStrip1"), "OnClick", EventArgs.Empty);
		// ToolStripMenuXPro copies row y = 2 as 64 lines; the last is V(63, 2, 0) = 71.
		Assert.Equal(V(63, 2, 0).ToString(), Clipboard.GetText().Split('\n')[63]);
		f.toolStripButtonOriginalSize.PerformClick();
		// The toolbar button toggles the window closed and disposes it.
		Assert.True(form9.IsDisposed);
	}

	[Fact]
	public void ClicksWindowAndCopiesDoNothingBeforeAVolumeIsShown()
	{
		// The state before the first open: no volume, no slice pictures, the volume items off.
		f.imf = null;
		f.imgsize = 0;
		f.menuItemVBev.Enabled = false;
		f.pictureBoxDspXY.Image = f.pictureBoxDspXZ.Image = f.pictureBoxDspYZ.Image = null;
		// A click with no volume must not fail.
		Ui.Raise(f.pictureBoxDspXZ, "OnMouseDown", Ui.Mouse(128, 64));
		SetWindow("200", "100");
		// The window can still be typed before a volume is open.
		Assert.Equal("200", Ui.Get<Label>(f, "labelMax").Text);
		foreach (var copy in new[] { "toolStripSplitButtonCopy", "ToolStripMenuItemSCopy", "toolStripSplitButtonBarCopy", "ToolStripMenuItemCBarCopy" })
			Ui.Click(f, copy);
		// No copy drew anything into the empty views.
		Assert.Null(f.pictureBoxDspXY.Image);
	}

	[Fact]
	public void VersionWindowShowsTheNameAndVersionAndExitCloses()
	{
		Ui.Click(f, "menuItemHVersion");
		// The version window is found among open forms, taking the newest.
		var ver = Application.OpenForms.OfType<Form999ver>().Last();
		string text = string.Join(" ", ver.Controls.Cast<Control>().Select(c => c.Text));
		Assert.Contains("画像表示3D", text);
		Assert.Contains(typeof(Form1).Assembly.GetName().Version.ToString(), text);
		// The accept button closes and disposes it.
		ver.AcceptButton.PerformClick();
		Assert.True(ver.IsDisposed);
		// The end menu item disposes the main form.
		Ui.Click(f, "menuItemFEnd");
		Assert.True(f.IsDisposed);
	}
}
