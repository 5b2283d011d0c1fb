/*
 * Shows the image at original size inside a scrolling panel and reports the pointer position and
 * its imf value in the status strip. A context menu copies the picture, or the row or column
 * through the last reported point. Mouse moves update px and py, which both profile copies read.
 * Resizing the form resizes the panel, and disposing the form unchecks the matching menu item and
 * toolbar button on form1.
 */
namespace _06image {
    /// <summary>
    /// Form205org の概要の説明です
    /// </summary>
    public class Form205org : System.Windows.Forms.Form {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        //---- 一部Private -> Publicに修正した
        public System.Windows.Forms.PictureBox pictureBoxOriginalSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopy;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPoint;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusValue;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuXPro;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuYPro;
        private System.Windows.Forms.Panel panel1;
        public Form1 form1;
        /// <summary>
        /// Last in-bounds pointer position; both start at 0, so a profile copied before any mouse
        /// move uses row or column 0.
        /// </summary>
        private int px, py;						// タグ位置での濃度取得に使用する
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
			// form1 must be assigned before the form is disposed, because it is used here without
			// a check.
			form1.menuItemVOriginalSize.Checked = false;
			form1.toolStripButtonOriginalSize.Checked = false;
        }

        #region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form205org));
			this.pictureBoxOriginalSize = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuXPro = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuYPro = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusPoint = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxOriginalSize
			// 
			this.pictureBoxOriginalSize.BackColor = System.Drawing.Color.LightGreen;
			this.pictureBoxOriginalSize.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBoxOriginalSize.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBoxOriginalSize.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxOriginalSize.Name = "pictureBoxOriginalSize";
			this.pictureBoxOriginalSize.Size = new System.Drawing.Size(256, 256);
			this.pictureBoxOriginalSize.TabIndex = 0;
			this.pictureBoxOriginalSize.TabStop = false;
			this.pictureBoxOriginalSize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxOriginalSize_MouseMove);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCopy,
            this.ToolStripMenuXPro,
            this.ToolStripMenuYPro});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(229, 70);
			this.toolStripMenuCopy.Click += new System.EventHandler(this.toolStripMenuCopy_Click);
			// 
			// toolStripMenuCopy
			// 
			this.toolStripMenuCopy.Image = global::_06image.Properties.Resources.Icon3;
			this.toolStripMenuCopy.Name = "toolStripMenuCopy";
			this.toolStripMenuCopy.Size = new System.Drawing.Size(228, 22);
			this.toolStripMenuCopy.Text = "画像のコピー";
			// 
			// ToolStripMenuXPro
			// 
			this.ToolStripMenuXPro.Image = global::_06image.Properties.Resources.Icon9;
			this.ToolStripMenuXPro.Name = "ToolStripMenuXPro";
			this.ToolStripMenuXPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuXPro.Text = "X方向プロファイルのコピー";
			this.ToolStripMenuXPro.Click += new System.EventHandler(this.ToolStripMenuXPro_Click);
			// 
			// ToolStripMenuYPro
			// 
			this.ToolStripMenuYPro.Image = global::_06image.Properties.Resources.Icon10;
			this.ToolStripMenuYPro.Name = "ToolStripMenuYPro";
			this.ToolStripMenuYPro.Size = new System.Drawing.Size(228, 22);
			this.ToolStripMenuYPro.Text = "Y方向プロファイルのコピー";
			this.ToolStripMenuYPro.Click += new System.EventHandler(this.ToolStripMenuYPro_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusPoint,
            this.toolStripStatusValue});
			this.statusStrip1.Location = new System.Drawing.Point(0, 255);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(257, 23);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusPoint
			// 
			this.toolStripStatusPoint.Name = "toolStripStatusPoint";
			this.toolStripStatusPoint.Size = new System.Drawing.Size(40, 18);
			this.toolStripStatusPoint.Text = "(0, 0)";
			// 
			// toolStripStatusValue
			// 
			this.toolStripStatusValue.Name = "toolStripStatusValue";
			this.toolStripStatusValue.Size = new System.Drawing.Size(56, 18);
			this.toolStripStatusValue.Text = "Val : 0.0";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.pictureBoxOriginalSize);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(256, 256);
			this.panel1.TabIndex = 1;
			// 
			// Form205org
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScrollMargin = new System.Drawing.Size(3, 3);
			this.ClientSize = new System.Drawing.Size(257, 278);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form205org";
			this.Text = "原寸大表示";
			this.SizeChanged += new System.EventHandler(this.Form205org_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginalSize)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public Form205org() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        private void toolStripMenuCopy_Click(object sender, System.EventArgs e) {
            // Copies whatever bitmap the picture box currently holds; InitializeComponent wires
            // this to the first context menu item.
            System.Windows.Forms.Clipboard.SetDataObject(pictureBoxOriginalSize.Image);
        }

        private void pictureBoxOriginalSize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            // A drag that leaves the picture keeps sending moves; only points on the image are read.
            if (e.X < 0 || e.Y < 0 || e.X >= form1.nx || e.Y >= form1.ny) return;
            px = e.X; py = e.Y;
            toolStripStatusPoint.Text = "(" + px + "," + py + ")";
            // The image is shown at original size, so pointer coordinates index imf directly in
            // row-major order.
            toolStripStatusValue.Text = "Val : " + form1.imf[py * form1.nx + px];
        }

        private void ToolStripMenuXPro_Click(object sender, System.EventArgs e) {
            string xp = "";
            // Copies row py as nx values, each followed by a bare LF rather than CRLF.
            for (int x = 0; x < form1.nx; x++) {
                xp += form1.imf[py * form1.nx + x] + "\n";
            }
            System.Windows.Forms.Clipboard.SetDataObject(xp);
        }

        private void ToolStripMenuYPro_Click(object sender, System.EventArgs e) {
            string yp = "";
            // Copies column px as ny values, using the same LF separator.
            for (int y = 0; y < form1.ny; y++) {
                yp += form1.imf[y * form1.nx + px] + "\n";
            }
            System.Windows.Forms.Clipboard.SetDataObject(yp);
        }

        private void Form205org_SizeChanged(object sender, System.EventArgs e) {
            // The panel follows the outer form size minus fixed margins; a 300×400 form gives a
            // 282×340 panel.
            panel1.Width = this.Width - 18;
            panel1.Height = this.Height - 60;
        }
    }
}
