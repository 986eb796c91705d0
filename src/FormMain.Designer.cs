namespace Mojisaku
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pictureBoxMain = new System.Windows.Forms.PictureBox();
            this.toolStripHuchi = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonH0 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonH1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonH2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonH3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonH4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonK = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonHsize = new System.Windows.Forms.ToolStripSplitButton();
            this.細いToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.普通ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.太いToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButtonOkuyuki = new System.Windows.Forms.ToolStripSplitButton();
            this.小ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.大ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripColor = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonC0 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonC1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonC2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonC3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonC4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonBox = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButtonFormBack = new System.Windows.Forms.ToolStripSplitButton();
            this.画面背景カラーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画面背景画像ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripMoji = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxMojiretsu = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripFont = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxFontName = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBoxFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonB = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonI = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonU = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonS = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonT = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.LeftToolStripPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).BeginInit();
            this.toolStripHuchi.SuspendLayout();
            this.toolStripColor.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStripFile.SuspendLayout();
            this.toolStripMoji.SuspendLayout();
            this.toolStripFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pictureBoxMain);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(831, 464);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.toolStripHuchi);
            this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.toolStripColor);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(884, 563);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripFile);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripMoji);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripFont);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(884, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // pictureBoxMain
            // 
            this.pictureBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMain.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMain.Name = "pictureBoxMain";
            this.pictureBoxMain.Size = new System.Drawing.Size(831, 464);
            this.pictureBoxMain.TabIndex = 1;
            this.pictureBoxMain.TabStop = false;
            this.pictureBoxMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMain_Paint);
            this.pictureBoxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMain_MouseDown);
            this.pictureBoxMain.MouseLeave += new System.EventHandler(this.pictureBoxMain_MouseLeave);
            this.pictureBoxMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMain_MouseMove);
            // 
            // toolStripHuchi
            // 
            this.toolStripHuchi.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripHuchi.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripHuchi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripButtonH0,
            this.toolStripButtonH1,
            this.toolStripButtonH2,
            this.toolStripButtonH3,
            this.toolStripButtonH4,
            this.toolStripSeparator1,
            this.toolStripButtonK,
            this.toolStripSplitButtonHsize,
            this.toolStripSplitButtonOkuyuki});
            this.toolStripHuchi.Location = new System.Drawing.Point(0, 3);
            this.toolStripHuchi.Name = "toolStripHuchi";
            this.toolStripHuchi.Size = new System.Drawing.Size(53, 238);
            this.toolStripHuchi.TabIndex = 4;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(51, 18);
            this.toolStripLabel1.Text = "縁取り";
            // 
            // toolStripButtonH0
            // 
            this.toolStripButtonH0.Image = global::Mojisaku.Properties.Resources._0;
            this.toolStripButtonH0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonH0.Name = "toolStripButtonH0";
            this.toolStripButtonH0.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonH0.Text = "なし";
            this.toolStripButtonH0.ToolTipText = "縁取りなし";
            this.toolStripButtonH0.Click += new System.EventHandler(this.toolStripButtonH0_Click);
            // 
            // toolStripButtonH1
            // 
            this.toolStripButtonH1.Image = global::Mojisaku.Properties.Resources._1;
            this.toolStripButtonH1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonH1.Name = "toolStripButtonH1";
            this.toolStripButtonH1.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonH1.Text = "あり";
            this.toolStripButtonH1.ToolTipText = "縁取りあり";
            this.toolStripButtonH1.Click += new System.EventHandler(this.toolStripButtonH1_Click);
            // 
            // toolStripButtonH2
            // 
            this.toolStripButtonH2.Image = global::Mojisaku.Properties.Resources._2;
            this.toolStripButtonH2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonH2.Name = "toolStripButtonH2";
            this.toolStripButtonH2.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonH2.Text = "二重";
            this.toolStripButtonH2.ToolTipText = "二重縁取り";
            this.toolStripButtonH2.Click += new System.EventHandler(this.toolStripButtonH2_Click);
            // 
            // toolStripButtonH3
            // 
            this.toolStripButtonH3.Image = global::Mojisaku.Properties.Resources._3;
            this.toolStripButtonH3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonH3.Name = "toolStripButtonH3";
            this.toolStripButtonH3.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonH3.Text = "三重";
            this.toolStripButtonH3.ToolTipText = "三重縁取り";
            this.toolStripButtonH3.Click += new System.EventHandler(this.toolStripButtonH3_Click);
            // 
            // toolStripButtonH4
            // 
            this.toolStripButtonH4.Image = global::Mojisaku.Properties.Resources._4;
            this.toolStripButtonH4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonH4.Name = "toolStripButtonH4";
            this.toolStripButtonH4.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonH4.Text = "立体";
            this.toolStripButtonH4.ToolTipText = "三十縁取り＋立体";
            this.toolStripButtonH4.Click += new System.EventHandler(this.toolStripButtonH4_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(51, 6);
            // 
            // toolStripButtonK
            // 
            this.toolStripButtonK.Image = global::Mojisaku.Properties.Resources.K;
            this.toolStripButtonK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonK.Name = "toolStripButtonK";
            this.toolStripButtonK.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonK.Text = "影付";
            this.toolStripButtonK.ToolTipText = "影を付ける";
            this.toolStripButtonK.Click += new System.EventHandler(this.toolStripButtonK_Click);
            // 
            // toolStripSplitButtonHsize
            // 
            this.toolStripSplitButtonHsize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonHsize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.細いToolStripMenuItem,
            this.普通ToolStripMenuItem,
            this.太いToolStripMenuItem});
            this.toolStripSplitButtonHsize.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonHsize.Image")));
            this.toolStripSplitButtonHsize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonHsize.Name = "toolStripSplitButtonHsize";
            this.toolStripSplitButtonHsize.Size = new System.Drawing.Size(51, 22);
            this.toolStripSplitButtonHsize.Text = "太さ";
            this.toolStripSplitButtonHsize.ToolTipText = "縁取りの太さ";
            this.toolStripSplitButtonHsize.Click += new System.EventHandler(this.toolStripSplitButtonHsize_Click);
            // 
            // 細いToolStripMenuItem
            // 
            this.細いToolStripMenuItem.Name = "細いToolStripMenuItem";
            this.細いToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.細いToolStripMenuItem.Text = "細い";
            this.細いToolStripMenuItem.Click += new System.EventHandler(this.細いToolStripMenuItem_Click);
            // 
            // 普通ToolStripMenuItem
            // 
            this.普通ToolStripMenuItem.Name = "普通ToolStripMenuItem";
            this.普通ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.普通ToolStripMenuItem.Text = "普通";
            this.普通ToolStripMenuItem.Click += new System.EventHandler(this.普通ToolStripMenuItem_Click);
            // 
            // 太いToolStripMenuItem
            // 
            this.太いToolStripMenuItem.Name = "太いToolStripMenuItem";
            this.太いToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.太いToolStripMenuItem.Text = "太い";
            this.太いToolStripMenuItem.Click += new System.EventHandler(this.太いToolStripMenuItem_Click);
            // 
            // toolStripSplitButtonOkuyuki
            // 
            this.toolStripSplitButtonOkuyuki.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonOkuyuki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.小ToolStripMenuItem,
            this.中ToolStripMenuItem,
            this.大ToolStripMenuItem});
            this.toolStripSplitButtonOkuyuki.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonOkuyuki.Image")));
            this.toolStripSplitButtonOkuyuki.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonOkuyuki.Name = "toolStripSplitButtonOkuyuki";
            this.toolStripSplitButtonOkuyuki.Size = new System.Drawing.Size(51, 22);
            this.toolStripSplitButtonOkuyuki.Text = "奥行";
            this.toolStripSplitButtonOkuyuki.ToolTipText = "立体時の奥行き幅";
            this.toolStripSplitButtonOkuyuki.ButtonClick += new System.EventHandler(this.toolStripSplitButtonOkuyuki_ButtonClick);
            // 
            // 小ToolStripMenuItem
            // 
            this.小ToolStripMenuItem.Name = "小ToolStripMenuItem";
            this.小ToolStripMenuItem.Size = new System.Drawing.Size(88, 22);
            this.小ToolStripMenuItem.Text = "小";
            this.小ToolStripMenuItem.Click += new System.EventHandler(this.小ToolStripMenuItem_Click);
            // 
            // 中ToolStripMenuItem
            // 
            this.中ToolStripMenuItem.Name = "中ToolStripMenuItem";
            this.中ToolStripMenuItem.Size = new System.Drawing.Size(88, 22);
            this.中ToolStripMenuItem.Text = "中";
            this.中ToolStripMenuItem.Click += new System.EventHandler(this.中ToolStripMenuItem_Click);
            // 
            // 大ToolStripMenuItem
            // 
            this.大ToolStripMenuItem.Name = "大ToolStripMenuItem";
            this.大ToolStripMenuItem.Size = new System.Drawing.Size(88, 22);
            this.大ToolStripMenuItem.Text = "大";
            this.大ToolStripMenuItem.Click += new System.EventHandler(this.大ToolStripMenuItem_Click);
            // 
            // toolStripColor
            // 
            this.toolStripColor.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripColor.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.toolStripButtonC0,
            this.toolStripButtonC1,
            this.toolStripButtonC2,
            this.toolStripButtonC3,
            this.toolStripButtonC4,
            this.toolStripSeparator3,
            this.toolStripButtonBox,
            this.toolStripSeparator4,
            this.toolStripSplitButtonFormBack});
            this.toolStripColor.Location = new System.Drawing.Point(0, 241);
            this.toolStripColor.Name = "toolStripColor";
            this.toolStripColor.Size = new System.Drawing.Size(49, 219);
            this.toolStripColor.TabIndex = 5;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(47, 18);
            this.toolStripLabel3.Text = "カラー";
            // 
            // toolStripButtonC0
            // 
            this.toolStripButtonC0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonC0.Enabled = false;
            this.toolStripButtonC0.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonC0.Image")));
            this.toolStripButtonC0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonC0.Name = "toolStripButtonC0";
            this.toolStripButtonC0.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonC0.Text = "文字";
            this.toolStripButtonC0.ToolTipText = "中心文字のカラー";
            this.toolStripButtonC0.Click += new System.EventHandler(this.toolStripButtonC0_Click);
            // 
            // toolStripButtonC1
            // 
            this.toolStripButtonC1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonC1.Enabled = false;
            this.toolStripButtonC1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonC1.Image")));
            this.toolStripButtonC1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonC1.Name = "toolStripButtonC1";
            this.toolStripButtonC1.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonC1.Text = "縁１";
            this.toolStripButtonC1.ToolTipText = "一重目の縁取りカラー";
            this.toolStripButtonC1.Click += new System.EventHandler(this.toolStripButtonC1_Click);
            // 
            // toolStripButtonC2
            // 
            this.toolStripButtonC2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonC2.Enabled = false;
            this.toolStripButtonC2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonC2.Image")));
            this.toolStripButtonC2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonC2.Name = "toolStripButtonC2";
            this.toolStripButtonC2.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonC2.Text = "縁２";
            this.toolStripButtonC2.ToolTipText = "二重目の縁取りカラー";
            this.toolStripButtonC2.Click += new System.EventHandler(this.toolStripButtonC2_Click);
            // 
            // toolStripButtonC3
            // 
            this.toolStripButtonC3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonC3.Enabled = false;
            this.toolStripButtonC3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonC3.Image")));
            this.toolStripButtonC3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonC3.Name = "toolStripButtonC3";
            this.toolStripButtonC3.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonC3.Text = "縁３";
            this.toolStripButtonC3.ToolTipText = "三重目の縁取りカラー";
            this.toolStripButtonC3.Click += new System.EventHandler(this.toolStripButtonC3_Click);
            // 
            // toolStripButtonC4
            // 
            this.toolStripButtonC4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonC4.Enabled = false;
            this.toolStripButtonC4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonC4.Image")));
            this.toolStripButtonC4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonC4.Name = "toolStripButtonC4";
            this.toolStripButtonC4.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonC4.Text = "縁４";
            this.toolStripButtonC4.ToolTipText = "四重目の縁取りカラー";
            this.toolStripButtonC4.Click += new System.EventHandler(this.toolStripButtonC4_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(47, 6);
            // 
            // toolStripButtonBox
            // 
            this.toolStripButtonBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonBox.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBox.Image")));
            this.toolStripButtonBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBox.Name = "toolStripButtonBox";
            this.toolStripButtonBox.Size = new System.Drawing.Size(47, 22);
            this.toolStripButtonBox.Text = "背景";
            this.toolStripButtonBox.ToolTipText = "文字列の背景ボックスのカラー";
            this.toolStripButtonBox.Click += new System.EventHandler(this.toolStripButtonBox_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(47, 6);
            // 
            // toolStripSplitButtonFormBack
            // 
            this.toolStripSplitButtonFormBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonFormBack.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.画面背景カラーToolStripMenuItem,
            this.画面背景画像ToolStripMenuItem});
            this.toolStripSplitButtonFormBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonFormBack.Image")));
            this.toolStripSplitButtonFormBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonFormBack.Name = "toolStripSplitButtonFormBack";
            this.toolStripSplitButtonFormBack.Size = new System.Drawing.Size(47, 22);
            this.toolStripSplitButtonFormBack.Text = "画面";
            this.toolStripSplitButtonFormBack.Click += new System.EventHandler(this.toolStripSplitButtonFormBack_Click);
            // 
            // 画面背景カラーToolStripMenuItem
            // 
            this.画面背景カラーToolStripMenuItem.Name = "画面背景カラーToolStripMenuItem";
            this.画面背景カラーToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.画面背景カラーToolStripMenuItem.Text = "画面背景カラー";
            this.画面背景カラーToolStripMenuItem.Click += new System.EventHandler(this.画面背景カラーToolStripMenuItem_Click);
            // 
            // 画面背景画像ToolStripMenuItem
            // 
            this.画面背景画像ToolStripMenuItem.Name = "画面背景画像ToolStripMenuItem";
            this.画面背景画像ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.画面背景画像ToolStripMenuItem.Text = "画面背景画像";
            this.画面背景画像ToolStripMenuItem.Click += new System.EventHandler(this.画面背景画像ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(884, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.名前を付けて保存SToolStripMenuItem,
            this.toolStripSeparator5,
            this.終了XToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 名前を付けて保存SToolStripMenuItem
            // 
            this.名前を付けて保存SToolStripMenuItem.Enabled = false;
            this.名前を付けて保存SToolStripMenuItem.Image = global::Mojisaku.Properties.Resources.save;
            this.名前を付けて保存SToolStripMenuItem.Name = "名前を付けて保存SToolStripMenuItem";
            this.名前を付けて保存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.名前を付けて保存SToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.名前を付けて保存SToolStripMenuItem.Text = "名前を付けて保存(&S)";
            this.名前を付けて保存SToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存SToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(234, 6);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報AToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            // toolStripFile
            // 
            this.toolStripFile.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave});
            this.toolStripFile.Location = new System.Drawing.Point(3, 26);
            this.toolStripFile.Name = "toolStripFile";
            this.toolStripFile.Size = new System.Drawing.Size(35, 25);
            this.toolStripFile.TabIndex = 1;
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Enabled = false;
            this.toolStripButtonSave.Image = global::Mojisaku.Properties.Resources.save;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.ToolTipText = "名前を付けて保存";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripMoji
            // 
            this.toolStripMoji.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMoji.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripTextBoxMojiretsu});
            this.toolStripMoji.Location = new System.Drawing.Point(38, 26);
            this.toolStripMoji.Name = "toolStripMoji";
            this.toolStripMoji.Size = new System.Drawing.Size(268, 25);
            this.toolStripMoji.TabIndex = 2;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = global::Mojisaku.Properties.Resources.add;
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAdd.ToolTipText = "文字列追加";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripTextBoxMojiretsu
            // 
            this.toolStripTextBoxMojiretsu.Name = "toolStripTextBoxMojiretsu";
            this.toolStripTextBoxMojiretsu.Size = new System.Drawing.Size(200, 25);
            this.toolStripTextBoxMojiretsu.ToolTipText = "文字列";
            this.toolStripTextBoxMojiretsu.TextChanged += new System.EventHandler(this.toolStripTextBoxMojiretsu_TextChanged);
            // 
            // toolStripFont
            // 
            this.toolStripFont.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripFont.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripComboBoxFontName,
            this.toolStripComboBoxFontSize,
            this.toolStripSeparator2,
            this.toolStripButtonB,
            this.toolStripButtonI,
            this.toolStripButtonU,
            this.toolStripButtonS,
            this.toolStripButtonT});
            this.toolStripFont.Location = new System.Drawing.Point(3, 51);
            this.toolStripFont.Name = "toolStripFont";
            this.toolStripFont.Size = new System.Drawing.Size(418, 26);
            this.toolStripFont.TabIndex = 3;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(56, 23);
            this.toolStripLabel2.Text = "フォント";
            // 
            // toolStripComboBoxFontName
            // 
            this.toolStripComboBoxFontName.Name = "toolStripComboBoxFontName";
            this.toolStripComboBoxFontName.Size = new System.Drawing.Size(150, 26);
            this.toolStripComboBoxFontName.ToolTipText = "フォント";
            this.toolStripComboBoxFontName.TextChanged += new System.EventHandler(this.toolStripComboBoxFontName_TextChanged);
            // 
            // toolStripComboBoxFontSize
            // 
            this.toolStripComboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFontSize.DropDownWidth = 20;
            this.toolStripComboBoxFontSize.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60",
            "61",
            "62",
            "63",
            "64",
            "65",
            "66",
            "67",
            "68",
            "69",
            "70",
            "71",
            "72",
            "73",
            "74",
            "75",
            "76",
            "77",
            "78",
            "79",
            "80",
            "81",
            "82",
            "83",
            "84",
            "85",
            "86",
            "87",
            "88",
            "89",
            "90",
            "91",
            "92",
            "93",
            "94",
            "95",
            "96",
            "97",
            "98",
            "99",
            "100"});
            this.toolStripComboBoxFontSize.Name = "toolStripComboBoxFontSize";
            this.toolStripComboBoxFontSize.Size = new System.Drawing.Size(75, 26);
            this.toolStripComboBoxFontSize.ToolTipText = "フォントサイズ";
            this.toolStripComboBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFontSize_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripButtonB
            // 
            this.toolStripButtonB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonB.Image = global::Mojisaku.Properties.Resources.B;
            this.toolStripButtonB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonB.Name = "toolStripButtonB";
            this.toolStripButtonB.Size = new System.Drawing.Size(23, 23);
            this.toolStripButtonB.ToolTipText = "太字";
            this.toolStripButtonB.Click += new System.EventHandler(this.toolStripButtonB_Click);
            // 
            // toolStripButtonI
            // 
            this.toolStripButtonI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonI.Image = global::Mojisaku.Properties.Resources.I;
            this.toolStripButtonI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonI.Name = "toolStripButtonI";
            this.toolStripButtonI.Size = new System.Drawing.Size(23, 23);
            this.toolStripButtonI.ToolTipText = "斜体";
            this.toolStripButtonI.Click += new System.EventHandler(this.toolStripButtonI_Click);
            // 
            // toolStripButtonU
            // 
            this.toolStripButtonU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonU.Image = global::Mojisaku.Properties.Resources.U;
            this.toolStripButtonU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonU.Name = "toolStripButtonU";
            this.toolStripButtonU.Size = new System.Drawing.Size(23, 23);
            this.toolStripButtonU.ToolTipText = "下線";
            this.toolStripButtonU.Click += new System.EventHandler(this.toolStripButtonU_Click);
            // 
            // toolStripButtonS
            // 
            this.toolStripButtonS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonS.Image = global::Mojisaku.Properties.Resources.S;
            this.toolStripButtonS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonS.Name = "toolStripButtonS";
            this.toolStripButtonS.Size = new System.Drawing.Size(23, 23);
            this.toolStripButtonS.ToolTipText = "取消線";
            this.toolStripButtonS.Click += new System.EventHandler(this.toolStripButtonS_Click);
            // 
            // toolStripButtonT
            // 
            this.toolStripButtonT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonT.Image = global::Mojisaku.Properties.Resources.T;
            this.toolStripButtonT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonT.Name = "toolStripButtonT";
            this.toolStripButtonT.Size = new System.Drawing.Size(23, 23);
            this.toolStripButtonT.ToolTipText = "縦書き";
            this.toolStripButtonT.Click += new System.EventHandler(this.toolStripButtonT_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            this.colorDialog1.ShowHelp = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 563);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "文字作";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.LeftToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.LeftToolStripPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).EndInit();
            this.toolStripHuchi.ResumeLayout(false);
            this.toolStripHuchi.PerformLayout();
            this.toolStripColor.ResumeLayout(false);
            this.toolStripColor.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripFile.ResumeLayout(false);
            this.toolStripFile.PerformLayout();
            this.toolStripMoji.ResumeLayout(false);
            this.toolStripMoji.PerformLayout();
            this.toolStripFont.ResumeLayout(false);
            this.toolStripFont.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripFont;
        private System.Windows.Forms.PictureBox pictureBoxMain;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報AToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFontName;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFontSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonB;
        private System.Windows.Forms.ToolStripButton toolStripButtonI;
        private System.Windows.Forms.ToolStripButton toolStripButtonU;
        private System.Windows.Forms.ToolStrip toolStripFile;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStrip toolStripMoji;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxMojiretsu;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButtonS;
        private System.Windows.Forms.ToolStripButton toolStripButtonT;
        private System.Windows.Forms.ToolStrip toolStripHuchi;
        private System.Windows.Forms.ToolStripButton toolStripButtonH0;
        private System.Windows.Forms.ToolStripButton toolStripButtonH1;
        private System.Windows.Forms.ToolStripButton toolStripButtonH2;
        private System.Windows.Forms.ToolStripButton toolStripButtonH3;
        private System.Windows.Forms.ToolStripButton toolStripButtonH4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStrip toolStripColor;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton toolStripButtonC0;
        private System.Windows.Forms.ToolStripButton toolStripButtonC1;
        private System.Windows.Forms.ToolStripButton toolStripButtonC2;
        private System.Windows.Forms.ToolStripButton toolStripButtonC3;
        private System.Windows.Forms.ToolStripButton toolStripButtonC4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonK;
        private System.Windows.Forms.ToolStripButton toolStripButtonBox;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonFormBack;
        private System.Windows.Forms.ToolStripMenuItem 画面背景カラーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画面背景画像ToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonHsize;
        private System.Windows.Forms.ToolStripMenuItem 細いToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 普通ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 太いToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonOkuyuki;
        private System.Windows.Forms.ToolStripMenuItem 小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 大ToolStripMenuItem;
    }
}
