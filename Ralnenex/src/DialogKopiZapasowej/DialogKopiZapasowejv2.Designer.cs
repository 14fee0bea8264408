using System.ComponentModel;
using System.Windows.Forms;
using mRibbon;
namespace DialogKopiZapasowej
{
	public class DialogKopiZapasowejv2 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		public System.Windows.Forms.ImageList imageList1;
		protected RibbonPanel rPTlo;
		private RibbonButton rBYes;
		private RibbonButton rBNo;
		private RibbonButton rBCancel;
		public System.Windows.Forms.PictureBox pBObrazek;
		
		void LoadNapisy()
		{
			Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
			this.rBYes.Visible=true;
			this.rBNo.Visible=true;
			this.rBCancel.Visible=true;
		}
		
		public DialogKopiZapasowejv2(bool autoLoadText)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.Name="DialogKopiZapasowejv2";
			
			if(autoLoadText==true)
			{
				this.LoadNapisy();
			}
			
			ProgramVisualStyle.SetStyleWindows(this);
		}
		
		public DialogKopiZapasowejv2(string nowaNazwaOkna)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			this.Name=nowaNazwaOkna;
			
			this.LoadNapisy();
			
			ProgramVisualStyle.SetStyleWindows(this);
		}
		
		public void SetCaption(string caption)
		{
			this.Text=caption;
		}
		
		public void SetYesText(string yesText)
		{
			this.rBYes.Text=yesText;
			this.rBYes.Visible=true;
		}
		
		public void SetNoText(string noText)
		{
			this.rBNo.Text=noText;
			this.rBNo.Visible=true;
		}
		
		public void SetCancelText(string CancelText)
		{
			this.rBCancel.Text=CancelText;
			this.rBCancel.Visible=true;
		}
		
		void buttonNewVersion_Click(object sender, System.EventArgs e)
		{
			backgroundWorker1.CancelAsync();
			DialogResult=DialogResult.Yes;
		}
		
		void buttonOldVersion_Click(object sender, System.EventArgs e)
		{
			backgroundWorker1.CancelAsync();
			DialogResult=DialogResult.No;
		}
		
		void buttonCancel_Click(object sender, System.EventArgs e)
		{
			backgroundWorker1.CancelAsync();
			DialogResult=DialogResult.Cancel;
		}

		void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{

		}

		void DialogKopiZapasowej_Activated(object sender, System.EventArgs e)
		{
			backgroundWorker1.RunWorkerAsync();
		}
		
		void DialogKopiZapasowej_Deactivate(object sender, System.EventArgs e)
		{
			backgroundWorker1.CancelAsync();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(DialogKopiZapasowejv2));
			this.backgroundWorker1=new System.ComponentModel.BackgroundWorker();
			this.imageList1=new System.Windows.Forms.ImageList(this.components);
			this.rPTlo=new RibbonPanel(this.components);
			this.rBYes=new RibbonButton();
			this.rBNo=new RibbonButton();
			this.rBCancel=new RibbonButton();
			this.pBObrazek=new System.Windows.Forms.PictureBox();
			this.rPTlo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pBObrazek)).BeginInit();
			this.SuspendLayout();
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerSupportsCancellation=true;
			this.backgroundWorker1.DoWork+=new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream=((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor=System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "uwaga");
			this.imageList1.Images.SetKeyName(1, "pytanie");
			this.imageList1.Images.SetKeyName(2, "info");
			this.imageList1.Images.SetKeyName(3, "dyskietka");
			// 
			// rPTlo
			// 
			this.rPTlo.Controls.Add(this.rBCancel);
			this.rPTlo.Controls.Add(this.rBNo);
			this.rPTlo.Controls.Add(this.rBYes);
			this.rPTlo.Controls.Add(this.pBObrazek);
			this.rPTlo.Dock=System.Windows.Forms.DockStyle.Fill;
			this.rPTlo.Location=new System.Drawing.Point(0, 0);
			this.rPTlo.Name="rPTlo";
			this.rPTlo.Size=new System.Drawing.Size(552, 276);
			this.rPTlo.TabIndex=10;
			// 
			// rBYes
			// 
			this.rBYes.BackColor=System.Drawing.Color.Transparent;
			this.rBYes.Image=((System.Drawing.Image)(resources.GetObject("rBYes.Image")));
			this.rBYes.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
			this.rBYes.IsFlat=false;
			this.rBYes.IsHover=false;
			this.rBYes.IsPressed=false;
			this.rBYes.Location=new System.Drawing.Point(135, 10);
			this.rBYes.Margin=new System.Windows.Forms.Padding(1);
			this.rBYes.Name="rBYes";
			this.rBYes.Padding=new System.Windows.Forms.Padding(2);
			this.rBYes.Size=new System.Drawing.Size(405, 91);
			this.rBYes.TabIndex=3;
			this.rBYes.Text="rBYes";
			this.rBYes.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.rBYes.Click+=new System.EventHandler(this.buttonNewVersion_Click);
			// 
			// rBNo
			// 
			this.rBNo.BackColor=System.Drawing.Color.Transparent;
			this.rBNo.Image=((System.Drawing.Image)(resources.GetObject("rBNo.Image")));
			this.rBNo.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
			this.rBNo.IsFlat=false;
			this.rBNo.IsHover=false;
			this.rBNo.IsPressed=false;
			this.rBNo.Location=new System.Drawing.Point(135, 112);
			this.rBNo.Margin=new System.Windows.Forms.Padding(1);
			this.rBNo.Name="rBNo";
			this.rBNo.Padding=new System.Windows.Forms.Padding(2);
			this.rBNo.Size=new System.Drawing.Size(405, 91);
			this.rBNo.TabIndex=4;
			this.rBNo.Text="rBNo";
			this.rBNo.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.rBNo.Click+=new System.EventHandler(this.buttonOldVersion_Click);
			// 
			// rBCancel
			// 
			this.rBCancel.BackColor=System.Drawing.Color.Transparent;
			this.rBCancel.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
			this.rBCancel.IsFlat=false;
			this.rBCancel.IsHover=false;
			this.rBCancel.IsPressed=false;
			this.rBCancel.Location=new System.Drawing.Point(394, 240);
			this.rBCancel.Margin=new System.Windows.Forms.Padding(1);
			this.rBCancel.Name="rBCancel";
			this.rBCancel.Padding=new System.Windows.Forms.Padding(2);
			this.rBCancel.Size=new System.Drawing.Size(146, 26);
			this.rBCancel.TabIndex=5;
			this.rBCancel.Text="rBCancel";
			this.rBCancel.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.rBCancel.Click+=new System.EventHandler(this.buttonCancel_Click);
			// 
			// pBObrazek
			// 
			this.pBObrazek.BackColor=System.Drawing.Color.Transparent;
			this.pBObrazek.Image=((System.Drawing.Image)(resources.GetObject("pBObrazek.Image")));
			this.pBObrazek.Location=new System.Drawing.Point(6, 12);
			this.pBObrazek.Name="pBObrazek";
			this.pBObrazek.Size=new System.Drawing.Size(128, 128);
			this.pBObrazek.TabIndex=6;
			this.pBObrazek.TabStop=false;
			// 
			// DialogKopiZapasowejv2
			// 
			this.ClientSize=new System.Drawing.Size(552, 276);
			this.Controls.Add(this.rPTlo);
			this.DoubleBuffered=true;
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="DialogKopiZapasowejv2";
			this.ShowIcon=false;
			this.ShowInTaskbar=false;
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.TopMost=true;
			this.Deactivate+=new System.EventHandler(this.DialogKopiZapasowej_Deactivate);
			this.Activated+=new System.EventHandler(this.DialogKopiZapasowej_Activated);
			this.rPTlo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pBObrazek)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
