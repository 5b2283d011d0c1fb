using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Registration_Vewer_Ver._2;

// Form1 as Main creates it, with volumes opened through its own menu and open dialog. The volumes
// are 128 x 128 x 16; Form1 keeps its sizes in static fields from the first open on.
class Viewer : IDisposable
{
	public const int N = 128, NZ = 16;
	public readonly Form1 F = new Form1();

	// Three ellipsoids of grey 500, 300 and 800 on a zero background.
	public static double Volume(int x, int y, int z)
	{
		double a = ((x - 60) * (x - 60) + (y - 70) * (y - 70)) / 900.0 + (z - 8) * (z - 8) / 30.0;
		double b = (x - 80) * (x - 80) / 100.0 + (y - 50) * (y - 50) / 400.0 + (z - 7) * (z - 7) / 40.0;
		double c = ((x - 45) * (x - 45) + (y - 45) * (y - 45)) / 36.0 + (z - 9) * (z - 9) / 16.0;
		return (a < 1 ? 500 : 0) + (b < 1 ? 300 : 0) + (c < 1 ? 800 : 0);
	}

	public static string Write(string path, bool asFloat)
	{
		using (var w = new BinaryWriter(File.Create(path)))
			for (int z = 0; z < NZ; z++) for (int y = 0; y < N; y++) for (int x = 0; x < N; x++)
				if (asFloat) w.Write((float)Volume(x, y, z)); else w.Write((short)Volume(x, y, z));
		return Path.GetFullPath(path);
	}

	public Viewer(bool asFloat)
	{
		F.Show();
		Get<NumericUpDown>("nz").Value = NZ;
		Get<RadioButton>(asFloat ? "radioButton2" : "radioshort").Checked = true;
	}

	public void Dispose() { F.Dispose(); }

	// The sizes and buffers that Form1 keeps in static fields, as a new start of the program has them.
	public static void Fresh()
	{
		foreach (var field in typeof(Form1).GetFields(BindingFlags.Public | BindingFlags.Static))
			if (field.FieldType.IsArray) field.SetValue(null, null);
		Form1.Nx = Form1.Ny = Form1.Nz = Form1.Bn = 0;
	}

	public T Get<T>(string name) { return Ui.Get<T>(F, name); }
	public string Text(string box) { return Get<TextBox>(box).Text; }
	public System.Drawing.Color Pixel(string box, int x, int y) { return ((System.Drawing.Bitmap)Get<PictureBox>(box).Image).GetPixel(x, y); }
	public void Press(string button) { Get<Button>(button).PerformClick(); }
	public void Menu(string item) { Get<MenuItem>(item).PerformClick(); }

	// Opens a file through a menu item: the open dialog gets the path in its file name box and
	// its Open button is pressed, as a user would. The dialog starts in the test folder, not in a
	// folder Mono remembers from an earlier run, which may be gone.
	public void Open(string item, string path)
	{
		Get<OpenFileDialog>("openFileDialog1").InitialDirectory = Environment.CurrentDirectory;
		var timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) => {
			var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
			if (dialog == null) return;
			timer.Stop();
			dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			((Button)dialog.AcceptButton).PerformClick();
		};
		timer.Start();
		Menu(item);
	}

	public void OpenBoth(bool asFloat)
	{
		Open("menuItem2", Write("v1.img", asFloat));
		Open("menuItem9", Write("v2.img", asFloat));
	}
}
