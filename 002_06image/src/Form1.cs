/*
 * Shows a cubic volume, read from a raw binary file, as three orthogonal slices. file_open works
 * out the edge length and the sample type (16-bit short or 32-bit float) from the file size, loads
 * every voxel into imf and scans it for the value range. interpolation then resamples the three
 * planes through the cursor (sx, sy, sz) into 256x256 buffers. display maps each buffer through
 * min and max to gray or a piecewise colour table and paints it, with optional guide lines. Mouse
 * clicks, the coordinate spinners and the range editors each change the shared cursor or range and
 * then call interpolation and display in that order. Helper windows for point values, profiles,
 * the bird's-eye view and the full-size view are opened from menus and read the same fields.
 */
namespace _06image
{
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

public class Form1 : System.Windows.Forms.Form
{
	/// <summary>
	/// Folder of the last opened file. It stays empty until a file is opened, and both dialogs
	/// start there once it is set.
	/// </summary>
	private string filedir = "";
	/// <summary>
	/// Path that the reload command reads. Every open and every save overwrites it.
	/// </summary>
	private string filename;
	/// <summary>
	/// Whole volume with edge imgsize, indexed z*imgsize*imgsize + y*imgsize + x. It is null before
	/// a load and after a file of unusable size.
	/// </summary>
	public float[] imf;
	/// <summary>
	/// Slice at depth sz resampled to 256x256, row-major with 256 columns. interpolation fills it;
	/// display, copy, save and the profile calls read it.
	/// </summary>
	public float[] imgXY = new float[256*256];
	/// <summary>
	/// Slice at row sy, one image row per z. Same 256x256 layout as imgXY.
	/// </summary>
	public float[] imgXZ = new float[256*256];
	/// <summary>
	/// Slice at column sx, one image row per z, with y running right to left.
	/// </summary>
	public float[] imgYZ = new float[256*256];
	/// <summary>
	/// Display window. Values at or below min paint as level 0 and values at or above max as 255.
	/// mid is their average, shown in the X-profile window.
	/// </summary>
	public float max, min, mid;
	/// <summary>
	/// sx, sy, sz are the cursor in voxel coordinates, 0..imgsize-1. cflag 0 selects grayscale and
	/// any other value selects the R/G/B colour table.
	/// </summary>
	private int sx, sy, sz, cflag;
	/// <summary>
	/// Edge length of the loaded cube. It is 0 when no usable volume is loaded, and the spinner and
	/// guide handlers test for that.
	/// </summary>
	public int imgsize;

	/// <summary>
	/// Helper windows created on demand. The Checked state of the matching menu item is how this
	/// form tells whether one is open before writing into it.
	/// </summary>
	private Form2 form2;
	private Form3 form3;
	private Form4 form4;
	private Form5 form5;
	private Form999ver form999;
	private Form9 form9;
	/// <summary>
	/// Extra gate read by the three mouse-move handlers. It starts true.
	/// </summary>
	private bool pdraw = true;

	private PictureBox pictureBoxBar;
	public PictureBox pictureBoxDspXY;
	private System.ComponentModel.IContainer components;
	private OpenFileDialog openFileDialog1;
	public TextBox textBoxMax;
	public TextBox textBoxMin;
	public Label labelFname;
	private Label labelMax;
	private Label labelMin;
	private ImageList imageList1;
	private ToolStrip toolStrip1;
	private MenuStrip menuStrip1;
	private ToolStripMenuItem menuItemFile;
	private ToolStripMenuItem menuItemFOpen;
	private ToolStripSeparator toolStripMenuItem1;
	private ToolStripMenuItem menuItemFEnd;
	private ToolStripMenuItem menuItemEdit;
	private ToolStripMenuItem menuItemEACopy;
	private ToolStripMenuItem menuItemEABarCopy;
	private ToolStripMenuItem menuItemEMax;
	private ToolStripMenuItem menuItemEMin;
	private ToolStripMenuItem menuItemEReset;
	private ToolStripMenuItem menuItemView;
	private ToolStripMenuItem menuItemVGray;
	private ToolStripMenuItem menuItemVColor;
	public ToolStripMenuItem menuItemVPoint;
	public ToolStripMenuItem menuItemVProfileX;
	public ToolStripMenuItem menuItemVProfileY;
	private ToolStripSeparator toolStripMenuItem2;
	public ToolStripMenuItem menuItemVBev;
	private ToolStripMenuItem menuItemHelp;
	private ToolStripMenuItem menuItemHVersion;
	private ToolStripButton toolStripButtonOpen;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripSeparator toolStripSeparator2;
	private ToolStripButton toolStripButtonReset;
	private ToolStripSeparator toolStripSeparator3;
	private ToolStripButton toolStripButtonBar;
	public ToolStripButton toolStripButtonPoint;
	public ToolStripButton toolStripButtonProfileX;
	public ToolStripButton toolStripButtonProfileY;
	public Label labelSize;
	private ToolStripSeparator toolStripMenuItem3;
	public ToolStripMenuItem menuItemVOriginalSize;
	public ToolStripButton toolStripButtonBev;
	public ToolStripButton toolStripButtonOriginalSize;
	private ToolStripSeparator toolStripMenuItem4;
	private ContextMenuStrip contextMenuStrip1;
	private ToolStripMenuItem menuItemCopy;
	private ToolStripMenuItem menuItemBarCopy;
	private ToolStripMenuItem menuItemFUpdate;
	private ToolStripButton toolStripButtonUpdate;
	private SaveFileDialog saveFileDialog1;
	private ToolStripMenuItem menuItemFSave;
	private StatusStrip statusStrip1;
	private ToolStripStatusLabel toolStripStatusLabel1;
	private ToolStripStatusLabel toolStripStatusLabel2;
	public PictureBox pictureBoxDspXZ;
	public PictureBox pictureBoxDspYZ;
	private ContextMenuStrip contextMenuStrip2;
	private ToolStripMenuItem menuItemCCopy;
	private ContextMenuStrip contextMenuStrip3;
	private ToolStripMenuItem menuItemSCopy;
	private ToolStripMenuItem menuItemECCopy;
	private ToolStripMenuItem menuItemESCopy;
	private ToolStripMenuItem menuItemECBarCopy;
	private ToolStripMenuItem menuItemESBarCopy;
	private Label labelCoronal;
	private Label labelAxial;
	private Label labelSagital;
	private ToolStripMenuItem menuItemCBarCopy;
	private ToolStripMenuItem menuItemSBarCopy;
	private Label label1;
	private Label label2;
	private Label label3;
	private NumericUpDown numericUpDownX;
	private NumericUpDown numericUpDownY;
	private NumericUpDown numericUpDownZ;
	private GroupBox groupBox1;
	private CheckBox checkBoxGuide;
	private TextBox textBoxVal;
	private Label label10;
	private ToolStripMenuItem menuItemEATextCopy;
	private ToolStripMenuItem menuItemECTextCopy;
	private ToolStripMenuItem menuItemESTextCopy;
	private ToolStripSeparator toolStripMenuItem5;
	private ToolStripSplitButton toolStripSplitButtonCopy;
	private ToolStripMenuItem ToolStripMenuItemACopy;
	private ToolStripMenuItem ToolStripMenuItemCCopy;
	private ToolStripMenuItem ToolStripMenuItemSCopy;
	private ToolStripSplitButton toolStripSplitButtonBarCopy;
	private ToolStripMenuItem ToolStripMenuItemABarCopy;
	private ToolStripMenuItem ToolStripMenuItemCBarCopy;
	private ToolStripMenuItem ToolStripMenuItemSBarCopy;
	private ToolStripSplitButton toolStripSplitButtonTextCopy;
	private ToolStripMenuItem ToolStripMenuItemATextCopy;
	private ToolStripMenuItem ToolStripMenuItemCTextCopy;
	private ToolStripMenuItem ToolStripMenuItemSTextCopy;
	private ToolStripMenuItem menuItemTextCopy;
	private ToolStripMenuItem menuItemCTextCopy;
	private ToolStripMenuItem menuItemSTextCopy;
	private ToolStripMenuItem menuItemFASave;
	private ToolStripMenuItem menuItemFCSave;
	private ToolStripMenuItem menuItemFSSave;
	private ToolStripSeparator toolStripMenuItem6;
	private ToolStripSeparator toolStripMenuItem7;
	private ToolStripSeparator toolStripMenuItem8;
	private ToolStripSeparator toolStripMenuItem9;
	private ToolStripMenuItem menuItemASave;
	private ToolStripSeparator toolStripMenuItem10;
	private ToolStripMenuItem menuItemCSave;
	private ToolStripSeparator toolStripMenuItem11;
	private ToolStripMenuItem menuItemSSave;
	private NumericUpDown numericUpDownZm;
	private NumericUpDown numericUpDownYm;
	private NumericUpDown numericUpDownXm;
	private Label label25;
	private Label label24;
	private PictureBox pictureBoxSystem;
	private ToolStripSeparator toolStripSeparator4;

	public Form1()
	{
		// Windows フォーム デザイナ サポートに必要
		InitializeComponent();

		// Paints the colour bar and the axis diagram, with no face shaded, before any volume
		// exists.
		bar();
		draw_system(0);

		for(int i=0; i<256*256; i++){
			imgXY[i] = 0;
			imgXZ[i] = 0;
			imgYZ[i] = 0;
		}

		// Index 0 of GetCommandLineArgs is the program itself, so arg[1] is the first argument
		// passed. A file given this way opens at start-up as if chosen in the dialog.
		string[] arg = System.Environment.GetCommandLineArgs();
		if (arg.Length >= 2)
		{
			file_open(arg[1]);
		}
	}

	/// <summary>
	/// Helper windows are disposed whether or not disposing is true, then the designer components,
	/// then the base form.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if(form2 != null) form2.Dispose();
		if(form3 != null) form3.Dispose();
		if(form4 != null) form4.Dispose();
		if(form5 != null) form5.Dispose();
		if(form999 != null) form999.Dispose();
		if(form9 != null) form9.Dispose();
		if( disposing ) {
			if( components != null ) components.Dispose();
		}
		base.Dispose( disposing );
	}


	#region Windows フォーム デザイナで生成されたコード
	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.textBoxMax = new System.Windows.Forms.TextBox();
			this.textBoxMin = new System.Windows.Forms.TextBox();
			this.labelFname = new System.Windows.Forms.Label();
			this.labelMax = new System.Windows.Forms.Label();
			this.labelMin = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButtonCopy = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolStripMenuItemACopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemCCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSplitButtonBarCopy = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolStripMenuItemABarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemCBarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSBarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSplitButtonTextCopy = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolStripMenuItemATextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemCTextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSTextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonOriginalSize = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonBar = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonPoint = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonProfileX = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonProfileY = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonBev = new System.Windows.Forms.ToolStripButton();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemFASave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFCSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFSSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemFUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemFEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEACopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemECCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemESCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemEABarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemECBarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemESBarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemEATextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemECTextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemESTextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemEMax = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEMin = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEReset = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVOriginalSize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemVGray = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemVPoint = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVProfileX = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVProfileY = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemVBev = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemHVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.labelSize = new System.Windows.Forms.Label();
			this.pictureBoxDspXY = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemBarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemTextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemASave = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemCCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCBarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCTextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemCSave = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemSCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSBarCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSTextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSSave = new System.Windows.Forms.ToolStripMenuItem();
			this.labelCoronal = new System.Windows.Forms.Label();
			this.labelAxial = new System.Windows.Forms.Label();
			this.labelSagital = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownZ = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxVal = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBoxGuide = new System.Windows.Forms.CheckBox();
			this.pictureBoxDspXZ = new System.Windows.Forms.PictureBox();
			this.pictureBoxDspYZ = new System.Windows.Forms.PictureBox();
			this.pictureBoxBar = new System.Windows.Forms.PictureBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.numericUpDownXm = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownYm = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownZm = new System.Windows.Forms.NumericUpDown();
			this.pictureBoxSystem = new System.Windows.Forms.PictureBox();
			this.toolStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDspXY)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.contextMenuStrip3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZ)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDspXZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDspYZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownXm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownYm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSystem)).BeginInit();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "画像ファイル (*.img;*.prj)|*.img;*.prj|すべてのファイル (*.*)|*.*";
			// 
			// textBoxMax
			// 
			this.textBoxMax.Location = new System.Drawing.Point(16, 53);
			this.textBoxMax.Name = "textBoxMax";
			this.textBoxMax.Size = new System.Drawing.Size(70, 19);
			this.textBoxMax.TabIndex = 2;
			this.textBoxMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxMax.Visible = false;
			this.textBoxMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMax_KeyPress);
			// 
			// textBoxMin
			// 
			this.textBoxMin.Location = new System.Drawing.Point(16, 615);
			this.textBoxMin.Name = "textBoxMin";
			this.textBoxMin.Size = new System.Drawing.Size(70, 19);
			this.textBoxMin.TabIndex = 2;
			this.textBoxMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxMin.Visible = false;
			this.textBoxMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMax_KeyPress);
			// 
			// labelFname
			// 
			this.labelFname.Location = new System.Drawing.Point(95, 616);
			this.labelFname.Name = "labelFname";
			this.labelFname.Size = new System.Drawing.Size(500, 16);
			this.labelFname.TabIndex = 3;
			this.labelFname.Text = "画像 1";
			this.labelFname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelFname.Click += new System.EventHandler(this.labelFname_Click);
			// 
			// labelMax
			// 
			this.labelMax.Location = new System.Drawing.Point(6, 55);
			this.labelMax.Name = "labelMax";
			this.labelMax.Size = new System.Drawing.Size(90, 16);
			this.labelMax.TabIndex = 4;
			this.labelMax.Text = "Maximum";
			this.labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMax.Click += new System.EventHandler(this.labelMax_Click);
			// 
			// labelMin
			// 
			this.labelMin.Location = new System.Drawing.Point(6, 616);
			this.labelMin.Name = "labelMin";
			this.labelMin.Size = new System.Drawing.Size(90, 16);
			this.labelMin.TabIndex = 5;
			this.labelMin.Text = "Minimum";
			this.labelMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMin.Click += new System.EventHandler(this.labelMin_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonUpdate,
            this.toolStripSeparator1,
            this.toolStripSplitButtonCopy,
            this.toolStripSplitButtonBarCopy,
            this.toolStripSplitButtonTextCopy,
            this.toolStripSeparator2,
            this.toolStripButtonReset,
            this.toolStripSeparator3,
            this.toolStripButtonOriginalSize,
            this.toolStripButtonBar,
            this.toolStripButtonPoint,
            this.toolStripButtonProfileX,
            this.toolStripButtonProfileY,
            this.toolStripButtonBev});
			this.toolStrip1.Location = new System.Drawing.Point(0, 26);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(644, 25);
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonOpen
			// 
			this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOpen.Image = global::_06image.Properties.Resources.Icon21;
			this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			this.toolStripButtonOpen.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonOpen.Text = "ファイルを開く";
			this.toolStripButtonOpen.Click += new System.EventHandler(this.menuItemFOpen_Click);
			// 
			// toolStripButtonUpdate
			// 
			this.toolStripButtonUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUpdate.Enabled = false;
			this.toolStripButtonUpdate.Image = global::_06image.Properties.Resources.Icon13;
			this.toolStripButtonUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
			this.toolStripButtonUpdate.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUpdate.Text = "画像の更新";
			this.toolStripButtonUpdate.Click += new System.EventHandler(this.menuItemFUpdate_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSplitButtonCopy
			// 
			this.toolStripSplitButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemACopy,
            this.ToolStripMenuItemCCopy,
            this.ToolStripMenuItemSCopy});
			this.toolStripSplitButtonCopy.Image = global::_06image.Properties.Resources.Icon3;
			this.toolStripSplitButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonCopy.Name = "toolStripSplitButtonCopy";
			this.toolStripSplitButtonCopy.Size = new System.Drawing.Size(32, 22);
			this.toolStripSplitButtonCopy.Text = "コピー";
			this.toolStripSplitButtonCopy.Click += new System.EventHandler(this.menuItemEACopy_Click);
			// 
			// ToolStripMenuItemACopy
			// 
			this.ToolStripMenuItemACopy.Name = "ToolStripMenuItemACopy";
			this.ToolStripMenuItemACopy.Size = new System.Drawing.Size(243, 22);
			this.ToolStripMenuItemACopy.Text = "コピー [transverse/axial] (&A)";
			this.ToolStripMenuItemACopy.Click += new System.EventHandler(this.menuItemEACopy_Click);
			// 
			// ToolStripMenuItemCCopy
			// 
			this.ToolStripMenuItemCCopy.Name = "ToolStripMenuItemCCopy";
			this.ToolStripMenuItemCCopy.Size = new System.Drawing.Size(243, 22);
			this.ToolStripMenuItemCCopy.Text = "コピー [coronal] (&C)";
			this.ToolStripMenuItemCCopy.Click += new System.EventHandler(this.menuItemECCopy_Click);
			// 
			// ToolStripMenuItemSCopy
			// 
			this.ToolStripMenuItemSCopy.Name = "ToolStripMenuItemSCopy";
			this.ToolStripMenuItemSCopy.Size = new System.Drawing.Size(243, 22);
			this.ToolStripMenuItemSCopy.Text = "コピー [sagittal] (&S)";
			this.ToolStripMenuItemSCopy.Click += new System.EventHandler(this.menuItemESCopy_Click);
			// 
			// toolStripSplitButtonBarCopy
			// 
			this.toolStripSplitButtonBarCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonBarCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemABarCopy,
            this.ToolStripMenuItemCBarCopy,
            this.ToolStripMenuItemSBarCopy});
			this.toolStripSplitButtonBarCopy.Image = global::_06image.Properties.Resources.Icon4;
			this.toolStripSplitButtonBarCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonBarCopy.Name = "toolStripSplitButtonBarCopy";
			this.toolStripSplitButtonBarCopy.Size = new System.Drawing.Size(32, 22);
			this.toolStripSplitButtonBarCopy.Text = "バー付きコピー";
			this.toolStripSplitButtonBarCopy.Click += new System.EventHandler(this.menuItemEABarCopy_Click);
			// 
			// ToolStripMenuItemABarCopy
			// 
			this.ToolStripMenuItemABarCopy.Name = "ToolStripMenuItemABarCopy";
			this.ToolStripMenuItemABarCopy.Size = new System.Drawing.Size(291, 22);
			this.ToolStripMenuItemABarCopy.Text = "バー付きコピー [transverse/axial] (&B)";
			this.ToolStripMenuItemABarCopy.Click += new System.EventHandler(this.menuItemEABarCopy_Click);
			// 
			// ToolStripMenuItemCBarCopy
			// 
			this.ToolStripMenuItemCBarCopy.Name = "ToolStripMenuItemCBarCopy";
			this.ToolStripMenuItemCBarCopy.Size = new System.Drawing.Size(291, 22);
			this.ToolStripMenuItemCBarCopy.Text = "バー付きコピー [coronal] (&D)";
			this.ToolStripMenuItemCBarCopy.Click += new System.EventHandler(this.menuItemECBarCopy_Click);
			// 
			// ToolStripMenuItemSBarCopy
			// 
			this.ToolStripMenuItemSBarCopy.Name = "ToolStripMenuItemSBarCopy";
			this.ToolStripMenuItemSBarCopy.Size = new System.Drawing.Size(291, 22);
			this.ToolStripMenuItemSBarCopy.Text = "バー付きコピー [sagittal] (T)";
			this.ToolStripMenuItemSBarCopy.Click += new System.EventHandler(this.menuItemESBarCopy_Click);
			// 
			// toolStripSplitButtonTextCopy
			// 
			this.toolStripSplitButtonTextCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonTextCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemATextCopy,
            this.ToolStripMenuItemCTextCopy,
            this.ToolStripMenuItemSTextCopy});
			this.toolStripSplitButtonTextCopy.Image = global::_06image.Properties.Resources.Icon16;
			this.toolStripSplitButtonTextCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonTextCopy.Name = "toolStripSplitButtonTextCopy";
			this.toolStripSplitButtonTextCopy.Size = new System.Drawing.Size(32, 22);
			this.toolStripSplitButtonTextCopy.Text = "テキストでコピー";
			this.toolStripSplitButtonTextCopy.Click += new System.EventHandler(this.menuItemEATextCopy_Click);
			// 
			// ToolStripMenuItemATextCopy
			// 
			this.ToolStripMenuItemATextCopy.Name = "ToolStripMenuItemATextCopy";
			this.ToolStripMenuItemATextCopy.Size = new System.Drawing.Size(303, 22);
			this.ToolStripMenuItemATextCopy.Text = "テキストでコピー [transverse/axial] (&X)";
			this.ToolStripMenuItemATextCopy.Click += new System.EventHandler(this.menuItemEATextCopy_Click);
			// 
			// ToolStripMenuItemCTextCopy
			// 
			this.ToolStripMenuItemCTextCopy.Name = "ToolStripMenuItemCTextCopy";
			this.ToolStripMenuItemCTextCopy.Size = new System.Drawing.Size(303, 22);
			this.ToolStripMenuItemCTextCopy.Text = "テキストでコピー [coronal] (&Y)";
			this.ToolStripMenuItemCTextCopy.Click += new System.EventHandler(this.menuItemECTextCopy_Click);
			// 
			// ToolStripMenuItemSTextCopy
			// 
			this.ToolStripMenuItemSTextCopy.Name = "ToolStripMenuItemSTextCopy";
			this.ToolStripMenuItemSTextCopy.Size = new System.Drawing.Size(303, 22);
			this.ToolStripMenuItemSTextCopy.Text = "テキストでコピー [sagital] (&Z)";
			this.ToolStripMenuItemSTextCopy.Click += new System.EventHandler(this.menuItemESTextCopy_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonReset
			// 
			this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonReset.Enabled = false;
			this.toolStripButtonReset.Image = global::_06image.Properties.Resources.Icon5;
			this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReset.Name = "toolStripButtonReset";
			this.toolStripButtonReset.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonReset.Text = "最大値最小値のリセット";
			this.toolStripButtonReset.Click += new System.EventHandler(this.menuItemEReset_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonOriginalSize
			// 
			this.toolStripButtonOriginalSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOriginalSize.Enabled = false;
			this.toolStripButtonOriginalSize.Image = global::_06image.Properties.Resources.Icon12;
			this.toolStripButtonOriginalSize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOriginalSize.Name = "toolStripButtonOriginalSize";
			this.toolStripButtonOriginalSize.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonOriginalSize.Text = "原寸大表示";
			this.toolStripButtonOriginalSize.Visible = false;
			this.toolStripButtonOriginalSize.Click += new System.EventHandler(this.menuItemVOriginalSize_Click);
			// 
			// toolStripButtonBar
			// 
			this.toolStripButtonBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonBar.Image = global::_06image.Properties.Resources.Icon6;
			this.toolStripButtonBar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBar.Name = "toolStripButtonBar";
			this.toolStripButtonBar.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonBar.Text = "カラーバーへ変更";
			this.toolStripButtonBar.Click += new System.EventHandler(this.pictureBoxBar_Click);
			// 
			// toolStripButtonPoint
			// 
			this.toolStripButtonPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPoint.Enabled = false;
			this.toolStripButtonPoint.Image = global::_06image.Properties.Resources.Icon8;
			this.toolStripButtonPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonPoint.Name = "toolStripButtonPoint";
			this.toolStripButtonPoint.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonPoint.Text = "座標と値";
			this.toolStripButtonPoint.Visible = false;
			this.toolStripButtonPoint.Click += new System.EventHandler(this.menuItemVPoint_Click);
			// 
			// toolStripButtonProfileX
			// 
			this.toolStripButtonProfileX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonProfileX.Image = global::_06image.Properties.Resources.Icon9;
			this.toolStripButtonProfileX.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProfileX.Name = "toolStripButtonProfileX";
			this.toolStripButtonProfileX.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonProfileX.Text = "プロファイル（X方向）";
			this.toolStripButtonProfileX.Click += new System.EventHandler(this.menuItemVProfileX_Click);
			// 
			// toolStripButtonProfileY
			// 
			this.toolStripButtonProfileY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonProfileY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonProfileY.Image")));
			this.toolStripButtonProfileY.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProfileY.Name = "toolStripButtonProfileY";
			this.toolStripButtonProfileY.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonProfileY.Text = "プロファイル（Y方向）";
			this.toolStripButtonProfileY.Click += new System.EventHandler(this.menuItemVProfileY_Click);
			// 
			// toolStripButtonBev
			// 
			this.toolStripButtonBev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonBev.Enabled = false;
			this.toolStripButtonBev.Image = global::_06image.Properties.Resources.Icon11;
			this.toolStripButtonBev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBev.Name = "toolStripButtonBev";
			this.toolStripButtonBev.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonBev.Text = "鳥瞰図";
			this.toolStripButtonBev.Click += new System.EventHandler(this.menuItemVBev_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemView,
            this.menuItemHelp});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(644, 26);
			this.menuStrip1.TabIndex = 7;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFOpen,
            this.menuItemFSave,
            this.toolStripMenuItem6,
            this.menuItemFASave,
            this.menuItemFCSave,
            this.menuItemFSSave,
            this.toolStripMenuItem7,
            this.menuItemFUpdate,
            this.toolStripMenuItem1,
            this.menuItemFEnd});
			this.menuItemFile.Name = "menuItemFile";
			this.menuItemFile.Size = new System.Drawing.Size(85, 22);
			this.menuItemFile.Text = "ファイル(&F)";
			// 
			// menuItemFOpen
			// 
			this.menuItemFOpen.Image = global::_06image.Properties.Resources.Icon21;
			this.menuItemFOpen.Name = "menuItemFOpen";
			this.menuItemFOpen.Size = new System.Drawing.Size(303, 22);
			this.menuItemFOpen.Text = "開く(&O)";
			this.menuItemFOpen.Click += new System.EventHandler(this.menuItemFOpen_Click);
			// 
			// menuItemFSave
			// 
			this.menuItemFSave.Name = "menuItemFSave";
			this.menuItemFSave.Size = new System.Drawing.Size(303, 22);
			this.menuItemFSave.Text = "名前をつけて保存 [3D] (&T)";
			this.menuItemFSave.Click += new System.EventHandler(this.menuItemFSave_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(300, 6);
			// 
			// menuItemFASave
			// 
			this.menuItemFASave.Name = "menuItemFASave";
			this.menuItemFASave.Size = new System.Drawing.Size(303, 22);
			this.menuItemFASave.Text = "名前を付けて保存 [transverse/axial] (&A)";
			this.menuItemFASave.Click += new System.EventHandler(this.menuItemFASave_Click);
			// 
			// menuItemFCSave
			// 
			this.menuItemFCSave.Name = "menuItemFCSave";
			this.menuItemFCSave.Size = new System.Drawing.Size(303, 22);
			this.menuItemFCSave.Text = "名前を付けて保存 [coronal] (&C)";
			this.menuItemFCSave.Click += new System.EventHandler(this.menuItemFCSave_Click);
			// 
			// menuItemFSSave
			// 
			this.menuItemFSSave.Name = "menuItemFSSave";
			this.menuItemFSSave.Size = new System.Drawing.Size(303, 22);
			this.menuItemFSSave.Text = "名前を付けて保存 [sagittal] (&S)";
			this.menuItemFSSave.Click += new System.EventHandler(this.menuItemFSSave_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(300, 6);
			// 
			// menuItemFUpdate
			// 
			this.menuItemFUpdate.Enabled = false;
			this.menuItemFUpdate.Image = global::_06image.Properties.Resources.Icon13;
			this.menuItemFUpdate.Name = "menuItemFUpdate";
			this.menuItemFUpdate.Size = new System.Drawing.Size(303, 22);
			this.menuItemFUpdate.Text = "画像の更新";
			this.menuItemFUpdate.Click += new System.EventHandler(this.menuItemFUpdate_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(300, 6);
			// 
			// menuItemFEnd
			// 
			this.menuItemFEnd.Name = "menuItemFEnd";
			this.menuItemFEnd.Size = new System.Drawing.Size(303, 22);
			this.menuItemFEnd.Text = "終了(&X)";
			this.menuItemFEnd.Click += new System.EventHandler(this.menuItemFEnd_Click);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemEACopy,
            this.menuItemECCopy,
            this.menuItemESCopy,
            this.toolStripMenuItem8,
            this.menuItemEABarCopy,
            this.menuItemECBarCopy,
            this.menuItemESBarCopy,
            this.toolStripMenuItem2,
            this.menuItemEATextCopy,
            this.menuItemECTextCopy,
            this.menuItemESTextCopy,
            this.toolStripMenuItem5,
            this.menuItemEMax,
            this.menuItemEMin,
            this.menuItemEReset});
			this.menuItemEdit.Name = "menuItemEdit";
			this.menuItemEdit.Size = new System.Drawing.Size(61, 22);
			this.menuItemEdit.Text = "編集(&E)";
			// 
			// menuItemEACopy
			// 
			this.menuItemEACopy.Image = global::_06image.Properties.Resources.Icon3;
			this.menuItemEACopy.Name = "menuItemEACopy";
			this.menuItemEACopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemEACopy.Text = "コピー [transverse/axial] (&A)";
			this.menuItemEACopy.Click += new System.EventHandler(this.menuItemEACopy_Click);
			// 
			// menuItemECCopy
			// 
			this.menuItemECCopy.Name = "menuItemECCopy";
			this.menuItemECCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemECCopy.Text = "コピー [coronal] (&C)";
			this.menuItemECCopy.Click += new System.EventHandler(this.menuItemECCopy_Click);
			// 
			// menuItemESCopy
			// 
			this.menuItemESCopy.Name = "menuItemESCopy";
			this.menuItemESCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemESCopy.Text = "コピー [sagittal] (&S)";
			this.menuItemESCopy.Click += new System.EventHandler(this.menuItemESCopy_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(300, 6);
			// 
			// menuItemEABarCopy
			// 
			this.menuItemEABarCopy.Image = global::_06image.Properties.Resources.Icon4;
			this.menuItemEABarCopy.Name = "menuItemEABarCopy";
			this.menuItemEABarCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemEABarCopy.Text = "バー付きコピー [transverse/axial] (&B)";
			this.menuItemEABarCopy.Click += new System.EventHandler(this.menuItemEABarCopy_Click);
			// 
			// menuItemECBarCopy
			// 
			this.menuItemECBarCopy.Name = "menuItemECBarCopy";
			this.menuItemECBarCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemECBarCopy.Text = "バー付きコピー [coronal] (&D)";
			this.menuItemECBarCopy.Click += new System.EventHandler(this.menuItemECBarCopy_Click);
			// 
			// menuItemESBarCopy
			// 
			this.menuItemESBarCopy.Name = "menuItemESBarCopy";
			this.menuItemESBarCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemESBarCopy.Text = "バー付きコピー [sagittal] (T)";
			this.menuItemESBarCopy.Click += new System.EventHandler(this.menuItemESBarCopy_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(300, 6);
			// 
			// menuItemEATextCopy
			// 
			this.menuItemEATextCopy.Image = global::_06image.Properties.Resources.Icon16;
			this.menuItemEATextCopy.Name = "menuItemEATextCopy";
			this.menuItemEATextCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemEATextCopy.Text = "テキストでコピー [transverse/axial] (&X)";
			this.menuItemEATextCopy.Click += new System.EventHandler(this.menuItemEATextCopy_Click);
			// 
			// menuItemECTextCopy
			// 
			this.menuItemECTextCopy.Name = "menuItemECTextCopy";
			this.menuItemECTextCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemECTextCopy.Text = "テキストでコピー [coronal] (&Y)";
			this.menuItemECTextCopy.Click += new System.EventHandler(this.menuItemECTextCopy_Click);
			// 
			// menuItemESTextCopy
			// 
			this.menuItemESTextCopy.Name = "menuItemESTextCopy";
			this.menuItemESTextCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemESTextCopy.Text = "テキストでコピー [sagital] (&Z)";
			this.menuItemESTextCopy.Click += new System.EventHandler(this.menuItemESTextCopy_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(300, 6);
			// 
			// menuItemEMax
			// 
			this.menuItemEMax.Name = "menuItemEMax";
			this.menuItemEMax.Size = new System.Drawing.Size(303, 22);
			this.menuItemEMax.Text = "最大値(&H)";
			this.menuItemEMax.Click += new System.EventHandler(this.labelMax_Click);
			// 
			// menuItemEMin
			// 
			this.menuItemEMin.Name = "menuItemEMin";
			this.menuItemEMin.Size = new System.Drawing.Size(303, 22);
			this.menuItemEMin.Text = "最小値(&L)";
			this.menuItemEMin.Click += new System.EventHandler(this.labelMin_Click);
			// 
			// menuItemEReset
			// 
			this.menuItemEReset.Enabled = false;
			this.menuItemEReset.Image = global::_06image.Properties.Resources.Icon5;
			this.menuItemEReset.Name = "menuItemEReset";
			this.menuItemEReset.Size = new System.Drawing.Size(303, 22);
			this.menuItemEReset.Text = "最大最小のリセット(&R)";
			this.menuItemEReset.Click += new System.EventHandler(this.menuItemEReset_Click);
			// 
			// menuItemView
			// 
			this.menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemVOriginalSize,
            this.toolStripSeparator4,
            this.menuItemVGray,
            this.menuItemVColor,
            this.toolStripMenuItem3,
            this.menuItemVPoint,
            this.menuItemVProfileX,
            this.menuItemVProfileY,
            this.toolStripMenuItem4,
            this.menuItemVBev});
			this.menuItemView.Name = "menuItemView";
			this.menuItemView.Size = new System.Drawing.Size(62, 22);
			this.menuItemView.Text = "表示(&V)";
			// 
			// menuItemVOriginalSize
			// 
			this.menuItemVOriginalSize.Enabled = false;
			this.menuItemVOriginalSize.Image = global::_06image.Properties.Resources.Icon12;
			this.menuItemVOriginalSize.Name = "menuItemVOriginalSize";
			this.menuItemVOriginalSize.Size = new System.Drawing.Size(182, 22);
			this.menuItemVOriginalSize.Text = "原寸大表示(&I)...";
			this.menuItemVOriginalSize.Visible = false;
			this.menuItemVOriginalSize.Click += new System.EventHandler(this.menuItemVOriginalSize_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(179, 6);
			this.toolStripSeparator4.Visible = false;
			// 
			// menuItemVGray
			// 
			this.menuItemVGray.Checked = true;
			this.menuItemVGray.CheckState = System.Windows.Forms.CheckState.Checked;
			this.menuItemVGray.Image = global::_06image.Properties.Resources.Icon7;
			this.menuItemVGray.Name = "menuItemVGray";
			this.menuItemVGray.Size = new System.Drawing.Size(182, 22);
			this.menuItemVGray.Text = "グレースケール(&G)";
			this.menuItemVGray.Click += new System.EventHandler(this.menuItemVGray_Click);
			// 
			// menuItemVColor
			// 
			this.menuItemVColor.Image = global::_06image.Properties.Resources.Icon6;
			this.menuItemVColor.Name = "menuItemVColor";
			this.menuItemVColor.Size = new System.Drawing.Size(182, 22);
			this.menuItemVColor.Text = "カラースケール(&C)";
			this.menuItemVColor.Click += new System.EventHandler(this.menuItemVColor_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(179, 6);
			// 
			// menuItemVPoint
			// 
			this.menuItemVPoint.Enabled = false;
			this.menuItemVPoint.Image = global::_06image.Properties.Resources.Icon8;
			this.menuItemVPoint.Name = "menuItemVPoint";
			this.menuItemVPoint.Size = new System.Drawing.Size(182, 22);
			this.menuItemVPoint.Text = "座標と値 (&P)...";
			this.menuItemVPoint.Visible = false;
			this.menuItemVPoint.Click += new System.EventHandler(this.menuItemVPoint_Click);
			// 
			// menuItemVProfileX
			// 
			this.menuItemVProfileX.Image = global::_06image.Properties.Resources.Icon9;
			this.menuItemVProfileX.Name = "menuItemVProfileX";
			this.menuItemVProfileX.Size = new System.Drawing.Size(182, 22);
			this.menuItemVProfileX.Text = "プロファイル (&X)...";
			this.menuItemVProfileX.Click += new System.EventHandler(this.menuItemVProfileX_Click);
			// 
			// menuItemVProfileY
			// 
			this.menuItemVProfileY.Image = ((System.Drawing.Image)(resources.GetObject("menuItemVProfileY.Image")));
			this.menuItemVProfileY.Name = "menuItemVProfileY";
			this.menuItemVProfileY.Size = new System.Drawing.Size(182, 22);
			this.menuItemVProfileY.Text = "プロファイル (&Y)...";
			this.menuItemVProfileY.Click += new System.EventHandler(this.menuItemVProfileY_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(179, 6);
			// 
			// menuItemVBev
			// 
			this.menuItemVBev.Enabled = false;
			this.menuItemVBev.Image = global::_06image.Properties.Resources.Icon11;
			this.menuItemVBev.Name = "menuItemVBev";
			this.menuItemVBev.Size = new System.Drawing.Size(182, 22);
			this.menuItemVBev.Text = "鳥瞰図 (&B)...";
			this.menuItemVBev.Click += new System.EventHandler(this.menuItemVBev_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHVersion});
			this.menuItemHelp.Name = "menuItemHelp";
			this.menuItemHelp.Size = new System.Drawing.Size(75, 22);
			this.menuItemHelp.Text = "ヘルプ(&H)";
			// 
			// menuItemHVersion
			// 
			this.menuItemHVersion.Image = global::_06image.Properties.Resources.Icon0;
			this.menuItemHVersion.Name = "menuItemHVersion";
			this.menuItemHVersion.Size = new System.Drawing.Size(245, 22);
			this.menuItemHVersion.Text = "Disp3d のバーション情報(&A)...";
			this.menuItemHVersion.Click += new System.EventHandler(this.menuItemHVersion_Click);
			// 
			// labelSize
			// 
			this.labelSize.Location = new System.Drawing.Point(102, 54);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(236, 17);
			this.labelSize.TabIndex = 8;
			this.labelSize.Text = "[ size && type ]";
			this.labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pictureBoxDspXY
			// 
			this.pictureBoxDspXY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxDspXY.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxDspXY.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBoxDspXY.ErrorImage = null;
			this.pictureBoxDspXY.InitialImage = null;
			this.pictureBoxDspXY.Location = new System.Drawing.Point(80, 78);
			this.pictureBoxDspXY.Name = "pictureBoxDspXY";
			this.pictureBoxDspXY.Size = new System.Drawing.Size(258, 258);
			this.pictureBoxDspXY.TabIndex = 1;
			this.pictureBoxDspXY.TabStop = false;
			this.pictureBoxDspXY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDspXY_MouseDown);
			this.pictureBoxDspXY.MouseEnter += new System.EventHandler(this.pictureBoxDspXY_MouseEnter);
			this.pictureBoxDspXY.MouseLeave += new System.EventHandler(this.pictureBoxDspXY_MouseLeave);
			this.pictureBoxDspXY.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDspXY_MouseMove);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCopy,
            this.menuItemBarCopy,
            this.menuItemTextCopy,
            this.toolStripMenuItem9,
            this.menuItemASave});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(304, 98);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Image = global::_06image.Properties.Resources.Icon3;
			this.menuItemCopy.Name = "menuItemCopy";
			this.menuItemCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemCopy.Text = "コピー(&C)";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemEACopy_Click);
			// 
			// menuItemBarCopy
			// 
			this.menuItemBarCopy.Image = global::_06image.Properties.Resources.Icon4;
			this.menuItemBarCopy.Name = "menuItemBarCopy";
			this.menuItemBarCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemBarCopy.Text = "バー付きコピー(&B)";
			this.menuItemBarCopy.Click += new System.EventHandler(this.menuItemEABarCopy_Click);
			// 
			// menuItemTextCopy
			// 
			this.menuItemTextCopy.Image = global::_06image.Properties.Resources.Icon16;
			this.menuItemTextCopy.Name = "menuItemTextCopy";
			this.menuItemTextCopy.Size = new System.Drawing.Size(303, 22);
			this.menuItemTextCopy.Text = "テキストでコピー(&T)";
			this.menuItemTextCopy.Click += new System.EventHandler(this.menuItemEATextCopy_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(300, 6);
			// 
			// menuItemASave
			// 
			this.menuItemASave.Name = "menuItemASave";
			this.menuItemASave.Size = new System.Drawing.Size(303, 22);
			this.menuItemASave.Text = "名前を付けて保存 [transverse/axial] (&S)";
			this.menuItemASave.Click += new System.EventHandler(this.menuItemFASave_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileName = "n0.img";
			this.saveFileDialog1.Filter = "Float型画像ファイル (*.img)|*.img";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 649);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(644, 23);
			this.statusStrip1.TabIndex = 9;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(128, 18);
			this.toolStripStatusLabel1.Text = "画像を開きましょう．";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 18);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCCopy,
            this.menuItemCBarCopy,
            this.menuItemCTextCopy,
            this.toolStripMenuItem10,
            this.menuItemCSave});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(251, 98);
			// 
			// menuItemCCopy
			// 
			this.menuItemCCopy.Image = global::_06image.Properties.Resources.Icon3;
			this.menuItemCCopy.Name = "menuItemCCopy";
			this.menuItemCCopy.Size = new System.Drawing.Size(250, 22);
			this.menuItemCCopy.Text = "コピー(&C)";
			this.menuItemCCopy.Click += new System.EventHandler(this.menuItemECCopy_Click);
			// 
			// menuItemCBarCopy
			// 
			this.menuItemCBarCopy.Image = global::_06image.Properties.Resources.Icon4;
			this.menuItemCBarCopy.Name = "menuItemCBarCopy";
			this.menuItemCBarCopy.Size = new System.Drawing.Size(250, 22);
			this.menuItemCBarCopy.Text = "バー付きコピー(&B)";
			this.menuItemCBarCopy.Click += new System.EventHandler(this.menuItemECBarCopy_Click);
			// 
			// menuItemCTextCopy
			// 
			this.menuItemCTextCopy.Image = global::_06image.Properties.Resources.Icon16;
			this.menuItemCTextCopy.Name = "menuItemCTextCopy";
			this.menuItemCTextCopy.Size = new System.Drawing.Size(250, 22);
			this.menuItemCTextCopy.Text = "テキストでコピー(&T)";
			this.menuItemCTextCopy.Click += new System.EventHandler(this.menuItemECTextCopy_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(247, 6);
			// 
			// menuItemCSave
			// 
			this.menuItemCSave.Name = "menuItemCSave";
			this.menuItemCSave.Size = new System.Drawing.Size(250, 22);
			this.menuItemCSave.Text = "名前を付けて保存 [coronal] (&S)";
			this.menuItemCSave.Click += new System.EventHandler(this.menuItemFCSave_Click);
			// 
			// contextMenuStrip3
			// 
			this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSCopy,
            this.menuItemSBarCopy,
            this.menuItemSTextCopy,
            this.toolStripMenuItem11,
            this.menuItemSSave});
			this.contextMenuStrip3.Name = "contextMenuStrip3";
			this.contextMenuStrip3.Size = new System.Drawing.Size(252, 98);
			// 
			// menuItemSCopy
			// 
			this.menuItemSCopy.Image = global::_06image.Properties.Resources.Icon3;
			this.menuItemSCopy.Name = "menuItemSCopy";
			this.menuItemSCopy.Size = new System.Drawing.Size(251, 22);
			this.menuItemSCopy.Text = "コピー(&C)";
			this.menuItemSCopy.Click += new System.EventHandler(this.menuItemESCopy_Click);
			// 
			// menuItemSBarCopy
			// 
			this.menuItemSBarCopy.Image = global::_06image.Properties.Resources.Icon4;
			this.menuItemSBarCopy.Name = "menuItemSBarCopy";
			this.menuItemSBarCopy.Size = new System.Drawing.Size(251, 22);
			this.menuItemSBarCopy.Text = "バー付きコピー(&B)";
			this.menuItemSBarCopy.Click += new System.EventHandler(this.menuItemESBarCopy_Click);
			// 
			// menuItemSTextCopy
			// 
			this.menuItemSTextCopy.Image = global::_06image.Properties.Resources.Icon16;
			this.menuItemSTextCopy.Name = "menuItemSTextCopy";
			this.menuItemSTextCopy.Size = new System.Drawing.Size(251, 22);
			this.menuItemSTextCopy.Text = "テキストでコピー(&T)";
			this.menuItemSTextCopy.Click += new System.EventHandler(this.menuItemESTextCopy_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(248, 6);
			// 
			// menuItemSSave
			// 
			this.menuItemSSave.Name = "menuItemSSave";
			this.menuItemSSave.Size = new System.Drawing.Size(251, 22);
			this.menuItemSSave.Text = "名前を付けて保存 [sagittal] (&S)";
			this.menuItemSSave.Click += new System.EventHandler(this.menuItemFSSave_Click);
			// 
			// labelCoronal
			// 
			this.labelCoronal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCoronal.Location = new System.Drawing.Point(352, 285);
			this.labelCoronal.Name = "labelCoronal";
			this.labelCoronal.Size = new System.Drawing.Size(50, 50);
			this.labelCoronal.TabIndex = 12;
			this.labelCoronal.Text = "coronal";
			this.labelCoronal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAxial
			// 
			this.labelAxial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelAxial.Location = new System.Drawing.Point(352, 228);
			this.labelAxial.Name = "labelAxial";
			this.labelAxial.Size = new System.Drawing.Size(50, 50);
			this.labelAxial.TabIndex = 13;
			this.labelAxial.Text = "transverse/axial";
			this.labelAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSagital
			// 
			this.labelSagital.BackColor = System.Drawing.SystemColors.Control;
			this.labelSagital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSagital.Location = new System.Drawing.Point(409, 285);
			this.labelSagital.Name = "labelSagital";
			this.labelSagital.Size = new System.Drawing.Size(50, 50);
			this.labelSagital.TabIndex = 14;
			this.labelSagital.Text = "sagittal";
			this.labelSagital.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 12);
			this.label1.TabIndex = 15;
			this.label1.Text = "x 座標：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 12);
			this.label2.TabIndex = 15;
			this.label2.Text = "y 座標：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 95);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 12);
			this.label3.TabIndex = 15;
			this.label3.Text = "z 座標：";
			// 
			// numericUpDownX
			// 
			this.numericUpDownX.Location = new System.Drawing.Point(60, 43);
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new System.Drawing.Size(52, 19);
			this.numericUpDownX.TabIndex = 16;
			this.numericUpDownX.ValueChanged += new System.EventHandler(this.numericUpDownX_ValueChanged);
			// 
			// numericUpDownY
			// 
			this.numericUpDownY.Location = new System.Drawing.Point(60, 68);
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new System.Drawing.Size(52, 19);
			this.numericUpDownY.TabIndex = 17;
			this.numericUpDownY.ValueChanged += new System.EventHandler(this.numericUpDownY_ValueChanged);
			// 
			// numericUpDownZ
			// 
			this.numericUpDownZ.Location = new System.Drawing.Point(60, 93);
			this.numericUpDownZ.Name = "numericUpDownZ";
			this.numericUpDownZ.Size = new System.Drawing.Size(52, 19);
			this.numericUpDownZ.TabIndex = 18;
			this.numericUpDownZ.ValueChanged += new System.EventHandler(this.numericUpDownZ_ValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pictureBoxSystem);
			this.groupBox1.Controls.Add(this.numericUpDownZm);
			this.groupBox1.Controls.Add(this.numericUpDownYm);
			this.groupBox1.Controls.Add(this.numericUpDownXm);
			this.groupBox1.Controls.Add(this.label25);
			this.groupBox1.Controls.Add(this.label24);
			this.groupBox1.Controls.Add(this.textBoxVal);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.checkBoxGuide);
			this.groupBox1.Controls.Add(this.numericUpDownZ);
			this.groupBox1.Controls.Add(this.numericUpDownY);
			this.groupBox1.Controls.Add(this.numericUpDownX);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(409, 55);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(201, 223);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "表示座標";
			// 
			// textBoxVal
			// 
			this.textBoxVal.Location = new System.Drawing.Point(60, 172);
			this.textBoxVal.Name = "textBoxVal";
			this.textBoxVal.Size = new System.Drawing.Size(117, 19);
			this.textBoxVal.TabIndex = 21;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 175);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 12);
			this.label10.TabIndex = 20;
			this.label10.Text = "画素値：";
			// 
			// checkBoxGuide
			// 
			this.checkBoxGuide.AutoSize = true;
			this.checkBoxGuide.Location = new System.Drawing.Point(12, 200);
			this.checkBoxGuide.Name = "checkBoxGuide";
			this.checkBoxGuide.Size = new System.Drawing.Size(100, 16);
			this.checkBoxGuide.TabIndex = 19;
			this.checkBoxGuide.Text = "座標ガイド機能";
			this.checkBoxGuide.UseVisualStyleBackColor = true;
			this.checkBoxGuide.CheckedChanged += new System.EventHandler(this.checkBoxGuide_CheckedChanged);
			// 
			// pictureBoxDspXZ
			// 
			this.pictureBoxDspXZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxDspXZ.ContextMenuStrip = this.contextMenuStrip2;
			this.pictureBoxDspXZ.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBoxDspXZ.Location = new System.Drawing.Point(80, 349);
			this.pictureBoxDspXZ.Name = "pictureBoxDspXZ";
			this.pictureBoxDspXZ.Size = new System.Drawing.Size(258, 258);
			this.pictureBoxDspXZ.TabIndex = 10;
			this.pictureBoxDspXZ.TabStop = false;
			this.pictureBoxDspXZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDspXZ_MouseDown);
			this.pictureBoxDspXZ.MouseEnter += new System.EventHandler(this.pictureBoxDspXZ_MouseEnter);
			this.pictureBoxDspXZ.MouseLeave += new System.EventHandler(this.pictureBoxDspXZ_MouseLeave);
			this.pictureBoxDspXZ.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDspXZ_MouseMove);
			// 
			// pictureBoxDspYZ
			// 
			this.pictureBoxDspYZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxDspYZ.ContextMenuStrip = this.contextMenuStrip3;
			this.pictureBoxDspYZ.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBoxDspYZ.Location = new System.Drawing.Point(352, 349);
			this.pictureBoxDspYZ.Name = "pictureBoxDspYZ";
			this.pictureBoxDspYZ.Size = new System.Drawing.Size(258, 258);
			this.pictureBoxDspYZ.TabIndex = 11;
			this.pictureBoxDspYZ.TabStop = false;
			this.pictureBoxDspYZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDspYZ_MouseDown);
			this.pictureBoxDspYZ.MouseEnter += new System.EventHandler(this.pictureBoxDspYZ_MouseEnter);
			this.pictureBoxDspYZ.MouseLeave += new System.EventHandler(this.pictureBoxDspYZ_MouseLeave);
			this.pictureBoxDspYZ.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDspYZ_MouseMove);
			// 
			// pictureBoxBar
			// 
			this.pictureBoxBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxBar.Location = new System.Drawing.Point(35, 77);
			this.pictureBoxBar.Name = "pictureBoxBar";
			this.pictureBoxBar.Size = new System.Drawing.Size(30, 530);
			this.pictureBoxBar.TabIndex = 0;
			this.pictureBoxBar.TabStop = false;
			this.pictureBoxBar.Click += new System.EventHandler(this.pictureBoxBar_Click);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(58, 23);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(53, 12);
			this.label24.TabIndex = 22;
			this.label24.Text = "画像座標";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(130, 23);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(53, 12);
			this.label25.TabIndex = 23;
			this.label25.Text = "数学座標";
			// 
			// numericUpDownXm
			// 
			this.numericUpDownXm.Location = new System.Drawing.Point(130, 43);
			this.numericUpDownXm.Name = "numericUpDownXm";
			this.numericUpDownXm.Size = new System.Drawing.Size(52, 19);
			this.numericUpDownXm.TabIndex = 24;
			this.numericUpDownXm.ValueChanged += new System.EventHandler(this.numericUpDownXm_ValueChanged);
			// 
			// numericUpDownYm
			// 
			this.numericUpDownYm.Location = new System.Drawing.Point(130, 68);
			this.numericUpDownYm.Name = "numericUpDownYm";
			this.numericUpDownYm.Size = new System.Drawing.Size(52, 19);
			this.numericUpDownYm.TabIndex = 25;
			this.numericUpDownYm.ValueChanged += new System.EventHandler(this.numericUpDownYm_ValueChanged);
			// 
			// numericUpDownZm
			// 
			this.numericUpDownZm.Location = new System.Drawing.Point(130, 93);
			this.numericUpDownZm.Name = "numericUpDownZm";
			this.numericUpDownZm.Size = new System.Drawing.Size(52, 19);
			this.numericUpDownZm.TabIndex = 26;
			this.numericUpDownZm.ValueChanged += new System.EventHandler(this.numericUpDownZm_ValueChanged);
			// 
			// pictureBoxSystem
			// 
			this.pictureBoxSystem.Location = new System.Drawing.Point(44, 112);
			this.pictureBoxSystem.Name = "pictureBoxSystem";
			this.pictureBoxSystem.Size = new System.Drawing.Size(151, 60);
			this.pictureBoxSystem.TabIndex = 27;
			this.pictureBoxSystem.TabStop = false;
			// 
			// Form1
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(644, 672);
			this.Controls.Add(this.labelCoronal);
			this.Controls.Add(this.labelSagital);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pictureBoxDspXZ);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.labelAxial);
			this.Controls.Add(this.pictureBoxDspYZ);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.textBoxMin);
			this.Controls.Add(this.textBoxMax);
			this.Controls.Add(this.pictureBoxBar);
			this.Controls.Add(this.labelMax);
			this.Controls.Add(this.labelMin);
			this.Controls.Add(this.labelFname);
			this.Controls.Add(this.pictureBoxDspXY);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "画像 1 - 画像表示3D";
			this.Click += new System.EventHandler(this.Form1_Click);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
			this.Move += new System.EventHandler(this.Form1_Move);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDspXY)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuStrip2.ResumeLayout(false);
			this.contextMenuStrip3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZ)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDspXZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDspYZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownXm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownYm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSystem)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion

	// エントリ ポイント
	[STAThread]
	static void Main(string[] args)
	{
		// STAThread on Main is needed for the clipboard and the file dialogs used here.
		Application.Run(new Form1());
	}

	// カラーバーの作成
	private void bar(){
		// Row i gets level c = (H-i-1)*256/H, the same across the row's width. With H = 530, the
		// top row gives 529*256/530 = 255 and the bottom row gives 0.
		Bitmap bmp = new Bitmap(pictureBoxBar.Width,pictureBoxBar.Height,PixelFormat.Format32bppArgb);
		int j, i, c;
		for(i=0; i<pictureBoxBar.Height; i++){
			for(j=0; j<pictureBoxBar.Width; j++){
				c = (pictureBoxBar.Height-i-1)*256/pictureBoxBar.Height;
				if(cflag == 0){
					bmp.SetPixel(j,i,Color.FromArgb(c, c, c));
				}
				else {
					bmp.SetPixel(j,i,Color.FromArgb(R(c) ,G(c) ,B(c) ));
				}
			}
		}
		pictureBoxBar.Image = bmp;
	}

	// ファイルを開く
	private void menuItemFOpen_Click(object sender, System.EventArgs e)
	{
		// The dialog reopens in the folder of the last file. Cancel leaves everything unchanged.
		if(filedir != "")
			openFileDialog1.InitialDirectory = filedir;
		if (openFileDialog1.ShowDialog() == DialogResult.OK)
			file_open(openFileDialog1.FileName);
	}

	// ファイルを開く
	private void file_open(string fi)
	{
		// The path and folder are recorded before the size check, so even a rejected file becomes
		// the reload target.
		string fname = Path.GetFileName(fi);
		filename = fi;
		filedir = Path.GetDirectoryName(fi);

		labelFname.Text = fname;
		int i;
		using (BinaryReader sr = new BinaryReader(File.OpenRead(fi))) {
			FileInfo fiinfo = new FileInfo(fi);
			int length = (int)fiinfo.Length;
			// The cube root of length/2 is the edge if the samples are shorts, and of length/4 if
			// they are floats. A 4194304-byte file gives 2097152^(1/3) = 128 for shorts. An
			// 8388608-byte file gives 161.3 for shorts (not whole) and 128 for floats.
			double gs1= Math.Pow(length/2, 1.0 / 3.0);
			double gs2= Math.Pow(length/4, 1.0 / 3.0);
			// The small addition before truncation keeps a Pow result such as 127.9999999 from
			// dropping to 127. The test below then accepts only roots within that margin of a
			// whole number.
			int s1 = (int)(gs1 + 0.0000001);
			int s2 = (int)(gs2 + 0.0000001);
			// Short is tested first, so a length that is a perfect cube under both readings loads
			// as short. 33554432 bytes is 256x256x256 shorts and 67108864 bytes 256x256x256
			// floats, the largest volumes accepted.
			if (gs1-s1<0.0000001 && length<=33554432){	// short
				// The old volume is released before a new array of edge cubed floats is allocated.
				if(imf != null)
					imf = null;
				imf = new float[s1*s1*s1];
				for(i=0; i<s1*s1*s1; i++){
					// Each 16-bit value is read little-endian, as BinaryReader always does, and
					// widened to float so both types share one array.
					imf[i] = sr.ReadInt16();
				}
				this.Text = fname +" - 画像表示3D [" + s1 + "x" + s1 + "x" + s1 + " short]";
				labelSize.Text = "[ " + s1 + "x" + s1 + "x" + s1 + " short ]";
				imgsize = s1;			// 画像の大きさを取得
				// Cursor at the centre, e.g. edge 128 gives 64 on each axis.
				sx = sy = sz = s1/2;	// 画像の中央線を求める
			}
			else if(gs2-s2<0.0000001 && length<=67108864){	// float
				if(imf != null)
					imf = null;
				imf = new float[s2*s2*s2];
				for(i=0; i<s2*s2*s2; i++){
					imf[i] = sr.ReadSingle();
				}
				this.Text = fname +" - 画像表示3D [" + s2 + "x" + s2 + "x" + s2 + " float]";
				labelSize.Text = "[ " + s2 + "x" + s2 + "x" + s2 + " float ]";
				imgsize = s2;			// 画像の大きさを取得
				sx = sy = sz = s2/2;	// 画像の中央線を求める
			}
			else{
				// Rejected size: the slices are cleared, all three views get the same plain fill
				// and the labels return to their start text. The bird's-eye item is disabled,
				// which the mouse handlers use as their "volume loaded" flag.
				this.Text = fname +" - 画像表示3D [Unknown]";
				labelSize.Text = "[ Unknown (" + gs2 + ") ]";
				imgsize = 0; // 念のため
				Bitmap bmp = new Bitmap(256,256,PixelFormat.Format32bppArgb);
				for(int j=0; j<256; j++){
					for(int k=0; k<256; k++){
						imgXY[j*256+k] = 0.0f;
						imgXZ[j*256+k] = 0.0f;
						imgYZ[j*256+k] = 0.0f;
						bmp.SetPixel(k,j,Color.FromArgb(236,233,216));
					}
				}
				if(imf != null)
					imf = null;
				pictureBoxDspXY.Image = bmp;
				pictureBoxDspXZ.Image = bmp;
				pictureBoxDspYZ.Image = bmp;
				labelFname.Text = "画像 1";
				labelMax.Text = "Maximum";
				labelMin.Text = "Minimum";
				max = mid = min = 0;
				// Open profile windows get the zeroed range too, so they do not show the previous
				// file's values.
				if(menuItemVProfileX.Checked){
					form3.labelMax.Text = max.ToString();
					form3.labelMid.Text = mid.ToString();
					form3.labelMin.Text = min.ToString();
				}
				if(menuItemVProfileY.Checked){
					form4.labelMax.Text = max.ToString();
					form4.labelMin.Text = min.ToString();
				}
				menuItemVBev.Enabled = false;
				toolStripButtonBev.Enabled = false;
				MessageBox.Show("画像サイズが不適切（立方体でないか256x256x256より大）", "Error");
				return;
			}
		}
		// Full scan of every voxel, seeded from imf[0], sets the display window to the data's own
		// range.
		max = min = imf[0];
		for(i=1; i<imgsize*imgsize*imgsize; i++){
			if(max < imf[i]) max = imf[i];
			if(min > imf[i]) min = imf[i];
		}
		mid = (max+min)/2;
		labelMax.Text = max.ToString();
		labelMin.Text = min.ToString();
		if(menuItemVProfileX.Checked){
			form3.labelMax.Text = max.ToString();
			form3.labelMid.Text = mid.ToString();
			form3.labelMin.Text = min.ToString();
		}
		if(menuItemVProfileY.Checked){
			form4.labelMax.Text = max.ToString();
			form4.labelMin.Text = min.ToString();
		}
		// Image coordinates run 0..imgsize-1. The "math" coordinates shift x by -imgsize/2 and
		// flip y and z around the centre. For edge 128: Xm is -64..63, Ym and Zm are -63..64,
		// matching Xm = sx-64 and Ym = 64-sy.
		numericUpDownX.Maximum = imgsize-1;
		numericUpDownY.Maximum = imgsize-1;
		numericUpDownZ.Maximum = imgsize-1;
		numericUpDownXm.Maximum = imgsize/2-1;
		numericUpDownYm.Maximum = imgsize/2;
		numericUpDownZm.Maximum = imgsize/2;
		numericUpDownXm.Minimum = -imgsize/2;
		numericUpDownYm.Minimum = -imgsize/2 + 1;
		numericUpDownZm.Minimum = -imgsize/2 + 1;
		// Lowering the maxima clamps the spinners, whose handlers move the cursor; it starts at the centre.
		sx = sy = sz = imgsize/2;	// 画像の中央線を求める
		// The slices must be resampled before display, because display reads only the 256x256
		// buffers.
		interpolation(); // 断面の計算
		display(); // 表示
		// These commands stay disabled until the first successful load.
		menuItemFUpdate.Enabled = true;
		toolStripButtonUpdate.Enabled = true;
		menuItemVBev.Enabled = true;
		toolStripButtonBev.Enabled = true;
		menuItemVOriginalSize.Enabled = true;
		toolStripButtonOriginalSize.Enabled = true;
	}

	// 格子補間による画像描画
	private void interpolation(){
		// Nearest-neighbour resampling: output index i or j maps to source i*imgsize/256. For edge
		// 64, j = 0..3 all read voxel 0 and j = 4 reads voxel 1, so each voxel fills a 4x4 block.
		// For edge 256 it is a straight copy.
		int i, j, si, sj;
		for(i=0; i<256; i++){
			si = i*imgsize/256;
			for(j=0; j<256; j++){
				sj = j*imgsize/256;
				imgXY[i*256+j] = imf[sz*imgsize*imgsize + si*imgsize + sj];
				imgXZ[i*256+j] = imf[si*imgsize*imgsize + sy*imgsize + sj];
				imgYZ[i*256+j] = imf[si*imgsize*imgsize + (imgsize-sj-1)*imgsize + sx]; // (imgsize-sj-1) = 画像の左右反転
			}
		}
	}

	// 画像の表示
	public void display(){
		// Nothing is shown until a volume is loaded.
		if(imf == null)
			return;
		// Reset becomes usable once something has been drawn.
		menuItemEReset.Enabled = true;
		toolStripButtonReset.Enabled = true;
		// Pushing the cursor into the spinners keeps them in step. A spinner whose value actually
		// changes raises its ValueChanged handler, which recomputes and draws again.
		numericUpDownX.Value = sx;
		numericUpDownY.Value = sy;
		numericUpDownZ.Value = sz;
		numericUpDownXm.Value = sx-imgsize/2;
		numericUpDownYm.Value = imgsize/2-sy;
		numericUpDownZm.Value = imgsize/2-sz;
		// Raw voxel value under the cursor, not the resampled one.
		textBoxVal.Text = imf[sz*imgsize*imgsize + sy*imgsize + sx].ToString();
		// Cursor scaled to display pixels for the guide lines, e.g. sx 40 in a 64 cube gives 160.
		int sx2 = (int)(sx*256.0/imgsize);
		int sy2 = (int)(sy*256.0/imgsize);
		int sz2 = (int)(sz*256.0/imgsize);
		// An empty or inverted window would divide by zero or by a negative span. Instead, all
		// three views get one flat mid-level colour and the status bar explains why.
		if(max <= min){
			if(max == min)
				toolStripStatusLabel1.Text = "最大値と最小値が同じです．";
			else
				toolStripStatusLabel1.Text = "最大値が最小値より小さいです．";
			toolStripStatusLabel2.Text = "";
			Bitmap bmpx = new Bitmap(256,256,PixelFormat.Format32bppArgb);
			int c = 128;
			for(int i=0; i<256; i++){
				for(int j=0; j<256; j++){
					if(cflag == 0)
						bmpx.SetPixel(j,i,Color.FromArgb(c, c, c));
					else
						bmpx.SetPixel(j,i,Color.FromArgb(R(c), G(c), B(c)));
				}
			}
			pictureBoxDspXY.Image = bmpx;
			pictureBoxDspXZ.Image = bmpx;
			pictureBoxDspYZ.Image = bmpx;
			return;
		}
		Bitmap bmp1 = new Bitmap(256,256,PixelFormat.Format32bppArgb);
		Bitmap bmp2 = new Bitmap(256,256,PixelFormat.Format32bppArgb);
		Bitmap bmp3 = new Bitmap(256,256,PixelFormat.Format32bppArgb);
		Graphics p;
		// Dashed guide pen: red over gray images, gray over colour ones.
		Pen pn = new Pen(Color.Red);
		if(menuItemVColor.Checked)
			pn.Color = Color.Gray;
		pn.DashStyle = DashStyle.Dash;
		for(int i=0; i<256; i++){
			for(int j=0; j<256; j++){
				// Linear map to 0..255, truncated and then clamped. With min 0 and max 1000, a
				// value of 500 gives 127.5, which becomes 127. A value of -20 gives a negative
				// level, which becomes 0.
				int c = (int)((imgXY[i*256+j]-min)/(max-min)*255.0);
				if(c<0) c=0;
				if(c>255) c=255;
				if(cflag == 0)
					bmp1.SetPixel(j,i,Color.FromArgb(c, c, c));
				else
					bmp1.SetPixel(j,i,Color.FromArgb(R(c) ,G(c) ,B(c) ));
			}
		}
		if(checkBoxGuide.Checked){
			p = Graphics.FromImage(bmp1);
			// Vertical line at the cursor x, horizontal line at the cursor y.
			p.DrawLine(pn, sx2, 0, sx2, 256);
			p.DrawLine(pn, 0, sy2, 256, sy2);
			p.Dispose();
		}
		pictureBoxDspXY.Image = bmp1;
		for(int i=0; i<256; i++){
			for(int j=0; j<256; j++){
				int c = (int)((imgXZ[i*256+j]-min)/(max-min)*255.0);
				if(c<0) c=0;
				if(c>255) c=255;
				if(cflag == 0)
					bmp2.SetPixel(j,i,Color.FromArgb(c, c, c));
				else
					bmp2.SetPixel(j,i,Color.FromArgb(R(c) ,G(c) ,B(c) ));
			}
		}
		if(checkBoxGuide.Checked){
			p = Graphics.FromImage(bmp2);
			p.DrawLine(pn, sx2, 0, sx2, 256);
			// In the XZ view, rows are z, so the horizontal guide sits at sz.
			p.DrawLine(pn, 0, sz2, 256, sz2);
			p.Dispose();
		}
		pictureBoxDspXZ.Image = bmp2;
		for(int i=0; i<256; i++){
			for(int j=0; j<256; j++){
				int c = (int)((imgYZ[i*256+j]-min)/(max-min)*255.0);
				if(c<0) c=0;
				if(c>255) c=255;
				if(cflag == 0)
					bmp3.SetPixel(j,i,Color.FromArgb(c, c, c));
				else
					bmp3.SetPixel(j,i,Color.FromArgb(R(c) ,G(c) ,B(c) ));
			}
		}
		if(checkBoxGuide.Checked){
			p = Graphics.FromImage(bmp3);
			// The YZ view is mirrored left to right, so its vertical guide is at 255-sy2 rather
			// than sy2.
			p.DrawLine(pn, 255-sy2, 0, 255-sy2, 256);
			p.DrawLine(pn, 0, sz2, 256, sz2);
			p.Dispose();
		}
		pictureBoxDspYZ.Image = bmp3;
		// Only the pen is disposed. Each bitmap now belongs to its picture box.
		pn.Dispose();
	}

	// カラーのテーブル（R 値）
	private int R(int c){
		// Red channel by bands of c. For example, 250 gives 250, 216 gives 255-8*2 = 239, 180
		// gives 255, 120 gives (120-112)*5 = 40, and anything at or below 112 gives 0.
		if(c>224)
			return c;
		if(c>208)
			return 255-(c-208)*2;
		if(c>163)
			return 255;
		if(c>112)
			return (c-112)*5;

		return 0;
	}
	// カラーのテーブル（G 値）
	private int G(int c){
		// Green channel by bands of c. For example, 200 gives (250-200)*3 = 150, 150 gives 255, 50
		// gives (50-8)*2 = 84, and 7 or below gives 0.
		if(c>250)
			return 0;
		if(c>165)
			return (250-c)*3;
		if(c>135)
			return 255;
		if(c>7)
			return (c-8)*2;

		return 0;
	}
	// カラーのテーブル（B 値）
	private int B(int c){
		// Blue channel by bands of c. For example, 1 gives 100*16/10+95 = 255, 50 gives 81+95 =
		// 176, 105 gives 95, 120 gives (128-120)*6 = 48, and above 128 gives 0.
		if(c>128)
			return 0;
		if(c>112)
			return (128-c)*6;
		if(c>100)
			return 95;
		if(c>0)
			return (101-c)*16/10+95;

		return 0;
	}

	/// <summary>
	/// Draws two small axis diagrams side by side, at dx 30 and dx 95. Dashed strokes are the
	/// hidden edges. n picks the face to shade: 1 the top face, 2 the front square, 3 the right
	/// face, and any other value none.
	/// </summary>
	private void draw_system(int n){
		Bitmap bmp = new Bitmap(pictureBoxSystem.Width,pictureBoxSystem.Height,PixelFormat.Format32bppArgb);
		Graphics g = Graphics.FromImage(bmp);
		Pen p = new Pen(Color.Black);
		SolidBrush sdw = new SolidBrush(Color.Black);
		Font font = new System.Drawing.Font("MS UI Gothic", 9);

		// z
		int dx = 30;
		int dy = 18;
		p.DashStyle = DashStyle.Dash;
		g.DrawLine(p, dx, dy, dx, dy+20);
		g.DrawLine(p, dx, dy+20, dx-10, dy+30);
		g.DrawLine(p, dx, dy+20, dx+20, dy+20);
		p.DashStyle = DashStyle.Solid;
		g.DrawRectangle(p, dx-10, dy+10, 20, 20);
		g.DrawLine(p, dx-20, dy+20, dx, dy);
		g.DrawLine(p, dx-20, dy+20, dx-20, dy+17);
		g.DrawLine(p, dx-20, dy+20, dx-17, dy+20);
		g.DrawLine(p, dx+10, dy+10, dx+20, dy);
		g.DrawLine(p, dx+10, dy+30, dx+20, dy+20);

		g.DrawLine(p, dx, dy, dx+30, dy);
		g.DrawLine(p, dx+28, dy-2, dx+30, dy);
		g.DrawLine(p, dx+28, dy+2, dx+30, dy);

		g.DrawLine(p, dx+20, dy+20, dx+20, dy);
		g.DrawLine(p, dx, dy, dx, dy+18);
		g.DrawLine(p, dx-2, dy+16, dx, dy+18);
		g.DrawLine(p, dx+2, dy+16, dx, dy+18);

		g.DrawString("o", font, sdw, dx-5, dy-12);
		g.DrawString("x", font, sdw, dx+30, dy-3);
		g.DrawString("y", font, sdw, dx-25, dy+20);
		g.DrawString("z", font, sdw, dx-3, dy+19);

		// The shading brush reuses sdw, which is set back to black before the second diagram's
		// labels.
		sdw.Color = Color.LightGray;
		Point[] pt = new Point[5];
		switch(n){
		case 1:
			pt[0]=new Point(dx, dy); pt[1]=new Point(dx+20, dy);
			pt[2]=new Point(dx+10, dy+10); pt[3]=new Point(dx-10, dy+10); pt[4]=new Point(dx, dy);
			g.FillPolygon(sdw, pt);
			g.DrawPolygon(p, pt);
			break;
		case 2:
			g.FillRectangle(sdw, dx-10, dy+10, 20, 20);
			g.DrawRectangle(p, dx-10, dy+10, 20, 20);
			break;
		case 3:
			pt[0]=new Point(dx+20, dy);
			pt[1]=new Point(dx+10, dy+10); pt[2]=new Point(dx+10, dy+30);
			pt[3]=new Point(dx+20, dy+20); pt[4]=new Point(dx+20, dy);
			g.FillPolygon(sdw, pt);
			g.DrawPolygon(p, pt);
			break;
		}

		// xy
		dx = 95;
		sdw.Color = Color.Black;
		p.DashStyle = DashStyle.Dash;
		g.DrawLine(p, dx, dy, dx, dy+20);
		g.DrawLine(p, dx, dy+20, dx-10, dy+30);
		g.DrawLine(p, dx+8, dy+20, dx+20, dy+20);
		p.DashStyle = DashStyle.Solid;
		g.DrawRectangle(p, dx-10, dy+10, 20, 20);
		g.DrawLine(p, dx-10, dy+10, dx, dy);
		g.DrawLine(p, dx+10, dy+10, dx+20, dy);
		g.DrawLine(p, dx+10, dy+30, dx+20, dy+20);
		g.DrawLine(p, dx, dy, dx+20, dy);
		g.DrawLine(p, dx+20, dy+20, dx+20, dy);
		g.DrawLine(p, dx+5, dy+15, dx+25, dy+15);
		g.DrawLine(p, dx+23, dy+13, dx+25, dy+15);
		g.DrawLine(p, dx+23, dy+17, dx+25, dy+15);
		g.DrawLine(p, dx+5, dy+15, dx+25, dy-5);
		g.DrawLine(p, dx+22, dy-5, dx+25, dy-5);
		g.DrawLine(p, dx+25, dy-2, dx+25, dy-5);
		g.DrawLine(p, dx+5, dy+15, dx+5, dy-5);
		g.DrawLine(p, dx+3, dy-3, dx+5, dy-5);
		g.DrawLine(p, dx+7, dy-3, dx+5, dy-5);

		g.DrawString("o", font, sdw, dx, dy+13);
		g.DrawString("x", font, sdw, dx+25, dy+13);
		g.DrawString("y", font, sdw, dx+26, dy-13);
		g.DrawString("z", font, sdw, dx+2, dy-17);

		sdw.Color = Color.LightGray;
		switch(n){
		case 1:
			pt[0]=new Point(dx, dy); pt[1]=new Point(dx+20, dy);
			pt[2]=new Point(dx+10, dy+10); pt[3]=new Point(dx-10, dy+10); pt[4]=new Point(dx, dy);
			g.FillPolygon(sdw, pt);
			g.DrawPolygon(p, pt);
			break;
		case 2:
			g.FillRectangle(sdw, dx-10, dy+10, 20, 20);
			g.DrawRectangle(p, dx-10, dy+10, 20, 20);
			break;
		case 3:
			pt[0]=new Point(dx+20, dy);
			pt[1]=new Point(dx+10, dy+10); pt[2]=new Point(dx+10, dy+30);
			pt[3]=new Point(dx+20, dy+20); pt[4]=new Point(dx+20, dy);
			g.FillPolygon(sdw, pt);
			g.DrawPolygon(p, pt);
			break;
		}
		// Redraws the parts of two axis arrows that the shaded face may have painted over.
		g.DrawLine(p, dx+15, dy+15, dx+25, dy+15);
		g.DrawLine(p, dx+5, dy+5, dx+5, dy-5);
		g.Dispose();
		p.Dispose();
		sdw.Dispose();
		font.Dispose();
		// The drawing objects are released first. The bitmap itself is handed to the picture box.
		pictureBoxSystem.Image = bmp;
	}

	// ファイルを保存（.img）
	private void menuItemFSave_Click(object sender, System.EventArgs e)
	{
		if(filedir != "")
			saveFileDialog1.InitialDirectory = filedir;
		if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			file_save(saveFileDialog1.FileName);
	}

	// ファイルを保存（.img）
	private void file_save(string fi){
		// filename now points at the saved copy, so a reload reads that file.
		string fname = Path.GetFileName(fi);
		filename = fi;
		labelFname.Text = fname;
		using (BinaryWriter sw = new BinaryWriter(File.Create(fi))) {
			// Every voxel is written as a 32-bit float whatever type was loaded, so a short volume
			// is saved at four bytes per voxel.
			for(int i=0; i<imgsize*imgsize*imgsize; i++){
				sw.Write(imf[i]);
			}
		}
	}
	// ファイルを保存（.img）
	private void menuItemFASave_Click(object sender, System.EventArgs e)
	{
		if(filedir != "")
			saveFileDialog1.InitialDirectory = filedir;
		if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			file_save_2d(saveFileDialog1.FileName, imgXY);
	}
	private void menuItemFCSave_Click(object sender, System.EventArgs e)
	{
		if(filedir != "")
			saveFileDialog1.InitialDirectory = filedir;
		if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			file_save_2d(saveFileDialog1.FileName, imgXZ);
	}
	private void menuItemFSSave_Click(object sender, System.EventArgs e)
	{
		if(filedir != "")
			saveFileDialog1.InitialDirectory = filedir;
		if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			file_save_2d(saveFileDialog1.FileName, imgYZ);
	}
	/// <summary>
	/// Writes an imgsize x imgsize raw float slice, taken back out of a 256x256 buffer at index
	/// (i*256+j)*256/imgsize. For edge 128: (1,0) reads 512, row 2, and (0,1) reads 2, column 2,
	/// which is the first copy of each voxel.
	/// </summary>
	private void file_save_2d(string fi, float[] img2){
		string fname = Path.GetFileName(fi);
		filename = fi;
		labelFname.Text = fname;
		using (BinaryWriter sw = new BinaryWriter(File.Create(fi))) {
			for(int i=0; i<imgsize; i++){
				for(int j=0; j<imgsize; j++){
					sw.Write(img2[(i*256+j)*256/imgsize]);
				}
			}
		}
	}

	// ファイルを再読み込み（.img）
	private void menuItemFUpdate_Click(object sender, System.EventArgs e)
	{
		// Rereads the current path with the same size test as file_open. The window max and min,
		// the spinner ranges and the start-up limits are not recomputed here. Only the data, size
		// labels and cursor change.
		string fname = labelFname.Text;
		using (BinaryReader sr = new BinaryReader(File.OpenRead(filename))) {
			FileInfo fiinfo = new FileInfo(filename);
			int length = (int)fiinfo.Length;
			double gs1= Math.Pow(length/2, 1.0 / 3.0);
			double gs2= Math.Pow(length/4, 1.0 / 3.0);
			int s1 = (int)(gs1 + 0.0000001);
			int s2 = (int)(gs2 + 0.0000001);
			int i;
			// Shorts are tested first here too. A length that fits neither reading falls to the
			// reset branch.
			if (gs1-s1<0.0000001 && length<=67108864){	// short
				if(imf != null)
					imf = null;
				imf = new float[s1*s1*s1];
				for(i=0; i<s1*s1*s1; i++){
					imf[i] = sr.ReadInt16();
				}
				this.Text = fname +" - 画像表示3D [" + s1 + "x" + s1 + "x" + s1 + " short]";
				labelSize.Text = "[ " + s1 + "x" + s1 + "x" + s1 + " short ]";
				imgsize = s1;			// 画像の大きさを取得
				sx = sy = sz = s1/2;	// 画像の中央線を求める
			}
			else if(gs2-s2<0.0000001 && length<=67108864){	// float
				if(imf != null)
					imf = null;
				imf = new float[s2*s2*s2];
				for(i=0; i<s2*s2*s2; i++){
					imf[i] = sr.ReadSingle();
				}
				this.Text = fname +" - 画像表示3D [" + s2 + "x" + s2 + "x" + s2 + " float]";
				labelSize.Text = "[ " + s2 + "x" + s2 + "x" + s2 + " float ]";
				imgsize = s2;			// 画像の大きさを取得
				sx = sy = sz = s2/2;	// 画像の中央線を求める
			}
			else{
				this.Text = fname +" - 画像表示3D [Unknown]";
				labelSize.Text = "[ Unknown ]";
				imgsize = 0; // 念のため
				Bitmap bmp = new Bitmap(256,256,PixelFormat.Format32bppArgb);
				for(i=0; i<256; i++){
					for(int j=0; j<256; j++){
						imgXY[i*256+j] = 0.0f;
						imgXZ[i*256+j] = 0.0f;
						imgYZ[i*256+j] = 0.0f;
						bmp.SetPixel(j,i,Color.FromArgb(236,233,216));
					}
				}
				if(imf != null)
					imf = null;
				pictureBoxDspXY.Image = bmp;
				pictureBoxDspXZ.Image = bmp;
				pictureBoxDspYZ.Image = bmp;
				labelFname.Text = "画像 1";
				labelMax.Text = "Maximum";
				labelMin.Text = "Minimum";
				max = mid = min = 0;
				if(menuItemVProfileX.Checked){
					form3.labelMax.Text = max.ToString();
					form3.labelMid.Text = mid.ToString();
					form3.labelMin.Text = min.ToString();
				}
				if(menuItemVProfileY.Checked){
					form4.labelMax.Text = max.ToString();
					form4.labelMin.Text = min.ToString();
				}
				menuItemVBev.Enabled = false;
				toolStripButtonBev.Enabled = false;
				MessageBox.Show("画像サイズが不適切", "Error");
				return;
			}
		}
		// Same order as a fresh open: resample, then draw.
		interpolation(); // 断面の計算
		display(); // 表示
	}

	// 終了
	private void menuItemFEnd_Click(object sender, System.EventArgs e)
	{
		// Goes through the Dispose override, so the helper windows are disposed along with this
		// form.
		Dispose();
	}

	// コピー
	private void menuItemEACopy_Click(object sender, System.EventArgs e)
	{
		// Copies the bitmap as shown, guide lines included. Nothing happens before the view has an
		// image.
		if(pictureBoxDspXY.Image == null)
			return;
		Clipboard.SetDataObject(pictureBoxDspXY.Image);
	}
	private void menuItemECCopy_Click(object sender, System.EventArgs e)
	{
		if(pictureBoxDspXZ.Image == null)
			return;
		Clipboard.SetDataObject(pictureBoxDspXZ.Image);
	}
	private void menuItemESCopy_Click(object sender, System.EventArgs e)
	{
		if(pictureBoxDspYZ.Image == null)
			return;
		Clipboard.SetDataObject(pictureBoxDspYZ.Image);
	}
	// コピー（バー付き）
	private void menuItemEABarCopy_Click(object sender, System.EventArgs e)
	{
		// Nothing is copied before a slice is shown.
		if(pictureBoxDspXY.Image == null)
			return;
		// The result is 288x256. The left 32 columns hold a bar with level 255-i on row i (white
		// or the top colour at the top), and the right 256 columns copy the view pixel by pixel.
		Bitmap bmp = new Bitmap(256+32,256,PixelFormat.Format32bppArgb);
		for(int i=0; i<256; i++){
			for(int j=0; j<32; j++){
				if(cflag == 0)
					bmp.SetPixel(j,i,Color.FromArgb(255-i, 255-i, 255-i));
				else
					bmp.SetPixel(j,i,Color.FromArgb(R(255-i) ,G(255-i) ,B(255-i) ));
			}
		}
		for(int i=0; i<256; i++){
			for(int j=0; j<256; j++){
				bmp.SetPixel(j+32,i,((Bitmap)pictureBoxDspXY.Image).GetPixel(j, i));
			}
		}
		Clipboard.SetDataObject(bmp);
	}
	private void menuItemECBarCopy_Click(object sender, System.EventArgs e)
	{
		if(pictureBoxDspXZ.Image == null)
			return;
		Bitmap bmp = new Bitmap(256+32,256,PixelFormat.Format32bppArgb);
		for(int i=0; i<256; i++){
			for(int j=0; j<32; j++){
				if(cflag == 0)
					bmp.SetPixel(j,i,Color.FromArgb(255-i, 255-i, 255-i));
				else
					bmp.SetPixel(j,i,Color.FromArgb(R(255-i) ,G(255-i) ,B(255-i) ));
			}
		}
		for(int i=0; i<256; i++){
			for(int j=0; j<256; j++){
				bmp.SetPixel(j+32,i,((Bitmap)pictureBoxDspXZ.Image).GetPixel(j, i));
			}
		}
		Clipboard.SetDataObject(bmp);
	}
	private void menuItemESBarCopy_Click(object sender, System.EventArgs e)
	{
		if(pictureBoxDspYZ.Image == null)
			return;
		Bitmap bmp = new Bitmap(256+32,256,PixelFormat.Format32bppArgb);
		for(int i=0; i<256; i++){
			for(int j=0; j<32; j++){
				if(cflag == 0)
					bmp.SetPixel(j,i,Color.FromArgb(255-i, 255-i, 255-i));
				else
					bmp.SetPixel(j,i,Color.FromArgb(R(255-i) ,G(255-i) ,B(255-i) ));
			}
		}
		for(int i=0; i<256; i++){
			for(int j=0; j<256; j++){
				bmp.SetPixel(j+32,i,((Bitmap)pictureBoxDspYZ.Image).GetPixel(j, i));
			}
		}
		Clipboard.SetDataObject(bmp);
	}
	// コピー（テキスト）
	private void menuItemEATextCopy_Click(object sender, System.EventArgs e)
	{
		// Builds imgsize lines of imgsize tab-separated values, joined with CRLF. Values are
		// picked from the 256x256 buffer with the same index formula as file_save_2d.
		string[] a = new string[imgsize];
		string[] b = new string[imgsize];
		int i, j;
		for(i=0; i<imgsize; i++){
			for(j=0; j<imgsize; j++){
				a[j] = imgXY[(i*256+j)*256/imgsize].ToString(); // 拡大した画像から取ってくるから注意
			}
			// Row i reuses array a, which is refilled in full before each Join.
			b[i] = string.Join("\t", a);
		}
		string c = string.Join("\r\n", b);
		Clipboard.SetText(c);
	}
	private void menuItemECTextCopy_Click(object sender, System.EventArgs e)
	{
		string[] a = new string[imgsize];
		string[] b = new string[imgsize];
		int i, j;
		for(i=0; i<imgsize; i++){
			for(j=0; j<imgsize; j++){
				a[j] = imgXZ[(i*256+j)*256/imgsize].ToString(); // 拡大した画像から取ってくるから注意
			}
			b[i] = string.Join("\t", a);
		}
		string c = string.Join("\r\n", b);
		Clipboard.SetText(c);
	}
	private void menuItemESTextCopy_Click(object sender, System.EventArgs e)
	{
		string[] a = new string[imgsize];
		string[] b = new string[imgsize];
		int i, j;
		for(i=0; i<imgsize; i++){
			for(j=0; j<imgsize; j++){
				a[j] = imgYZ[(i*256+j)*256/imgsize].ToString(); // 拡大した画像から取ってくるから注意
			}
			b[i] = string.Join("\t", a);
		}
		string c = string.Join("\r\n", b);
		Clipboard.SetText(c);
	}

	// 最大最小を描画している場所をクリック
	private void labelMax_Click(object sender, System.EventArgs e)
	{
		// Both editors are loaded from the labels so that committing either one applies both. Only
		// the maximum editor is shown. Editing ends with Enter in either box or a click on the
		// form or the file-name label.
		textBoxMax.Text = labelMax.Text;
		textBoxMin.Text = labelMin.Text;
		labelMax.Visible = false;
		textBoxMax.Visible = true;
		textBoxMax.Focus(); //カーソルを表示
		textBoxMax.SelectAll(); //文字列を全選択
	}

	// 最大最小を描画している場所をクリック
	private void labelMin_Click(object sender, System.EventArgs e)
	{
		// Same as labelMax_Click but shows the minimum editor.
		textBoxMax.Text = labelMax.Text;
		textBoxMin.Text = labelMin.Text;
		labelMin.Visible = false;
		textBoxMin.Visible = true;
		textBoxMin.Focus(); //カーソルを表示
		textBoxMin.SelectAll(); //文字列を全選択
	}

	// 最大最小をデフォルト値にリセット
	public void menuItemEReset_Click(object sender, System.EventArgs e)
	{
		// Restores the window to the full data range of the loaded volume, the same scan file_open
		// does.
		if(imf == null)
			return;
		max = min = imf[0];
		for(int i=1; i<imgsize*imgsize*imgsize; i++){
			if(max < imf[i]) max = imf[i];
			if(min > imf[i]) min = imf[i];
		}
		mid = (max+min)/2;
		labelMax.Text = max.ToString();
		labelMin.Text = min.ToString();
		if(menuItemVProfileX.Checked){
			form3.labelMax.Text = max.ToString();
			form3.labelMid.Text = mid.ToString();
			form3.labelMin.Text = min.ToString();
		}
		if(menuItemVProfileY.Checked){
			form4.labelMax.Text = max.ToString();
			form4.labelMin.Text = min.ToString();
		}
		display(); // 表示
		// The status bar is written after display, because display may have written a warning
		// there.
		toolStripStatusLabel1.Text = "max = "+max;
		toolStripStatusLabel2.Text = "min = "+min;
	}

	// 原寸大表示
	private void menuItemVOriginalSize_Click(object sender, System.EventArgs e)
	{
		// Shows samples imf[0 .. imgsize*imgsize-1], that is the z = 0 plane, at one screen pixel
		// per voxel. The window is the image plus a 26 by 72 frame, e.g. 154x200 for edge 128.
		// Above 512 it is capped at 538x584.
		if(!menuItemVOriginalSize.Checked){
			form9 = new Form9();
			form9.form1 = this;
			if(imgsize > 512){		// 表示領域1024x1024よりでかいときは512x512画像に制限
				form9.Width = 538;
				form9.Height = 584;
			}else{
				form9.Width = imgsize+26;
				form9.Height = imgsize+72;
			}
			form9.pictureBoxOriginalSize.Width = imgsize;
			form9.pictureBoxOriginalSize.Height = imgsize;
			Bitmap bmp = new Bitmap(imgsize,imgsize,PixelFormat.Format32bppArgb);
			for(int i=0; i<imgsize; i++){
				for(int j=0; j<imgsize; j++){
					// Same mapping and clamping as display, with no guard for max <= min.
					int c = (int)((imf[i*imgsize+j]-min)/(max-min)*255.0);
					if(c<0) c=0;
					if(c>255) c=255;
					if(cflag == 0)
						bmp.SetPixel(j,i,Color.FromArgb(c, c, c));
					else
						bmp.SetPixel(j,i,Color.FromArgb(R(c) ,G(c) ,B(c) ));
				}
			}
			form9.pictureBoxOriginalSize.Image = bmp;
			form9.Show();
			menuItemVOriginalSize.Checked = true;
			toolStripButtonOriginalSize.Checked = true;
		}else{
			menuItemVOriginalSize.Checked = false;
			toolStripButtonOriginalSize.Checked = false;
			form9.Dispose();
		}
	}

	// グレースケール表示
	private void menuItemVGray_Click(object sender, System.EventArgs e)
	{
		// The bar button's icon is swapped to offer the other mode. The views are redrawn only
		// while the file-name label no longer shows its start text, which it keeps until a load.
		menuItemVGray.Checked = true;
		menuItemVColor.Checked = false;
		toolStripButtonBar.Image = _06image.Properties.Resources.Icon6;
		cflag = 0;
		bar();
		if(labelFname.Text != "画像 1")
			display();
	}
	// カラースケール表示
	private void menuItemVColor_Click(object sender, System.EventArgs e)
	{
		// Switches to the colour table. Same icon swap and redraw rule as the grayscale handler.
		menuItemVGray.Checked = false;
		menuItemVColor.Checked = true;
		toolStripButtonBar.Image = _06image.Properties.Resources.Icon7;
		cflag = 1;
		bar();
		if(labelFname.Text != "画像 1")
			display();
	}

	// 座標と値
	private void menuItemVPoint_Click(object sender, System.EventArgs e)
	{
		// The point window opens at the lower-right corner of this form. Focus comes back here so
		// mouse moves keep updating it.
		if(!menuItemVPoint.Checked){
			form2 = new Form2();
			form2.form1 = this;
			form2.SetDesktopLocation(DesktopLocation.X+this.Width+11, DesktopLocation.Y+this.Height+11);
			form2.Show();
			this.Focus();
			menuItemVPoint.Checked = true;
			toolStripButtonPoint.Checked = true;
		}else{
			form2.Dispose();
		}
	}

	// プロファイル（X方向）
	private void menuItemVProfileX_Click(object sender, System.EventArgs e)
	{
		// The X-profile window opens under this form, right-aligned with it, and starts with the
		// current window values.
		if(!menuItemVProfileX.Checked){
			form3 = new Form3();
			form3.form1 = this;
			form3.Text = labelFname.Text+" - プロファイル（X方向）";
			form3.SetDesktopLocation(DesktopLocation.X+this.Width-form3.Width, DesktopLocation.Y+this.Height+11);
			form3.labelMax.Text = max.ToString();
			form3.labelMid.Text = mid.ToString();
			form3.labelMin.Text = min.ToString();
			form3.Show();
			this.Focus();
			menuItemVProfileX.Checked = true;
			toolStripButtonProfileX.Checked = true;
		}else{
			form3.Dispose();
		}
	}

	// プロファイル（Y方向）
	private void menuItemVProfileY_Click(object sender, System.EventArgs e)
	{
		// The Y-profile window opens at the right edge of this form, top-aligned with it.
		if(!menuItemVProfileY.Checked){
			form4 = new Form4();
			form4.form1 = this;
			form4.Text = labelFname.Text;
			form4.SetDesktopLocation(DesktopLocation.X+this.Width+11, DesktopLocation.Y);
			form4.labelMax.Text = max.ToString();
			form4.labelMin.Text = min.ToString();
			form4.Show();
			this.Focus();
			menuItemVProfileY.Checked = true;
			toolStripButtonProfileY.Checked = true;
		}else{
			form4.Dispose();
		}
	}

	// 鳥瞰図表示
	private void menuItemVBev_Click(object sender, System.EventArgs e)
	{
		// The bird's-eye window is not opened while the window is empty or inverted.
		if(!menuItemVBev.Checked){
			if(max <= min)
				return;
			form5 = new Form5();
			form5.form1 = this;
			form5.Show();
			menuItemVBev.Checked = true;
			toolStripButtonBev.Checked = true;
		}else{
			form5.Dispose();
		}
	}

	// バージョン情報表示
	private void menuItemHVersion_Click(object sender, System.EventArgs e)
	{
		// A new version window is created on each click.
		form999 = new Form999ver();
		form999.Show();
	}

	// カラーバー操作によるカラースケール表示
	private void pictureBoxBar_Click(object sender, System.EventArgs e)
	{
		// Toggles between grayscale and colour, keeping the menu checks, the button icon and its
		// tooltip text in step, then repaints the bar and, under the same rule as the menu items,
		// the views.
		if(cflag==0){
			menuItemVGray.Checked = false;
			menuItemVColor.Checked = true;
			toolStripButtonBar.Image = _06image.Properties.Resources.Icon7;
			toolStripButtonBar.Text = "グレースケールへ変更";
			cflag = 1;
		}else{
			menuItemVGray.Checked = true;
			menuItemVColor.Checked = false;
			toolStripButtonBar.Image = _06image.Properties.Resources.Icon6;
			toolStripButtonBar.Text = "カラースケールへ変更";
			cflag = 0;
		}
		bar();
		if(labelFname.Text != "画像 1")
			display();
	}
	private void pictureBoxDspXY_Click(object sender, System.EventArgs e)
	{

	}
	private void labelFname_Click(object sender, System.EventArgs e)
	{
		// A click on the file name commits an open range edit. Otherwise it opens the file dialog.
		if(textBoxMax.Visible || textBoxMin.Visible)
			Form1_Click(sender, e);
		else
			menuItemFOpen_Click(sender, e);
	}

	// テキストボックス以外でクリックすると，テキストボックスが消える
	private void Form1_Click(object sender, System.EventArgs e){
		// Does nothing unless a range editor is open.
		if(!(textBoxMax.Visible || textBoxMin.Visible))
			return;
		// A value is applied only when the text starts with a digit, a comma or a minus sign and
		// reads as a number; otherwise the previous value is kept.
		float v;
		if(Regex.Match(textBoxMax.Text,"^[0-9,-]").Success && float.TryParse(textBoxMax.Text, out v)){
			max = v;
		}
		if(Regex.Match(textBoxMin.Text,"^[0-9,-]").Success && float.TryParse(textBoxMin.Text, out v)){
			min = v;
		}
		// mid is recomputed even if neither box parsed. A text such as ".5" fails the
		// first-character test and keeps the old value, while "-3.5" passes.
		mid = (max+min)/2;
		if(menuItemVProfileX.Checked){
			form3.labelMax.Text = max.ToString();
			form3.labelMid.Text = mid.ToString();
			form3.labelMin.Text = min.ToString();
		}
		if(menuItemVProfileY.Checked){
			form4.labelMax.Text = max.ToString();
			form4.labelMin.Text = min.ToString();
		}
		// Redraws before the labels are rewritten, so the labels show the values actually used.
		display();
		labelMax.Text = max.ToString();
		labelMin.Text = min.ToString();
		textBoxMax.Visible = false;
		textBoxMin.Visible = false;
		labelMax.Visible = true;
		labelMin.Visible = true;
	}

	// テキストボックス入力完了
	private void textBoxMax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
		// Wired to both editors, so Enter in either one applies both boxes, in the same way as
		// Form1_Click.
		if(e.KeyChar == (char)Keys.Enter) {
			float v;
			if(Regex.Match(textBoxMax.Text,"^[0-9,-]").Success && float.TryParse(textBoxMax.Text, out v)){
				max = v;
			}
			if(Regex.Match(textBoxMin.Text,"^[0-9,-]").Success && float.TryParse(textBoxMin.Text, out v)){
				min = v;
			}
			mid = (max+min)/2;
			if(menuItemVProfileX.Checked){
				form3.labelMax.Text = max.ToString();
				form3.labelMid.Text = mid.ToString();
				form3.labelMin.Text = min.ToString();
			}
			if(menuItemVProfileY.Checked){
				form4.labelMax.Text = max.ToString();
				form4.labelMin.Text = min.ToString();
			}
			display();
			labelMax.Text = max.ToString();
			labelMin.Text = min.ToString();
			textBoxMax.Visible = false;
			textBoxMin.Visible = false;
			labelMax.Visible = true;
			labelMin.Visible = true;
		}
	}

	// マウスの座標取得
	private void pictureBoxDspXY_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if(!pdraw || !menuItemVBev.Enabled)
			return;
		// A drag that leaves the view keeps sending moves; only points on the view are read.
		if(e.X < 0 || e.Y < 0 || e.X > 255 || e.Y > 255)
			return;
		// Display pixel to voxel, e.g. edge 128 and e.X 200 give 200*128/256 = 100. Depth is the
		// current sz.
		int x = e.X*imgsize/256;
		int y = e.Y*imgsize/256;
		int z = sz; // xy と 2nd div と カウント順逆から本来の値に
		toolStripStatusLabel1.Text = "("+x+","+y+","+z+")"; // 座標を表示
		toolStripStatusLabel2.Text = "Val : "+imf[z*imgsize*imgsize + y*imgsize + x]; // 値を表示
		if(menuItemVPoint.Checked){ // 座標と値ウインドウを表示していたら表示
			form2.textBoxX.Text = x.ToString();
			form2.textBoxY.Text = y.ToString();
			form2.textBoxZ.Text = z.ToString();
			form2.textBoxV.Text = imf[z*imgsize*imgsize + y*imgsize + x].ToString();
		}
		// Profiles receive the displayed buffer and the row or column in display pixels. When the
		// window is empty or inverted, the method returns here, so the Y profile is skipped too.
		if(menuItemVProfileX.Checked){ // プロファイルウインドウを表示していたら表示
			if(max <= min)
				return;
			form3.ProfileX(imgXY, min, max, e.Y);
		}
		if(menuItemVProfileY.Checked){ // プロファイルウインドウを表示していたら表示
			if(max <= min)
				return;
			form4.ProfileY(imgXY, min, max, e.X);
		}
	}
	private void pictureBoxDspXZ_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if(!pdraw || !menuItemVBev.Enabled)
			return;
		if(e.X < 0 || e.Y < 0 || e.X > 255 || e.Y > 255)
			return;
		// In the XZ view, rows are z and the y coordinate is the fixed slice row sy.
		int x = e.X*imgsize/256;
		int y = sy; // xy と 2nd div と カウント順逆から本来の値に
		int z = e.Y*imgsize/256;
		toolStripStatusLabel1.Text = "("+x+","+y+","+z+")"; // 座標を表示
		toolStripStatusLabel2.Text = "Val : "+imf[z*imgsize*imgsize + y*imgsize + x]; // 値を表示
		if(menuItemVPoint.Checked){ // 座標と値ウインドウを表示していたら表示
			form2.textBoxX.Text = x.ToString();
			form2.textBoxY.Text = y.ToString();
			form2.textBoxZ.Text = z.ToString();
			form2.textBoxV.Text = imf[z*imgsize*imgsize + y*imgsize + x].ToString();
		}
		if(menuItemVProfileX.Checked){ // プロファイルウインドウを表示していたら表示
			if(max <= min)
				return;
			form3.ProfileX(imgXZ, min, max, e.Y);
		}
		if(menuItemVProfileY.Checked){ // プロファイルウインドウを表示していたら表示
			if(max <= min)
				return;
			form4.ProfileY(imgXZ, min, max, e.X);
		}
	}
	private void pictureBoxDspYZ_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if(!pdraw || !menuItemVBev.Enabled)
			return;
		if(e.X < 0 || e.Y < 0 || e.X > 255 || e.Y > 255)
			return;
		int x = sx; // xy と 2nd div と カウント順逆から本来の値に
		// The view is mirrored, so display x 0 is y = 255*128/256 = 127 for edge 128, and display
		// x 255 is y 0.
		int y = (255-e.X)*imgsize/256; // 鏡映になっているから計算反対
		int z = e.Y*imgsize/256;
		toolStripStatusLabel1.Text = "("+x+","+y+","+z+")"; // 座標を表示
		toolStripStatusLabel2.Text = "Val : "+imf[z*imgsize*imgsize + y*imgsize + x]; // 値を表示
		if(menuItemVPoint.Checked){ // 座標と値ウインドウを表示していたら表示
			form2.textBoxX.Text = x.ToString();
			form2.textBoxY.Text = y.ToString();
			form2.textBoxZ.Text = z.ToString();
			form2.textBoxV.Text = imf[z*imgsize*imgsize + y*imgsize + x].ToString();
		}
		if(menuItemVProfileX.Checked){ // プロファイルウインドウを表示していたら表示
			if(max <= min)
				return;
			form3.ProfileX(imgYZ, min, max, e.Y);
		}
		if(menuItemVProfileY.Checked){ // プロファイルウインドウを表示していたら表示
			if(max <= min)
				return;
			form4.ProfileY(imgYZ, min, max, e.X);
		}
	}

	private void pictureBoxDspXY_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
		// Only the left button moves the cursor, and only while a volume is loaded.
		if(e.Button == System.Windows.Forms.MouseButtons.Left && menuItemVBev.Enabled){
			sx = e.X*imgsize/256;
			sy = e.Y*imgsize/256;
			// The slices are resampled before redrawing because moving the cursor changes which
			// planes are shown. The bird's-eye item is enabled only while a volume is loaded.
			interpolation();
			display();
		}
	}
	private void pictureBoxDspXZ_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
		// A click here sets x and z, and keeps y.
		if(e.Button == System.Windows.Forms.MouseButtons.Left && menuItemVBev.Enabled){
			sx = e.X*imgsize/256;
			sz = e.Y*imgsize/256;
			interpolation();
			display();
		}
	}
	private void pictureBoxDspYZ_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
		if(e.Button == System.Windows.Forms.MouseButtons.Left && menuItemVBev.Enabled){
			// Same mirroring as the move handler: y is taken from 255-e.X.
			sy = (255-e.X)*imgsize/256;
			sz = e.Y*imgsize/256;
			interpolation();
			display();
		}
	}

	// マウスがピクチャーボックについた
	private void pictureBoxDspXY_MouseEnter(object sender, System.EventArgs e)
	{
		// Highlights the plane's label and shades the matching face in the axis diagram.
		labelAxial.BackColor = Color.LightGray;
		draw_system(1);
	}
	private void pictureBoxDspXZ_MouseEnter(object sender, System.EventArgs e)
	{
		labelCoronal.BackColor = Color.LightGray;
		draw_system(2);
	}
	private void pictureBoxDspYZ_MouseEnter(object sender, System.EventArgs e)
	{
		labelSagital.BackColor = Color.LightGray;
		draw_system(3);
	}
	// マウスがピクチャーボックから離れた。
	private void pictureBoxDspXY_MouseLeave(object sender, System.EventArgs e)
	{
		// Clears the highlight and redraws the diagram with no face shaded.
		labelAxial.BackColor = SystemColors.Control;
		draw_system(0);
	}
	private void pictureBoxDspXZ_MouseLeave(object sender, System.EventArgs e)
	{
		labelCoronal.BackColor = SystemColors.Control;
		draw_system(0);
	}
	private void pictureBoxDspYZ_MouseLeave(object sender, System.EventArgs e)
	{
		labelSagital.BackColor = SystemColors.Control;
		draw_system(0);
	}

	// Form1 が移動したときの処理
	private void Form1_Move(object sender, System.EventArgs e)
	{
		// Keeps open helper windows beside this form. On a move, the X-profile window is aligned
		// to this form's left edge, while menuItemVProfileX_Click first places it right-aligned.
		if(menuItemVPoint.Checked)
			form2.SetDesktopLocation(DesktopLocation.X+this.Width+11, DesktopLocation.Y+this.Height+11);
		if(menuItemVProfileX.Checked)
			form3.SetDesktopLocation(DesktopLocation.X, DesktopLocation.Y+this.Height+11);
		if(menuItemVProfileY.Checked)
			form4.SetDesktopLocation(DesktopLocation.X+this.Width+11, DesktopLocation.Y);
	}

	private void Form1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
		//ドラッグ＆ドロップデータにファイルを含む？
		if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
			//ファイルをドロップ可能とする
			e.Effect = DragDropEffects.All;
		} else {
			// Anything other than a file list is refused.
			e.Effect = DragDropEffects.None;
		}
	}
	private void Form1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
		// Only the first of several dropped files is opened.
		file_open(fileName[0]);
	}

	// 座標数値操作
	private void numericUpDownX_ValueChanged(object sender, System.EventArgs e)
	{
		// Each image-coordinate spinner sets its math twin, e.g. edge 128 and X 100 give Xm 36.
		// The twin's handler converts back to the same sx and sets this spinner to the value it
		// already holds, which ends the chain. Both handlers resample and draw.
		if(imgsize != 0){
			sx = (int)numericUpDownX.Value;
			numericUpDownXm.Value = sx-imgsize/2;
			interpolation();
			display();
		}
	}
	private void numericUpDownY_ValueChanged(object sender, System.EventArgs e)
	{
		if(imgsize != 0){
			sy = (int)numericUpDownY.Value;
			numericUpDownYm.Value = imgsize/2-sy;
			interpolation();
			display();
		}
	}
	private void numericUpDownZ_ValueChanged(object sender, System.EventArgs e)
	{
		if(imgsize != 0){
			sz = (int)numericUpDownZ.Value;
			numericUpDownZm.Value = imgsize/2-sz;
			interpolation();
			display();
		}
	}
	private void numericUpDownXm_ValueChanged(object sender, System.EventArgs e)
	{
		if(imgsize != 0){
			// Math x to image x: edge 128 and Xm -64 give sx 0.
			sx = (int)numericUpDownXm.Value+imgsize/2;
			numericUpDownX.Value = sx;
			interpolation();
			display();
		}
	}
	private void numericUpDownYm_ValueChanged(object sender, System.EventArgs e)
	{
		if(imgsize != 0){
			// Math y is flipped: edge 128 and Ym 10 give sy 54.
			sy = imgsize/2-(int)numericUpDownYm.Value;
			numericUpDownY.Value = sy;
			interpolation();
			display();
		}
	}
	private void numericUpDownZm_ValueChanged(object sender, System.EventArgs e)
	{
		if(imgsize != 0){
			// Math z is flipped the same way: edge 128 and Zm -63 give sz 127.
			sz = imgsize/2-(int)numericUpDownZm.Value;
			numericUpDownZ.Value = sz;
			interpolation();
			display();
		}
	}

	// 座標ガイド描画
	private void checkBoxGuide_CheckedChanged(object sender, System.EventArgs e)
	{
		// Redraws to add or remove the guides, only while a volume is loaded.
		if(imgsize != 0)
			display();
	}
}
}
