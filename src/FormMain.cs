/*
 * Lets the user build up to fSetMax text entries over a colour or picture background, drag them
 * with the mouse and save the result as an image file. Each entry has its own font, style,
 * vertical flag, outline type 0–4, per-layer colours, shadow and backing box. Toolbar events reach
 * refreshFont, which copies the toolbar into fSet[fSetIndex] and calls viewImage to redraw every
 * entry into the off-screen bitmap _bmp; the Paint handler copies that bitmap to the screen.
 * viewImage also stores each entry's measured size, and hit testing, selection and dragging all
 * depend on those sizes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using Microsoft.Win32;

namespace Mojisaku
{
    public partial class FormMain : Form
    {
        #region void

        // 描画位置情報
        struct basePosition
        {
            /// <summary>
            /// True while a drag is in progress. It is set on the first left-button move over an
            /// entry and cleared only by pictureOut, so the grab offset below is recorded once per
            /// drag.
            /// </summary>
            public bool startFlg;
            /// <summary>
            /// x and y hold the offset from the dragged entry's top-left corner to the point where
            /// it was grabbed, so the text keeps its position relative to the cursor while it
            /// moves.
            /// </summary>
            public int x;
            public int y;

            // 初期化
            public void init()
            {
                this.startFlg = false;
                this.x = 0;
                this.y = 0;
            }
        }
        /// <summary>
        /// Static, so a single drag state is shared by every FormMain instance. Because bPos is a
        /// field and not a local copy, assignments such as bPos.x = … change the stored struct
        /// directly.
        /// </summary>
        static basePosition bPos;

        // 文字列構成数
        static int fSetMax = 20;

        // 文字列構成情報
        struct fontSettings
        {
            /// <summary>
            /// Text drawn for this entry. refreshFont copies it from the text box, and MouseDown
            /// writes it back to the text box when the entry is selected.
            /// </summary>
            public string mojiretsu;
            /// <summary>
            /// left and top are the top-left of the text in bitmap pixels. A new entry gets (idx %
            /// 5) * 50 for both; dragging changes them.
            /// </summary>
            public int left;
            public int top;
            /// <summary>
            /// width and height are not set by the user. viewImage fills them from the measured
            /// text size on every redraw, swapping the two for vertical text. getMojiIndex
            /// hit-tests against this rectangle, which leaves out outline, shadow and box margins.
            /// </summary>
            public int width;
            public int height;
            /// <summary>
            /// Family name. refreshFont takes it from the selected item of the font combo.
            /// </summary>
            public string fontName;
            /// <summary>
            /// Point size parsed from the size combo, whose items run from 6 to 100.
            /// </summary>
            public int fontSize;
            /// <summary>
            /// Rebuilt from scratch by refreshFont from the bold, italic, underline and strikeout
            /// toggles.
            /// </summary>
            public FontStyle fontStyle;
            /// <summary>
            /// When true, viewImage draws with StringFormatFlags.DirectionVertical and swaps the
            /// measured width and height.
            /// </summary>
            public bool isTagegaki;
            /// <summary>
            /// Outline type: 0 draws the body only, 1 to 3 add that many outline layers, and 4 adds
            /// four layers plus depth extrusion. It also selects which colorN_* set is read, so
            /// each type keeps a palette of its own.
            /// </summary>
            public int type;                // 初期値1
            /// <summary>
            /// When true, viewImage fills a rectangle behind the text, grown by the outline and
            /// shadow margins of the current type.
            /// </summary>
            public bool isBackBox;          // 初期値true
            /// <summary>
            /// When true, a black copy of the text, spread like the outline, is drawn 10 px to the
            /// right and below before the coloured layers.
            /// </summary>
            public bool isShadow;           // 初期値false
            /// <summary>
            /// Colour fields are named colorT_L, where T is the type that uses the field and L is 0
            /// for the text body, 1..T for outline layers from the innermost outward, or B for the
            /// backing box.
            /// </summary>
            public Color color0_0;           // 初期値白
            public Color color0_B;           // 初期値薄緑
            public Color color1_0;           // 初期値赤
            public Color color1_1;           // 初期値白
            public Color color1_B;           // 初期値薄緑
            public Color color2_0;           // 初期値黄
            public Color color2_1;           // 初期値赤
            public Color color2_2;           // 初期値黄
            public Color color2_B;           // 初期値青
            public Color color3_0;           // 初期値赤
            public Color color3_1;           // 初期値白
            public Color color3_2;           // 初期値青
            public Color color3_3;           // 初期値白
            public Color color3_B;           // 初期値薄緑
            public Color color4_0;           // 初期値青
            public Color color4_1;           // 初期値白
            public Color color4_2;           // 初期値赤
            public Color color4_3;           // 初期値白
            public Color color4_4;           // 初期値赤
            public Color color4_B;           // 初期値青
            /// <summary>
            /// Per-layer outline thickness in pixels. The menu sets 1, 2 or 3, and layer n of the
            /// outline reaches n * huchiSize pixels from the body.
            /// </summary>
            public int huchiSize;            // 初期値1
            /// <summary>
            /// Extrusion depth in pixels for type 4 only. The menu handlers set 1, 3 or 5.
            /// </summary>
            public int okuyukiSize;          // 初期値1

            // 初期化
            public void init()
            {
                // Resets style and colours but not mojiretsu, left, top, width or height. The add
                // handler sets the position after calling this, and refreshFont then overwrites
                // the font fields with whatever the toolbar shows.
                this.fontName = "ＭＳ ゴシック";
                this.fontSize = 40;
                this.fontStyle = FontStyle.Regular;
                this.isTagegaki = false;
                this.type = 1;
                this.isBackBox = true;
                this.isShadow = false;
                // The three-argument FromArgb yields opaque colours, so the drawing code's alpha
                // of 255 changes nothing for these defaults.
                this.color0_0 = Color.FromArgb(255, 255, 255);
                this.color0_B = Color.FromArgb(136, 136, 255);
                this.color1_0 = Color.FromArgb(255, 0, 0);
                this.color1_1 = Color.FromArgb(255, 255, 255);
                this.color1_B = Color.FromArgb(136, 136, 255);
                this.color2_0 = Color.FromArgb(255, 255, 0);
                this.color2_1 = Color.FromArgb(255, 0, 0);
                this.color2_2 = Color.FromArgb(255, 255, 0);
                this.color2_B = Color.FromArgb(0, 0, 255);
                this.color3_0 = Color.FromArgb(255, 0, 0);
                this.color3_1 = Color.FromArgb(255, 255, 255);
                this.color3_2 = Color.FromArgb(0, 0, 255);
                this.color3_3 = Color.FromArgb(255, 255, 255);
                this.color3_B = Color.FromArgb(136, 136, 255);
                this.color4_0 = Color.FromArgb(0, 0, 255);
                this.color4_1 = Color.FromArgb(255, 255, 255);
                this.color4_2 = Color.FromArgb(255, 0, 0);
                this.color4_3 = Color.FromArgb(255, 255, 255);
                this.color4_4 = Color.FromArgb(255, 0, 0);
                this.color4_B = Color.FromArgb(0, 0, 255);
                this.huchiSize = 1;
                this.okuyukiSize = 1;
            }
        }
        /// <summary>
        /// Fixed-capacity array allocated in Load. Elements are structs, so code must assign
        /// through fSet[i].field; changing a local copy of an element would leave the array
        /// untouched.
        /// </summary>
        fontSettings[] fSet;    // 文字列構成情報
        /// <summary>
        /// Number of entries in use. Drawing and hit testing loop only over indexes below this
        /// value, and the add button is disabled when it reaches fSetMax.
        /// </summary>
        int fSetLast;           // 文字列構成数
        /// <summary>
        /// Index of the entry the toolbar edits. It becomes the new entry on add and the clicked
        /// entry on MouseDown, and stays put when the click misses every entry.
        /// </summary>
        int fSetIndex;          // 操作文字列構成情報idx
        /// <summary>
        /// Cleared after a drag preview so that pictureOut knows a full redraw with text is still
        /// owed.
        /// </summary>
        bool viewedFlg;         // 表示だったらtrue
        /// <summary>
        /// While true, refreshFont returns at once, so that the control changes MouseDown makes
        /// while loading an entry are not copied back into fSet.
        /// </summary>
        bool refFontNoChg;      // フォント不変・フラグ(true：フォント情報不変)
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            // InitializeComponent creates the controls and hooks up all event handlers; the drag
            // state is reset after it.
            InitializeComponent();

            // ドラッグ処理情報初期化
            bPos.init();
        }

        /// <summary>
        /// ページロード
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Collects installed font families to fill the font-name combo.
            InstalledFontCollection fontCollection = new InstalledFontCollection();
            FontFamily[] fontFamilies = fontCollection.Families;
            foreach (FontFamily tmpFont in fontFamilies)
            {
                // new Font(family, 8) uses the Regular style, so families that lack it are skipped
                // before the constructor is reached.
                if (tmpFont.IsStyleAvailable(FontStyle.Regular))
                {
                    // The Font is created only to read its Name and is disposed right away.
                    Font font = new Font(tmpFont, 8);
                    toolStripComboBoxFontName.Items.Add(font.Name);
                    font.Dispose();
                }
            }
            // The collection is disposed once the names are copied into the combo.
            fontCollection.Dispose();

            // 初期表示フォント
            toolStripComboBoxFontName.SelectedItem = "ＭＳ ゴシック";
            // The size combo is a DropDownList, so setting Text to "40" selects the matching item.
            // Both of these selections raise events that call refreshFont.
            toolStripComboBoxFontSize.Text = "40";

            // 文字列構成情報初期化
            fSet = new fontSettings[fSetMax];

            // テキスト追加ボタンクリック（一文字目）
            toolStripButtonAdd_Click(null, null);

            // ツールボタン配置調整
            toolStripFile.Location = new System.Drawing.Point(3, 26);
            // Toolbar positions are set again here, after the designer layout. toolStripFont is
            // moved from its designer spot onto the same row as the file and text toolbars, at x
            // 275.
            toolStripMoji.Location = new System.Drawing.Point(38, 26);
            toolStripFont.Location = new System.Drawing.Point(275, 26);
            toolStripHuchi.Location = new System.Drawing.Point(0, 3);
            // The colour toolbar sits below the outline toolbar in the left panel, which is 238 px
            // tall.
            toolStripColor.Location = new System.Drawing.Point(0, 241);
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the message loop and closes all of the application's forms.
            Application.Exit();
        }

        /// <summary>
        /// バージョン情報ダイアログ
        /// </summary>
        private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally; a form shown with ShowDialog is not disposed when it closes, so it is
            // disposed here by hand.
            AboutBox box = new AboutBox();
            box.ShowDialog();
            box.Dispose();
        }

        /// <summary>
        /// 再描画
        /// </summary>
        private void buttonDrawing_Click(object sender, EventArgs e)
        {
            // Delegates to refreshFont, the same path used by the toolbar change events.
            refreshFont();
        }

        /// <summary>
        /// 再表示
        /// </summary>
        private void refreshFont()
        {
            // The wait cursor stays up while the entry is updated and every entry is redrawn.
            this.Cursor = Cursors.WaitCursor;

            // フォント不変指定なら処理なし
            if (this.refFontNoChg)
            {
                // Set by MouseDown while it fills the toolbar from the selected entry.
                return;
            }

            // Any exception from the steps below is caught and ignored. This covers a missing
            // selected font item, non-numeric size text, or fSet not yet allocated; whatever was
            // assigned before the failure stays, and the redraw is skipped.
            try
            {
                // 構成情報設定
                this.fSet[this.fSetIndex].mojiretsu = toolStripTextBoxMojiretsu.Text;
                // Reads the selected list item rather than the typed text.
                this.fSet[this.fSetIndex].fontName = toolStripComboBoxFontName.SelectedItem.ToString();
                // Convert.ToInt32 throws on empty or non-numeric text, which lands in the catch
                // below.
                this.fSet[this.fSetIndex].fontSize = Convert.ToInt32(toolStripComboBoxFontSize.Text);
                // Only text, font and style flags come from the toolbar. Type, colours, shadow and
                // box settings are written straight into fSet by their own handlers.
                this.fSet[this.fSetIndex].isTagegaki = toolStripButtonT.Checked;
                // Starting from Regular and OR-ing each checked toggle means an unchecked toggle
                // drops its flag. For example, B and U checked gives Bold | Underline.
                this.fSet[this.fSetIndex].fontStyle = FontStyle.Regular;
                if (toolStripButtonB.Checked)
                {
                    this.fSet[this.fSetIndex].fontStyle |= FontStyle.Bold;
                }
                if (toolStripButtonI.Checked)
                {
                    this.fSet[this.fSetIndex].fontStyle |= FontStyle.Italic;
                }
                if (toolStripButtonU.Checked)
                {
                    this.fSet[this.fSetIndex].fontStyle |= FontStyle.Underline;
                }
                if (toolStripButtonS.Checked)
                {
                    this.fSet[this.fSetIndex].fontStyle |= FontStyle.Strikeout;
                }
                // Updates only the swatch colours. Enabled states are handled by refButton.
                refColorButton();

                // 構成情報に合わせて表示
                viewImage(true, false);
                // Saving becomes possible only after a render has gone through the try block.
                toolStripButtonSave.Enabled = true;
                名前を付けて保存SToolStripMenuItem.Enabled = true;
            }
            catch (Exception)
            {
            }

            // Restores the normal cursor after the try block, whether or not the render went
            // through.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// カラーボタン反映
        /// </summary>
        private void refColorButton()
        {
            // ボタン存在しないなら背景色
            this.toolStripButtonC0.BackColor = SystemColors.Control;
            // Every swatch is reset first, so swatches the current type does not use show the
            // default control colour.
            this.toolStripButtonC1.BackColor = SystemColors.Control;
            this.toolStripButtonC2.BackColor = SystemColors.Control;
            this.toolStripButtonC3.BackColor = SystemColors.Control;
            this.toolStripButtonC4.BackColor = SystemColors.Control;

            // Type n fills swatches C0 through Cn from its colorn_* set. The box button's text
            // colour shows that type's box colour.
            switch (this.fSet[this.fSetIndex].type)
            {
                // Type 0 uses only the body colour and the box colour.
                case 0:
                    this.toolStripButtonC0.BackColor = this.fSet[this.fSetIndex].color0_0;
                    this.toolStripButtonBox.ForeColor = this.fSet[this.fSetIndex].color0_B;
                    break;
                case 1:
                    this.toolStripButtonC0.BackColor = this.fSet[this.fSetIndex].color1_0;
                    this.toolStripButtonC1.BackColor = this.fSet[this.fSetIndex].color1_1;
                    this.toolStripButtonBox.ForeColor = this.fSet[this.fSetIndex].color1_B;
                    break;
                case 2:
                    this.toolStripButtonC0.BackColor = this.fSet[this.fSetIndex].color2_0;
                    this.toolStripButtonC1.BackColor = this.fSet[this.fSetIndex].color2_1;
                    this.toolStripButtonC2.BackColor = this.fSet[this.fSetIndex].color2_2;
                    this.toolStripButtonBox.ForeColor = this.fSet[this.fSetIndex].color2_B;
                    break;
                case 3:
                    this.toolStripButtonC0.BackColor = this.fSet[this.fSetIndex].color3_0;
                    this.toolStripButtonC1.BackColor = this.fSet[this.fSetIndex].color3_1;
                    this.toolStripButtonC2.BackColor = this.fSet[this.fSetIndex].color3_2;
                    this.toolStripButtonC3.BackColor = this.fSet[this.fSetIndex].color3_3;
                    this.toolStripButtonBox.ForeColor = this.fSet[this.fSetIndex].color3_B;
                    break;
                // Type 4 is the only case that fills swatch C4.
                case 4:
                    this.toolStripButtonC0.BackColor = this.fSet[this.fSetIndex].color4_0;
                    this.toolStripButtonC1.BackColor = this.fSet[this.fSetIndex].color4_1;
                    this.toolStripButtonC2.BackColor = this.fSet[this.fSetIndex].color4_2;
                    this.toolStripButtonC3.BackColor = this.fSet[this.fSetIndex].color4_3;
                    this.toolStripButtonC4.BackColor = this.fSet[this.fSetIndex].color4_4;
                    this.toolStripButtonBox.ForeColor = this.fSet[this.fSetIndex].color4_B;
                    break;
            }
            // Each label uses the inverted swatch colour so it stays readable against its own
            // background.
            this.toolStripButtonC0.ForeColor = XorColor(this.toolStripButtonC0.BackColor);
            this.toolStripButtonC1.ForeColor = XorColor(this.toolStripButtonC1.BackColor);
            this.toolStripButtonC2.ForeColor = XorColor(this.toolStripButtonC2.BackColor);
            this.toolStripButtonC3.ForeColor = XorColor(this.toolStripButtonC3.BackColor);
            this.toolStripButtonC4.ForeColor = XorColor(this.toolStripButtonC4.BackColor);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        Color backColor = Color.FromArgb(208, 208, 208);
        /// <summary>
        /// Path of the background picture; null means the plain colour backColor is used.
        /// </summary>
        string backImage;
        /// <summary>
        /// Decoded background picture. It stays loaded between redraws and is replaced only by the
        /// image menu handler.
        /// </summary>
        Image img;
        /// <summary>
        /// The rendered result. It is shown by the Paint handler, written by saveFile and rebuilt
        /// on every viewImage call.
        /// </summary>
        Bitmap _bmp;
        /// <summary>
        /// Redraws the whole scene into a new _bmp. viewMoji draws the styled text; viewBox draws a
        /// red frame around each entry's measured rectangle. Drag previews pass (false, true) and
        /// normal redraws pass (true, false). In both cases it refreshes every entry's width and
        /// height, so the hit-test rectangles follow the current font and text.
        /// </summary>
        private void viewImage(bool viewMoji, bool viewBox)
        {
            // メモリ解放
            if (this._bmp != null)
            {
                // The previous bitmap is released before a new one takes its place.
                this._bmp.Dispose();
            }

            // 背景
            Graphics g;
            // A missing path or a file that no longer exists falls back to the plain colour
            // background.
            if (this.backImage == null || !File.Exists(this.backImage))
            {
                // A colour background makes the bitmap exactly the size of the picture box.
                this._bmp = new Bitmap(pictureBoxMain.Width, pictureBoxMain.Height);
                g = Graphics.FromImage(this._bmp);
                g.Clear(this.backColor);
            }
            else
            {
                // サイズ調整
                float _w = this.img.Width * ((float)pictureBoxMain.Height / this.img.Height);
                // _w is the image width when scaled to fit the box height, and _h is the image
                // height when scaled to fit the box width. With a box of 800×400 and an image of
                // 1600×400, _w = 1600 and _h = 200.
                float _h = this.img.Height * ((float)pictureBoxMain.Width / this.img.Width);
                // Keeps the aspect ratio. In the 1600×400 example _w is capped to 800, giving
                // 800×200. A 400×800 image gives _w = 200 and _h = 1600, so _h is capped to 400,
                // giving 200×400.
                if (_w > pictureBoxMain.Width)
                {
                    _w = pictureBoxMain.Width;
                }
                else if (_h > pictureBoxMain.Height)
                {
                    _h = pictureBoxMain.Height;
                }

                // 再表示
                this._bmp = new Bitmap((int)_w, (int)_h);
                // The bitmap takes the scaled image size rather than the box size, so the saved
                // file has that size and text placed outside it is clipped.
                g = Graphics.FromImage(this._bmp);
                g.DrawImage(this.img, 0, 0, _w, _h);
            }

            // 文字列描画
            for (int idx = 0; idx < this.fSetLast; idx++)
            {
                // デフォルトフォントタイプ
                Font font = new Font(this.fSet[idx].fontName, this.fSet[idx].fontSize, this.fSet[idx].fontStyle);

                // 文字列描画オプション
                StringFormat f = new StringFormat();
                // DirectionVertical lays the characters out top to bottom.
                if (this.fSet[idx].isTagegaki)
                {
                    f.FormatFlags = StringFormatFlags.DirectionVertical;
                }

                // 文字列サイズ取得
                Size mojiSize = TextRenderer.MeasureText(g, this.fSet[idx].mojiretsu, font);
                // MeasureText reports the horizontal extent, so for vertical text the two
                // measurements are swapped to fit the rotated layout.
                if (this.fSet[idx].isTagegaki)
                {
                    this.fSet[idx].width = mojiSize.Height;
                    this.fSet[idx].height = mojiSize.Width;
                }
                else
                {
                    this.fSet[idx].width = mojiSize.Width;
                    this.fSet[idx].height = mojiSize.Height;
                }

                // 文字表示
                if (viewMoji)
                {
                    // 影
                    int zure = 0;
                    // zure is the shadow offset in pixels. It moves the shadow copy and also
                    // enlarges the backing box to the right and below.
                    if (this.fSet[idx].isShadow)
                    {
                        zure = 10;
                    }
                    // Local copies of the thickness and depth used by all of the loops below.
                    int huchiSize = this.fSet[idx].huchiSize;
                    int okuyukiSize = this.fSet[idx].okuyukiSize;

                    // 背景ボックス
                    int ud = 0;
                    // For vertical text the box is shifted right by a fifth of the point size;
                    // with fontSize 40, ud is 8 px.
                    if (this.fSet[idx].isTagegaki)
                    {
                        ud = this.fSet[idx].fontSize / 5;
                    }
                    // Starts as opaque black. Every shadow pass uses this brush, so shadows must
                    // be drawn before brush is reassigned to a layer colour.
                    Brush brush = new SolidBrush(Color.FromArgb(0, 0, 0));
                    
                    // Each case draws back to front: box, shadow, outline layers from outermost to
                    // innermost, then the body, so each inner layer covers the middle of the one
                    // before it.
                    switch (this.fSet[idx].type)
                    {
                        case 0:
                            // 背景ボックス
                            if (this.fSet[idx].isBackBox)
                            {
                                // Rebuilding the colour from ToArgb keeps its alpha, unlike the
                                // Color.FromArgb(255, c) used for the text layers.
                                SolidBrush boxBrush = new SolidBrush(Color.FromArgb(this.fSet[idx].color0_B.ToArgb()));
                                // With no outline, the box covers only the measured text plus the
                                // shadow offset.
                                g.FillRectangle(boxBrush, this.fSet[idx].left + ud,
                                    this.fSet[idx].top, this.fSet[idx].width + zure,
                                    this.fSet[idx].height + zure);
                            }
                            // 影
                            if (this.fSet[idx].isShadow)
                            {
                                // A single black copy of the text, offset by zure in both
                                // directions.
                                g.DrawString(this.fSet[idx].mojiretsu, font,
                                    brush, this.fSet[idx].left + zure, this.fSet[idx].top + zure, f);
                            }
                            // 本体
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color0_0));
                            // Color.FromArgb(255, c) forces the body colour to be fully opaque.
                            g.DrawString(this.fSet[idx].mojiretsu, font,
                                brush, this.fSet[idx].left, this.fSet[idx].top, f);
                            break;
                        case 1:
                            // 背景ボックス
                            if (this.fSet[idx].isBackBox)
                            {
                                SolidBrush boxBrush = new SolidBrush(Color.FromArgb(this.fSet[idx].color1_B.ToArgb()));
                                // The box grows by huchiSize on every side. With huchiSize 2 it
                                // starts 2 px left and above the text and is 4 px wider and
                                // taller, plus zure.
                                g.FillRectangle(boxBrush, this.fSet[idx].left + (-1) * huchiSize + ud,
                                    this.fSet[idx].top + (-1) * huchiSize,
                                    this.fSet[idx].width + zure + huchiSize * 2,
                                    this.fSet[idx].height + zure + huchiSize * 2);
                            }
                            // 影
                            if (this.fSet[idx].isShadow)
                            {
                                // The shadow is spread over the same square of offsets as the
                                // outline, so it has the outline's shape, moved by zure.
                                for (int kageL = -1 * huchiSize; kageL <= huchiSize; kageL++)
                                {
                                    for (int kageH = -1 * huchiSize; kageH <= huchiSize; kageH++)
                                    {
                                        g.DrawString(this.fSet[idx].mojiretsu, font,
                                            brush, this.fSet[idx].left + kageL + zure, this.fSet[idx].top + kageH + zure, f);
                                    }
                                }
                            }
                            // 縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color1_1));
                            // The outline comes from stamping the text at every offset in a square
                            // of side 2h + 1. With h = 2 that is 25 draws, and each pixel within h
                            // of the glyph edge gets coloured.
                            for (int huchiL = -1 * huchiSize; huchiL <= huchiSize; huchiL++)
                            {
                                for (int huchiH = -1 * huchiSize; huchiH <= huchiSize; huchiH++)
                                {
                                    g.DrawString(this.fSet[idx].mojiretsu, font,
                                        brush, this.fSet[idx].left + huchiL, this.fSet[idx].top + huchiH, f);
                                }
                            }
                            // 本体
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color1_0));
                            // The body is drawn last, at offset zero, over the middle of the
                            // outline.
                            g.DrawString(this.fSet[idx].mojiretsu, font,
                                brush, this.fSet[idx].left, this.fSet[idx].top, f);
                            break;
                        case 2:
                            // 背景ボックス
                            if (this.fSet[idx].isBackBox)
                            {
                                SolidBrush boxBrush = new SolidBrush(Color.FromArgb(this.fSet[idx].color2_B.ToArgb()));
                                // Two layers, so the box margin is 2 * huchiSize on each side.
                                g.FillRectangle(boxBrush, this.fSet[idx].left + (-2) * huchiSize + ud,
                                    this.fSet[idx].top + (-2) * huchiSize,
                                    this.fSet[idx].width + zure + huchiSize * 2 * 2,
                                    this.fSet[idx].height + zure + huchiSize * 2 * 2);
                            }
                            // 影
                            if (this.fSet[idx].isShadow)
                            {
                                // The shadow spreads as far as the outer layer.
                                for (int kageL = -2 * huchiSize; kageL <= 2 * huchiSize; kageL++)
                                {
                                    for (int kageH = -2 * huchiSize; kageH <= 2 * huchiSize; kageH++)
                                    {
                                        g.DrawString(this.fSet[idx].mojiretsu, font,
                                            brush, this.fSet[idx].left + kageL + zure, this.fSet[idx].top + kageH + zure, f);
                                    }
                                }
                            }
                            // 外縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color2_2));
                            // The outer layer reaches 2h pixels. With h = 1 that is 5×5 = 25
                            // draws; the inner layer then covers all but the outermost h pixels.
                            for (int huchiL = -2 * huchiSize; huchiL <= 2 * huchiSize; huchiL++)
                            {
                                for (int huchiH = -2 * huchiSize; huchiH <= 2 * huchiSize; huchiH++)
                                {
                                    g.DrawString(this.fSet[idx].mojiretsu, font,
                                        brush, this.fSet[idx].left + huchiL, this.fSet[idx].top + huchiH, f);
                                }
                            }
                            // 内縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color2_1));
                            // The inner layer reaches h pixels and is drawn over the outer one,
                            // leaving a ring of outer colour h pixels wide.
                            for (int huchiL = -1 * huchiSize; huchiL <= huchiSize; huchiL++)
                            {
                                for (int huchiH = -1 * huchiSize; huchiH <= huchiSize; huchiH++)
                                {
                                    g.DrawString(this.fSet[idx].mojiretsu, font,
                                        brush, this.fSet[idx].left + huchiL, this.fSet[idx].top + huchiH, f);
                                }
                            }
                            // 本体
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color2_0));
                            g.DrawString(this.fSet[idx].mojiretsu, font,
                                brush, this.fSet[idx].left, this.fSet[idx].top, f);
                            break;
                        case 3:
                            // 背景ボックス
                            if (this.fSet[idx].isBackBox)
                            {
                                SolidBrush boxBrush = new SolidBrush(Color.FromArgb(this.fSet[idx].color3_B.ToArgb()));
                                // Three layers give a margin of 3 * huchiSize.
                                g.FillRectangle(boxBrush, this.fSet[idx].left + (-3) * huchiSize + ud,
                                    this.fSet[idx].top + (-3) * huchiSize,
                                    this.fSet[idx].width + zure + huchiSize * 2 * 3,
                                    this.fSet[idx].height + zure + huchiSize * 2 * 3);
                            }
                            // 影
                            if (this.fSet[idx].isShadow)
                            {
                                // The shadow matches the outermost layer's spread of 3h.
                                for (int kageL = -3 * huchiSize; kageL <= 3 * huchiSize; kageL++)
                                {
                                    for (int kageH = -3 * huchiSize; kageH <= 3 * huchiSize; kageH++)
                                    {
                                        g.DrawString(this.fSet[idx].mojiretsu, font,
                                            brush, this.fSet[idx].left + kageL + zure, this.fSet[idx].top + kageH + zure, f);
                                    }
                                }
                            }
                            // 外縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color3_3));
                            // The layers reach 3h, 2h and h pixels and are drawn in that order.
                            // With h = 3 the outer pass alone is 19×19 = 361 draws.
                            for (int huchiL = -3 * huchiSize; huchiL <= 3 * huchiSize; huchiL++)
                            {
                                for (int huchiH = -3 * huchiSize; huchiH <= 3 * huchiSize; huchiH++)
                                {
                                    g.DrawString(this.fSet[idx].mojiretsu, font,
                                        brush, this.fSet[idx].left + huchiL, this.fSet[idx].top + huchiH, f);
                                }
                            }
                            // 中縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color3_2));
                            // The middle layer covers the outer layer except its outermost h
                            // pixels.
                            for (int huchiL = -2 * huchiSize; huchiL <= 2 * huchiSize; huchiL++)
                            {
                                for (int huchiH = -2 * huchiSize; huchiH <= 2 * huchiSize; huchiH++)
                                {
                                    g.DrawString(this.fSet[idx].mojiretsu, font,
                                        brush, this.fSet[idx].left + huchiL, this.fSet[idx].top + huchiH, f);
                                }
                            }
                            // 内縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color3_1));
                            // The inner layer reaches h pixels, just outside the body.
                            for (int huchiL = -1 * huchiSize; huchiL <= huchiSize; huchiL++)
                            {
                                for (int huchiH = -1 * huchiSize; huchiH <= huchiSize; huchiH++)
                                {
                                    g.DrawString(this.fSet[idx].mojiretsu, font,
                                        brush, this.fSet[idx].left + huchiL, this.fSet[idx].top + huchiH, f);
                                }
                            }
                            // 本体
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color3_0));
                            g.DrawString(this.fSet[idx].mojiretsu, font,
                                brush, this.fSet[idx].left, this.fSet[idx].top, f);
                            break;
                        case 4:
                            // 背景ボックス
                            if (this.fSet[idx].isBackBox)
                            {
                                SolidBrush boxBrush = new SolidBrush(Color.FromArgb(this.fSet[idx].color4_B.ToArgb()));
                                // The box also grows by okuyukiSize to the right and below, to
                                // hold the extrusion.
                                g.FillRectangle(boxBrush, this.fSet[idx].left + (-4) * huchiSize + ud,
                                    this.fSet[idx].top + (-4) * huchiSize,
                                    this.fSet[idx].width + zure + huchiSize * 2 * 4 + okuyukiSize,
                                    this.fSet[idx].height + zure + huchiSize * 2 * 4 + okuyukiSize);
                            }
                            // 影
                            if (this.fSet[idx].isShadow)
                            {
                                // Each shadow offset is repeated along the diagonal for oku from 0
                                // to okuyukiSize, so the shadow follows the extruded shape.
                                for (int oku = 0; oku <= okuyukiSize; oku++)
                                {
                                    for (int kageL = -4 * huchiSize; kageL <= 4 * huchiSize; kageL++)
                                    {
                                        for (int kageH = -4 * huchiSize; kageH <= 4 * huchiSize; kageH++)
                                        {
                                            g.DrawString(this.fSet[idx].mojiretsu, font,
                                                brush, this.fSet[idx].left + kageL + oku + zure,
                                                this.fSet[idx].top + kageH + oku + zure, f);
                                        }
                                    }
                                }
                            }
                            // 外縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color4_4));
                            // Each layer is stamped again at diagonal shifts oku = 0..okuyukiSize,
                            // which builds depth toward the lower right. With huchiSize 3 and
                            // okuyukiSize 5 this outer pass is 25×25×6 = 3750 draws.
                            for (int oku = 0; oku <= okuyukiSize; oku++)
                            {
                                for (int huchiL = -4 * huchiSize; huchiL <= 4 * huchiSize; huchiL++)
                                {
                                    for (int huchiH = -4 * huchiSize; huchiH <= 4 * huchiSize; huchiH++)
                                    {
                                        g.DrawString(this.fSet[idx].mojiretsu, font,
                                            brush, this.fSet[idx].left + huchiL + oku,
                                            this.fSet[idx].top + huchiH + oku, f);
                                    }
                                }
                            }
                            // 中縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color4_3));
                            // The middle layer reaches 3h pixels, and every copy is also shifted
                            // along the depth diagonal.
                            for (int oku = 0; oku <= okuyukiSize; oku++)
                            {
                                for (int huchiL = -3 * huchiSize; huchiL <= 3 * huchiSize; huchiL++)
                                {
                                    for (int huchiH = -3 * huchiSize; huchiH <= 3 * huchiSize; huchiH++)
                                    {
                                        g.DrawString(this.fSet[idx].mojiretsu, font,
                                            brush, this.fSet[idx].left + huchiL + oku,
                                            this.fSet[idx].top + huchiH + oku, f);
                                    }
                                }
                            }
                            // 内縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color4_2));
                            // The inner layer reaches 2h pixels along the whole extrusion.
                            for (int oku = 0; oku <= okuyukiSize; oku++)
                            {
                                for (int huchiL = -2 * huchiSize; huchiL <= 2 * huchiSize; huchiL++)
                                {
                                    for (int huchiH = -2 * huchiSize; huchiH <= 2 * huchiSize; huchiH++)
                                    {
                                        g.DrawString(this.fSet[idx].mojiretsu, font,
                                            brush, this.fSet[idx].left + huchiL + oku,
                                            this.fSet[idx].top + huchiH + oku, f);
                                    }
                                }
                            }
                            // 中心縁取り
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color4_1));
                            // The innermost layer reaches h pixels along the whole extrusion.
                            for (int oku = 0; oku <= okuyukiSize; oku++)
                            {
                                for (int huchiL = -1 * huchiSize; huchiL <= huchiSize; huchiL++)
                                {
                                    for (int huchiH = -1 * huchiSize; huchiH <= huchiSize; huchiH++)
                                    {
                                        g.DrawString(this.fSet[idx].mojiretsu, font,
                                            brush, this.fSet[idx].left + huchiL + oku,
                                            this.fSet[idx].top + huchiH + oku, f);
                                    }
                                }
                            }
                            // 本体
                            brush = new SolidBrush(Color.FromArgb(255, this.fSet[idx].color4_0));
                            // The body is drawn once at oku 0, so it sits at the top-left front
                            // face of the extrusion.
                            g.DrawString(this.fSet[idx].mojiretsu, font,
                                brush, this.fSet[idx].left, this.fSet[idx].top, f);
                            break;
                    }
                }

                // 文字列枠色表示
                if (viewBox)
                {
                    // The frame uses the width and height measured in this same pass, so it shows
                    // exactly the area getMojiIndex treats as clickable.
                    g.DrawRectangle(Pens.Red, this.fSet[idx].left, this.fSet[idx].top,
                        this.fSet[idx].width, this.fSet[idx].height);
                }

                // メモリ開放
                f.Dispose();
                // The StringFormat and Font are created for each entry and released here.
                font.Dispose();
            }

            // グラフィック描画
            g.Dispose();
            // Invalidate makes the picture box raise Paint, which copies the new _bmp to the
            // screen.
            pictureBoxMain.Invalidate();
        }

        /// <summary>
        /// 再表示(PictureBox)
        /// </summary>
        private void pictureBoxMain_Paint(object sender, PaintEventArgs e)
        {
            // Before the first render there is nothing to draw.
            if (this._bmp != null)
            {
                // Drawn at its own size from the top-left corner. With a scaled background image,
                // any area not covered by the bitmap shows the picture box background.
                e.Graphics.DrawImage(this._bmp, 0, 0, this._bmp.Width, this._bmp.Height);
            }
        }

        /// <summary>
        /// カラーのXOR計算を行う
        /// </summary>
        private Color XorColor(Color color)
        {
            // Inverts each RGB channel; for example red (255, 0, 0) becomes (0, 255, 255). The
            // result is always opaque.
            return Color.FromArgb(color.R ^ 255, color.G ^ 255, color.B ^ 255);
        }

        /// <summary>
        /// 文字列ポイント上にある文字列Idxの取得(無ければ-1を返す)
        /// </summary>
        private int getMojiIndex(int x, int y)
        {
            // Edges count as inside. Entries are checked from index 0 up, so where rectangles
            // overlap the lowest index is returned. Returns -1 when nothing contains the point.
            for (int idx = 0; idx < this.fSetLast; idx++)
            {
                if (this.fSet[idx].left <= x && this.fSet[idx].left + this.fSet[idx].width >= x && 
                    this.fSet[idx].top <= y && this.fSet[idx].top + this.fSet[idx].height >= y)
                {
                    return idx;
                }
            }
            return -1;
        }

        /// <summary>
        /// pictureBoxにマウスが乗っている間の状態
        /// </summary>
        private void pictureBoxMain_MouseMove(object sender, MouseEventArgs e)
        {
            // 文字列ポイントにあるかどうか
            int ptIdx = getMojiIndex(e.X, e.Y);
            // Moving off every entry ends any drag and, if a preview is showing, triggers the full
            // redraw.
            if (ptIdx == -1)
            {
                pictureOut();
                return;
            }
            // SizeAll shows that the entry under the cursor can be moved.
            this.Cursor = Cursors.SizeAll;

            // ドラッグ中の処理（マウスの左ボタンが押されていたら処理を実行）
            if (e.Button == MouseButtons.Left)
            {
                // The grab offset is recorded only on the first move of a drag. For example, left
                // = 50 and a grab at x = 70 give bPos.x = 20; a later move to x = 100 sets left to
                // 80.
                if (!bPos.startFlg)
                {
                    // 初期位置
                    bPos.startFlg = true;
                    bPos.x = e.X - this.fSet[ptIdx].left;
                    bPos.y = e.Y - this.fSet[ptIdx].top;
                }
                // 文字列移動
                this.fSet[ptIdx].left = e.X - bPos.x;
                // The entry under the cursor is looked up again on every move, and that entry is
                // the one that gets moved.
                this.fSet[ptIdx].top = e.Y - bPos.y;
                // The preview draws the background and red frames only, without the costly outline
                // passes. viewedFlg is cleared so that pictureOut restores the full render.
                viewImage(false, true);
                this.viewedFlg = false;
            }
        }

        /// <summary>
        /// pictureBoxから外れていた後の状態
        /// </summary>
        private void pictureOut()
        {
            // Shared exit path for moving off the text and leaving the picture box.
            this.Cursor = Cursors.Default;
            bPos.startFlg = false;
            // The full render runs only once after a drag, not on every move over empty space.
            if (!this.viewedFlg)
            {
                // 画像表示調整
                this.Cursor = Cursors.WaitCursor;
                viewImage(true, false);
                this.viewedFlg = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// PictureBox外れ
        /// </summary>
        private void pictureBoxMain_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the picture box also ends a drag and restores the full render.
            pictureOut();
        }

        /// <summary>
        /// フォント名が変更
        /// </summary>
        private void toolStripComboBoxFontName_TextChanged(object sender, EventArgs e)
        {
            // Raised by typing and also by code that sets the combo's text, as Load and MouseDown
            // do.
            refreshFont();
        }

        /// <summary>
        /// サイズが変更
        /// </summary>
        private void toolStripComboBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires when the size selection changes, including when code sets the combo's Text.
            refreshFont();
        }

        /// <summary>
        /// Mojiretsu変更
        /// </summary>
        private void toolStripTextBoxMojiretsu_TextChanged(object sender, EventArgs e)
        {
            // Fires for each keystroke and when code sets the text, as the add handler and
            // MouseDown do.
            refreshFont();
        }

        /// <summary>
        /// 次の文字列追加ボタン
        /// </summary>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // 文字列追加
            this.fSetIndex = this.fSetLast;
            // The new entry takes the next free slot and becomes the one the toolbar edits.
            this.fSetLast++;
            // Clears any old data left in the reused struct slot.
            this.fSet[this.fSetIndex].init();
            // Staggers new entries diagonally: indexes 0 to 4 start at 0, 50, 100, 150 and 200 px,
            // and index 5 starts back at (0, 0).
            this.fSet[this.fSetIndex].left = (this.fSetIndex % 5) * 50;
            this.fSet[this.fSetIndex].top = (this.fSetIndex % 5) * 50;

            // ボタン反映
            refButton(this.fSetIndex);
            // StrConv with Wide turns the digits into full-width characters, so index 11 gives
            // "文字列１２". Setting Text raises TextChanged, and refreshFont then copies the toolbar's
            // current font settings into the new entry and renders it.
            this.toolStripTextBoxMojiretsu.Text = "文字列" + 
                Microsoft.VisualBasic.Strings.StrConv((this.fSetIndex + 1).ToString(),
                Microsoft.VisualBasic.VbStrConv.Wide, 0);
            // Focus moves to the text box so the user can type the new entry's text at once.
            toolStripTextBoxMojiretsu.Focus();

            // ボタン制御 
            if (this.fSetLast >= fSetMax)
            {
                // Once fSetLast reaches fSetMax (20), no further entries can be added.
                toolStripButtonAdd.Enabled = false;
            }
        }

        /// <summary>
        /// 縁取りボタン反映
        /// </summary>
        private void setHuchiButton(int idx)
        {
            // Only the button that matches the entry's type is left checked.
            this.toolStripButtonH0.Checked = false;
            this.toolStripButtonH1.Checked = false;
            this.toolStripButtonH2.Checked = false;
            this.toolStripButtonH3.Checked = false;
            this.toolStripButtonH4.Checked = false;

            switch (this.fSet[idx].type)
            {
                case 0:
                    this.toolStripButtonH0.Checked = true;
                    break;
                case 1:
                    this.toolStripButtonH1.Checked = true;
                    break;
                case 2:
                    this.toolStripButtonH2.Checked = true;
                    break;
                case 3:
                    this.toolStripButtonH3.Checked = true;
                    break;
                case 4:
                    this.toolStripButtonH4.Checked = true;
                    break;
            }
            // The box button's checked state follows the entry's isBackBox flag.
            this.toolStripButtonBox.Checked = this.fSet[idx].isBackBox;
        }

        /// <summary>
        /// ボタン反映
        /// </summary>
        private void refButton(int idx)
        {
            // Brings the whole left toolbar in line with entry idx: outline buttons, colour
            // swatches, enabled states and the shadow toggle.
            setHuchiButton(idx);
            // ボタン存在しないなら背景色
            this.toolStripButtonC0.BackColor = SystemColors.Control;
            this.toolStripButtonC1.BackColor = SystemColors.Control;
            this.toolStripButtonC2.BackColor = SystemColors.Control;
            this.toolStripButtonC3.BackColor = SystemColors.Control;
            this.toolStripButtonC4.BackColor = SystemColors.Control;
            // Everything is disabled first, and each type then re-enables only what it uses. Type
            // n enables swatches C0 to Cn; thickness is enabled for types 1 to 4, and depth for
            // type 4 only.
            this.toolStripButtonC0.Enabled = false;
            this.toolStripButtonC1.Enabled = false;
            this.toolStripButtonC2.Enabled = false;
            this.toolStripButtonC3.Enabled = false;
            this.toolStripButtonC4.Enabled = false;
            this.toolStripSplitButtonHsize.Enabled = false;
            this.toolStripSplitButtonOkuyuki.Enabled = false;
            
            switch (this.fSet[idx].type)
            {
                case 0:
                    this.toolStripButtonC0.BackColor = this.fSet[idx].color0_0;
                    this.toolStripButtonBox.ForeColor = this.fSet[idx].color0_B;
                    this.toolStripButtonC0.Enabled = true;
                    this.toolStripButtonBox.Enabled = true;
                    break;
                case 1:
                    this.toolStripButtonC0.BackColor = this.fSet[idx].color1_0;
                    this.toolStripButtonC1.BackColor = this.fSet[idx].color1_1;
                    this.toolStripButtonBox.ForeColor = this.fSet[idx].color1_B;
                    this.toolStripButtonC0.Enabled = true;
                    this.toolStripButtonC1.Enabled = true;
                    this.toolStripButtonBox.Enabled = true;
                    this.toolStripSplitButtonHsize.Enabled = true;
                    break;
                case 2:
                    this.toolStripButtonC0.BackColor = this.fSet[idx].color2_0;
                    this.toolStripButtonC1.BackColor = this.fSet[idx].color2_1;
                    this.toolStripButtonC2.BackColor = this.fSet[idx].color2_2;
                    this.toolStripButtonBox.ForeColor = this.fSet[idx].color2_B;
                    this.toolStripButtonC0.Enabled = true;
                    this.toolStripButtonC1.Enabled = true;
                    this.toolStripButtonC2.Enabled = true;
                    this.toolStripButtonBox.Enabled = true;
                    this.toolStripSplitButtonHsize.Enabled = true;
                    break;
                case 3:
                    this.toolStripButtonC0.BackColor = this.fSet[idx].color3_0;
                    this.toolStripButtonC1.BackColor = this.fSet[idx].color3_1;
                    this.toolStripButtonC2.BackColor = this.fSet[idx].color3_2;
                    this.toolStripButtonC3.BackColor = this.fSet[idx].color3_3;
                    this.toolStripButtonBox.ForeColor = this.fSet[idx].color3_B;
                    this.toolStripButtonC0.Enabled = true;
                    this.toolStripButtonC1.Enabled = true;
                    this.toolStripButtonC2.Enabled = true;
                    this.toolStripButtonC3.Enabled = true;
                    this.toolStripButtonBox.Enabled = true;
                    this.toolStripSplitButtonHsize.Enabled = true;
                    break;
                case 4:
                    this.toolStripButtonC0.BackColor = this.fSet[idx].color4_0;
                    this.toolStripButtonC1.BackColor = this.fSet[idx].color4_1;
                    this.toolStripButtonC2.BackColor = this.fSet[idx].color4_2;
                    this.toolStripButtonC3.BackColor = this.fSet[idx].color4_3;
                    this.toolStripButtonC4.BackColor = this.fSet[idx].color4_4;
                    this.toolStripButtonBox.ForeColor = this.fSet[idx].color4_B;
                    this.toolStripButtonC0.Enabled = true;
                    this.toolStripButtonC1.Enabled = true;
                    this.toolStripButtonC2.Enabled = true;
                    this.toolStripButtonC3.Enabled = true;
                    this.toolStripButtonC4.Enabled = true;
                    this.toolStripButtonBox.Enabled = true;
                    this.toolStripSplitButtonHsize.Enabled = true;
                    this.toolStripSplitButtonOkuyuki.Enabled = true;
                    break;
            }
            // The shadow toggle follows the entry's isShadow flag.
            this.toolStripButtonK.Checked = this.fSet[idx].isShadow;
            // Label colours are recomputed after the swatch backgrounds are set, so every label
            // contrasts with its swatch.
            this.toolStripButtonC0.ForeColor = XorColor(this.toolStripButtonC0.BackColor);
            this.toolStripButtonC1.ForeColor = XorColor(this.toolStripButtonC1.BackColor);
            this.toolStripButtonC2.ForeColor = XorColor(this.toolStripButtonC2.BackColor);
            this.toolStripButtonC3.ForeColor = XorColor(this.toolStripButtonC3.BackColor);
            this.toolStripButtonC4.ForeColor = XorColor(this.toolStripButtonC4.BackColor);
        }

        /// <summary>
        /// エンコード情報取得
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            // Looks for an installed GDI+ encoder with an exact MIME type match; returns null when
            // none is found.
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo encoder in encoders)
            {
                if (encoder.MimeType == mimeType)
                {
                    return encoder;
                }
            }
            return null;
        }

        /// <summary>
        /// ファイル保存ボタン
        /// </summary>
        private void 名前を付けて保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button share saveFile.
            saveFile();
        }

        /// <summary>
        /// ファイル保存ボタン
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            // Same path as the menu item.
            saveFile();
        }

        /// <summary>
        /// ファイル保存
        /// </summary>
        private void saveFile()
        {
            // Nothing can be saved until a render has created _bmp.
            if (this._bmp != null)
            {
                saveFileDialog1.Title = "画像ファイルを保存";
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(
                    Environment.SpecialFolder.DesktopDirectory);

                // ファイル名設定
                saveFileDialog1.FileName = this.fSet[0].mojiretsu;
                // ファイルの種類
                saveFileDialog1.Filter =
                    "JPEG(*.jpg)|*.jpg|ビットマップ(*.bmp)|*.bmp|" +
                    "PNGファイル(*.png)|*.png|GIF(*.gif)|*.gif";
                //ダイアログが閉じる前にカレントディレクトリを復元
                saveFileDialog1.RestoreDirectory = true;
                //拡張子を付ける
                saveFileDialog1.AddExtension = true;

                // The default file name comes from the first entry's text, not the selected one.
                // With AddExtension set, the dialog appends the selected filter's extension when
                // none is typed.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fi = new System.IO.FileInfo(saveFileDialog1.FileName);
                    // The format is chosen from the extension, lower-cased so ".JPG" matches. Only
                    // .jpg, .bmp, .png and .gif are accepted.
                    switch (fi.Extension.ToLower())
                    {
                        case ".jpg":
                            // Jpeg image codec 
                            ImageCodecInfo myImageCodecInfo = GetEncoderInfo("image/jpeg");
                            // Create an Encoder object based on the GUID
                            // for the Quality parameter category.
                            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

                            // Create an EncoderParameters object.  
                            // An EncoderParameters object has an array of EncoderParameter 
                            // objects. In this case, there is only one 
                            // EncoderParameter object in the array.
                            EncoderParameters myEncoderParameters = new EncoderParameters(1);

                            // Save the bitmap as a JPG file with quality level 100.
                            myEncoderParameters.Param[0] = new EncoderParameter(myEncoder, 100L);
                            // Saves through the JPEG encoder with the quality parameter set to
                            // 100.
                            this._bmp.Save(saveFileDialog1.FileName, myImageCodecInfo, myEncoderParameters);
                            break;
                        case ".bmp":
                            this._bmp.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case ".png":
                            this._bmp.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        case ".gif":
                            this._bmp.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        // Any other extension only shows a warning, and no file is written.
                        default:
                            MessageBox.Show("拡張子(" + fi.Extension + ")に誤りがあります",
                                "画像ファイル保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 太字ボタン
        /// </summary>
        private void toolStripButtonB_Click(object sender, EventArgs e)
        {
            // CheckOnClick is not set in the designer, so each style handler flips Checked itself
            // and then lets refreshFont rebuild fontStyle.
            toolStripButtonB.Checked = !toolStripButtonB.Checked;
            refreshFont();
        }

        /// <summary>
        /// 斜体ボタン
        /// </summary>
        private void toolStripButtonI_Click(object sender, EventArgs e)
        {
            toolStripButtonI.Checked = !toolStripButtonI.Checked;
            refreshFont();
        }

        /// <summary>
        /// 下線ボタン
        /// </summary>
        private void toolStripButtonU_Click(object sender, EventArgs e)
        {
            toolStripButtonU.Checked = !toolStripButtonU.Checked;
            refreshFont();
        }

        /// <summary>
        /// 取消線ボタン
        /// </summary>
        private void toolStripButtonS_Click(object sender, EventArgs e)
        {
            toolStripButtonS.Checked = !toolStripButtonS.Checked;
            refreshFont();
        }

        /// <summary>
        /// 縦書きボタン
        /// </summary>
        private void toolStripButtonT_Click(object sender, EventArgs e)
        {
            toolStripButtonT.Checked = !toolStripButtonT.Checked;
            refreshFont();
        }

        /// <summary>
        /// 文字列操作変更
        /// </summary>
        private void pictureBoxMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Suppresses refreshFont while the toolbar is loaded below, since each control
            // assignment raises a change event. Without this, an event mid-load would write the
            // new text with the old font and style into the entry.
            this.refFontNoChg = true;

            int idxBack = this.fSetIndex;
            // A click on empty space returns -1, and the previous selection is restored below.
            this.fSetIndex = getMojiIndex(e.X, e.Y);

            if (this.fSetIndex == -1)
            {
                this.fSetIndex = idxBack;
            }
            else
            {
                // The size combo is a DropDownList, so setting its Text selects the matching item,
                // from 6 to 100.
                this.toolStripTextBoxMojiretsu.Text = this.fSet[this.fSetIndex].mojiretsu;
                this.toolStripComboBoxFontName.Text = this.fSet[this.fSetIndex].fontName;
                this.toolStripComboBoxFontSize.Text = this.fSet[this.fSetIndex].fontSize.ToString();
                this.toolStripButtonT.Checked = this.fSet[this.fSetIndex].isTagegaki;
                FontStyle fs = this.fSet[this.fSetIndex].fontStyle;
                // HasFlag tests each style bit on its own, so combined styles check several
                // toggles.
                this.toolStripButtonB.Checked = fs.HasFlag(FontStyle.Bold);
                this.toolStripButtonI.Checked = fs.HasFlag(FontStyle.Italic);
                this.toolStripButtonU.Checked = fs.HasFlag(FontStyle.Underline);
                this.toolStripButtonS.Checked = fs.HasFlag(FontStyle.Strikeout);
                // The outline toggles, colour buttons and shadow toggle follow the entry. The
                // thickness and depth menus are refreshed when their buttons are clicked.
                refButton(this.fSetIndex);
            }

            // From here on, toolbar changes go back to editing the newly selected entry.
            this.refFontNoChg = false;
        }

        /// <summary>
        /// 縁取りなしボタン
        /// </summary>
        private void toolStripButtonH0_Click(object sender, EventArgs e)
        {
            // refButton runs before refreshFont so the swatches show the palette of the new type,
            // which keeps its own colours.
            this.fSet[this.fSetIndex].type = 0;
            refButton(this.fSetIndex);
            refreshFont();
        }

        /// <summary>
        /// 一重縁取りボタン
        /// </summary>
        private void toolStripButtonH1_Click(object sender, EventArgs e)
        {
            this.fSet[this.fSetIndex].type = 1;
            refButton(this.fSetIndex);
            refreshFont();
        }

        /// <summary>
        /// 二重縁取りボタン
        /// </summary>
        private void toolStripButtonH2_Click(object sender, EventArgs e)
        {
            this.fSet[this.fSetIndex].type = 2;
            refButton(this.fSetIndex);
            refreshFont();
        }

        /// <summary>
        /// 三重縁取りボタン
        /// </summary>
        private void toolStripButtonH3_Click(object sender, EventArgs e)
        {
            this.fSet[this.fSetIndex].type = 3;
            refButton(this.fSetIndex);
            refreshFont();
        }

        /// <summary>
        /// 立体縁取りボタン
        /// </summary>
        private void toolStripButtonH4_Click(object sender, EventArgs e)
        {
            this.fSet[this.fSetIndex].type = 4;
            refButton(this.fSetIndex);
            refreshFont();
        }

        /// <summary>
        /// 影付きボタン
        /// </summary>
        private void toolStripButtonK_Click(object sender, EventArgs e)
        {
            // The shadow flag is stored directly; refButton keeps the toggle's checked state in
            // line with it.
            this.fSet[this.fSetIndex].isShadow = !this.fSet[this.fSetIndex].isShadow;
            refButton(this.fSetIndex);
            refreshFont();
        }

        /// <summary>
        /// カラー文字ボタン
        /// </summary>
        private void toolStripButtonC0_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current body colour of this entry's type.
            switch (this.fSet[this.fSetIndex].type)
            {
                case 0: this.colorDialog1.Color = this.fSet[this.fSetIndex].color0_0; break;
                case 1: this.colorDialog1.Color = this.fSet[this.fSetIndex].color1_0; break;
                case 2: this.colorDialog1.Color = this.fSet[this.fSetIndex].color2_0; break;
                case 3: this.colorDialog1.Color = this.fSet[this.fSetIndex].color3_0; break;
                case 4: this.colorDialog1.Color = this.fSet[this.fSetIndex].color4_0; break;
            }
            // On cancel nothing is stored and nothing is redrawn.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (this.fSet[this.fSetIndex].type)
                {
                    case 0: this.fSet[this.fSetIndex].color0_0 = this.colorDialog1.Color; break;
                    case 1: this.fSet[this.fSetIndex].color1_0 = this.colorDialog1.Color; break;
                    case 2: this.fSet[this.fSetIndex].color2_0 = this.colorDialog1.Color; break;
                    case 3: this.fSet[this.fSetIndex].color3_0 = this.colorDialog1.Color; break;
                    case 4: this.fSet[this.fSetIndex].color4_0 = this.colorDialog1.Color; break;
                }
                // Refresh the swatches, then redraw with the new colour.
                refButton(this.fSetIndex);
                refreshFont();
            }
        }

        /// <summary>
        /// 縁取り白ボタン
        /// </summary>
        private void toolStripButtonC1_Click(object sender, EventArgs e)
        {
            // Type 0 has no layer-1 colour; refButton keeps this button disabled for that type.
            switch (this.fSet[this.fSetIndex].type)
            {
                case 1: this.colorDialog1.Color = this.fSet[this.fSetIndex].color1_1; break;
                case 2: this.colorDialog1.Color = this.fSet[this.fSetIndex].color2_1; break;
                case 3: this.colorDialog1.Color = this.fSet[this.fSetIndex].color3_1; break;
                case 4: this.colorDialog1.Color = this.fSet[this.fSetIndex].color4_1; break;
            }
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (this.fSet[this.fSetIndex].type)
                {
                    case 1: this.fSet[this.fSetIndex].color1_1 = this.colorDialog1.Color; break;
                    case 2: this.fSet[this.fSetIndex].color2_1 = this.colorDialog1.Color; break;
                    case 3: this.fSet[this.fSetIndex].color3_1 = this.colorDialog1.Color; break;
                    case 4: this.fSet[this.fSetIndex].color4_1 = this.colorDialog1.Color; break;
                }
                refButton(this.fSetIndex);
                refreshFont();
            }
        }

        /// <summary>
        /// 外縁取り赤ボタン
        /// </summary>
        private void toolStripButtonC2_Click(object sender, EventArgs e)
        {
            // Layer 2 exists only for types 2 to 4, which are the only types that enable this
            // button.
            switch (this.fSet[this.fSetIndex].type)
            {
                case 2: this.colorDialog1.Color = this.fSet[this.fSetIndex].color2_2; break;
                case 3: this.colorDialog1.Color = this.fSet[this.fSetIndex].color3_2; break;
                case 4: this.colorDialog1.Color = this.fSet[this.fSetIndex].color4_2; break;
            }
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (this.fSet[this.fSetIndex].type)
                {
                    case 2: this.fSet[this.fSetIndex].color2_2 = this.colorDialog1.Color; break;
                    case 3: this.fSet[this.fSetIndex].color3_2 = this.colorDialog1.Color; break;
                    case 4: this.fSet[this.fSetIndex].color4_2 = this.colorDialog1.Color; break;
                }
                refButton(this.fSetIndex);
                refreshFont();
            }
        }

        /// <summary>
        /// 外縁取り白ボタン
        /// </summary>
        private void toolStripButtonC3_Click(object sender, EventArgs e)
        {
            // Layer 3 exists only for types 3 and 4.
            switch (this.fSet[this.fSetIndex].type)
            {
                case 3: this.colorDialog1.Color = this.fSet[this.fSetIndex].color3_3; break;
                case 4: this.colorDialog1.Color = this.fSet[this.fSetIndex].color4_3; break;
            }
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (this.fSet[this.fSetIndex].type)
                {
                    case 3: this.fSet[this.fSetIndex].color3_3 = this.colorDialog1.Color; break;
                    case 4: this.fSet[this.fSetIndex].color4_3 = this.colorDialog1.Color; break;
                }
                refButton(this.fSetIndex);
                refreshFont();
            }
        }

        /// <summary>
        /// （立体）中心縁取り赤ボタン
        /// </summary>
        private void toolStripButtonC4_Click(object sender, EventArgs e)
        {
            // Layer 4 exists only for type 4, the only type that enables C4.
            switch (this.fSet[this.fSetIndex].type)
            {
                case 4: this.colorDialog1.Color = this.fSet[this.fSetIndex].color4_4; break;
            }
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (this.fSet[this.fSetIndex].type)
                {
                    case 4: this.fSet[this.fSetIndex].color4_4 = this.colorDialog1.Color; break;
                }
                refButton(this.fSetIndex);
                refreshFont();
            }
        }

        /// <summary>
        /// 背景カラーボタン
        /// </summary>
        private void toolStripButtonBox_Click(object sender, EventArgs e)
        {
            // Each click toggles the box. The colour dialog opens only when the box is turned on,
            // and cancelling it keeps the box with its previous colour.
            this.fSet[this.fSetIndex].isBackBox = !this.fSet[this.fSetIndex].isBackBox;
            if (this.fSet[this.fSetIndex].isBackBox)
            {
                switch (this.fSet[this.fSetIndex].type)
                {
                    case 0: this.colorDialog1.Color = this.fSet[this.fSetIndex].color0_B; break;
                    case 1: this.colorDialog1.Color = this.fSet[this.fSetIndex].color1_B; break;
                    case 2: this.colorDialog1.Color = this.fSet[this.fSetIndex].color2_B; break;
                    case 3: this.colorDialog1.Color = this.fSet[this.fSetIndex].color3_B; break;
                    case 4: this.colorDialog1.Color = this.fSet[this.fSetIndex].color4_B; break;
                }
                if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    switch (this.fSet[this.fSetIndex].type)
                    {
                        case 0: this.fSet[this.fSetIndex].color0_B = this.colorDialog1.Color; break;
                        case 1: this.fSet[this.fSetIndex].color1_B = this.colorDialog1.Color; break;
                        case 2: this.fSet[this.fSetIndex].color2_B = this.colorDialog1.Color; break;
                        case 3: this.fSet[this.fSetIndex].color3_B = this.colorDialog1.Color; break;
                        case 4: this.fSet[this.fSetIndex].color4_B = this.colorDialog1.Color; break;
                    }
                }
            }
            refButton(this.fSetIndex);
            refreshFont();
        }

        /// <summary>
        /// VIEWサイズ変更後の処理
        /// </summary>
        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            // 画像表示調整
            this.Cursor = Cursors.WaitCursor;
            // Redraws at the new picture box size once the user finishes resizing.
            viewImage(true, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 背景ボタンクリック
        /// </summary>
        private void toolStripSplitButtonFormBack_Click(object sender, EventArgs e)
        {
            // Clicking the main part of the button opens the same menu as its arrow.
            this.toolStripSplitButtonFormBack.ShowDropDown();
        }

        /// <summary>
        /// 背景カラー変更ボタン
        /// </summary>
        private void 画面背景カラーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // カラー表示調整
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;

                // The two background menu items are checked as a pair, so only one shows as
                // active.
                this.画面背景カラーToolStripMenuItem.Checked = true;
                this.画面背景画像ToolStripMenuItem.Checked = false;
                this.backColor = this.colorDialog1.Color;
                // Clearing the path makes viewImage use the colour background.
                this.backImage = null;
                viewImage(true, false);  // 画像表示調整

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 背景画像変更ボタン
        /// </summary>
        private void 画面背景画像ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The open dialog starts in the user's Pictures folder.
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(
                    Environment.SpecialFolder.MyPictures);
            this.openFileDialog1.Filter =
                "JPEGファイル(*.jpg;*.jpeg)|*.jpg;*.jpeg|" +
                "ビットマップファイル(*.bmp)|*.bmp|" +
                "GIFファイル(*.gif)|*.gif|" +
                "PNGファイル(*.png)|*.png|" +
                "全てのファイル|*.*";
            this.openFileDialog1.Title = 
                "背景に使用する画像ファイルを選択してください";

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;

                this.画面背景カラーToolStripMenuItem.Checked = false;
                this.画面背景画像ToolStripMenuItem.Checked = true;
                // The path is kept so viewImage can check the file still exists on each redraw.
                this.backImage = this.openFileDialog1.FileName;
                Image oldImg = this.img;
                // The new image is loaded before the old one is disposed, so img never holds a
                // disposed image between the two steps.
                this.img = Image.FromFile(this.backImage);
                // メモリ開放
                if (oldImg != null)
                {
                    oldImg.Dispose();
                }
                viewImage(true, false);  // 画像表示調整

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 縁取り太さボタン
        /// </summary>
        private void toolStripSplitButtonHsize_Click(object sender, EventArgs e)
        {
            // Checks the menu item that matches the current entry's thickness before showing the
            // menu.
            細いToolStripMenuItem.Checked = false;
            普通ToolStripMenuItem.Checked = false;
            太いToolStripMenuItem.Checked = false;
            switch (this.fSet[this.fSetIndex].huchiSize)
            {
                case 1:
                    細いToolStripMenuItem.Checked = true;
                    break;
                case 2:
                    普通ToolStripMenuItem.Checked = true;
                    break;
                case 3:
                    太いToolStripMenuItem.Checked = true;
                    break;
            }
            this.toolStripSplitButtonHsize.ShowDropDown();
        }

        /// <summary>
        /// 縁取り太さ細いボタン
        /// </summary>
        private void 細いToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            this.細いToolStripMenuItem.Checked = true;
            this.普通ToolStripMenuItem.Checked = false;
            this.太いToolStripMenuItem.Checked = false;
            // Stored directly, then viewImage runs without refreshFont, so toolbar text and font
            // are not read again.
            this.fSet[this.fSetIndex].huchiSize = 1;
            viewImage(true, false);  // 画像表示調整

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 縁取り太さ普通ボタン
        /// </summary>
        private void 普通ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            this.細いToolStripMenuItem.Checked = false;
            this.普通ToolStripMenuItem.Checked = true;
            this.太いToolStripMenuItem.Checked = false;
            // Normal thickness is 2 px per layer.
            this.fSet[this.fSetIndex].huchiSize = 2;
            viewImage(true, false);  // 画像表示調整

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 縁取り太さ太いボタン
        /// </summary>
        private void 太いToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            this.細いToolStripMenuItem.Checked = false;
            this.普通ToolStripMenuItem.Checked = false;
            this.太いToolStripMenuItem.Checked = true;
            // Thick is 3 px per layer; the outer layer of type 3 then reaches 9 px.
            this.fSet[this.fSetIndex].huchiSize = 3;
            viewImage(true, false);  // 画像表示調整

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 奥行き幅小ボタン
        /// </summary>
        private void 小ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            this.小ToolStripMenuItem.Checked = true;
            this.中ToolStripMenuItem.Checked = false;
            this.大ToolStripMenuItem.Checked = false;
            // Small depth is 1 px, which gives two stamps per layer along the diagonal.
            this.fSet[this.fSetIndex].okuyukiSize = 1;
            viewImage(true, false);  // 画像表示調整

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 奥行き幅中ボタン
        /// </summary>
        private void 中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            this.小ToolStripMenuItem.Checked = false;
            this.中ToolStripMenuItem.Checked = true;
            this.大ToolStripMenuItem.Checked = false;
            // Medium depth is 3 px, which gives four stamps per layer.
            this.fSet[this.fSetIndex].okuyukiSize = 3;
            viewImage(true, false);  // 画像表示調整

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 奥行き幅大ボタン
        /// </summary>
        private void 大ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            this.小ToolStripMenuItem.Checked = false;
            this.中ToolStripMenuItem.Checked = false;
            this.大ToolStripMenuItem.Checked = true;
            // Large depth is 5 px, which gives six stamps per layer.
            this.fSet[this.fSetIndex].okuyukiSize = 5;
            viewImage(true, false);  // 画像表示調整

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 奥行き幅ボタン
        /// </summary>
        private void toolStripSplitButtonOkuyuki_ButtonClick(object sender, EventArgs e)
        {
            小ToolStripMenuItem.Checked = false;
            中ToolStripMenuItem.Checked = false;
            大ToolStripMenuItem.Checked = false;
            // Matches the depth values 1, 3 and 5 that the menu handlers set.
            switch (this.fSet[this.fSetIndex].okuyukiSize)
            {
                case 1:
                    小ToolStripMenuItem.Checked = true;
                    break;
                case 3:
                    中ToolStripMenuItem.Checked = true;
                    break;
                case 5:
                    大ToolStripMenuItem.Checked = true;
                    break;
            }
            this.toolStripSplitButtonOkuyuki.ShowDropDown();
        }
    }
}
