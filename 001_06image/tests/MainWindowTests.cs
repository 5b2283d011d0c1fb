/*
 * Tests the main window by writing headerless square images of 16-bit shorts or floats, opening
 * them through file_open, and checking the title, labels, grey range, display bitmap and view
 * windows. Each test gets a fresh, shown Form1 that Dispose removes afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _06image;
using Xunit;

public class MainWindowTests : IDisposable
{
	readonly Form1 f = new Form1();

	public MainWindowTests() { f.Show(); }
	public void Dispose() { f.Dispose(); }

	/// <summary>
	/// Writes n*n values row by row with no header, so a 128 by 128 image is 32768 bytes.
	/// </summary>
	static void WriteShort(string path, int n, Func<int, int, int> v)
	{
		using (var w = new BinaryWriter(File.Create(path)))
			for (int y = 0; y < n; y++) for (int x = 0; x < n; x++) w.Write((short)v(x, y));
	}

	static void WriteFloat(string path, int n, Func<int, int, float> v)
	{
		using (var w = new BinaryWriter(File.Create(path)))
			for (int y = 0; y < n; y++) for (int x = 0; x < n; x++) w.Write(v(x, y));
	}

	void Open(string path) { Ui.Call(f, "file_open", path); }
	Color Pixel(int x, int y) { return ((Bitmap)f.pictureBoxDsp.Image).GetPixel(x, y); }

	[Fact]
	public void ShortAndFloatSquareImagesOpenAndShowAt256Columns()
	{
		Directory.CreateDirectory("img");
		WriteShort("img/s128.img", 128, (x, y) => x + 2 * y);
		Open("img/s128.img");
		Assert.Equal("s128.img - 画像表示 [128x128 short]", f.Text);
		Assert.Equal("[ 128x128 short ]", f.labelSize.Text);
		Assert.Equal("s128.img", f.labelFname.Text);
		Assert.Equal(Path.GetFullPath("img/s128.img"), Path.GetFullPath(f.filename));
		Assert.Equal(128, f.nx);
		Assert.Equal(128 * 128 * 2, f.fileLen);
		// At 128 columns, two display pixels show one image pixel to fill 256, so rate is 0.5.
		Assert.Equal(0.5, f.rate);
		// The largest value is at x = y = 127, giving 127 + 2·127 = 381.
		Assert.Equal(127 + 254, f.max);
		Assert.Equal(0, f.min);
		Assert.True(f.menuItemFUpdate.Enabled && f.toolStripButtonUpdateAll.Enabled && f.menuItemFEndian.Enabled);
		// Display pixel (i, j) shows row i/2, column j/2.
		int c = (int)((30 + 2 * 20) / 381.0 * 255.0);
		Assert.Equal(Color.FromArgb(c, c, c).ToArgb(), Pixel(60, 40).ToArgb());

		WriteFloat("img/f256.img", 256, (x, y) => x - 0.5f * y);
		Open("img/f256.img");
		Assert.Equal("[ 256x256 float ]", f.labelSize.Text);
		Assert.Equal(1.0, f.rate);
		Assert.Equal(255, f.max);
		// The smallest value is at x = 0, y = 255, giving -0.5·255 = -127.5.
		Assert.Equal(-127.5, f.min);
		Assert.Equal(10 - 0.5 * 3, f.imf[3 * 256 + 10]);
	}

	[Fact]
	public void UpdateKeepsTheWindowUpdateAllResetsItAndEndianSwapsBytes()
	{
		WriteShort("u.img", 64, (x, y) => x);
		Open("u.img");
		// The file on disk now holds 2x. The next update rereads it but keeps the window set to
		// max 10, so column 255 saturates at 255.
		WriteShort("u.img", 64, (x, y) => 2 * x);
		f.max = 10;
		Ui.Click(f, "toolStripButtonUpdate");
		Assert.Equal(126, f.imf[63]);
		Assert.Equal(10, f.max);
		Assert.Equal(255, Pixel(255, 0).R);
		// Update-all rereads the data and also recomputes the range, so max becomes 2·63 = 126.
		f.menuItemFUpdataAll.PerformClick();
		Assert.Equal(126, f.max);
		f.menuItemFEndian.PerformClick();
		Assert.True(f.menuItemFEndian.Checked);
		Assert.Equal(2 * 256, f.imf[1]);       // 0x0002 read as 0x0200
		f.menuItemFEndian.PerformClick();
		Assert.Equal(2, f.imf[1]);
	}

	[Fact]
	public void ResetFindsTheRangeAndAnEmptyWindowShowsFlatGrey()
	{
		Ui.Call(f, "menuItemEReset_Click", f, EventArgs.Empty);   // no image: nothing happens
		Assert.Null(f.pictureBoxDsp.Image);
		f.nx = f.ny = 512;
		f.imf = Enumerable.Range(0, 512 * 512).Select(i => (double)(i % 512)).ToArray();
		Ui.Click(f, "menuItemEReset");
		// At 512 columns, display pixel 128 shows column 256, whose value 256 gives 256/511·255 ≈
		// 127.7, truncated to 127.
		Assert.Equal(2.0, f.rate);
		Assert.Equal(511, f.max);
		Assert.Equal(0, f.min);
		Assert.Equal(Color.FromArgb(127, 127, 127).ToArgb(), Pixel(128, 3).ToArgb());   // column 256
		// An all-zero image has min equal to max, and the display shows flat grey 128.
		f.imf = new double[512 * 512];
		f.menuItemEReset_Click(f, EventArgs.Empty);
		Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), Pixel(10, 10).ToArgb());
	}

	[Fact]
	public void ProfileFollowsTheMouseCopiesTheColumnAndUnchecksWhenClosed()
	{
		// Each value equals its row, so any column's profile runs from 0 to 127.
		WriteShort("p.img", 128, (x, y) => y);
		Open("p.img");
		f.toolStripButtonProfileY.PerformClick();
		var form203 = Ui.Get<Form203proy>(f, "form203");
		Assert.True(f.menuItemVProfileY.Checked);
		Assert.Equal("127", form203.labelMax.Text);
		Ui.Raise(f.pictureBoxDsp, "OnMouseMove", Ui.Mouse(100, 10));
		Assert.NotNull(form203.pictureBoxProfileY.Image);
		// Seeding the clipboard with "-" makes a copy that did nothing show up.
		Clipboard.SetText("-");
		Ui.Click(form203, "menuItemValueCopy");
		string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(128, lines.Length);
		Assert.Equal("5", lines[5]);
		f.menuItemVProfileY.PerformClick();
		Assert.True(form203.IsDisposed);
		Assert.False(f.toolStripButtonProfileY.Checked);
	}

	[Fact]
	public void BirdsEyeViewOpensOnlyWithAWindowAndDrawsTheImage()
	{
		f.menuItemVBev.PerformClick();
		// With no image open, the bird's-eye view does not open and the item stays unchecked.
		Assert.False(f.menuItemVBev.Checked);
		WriteShort("b.img", 256, (x, y) => x * y);
		Open("b.img");
		f.toolStripButtonBev.PerformClick();
		var form204 = Ui.Get<Form204bev>(f, "form204");
		Assert.Equal("b.img - 鳥瞰図", form204.Text);
		Assert.NotNull(form204.pictureBoxBev.Image);
		form204.Close();
		Assert.False(f.menuItemVBev.Checked);
	}

	[Fact]
	public void OriginalSizeShowsEveryPixelAndReadsValuesAndRows()
	{
		// The value is x + 100y, so (5, 2) reads 205.
		WriteFloat("o.img", 64, (x, y) => x + 100 * y);
		Open("o.img");
		f.menuItemVOriginalSize.PerformClick();
		var form205 = Ui.Get<Form205org>(f, "form205");
		Assert.Equal(new Size(64, 64), form205.pictureBoxOriginalSize.Size);
		Assert.Equal(64, form205.pictureBoxOriginalSize.Image.Width);
		Ui.Raise(form205.pictureBoxOriginalSize, "OnMouseMove", Ui.Mouse(5, 2));
		var status = Ui.Get<StatusStrip>(form205, "statusStrip1").Items;
		Assert.Equal("(5,2)", status[0].Text);
		Assert.Equal("Val : 205", status[1].Text);
		Ui.Raise(form205.pictureBoxOriginalSize, "OnMouseMove", Ui.Mouse(5, 64));   // dragged out below the picture
		Assert.Equal("(5,2)", status[0].Text);
		Ui.Click(form205, "ToolStripMenuXPro");
		// The X profile copies row 2, so the entry for column 63 is 63 + 200 = 263.
		Assert.Equal("263", Clipboard.GetText().Split('\n')[63]);
		f.toolStripButtonOriginalSize.PerformClick();
		Assert.False(f.menuItemVOriginalSize.Checked);
	}

	[Fact]
	public void ExitClosesTheProgramAndItsWindows()
	{
		f.menuItemDResampling.PerformClick();
		var demo = Ui.Get<Form307resamp>(f, "form307");
		// Exit disposes the main window together with an open demo.
		Ui.Click(f, "menuItemFEnd");
		Assert.True(f.IsDisposed);
		Assert.True(demo.IsDisposed);
	}
}
