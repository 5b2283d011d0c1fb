/*
 * Fan-beam CT demo window that projects the image held by form1 and reconstructs it by two routes,
 * writing each stage back into form1.imf for display. An image enters through Shown or the tool
 * buttons, which copy it into fr, prj and org. 投影作成 then ray-traces fr into prj, one row of px
 * channels per angle, pa angles. From there, either ファンパラ変換 rebins prj to parallel rows and FBP再構成
 * ramp-filters them in the frequency domain and backprojects, or the numbered buttons weight,
 * convolve and weighted-backproject the fan rows directly. All steps share the fields below, so
 * each must follow the projection it reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace _06image
{
	/// <summary>
	/// Form311reconfan の概要の説明です。
	/// </summary>
	public class Form311reconfan : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owner window whose imf, nx, ny and display controls hold the shown image; it must be set
		/// before the form is shown, since Shown reads it at once.
		/// </summary>
		public Form1 form1;
		private Form390addnoise form390;
		/// <summary>
		/// Geometry shared by every step: nx by ny image, prj of px channels by pa angles, sd the
		/// source distance from the rotation centre in pixels, rx by ry the size of org, cw the
		/// rotation sign (1 or -1), zp the padding factor for FBP rows.
		/// </summary>
		private int nx,ny,px,pa,sd,rx,ry,cw=1,zp=4;
		/// <summary>
		/// fr holds the image to project, later the padded real rows during FBP and the
		/// weighted-backprojection result; fi is the matching imaginary part; prj stores one row
		/// per angle; org keeps the loaded image for reset; sp with n1 and n2 lists ray crossings.
		/// </summary>
		private double[] fr,fi,sp,prj,org;
		private int[] n1,n2;
		private System.Windows.Forms.Button buttonProjection;
		private System.Windows.Forms.Button buttonCorrectProjection;
		private System.Windows.Forms.GroupBox groupBoxProjection;
		private System.Windows.Forms.RadioButton radioButtonCounterClockwise;
		private System.Windows.Forms.RadioButton radioButtonClockwise;
		private System.Windows.Forms.NumericUpDown numericUpDownProjection;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownSourceDistance;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonFiltering;
		private System.Windows.Forms.Button buttonWBP;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonFanPara;
		private System.Windows.Forms.Button buttonFBP;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripGetImage;
		private System.Windows.Forms.ToolStripButton toolStripResetImage;
		private System.Windows.Forms.ToolStripButton toolStripSheppImage;
		private System.Windows.Forms.ToolStripButton toolStripLenaImage;
		private System.Windows.Forms.ToolStripButton toolStripAddNoise;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Form311reconfan()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void Form311reconfan_Shown(object sender, System.EventArgs e)
		{
			form1.Text="デモ - [ファンビーム]";

			// With no image loaded, the Shepp phantom is made instead, which sets up the same
			// fields.
			if(form1.imf==null){
				toolStripSheppImage_Click(sender,e);
			}else{
				// prj starts as the image itself, px by pa with px = nx and pa = ny, so the later
				// steps' size checks pass even before 投影作成.
				rx=px=nx=form1.nx;
				ry=pa=ny=form1.ny;
				fr=new double[nx*ny];
				fi=new double[nx*ny];
				prj=new double[nx*ny];
				org=new double[nx*ny];

				for(int i=0;i<(nx*ny);i++){
					org[i]=prj[i]=fr[i]=form1.imf[i];
				}
			}

			// Maximum is set first so that Value = pa stays in range; the angle count may go up to
			// four times the image height.
			numericUpDownProjection.Maximum=(decimal)(pa*4);
			numericUpDownProjection.Value  =(decimal)(pa);
			sd=(int)numericUpDownSourceDistance.Value;
		}

		private void toolStrip1_MouseEnter(object sender, System.EventArgs e)
		{
			toolStrip1.Focus();
		}

		private void toolStripGetImage_Click(object sender, System.EventArgs e)
		{
			// Takes the image now shown in form1 as the new source and original, so the channel
			// count equals its width and the default angle count its height.
			rx=px=nx=form1.nx;
			ry=pa=ny=form1.ny;
			fr=null;	fr=new double[nx*ny];
			fi=null;	fi=new double[nx*ny];
			prj=null;	prj=new double[px*pa];
			org=null;	org=new double[rx*ry];

			for(int i=0;i<(nx*ny);i++){
				org[i]=prj[i]=fr[i]=form1.imf[i];
			}

			numericUpDownProjection.Maximum=(decimal)(pa*4);
			numericUpDownProjection.Value  =(decimal)(pa);
		}

		private void toolStripResetImage_Click(object sender, System.EventArgs e)
		{
			// Restores org at its saved rx by ry size in both this form and form1, undoing
			// projections and reconstructions; fileLen counts four bytes per pixel, matching the
			// float size labels.
			px=nx=form1.nx=rx;	pa=ny=form1.ny=ry;
			fr=null;	fr=new double[nx*ny];
			fi=null;	fi=new double[nx*ny];
			prj=null;	prj=new double[px*pa];
			form1.imf=null;	form1.imf=new double[nx*ny];
			form1.fileLen=nx*ny*4;

			for(int i=0;i<(nx*ny);i++){
				prj[i]=fr[i]=form1.imf[i]=org[i];
			}

			form1.menuItemEReset_Click(sender,e);
			numericUpDownProjection.Maximum=(decimal)(pa*4);
			numericUpDownProjection.Value  =(decimal)(pa);
		}

		private void toolStripSheppImage_Click(object sender, System.EventArgs e)
		{
			form1.n0=0;
			// Sets up a 256×256 generated phantom: make_shepp fills fr, which is then copied to
			// form1, org and prj.
			form1.nx=form1.ny=rx=ry=px=pa=nx=ny=256;
			fr=null;	fr=new double[nx*ny];
			fi=null;	fi=new double[nx*ny];
			prj=null;	prj=new double[px*pa];
			org=null;	org=new double[rx*ry];

			ClassMakePhantom cp=new ClassMakePhantom();
			cp.make_shepp(fr,nx,ny);
			cp=null;

			form1.imf=null;	form1.imf=new double[nx*ny];
			form1.fileLen=nx*ny*4;

			for(int i=0;i<(nx*ny);i++){
				form1.imf[i]=org[i]=prj[i]=fr[i];
			}

			form1.menuItemFUpdate.Enabled=
			form1.toolStripButtonUpdate.Enabled=
			form1.menuItemFUpdataAll.Enabled=
			form1.toolStripButtonUpdateAll.Enabled=
			form1.menuItemFEndian.Enabled=false;
			form1.filename="Shepp画像";
			form1.labelFname.Text=form1.filename;
			form1.labelSize.Text="[ 256x256 float ]";

			form1.menuItemEReset_Click(sender,e);
			numericUpDownProjection.Maximum=(decimal)(pa*4);
			numericUpDownProjection.Value  =(decimal)(pa);
		}

		private void toolStripLenaImage_Click(object sender, System.EventArgs e)
		{
			form1.n0=0;
			form1.nx=form1.ny=rx=ry=px=pa=nx=ny=512;
			fr=null;	fr=new double[nx*ny];
			fi=null;	fi=new double[nx*ny];
			prj=null;	prj=new double[px*pa];
			org=null;	org=new double[rx*ry];

			form1.imf=null;	form1.imf=new double[nx*ny];
			form1.fileLen=nx*ny*4;
			// Only the red channel of each pixel is kept, so values run 0 to 255; the resource
			// must be at least 512 by 512 for GetPixel.
			Bitmap bmp=_06image.Properties.Resources.lena_std;
			for(int y=0;y<ny;y++){
				for(int x=0;x<nx;x++){
					fr[y*nx+x]=bmp.GetPixel(x,y).R;
				}
			}
			bmp.Dispose();

			for(int i=0;i<(nx*ny);i++){
				form1.imf[i]=org[i]=prj[i]=fr[i];
			}

			form1.menuItemFUpdate.Enabled=
			form1.toolStripButtonUpdate.Enabled=
			form1.menuItemFUpdataAll.Enabled=
			form1.toolStripButtonUpdateAll.Enabled=
			form1.menuItemFEndian.Enabled=false;
			form1.filename="レナ画像";
			form1.labelFname.Text=form1.filename;
			form1.labelSize.Text="[ 512x512 float ]";

			form1.menuItemEReset_Click(sender,e);
			numericUpDownProjection.Maximum=(decimal)(pa*4);
			numericUpDownProjection.Value  =(decimal)(pa);
		}

		private void toolStripAddNoise_Click(object sender, System.EventArgs e)
		{
			// The noise dialog edits form1.imf directly; afterwards the noisy image becomes fr and
			// prj while org keeps the image from before, so reset removes the noise.
			form390=new Form390addnoise();
			form390.form1=form1;
			form390.ShowDialog();
			form390.Dispose();
			px=nx=form1.nx;
			pa=ny=form1.ny;
			fr=null;	fr=new double[nx*ny];
			fi=null;	fi=new double[nx*ny];
			prj=null;	prj=new double[px*pa];

			for(int i=0;i<nx*ny;i++){
				prj[i]=fr[i]=form1.imf[i];
			}

			numericUpDownProjection.Maximum=(decimal)(pa*4);
			numericUpDownProjection.Value  =(decimal)(pa);
			form1.menuItemEReset_Click(sender,e);
		}

		/// <summary>
		/// Each numeric or radio handler copies its control into the field the algorithms read, so
		/// the new value takes effect on the next button press; a new projection count, on 作成.
		/// </summary>
		private void numericUpDownProjection_ValueChanged(object sender, System.EventArgs e)
		{
			pa=(int)numericUpDownProjection.Value;
		}

		private void numericUpDownSourceDistance_ValueChanged(object sender, System.EventArgs e)
		{
			sd=(int)numericUpDownSourceDistance.Value;
		}

		private void radioButtonCounterClockwise_CheckedChanged(object sender, System.EventArgs e)
		{
			cw=1;
		}

		private void radioButtonClockwise_CheckedChanged(object sender, System.EventArgs e)
		{
			cw=-1;
		}

		private void buttonProjection_Click(object sender, System.EventArgs e)
		{
			// Re-reads the angle count so the projection uses the current control value; the
			// result is shown as a sinogram px wide and pa high.
			pa=(int)numericUpDownProjection.Value;
			forward_projection_fan(sender,e);

			form1.n0=0;
			form1.nx=px;
			form1.ny=pa;
			form1.imf=null;
			form1.imf=new double[px*pa];
			form1.fileLen=px*pa*4;

			for(int i=0;i<(px*pa);i++){
				form1.imf[i]=prj[i];
			}

			form1.menuItemEReset_Click(sender,e);
		}
		private void buttonFanPara_Click(object sender, System.EventArgs e)
		{
			// Rebins the fan rows in prj into parallel rows of the same px by pa shape and shows
			// them.
			if(prj.Length!=px*pa) return;
			fanpara();

			form1.n0=0;
			form1.nx=px;
			form1.ny=pa;
			form1.imf=null;
			form1.imf=new double[px*pa];
			form1.fileLen=px*pa*4;

			for(int i=0;i<(px*pa);i++){
				form1.imf[i]=prj[i];
			}

			form1.menuItemEReset_Click(sender,e);
		}

		private void buttonFBP_Click(object sender, System.EventArgs e)
		{
			// Every step reads pa rows of prj: after the projection count changes, 作成 makes them
			// first.
			if(prj.Length!=px*pa) return;
			// Each padded row is px*zp wide; with px 256 and zp 4 that is 1024 samples. fr is new,
			// so everything outside the copied detector samples is zero.
			fr=null;		fr=new double[px*pa*zp];
			zero_padding();
			fi=null;		fi=new double[px*pa*zp];

			for(int i=0;i<(px*pa*zp);i++){
				fi[i]=0.0;
			}
			// fft1d runs with direction 1, the same ramp weight then scales both fr and fi, and
			// fft1d runs again with -1; the size arguments are the padded width and pa.
			ClassFFT fft=new ClassFFT();
			fft.fft1d(1,fr,fi,px*zp,pa);
			RampFilter(fr,px*zp,pa);
			RampFilter(fi,px*zp,pa);
			fft.fft1d(-1,fr,fi,px*zp,pa);
			fft=null;

			// BackProjection takes the output size from nx and ny, so both become the detector
			// width and the image comes out px by px.
			nx=ny=px;
			form1.menuItemEReset_Click(sender,e);
			BackProjection(sender,e);
			form1.menuItemEReset_Click(sender,e);
		}

		private void buttonCorrectProjection_Click(object sender, System.EventArgs e)
		{
			if(prj.Length!=px*pa) return;
			projection_correction();

			form1.n0=0;
			form1.nx=px;
			form1.ny=pa;
			form1.imf=null;
			form1.imf=new double[px*pa];
			form1.fileLen=px*pa*4;

			for(int i=0;i<(px*pa);i++){
				form1.imf[i]=prj[i];
			}

			form1.menuItemEReset_Click(sender,e);
		}

		private void buttonFiltering_Click(object sender, System.EventArgs e)
		{
			if(prj.Length!=px*pa) return;
			ram_lak_filtering();

			form1.n0=0;
			form1.nx=px;
			form1.ny=pa;
			form1.imf=null;
			form1.imf=new double[px*pa];
			form1.fileLen=px*pa*4;

			for(int i=0;i<(px*pa);i++){
				form1.imf[i]=prj[i];
			}

			form1.menuItemEReset_Click(sender,e);
		}

		private void buttonWBP_Click(object sender, System.EventArgs e)
		{
			if(prj.Length!=px*pa) return;
			weighted_backprojection();

			form1.n0=0;
			form1.nx=nx;
			form1.ny=ny;
			form1.imf=null;
			form1.imf=new double[nx*ny];
			form1.fileLen=nx*ny*4;

			for(int i=0;i<(nx*ny);i++){
				form1.imf[i]=fr[i];
			}

			form1.menuItemEReset_Click(sender,e);
		}

		private void forward_projection_fan(object sender, System.EventArgs e)
		{
			double x1,y1,cs,sn,max=0,min=0;
			int row=0;

			// The sinogram is drawn line by line into a fresh bitmap on form1's picture box while
			// it is computed.
			form1.pictureBoxDsp.Image=new Bitmap(form1.pictureBoxDsp.Width,form1.pictureBoxDsp.Height);
			Graphics g=Graphics.FromImage(form1.pictureBoxDsp.Image);
			g.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			g.Clear(form1.BackColor);

			// prj is rebuilt at px by pa, the size the later steps compare against.
			prj=null;	prj=new double[px*pa];
			for(int ix=0;ix<(px*pa);ix++){
				prj[ix]=0.0;
			}

			// A ray can cross at most nx+1 vertical and ny+1 horizontal pixel edges, hence this
			// buffer size.
			sp=new double[nx+ny+2];
			n1=new int[nx+ny+2];
			n2=new int[nx+ny+2];

			// One 257-pixel row buffer: 256 samples shifted right by one, with the first sample
			// repeated at x 0.
			Bitmap bmp=new Bitmap(257,1);
			Graphics ag=Graphics.FromImage(bmp);
			ag.Clear(form1.BackColor);	ag.Dispose();

			for(int na=0;na<pa;na++){
				double t=((2.0*cw*Math.PI)*na)/(double)pa;
				cs=Math.Cos(t);
				sn=Math.Sin(t);

				for(int np=0;np<px;np++){
					// Channel np sits at offset a from the centre; (l, m) is the unit direction
					// from the source (x0, y0), at distance sd from the centre, through offset a
					// on the line through the centre. At t = 0 the source is at (0, sd) and
					// channel a aims at (a, 0).
					double a=np-px/2;
					double l=(a*cs+sd*sn)/Math.Sqrt(sd*sd+a*a);
					double m=(a*sn-sd*cs)/Math.Sqrt(sd*sd+a*a);

					double x0=-sd*sn;
					double y0=sd*cs;

					int kx=0;
					// Crossings with vertical pixel edges x = k - nx/2 - 0.5; a ray with l = 0
					// runs parallel to them and is skipped, which also avoids dividing by l. n1
					// and n2 are the pixels left and right of the crossing.
					if(l!=0.0){
						for(int nx1=0;nx1<=nx;nx1++){
							x1=nx1-nx/2-0.5;
							y1=(m/l)*x1+(l*y0-m*x0)/l;
							if((-ny/2+0.5<=y1)&&(y1<=ny/2+0.5)){
								sp[kx]=Math.Sqrt((x1-x0)*(x1-x0)+
									(y1-y0)*(y1-y0));
								n1[kx]=(int)(ny/2-y1+0.5)*nx+(nx1-1);
								n2[kx]=(int)(ny/2-y1+0.5)*nx+(nx1);
								kx++;
							}
						}
					}

					// Same for horizontal edges, with n1 the pixel above the crossing and n2 the
					// one below; m = 0 is skipped.
					if(m!=0.0){
						for(int ny1=0;ny1<=ny;ny1++){
							y1=ny/2-ny1+0.5;
							x1=(l/m)*y1+(m*x0-l*y0)/m;
							if((-nx/2-0.5<=x1)&&(x1<=nx/2-0.5)){
								sp[kx]=Math.Sqrt((x1-x0)*(x1-x0)+(y1-y0)*(y1-y0));
								n1[kx]=(ny1-1)*nx+(int)(x1+nx/2+0.5);
								n2[kx]=(ny1)*nx+(int)(x1+nx/2+0.5);
								kx++;
							}
						}
					}

					double min1;
					int k1;
					double diff;
					int i1;

					// Selection sort by distance from the source, carrying n1 and n2 along so that
					// neighbouring entries bound one segment of the ray.
					for(int i=0;i<(kx-1);i++){
						min1=sp[i];		k1=i;
						for(int j=i+1;j<kx;j++){
							if(min1>sp[j]){
								min1=sp[j];	k1=j;
							}
						}
						diff=sp[i];
						sp[i]=sp[k1];
						sp[k1]=diff;

						i1=n1[i];
						n1[i]=n1[k1];
						n1[k1]=i1;

						i1=n2[i];
						n2[i]=n2[k1];
						n2[k1]=i1;
					}

					// Each segment between neighbouring crossings lies in the one pixel both
					// crossings touch; its length times that pixel's value is added. Indices
					// outside the image, such as -1 at the left edge of row 0, add nothing.
					double sum=0.0;
					for(int i=0;i<kx-1;i++){
						int np1=0;
						if((n1[i]==n1[i+1])||(n1[i]==n2[i+1])){
							np1=n1[i];
						}else{
							np1=n2[i];
						}

						if((0<=np1)&&(np1<(nx*ny))){
							sum+=(sp[i+1]-sp[i])*fr[np1];
						}
					}
					prj[na*px+np]=sum;
				}

				// max and min run over all rows so far, starting at 0, and scale the preview rows
				// to 0..255.
				for(int np=0;np<px;np++){
					if(max<prj[na*px+np]){
						max=prj[na*px+np];
					}else if(min>prj[na*px+np]){
						min=prj[na*px+np];
					}
				}

				// For px ≥ 256 a preview row is drawn every px/256 angles from channels k*px/256;
				// px 512 draws every second angle from every second channel. After px angles the
				// picture scrolls up one pixel and the new row goes at the bottom.
				if((256<=px)&&(na%(px/256)==0)){
					int k=0;
					int cx=(int)(((prj[na*px+k*px/256]-min)/(max-min))*255);
					if(cx<0){
						cx=0;
					}else if(cx>255){
						cx=255;
					}
					bmp.SetPixel(k,0,Color.FromArgb(cx,cx,cx));
					bmp.SetPixel(k+1,0,Color.FromArgb(cx,cx,cx));
					for(k=1;k<256;k++){
						cx=(int)(((prj[na*px+k*px/256]-min)/(max-min))*255);
						if(cx<0){
							cx=0;
						}else if(cx>255){
							cx=255;
						}
						bmp.SetPixel(k+1,0,Color.FromArgb(cx,cx,cx));
					}

					if(na<px){
						g.DrawImage(bmp,(float)(128f/px-1),row++,257,1);
					}else{
						Bitmap bmp2=new Bitmap(form1.pictureBoxDsp.Image);
						g.DrawImage(bmp2,0,-1,258,258);
						bmp2.Dispose();
						g.DrawImage(bmp,(float)(128f/px-1),255,257,1);
					}
				}else if(256>px){
					int k=0;
					int cx=(int)(((prj[na*px+k*px/256]-min)/(max-min))*255);
					if(cx<0){
						cx=0;
					}else if(cx>255){
						cx=255;
					}
					bmp.SetPixel(k,0,Color.FromArgb(cx,cx,cx));
					bmp.SetPixel(k+1,0,Color.FromArgb(cx,cx,cx));
					for(k=1;k<256;k++){
						cx=(int)(((prj[na*px+k*px/256]-min)/(max-min))*255);
						if(cx<0){
							cx=0;
						}else if(cx>255){
							cx=255;
						}
						bmp.SetPixel(k+1,0,Color.FromArgb(cx,cx,cx));
					}

					if(na<px){
						for(int k1=0;k1<256/ny;k1++){
							g.DrawImage(bmp,(float)(128.0/px-2),row++,257,1);
						}
					}else{
						Bitmap bmp2=new Bitmap(form1.pictureBoxDsp.Image);
						g.DrawImage(bmp2,0,-256/ny,258,258);
						bmp2.Dispose();
						for(int k1=0;k1<256/ny;k1++){
							g.DrawImage(bmp,(float)(128.0/px-2),255-k1,257,1);
						}
					}
				}

				if(na==0){
					g.DrawImage(bmp,(float)(128.0/px-1),-row-1,257,1);
				}

				form1.pictureBoxDsp.Refresh();
			}
			g.Dispose();
		}

		private void fanpara()
		{
			int np,na;
			double x1,nx1,rho,theta;
			int mu1,mu2,nu1,nu2;
			double s1,s2,t1,t2;
			// tmp is needed because each output reads arbitrary rows of prj, which must stay
			// unchanged until all are done.
			double[] tmp=new double[px*pa];

			for(na=0;na<pa;na++){
				theta=(na*2.0*Math.PI)/(double)pa*cw;
				for(np=0;np<px;np++){
					// For parallel angle theta and offset nx1, x1 is where the matching fan ray
					// meets the centre line and rho the source angle holding it, theta minus gamma
					// = atan2(nx1, sqrt(sd²-nx1²)). With sd 512 and nx1 100: the root is about
					// 502.1, x1 about 102.0, gamma about 0.197 rad. The root is real only while
					// |nx1| < sd.
					nx1=(np-px/2);
					x1=(nx1*sd)/Math.Sqrt(sd*sd-nx1*nx1);
					rho=theta-Math.Atan2(nx1,Math.Sqrt((sd*sd)-nx1*nx1));

					x1+=px/2;
					mu1=(int)Math.Floor(x1);
					mu2=mu1+1;

					// Channels needing fan samples beyond the detector edge become 0; angle rows
					// wrap modulo pa, so rho just below 0 reads the last row. The four neighbours
					// are blended bilinearly and the result rounded to float precision.
					if((0<=mu1)&&(mu2<=(px-1))){
						s1=x1-mu1;
						s2=1.0-s1;
						rho=(cw*rho*pa)/(2.0*Math.PI);
						nu1=(int)Math.Floor(rho);
						nu2=nu1+1;
						t1=rho-nu1;
						t2=1.0-t1;

						nu1=(nu1+pa)%pa;
						nu2=(nu2+pa)%pa;
						tmp[na*px+np]=(float)(t1*s1*prj[nu2*px+mu2]+t1*s2*prj[nu2*px+mu1]+
							t2*s1*prj[nu1*px+mu2]+t2*s2*prj[nu1*px+mu1]);
					}else{
						tmp[na*px+np]=0.0;
					}
				}
			}

			for(na=0;na<px*pa;na++){
				prj[na]=tmp[na];
			}
		}

		private void RampFilter(double[] xr,int nx,int ny)
		{
			// Scales each row by its distance from index nx/2, which thus acts as zero frequency:
			// with nx 2048, dw is π/2048, index 1024 gets 0 and index 0 gets π/2.
			double dw=Math.PI/nx;

			for(int y=0;y<ny;y++){
				for(int x=0;x<nx/2;x++){
					xr[y*nx+x]*=(nx/2-x)*dw;
				}
				for(int x=nx/2;x<nx;x++){
					xr[y*nx+x]*=(x-nx/2)*dw;
				}
			}
		}

		private void SheppLoganFilter(double[] xr,int nx,int ny)
		{
			// Same layout as RampFilter, but the weight is the sine of the ramp, close to it near
			// nx/2 and reaching 1 at index 0 instead of π/2.
			double dw=Math.PI/nx;

			for(int y=0;y<ny;y++){
				for(int x=0;x<nx/2;x++){
					xr[y*nx+x]*=Math.Sin((nx/2-x)*dw);
				}
				for(int x=nx/2;x<nx;x++){
					xr[y*nx+x]*=Math.Sin((x-nx/2)*dw);
				}
			}
		}

		private void zero_padding()
		{
			// Centres each detector row in a padded row px*zp wide: with px 256 and zp 4, sample
			// np lands at 384 + np. fr must be zeroed and px*pa*zp long.
			for(int na=0;na<pa;na++){
				for(int np=0;np<px;np++){
					fr[na*px*zp+(px*zp)/2+np-px/2]=prj[na*px+np];
				}
			}
		}

		/// <summary>
		/// Adds the filtered rows back over every angle with linear interpolation along the
		/// detector, then divides by pa. A local row width px of nx*zp matches the padded rows; the
		/// field keeps the detector width.
		/// </summary>
		private void BackProjection(object sender, System.EventArgs e)
		{
			double cs,sn,xa,ya;
			int i1;
			double x1,y1;

			int px=nx*zp;	pa=(int)numericUpDownProjection.Value;
			Bitmap bmp=new Bitmap(256,256);

			form1.n0=0;
			form1.nx=nx;
			form1.ny=ny;
			form1.fileLen=nx*ny*4;
			form1.imf=null;	form1.imf=new double[nx*ny];

			for(int i=0;i<(nx*ny);i++){
				form1.imf[i]=0.0;
			}

			for(int n=0;n<pa;n++){
				double t=((2.0*cw*n)*Math.PI/(double)pa);
				cs=Math.Cos(t);
				sn=-Math.Sin(t);

				// xa is the padded-row position of the top-left pixel; each step right adds cs and
				// each row down adds sn, so no trigonometry is done per pixel.
				xa=-cs*nx/2.0-sn*ny/2.0+px/2;
				x1=xa;
				for(int iy=0;iy<ny;iy++){
					y1=x1;
					for(int ix=0;ix<nx;ix++){
						i1=(int)y1;
						// i1 ≤ px-2 keeps i1+1 inside the padded row for the linear blend.
						if((i1>=0)&&(i1<=(px-2))){
							double cx=y1-i1;
							double cy=1.0-cx;
							form1.imf[iy*nx+ix]+=(cx*fr[n*px+i1+1]+cy*fr[n*px+i1]);
						}
						y1+=cs;
					}
					x1+=sn;
				}

				double max=form1.imf[0];
				double min=max;
				for(int i=1;i<(nx*ny);i++){
					if(max<form1.imf[i]){
						max=form1.imf[i];
					}else if(min>form1.imf[i]){
						min=form1.imf[i];
					}
				}

				if(max==min){
					break;
				}

				// The 256×256 preview samples nearest-neighbour: for nx 512, preview column 100
				// shows pixel 200.
				for(int ny1=0;ny1<256;ny1++){
					for(int nx1=0;nx1<256;nx1++){
						int k=(int)(((form1.imf[(ny1*ny/256)*nx+nx1*nx/256]-min)/(max-min))*255);
						if(k<0){
							k=0;
						}else if(k>255){
							k=255;
						}
						bmp.SetPixel(nx1,ny1,Color.FromArgb(k,k,k));
					}
				}
				form1.pictureBoxDsp.Image=bmp;
				form1.pictureBoxDsp.Refresh();
			}
			for(int i=0;i<(nx*ny);i++){
				form1.imf[i]/=pa;
			}
		}

		private void projection_correction()
		{
			// Multiplies each channel by the cosine of its fan angle, sd / sqrt(sd² + a²), the
			// same for every angle; with sd 512 and a 256 the factor is about 0.894.
			for(int np=0;np<px;np++){
				double fa=(np-px/2);
				double g=sd/Math.Sqrt(sd*sd+fa*fa);

				for(int na=0;na<pa;na++){
					prj[na*px+np]*=g;
				}
			}
		}

		private void ram_lak_filtering()
		{
			double[] tmp=new double[px];
			double f;

			// Direct convolution of each row with π·h(d): h(0) = 1/4, h(d) = 0 for even d and
			// -1/(π²d²) for odd d, so d = 1 weights by -1/π ≈ -0.318. It costs px² products per
			// angle; tmp keeps the input row intact until it is done.
			for(int na=0;na<pa;na++){
				for(int nx1=0;nx1<px;nx1++){
					tmp[nx1]=0.0;
					for(int nx2=0;nx2<px;nx2++){
						double a=nx1-nx2;
						if(nx1-nx2==0){
							f=0.25;
						}else if(Math.Abs(nx1-nx2)%2==0){
							f=0.0;
						}else{
							f=(-1.0)/(Math.PI*Math.PI*a*a);
						}
						tmp[nx1]+=prj[na*px+nx2]*f*Math.PI;
					}
				}

				for(int i=0;i<px;i++){
					prj[na*px+i]=tmp[i];
				}
			}
		}

		private void weighted_backprojection()
		{
			int i;
			double ly,lx,lr,sl,rho,cs,sn,y1;
			int mx1,mx2;
			double eta,gm1;
			double max,min;

			fr=null;	fr=new double[nx*ny];
			Bitmap bmp=new Bitmap(256,256);

			form1.n0=0;
			form1.nx=nx;
			form1.ny=ny;
			form1.fileLen=nx*ny*4;
			form1.imf=null;	form1.imf=new double[nx*ny];
			for(i=0;i<nx*ny;i++){
				form1.imf[i]=0.0;
			}

			for(int np=0;np<pa;np++){
				rho=(2*Math.PI*np)/(double)pa*cw;
				// Rows run top to bottom, so ly = ny/2 - mx gives y pointing up.
				for(int mx=0;mx<ny;mx++){
					ly=(ny/2-mx);
					for(int nx1=0;nx1<nx;nx1++){
						lx=nx1-nx/2;
						lr=Math.Sqrt(lx*lx+ly*ly);
						sl=Math.Atan2(ly,lx);

						// With the pixel at polar (lr, sl), sn becomes the distance weight U = (sd
						// + lr·sin(rho - sl))/sd and cs the channel on the centre line where the
						// ray through the pixel lands; the blend of the two neighbouring channels
						// is divided by U².
						sn=(lr*Math.Sin(rho-sl)+sd)/sd;
						cs=(lr*Math.Cos(rho-sl))/sn;

						y1=cs+px/2;
						mx1=(int)Math.Floor(y1);
						mx2=mx1+1;
						// Pixels whose channel falls outside 0..px-1 get nothing for that angle;
						// sums are rounded to float precision.
						if((mx1>=0)&&(mx2<=(px-1))){
							eta=y1-mx1;
							gm1=1.0-eta;
							fr[mx*nx+nx1]+=(float)(((eta*prj[np*px+mx2]+gm1*prj[np*px+mx1])/(sn*sn)));
						}
					}
				}

				max=fr[0];
				min=max;
				for(i=1;i<nx*ny;i++){
					if(max<fr[i]){
						max=fr[i];
					}else if(min>fr[i]){
						min=fr[i];
					}
				}

				if(max==min){
					break;
				}

				for(int n=0;n<256;n++){
					for(int m=0;m<256;m++){
						int bc=(int)(((fr[n*ny/256*nx+m*nx/256]-min)/(max-min))*255);
						if(bc<0){
							bc=0;
						}else if(bc>255){
							bc=255;
						}
						bmp.SetPixel(m,n,Color.FromArgb(bc,bc,bc));
					}
				}

				form1.pictureBoxDsp.Image=bmp;
				form1.pictureBoxDsp.Refresh();
			}

			// Dividing by pa gives the mean over angles; the result is also copied to form1.imf.
			for(i=0;i<nx*ny;i++){
				fr[i]/=pa;
			}
			for(i=0;i<nx*ny;i++){
				form1.imf[i]=fr[i];
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}			
			}
			base.Dispose( disposing );
			// The owner's menu check is cleared on every dispose, whatever disposing is, so form1
			// must still be set.
			form1.menuItemDFan.Checked=false;
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonProjection = new System.Windows.Forms.Button();
			this.buttonCorrectProjection = new System.Windows.Forms.Button();
			this.groupBoxProjection = new System.Windows.Forms.GroupBox();
			this.numericUpDownSourceDistance = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownProjection = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.radioButtonClockwise = new System.Windows.Forms.RadioButton();
			this.radioButtonCounterClockwise = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonFiltering = new System.Windows.Forms.Button();
			this.buttonWBP = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonFanPara = new System.Windows.Forms.Button();
			this.buttonFBP = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripGetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripResetImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSheppImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripLenaImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripAddNoise = new System.Windows.Forms.ToolStripButton();
			this.groupBoxProjection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourceDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonProjection
			// 
			this.buttonProjection.Location = new System.Drawing.Point(5, 95);
			this.buttonProjection.Name = "buttonProjection";
			this.buttonProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonProjection.TabIndex = 2;
			this.buttonProjection.Text = "投影作成";
			this.buttonProjection.UseVisualStyleBackColor = true;
			this.buttonProjection.Click += new System.EventHandler(this.buttonProjection_Click);
			// 
			// buttonCorrectProjection
			// 
			this.buttonCorrectProjection.Location = new System.Drawing.Point(10, 285);
			this.buttonCorrectProjection.Name = "buttonCorrectProjection";
			this.buttonCorrectProjection.Size = new System.Drawing.Size(130, 24);
			this.buttonCorrectProjection.TabIndex = 18;
			this.buttonCorrectProjection.Text = "1．投影の補正";
			this.buttonCorrectProjection.UseVisualStyleBackColor = true;
			this.buttonCorrectProjection.Click += new System.EventHandler(this.buttonCorrectProjection_Click);
			// 
			// groupBoxProjection
			// 
			this.groupBoxProjection.Controls.Add(this.numericUpDownSourceDistance);
			this.groupBoxProjection.Controls.Add(this.numericUpDownProjection);
			this.groupBoxProjection.Controls.Add(this.label3);
			this.groupBoxProjection.Controls.Add(this.label5);
			this.groupBoxProjection.Controls.Add(this.radioButtonClockwise);
			this.groupBoxProjection.Controls.Add(this.radioButtonCounterClockwise);
			this.groupBoxProjection.Controls.Add(this.buttonProjection);
			this.groupBoxProjection.Location = new System.Drawing.Point(5, 35);
			this.groupBoxProjection.Name = "groupBoxProjection";
			this.groupBoxProjection.Size = new System.Drawing.Size(140, 128);
			this.groupBoxProjection.TabIndex = 21;
			this.groupBoxProjection.TabStop = false;
			this.groupBoxProjection.Text = "投影";
			// 
			// numericUpDownSourceDistance
			// 
			this.numericUpDownSourceDistance.Location = new System.Drawing.Point(70, 65);
			this.numericUpDownSourceDistance.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownSourceDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownSourceDistance.Name = "numericUpDownSourceDistance";
			this.numericUpDownSourceDistance.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownSourceDistance.TabIndex = 30;
			this.numericUpDownSourceDistance.Value = new decimal(new int[] {
            512,
            0,
            0,
            0});
			this.numericUpDownSourceDistance.ValueChanged += new System.EventHandler(this.numericUpDownSourceDistance_ValueChanged);
			// 
			// numericUpDownProjection
			// 
			this.numericUpDownProjection.Location = new System.Drawing.Point(70, 40);
			this.numericUpDownProjection.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
			this.numericUpDownProjection.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownProjection.Name = "numericUpDownProjection";
			this.numericUpDownProjection.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownProjection.TabIndex = 30;
			this.numericUpDownProjection.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.numericUpDownProjection.ValueChanged += new System.EventHandler(this.numericUpDownProjection_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 30;
			this.label3.Text = "線源距離 :";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 12);
			this.label5.TabIndex = 30;
			this.label5.Text = "投影数 :";
			// 
			// radioButtonClockwise
			// 
			this.radioButtonClockwise.AutoSize = true;
			this.radioButtonClockwise.Location = new System.Drawing.Point(75, 15);
			this.radioButtonClockwise.Name = "radioButtonClockwise";
			this.radioButtonClockwise.Size = new System.Drawing.Size(59, 16);
			this.radioButtonClockwise.TabIndex = 5;
			this.radioButtonClockwise.Text = "右回転";
			this.radioButtonClockwise.UseVisualStyleBackColor = true;
			this.radioButtonClockwise.CheckedChanged += new System.EventHandler(this.radioButtonClockwise_CheckedChanged);
			// 
			// radioButtonCounterClockwise
			// 
			this.radioButtonCounterClockwise.AutoSize = true;
			this.radioButtonCounterClockwise.Checked = true;
			this.radioButtonCounterClockwise.Location = new System.Drawing.Point(10, 15);
			this.radioButtonCounterClockwise.Name = "radioButtonCounterClockwise";
			this.radioButtonCounterClockwise.Size = new System.Drawing.Size(59, 16);
			this.radioButtonCounterClockwise.TabIndex = 4;
			this.radioButtonCounterClockwise.TabStop = true;
			this.radioButtonCounterClockwise.Text = "左回転";
			this.radioButtonCounterClockwise.UseVisualStyleBackColor = true;
			this.radioButtonCounterClockwise.CheckedChanged += new System.EventHandler(this.radioButtonCounterClockwise_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 265);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 12);
			this.label1.TabIndex = 28;
			this.label1.Text = "◆ 直接再構成法";
			// 
			// buttonFiltering
			// 
			this.buttonFiltering.Location = new System.Drawing.Point(10, 315);
			this.buttonFiltering.Name = "buttonFiltering";
			this.buttonFiltering.Size = new System.Drawing.Size(130, 24);
			this.buttonFiltering.TabIndex = 18;
			this.buttonFiltering.Text = "2．フィルタ補正";
			this.buttonFiltering.UseVisualStyleBackColor = true;
			this.buttonFiltering.Click += new System.EventHandler(this.buttonFiltering_Click);
			// 
			// buttonWBP
			// 
			this.buttonWBP.Location = new System.Drawing.Point(10, 345);
			this.buttonWBP.Name = "buttonWBP";
			this.buttonWBP.Size = new System.Drawing.Size(130, 24);
			this.buttonWBP.TabIndex = 18;
			this.buttonWBP.Text = "3．重み付け逆投影";
			this.buttonWBP.UseVisualStyleBackColor = true;
			this.buttonWBP.Click += new System.EventHandler(this.buttonWBP_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 175);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 12);
			this.label2.TabIndex = 29;
			this.label2.Text = "◆ ファンパラ変換";
			// 
			// buttonFanPara
			// 
			this.buttonFanPara.Location = new System.Drawing.Point(10, 195);
			this.buttonFanPara.Name = "buttonFanPara";
			this.buttonFanPara.Size = new System.Drawing.Size(130, 24);
			this.buttonFanPara.TabIndex = 2;
			this.buttonFanPara.Text = "ファンパラ変換";
			this.buttonFanPara.UseVisualStyleBackColor = true;
			this.buttonFanPara.Click += new System.EventHandler(this.buttonFanPara_Click);
			// 
			// buttonFBP
			// 
			this.buttonFBP.Location = new System.Drawing.Point(10, 225);
			this.buttonFBP.Name = "buttonFBP";
			this.buttonFBP.Size = new System.Drawing.Size(130, 24);
			this.buttonFBP.TabIndex = 2;
			this.buttonFBP.Text = "FBP再構成";
			this.buttonFBP.UseVisualStyleBackColor = true;
			this.buttonFBP.Click += new System.EventHandler(this.buttonFBP_Click);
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
			this.toolStrip1.TabIndex = 30;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
			// 
			// toolStripGetImage
			// 
			this.toolStripGetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripGetImage.Image = global::_06image.Properties.Resources.Icon19;
			this.toolStripGetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripGetImage.Name = "toolStripGetImage";
			this.toolStripGetImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripGetImage.Text = "表示画像を設定";
			this.toolStripGetImage.Click += new System.EventHandler(this.toolStripGetImage_Click);
			// 
			// toolStripResetImage
			// 
			this.toolStripResetImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripResetImage.Image = global::_06image.Properties.Resources.Icon20;
			this.toolStripResetImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripResetImage.Name = "toolStripResetImage";
			this.toolStripResetImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripResetImage.Text = "画像のリセット";
			this.toolStripResetImage.Click += new System.EventHandler(this.toolStripResetImage_Click);
			// 
			// toolStripSheppImage
			// 
			this.toolStripSheppImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSheppImage.Image = global::_06image.Properties.Resources.Icon21;
			this.toolStripSheppImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSheppImage.Name = "toolStripSheppImage";
			this.toolStripSheppImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripSheppImage.Text = "Shepp画像";
			this.toolStripSheppImage.Click += new System.EventHandler(this.toolStripSheppImage_Click);
			// 
			// toolStripLenaImage
			// 
			this.toolStripLenaImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripLenaImage.Image = global::_06image.Properties.Resources.lena_std;
			this.toolStripLenaImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripLenaImage.Name = "toolStripLenaImage";
			this.toolStripLenaImage.Size = new System.Drawing.Size(23, 22);
			this.toolStripLenaImage.Text = "レナ画像";
			this.toolStripLenaImage.Click += new System.EventHandler(this.toolStripLenaImage_Click);
			// 
			// toolStripAddNoise
			// 
			this.toolStripAddNoise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripAddNoise.Image = global::_06image.Properties.Resources.Icon22;
			this.toolStripAddNoise.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripAddNoise.Name = "toolStripAddNoise";
			this.toolStripAddNoise.Size = new System.Drawing.Size(23, 22);
			this.toolStripAddNoise.Text = "ノイズの追加";
			this.toolStripAddNoise.Click += new System.EventHandler(this.toolStripAddNoise_Click);
			// 
			// Form311reconfan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(150, 388);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonCorrectProjection);
			this.Controls.Add(this.buttonFiltering);
			this.Controls.Add(this.buttonWBP);
			this.Controls.Add(this.buttonFBP);
			this.Controls.Add(this.buttonFanPara);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxProjection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form311reconfan";
			this.Text = "ファンビームデモ";
			this.Shown += new System.EventHandler(this.Form311reconfan_Shown);
			this.groupBoxProjection.ResumeLayout(false);
			this.groupBoxProjection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourceDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjection)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
