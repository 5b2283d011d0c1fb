/*
 * Loads a headerless square raw image into imf as row-major doubles, sets a grey window from its
 * extremes and draws it into a fixed 256x256 bitmap by sampling every rate-th pixel. Opening a
 * file goes through file_read, which sets nx, ny and fileLen, then through the reset handler,
 * which recomputes rate, max and min and redraws. The side windows for profile, bird's-eye view,
 * full size and the demos are created on a click when their menu item is unchecked and disposed on
 * a click when it is checked. That checked state also decides whether reset and mouse moves
 * refresh them.
 */
namespace _06image
{
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Main window of the 2D program: opens a raw square image, shows it at 256 columns and starts the
/// views and the reconstruction demos. The demos read and replace imf, nx and ny directly.
/// </summary>
public class Form1 : System.Windows.Forms.Form
{
	/// <summary>
	/// Directory of the last successfully read file; it stays empty until then, so the dialog keeps
	/// its default folder.
	/// </summary>
	private string filedir = "";
	public string filename;
	public double[] imf;				// 画像データ（行優先，nx×ny）
	/// <summary>
	/// rate is image pixels per display pixel, nx/256.0; fileLen keeps the byte count of the last
	/// read.
	/// </summary>
	public int nx, ny, n0, fileLen;
	/// <summary>
	/// gray maps min to 0 and max to 255; max &lt;= min means a flat picture.
	/// </summary>
	public double max, min, rate;

	private Form203proy form203;
	private Form204bev form204;
	private Form205org form205;
	private Form307resamp form307;
	private Form308reconft form308;
	private Form309reconfbp form309;
	private Form311reconfan form311;

	public PictureBox pictureBoxDsp;
	public Label labelFname;
	public Label labelSize;
	private OpenFileDialog openFileDialog1;
	private MenuStrip menuStrip1;
	private ToolStrip toolStrip1;
	private ToolStripMenuItem menuItemFile;
	private ToolStripMenuItem menuItemFOpen;
	public ToolStripMenuItem menuItemFUpdate;
	public ToolStripMenuItem menuItemFUpdataAll;
	public ToolStripMenuItem menuItemFEndian;
	private ToolStripSeparator toolStripMenuItem1;
	private ToolStripMenuItem menuItemFEnd;
	private ToolStripMenuItem menuItemEdit;
	private ToolStripMenuItem menuItemEReset;
	private ToolStripMenuItem menuItemView;
	public ToolStripMenuItem menuItemVProfileY;
	public ToolStripMenuItem menuItemVBev;
	public ToolStripMenuItem menuItemVOriginalSize;
	private ToolStripMenuItem menuItemDemo;
	public ToolStripMenuItem menuItemDResampling;
	public ToolStripMenuItem menuItemDFourierMethod;
	public ToolStripMenuItem menuItemDFBP;
	public ToolStripMenuItem menuItemDFan;
	public ToolStripButton toolStripButtonUpdate;
	public ToolStripButton toolStripButtonUpdateAll;
	private ToolStripSeparator toolStripSeparator1;
	public ToolStripButton toolStripButtonProfileY;
	public ToolStripButton toolStripButtonBev;
	public ToolStripButton toolStripButtonOriginalSize;

	public Form1()
	{
		// Windows フォーム デザイナ サポートに必要
		InitializeComponent();
	}

	/// <summary>
	/// Each side window created so far is disposed before the base form.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if(form203 != null) form203.Dispose();
		if(form204 != null) form204.Dispose();
		if(form205 != null) form205.Dispose();
		if(form307 != null) form307.Dispose();
		if(form308 != null) form308.Dispose();
		if(form309 != null) form309.Dispose();
		if(form311 != null) form311.Dispose();
		base.Dispose( disposing );
	}

	#region Windows フォーム デザイナで生成されたコード
	private void InitializeComponent() {
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.pictureBoxDsp = new System.Windows.Forms.PictureBox();
			this.labelFname = new System.Windows.Forms.Label();
			this.labelSize = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFUpdataAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFEndian = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemFEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEReset = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVProfileY = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVBev = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVOriginalSize = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDemo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDResampling = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDFourierMethod = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDFBP = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDFan = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUpdateAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonProfileY = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonBev = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOriginalSize = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDsp)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "画像ファイル (*.img;*.raw)|*.img;*.raw|すべてのファイル (*.*)|*.*";
			// 
			// pictureBoxDsp
			// 
			this.pictureBoxDsp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxDsp.Location = new System.Drawing.Point(51, 76);
			this.pictureBoxDsp.Name = "pictureBoxDsp";
			this.pictureBoxDsp.Size = new System.Drawing.Size(258, 258);
			this.pictureBoxDsp.TabIndex = 0;
			this.pictureBoxDsp.TabStop = false;
			this.pictureBoxDsp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDsp_MouseMove);
			// 
			// labelFname
			// 
			this.labelFname.Location = new System.Drawing.Point(51, 340);
			this.labelFname.Name = "labelFname";
			this.labelFname.Size = new System.Drawing.Size(258, 20);
			this.labelFname.Text = "画像 1";
			// 
			// labelSize
			// 
			this.labelSize.Location = new System.Drawing.Point(51, 54);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(258, 20);
			this.labelSize.Text = "[ size && type ]";
			this.labelSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemView,
            this.menuItemDemo});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(360, 24);
			this.menuStrip1.TabIndex = 1;
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFOpen,
            this.menuItemFUpdate,
            this.menuItemFUpdataAll,
            this.menuItemFEndian,
            this.toolStripMenuItem1,
            this.menuItemFEnd});
			this.menuItemFile.Name = "menuItemFile";
			this.menuItemFile.Text = "ファイル(&F)";
			// 
			// menuItemFOpen
			// 
			this.menuItemFOpen.Name = "menuItemFOpen";
			this.menuItemFOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuItemFOpen.Text = "開く(&O)...";
			this.menuItemFOpen.Click += new System.EventHandler(this.menuItemFOpen_Click);
			// 
			// menuItemFUpdate
			// 
			this.menuItemFUpdate.Enabled = false;
			this.menuItemFUpdate.Name = "menuItemFUpdate";
			this.menuItemFUpdate.Text = "画像の更新(&R)";
			this.menuItemFUpdate.Click += new System.EventHandler(this.menuItemFUpdate_Click);
			// 
			// menuItemFUpdataAll
			// 
			this.menuItemFUpdataAll.Enabled = false;
			this.menuItemFUpdataAll.Name = "menuItemFUpdataAll";
			this.menuItemFUpdataAll.Text = "全て更新(&A)";
			this.menuItemFUpdataAll.Click += new System.EventHandler(this.menuItemFUpdataAll_Click);
			// 
			// menuItemFEndian
			// 
			this.menuItemFEndian.Enabled = false;
			this.menuItemFEndian.Name = "menuItemFEndian";
			this.menuItemFEndian.Text = "エンディアン変換(&E)";
			this.menuItemFEndian.Click += new System.EventHandler(this.menuItemFEndian_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			// 
			// menuItemFEnd
			// 
			this.menuItemFEnd.Name = "menuItemFEnd";
			this.menuItemFEnd.Text = "終了(&X)";
			this.menuItemFEnd.Click += new System.EventHandler(this.menuItemFEnd_Click);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemEReset});
			this.menuItemEdit.Name = "menuItemEdit";
			this.menuItemEdit.Text = "編集(&E)";
			// 
			// menuItemEReset
			// 
			this.menuItemEReset.Name = "menuItemEReset";
			this.menuItemEReset.Text = "最大最小のリセット(&R)";
			this.menuItemEReset.Click += new System.EventHandler(this.menuItemEReset_Click);
			// 
			// menuItemView
			// 
			this.menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemVProfileY,
            this.menuItemVBev,
            this.menuItemVOriginalSize});
			this.menuItemView.Name = "menuItemView";
			this.menuItemView.Text = "表示(&V)";
			// 
			// menuItemVProfileY
			// 
			this.menuItemVProfileY.Name = "menuItemVProfileY";
			this.menuItemVProfileY.Text = "プロファイル (Y)";
			this.menuItemVProfileY.Click += new System.EventHandler(this.menuItemVProfileY_Click);
			// 
			// menuItemVBev
			// 
			this.menuItemVBev.Name = "menuItemVBev";
			this.menuItemVBev.Text = "鳥瞰図(&B)";
			this.menuItemVBev.Click += new System.EventHandler(this.menuItemVBev_Click);
			// 
			// menuItemVOriginalSize
			// 
			this.menuItemVOriginalSize.Name = "menuItemVOriginalSize";
			this.menuItemVOriginalSize.Text = "原寸大表示(&O)";
			this.menuItemVOriginalSize.Click += new System.EventHandler(this.menuItemVOriginalSize_Click);
			// 
			// menuItemDemo
			// 
			this.menuItemDemo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDResampling,
            this.menuItemDFourierMethod,
            this.menuItemDFBP,
            this.menuItemDFan});
			this.menuItemDemo.Name = "menuItemDemo";
			this.menuItemDemo.Text = "デモ(&D)";
			// 
			// menuItemDResampling
			// 
			this.menuItemDResampling.Name = "menuItemDResampling";
			this.menuItemDResampling.Text = "リサンプリング";
			this.menuItemDResampling.Click += new System.EventHandler(this.menuItemDResampling_Click);
			// 
			// menuItemDFourierMethod
			// 
			this.menuItemDFourierMethod.Name = "menuItemDFourierMethod";
			this.menuItemDFourierMethod.Text = "フーリエ変換法";
			this.menuItemDFourierMethod.Click += new System.EventHandler(this.menuItemDFourierMethod_Click);
			// 
			// menuItemDFBP
			// 
			this.menuItemDFBP.Name = "menuItemDFBP";
			this.menuItemDFBP.Text = "FBP法";
			this.menuItemDFBP.Click += new System.EventHandler(this.menuItemDFBP_Click);
			// 
			// menuItemDFan
			// 
			this.menuItemDFan.Name = "menuItemDFan";
			this.menuItemDFan.Text = "ファンビーム";
			this.menuItemDFan.Click += new System.EventHandler(this.menuItemDFan_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUpdate,
            this.toolStripButtonUpdateAll,
            this.toolStripSeparator1,
            this.toolStripButtonProfileY,
            this.toolStripButtonBev,
            this.toolStripButtonOriginalSize});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(360, 25);
			this.toolStrip1.TabIndex = 2;
			// 
			// toolStripButtonUpdate
			// 
			this.toolStripButtonUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonUpdate.Enabled = false;
			this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
			this.toolStripButtonUpdate.Text = "更新";
			this.toolStripButtonUpdate.ToolTipText = "画像の更新";
			this.toolStripButtonUpdate.Click += new System.EventHandler(this.menuItemFUpdate_Click);
			// 
			// toolStripButtonUpdateAll
			// 
			this.toolStripButtonUpdateAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonUpdateAll.Enabled = false;
			this.toolStripButtonUpdateAll.Name = "toolStripButtonUpdateAll";
			this.toolStripButtonUpdateAll.Text = "全て更新";
			this.toolStripButtonUpdateAll.Click += new System.EventHandler(this.menuItemFUpdataAll_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolStripButtonProfileY
			// 
			this.toolStripButtonProfileY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonProfileY.Name = "toolStripButtonProfileY";
			this.toolStripButtonProfileY.Text = "Y";
			this.toolStripButtonProfileY.ToolTipText = "プロファイル (Y)";
			this.toolStripButtonProfileY.Click += new System.EventHandler(this.menuItemVProfileY_Click);
			// 
			// toolStripButtonBev
			// 
			this.toolStripButtonBev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonBev.Name = "toolStripButtonBev";
			this.toolStripButtonBev.Text = "鳥瞰図";
			this.toolStripButtonBev.Click += new System.EventHandler(this.menuItemVBev_Click);
			// 
			// toolStripButtonOriginalSize
			// 
			this.toolStripButtonOriginalSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonOriginalSize.Name = "toolStripButtonOriginalSize";
			this.toolStripButtonOriginalSize.Text = "原寸大";
			this.toolStripButtonOriginalSize.ToolTipText = "原寸大表示";
			this.toolStripButtonOriginalSize.Click += new System.EventHandler(this.menuItemVOriginalSize_Click);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(360, 368);
			this.Controls.Add(this.pictureBoxDsp);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.labelFname);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "画像 1 - 画像表示";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDsp)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion

	// エントリ ポイント
	[STAThread]
	static void Main()
	{
		Application.Run(new Form1());
	}

	// ファイルを開く
	private void menuItemFOpen_Click(object sender, System.EventArgs e)
	{
		// The initial directory is set only after a file has been opened, so the first dialog is
		// not forced to an empty path.
		if(filedir != "")
			openFileDialog1.InitialDirectory = filedir;
		if(openFileDialog1.ShowDialog() == DialogResult.OK)
			file_open(openFileDialog1.FileName);
	}

	// ファイルを開く
	private void file_open(string fi)
	{
		// A file that fails the size check returns before imf, nx, ny or the labels change, so the
		// previous image stays shown.
		if(!file_read(fi))
			return;
		filename = fi;
		filedir = Path.GetDirectoryName(fi);
		labelFname.Text = Path.GetFileName(fi);
		menuItemFUpdate.Enabled = true;
		toolStripButtonUpdate.Enabled = true;
		menuItemFUpdataAll.Enabled = true;
		toolStripButtonUpdateAll.Enabled = true;
		menuItemFEndian.Enabled = true;
		// Every successful open also resets the grey window and refreshes the open views.
		menuItemEReset_Click(this, EventArgs.Empty);
	}

	/// <summary>
	/// Reads a headerless raw square image: 16-bit integers when length/2 is a perfect square,
	/// otherwise 32-bit floats when length/4 is. For example, 128x128 shorts are 32768 bytes. The
	/// bytes of each value are swapped when エンディアン変換 is checked.
	/// </summary>
	private bool file_read(string fi)
	{
		byte[] data = File.ReadAllBytes(fi);
		int length = data.Length;
		// The small epsilon keeps an exact root that Sqrt returns just below an integer from
		// truncating one short. For example, a 256x256 float file has 262144 bytes: half is 131072
		// and 362*362 = 131044, so it is not square. A quarter is 65536 = 256*256, so the file is
		// read as floats.
		int s1 = (int)(Math.Sqrt(length/2) + 0.0000001);
		int s2 = (int)(Math.Sqrt(length/4) + 0.0000001);
		int n, size;
		// The short test comes first, so a length whose half is a perfect square is always read as
		// 16-bit integers.
		if(s1*s1 == length/2){				// short
			n = s1;
			size = 2;
		}else if(s2*s2 == length/4){		// float
			n = s2;
			size = 4;
		}else{
			MessageBox.Show("画像サイズが不適切（正方形でない）", "Error");
			return false;
		}
		imf = new double[n*n];
		for(int i=0; i<n*n; i++){
			// Bytes are reversed in place before conversion, because BitConverter reads in the
			// machine's byte order.
			if(menuItemFEndian.Checked)
				Array.Reverse(data, i*size, size);
			if(size == 2)
				imf[i] = BitConverter.ToInt16(data, i*size);
			else
				imf[i] = BitConverter.ToSingle(data, i*size);
		}
		nx = ny = n;
		n0 = 0;
		fileLen = length;
		string type = (size == 2) ? "short" : "float";
		this.Text = Path.GetFileName(fi) + " - 画像表示 [" + n + "x" + n + " " + type + "]";
		labelSize.Text = "[ " + n + "x" + n + " " + type + " ]";
		return true;
	}

	// ファイルを再読み込み（表示範囲はそのまま）
	private void menuItemFUpdate_Click(object sender, System.EventArgs e)
	{
		if(file_read(filename)){
			// The grey window is kept, so reloaded values are shown on the old scale; gray clamps
			// anything outside it.
			rate = nx/256.0;
			display();
		}
	}

	// ファイルを再読み込み（表示範囲もリセット）
	private void menuItemFUpdataAll_Click(object sender, System.EventArgs e)
	{
		if(file_read(filename))
			menuItemEReset_Click(sender, e);
	}

	// エンディアン変換して再読み込み
	private void menuItemFEndian_Click(object sender, System.EventArgs e)
	{
		// Toggling and then doing a full reload reinterprets the same file bytes with the other
		// byte order.
		menuItemFEndian.Checked = !menuItemFEndian.Checked;
		menuItemFUpdataAll_Click(sender, e);
	}

	// 終了
	private void menuItemFEnd_Click(object sender, System.EventArgs e)
	{
		Dispose();
	}

	// 最大最小をデフォルト値にリセット
	public void menuItemEReset_Click(object sender, System.EventArgs e)
	{
		if(imf == null)
			return;
		// For nx = 512, rate is 2.0 and every second pixel is shown; for nx = 128, rate is 0.5 and
		// each pixel fills 2x2 display pixels.
		rate = nx/256.0;
		max = min = imf[0];
		for(int i=1; i<nx*ny; i++){
			if(max < imf[i]) max = imf[i];
			if(min > imf[i]) min = imf[i];
		}
		display();
		if(menuItemVProfileY.Checked){
			form203.labelMax.Text = max.ToString();
			form203.labelMin.Text = min.ToString();
		}
		// The bird's-eye view is redrawn only for a non-flat range, the same rule
		// menuItemVBev_Click uses to open it.
		if(menuItemVBev.Checked && max > min)
			form204.Bev(0);
		if(menuItemVOriginalSize.Checked)
			original_size();
	}

	// 濃度値 → 表示の濃淡（0..255）
	private int gray(double v)
	{
		// Example: min 0, max 100, v 50 gives (int)127.5 = 127.
		int c = (int)((v-min)/(max-min)*255.0);
		if(c<0) c=0;
		if(c>255) c=255;
		return c;
	}

	/// <summary>
	/// Shows the image 256 columns wide: display pixel (i, j) takes image row (int)(i*rate) and
	/// column (int)(j*rate); rows past the image stay empty. An empty or inverted window gives a
	/// flat grey picture.
	/// </summary>
	public void display()
	{
		Bitmap bmp = new Bitmap(256,256,PixelFormat.Format32bppArgb);
		// The row guard stops drawing once the sampled row would pass ny, which can happen when ny
		// is smaller than 256*rate.
		for(int i=0; i<256 && (int)(i*rate)<ny; i++){
			for(int j=0; j<256; j++){
				int c = (max <= min) ? 128 : gray(imf[(int)(i*rate)*nx + (int)(j*rate)]);
				bmp.SetPixel(j,i,Color.FromArgb(c, c, c));
			}
		}
		pictureBoxDsp.Image = bmp;
	}

	// 原寸大の画像
	private void original_size()
	{
		// Unlike display, this draws every pixel once at full size, with the same grey mapping.
		Bitmap bmp = new Bitmap(nx,ny,PixelFormat.Format32bppArgb);
		for(int i=0; i<ny; i++){
			for(int j=0; j<nx; j++){
				int c = (max <= min) ? 128 : gray(imf[i*nx+j]);
				bmp.SetPixel(j,i,Color.FromArgb(c, c, c));
			}
		}
		form205.pictureBoxOriginalSize.Width = nx;
		form205.pictureBoxOriginalSize.Height = ny;
		form205.pictureBoxOriginalSize.Image = bmp;
	}

	// マウスの位置の列を Y 方向プロファイルに表示
	private void pictureBoxDsp_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Form203proy reads rows up to (int)(255*rate), which must lie inside the image.
		if(menuItemVProfileY.Checked && imf != null && (int)(255*rate) < ny)
			form203.ProfileY((int)(e.X*rate), 0);
	}

	// プロファイル（Y方向）
	private void menuItemVProfileY_Click(object sender, System.EventArgs e)
	{
		if(!menuItemVProfileY.Checked){
			form203 = new Form203proy();
			form203.form1 = this;
			form203.Text = labelFname.Text;
			// The profile window opens just to the right of the main window, and focus returns
			// here so mouse moves keep reaching pictureBoxDsp.
			form203.SetDesktopLocation(DesktopLocation.X+this.Width+11, DesktopLocation.Y);
			form203.labelMax.Text = max.ToString();
			form203.labelMin.Text = min.ToString();
			form203.Show();
			this.Focus();
			menuItemVProfileY.Checked = true;
			toolStripButtonProfileY.Checked = true;
		}else{
			form203.Dispose();
		}
	}

	// 鳥瞰図表示
	private void menuItemVBev_Click(object sender, System.EventArgs e)
	{
		if(!menuItemVBev.Checked){
			// A flat image has no height range, so the bird's-eye window is not opened for it.
			if(max <= min)
				return;
			form204 = new Form204bev();
			form204.form1 = this;
			form204.Show();
			form204.Bev(0);
			menuItemVBev.Checked = true;
			toolStripButtonBev.Checked = true;
		}else{
			form204.Dispose();
		}
	}

	// 原寸大表示
	private void menuItemVOriginalSize_Click(object sender, System.EventArgs e)
	{
		if(!menuItemVOriginalSize.Checked){
			if(imf == null)
				return;
			form205 = new Form205org();
			form205.form1 = this;
			// The padding is 26 by 72 around the picture; a 512x512 image would need 538x584, the
			// cap used for anything larger.
			if(nx > 512 || ny > 512){		// 大きい画像はウィンドウを512x512に制限
				form205.Width = 538;
				form205.Height = 584;
			}else{
				form205.Width = nx+26;
				form205.Height = ny+72;
			}
			original_size();
			form205.Show();
			menuItemVOriginalSize.Checked = true;
			toolStripButtonOriginalSize.Checked = true;
		}else{
			form205.Dispose();
		}
	}

	// デモ：リサンプリング
	private void menuItemDResampling_Click(object sender, System.EventArgs e)
	{
		// Each demo window gets this form as form1 and works on its imf, nx and ny.
		if(!menuItemDResampling.Checked){
			form307 = new Form307resamp();
			form307.form1 = this;
			form307.Show();
			menuItemDResampling.Checked = true;
		}else{
			form307.Dispose();
		}
	}

	// デモ：フーリエ変換法
	private void menuItemDFourierMethod_Click(object sender, System.EventArgs e)
	{
		if(!menuItemDFourierMethod.Checked){
			form308 = new Form308reconft();
			form308.form1 = this;
			form308.Show();
			menuItemDFourierMethod.Checked = true;
		}else{
			form308.Dispose();
		}
	}

	// デモ：FBP法
	private void menuItemDFBP_Click(object sender, System.EventArgs e)
	{
		if(!menuItemDFBP.Checked){
			form309 = new Form309reconfbp();
			form309.form1 = this;
			form309.Show();
			menuItemDFBP.Checked = true;
		}else{
			form309.Dispose();
		}
	}

	// デモ：ファンビーム
	private void menuItemDFan_Click(object sender, System.EventArgs e)
	{
		if(!menuItemDFan.Checked){
			form311 = new Form311reconfan();
			form311.form1 = this;
			form311.Show();
			menuItemDFan.Checked = true;
		}else{
			form311.Dispose();
		}
	}
}
}
