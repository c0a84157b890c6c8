namespace Gartetix.GartetixX.Controls
{
  partial class TextBlockSelector
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBlockSelector));
      this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
      this.simpleButtonTBok = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonTBclose = new DevExpress.XtraEditors.SimpleButton();
      this.memoEditTBdescription = new DevExpress.XtraEditors.MemoEdit();
      this.labelControlTBheader = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTBname = new DevExpress.XtraEditors.LabelControl();
      this.listBoxControlTBselect = new DevExpress.XtraEditors.ListBoxControl();
      this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroupCenter = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroupLeft = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemTBselect = new DevExpress.XtraLayout.LayoutControlItem();
      this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
      this.layoutControlGroupRight = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemTBname = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemTBdescription = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItemTBname = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroupHeader = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemTBheader = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroupBottom = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemTBclose = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItemTBok = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItemTBok = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
      this.layoutControlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.memoEditTBdescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxControlTBselect)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCenter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBselect)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBname)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBdescription)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTBname)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHeader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBheader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBottom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBclose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTBok)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBok)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControlMain
      // 
      this.layoutControlMain.Controls.Add(this.simpleButtonTBok);
      this.layoutControlMain.Controls.Add(this.simpleButtonTBclose);
      this.layoutControlMain.Controls.Add(this.memoEditTBdescription);
      this.layoutControlMain.Controls.Add(this.labelControlTBheader);
      this.layoutControlMain.Controls.Add(this.labelControlTBname);
      this.layoutControlMain.Controls.Add(this.listBoxControlTBselect);
      this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
      this.layoutControlMain.Name = "layoutControlMain";
      this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(920, 274, 1098, 995);
      this.layoutControlMain.Root = this.layoutControlGroupMain;
      this.layoutControlMain.Size = new System.Drawing.Size(594, 346);
      this.layoutControlMain.TabIndex = 0;
      this.layoutControlMain.Text = "layoutControl1";
      // 
      // simpleButtonTBok
      // 
      this.simpleButtonTBok.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
      this.simpleButtonTBok.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonTBok.Image")));
      this.simpleButtonTBok.Location = new System.Drawing.Point(288, 312);
      this.simpleButtonTBok.Name = "simpleButtonTBok";
      this.simpleButtonTBok.Size = new System.Drawing.Size(148, 22);
      this.simpleButtonTBok.StyleController = this.layoutControlMain;
      this.simpleButtonTBok.TabIndex = 9;
      this.simpleButtonTBok.Text = "Add Textblock";
      this.simpleButtonTBok.Click += new System.EventHandler(this.AddTextBlock);
      // 
      // simpleButtonTBclose
      // 
      this.simpleButtonTBclose.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
      this.simpleButtonTBclose.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonTBclose.Image")));
      this.simpleButtonTBclose.Location = new System.Drawing.Point(440, 312);
      this.simpleButtonTBclose.Name = "simpleButtonTBclose";
      this.simpleButtonTBclose.Size = new System.Drawing.Size(142, 22);
      this.simpleButtonTBclose.StyleController = this.layoutControlMain;
      this.simpleButtonTBclose.TabIndex = 8;
      this.simpleButtonTBclose.Text = "Close";
      this.simpleButtonTBclose.Click += new System.EventHandler(this.simpleButtonTBclose_Click);
      // 
      // memoEditTBdescription
      // 
      this.memoEditTBdescription.Location = new System.Drawing.Point(248, 49);
      this.memoEditTBdescription.Name = "memoEditTBdescription";
      this.memoEditTBdescription.Properties.ReadOnly = true;
      this.memoEditTBdescription.Size = new System.Drawing.Size(334, 249);
      this.memoEditTBdescription.StyleController = this.layoutControlMain;
      this.memoEditTBdescription.TabIndex = 7;
      // 
      // labelControlTBheader
      // 
      this.labelControlTBheader.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControlTBheader.Location = new System.Drawing.Point(12, 12);
      this.labelControlTBheader.Name = "labelControlTBheader";
      this.labelControlTBheader.Size = new System.Drawing.Size(126, 16);
      this.labelControlTBheader.StyleController = this.layoutControlMain;
      this.labelControlTBheader.TabIndex = 6;
      this.labelControlTBheader.Text = "TextBlocks Selector";
      // 
      // labelControlTBname
      // 
      this.labelControlTBname.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControlTBname.Location = new System.Drawing.Point(248, 32);
      this.labelControlTBname.Name = "labelControlTBname";
      this.labelControlTBname.Size = new System.Drawing.Size(91, 13);
      this.labelControlTBname.StyleController = this.layoutControlMain;
      this.labelControlTBname.TabIndex = 5;
      this.labelControlTBname.Text = "Textblock Name";
      // 
      // listBoxControlTBselect
      // 
      this.listBoxControlTBselect.Cursor = System.Windows.Forms.Cursors.Default;
      this.listBoxControlTBselect.Location = new System.Drawing.Point(12, 32);
      this.listBoxControlTBselect.Name = "listBoxControlTBselect";
      this.listBoxControlTBselect.Size = new System.Drawing.Size(220, 266);
      this.listBoxControlTBselect.StyleController = this.layoutControlMain;
      this.listBoxControlTBselect.TabIndex = 4;
      this.listBoxControlTBselect.SelectedValueChanged += new System.EventHandler(this.listBoxControlTBselect_SelectedValueChanged);
      this.listBoxControlTBselect.DoubleClick += new System.EventHandler(this.listBoxControlTBselect_DoubleClick);
      // 
      // layoutControlGroupMain
      // 
      this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
      this.layoutControlGroupMain.GroupBordersVisible = false;
      this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupCenter,
            this.layoutControlGroupHeader,
            this.layoutControlGroupBottom});
      this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroupMain.Name = "Root";
      this.layoutControlGroupMain.Size = new System.Drawing.Size(594, 346);
      this.layoutControlGroupMain.TextVisible = false;
      // 
      // layoutControlGroupCenter
      // 
      this.layoutControlGroupCenter.GroupBordersVisible = false;
      this.layoutControlGroupCenter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupLeft,
            this.splitterItem1,
            this.layoutControlGroupRight,
            this.emptySpaceItem1});
      this.layoutControlGroupCenter.Location = new System.Drawing.Point(0, 20);
      this.layoutControlGroupCenter.Name = "layoutControlGroupCenter";
      this.layoutControlGroupCenter.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroupCenter.Size = new System.Drawing.Size(574, 280);
      this.layoutControlGroupCenter.TextVisible = false;
      // 
      // layoutControlGroupLeft
      // 
      this.layoutControlGroupLeft.GroupBordersVisible = false;
      this.layoutControlGroupLeft.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTBselect});
      this.layoutControlGroupLeft.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroupLeft.Name = "layoutControlGroupLeft";
      this.layoutControlGroupLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 4);
      this.layoutControlGroupLeft.Size = new System.Drawing.Size(224, 270);
      this.layoutControlGroupLeft.TextVisible = false;
      // 
      // layoutControlItemTBselect
      // 
      this.layoutControlItemTBselect.Control = this.listBoxControlTBselect;
      this.layoutControlItemTBselect.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemTBselect.Name = "layoutControlItemTBselect";
      this.layoutControlItemTBselect.Size = new System.Drawing.Size(224, 270);
      this.layoutControlItemTBselect.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemTBselect.TextVisible = false;
      // 
      // splitterItem1
      // 
      this.splitterItem1.AllowHotTrack = true;
      this.splitterItem1.Location = new System.Drawing.Point(224, 0);
      this.splitterItem1.Name = "splitterItem1";
      this.splitterItem1.Size = new System.Drawing.Size(12, 270);
      // 
      // layoutControlGroupRight
      // 
      this.layoutControlGroupRight.GroupBordersVisible = false;
      this.layoutControlGroupRight.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTBname,
            this.layoutControlItemTBdescription,
            this.emptySpaceItemTBname});
      this.layoutControlGroupRight.Location = new System.Drawing.Point(236, 0);
      this.layoutControlGroupRight.Name = "layoutControlGroupRight";
      this.layoutControlGroupRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 4);
      this.layoutControlGroupRight.Size = new System.Drawing.Size(338, 270);
      this.layoutControlGroupRight.TextVisible = false;
      // 
      // layoutControlItemTBname
      // 
      this.layoutControlItemTBname.Control = this.labelControlTBname;
      this.layoutControlItemTBname.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemTBname.Name = "layoutControlItemTBname";
      this.layoutControlItemTBname.Size = new System.Drawing.Size(95, 17);
      this.layoutControlItemTBname.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemTBname.TextVisible = false;
      // 
      // layoutControlItemTBdescription
      // 
      this.layoutControlItemTBdescription.Control = this.memoEditTBdescription;
      this.layoutControlItemTBdescription.Location = new System.Drawing.Point(0, 17);
      this.layoutControlItemTBdescription.Name = "layoutControlItemTBdescription";
      this.layoutControlItemTBdescription.Size = new System.Drawing.Size(338, 253);
      this.layoutControlItemTBdescription.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemTBdescription.TextVisible = false;
      // 
      // emptySpaceItemTBname
      // 
      this.emptySpaceItemTBname.AllowHotTrack = false;
      this.emptySpaceItemTBname.Location = new System.Drawing.Point(95, 0);
      this.emptySpaceItemTBname.Name = "emptySpaceItemTBname";
      this.emptySpaceItemTBname.Size = new System.Drawing.Size(243, 17);
      this.emptySpaceItemTBname.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroupHeader
      // 
      this.layoutControlGroupHeader.GroupBordersVisible = false;
      this.layoutControlGroupHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTBheader});
      this.layoutControlGroupHeader.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroupHeader.Name = "layoutControlGroupHeader";
      this.layoutControlGroupHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 9);
      this.layoutControlGroupHeader.Size = new System.Drawing.Size(574, 20);
      this.layoutControlGroupHeader.TextVisible = false;
      // 
      // layoutControlItemTBheader
      // 
      this.layoutControlItemTBheader.Control = this.labelControlTBheader;
      this.layoutControlItemTBheader.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemTBheader.Name = "layoutControlItemTBheader";
      this.layoutControlItemTBheader.Size = new System.Drawing.Size(574, 20);
      this.layoutControlItemTBheader.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemTBheader.TextVisible = false;
      // 
      // layoutControlGroupBottom
      // 
      this.layoutControlGroupBottom.GroupBordersVisible = false;
      this.layoutControlGroupBottom.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTBclose,
            this.emptySpaceItemTBok,
            this.layoutControlItemTBok});
      this.layoutControlGroupBottom.Location = new System.Drawing.Point(0, 300);
      this.layoutControlGroupBottom.Name = "layoutControlGroupBottom";
      this.layoutControlGroupBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 9, 0);
      this.layoutControlGroupBottom.Size = new System.Drawing.Size(574, 26);
      this.layoutControlGroupBottom.TextVisible = false;
      // 
      // layoutControlItemTBclose
      // 
      this.layoutControlItemTBclose.Control = this.simpleButtonTBclose;
      this.layoutControlItemTBclose.Location = new System.Drawing.Point(428, 0);
      this.layoutControlItemTBclose.Name = "layoutControlItemTBclose";
      this.layoutControlItemTBclose.Size = new System.Drawing.Size(146, 26);
      this.layoutControlItemTBclose.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemTBclose.TextVisible = false;
      // 
      // emptySpaceItemTBok
      // 
      this.emptySpaceItemTBok.AllowHotTrack = false;
      this.emptySpaceItemTBok.Location = new System.Drawing.Point(0, 0);
      this.emptySpaceItemTBok.Name = "emptySpaceItemTBok";
      this.emptySpaceItemTBok.Size = new System.Drawing.Size(276, 26);
      this.emptySpaceItemTBok.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItemTBok
      // 
      this.layoutControlItemTBok.Control = this.simpleButtonTBok;
      this.layoutControlItemTBok.Location = new System.Drawing.Point(276, 0);
      this.layoutControlItemTBok.Name = "layoutControlItemTBok";
      this.layoutControlItemTBok.Size = new System.Drawing.Size(152, 26);
      this.layoutControlItemTBok.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemTBok.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 270);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(574, 10);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // TextBlockSelector
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControlMain);
      this.Name = "TextBlockSelector";
      this.Size = new System.Drawing.Size(594, 346);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
      this.layoutControlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.memoEditTBdescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxControlTBselect)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCenter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBselect)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBname)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBdescription)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTBname)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHeader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBheader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBottom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBclose)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTBok)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTBok)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControlMain;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
    private DevExpress.XtraEditors.LabelControl labelControlTBname;
    private DevExpress.XtraEditors.ListBoxControl listBoxControlTBselect;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLeft;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTBselect;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRight;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTBname;
    private DevExpress.XtraLayout.SplitterItem splitterItem1;
    private DevExpress.XtraEditors.MemoEdit memoEditTBdescription;
    private DevExpress.XtraEditors.LabelControl labelControlTBheader;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCenter;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTBdescription;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTBname;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHeader;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTBheader;
    private DevExpress.XtraEditors.SimpleButton simpleButtonTBclose;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBottom;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTBclose;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTBok;
    private DevExpress.XtraEditors.SimpleButton simpleButtonTBok;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTBok;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
  }
}
