/*
 * Lays out a fixed window of thirty black picture boxes in three rows of ten and computes nothing
 * itself; the boxes are public fields so code outside the form can set their images.
 */
using System.Windows.Forms;

namespace Registration_Vewer_Ver._2
{
    /// <summary>
    /// Overview opened by button5: three rows of ten fused slices (axial, sagittal, coronal),
    /// filled by Form1.
    /// </summary>
    public class Form2 : Form
    {
        public Form1 form1;
        /// <summary>
        /// First row, axial slices.
        /// </summary>
        public System.Windows.Forms.PictureBox pic_ax1;
        public System.Windows.Forms.PictureBox pic_ax2;
        public System.Windows.Forms.PictureBox pic_ax3;
        public System.Windows.Forms.PictureBox pic_ax4;
        public System.Windows.Forms.PictureBox pic_ax5;
        public System.Windows.Forms.PictureBox pic_ax6;
        public System.Windows.Forms.PictureBox pic_ax7;
        public System.Windows.Forms.PictureBox pic_ax8;
        public System.Windows.Forms.PictureBox pic_ax9;
        public System.Windows.Forms.PictureBox pic_ax10;
        /// <summary>
        /// Second row, sagittal slices.
        /// </summary>
        public System.Windows.Forms.PictureBox pic_sg1;
        public System.Windows.Forms.PictureBox pic_sg2;
        public System.Windows.Forms.PictureBox pic_sg3;
        public System.Windows.Forms.PictureBox pic_sg4;
        public System.Windows.Forms.PictureBox pic_sg5;
        public System.Windows.Forms.PictureBox pic_sg6;
        public System.Windows.Forms.PictureBox pic_sg7;
        public System.Windows.Forms.PictureBox pic_sg8;
        public System.Windows.Forms.PictureBox pic_sg9;
        public System.Windows.Forms.PictureBox pic_sg10;
        /// <summary>
        /// Third row, coronal slices.
        /// </summary>
        public System.Windows.Forms.PictureBox pic_co1;
        public System.Windows.Forms.PictureBox pic_co2;
        public System.Windows.Forms.PictureBox pic_co3;
        public System.Windows.Forms.PictureBox pic_co4;
        public System.Windows.Forms.PictureBox pic_co5;
        public System.Windows.Forms.PictureBox pic_co6;
        public System.Windows.Forms.PictureBox pic_co7;
        public System.Windows.Forms.PictureBox pic_co8;
        public System.Windows.Forms.PictureBox pic_co9;
        public System.Windows.Forms.PictureBox pic_co10;

        public Form2()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Each box is 128 pixels with a 4-pixel gap, so column k starts at x = 4 + 132(k - 1) and
        /// rows at y = 4, 136, 268; the client size 1324 by 400 is 4 + 10*132 by 4 + 3*132.
        /// StretchImage scales any bitmap to fit, and the black background shows wherever no image
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_ax1 = new System.Windows.Forms.PictureBox();
            this.pic_ax2 = new System.Windows.Forms.PictureBox();
            this.pic_ax3 = new System.Windows.Forms.PictureBox();
            this.pic_ax4 = new System.Windows.Forms.PictureBox();
            this.pic_ax5 = new System.Windows.Forms.PictureBox();
            this.pic_ax6 = new System.Windows.Forms.PictureBox();
            this.pic_ax7 = new System.Windows.Forms.PictureBox();
            this.pic_ax8 = new System.Windows.Forms.PictureBox();
            this.pic_ax9 = new System.Windows.Forms.PictureBox();
            this.pic_ax10 = new System.Windows.Forms.PictureBox();
            this.pic_sg1 = new System.Windows.Forms.PictureBox();
            this.pic_sg2 = new System.Windows.Forms.PictureBox();
            this.pic_sg3 = new System.Windows.Forms.PictureBox();
            this.pic_sg4 = new System.Windows.Forms.PictureBox();
            this.pic_sg5 = new System.Windows.Forms.PictureBox();
            this.pic_sg6 = new System.Windows.Forms.PictureBox();
            this.pic_sg7 = new System.Windows.Forms.PictureBox();
            this.pic_sg8 = new System.Windows.Forms.PictureBox();
            this.pic_sg9 = new System.Windows.Forms.PictureBox();
            this.pic_sg10 = new System.Windows.Forms.PictureBox();
            this.pic_co1 = new System.Windows.Forms.PictureBox();
            this.pic_co2 = new System.Windows.Forms.PictureBox();
            this.pic_co3 = new System.Windows.Forms.PictureBox();
            this.pic_co4 = new System.Windows.Forms.PictureBox();
            this.pic_co5 = new System.Windows.Forms.PictureBox();
            this.pic_co6 = new System.Windows.Forms.PictureBox();
            this.pic_co7 = new System.Windows.Forms.PictureBox();
            this.pic_co8 = new System.Windows.Forms.PictureBox();
            this.pic_co9 = new System.Windows.Forms.PictureBox();
            this.pic_co10 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co10)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_ax1
            // 
            this.pic_ax1.BackColor = System.Drawing.Color.Black;
            this.pic_ax1.Location = new System.Drawing.Point(4, 4);
            this.pic_ax1.Name = "pic_ax1";
            this.pic_ax1.Size = new System.Drawing.Size(128, 128);
            this.pic_ax1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax1.TabIndex = 0;
            this.pic_ax1.TabStop = false;
            // 
            // pic_ax2
            // 
            this.pic_ax2.BackColor = System.Drawing.Color.Black;
            this.pic_ax2.Location = new System.Drawing.Point(136, 4);
            this.pic_ax2.Name = "pic_ax2";
            this.pic_ax2.Size = new System.Drawing.Size(128, 128);
            this.pic_ax2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax2.TabIndex = 1;
            this.pic_ax2.TabStop = false;
            // 
            // pic_ax3
            // 
            this.pic_ax3.BackColor = System.Drawing.Color.Black;
            this.pic_ax3.Location = new System.Drawing.Point(268, 4);
            this.pic_ax3.Name = "pic_ax3";
            this.pic_ax3.Size = new System.Drawing.Size(128, 128);
            this.pic_ax3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax3.TabIndex = 2;
            this.pic_ax3.TabStop = false;
            // 
            // pic_ax4
            // 
            this.pic_ax4.BackColor = System.Drawing.Color.Black;
            this.pic_ax4.Location = new System.Drawing.Point(400, 4);
            this.pic_ax4.Name = "pic_ax4";
            this.pic_ax4.Size = new System.Drawing.Size(128, 128);
            this.pic_ax4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax4.TabIndex = 3;
            this.pic_ax4.TabStop = false;
            // 
            // pic_ax5
            // 
            this.pic_ax5.BackColor = System.Drawing.Color.Black;
            this.pic_ax5.Location = new System.Drawing.Point(532, 4);
            this.pic_ax5.Name = "pic_ax5";
            this.pic_ax5.Size = new System.Drawing.Size(128, 128);
            this.pic_ax5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax5.TabIndex = 4;
            this.pic_ax5.TabStop = false;
            // 
            // pic_ax6
            // 
            this.pic_ax6.BackColor = System.Drawing.Color.Black;
            this.pic_ax6.Location = new System.Drawing.Point(664, 4);
            this.pic_ax6.Name = "pic_ax6";
            this.pic_ax6.Size = new System.Drawing.Size(128, 128);
            this.pic_ax6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax6.TabIndex = 5;
            this.pic_ax6.TabStop = false;
            // 
            // pic_ax7
            // 
            this.pic_ax7.BackColor = System.Drawing.Color.Black;
            this.pic_ax7.Location = new System.Drawing.Point(796, 4);
            this.pic_ax7.Name = "pic_ax7";
            this.pic_ax7.Size = new System.Drawing.Size(128, 128);
            this.pic_ax7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax7.TabIndex = 6;
            this.pic_ax7.TabStop = false;
            // 
            // pic_ax8
            // 
            this.pic_ax8.BackColor = System.Drawing.Color.Black;
            this.pic_ax8.Location = new System.Drawing.Point(928, 4);
            this.pic_ax8.Name = "pic_ax8";
            this.pic_ax8.Size = new System.Drawing.Size(128, 128);
            this.pic_ax8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax8.TabIndex = 7;
            this.pic_ax8.TabStop = false;
            // 
            // pic_ax9
            // 
            this.pic_ax9.BackColor = System.Drawing.Color.Black;
            this.pic_ax9.Location = new System.Drawing.Point(1060, 4);
            this.pic_ax9.Name = "pic_ax9";
            this.pic_ax9.Size = new System.Drawing.Size(128, 128);
            this.pic_ax9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax9.TabIndex = 8;
            this.pic_ax9.TabStop = false;
            // 
            // pic_ax10
            // 
            this.pic_ax10.BackColor = System.Drawing.Color.Black;
            this.pic_ax10.Location = new System.Drawing.Point(1192, 4);
            this.pic_ax10.Name = "pic_ax10";
            this.pic_ax10.Size = new System.Drawing.Size(128, 128);
            this.pic_ax10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ax10.TabIndex = 9;
            this.pic_ax10.TabStop = false;
            // 
            // pic_sg1
            // 
            this.pic_sg1.BackColor = System.Drawing.Color.Black;
            this.pic_sg1.Location = new System.Drawing.Point(4, 136);
            this.pic_sg1.Name = "pic_sg1";
            this.pic_sg1.Size = new System.Drawing.Size(128, 128);
            this.pic_sg1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg1.TabIndex = 10;
            this.pic_sg1.TabStop = false;
            // 
            // pic_sg2
            // 
            this.pic_sg2.BackColor = System.Drawing.Color.Black;
            this.pic_sg2.Location = new System.Drawing.Point(136, 136);
            this.pic_sg2.Name = "pic_sg2";
            this.pic_sg2.Size = new System.Drawing.Size(128, 128);
            this.pic_sg2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg2.TabIndex = 11;
            this.pic_sg2.TabStop = false;
            // 
            // pic_sg3
            // 
            this.pic_sg3.BackColor = System.Drawing.Color.Black;
            this.pic_sg3.Location = new System.Drawing.Point(268, 136);
            this.pic_sg3.Name = "pic_sg3";
            this.pic_sg3.Size = new System.Drawing.Size(128, 128);
            this.pic_sg3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg3.TabIndex = 12;
            this.pic_sg3.TabStop = false;
            // 
            // pic_sg4
            // 
            this.pic_sg4.BackColor = System.Drawing.Color.Black;
            this.pic_sg4.Location = new System.Drawing.Point(400, 136);
            this.pic_sg4.Name = "pic_sg4";
            this.pic_sg4.Size = new System.Drawing.Size(128, 128);
            this.pic_sg4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg4.TabIndex = 13;
            this.pic_sg4.TabStop = false;
            // 
            // pic_sg5
            // 
            this.pic_sg5.BackColor = System.Drawing.Color.Black;
            this.pic_sg5.Location = new System.Drawing.Point(532, 136);
            this.pic_sg5.Name = "pic_sg5";
            this.pic_sg5.Size = new System.Drawing.Size(128, 128);
            this.pic_sg5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg5.TabIndex = 14;
            this.pic_sg5.TabStop = false;
            // 
            // pic_sg6
            // 
            this.pic_sg6.BackColor = System.Drawing.Color.Black;
            this.pic_sg6.Location = new System.Drawing.Point(664, 136);
            this.pic_sg6.Name = "pic_sg6";
            this.pic_sg6.Size = new System.Drawing.Size(128, 128);
            this.pic_sg6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg6.TabIndex = 15;
            this.pic_sg6.TabStop = false;
            // 
            // pic_sg7
            // 
            this.pic_sg7.BackColor = System.Drawing.Color.Black;
            this.pic_sg7.Location = new System.Drawing.Point(796, 136);
            this.pic_sg7.Name = "pic_sg7";
            this.pic_sg7.Size = new System.Drawing.Size(128, 128);
            this.pic_sg7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg7.TabIndex = 16;
            this.pic_sg7.TabStop = false;
            // 
            // pic_sg8
            // 
            this.pic_sg8.BackColor = System.Drawing.Color.Black;
            this.pic_sg8.Location = new System.Drawing.Point(928, 136);
            this.pic_sg8.Name = "pic_sg8";
            this.pic_sg8.Size = new System.Drawing.Size(128, 128);
            this.pic_sg8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg8.TabIndex = 17;
            this.pic_sg8.TabStop = false;
            // 
            // pic_sg9
            // 
            this.pic_sg9.BackColor = System.Drawing.Color.Black;
            this.pic_sg9.Location = new System.Drawing.Point(1060, 136);
            this.pic_sg9.Name = "pic_sg9";
            this.pic_sg9.Size = new System.Drawing.Size(128, 128);
            this.pic_sg9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg9.TabIndex = 18;
            this.pic_sg9.TabStop = false;
            // 
            // pic_sg10
            // 
            this.pic_sg10.BackColor = System.Drawing.Color.Black;
            this.pic_sg10.Location = new System.Drawing.Point(1192, 136);
            this.pic_sg10.Name = "pic_sg10";
            this.pic_sg10.Size = new System.Drawing.Size(128, 128);
            this.pic_sg10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_sg10.TabIndex = 19;
            this.pic_sg10.TabStop = false;
            // 
            // pic_co1
            // 
            this.pic_co1.BackColor = System.Drawing.Color.Black;
            this.pic_co1.Location = new System.Drawing.Point(4, 268);
            this.pic_co1.Name = "pic_co1";
            this.pic_co1.Size = new System.Drawing.Size(128, 128);
            this.pic_co1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co1.TabIndex = 20;
            this.pic_co1.TabStop = false;
            // 
            // pic_co2
            // 
            this.pic_co2.BackColor = System.Drawing.Color.Black;
            this.pic_co2.Location = new System.Drawing.Point(136, 268);
            this.pic_co2.Name = "pic_co2";
            this.pic_co2.Size = new System.Drawing.Size(128, 128);
            this.pic_co2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co2.TabIndex = 21;
            this.pic_co2.TabStop = false;
            // 
            // pic_co3
            // 
            this.pic_co3.BackColor = System.Drawing.Color.Black;
            this.pic_co3.Location = new System.Drawing.Point(268, 268);
            this.pic_co3.Name = "pic_co3";
            this.pic_co3.Size = new System.Drawing.Size(128, 128);
            this.pic_co3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co3.TabIndex = 22;
            this.pic_co3.TabStop = false;
            // 
            // pic_co4
            // 
            this.pic_co4.BackColor = System.Drawing.Color.Black;
            this.pic_co4.Location = new System.Drawing.Point(400, 268);
            this.pic_co4.Name = "pic_co4";
            this.pic_co4.Size = new System.Drawing.Size(128, 128);
            this.pic_co4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co4.TabIndex = 23;
            this.pic_co4.TabStop = false;
            // 
            // pic_co5
            // 
            this.pic_co5.BackColor = System.Drawing.Color.Black;
            this.pic_co5.Location = new System.Drawing.Point(532, 268);
            this.pic_co5.Name = "pic_co5";
            this.pic_co5.Size = new System.Drawing.Size(128, 128);
            this.pic_co5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co5.TabIndex = 24;
            this.pic_co5.TabStop = false;
            // 
            // pic_co6
            // 
            this.pic_co6.BackColor = System.Drawing.Color.Black;
            this.pic_co6.Location = new System.Drawing.Point(664, 268);
            this.pic_co6.Name = "pic_co6";
            this.pic_co6.Size = new System.Drawing.Size(128, 128);
            this.pic_co6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co6.TabIndex = 25;
            this.pic_co6.TabStop = false;
            // 
            // pic_co7
            // 
            this.pic_co7.BackColor = System.Drawing.Color.Black;
            this.pic_co7.Location = new System.Drawing.Point(796, 268);
            this.pic_co7.Name = "pic_co7";
            this.pic_co7.Size = new System.Drawing.Size(128, 128);
            this.pic_co7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co7.TabIndex = 26;
            this.pic_co7.TabStop = false;
            // 
            // pic_co8
            // 
            this.pic_co8.BackColor = System.Drawing.Color.Black;
            this.pic_co8.Location = new System.Drawing.Point(928, 268);
            this.pic_co8.Name = "pic_co8";
            this.pic_co8.Size = new System.Drawing.Size(128, 128);
            this.pic_co8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co8.TabIndex = 27;
            this.pic_co8.TabStop = false;
            // 
            // pic_co9
            // 
            this.pic_co9.BackColor = System.Drawing.Color.Black;
            this.pic_co9.Location = new System.Drawing.Point(1060, 268);
            this.pic_co9.Name = "pic_co9";
            this.pic_co9.Size = new System.Drawing.Size(128, 128);
            this.pic_co9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co9.TabIndex = 28;
            this.pic_co9.TabStop = false;
            // 
            // pic_co10
            // 
            this.pic_co10.BackColor = System.Drawing.Color.Black;
            this.pic_co10.Location = new System.Drawing.Point(1192, 268);
            this.pic_co10.Name = "pic_co10";
            this.pic_co10.Size = new System.Drawing.Size(128, 128);
            this.pic_co10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_co10.TabIndex = 29;
            this.pic_co10.TabStop = false;
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(1324, 400);
            this.Controls.Add(this.pic_co10);
            this.Controls.Add(this.pic_co9);
            this.Controls.Add(this.pic_co8);
            this.Controls.Add(this.pic_co7);
            this.Controls.Add(this.pic_co6);
            this.Controls.Add(this.pic_co5);
            this.Controls.Add(this.pic_co4);
            this.Controls.Add(this.pic_co3);
            this.Controls.Add(this.pic_co2);
            this.Controls.Add(this.pic_co1);
            this.Controls.Add(this.pic_sg10);
            this.Controls.Add(this.pic_sg9);
            this.Controls.Add(this.pic_sg8);
            this.Controls.Add(this.pic_sg7);
            this.Controls.Add(this.pic_sg6);
            this.Controls.Add(this.pic_sg5);
            this.Controls.Add(this.pic_sg4);
            this.Controls.Add(this.pic_sg3);
            this.Controls.Add(this.pic_sg2);
            this.Controls.Add(this.pic_sg1);
            this.Controls.Add(this.pic_ax10);
            this.Controls.Add(this.pic_ax9);
            this.Controls.Add(this.pic_ax8);
            this.Controls.Add(this.pic_ax7);
            this.Controls.Add(this.pic_ax6);
            this.Controls.Add(this.pic_ax5);
            this.Controls.Add(this.pic_ax4);
            this.Controls.Add(this.pic_ax3);
            this.Controls.Add(this.pic_ax2);
            this.Controls.Add(this.pic_ax1);
            this.Name = "Form2";
            this.Text = "一覧表示";
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ax10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sg10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_co10)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
