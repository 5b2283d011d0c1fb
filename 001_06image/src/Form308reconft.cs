/*
 * Reconstructs an image from its projections by the Fourier transform method and shows each stage
 * through the main form's image buffer. Pressing 作成 projects the image in fr into the sinogram
 * prj, which holds pa rows of px bins. The 1D button zero-pads each row by zp and transforms it
 * with ClassFFT. The orthogonal button resamples that polar spectrum onto an nx by ny grid, and
 * the 2D button inverts the grid. The stages share fr, fi, prj and the sizes as fields, so they
 * must run in that order, and each stage ends by writing form1.imf, nx, ny and fileLen and calling
 * form1.menuItemEReset_Click to redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
namespace _06image
{

/// <summary>
/// The creator must set form1 before the form is shown, since the Shown handler and every tool
/// button read and write it.
/// </summary>
public class Form308reconft:System.Windows.Forms.Form{
public Form1 form1;
private Form390addnoise form390;
/// <summary>
/// Size of the current image in pixels. After the 1D transform both are set to px, so the
/// orthogonal and inverse steps work on a px by px grid.
/// </summary>
private int nx;
private int ny;
/// <summary>
/// px is the number of detector bins per projection and pa the number of projection angles; prj
/// holds pa rows of px values.
/// </summary>
private int px;
private int pa;
/// <summary>
/// Size of org, kept so the reset button can restore it after later steps change nx and ny.
/// </summary>
private int rx;
private int ry;
/// <summary>
/// fr holds the image first, then the padded sinogram and its spectrum, then the resampled grid; fi
/// holds the matching imaginary parts.
/// </summary>
private double[] fr;
private double[] fi;
/// <summary>
/// Holds the sinogram after a projection, and othogonal reuses it as its output grid of nx*ny
/// values.
/// </summary>
private double[] prj;
/// <summary>
/// Copy of the loaded image that the reset button writes back into form1.
/// </summary>
private double[] org;
/// <summary>
/// Alternates between 0 and 1 across the two sinc calls that buttonOthgonal makes, so one progress
/// bar of 2*ny steps spans both calls.
/// </summary>
private int psinc;
/// <summary>
/// Zero-padding factor, kept a power of two from 1 to 16 by the up-down handler.
/// </summary>
private int zp = 1;
/// <summary>
/// 1 when the projections cover 180 degrees and 2 when they cover 360; it scales the angle step in
/// forward_projection and selects the folding in othogonal.
/// </summary>
private int pi2pi = 1;

public Form308reconft()
{
	InitializeComponent();
}

//---- 初期化 ----
void Form308reconft_Shown(System.Object sender, System.EventArgs e)
{
	form1.Text = "デモ - [フーリエ変換法]";
	// With no image loaded yet, the Shepp phantom is made instead of copying form1.imf.
	if(form1.imf== null){
		this.toolStripSheppImage_Click(sender, e);
	}else{
		this.rx = this.px = this.nx = form1.nx;
		this.ry = this.pa = this.ny = form1.ny;
		fr = new double[nx*ny];
		fi = new double[nx*ny];
		prj = new double[nx*ny];
		org = new double[nx*ny];
		for(int i=0;i<nx*ny;i++){
			org[i] = prj[i] = fr[i] = form1.imf[i];
		}
	}
	// The projection count may go up to four times the image height and starts equal to it.
	this.numericUpDownProjection.Maximum = pa*4;
	this.numericUpDownProjection.Value = pa;
	zp = (int)this.numericUpDownZeroPadding.Value;
}


void toolStrip1_MouseEnter(System.Object sender, System.EventArgs e)
{
	toolStrip1.Focus();
}

void toolStripGetImage_Click(System.Object sender, System.EventArgs e)
{
	// Takes the image form1 now shows as the new original: rx, ry and org change too, so later
	// resets return to this image.
	this.rx = this.px = this.nx = form1.nx;
	this.ry = this.pa = this.ny = form1.ny;
	fr=null;
	fr = new double[nx*ny];
	fi=null;
	fi = new double[nx*ny];
	prj=null;
	prj = new double[px*pa];
	org = null;
	org = new double[rx*ry];
	for(int i=0;i<nx*ny;i++){
		org[i]=prj[i] = fr[i] = form1.imf[i];
	}
	this.numericUpDownProjection.Maximum = pa*4;
	this.numericUpDownProjection.Value = pa;
}

void toolStripResetImage_Click(System.Object sender, System.EventArgs e)
{
	// Restores org at its saved size rx by ry into both this form and form1, which drops all
	// projection and transform results.
	this.px = this.nx = form1.nx = rx;
	this.pa = this.ny = form1.ny = ry;
	fr=null;
	fr = new double[nx*ny];
	fi=null;
	fi = new double[nx*ny];
	prj=null;
	prj = new double[px*pa];
	form1.imf = null;
	form1.imf = new double[nx*ny];
	form1.fileLen = nx*ny*4;
	for(int i=0;i<nx*ny;i++){
		prj[i] = fr[i] = form1.imf[i] = org[i];
	}
	form1.menuItemEReset_Click(sender,e);
	this.numericUpDownProjection.Maximum = pa*4;
	this.numericUpDownProjection.Value = pa;
}

void toolStripSheppImage_Click(System.Object sender, System.EventArgs e)
{
	// Makes a 256 by 256 Shepp phantom in fr with ClassMakePhantom, then uses it as the original,
	// as the projection source and as form1's image, and disables form1's file update and endian
	// items.
	form1.n0 = 0;

	form1.nx = this.nx = rx = px =
	form1.ny = this.ny = ry = pa = 256;

	fr=null;
	fr = new double[nx*ny];
	fi=null;
	fi = new double[nx*ny];
	prj=null;
	prj = new double[px*pa];
	org = null;
	org = new double[rx*ry];

	ClassMakePhantom phantom = new ClassMakePhantom();
	phantom.make_shepp(fr,nx,ny);
	phantom = null;
	form1.imf = null;
	form1.imf = new double[nx*ny];
	form1.fileLen = nx*ny*4;
	for(int i=0;i<nx*ny;i++){
		form1.imf[i] = org[i] = prj[i] = fr[i];
	}
	form1.menuItemFUpdate.Enabled = false;
	form1.toolStripButtonUpdate.Enabled = false;
	form1.menuItemFUpdataAll.Enabled = false;
	form1.toolStripButtonUpdateAll.Enabled = false;
	form1.menuItemFEndian.Enabled = false;
	form1.filename = "Shepp画像";
	form1.labelFname.Text = form1.filename;
	form1.labelSize.Text = "[ 256x256 float ]";

	form1.menuItemEReset_Click(sender,e);
	this.numericUpDownProjection.Maximum = pa*4;
	this.numericUpDownProjection.Value = pa;
}

void toolStripLenaImage_Click(System.Object sender, System.EventArgs e)
{
	// Loads the 512 by 512 resource bitmap and keeps only the red channel of each pixel as its
	// grey value.
	form1.n0 = 0;

	form1.nx = this.nx = rx = px =
	form1.ny = this.ny = ry = pa = 512;

	fr=null;
	fr = new double[nx*ny];
	fi=null;
	fi = new double[nx*ny];
	prj=null;
	prj = new double[px*pa];
	org = null;
	org = new double[rx*ry];
	form1.imf = null;
	form1.imf = new double[nx*ny];
	form1.fileLen = nx*ny*4;
	
	Bitmap bmp = _06image.Properties.Resources.lena_std;
	for(int j=0;j<ny;j++){
		for(int i=0;i<nx;i++){
			fr[j*nx+i] = bmp.GetPixel(i, j).R;
		}
	}
	bmp.Dispose();

	for(int i=0;i<nx*ny;i++){
		form1.imf[i] = org[i] = prj[i] = fr[i];
	}
	form1.menuItemFUpdate.Enabled = false;
	form1.toolStripButtonUpdate.Enabled = false;
	form1.menuItemFUpdataAll.Enabled = false;
	form1.toolStripButtonUpdateAll.Enabled = false;
	form1.menuItemFEndian.Enabled = false;
	form1.filename = "レナ画像";
	form1.labelFname.Text = form1.filename;
	form1.labelSize.Text = "[ 512x512 float ]";
	
	form1.menuItemEReset_Click(sender,e);
	this.numericUpDownProjection.Maximum = pa*4;
	this.numericUpDownProjection.Value = pa;
}

void toolStripAddNoise_Click(System.Object sender, System.EventArgs e)
{
	// Runs the noise dialog modally on form1's image and then reloads the result. org, rx and ry
	// are left unchanged, so a reset returns to the image from before the noise.
	form390 = new Form390addnoise();
	form390.form1 = form1;
	form390.ShowDialog();
	form390.Dispose();

	this.px = this.nx = form1.nx;
	this.pa = this.ny = form1.ny;
	fr=null;
	fr = new double[nx*ny];
	fi=null;
	fi = new double[nx*ny];
	prj=null;
	prj = new double[px*pa];
	for(int i=0;i<nx*ny;i++){
		prj[i] = fr[i] = form1.imf[i];
	}
	this.numericUpDownProjection.Maximum = pa*4;
	this.numericUpDownProjection.Value = pa;

	form1.menuItemEReset_Click(sender,e);
}

void radioButton1Pi_CheckedChanged(System.Object sender, System.EventArgs e)
{
	if(this.radioButton1Pi.Checked){
		pi2pi = 1;
	}else{
		pi2pi = 2;
	}
}

void numericUpDownProjection_ValueChanged(System.Object sender, System.EventArgs e)
{
	// The new count takes effect here, leaving any existing prj sized for the old count.
	pa = (int)this.numericUpDownProjection.Value;
}

void buttonProjection_Click(System.Object sender, System.EventArgs e)
{
	// Builds the sinogram and shows it as an image px bins wide and pa angles tall.
	pa = (int)this.numericUpDownProjection.Value;
	forward_projection(sender, e);
	form1.n0 = 0;
	form1.nx = px;
	form1.ny = pa;
	form1.fileLen = px*pa*4;
	form1.imf = null;
	form1.imf = new double[px*pa];
	for(int i=0;i<px*pa;i++){
		form1.imf[i] = prj[i];
	}
	form1.menuItemEReset_Click(sender,e);
}

void numericUpDownZeroPadding_ValueChanged(System.Object sender, System.EventArgs e)
{
	// Keeps the factor a power of two. Pressing down from 4 with increment 4 asks for 0, which
	// Minimum clamps to 1; this branch then halves the increment to 2 and sets the value to 2. The
	// event raised by that change floors log2(2) and leaves 2 with increment 2. Pressing up from 4
	// gives 8, which is already a power of two and becomes the new increment.
	if(this.numericUpDownZeroPadding.Value == 1){
		if(this.numericUpDownZeroPadding.Increment > 1){
			this.numericUpDownZeroPadding.Increment = this.numericUpDownZeroPadding.Increment/2;
		}
		this.numericUpDownZeroPadding.Value = this.numericUpDownZeroPadding.Increment;
	}else{
		this.numericUpDownZeroPadding.Value = 
			(int)Math.Pow(2,Math.Floor((Math.Log((double)this.numericUpDownZeroPadding.Value)/Math.Log(2))));
		this.numericUpDownZeroPadding.Increment = this.numericUpDownZeroPadding.Value;
	}			
	zp = (int)this.numericUpDownZeroPadding.Value;
}

void button1DFFT_Click(System.Object sender, System.EventArgs e)
{
	// prj must hold pa rows: after the projection count changes, 作成 makes them first.
	if(prj==null || prj.Length != px*pa){
		return;
	}

	fr = null;
	// fr becomes pa rows of px*zp samples, all zero except the px-wide middle of each row, which
	// zero_padding fills.
	fr = new double[px*pa*zp];
	this.zero_padding();

	ClassFFT fft = new ClassFFT();
	fi = null;
	fi = new double[px*pa*zp];
	for(int i=0;i<px*pa*zp;i++){
		fi[i] = 0;
	}
	// Forward transform of each of the pa padded rows, with the row length px*zp; fi starts at
	// zero because the sinogram is real.
	fft.fft1d(1, fr, fi, px*zp, pa);
	fft = null;

	form1.imf = null;
	form1.imf = new double[px*pa];
	form1.n0 = 0;
	form1.nx = px;
	form1.ny = pa;
	form1.fileLen = px*pa*4;
	// Shows only the px-wide middle of each transformed row, the same range that zero_padding
	// filled when nx equals px.
	for(int i=0;i<pa;i++){
		for(int j=0;j<px;j++){
			form1.imf[i*px+j] = fr[i*px*zp+j-nx/2+px*zp/2];
		}
	}
	// From here the orthogonal and inverse steps build a square px by px image.
	nx = this.ny = px;
	form1.menuItemEReset_Click(sender,e);
}

void radioButtonSinc_CheckedChanged(System.Object sender, System.EventArgs e)
{
	this.progressBarSinc.Enabled = this.radioButtonSinc.Checked;
	this.progressBarSinc.Value = 0;
}

void buttonOthgonal_Click(System.Object sender, System.EventArgs e)
{
	// Runs only on the spectrum of the 1D transform, made with the current pa and zp.
	if(fi==null || fi.Length != px*pa*zp){
		return;
	}

	// othogonal writes its grid into a new prj, so each result is copied out at once; otherwise
	// the second call would overwrite the first.
	this.othogonal(fr, px*zp, pa);
	fr=null;
	fr = new double[nx*ny];
	for(int i=0;i<nx*ny;i++){
		fr[i] = prj[i];
	}
	this.othogonal(fi, px*zp, pa);
	fi=null;
	fi = new double[nx*ny];
	for(int i=0;i<nx*ny;i++){
		fi[i] = prj[i];
	}
	form1.n0 = 0;
	form1.nx = nx;
	form1.ny = ny;
	form1.fileLen = nx*ny*4;
	form1.imf = null;
	form1.imf = new double[nx*ny];
	for(int i=0;i<nx*ny;i++){
		form1.imf[i] = fr[i];
	}
	form1.labelFname.Text = "直交変換（実部画像）";
	form1.menuItemEReset_Click(sender,e);
}

void button2DIFT_Click(System.Object sender, System.EventArgs e)
{
	// Checks only that a spectrum exists, and relies on fr and fi being nx*ny long as
	// buttonOthgonal leaves them.
	if(fi == null){
		return;
	}

	// The 2D inverse runs as inverse row transforms, a transpose, inverse transforms along the
	// other axis and a transpose back, so fr ends in the original row order.
	ClassFFT fft = new ClassFFT();
	fft.fft1d(-1, fr, fi, nx, ny);
	fft.transpose(fr, nx, ny);
	fft.transpose(fi, nx, ny);
	fft.fft1d(-1, fr, fi, ny, nx);
	fft.transpose(fr, ny, nx);
	fft.transpose(fi, ny, nx);
	fft = null;

	form1.n0 = 0;
	form1.nx = nx;
	form1.ny = ny;
	form1.fileLen = nx*ny*4;
	form1.imf = null;
	form1.imf = new double[nx*ny];
	for(int i=0;i<nx*ny;i++){
		form1.imf[i] = fr[i];
	}
	form1.labelFname.Text = "2次元フーリエ逆変換（実部画像）";
	form1.menuItemEReset_Click(sender,e);
}
/* ========== ここまで ========== */

//---- 順投影 ----
void forward_projection(System.Object sender, System.EventArgs e)
{
	// 投影画像の生成...可視化するもの
	form1.pictureBoxDsp.Image = new Bitmap(form1.pictureBoxDsp.Width, form1.pictureBoxDsp.Height);
	Graphics g = Graphics.FromImage(form1.pictureBoxDsp.Image);	
	g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
	g.Clear(this.form1.BackColor);
	
	// 投影
	double xx,yy,s,ss,si,transD,cofs,sinf,cofsabs,sinfabs;
	double[] weight3 = new double[3];
	int bin,p2hbase;
	double pxmin = 0, pxmax = 0;
	int pxcolor, i1;
	int row = 0;
	
	// 投影データ
	prj=null;
	// The sinogram is rebuilt from fr using the current pa and pi2pi, one row per angle.
	prj = new double[px*pa];
	for(int i=0;i<px*pa;i++){
		prj[i] = 0;
	}
	// bmp1 is one display row of 257 pixels; the first two pixels share the first sample, and the
	// row is stretched to 257 pixels wide when drawn.
	Bitmap bmp1 = new Bitmap(257,1);
	Graphics g1 = Graphics.FromImage(bmp1);
	g1.Clear(this.form1.BackColor);
	g1.Dispose();
	
	for (int theta=0;theta<pa;theta++){
		// pa rows span pi*pi2pi, so with pa=256 at 180 degrees each step is about 0.70 degrees.
		si = pi2pi*Math.PI*theta/pa;
		sinf = Math.Sin(si);
		cofs = Math.Cos(si);
		// sinfabs gets the larger and cofsabs the smaller of |sin| and |cos|, so the weight
		// formulas below need only one case.
		if(Math.Abs(sinf) > Math.Abs(cofs)){
			sinfabs = Math.Abs(sinf);
			cofsabs = Math.Abs(cofs);
		}else{
			sinfabs = Math.Abs(cofs);
			cofsabs = Math.Abs(sinf);
		}
		for (int yi=0;yi<ny;yi++){
			// yy grows upward, so image row 0 sits at the top, at ny/2.
			yy=ny/2-yi;
			for (int xi=0;xi<nx;xi++){
				weight3[0] = weight3[1] = weight3[2] = 0;
				xx = xi-nx/2;
				// s is the signed detector position of the pixel centre, and px/2 maps position 0
				// to the middle bin.
				s = xx*cofs + yy*sinf;
				bin = (int)Math.Floor(s + 0.5);
				p2hbase = px/2+bin;
				// Only pixels whose nearest bin has a neighbour on both sides add to the sinogram;
				// all others are dropped.
				if(p2hbase >= 1 && p2hbase <= px-2){  //投影範囲  
					transD = bin-0.5;
					// sinfabs is always the larger of |sin| and |cos|. The pixel is treated as a
					// unit square whose shadow on the detector can spill into the bins on either
					// side of the nearest one, bin. ss measures how far that shadow crosses the
					// lower bin edge, transD.
					ss = transD - (s - (sinfabs-cofsabs)/2);
					if(ss > 0){
						weight3[0] = cofsabs/(2*sinfabs) + ss/sinfabs;
					}else{
						ss = transD - (s - (sinfabs+cofsabs)/2);
						if(ss > 0){
							weight3[0] = ss*ss/(2*sinfabs*cofsabs);
						}
					}
					transD = bin+0.5;
					ss = s + (sinfabs-cofsabs)/2 - transD;
					if(ss > 0){
						weight3[2] = cofsabs/(2*sinfabs) + ss/sinfabs;
					}else{
						ss = s + (sinfabs+cofsabs)/2 - transD;
						if(ss > 0){
							weight3[2] = ss*ss/(2*sinfabs*cofsabs);
						}
					}
					// The middle bin takes whatever the side bins leave, so each pixel adds its
					// full value once. At 45 degrees (sin=cos=0.7071), a centre lying on a bin
					// gives ss=0.2071 in the second test on each side, so each side weight is
					// 0.2071²/1=0.0429 and the middle gets 0.914. At 0 degrees both side weights
					// are 0.
					weight3[1] = 1 - weight3[0] - weight3[2];				
					prj[theta*px+p2hbase-1] += fr[yi*nx+xi]*weight3[0];
					prj[theta*px+p2hbase] += fr[yi*nx+xi]*weight3[1];
					prj[theta*px+p2hbase+1] += fr[yi*nx+xi]*weight3[2];
				}		
			}
		}
		// 逐次投影表示
		for(int j=0;j<px;j++){
			if(pxmax < prj[theta*px+j]){
				pxmax = prj[theta*px+j];
			}else if(pxmin > prj[theta*px+j]){
				pxmin = prj[theta*px+j];
			}
		}
		// pxmin and pxmax are running extremes over all rows so far. With px of 256 or more, only
		// every (px/256)th angle is drawn, sampling every (px/256)th bin. Below 256, every angle
		// is drawn and repeated 256/ny times to fill the height.
		if(px >= 256 && theta%(px/256)==0){	
			i1=0;
			pxcolor= (int)((prj[theta*px+i1*px/256]-pxmin)/
				(pxmax-pxmin) * 255);
			if(pxcolor<0){
				pxcolor = 0;
			}else if(pxcolor>255){
				pxcolor = 255;
			}
			bmp1.SetPixel(i1,0,Color.FromArgb(pxcolor,
								pxcolor,pxcolor));
			bmp1.SetPixel(i1+1,0,Color.FromArgb(pxcolor,
								pxcolor,pxcolor));
			for(i1=1;i1<256;i1++){
				pxcolor= (int)((prj[theta*px+i1*px/256]-pxmin)/
					(pxmax-pxmin) * 255);
				if(pxcolor<0){
					pxcolor = 0;
				}else if(pxcolor>255){
					pxcolor = 255;
				}
				bmp1.SetPixel(i1+1,0,Color.FromArgb(pxcolor,
									pxcolor,pxcolor));
			}
			// Until the box is full, each strip goes on the next row. After that, the picture is
			// redrawn one step higher and the new strip goes on the bottom row, so the display
			// scrolls.
			if(theta < px){
			 g.DrawImage(bmp1,128.0f/px - 1, row++, 
			 	256+1, 1);
			}else{
				Bitmap tempbmp = new Bitmap(form1.pictureBoxDsp.Image);
				 g.DrawImage(tempbmp,0,-1,256+2,256+2);
				 tempbmp.Dispose();
				 g.DrawImage(bmp1,128.0f/px - 1, 256-1, 
				 				256+1, 1);
			}
		}else if(px < 256){
			i1=0;
			pxcolor= (int)((prj[theta*px+i1*px/256]-pxmin)/
				(pxmax-pxmin) * 255);
			if(pxcolor<0){
				pxcolor = 0;
			}else if(pxcolor>255){
				pxcolor = 255;
			}
			bmp1.SetPixel(i1,0,Color.FromArgb(pxcolor,
								pxcolor,pxcolor));
			bmp1.SetPixel(i1+1,0,Color.FromArgb(pxcolor,
								pxcolor,pxcolor));
			for(i1=1;i1<256;i1++){
				pxcolor= (int)((prj[theta*px+i1*px/256]-pxmin)/
					(pxmax-pxmin) * 255);
				if(pxcolor<0){
					pxcolor = 0;
				}else if(pxcolor>255){
					pxcolor = 255;
				}
				bmp1.SetPixel(i1+1,0,Color.FromArgb(pxcolor,
									pxcolor,pxcolor));
			}
			if(theta < px){
				 for(int j=0;j<256/ny;j++){
					 g.DrawImage(bmp1,128.0f/px - 2, row++, 
					 	256+1, 1);
				 }
			}else{
				Bitmap tempbmp = new Bitmap(form1.pictureBoxDsp.Image);
				 g.DrawImage(tempbmp,0,-256/ny,256+2,256+2);
				 tempbmp.Dispose();
				 for(int j=0;j<256/ny;j++){
					 g.DrawImage(bmp1,128.0f/px - 2, 256-j-1, 
					 				256+1, 1);
				 }
			}
		}
		if(theta == 0){
			g.DrawImage(bmp1,128.0f/px - 1, -row - 1.0f, 
			 	256+1, 1);
		}
		// Refreshing after every angle shows the sinogram growing while the loop runs.
		form1.pictureBoxDsp.Refresh();
	}
	g.Dispose();
}

//---- 直交変換 ----
void othogonal(double[] pr, int px, int pa)
{
	// The parameters px and pa hide the fields: px here is the padded row length px*zp, while nx
	// stays the unpadded width, so the radius below is scaled by px/nx. In the nearest, linear and
	// cubic modes, pixels that land outside the rows stay 0 in the fresh prj.
	prj=null;
	prj = new double[nx*ny];

	if(radioButtonNearest.Checked){
		// For 360 degrees, row theta+pa mirrored about the middle bin covers the same line as row
		// theta. The two rows are averaged into the first half in place in pr, and only pa/2 rows
		// are used afterwards.
		if(pi2pi==2){
			pa = pa/2;
			for(int theta=0;theta<pa;theta++){
				for(int p2h=1;p2h<px-1;p2h++){
					pr[theta*px+p2h] = (pr[theta*px+p2h] 
					                    + pr[(theta+pa)*px+px-p2h])/2;
				}
			}
		}
		for(int k=0;k<ny;k++){
			for(int j=0;j<nx;j++){
				// rr is the radius in padded bins, measured from the row centre px/2. With nx=256
				// and px=1024, a pixel 10 pixels right of centre maps to 512+40=552.
				double rr = (Math.Sqrt((j-nx/2)*(j-nx/2)
				                         +(k-ny/2)*(k-ny/2))
				                         *px/nx) + px/2;
				// thetatheta is the angle in row units, from -pa to pa. A negative angle is folded
				// into 0..pa by adding pa and mirroring the radius, because angle φ-π at radius r
				// is the same point as angle φ at radius -r.
				double thetatheta = 
					Math.Atan2(ny/2-k,j-nx/2)*pa/Math.PI;
				if(thetatheta < 0){
					thetatheta = thetatheta + pa;
					rr = px - rr;
				}
				int r2h = (int)(rr + 0.5);
				if(r2h >= 0 && r2h <= px-2){
					// thetatheta equals pa for pixels straight left of the centre, where Atan2
					// returns pi; that row wraps to 0 with a mirrored radius.
					int theta = (int)Math.Floor(thetatheta);
					if(theta < 0){
						theta = theta + pa;
						r2h = px - r2h;
					}else if(theta > pa-1){
						theta = theta - pa;
						r2h = px - r2h;
					}
					prj[k*nx+j] = pr[theta*px+r2h];
				}
			}
		}
	}else if(radioButtonLinear.Checked){
		if(pi2pi==2){
			pa = pa/2;
			for(int theta=0;theta<pa;theta++){
				for(int p2h=1;p2h<px-1;p2h++){
					pr[theta*px+p2h] = (pr[theta*px+p2h] 
					                    + pr[(theta+pa)*px+px-p2h])/2;
				}
			}
		}		
		for(int k=0;k<ny;k++){
			for(int j=0;j<nx;j++){
				double rr = (Math.Sqrt((j-nx/2)*(j-nx/2)
				                         +(k-ny/2)*(k-ny/2))
				                         *px/nx) + px/2;
				double thetatheta = 
					Math.Atan2(ny/2-k,j-nx/2)*pa/Math.PI;
				if(thetatheta < 0){
					thetatheta = thetatheta + pa;
					rr = px - rr;
				}
				int r2h = (int)rr;
				if(r2h >= 0 && r2h <= px-2){
					// These are bilinear weights, with Rd along the radius and thetatd along the
					// angle.
					double Rd = rr - r2h;
					double _Rd = 1- Rd;
					int r2hplus1 = r2h+1;
					int p2hc = r2h;
					int p2hcplus1 = r2hplus1;
					int theta =  (int)(Math.Floor(thetatheta));
					int thetaplus1 = theta+1;
					double thetatd = thetatheta-theta;
					double _thetatd = 1- thetatd;
					
					if(theta < 0){
						theta = theta+pa;
						r2h = px - r2h;
						r2hplus1 = px - r2hplus1;
					}else if(theta > pa-1){
						theta = theta-pa;
						r2h = px - r2h;
						r2hplus1 = px - r2hplus1;
					}
					// theta+1 reaches pa whenever theta is pa-1, and then reads row 0 with its
					// bins mirrored through px; p2hc and p2hcplus1 carry the mirrored bins for
					// that row only.
					if(thetaplus1 < 0){
						thetaplus1 = thetaplus1 + pa;
						p2hc = px - p2hc;
						p2hcplus1 = px - p2hcplus1;
					}else if(thetaplus1> pa-1){
						thetaplus1 = thetaplus1 -pa;
						p2hc = px - p2hc;
						p2hcplus1 = px - p2hcplus1;
					}
				prj[k*nx+j] = 
				thetatd*Rd*pr[(thetaplus1)*px+p2hcplus1]
				+thetatd*_Rd*pr[(thetaplus1)*px+p2hc]
				+_thetatd*Rd*pr[(theta)*px+r2hplus1]
				+_thetatd*_Rd*pr[(theta)*px+r2h];
				}
			}
		}
	}else if(radioButtonPoly.Checked){
		int cnt;
		if(pi2pi==2){
			pa = pa/2;
			for(int theta=0;theta<pa;theta++){
				for(int p2h=1;p2h<px-1;p2h++){
					pr[theta*px+p2h] = (pr[theta*px+p2h] 
					                    + pr[(theta+pa)*px+px-p2h])/2;
				}
			}
		}
		// Row i+1 holds pr row i, row 0 holds row pa-1 mirrored, and rows pa+1 to pa+4 hold rows 0
		// to 3 mirrored. This way the four rows the cubic needs around any angle exist without
		// wrapping, provided pr has at least four rows.
		double[] prOneRound = new double[(pa+5)*px];
		prOneRound[0*px+0] = pr[(pa-1)*px+0];
		for(cnt=1;cnt<px;cnt++){
			prOneRound[0*px+cnt] = pr[(pa-1)*px+px-cnt];
		}
		for(int i=0;i<pa;i++){
			for(int j=0;j<px;j++){
				prOneRound[(i+1)*px+j] = pr[i*px+j];
			}
		}		
		prOneRound[(pa+1)*px+0] = pr[0];
		for(cnt=1;cnt<px;cnt++){
			prOneRound[(pa+1)*px+cnt] = pr[px-cnt];
		}
		prOneRound[(pa+2)*px+0] = pr[px];
		for(cnt=1;cnt<px;cnt++){
			prOneRound[(pa+2)*px+cnt] = pr[px+px-cnt];
		}
		prOneRound[(pa+3)*px+0] = pr[2*px];
		for(cnt=1;cnt<px;cnt++){
			prOneRound[(pa+3)*px+cnt] = pr[2*px+px-cnt];
		}
		prOneRound[(pa+4)*px+0] = pr[3*px];
		for(cnt=1;cnt<px;cnt++){
			prOneRound[(pa+4)*px+cnt] = pr[3*px+px-cnt];
		}
		
		for(int k=0;k<ny;k++){
			for(int j=0;j<nx;j++){
				double rr = (Math.Sqrt((j-nx/2)*(j-nx/2) 
				                       +(k-ny/2)*(k-ny/2))
				                       *px/nx) + px/2;
				double thetatheta = 
					Math.Atan2(ny/2-k,j-nx/2)*pa/Math.PI;
				if(thetatheta < 0){
					thetatheta = thetatheta + pa;
					rr = px - rr;
				}
				int r2h = (int)rr;
				// r2h+2 must stay at or below px-1, and r2h-1 at or above 0.
				if(r2h >= 1 && r2h <= px-3){
					int r2hminus1 = r2h-1;
					int r2hplus1 = r2h+1;
					int r2hplus2 = r2h+2;
					double RR = rr - r2h;
					// These are cubic Lagrange weights for nodes at -1, 0, 1 and 2 around the
					// sample r2h. At RR=0, M_2=1 and the others are 0.
					double M_3 = -RR*(RR-1)*(RR-2)/6;
					double M_2 = (RR+1)*(RR-1)*(RR-2)/2;
					double M_1 = -RR*(RR+1)*(RR-2)/2;
					double M_0 = RR*(RR+1)*(RR-1)/6;
					int[] thetasi = new int[4];
					double[] linear2 = new double[4];
					// prOneRound is shifted by one row, so thetasi[1] names pr row
					// floor(thetatheta). The largest index, floor+3, is at most pa+3.
					thetasi[1] = (int)(Math.Floor(thetatheta)+1);
					thetasi[0] = thetasi[1] - 1;
					thetasi[2] = thetasi[1] + 1;
					thetasi[3] = thetasi[1] + 2;
					for(int i=0;i<4;i++){
						linear2[i] 
						= M_3*prOneRound[thetasi[i]*px+r2hminus1]
						+M_2*prOneRound[thetasi[i]*px+(r2h)]
						+M_1*prOneRound[thetasi[i]*px+r2hplus1]
						+M_0*prOneRound[thetasi[i]*px+(r2hplus2)];
					}
					// thetatd is the fractional angle, and the four angle weights use the same
					// cubic as the radius.
					double thetatd = thetatheta+1-thetasi[1];
					double _thetatd = 
						-thetatd*(thetatd-1)*(thetatd-2)/6;
					double d1theta = 
						(thetatd+1)*(thetatd-1)*(thetatd-2)/2;
					double _d1theta = 
						-thetatd*(thetatd+1)*(thetatd-2)/2;
					double _d2theta = 
						thetatd*(thetatd+1)*(thetatd-1)/6;
					prj[k*nx+j] 
					= _thetatd*linear2[0] +d1theta*linear2[1]
					+_d1theta*linear2[2]+_d2theta*linear2[3];
				}
			}
		}
	}else if(radioButtonSinc.Checked){
		// buf holds 2*pa rows covering a full turn. For 180 degrees, the second half is each row
		// mirrored about the middle bin. For 360 degrees, pr already has that many rows, so it is
		// copied and pa is halved.
		double[] buf = new double[2*pa*px];
		double[] buf2 = new double[px];

		// pr[]を2*pa[]にコピー
		if(pi2pi==1){
			for(int theta=0;theta<pa;theta++){
				for(int p2h=0;p2h<px;p2h++){
					buf[theta*px+p2h] = pr[theta*px+p2h];
				}
			}

			for(int theta=0;theta<pa;theta++){
				buf[(theta+pa)*px] = pr[theta*px];
				for(int p2h=1;p2h<px;p2h++){
					buf[(theta+pa)*px+p2h] = pr[theta*px+px-p2h];
				}
			}
		}else{
			for(int p=0;p<px*pa;p++){
				buf[p] = pr[p];
			}
			pa = pa/2;
		}
		
		// Sinc補間
		progressBarSinc.Maximum = 2*ny;
		for(int kk=0;kk<ny;kk++){
			progressBarSinc.Value = psinc*ny+kk;
			double y = ny/2 - kk;
			for(int jj=0;jj<nx;jj++){
				double x = jj - nx/2;
				double r = Math.Sqrt(x*x+y*y) * (double)px/nx + px/2;
				double th = Math.Atan2(y,x) * pa/Math.PI;
				
				// For each pixel, each radius bin is first sinc-interpolated along the angle, with
				// the distance wrapped around the 2*pa rows, and then the bins are sinc-summed
				// along the radius. With nx=ny=256, px=1024 and pa=256, one call evaluates about
				// 3.4e10 terms.
				for(int rr=0;rr<px;rr++){
					buf2[rr]=0;
					for(int tt=0;tt<2*pa;tt++){
						double w = Math.Abs(tt-th);
						if (w>pa) {w=2*pa-w;}
						// sin(pi*w)/(pi*w) is 0/0 at w=0, so its limit of 1 is used instead.
						if(w==0){
							buf2[rr]+=buf[tt*px+rr];
						}else{
							buf2[rr]+=buf[tt*px+rr]*Math.Sin(Math.PI*w)/(Math.PI*w);
						}
					}
				}
				for(int rr=0;rr<px;rr++){
					if(r-rr==0){
						prj[kk*nx+jj]+=buf2[rr];
					}else{
						prj[kk*nx+jj]+=buf2[rr]*Math.Sin(Math.PI*(r-rr))/(Math.PI*(r-rr));
					}
				}
			}
		}
		if(psinc==0){
			psinc=1;
		}else{
			psinc=0;
		}
		progressBarSinc.Value=psinc*ny;
	}
}

//---- ゼロパディング ----
void zero_padding()
{
	//ゼロパディングを施したデータ
	for(int theta=0;theta<pa;theta++){
		for(int p2h=0;p2h<px;p2h++){
			// With px=256 and zp=4, row theta fills samples 384 to 639 of its 1024-sample slot,
			// and the rest keeps the zeros of the fresh fr.
			fr[theta*px*zp+px*zp/2+p2h-px/2] = prj[theta*px+p2h];
		}
	}
}

// これ以降の部分は，プログラムに影響を与えるかもしれないので、
// 変更しないでください。

//----　終了処理 ---
protected override void Dispose(bool disposing){
	if (disposing && (components != null)){
		components.Dispose();
	}
	base.Dispose(disposing);
	// Unchecks form1's menu item for this form once the form is disposed.
	form1.menuItemDFourierMethod.Checked =false;
}

private System.ComponentModel.IContainer components;
private System.Windows.Forms.Button button1DFFT;
private System.Windows.Forms.Button button2DIFT;
private System.Windows.Forms.GroupBox groupBox1;
private System.Windows.Forms.RadioButton radioButtonSinc;
private System.Windows.Forms.RadioButton radioButtonLinear;
private System.Windows.Forms.RadioButton radioButtonNearest;
private System.Windows.Forms.NumericUpDown numericUpDownZeroPadding;
private System.Windows.Forms.Label label4;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.Button buttonOthgonal;
private System.Windows.Forms.ProgressBar progressBarSinc;
private System.Windows.Forms.RadioButton radioButtonPoly;
private System.Windows.Forms.GroupBox groupBoxProjection;
private System.Windows.Forms.NumericUpDown numericUpDownProjection;
private System.Windows.Forms.Label label5;
private System.Windows.Forms.RadioButton radioButton2Pi;
private System.Windows.Forms.RadioButton radioButton1Pi;
private System.Windows.Forms.Button buttonProjection;
private System.Windows.Forms.ToolStrip toolStrip1;
private System.Windows.Forms.ToolStripButton toolStripGetImage;
private System.Windows.Forms.ToolStripButton toolStripResetImage;
private System.Windows.Forms.ToolStripButton toolStripSheppImage;
private System.Windows.Forms.ToolStripButton toolStripAddNoise;
private System.Windows.Forms.ToolStripButton toolStripLenaImage;

/// <summary>
/// Sets the starting choices that Shown reads: zero padding 4 with increment 4, 256 projections,
/// 180 degrees and linear interpolation.
/// </summary>
private void InitializeComponent()
{
	this.button1DFFT = new System.Windows.Forms.Button();
	this.button2DIFT = new System.Windows.Forms.Button();
	this.groupBox1 = new System.Windows.Forms.GroupBox();
	this.radioButtonPoly = new System.Windows.Forms.RadioButton();
	this.progressBarSinc = new System.Windows.Forms.ProgressBar();
	this.buttonOthgonal = new System.Windows.Forms.Button();
	this.radioButtonSinc = new System.Windows.Forms.RadioButton();
	this.radioButtonLinear = new System.Windows.Forms.RadioButton();
	this.radioButtonNearest = new System.Windows.Forms.RadioButton();
	this.numericUpDownZeroPadding = new System.Windows.Forms.NumericUpDown();
	this.label4 = new System.Windows.Forms.Label();
	this.label1 = new System.Windows.Forms.Label();
	this.groupBoxProjection = new System.Windows.Forms.GroupBox();
	this.numericUpDownProjection = new System.Windows.Forms.NumericUpDown();
	this.label5 = new System.Windows.Forms.Label();
	this.radioButton2Pi = new System.Windows.Forms.RadioButton();
	this.radioButton1Pi = new System.Windows.Forms.RadioButton();
	this.buttonProjection = new System.Windows.Forms.Button();
	this.toolStrip1 = new System.Windows.Forms.ToolStrip();
	this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
	this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
	this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
	this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
	this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
	this.groupBox1.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).BeginInit();
	this.groupBoxProjection.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
	this.toolStrip1.SuspendLayout();
	this.SuspendLayout();
	// 
	// button1DFFT
	// 
	this.button1DFFT.Location = new System.Drawing.Point(10, 170);
	this.button1DFFT.Name = "button1DFFT";
	this.button1DFFT.Size = new System.Drawing.Size(130, 24);
	this.button1DFFT.TabIndex = 19;
	this.button1DFFT.Text = "1次元フーリエ変換";
	this.button1DFFT.UseVisualStyleBackColor = true;
	this.button1DFFT.Click += new System.EventHandler(this.button1DFFT_Click);
	// 
	// button2DIFT
	// 
	this.button2DIFT.Location = new System.Drawing.Point(10, 360);
	this.button2DIFT.Name = "button2DIFT";
	this.button2DIFT.Size = new System.Drawing.Size(130, 24);
	this.button2DIFT.TabIndex = 23;
	this.button2DIFT.Text = "  2次元フーリエ逆変換";
	this.button2DIFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	this.button2DIFT.UseVisualStyleBackColor = true;
	this.button2DIFT.Click += new System.EventHandler(this.button2DIFT_Click);
	// 
	// groupBox1
	// 
	this.groupBox1.Controls.Add(this.radioButtonPoly);
	this.groupBox1.Controls.Add(this.progressBarSinc);
	this.groupBox1.Controls.Add(this.buttonOthgonal);
	this.groupBox1.Controls.Add(this.radioButtonSinc);
	this.groupBox1.Controls.Add(this.radioButtonLinear);
	this.groupBox1.Controls.Add(this.radioButtonNearest);
	this.groupBox1.Location = new System.Drawing.Point(7, 200);
	this.groupBox1.Name = "groupBox1";
	this.groupBox1.Size = new System.Drawing.Size(137, 155);
	this.groupBox1.TabIndex = 24;
	this.groupBox1.TabStop = false;
	this.groupBox1.Text = "補間と直交変換";
	// 
	// radioButtonPoly
	// 
	this.radioButtonPoly.AutoSize = true;
	this.radioButtonPoly.Location = new System.Drawing.Point(10, 60);
	this.radioButtonPoly.Name = "radioButtonPoly";
	this.radioButtonPoly.Size = new System.Drawing.Size(101, 16);
	this.radioButtonPoly.TabIndex = 29;
	this.radioButtonPoly.TabStop = true;
	this.radioButtonPoly.Text = "3次多項式補間";
	this.radioButtonPoly.UseVisualStyleBackColor = true;
	// 
	// progressBarSinc
	// 
	this.progressBarSinc.Enabled = false;
	this.progressBarSinc.Location = new System.Drawing.Point(26, 100);
	this.progressBarSinc.Name = "progressBarSinc";
	this.progressBarSinc.Size = new System.Drawing.Size(100, 14);
	this.progressBarSinc.TabIndex = 6;
	// 
	// buttonOthgonal
	// 
	this.buttonOthgonal.Location = new System.Drawing.Point(6, 122);
	this.buttonOthgonal.Name = "buttonOthgonal";
	this.buttonOthgonal.Size = new System.Drawing.Size(125, 24);
	this.buttonOthgonal.TabIndex = 28;
	this.buttonOthgonal.Text = "直交変換";
	this.buttonOthgonal.UseVisualStyleBackColor = true;
	this.buttonOthgonal.Click += new System.EventHandler(this.buttonOthgonal_Click);
	// 
	// radioButtonSinc
	// 
	this.radioButtonSinc.AutoSize = true;
	this.radioButtonSinc.Location = new System.Drawing.Point(10, 80);
	this.radioButtonSinc.Name = "radioButtonSinc";
	this.radioButtonSinc.Size = new System.Drawing.Size(73, 16);
	this.radioButtonSinc.TabIndex = 4;
	this.radioButtonSinc.Text = "Sinc 補間";
	this.radioButtonSinc.UseVisualStyleBackColor = true;
	this.radioButtonSinc.CheckedChanged += new System.EventHandler(this.radioButtonSinc_CheckedChanged);
	// 
	// radioButtonLinear
	// 
	this.radioButtonLinear.AutoSize = true;
	this.radioButtonLinear.Checked = true;
	this.radioButtonLinear.Location = new System.Drawing.Point(10, 40);
	this.radioButtonLinear.Name = "radioButtonLinear";
	this.radioButtonLinear.Size = new System.Drawing.Size(71, 16);
	this.radioButtonLinear.TabIndex = 1;
	this.radioButtonLinear.TabStop = true;
	this.radioButtonLinear.Text = "線形補間";
	this.radioButtonLinear.UseVisualStyleBackColor = true;
	// 
	// radioButtonNearest
	// 
	this.radioButtonNearest.AutoSize = true;
	this.radioButtonNearest.Location = new System.Drawing.Point(10, 20);
	this.radioButtonNearest.Name = "radioButtonNearest";
	this.radioButtonNearest.Size = new System.Drawing.Size(83, 16);
	this.radioButtonNearest.TabIndex = 0;
	this.radioButtonNearest.Text = "最近傍補間";
	this.radioButtonNearest.UseVisualStyleBackColor = true;
	// 
	// numericUpDownZeroPadding
	// 
	this.numericUpDownZeroPadding.Increment = new decimal(new int[] {4, 0, 0, 0});
	this.numericUpDownZeroPadding.Location = new System.Drawing.Point(90, 147);
	this.numericUpDownZeroPadding.Maximum = new decimal(new int[] {16, 0, 0, 0});
	this.numericUpDownZeroPadding.Minimum = new decimal(new int[] {1, 0, 0, 0});
	this.numericUpDownZeroPadding.Name = "numericUpDownZeroPadding";
	this.numericUpDownZeroPadding.Size = new System.Drawing.Size(50, 19);
	this.numericUpDownZeroPadding.TabIndex = 26;
	this.numericUpDownZeroPadding.Value = new decimal(new int[] {4, 0, 0, 0});
	this.numericUpDownZeroPadding.ValueChanged += new System.EventHandler(this.numericUpDownZeroPadding_ValueChanged);
	// 
	// label4
	// 
	this.label4.AutoSize = true;
	this.label4.Location = new System.Drawing.Point(15, 149);
	this.label4.Name = "label4";
	this.label4.Size = new System.Drawing.Size(69, 12);
	this.label4.TabIndex = 25;
	this.label4.Text = "ゼロパディング";
	// 
	// label1
	// 
	this.label1.AutoSize = true;
	this.label1.Location = new System.Drawing.Point(5, 130);
	this.label1.Name = "label1";
	this.label1.Size = new System.Drawing.Size(91, 12);
	this.label1.TabIndex = 27;
	this.label1.Text = "◆ フーリエ変換法";
	// 
	// groupBoxProjection
	// 
	this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
	this.groupBoxProjection.Controls.Add(this.label5);
	this.groupBoxProjection.Controls.Add(this.radioButton2Pi);
	this.groupBoxProjection.Controls.Add(this.radioButton1Pi);
	this.groupBoxProjection.Controls.Add(this.buttonProjection);
	this.groupBoxProjection.Location = new System.Drawing.Point(5, 35);
	this.groupBoxProjection.Name = "groupBoxProjection";
	this.groupBoxProjection.Size = new System.Drawing.Size(140, 85);
	this.groupBoxProjection.TabIndex = 28;
	this.groupBoxProjection.TabStop = false;
	this.groupBoxProjection.Text = "投影";
	// 
	// numericUpDownProjection
	// 
	this.numericUpDownProjection.Location = new System.Drawing.Point(58, 35);
	this.numericUpDownProjection.Maximum = new decimal(new int[] {1024, 0, 0, 0});
	this.numericUpDownProjection.Minimum = new decimal(new int[] {1, 0, 0, 0});
	this.numericUpDownProjection.Name = "numericUpDownProjection";
	this.numericUpDownProjection.Size = new System.Drawing.Size(72, 19);
	this.numericUpDownProjection.TabIndex = 30;
	this.numericUpDownProjection.Value = new decimal(new int[] {256, 0, 0, 0});
	this.numericUpDownProjection.ValueChanged += new System.EventHandler(this.numericUpDownProjection_ValueChanged);
	// 
	// label5
	// 
	this.label5.AutoSize = true;
	this.label5.Location = new System.Drawing.Point(5, 37);
	this.label5.Name = "label5";
	this.label5.Size = new System.Drawing.Size(47, 12);
	this.label5.TabIndex = 30;
	this.label5.Text = "投影数 :";
	// 
	// radioButton2Pi
	// 
	this.radioButton2Pi.AutoSize = true;
	this.radioButton2Pi.Location = new System.Drawing.Point(80, 15);
	this.radioButton2Pi.Name = "radioButton2Pi";
	this.radioButton2Pi.Size = new System.Drawing.Size(53, 16);
	this.radioButton2Pi.TabIndex = 5;
	this.radioButton2Pi.Text = "360度";
	this.radioButton2Pi.UseVisualStyleBackColor = true;
	// 
	// radioButton1Pi
	// 
	this.radioButton1Pi.AutoSize = true;
	this.radioButton1Pi.Checked = true;
	this.radioButton1Pi.Location = new System.Drawing.Point(15, 15);
	this.radioButton1Pi.Name = "radioButton1Pi";
	this.radioButton1Pi.Size = new System.Drawing.Size(53, 16);
	this.radioButton1Pi.TabIndex = 4;
	this.radioButton1Pi.TabStop = true;
	this.radioButton1Pi.Text = "180度";
	this.radioButton1Pi.UseVisualStyleBackColor = true;
	this.radioButton1Pi.CheckedChanged += new System.EventHandler(this.radioButton1Pi_CheckedChanged);
	// 
	// buttonProjection
	// 
	this.buttonProjection.Location = new System.Drawing.Point(5, 56);
	this.buttonProjection.Name = "buttonProjection";
	this.buttonProjection.Size = new System.Drawing.Size(130, 24);
	this.buttonProjection.TabIndex = 2;
	this.buttonProjection.Text = "作成";
	this.buttonProjection.UseVisualStyleBackColor = true;
	this.buttonProjection.Click += new System.EventHandler(this.buttonProjection_Click);
	// 
	// toolStrip1
	// 
	this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.toolStripGetImage,
		this.toolStripResetImage,
		this.toolStripSheppImage,
		this.toolStripLenaImage,
		this.toolStripAddNoise});
	this.toolStrip1.Location = new System.Drawing.Point(0, 0);
	this.toolStrip1.Name = "toolStrip1";
	this.toolStrip1.Size = new System.Drawing.Size(150, 25);
	this.toolStrip1.TabIndex = 29;
	this.toolStrip1.Text = "toolStrip1";
	this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
	// 
	// toolStripGetImage
	// 
	this.toolStripGetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.toolStripGetImage.Image = _06image.Properties.Resources.Icon19;
	this.toolStripGetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.toolStripGetImage.Name = "toolStripGetImage";
	this.toolStripGetImage.Size = new System.Drawing.Size(23, 22);
	this.toolStripGetImage.Text = "表示画像を設定";
	this.toolStripGetImage.Click += new System.EventHandler(this.toolStripGetImage_Click);
	// 
	// toolStripResetImage
	// 
	this.toolStripResetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.toolStripResetImage.Image = _06image.Properties.Resources.Icon20;
	this.toolStripResetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.toolStripResetImage.Name = "toolStripResetImage";
	this.toolStripResetImage.Size = new System.Drawing.Size(23, 22);
	this.toolStripResetImage.Text = "画像のリセット";
	this.toolStripResetImage.Click += new System.EventHandler(this.toolStripResetImage_Click);
	// 
	// toolStripSheppImage
	// 
	this.toolStripSheppImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.toolStripSheppImage.Image = _06image.Properties.Resources.Icon21;
	this.toolStripSheppImage.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.toolStripSheppImage.Name = "toolStripSheppImage";
	this.toolStripSheppImage.Size = new System.Drawing.Size(23, 22);
	this.toolStripSheppImage.Text = "Shepp画像";
	this.toolStripSheppImage.Click += new System.EventHandler(this.toolStripSheppImage_Click);
	// 
	// toolStripLenaImage
	// 
	this.toolStripLenaImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.toolStripLenaImage.Image = _06image.Properties.Resources.lena_std;
	this.toolStripLenaImage.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.toolStripLenaImage.Name = "toolStripLenaImage";
	this.toolStripLenaImage.Size = new System.Drawing.Size(23, 22);
	this.toolStripLenaImage.Text = "レナ画像";
	this.toolStripLenaImage.Click += new System.EventHandler(this.toolStripLenaImage_Click);
	// 
	// toolStripAddNoise
	// 
	this.toolStripAddNoise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.toolStripAddNoise.Image = _06image.Properties.Resources.Icon22;
	this.toolStripAddNoise.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.toolStripAddNoise.Name = "toolStripAddNoise";
	this.toolStripAddNoise.Size = new System.Drawing.Size(23, 22);
	this.toolStripAddNoise.Text = "ノイズの追加";
	this.toolStripAddNoise.Click += new System.EventHandler(this.toolStripAddNoise_Click);
	// 
	// Form308reconft
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(150, 388);
	this.Controls.Add(this.toolStrip1);
	this.Controls.Add(this.groupBoxProjection);
	this.Controls.Add(this.label1);
	this.Controls.Add(this.numericUpDownZeroPadding);
	this.Controls.Add(this.label4);
	this.Controls.Add(this.groupBox1);
	this.Controls.Add(this.button2DIFT);
	this.Controls.Add(this.button1DFFT);
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
	this.Name = "Form308reconft";
	this.Text = "フーリエ変換法";
	this.Shown += new System.EventHandler(this.Form308reconft_Shown);
	this.groupBox1.ResumeLayout(false);
	this.groupBox1.PerformLayout();
	((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroPadding)).EndInit();
	this.groupBoxProjection.ResumeLayout(false);
	this.groupBoxProjection.PerformLayout();
	((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).EndInit();
	this.toolStrip1.ResumeLayout(false);
	this.toolStrip1.PerformLayout();
	this.ResumeLayout(false);
	this.PerformLayout();
}
}
}
