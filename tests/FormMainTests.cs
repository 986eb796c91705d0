/*
 * Drives FormMain through its real UI in xUnit tests. Each test starts the form on an STA thread
 * of its own, reaches private controls and protected handlers by reflection, and answers modal
 * dialogs from a Forms timer. It judges each result by counting, or bounding, exactly matching
 * pixels of known colours in the picture box's rendering. Dialog answers must be armed before the
 * click that opens the dialog, because that click blocks until the dialog closes. A failure inside
 * an answer is kept in a thread-static slot and rethrown on the test thread by WithForm.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Mojisaku;
using Xunit;

public class FormMainTests
{
    /// <summary>
    /// The tests expect new strings to use Body as their colour, since C0's back colour is checked
    /// against it. They expect Box as the colour of the box drawn round the string.
    /// </summary>
    static readonly Color Body = Color.FromArgb(255, 0, 0);
    static readonly Color Box = Color.FromArgb(136, 136, 255);

    // Runs body once the form is shown, on a UI thread of its own, as Program runs the form.
    static void WithForm(Action<FormMain> body)
    {
        // This is written on the UI thread and read after Join, which orders the write before the
        // read.
        Exception error = null;
        // Each call gets a fresh thread with its own message loop, so the form runs as it does
        // under Program.
        Thread thread = new Thread(() =>
        {
            FormMain form = new FormMain();
            // Shown fires once the form is first displayed, so its controls have handles and are
            // laid out before the body acts on them.
            form.Shown += (s, e) =>
            {
                try { body(form); }
                catch (Exception ex) { error = ex; }
                // answerError is set on this same UI thread by a failing dialog answer. It takes
                // priority because that answer closed the dialog early, and the body then fails
                // for a less telling reason. Being thread-static, it starts out null on each new
                // test thread.
                error = answerError ?? error;
                // Closing ends Application.Run. The check covers a body that has already closed
                // the form itself, as the exit test does.
                if (!form.IsDisposed) form.Close();
            };
            Application.Run(form);
        });
        // Windows Forms and its common dialogs need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // Rethrows on the test thread, keeping the UI thread's stack trace, so xUnit reports the
        // original assertion.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    static T Get<T>(object owner, string name)
    {
        // Reads a private instance field by its exact name. With a wrong name, GetField returns
        // null and this line throws.
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    static void Raise(Control control, string method, EventArgs args)
    {
        // Calls a protected On… handler directly, as if Windows had raised the event, without
        // moving the real pointer.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
    }

    static void Mouse(FormMain form, string method, MouseButtons button, int x, int y)
    {
        // Sends one click with no wheel delta to the picture box. The coordinates are in
        // picture-box pixels.
        Raise(Get<PictureBox>(form, "pictureBoxMain"), method, new MouseEventArgs(button, 1, x, y, 0));
    }

    static void Click(FormMain form, string item)
    {
        // PerformClick runs the Click handlers synchronously, so any modal dialog they open keeps
        // this call waiting until it is answered.
        Get<ToolStripItem>(form, item).PerformClick();
    }

    /// <summary>
    /// Holds an exception from a dialog answer. It is thread-static, so each test's UI thread sees
    /// only its own.
    /// </summary>
    [ThreadStatic] static Exception answerError;

    // Answers the next modal dialog from a Forms timer, while the click that opens it runs.
    static void Answer(Action<Form> answer)
    {
        // A Forms timer ticks on the UI thread through the modal dialog's own message loop, which
        // lets the answer run while the opening click is still blocked.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Ticks that find no visible modal form return and try again 50 ms later.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialog == null) return;
            // Disposing the timer first stops further ticks, so the answer runs once, and a nested
            // Answer started inside it gets a timer of its own.
            timer.Dispose();
            try { answer(dialog); }
            catch (Exception ex)
            {
                // The error is kept for WithForm, and the dialog is closed so the blocked click
                // can return.
                answerError = ex;
                dialog.Close();
            }
        };
        timer.Start();
    }

    static T[] All<T>(Control parent)
    {
        // Returns only the parent's direct children, not controls nested inside other containers.
        return parent.Controls.OfType<T>().ToArray();
    }

    static void Press(Form dialog, string text)
    {
        // First throws if no direct child button has exactly this text.
        All<Button>(dialog).First(b => b.Text == text).PerformClick();
    }

    // The colour dialog: the colour is typed into its Red, Green and Blue boxes, then OK.
    static void PickColor(Color color)
    {
        Answer(dialog =>
        {
            // The direct text boxes at indexes 3, 4 and 5 are taken as Red, Green and Blue, in
            // that order.
            TextBox[] boxes = All<TextBox>(dialog);
            int[] values = { color.R, color.G, color.B };
            for (int i = 0; i < 3; i++)
            {
                // A key press is raised on each box before its text is set, as it would be when
                // typing.
                Raise(boxes[3 + i], "OnKeyPress", new KeyPressEventArgs('0'));
                boxes[3 + i].Text = values[i].ToString();
            }
            Press(dialog, "OK");
        });
    }

    // The file dialog: the file name is typed in, then the button pressed; returns the name it offered.
    // A dialog that follows it is answered by then.
    static Func<string> PickFile(string path, string button, Action<Form> then = null)
    {
        string offered = null;
        Answer(dialog =>
        {
            // The second combo box holds the file name. Its text before the change is kept as the
            // name the dialog offered.
            ComboBox name = All<ComboBox>(dialog)[1];
            offered = name.Text;
            name.Text = path;
            // The follow-up answer is armed before the button press, because the press may open
            // that dialog and block.
            if (then != null) Answer(then);
            Press(dialog, button);
        });
        // The caller reads the name through this function after the click, since the answer fills
        // it in later.
        return () => offered;
    }

    // The picture as pictureBoxMain paints it.
    static Bitmap Picture(FormMain form)
    {
        PictureBox box = Get<PictureBox>(form, "pictureBoxMain");
        Bitmap bmp = new Bitmap(box.Width, box.Height);
        // Renders the box at its own size, including what it paints, into a new bitmap.
        box.DrawToBitmap(bmp, new Rectangle(0, 0, box.Width, box.Height));
        return bmp;
    }

    static int Count(Bitmap bmp, Color color)
    {
        int n = 0;
        for (int y = 0; y < bmp.Height; y++)
            for (int x = 0; x < bmp.Width; x++)
                if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb()) n++;
        return n;
    }

    // The smallest rectangle holding every pixel of the colour.
    static Rectangle Area(Bitmap bmp, Color color)
    {
        // The starting values make the first hit set all four edges. For hits at (3,5) and (7,9),
        // left is 3, top 5, right 7 and bottom 9. FromLTRB then adds one to the far edges, giving
        // a 5×5 rectangle at (3,5).
        int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
        for (int y = 0; y < bmp.Height; y++)
            for (int x = 0; x < bmp.Width; x++)
                if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                {
                    left = Math.Min(left, x); top = Math.Min(top, y);
                    right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                }
        // If no pixel matched, right is still -1 and the result is Rectangle.Empty.
        return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
    }

    [Fact]
    public void StartShowsFirstStringDrawn()
    {
        WithForm(form =>
        {
            // On start, the test expects a font list, the first string's text, an enabled save
            // button and a first rendering with both colours.
            Assert.Contains("ＭＳ ゴシック", Get<ToolStripComboBox>(form, "toolStripComboBoxFontName").Items.Cast<object>());
            Assert.Equal("文字列１", Get<ToolStripTextBox>(form, "toolStripTextBoxMojiretsu").Text);
            Assert.True(Get<ToolStripButton>(form, "toolStripButtonSave").Enabled);
            Bitmap picture = Picture(form);
            Assert.True(Count(picture, Body) > 0);
            Assert.True(Count(picture, Box) > 0);
        });
    }

    [Fact]
    public void AboutBoxShowsNameAndVersionAndOkClosesIt()
    {
        WithForm(form =>
        {
            string title = null, text = null;
            // The answer is armed before the menu click that opens the dialog.
            Answer(dialog =>
            {
                title = dialog.Text;
                text = string.Join(" ", All<Label>(dialog).Select(l => l.Text));
                Press(dialog, "OK");
            });
            Click(form, "バージョン情報AToolStripMenuItem");
            Assert.Equal("バージョン情報", title);
            Assert.Contains("文字作", text);
            Assert.Contains(typeof(FormMain).Assembly.GetName().Version.ToString(), text);
            // After OK, the about form is expected to have left OpenForms.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AboutBox);
        });
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
        WithForm(form =>
        {
            Click(form, "終了XToolStripMenuItem");
            // No form is expected to remain open. WithForm then skips its own Close, because the
            // closed form is disposed.
            Assert.Empty(Application.OpenForms.Cast<Form>());
        });
    }

    [Fact]
    public void EditingTheStringRedrawsIt()
    {
        WithForm(form =>
        {
            Rectangle start = Area(Picture(form), Box);
            // Setting Text directly relies on the form redrawing when the text changes, with no
            // key presses.
            Get<ToolStripTextBox>(form, "toolStripTextBoxMojiretsu").Text = "文字";
            Rectangle shorter = Area(Picture(form), Box);
            Assert.True(shorter.Width < start.Width);
            // "60" must be one of the size list's items for this to select it.
            Get<ToolStripComboBox>(form, "toolStripComboBoxFontSize").SelectedItem = "60";
            Rectangle bigger = Area(Picture(form), Box);
            Assert.True(bigger.Height > shorter.Height);

            int before = Count(Picture(form), Body);
            // Each of the four buttons is expected to change the body pixel count from the state
            // before it.
            foreach (string style in new[] { "toolStripButtonB", "toolStripButtonI", "toolStripButtonU", "toolStripButtonS" })
            {
                Click(form, style);
                int after = Count(Picture(form), Body);
                Assert.NotEqual(before, after);
                before = after;
            }
            Get<ToolStripComboBox>(form, "toolStripComboBoxFontName").SelectedItem = "IPAMincho";
            Assert.NotEqual(before, Count(Picture(form), Body));

            Click(form, "toolStripButtonT");
            Rectangle vertical = Area(Picture(form), Box);
            Assert.True(vertical.Height > vertical.Width);
            // 60 / 5 is 12, and the box reaches one pixel out from the string, so its left edge is
            // expected at 11.
            Assert.Equal(60 / 5 - 1, vertical.X);  // the box moves right by a fifth of the size
        });
    }

    [Fact]
    public void AddingStringsNumbersPlacesAndLimitsThem()
    {
        WithForm(form =>
        {
            ToolStripTextBox text = Get<ToolStripTextBox>(form, "toolStripTextBoxMojiretsu");
            Rectangle first = Area(Picture(form), Box);
            Click(form, "toolStripButtonAdd");
            Assert.Equal("文字列２", text.Text);
            Rectangle two = Area(Picture(form), Box);
            // Each string added is expected to widen and heighten the area covered by all boxes by
            // 50 pixels. Six strings, five steps, give 200.
            Assert.Equal(new Rectangle(first.X, first.Y, first.Width + 50, first.Height + 50), two);
            for (int i = 3; i <= 6; i++) Click(form, "toolStripButtonAdd");
            Rectangle six = Area(Picture(form), Box);
            Assert.Equal(new Rectangle(first.X, first.Y, first.Width + 200, first.Height + 200), six);
            // Adding stays enabled through the click that makes the twentieth string, and is
            // expected to turn off once that string exists.
            for (int i = 7; i <= 20; i++)
            {
                Assert.True(Get<ToolStripButton>(form, "toolStripButtonAdd").Enabled);
                Click(form, "toolStripButtonAdd");
            }
            Assert.Equal("文字列２０", text.Text);
            Assert.False(Get<ToolStripButton>(form, "toolStripButtonAdd").Enabled);
        });
    }

    [Fact]
    public void ClickingAStringSelectsIt()
    {
        WithForm(form =>
        {
            ToolStripTextBox text = Get<ToolStripTextBox>(form, "toolStripTextBoxMojiretsu");
            Click(form, "toolStripButtonAdd");
            Click(form, "toolStripButtonB");
            // The second string is given distinct settings, so that selecting the first can be
            // told apart by the buttons' states.
            Click(form, "toolStripButtonH0");
            Click(form, "toolStripButtonK");

            // (10,10) lies on the first string only.
            Mouse(form, "OnMouseDown", MouseButtons.Left, 10, 10);
            Assert.Equal("文字列１", text.Text);
            Assert.False(Get<ToolStripButton>(form, "toolStripButtonB").Checked);
            Assert.True(Get<ToolStripButton>(form, "toolStripButtonH1").Checked);
            Assert.False(Get<ToolStripButton>(form, "toolStripButtonK").Checked);
            Assert.True(Get<ToolStripButton>(form, "toolStripButtonC1").Enabled);
            // C0's back colour is expected to show the selected string's body colour.
            Assert.Equal(Body, Get<ToolStripButton>(form, "toolStripButtonC0").BackColor);

            // A click on empty space is expected to keep the current selection.
            Mouse(form, "OnMouseDown", MouseButtons.Left, 600, 400);
            Assert.Equal("文字列１", text.Text);
            // The first string's text is changed so that selecting it again can be recognised.
            text.Text = "文字列１＋";
            // (100,80) lies only on the second string, which sits 50 pixels right of and below the
            // first.
            Mouse(form, "OnMouseDown", MouseButtons.Left, 100, 80);
            Assert.Equal("文字列２", text.Text);
            Assert.True(Get<ToolStripButton>(form, "toolStripButtonB").Checked);
            Mouse(form, "OnMouseDown", MouseButtons.Left, 60, 50);
            Assert.Equal("文字列１＋", text.Text);  // where both lie, the first string is taken
        });
    }

    [Fact]
    public void DraggingAStringMovesItWithTheGrabOffset()
    {
        WithForm(form =>
        {
            Rectangle start = Area(Picture(form), Box);
            Mouse(form, "OnMouseDown", MouseButtons.Left, 10, 10);
            // Moves in 10-pixel steps from the grab point, 100 pixels in all along each axis.
            for (int p = 10; p <= 110; p += 10)
            {
                Mouse(form, "OnMouseMove", MouseButtons.Left, p, p);
            }
            Bitmap dragging = Picture(form);
            // While dragging, no box is drawn, and the body's top-left is expected at (100,100).
            Assert.Equal(0, Count(dragging, Box));
            Assert.Equal(new Point(100, 100), Area(dragging, Body).Location);

            // Leaving the picture is expected to end the drag and bring the box back.
            Raise(Get<PictureBox>(form, "pictureBoxMain"), "OnMouseLeave", EventArgs.Empty);
            // The box reaches one pixel out from the string; at the start the picture's edge cut that off.
            Assert.Equal(new Rectangle(99, 99, start.Width + 1, start.Height + 1), Area(Picture(form), Box));
        });
    }

    [Fact]
    public void OutlineTypesEnableTheirButtonsAndDrawTheirRings()
    {
        WithForm(form =>
        {
            string[] colours = { "toolStripButtonC0", "toolStripButtonC1", "toolStripButtonC2", "toolStripButtonC3", "toolStripButtonC4" };
            // Types 2 and 4 look for pure blue in place of Box. reach gives how many pixels
            // further right each type's outermost colour ends than the type-0 box.
            Color[] boxes = { Box, Box, Color.FromArgb(0, 0, 255), Box, Color.FromArgb(0, 0, 255) };
            int[] reach = { 0, 1, 2, 3, 4 + 1 };
            int right = 0;
            for (int type = 0; type <= 4; type++)
            {
                Click(form, "toolStripButtonH" + type);
                for (int c = 0; c <= 4; c++)
                {
                    // Colour buttons up to the type number are enabled; for example, type 2
                    // enables C0, C1 and C2.
                    Assert.Equal(c <= type, Get<ToolStripButton>(form, colours[c]).Enabled);
                }
                // The thickness button is expected from type 1 on, and the depth button only at
                // type 4.
                Assert.Equal(type >= 1, Get<ToolStripSplitButton>(form, "toolStripSplitButtonHsize").Enabled);
                Assert.Equal(type == 4, Get<ToolStripSplitButton>(form, "toolStripSplitButtonOkuyuki").Enabled);
                // Each ring reaches one pixel further out, and the depth one more.
                if (type == 0) right = Area(Picture(form), boxes[0]).Right;
                Assert.Equal(right + reach[type], Area(Picture(form), boxes[type]).Right);
            }

            // K is expected to draw black and to push type 4's right edge 10 pixels further out.
            Click(form, "toolStripButtonK");
            Assert.True(Get<ToolStripButton>(form, "toolStripButtonK").Checked);
            Assert.True(Count(Picture(form), Color.FromArgb(0, 0, 0)) > 0);
            Assert.Equal(right + 5 + 10, Area(Picture(form), boxes[4]).Right);
            Click(form, "toolStripButtonK");
            Assert.Equal(0, Count(Picture(form), Color.FromArgb(0, 0, 0)));

            // The depth menu starts on 小. With 大, the edge is expected at right + 4 + 5, against
            // right + 4 + 1 with 小.
            Get<ToolStripSplitButton>(form, "toolStripSplitButtonOkuyuki").PerformButtonClick();
            Assert.True(Get<ToolStripMenuItem>(form, "小ToolStripMenuItem").Checked);
            Click(form, "大ToolStripMenuItem");
            Assert.Equal(right + 4 + 5, Area(Picture(form), boxes[4]).Right);
            Click(form, "toolStripButtonH1");
            Get<ToolStripSplitButton>(form, "toolStripSplitButtonHsize").PerformClick();
            Assert.True(Get<ToolStripMenuItem>(form, "細いToolStripMenuItem").Checked);
            Click(form, "太いToolStripMenuItem");
            // Type 1 with 太い is expected to reach 3 pixels out rather than 1.
            Assert.Equal(right + 3, Area(Picture(form), Box).Right);

            // A new string's menus show its own thickness and depth.
            Click(form, "toolStripButtonAdd");
            // A newly added string is expected to start again at 細い and 小.
            Get<ToolStripSplitButton>(form, "toolStripSplitButtonHsize").PerformClick();
            Assert.True(Get<ToolStripMenuItem>(form, "細いToolStripMenuItem").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "太いToolStripMenuItem").Checked);
            Click(form, "toolStripButtonH4");
            Get<ToolStripSplitButton>(form, "toolStripSplitButtonOkuyuki").PerformButtonClick();
            Assert.True(Get<ToolStripMenuItem>(form, "小ToolStripMenuItem").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "大ToolStripMenuItem").Checked);
        });
    }

    [Fact]
    public void ColourButtonsStoreTheChosenColour()
    {
        WithForm(form =>
        {
            ToolStripButton body = Get<ToolStripButton>(form, "toolStripButtonC0");
            Color chosen = Color.FromArgb(10, 20, 30);
            // The colour is queued before the click, and the click opens the dialog that takes it.
            PickColor(chosen);
            body.PerformClick();
            Assert.Equal(chosen, body.BackColor);
            // The fore colour is expected to be each channel's complement: 255 − 10, 255 − 20 and
            // 255 − 30.
            Assert.Equal(Color.FromArgb(245, 235, 225), body.ForeColor);
            Assert.True(Count(Picture(form), chosen) > 0);
            // No pixel is expected to keep the old body colour.
            Assert.Equal(0, Count(Picture(form), Body));

            Color ring = Color.FromArgb(0, 200, 0);
            PickColor(ring);
            Click(form, "toolStripButtonC1");
            Assert.True(Count(Picture(form), ring) > 0);

            ToolStripButton box = Get<ToolStripButton>(form, "toolStripButtonBox");
            // Clicking while the box is checked is expected to turn it off without a dialog.
            box.PerformClick();
            Assert.False(box.Checked);
            Assert.Equal(0, Count(Picture(form), Box));
            // Clicking while unchecked opens a colour dialog. Cancel is expected to turn the box
            // back on in its previous colour.
            Answer(dialog => Press(dialog, "Cancel"));
            box.PerformClick();
            Assert.True(box.Checked);
            Assert.True(Count(Picture(form), Box) > 0);
            box.PerformClick();
            Color back = Color.FromArgb(1, 2, 3);
            // The box is turned on again, this time with a new colour, which it is expected to be
            // drawn in.
            PickColor(back);
            box.PerformClick();
            Assert.True(Count(Picture(form), back) > 0);
        });
    }

    [Fact]
    public void ScreenBackgroundTakesAColourOrAFittedImage()
    {
        WithForm(form =>
        {
            Color green = Color.FromArgb(0, 128, 0);
            PickColor(green);
            Click(form, "画面背景カラーToolStripMenuItem");
            Assert.True(Get<ToolStripMenuItem>(form, "画面背景カラーToolStripMenuItem").Checked);
            PictureBox box = Get<PictureBox>(form, "pictureBoxMain");
            // The bottom-right pixel is taken as background, away from the string.
            Assert.Equal(green.ToArgb(), Picture(form).GetPixel(box.Width - 1, box.Height - 1).ToArgb());

            // A wide picture fills the picture box's width, a tall one its height.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            Color magenta = Color.FromArgb(255, 0, 255);
            foreach (Size size in new[] { new Size(200, 100), new Size(100, 200) })
            {
                using (Bitmap image = new Bitmap(size.Width, size.Height))
                {
                    using (Graphics g = Graphics.FromImage(image)) g.Clear(magenta);
                    image.Save(file);
                }
                // The file is queued before the menu click that opens the file dialog.
                PickFile(file, "Open");
                Click(form, "画面背景画像ToolStripMenuItem");
                Assert.True(Get<ToolStripMenuItem>(form, "画面背景画像ToolStripMenuItem").Checked);
                Assert.False(Get<ToolStripMenuItem>(form, "画面背景カラーToolStripMenuItem").Checked);
                Size drawn = Area(Picture(form), magenta).Size;
                // The fit keeps the 2:1 ratio: a 200×100 image in a box W wide is drawn W by W /
                // 2, and a 100×200 image H / 2 by H.
                Size fitted = size.Width > size.Height ? new Size(box.Width, box.Width / 2) : new Size(box.Height / 2, box.Height);
                // Scaling may blend the edge pixels.
                Assert.InRange(drawn.Width, fitted.Width - 4, fitted.Width);
                Assert.InRange(drawn.Height, fitted.Height - 4, fitted.Height);
            }

            // Once the file has gone, the colour fills the picture again.
            File.Delete(file);
            // Any redraw, here one from B, is expected to fall back to the colour once the file is
            // gone.
            Click(form, "toolStripButtonB");
            Assert.Equal(green.ToArgb(), Picture(form).GetPixel(box.Width - 1, box.Height - 1).ToArgb());
        });
    }

    [Fact]
    public void SavingWritesThePictureInTheFormatOfItsExtension()
    {
        WithForm(form =>
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Png, ImageFormat.Gif };
            string[] extensions = { ".jpg", ".bmp", ".png", ".gif" };
            for (int i = 0; i < formats.Length; i++)
            {
                string file = Path.Combine(folder, "picture" + extensions[i]);
                Func<string> offered = PickFile(file, "Save");
                // Alternates between the save button and the save-as menu. Both are expected to
                // offer the first string's text as the file name.
                Click(form, i % 2 == 0 ? "toolStripButtonSave" : "名前を付けて保存SToolStripMenuItem");
                Assert.Equal("文字列１", offered());
                using (Image saved = Image.FromFile(file))
                {
                    // The format is checked through the image's raw format GUID, not through the
                    // file name.
                    Assert.Equal(formats[i].Guid, saved.RawFormat.Guid);
                }
            }
            // Quality 100 writes a larger file than the encoder's default quality.
            using (Image png = Image.FromFile(Path.Combine(folder, "picture.png")))
            using (MemoryStream usual = new MemoryStream())
            {
                // The saved PNG is expected to contain the box colour.
                Assert.True(Count(new Bitmap(png), Box) > 0);
                png.Save(usual, ImageFormat.Jpeg);
                // The form's JPEG is expected to be more than one and a half times the size of one
                // written with the default encoder settings.
                Assert.True(new FileInfo(Path.Combine(folder, "picture.jpg")).Length > usual.Length * 3 / 2);
            }

            string wrong = Path.Combine(folder, "picture.txt");
            string warning = null;
            // A .txt name is expected to raise a message box after the file dialog. Its text is
            // read from a msgbox_text field on that box.
            PickFile(wrong, "Save", box =>
            {
                warning = Get<string>(box, "msgbox_text");
                Press(box, "OK");
            });
            Click(form, "toolStripButtonSave");
            Assert.Equal("拡張子(.txt)に誤りがあります", warning);
            // Only the four earlier files are expected, so the wrong name wrote nothing.
            Assert.Equal(4, Directory.GetFiles(folder).Length);
            Directory.Delete(folder, true);
        });
    }

    [Fact]
    public void ResizeEndRedrawsAtTheNewSize()
    {
        WithForm(form =>
        {
            PictureBox box = Get<PictureBox>(form, "pictureBoxMain");
            // The background grey that a full redraw is expected to show at the picture's corner.
            Color back = Color.FromArgb(208, 208, 208);
            // The pointer is kept off the picture, whose first mouse event would redraw it.
            Cursor.Position = new Point(0, 0);
            Raise(box, "OnMouseLeave", EventArgs.Empty);
            form.Size = new Size(form.Width + 100, form.Height + 100);
            // Processes the resize and layout messages before the pixel check.
            Application.DoEvents();
            // Before ResizeEnd, the newly exposed corner is expected not yet to be redrawn in
            // grey.
            Assert.NotEqual(back.ToArgb(), Picture(form).GetPixel(box.Width - 1, box.Height - 1).ToArgb());
            Raise(form, "OnResizeEnd", EventArgs.Empty);
            // After ResizeEnd, the redraw is expected to reach the new bottom-right corner.
            Assert.Equal(back.ToArgb(), Picture(form).GetPixel(box.Width - 1, box.Height - 1).ToArgb());
        });
    }
}
