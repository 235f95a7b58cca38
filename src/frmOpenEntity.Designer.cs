namespace WelreRel.Client.GUI
{
  partial class frmOpenEntity
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenEntity));
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.imgListEntities = new System.Windows.Forms.ImageList(this.components);
      this.lstEntities = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.pnlMain.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      resources.ApplyResources(this.pnlMain, "pnlMain");
      this.pnlMain.Controls.Add(this.lstEntities);
      this.pnlMain.Controls.Add(this.panel1);
      // 
      // infoControl1
      // 
      resources.ApplyResources(this.infoControl1, "infoControl1");
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this.label1);
      this.panel1.Name = "panel1";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // imgListEntities
      // 
      this.imgListEntities.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      resources.ApplyResources(this.imgListEntities, "imgListEntities");
      this.imgListEntities.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // lstEntities
      // 
      resources.ApplyResources(this.lstEntities, "lstEntities");
      this.lstEntities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
      this.lstEntities.FullRowSelect = true;
      // The groups are built from their header texts: Mono leaves a deserialized empty ListViewGroup
      // without its item list, and adding it to the list view then fails.
      this.lstEntities.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            new System.Windows.Forms.ListViewGroup("grpDevices", resources.GetString("lstEntities.Groups")),
            new System.Windows.Forms.ListViewGroup("grpGroupSchedules", resources.GetString("lstEntities.Groups1")),
            new System.Windows.Forms.ListViewGroup("grpScenarios", resources.GetString("lstEntities.Groups2")),
            new System.Windows.Forms.ListViewGroup("grpDataSources", resources.GetString("lstEntities.Groups3")),
            new System.Windows.Forms.ListViewGroup("grpScheduleModes", resources.GetString("lstEntities.Groups4"))});
      this.lstEntities.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lstEntities.MultiSelect = false;
      this.lstEntities.Name = "lstEntities";
      this.lstEntities.SmallImageList = this.imgListEntities;
      this.lstEntities.UseCompatibleStateImageBehavior = false;
      this.lstEntities.View = System.Windows.Forms.View.Details;
      this.lstEntities.DoubleClick += new System.EventHandler(this.lstEntities_DoubleClick);
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // columnHeader3
      // 
      resources.ApplyResources(this.columnHeader3, "columnHeader3");
      // 
      // frmOpenEntity
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.DoubleBuffered = true;
      this.Name = "frmOpenEntity";
      this.Load += new System.EventHandler(this.frmOpenEntity_Load);
      this.Shown += new System.EventHandler(this.frmOpenEntity_Shown);
      this.pnlMain.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ImageList imgListEntities;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ListView lstEntities;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
  }
}
