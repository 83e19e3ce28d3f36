/*
 * xUnit tests that drive the main window through reflection without ever showing it. Start creates
 * the form and runs Form1_Load. Open then writes a settings file with Ini, queues a reply with
 * Answer and calls fnSetIniFile, so a test begins with a 64 × 48 board unless its lines say
 * otherwise. A WinForms timer answers modal dialogs inside their message loops and records each
 * title or message in m_seen, where the tests look for unwanted messages. Parallel runs are off
 * because dialogs are found through the process-wide Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FVIL.Data;
using FVIL.GDI;
using FVIL.Video;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FVC07_1chSample.Tests
{
    /// <summary>
    /// One test for each thing the main window does, then the error paths they rest on. Every test
    /// but the first begins behind the licence check, as the program does after it.
    /// </summary>
    public class Form_FVC071CHSAMPLETests : IDisposable
    {
        /// <summary>
        /// Includes non-public members, since the tests read the form's private controls and fields
        /// and call its private handlers.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own temporary folder
        /// and its files never clash.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Title of each dialog and text of each message box, in the order the answer timer met
        /// them.
        /// </summary>
        private readonly List<string> m_seen = new List<string>();
        private Form_FVC071CHSAMPLE m_form;
        /// <summary>
        /// Created by the first Answer call and then reused. Later calls only change m_input and
        /// m_button.
        /// </summary>
        private Timer m_answer;
        private string m_input;
        /// <summary>
        /// The button pressed when no answer was queued. The timer resets to it after each press,
        /// so a dialog nobody expected is cancelled.
        /// </summary>
        private string m_button = "Cancel";

        public Form_FVC071CHSAMPLETests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            m_answer?.Dispose();
            m_form?.Dispose();
            // Recursive, because tests leave settings files and saved images in the folder.
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void Start_LicenceRefused_ClosesBeforeAnyBoardIsOpened()
        {
            // The user presses OK first: it stays disabled, so only Cancel closes the dialog.
            Answer(null, "OK");
            // Program is an internal static class and Main has no access modifier, so it is
            // private. That is why the lookup uses NonPublic.
            MethodInfo main = typeof(Form_FVC071CHSAMPLE).Assembly.GetType("FVC07_1chSample.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

            // Application.Run only returns once the main window closes, so this call ends only if
            // refusing the licence closes the window. The title is recorded twice: the first tick
            // presses the disabled OK, which does nothing, and the second tick presses Cancel.
            main.Invoke(null, null);

            // Only the licence dialog came up: the settings dialog that opens the board never did.
            Assert.Equal(new[] { "ライセンスチェック", "ライセンスチェック" }, m_seen);
        }

        [Fact]
        public void OpenBoard_EveryControlShowsTheFilesSetting()
        {
            Open("Width=32\nHeight=16\nTrigger=3\nExposureTime=2000\nCycleTimeMode=1\nCycleTime=3000\nLsEnable=1\nEncEnable=1\n"
                + "Signal=1\nMlt=2\nStart=2\nPulse=1\nInit=1\nComp1=123\nComp2=456\nCntenb=2\nSwapab=1");

            // Only the settings dialog appeared; opening raised no error message.
            Assert.Equal(new[] { "Iniファイル選択" }, m_seen);
            // Each combo index equals the file's raw number (Trigger=3 gives index 3).
            // NumericUpDown values are decimal, hence 2000m. LsEnable=1 shows as a checked box.
            Assert.Equal(new object[] { 3, 1, 2000m, 3000m, true, 1, 1, 2, 2, 1, 1, 123m, 456m, 2, 1 }, new object[] {
                Get<ComboBox>("ComboBoxTrigger").SelectedIndex, Get<ComboBox>("ComboBoxCycleTimeMode").SelectedIndex,
                Get<NumericUpDown>("NumericUpDownExposure").Value, Get<NumericUpDown>("NumericUpDownCycleTime").Value,
                Get<CheckBox>("CheckLineSensorMode").Checked, Get<ComboBox>("ComboBoxEncMode").SelectedIndex,
                Get<ComboBox>("ComboBoxSignal").SelectedIndex, Get<ComboBox>("ComboBoxMlt").SelectedIndex,
                Get<ComboBox>("ComboBoxStart").SelectedIndex, Get<ComboBox>("ComboBoxPulse").SelectedIndex,
                Get<ComboBox>("ComboBoxInit").SelectedIndex, Get<NumericUpDown>("NumericUpDownComp1").Value,
                Get<NumericUpDown>("NumericUpDownComp2").Value, Get<ComboBox>("ComboBoxCntEnb").SelectedIndex,
                Get<ComboBox>("ComboBoxSwapAB").SelectedIndex });
            // EncEnable=1 leaves the encoder group enabled.
            Assert.True(Get<GroupBox>("GroupEncorderParam").Enabled);
            // The image takes the file's frame size: 32 × 16 = 512 bytes, one per pixel.
            Assert.Equal(32 * 16, Field<byte[]>(Get<CFviImage>("m_image"), "Data").Length);
        }

        [Fact]
        public void GrabOne_FillsTheImageAndShowsTheTime()
        {
            Open("");
            // Cloned so the comparison sees the bytes from before the grab, even if the grab fills
            // the same array in place.
            byte[] before = (byte[])Field<byte[]>(Get<CFviImage>("m_image"), "Data").Clone();

            Click("ButtonGrabOne");

            Assert.NotEqual(before, Field<byte[]>(Get<CFviImage>("m_image"), "Data"));
            // The time is shown with exactly three decimals.
            Assert.Matches(@"^\d+\.\d{3}$", Get<TextBox>("TextBoxTime").Text);
            Assert.Same(Get<CFviImage>("m_image"), Get<FVIL.Forms.CFviImageView>("cFviImageView1").Image);
        }

        [Fact]
        public void GrabContinue_GrabsUntilStopped()
        {
            Open("");
            Button grabContinue = Get<Button>("ButtonGrabContinue");

            Click("ButtonGrabContinue");
            Assert.Equal("Stop", grabContinue.Text);
            Assert.False(Get<Button>("ButtonGrabOne").Enabled);
            // Pumping lets timer1 tick. The stub adds 8 per frame to each pixel, so the first byte
            // is 8 after frame 1 and 16 after frame 2, and each grab gives a new sample.
            List<byte> frames = Pump(() => Field<byte[]>(Get<CFviImage>("m_image"), "Data")[0]);
            Click("ButtonGrabContinue");

            Assert.True(frames.Distinct().Count() >= 3, "free run grabbed again and again");
            Assert.Equal("Grab Continue", grabContinue.Text);
            Assert.True(Get<Button>("ButtonGrabOne").Enabled);
            Assert.False(Get<Timer>("timer1").Enabled);
        }

        [Fact]
        public void TriggerSettings_AreWrittenKeepingTheOtherField()
        {
            Open("");
            CFviVideoFVC07 video = Get<CFviVideoFVC07>("m_video");

            // Setting SelectedIndex or Value raises the change events just as a user edit does, so
            // the handlers write to the board without any click.
            Get<ComboBox>("ComboBoxTrigger").SelectedIndex = 2;
            Get<ComboBox>("ComboBoxCycleTimeMode").SelectedIndex = 1;
            Get<NumericUpDown>("NumericUpDownExposure").Value = 1500;
            Get<NumericUpDown>("NumericUpDownCycleTime").Value = 2500;

            Assert.Equal(2u, video.Trigger);
            Assert.Equal(1500u, video.ExposureTime);
            // Mode and Time share one struct value. Both surviving shows that the second write did
            // not overwrite the first with a stale copy.
            Assert.Equal(1u, video.TriggerCycleTime.Mode);
            Assert.Equal(2500, video.TriggerCycleTime.Time);
        }

        [Fact]
        public void ModeSettings_AreWrittenAndEnableTheEncoderGroup()
        {
            Open("");
            CFviVideoFVC07 video = Get<CFviVideoFVC07>("m_video");
            // The test file has no EncEnable, which reads as 0, so the group starts disabled.
            Assert.False(Get<GroupBox>("GroupEncorderParam").Enabled);

            Get<ComboBox>("ComboBoxEncMode").SelectedIndex = 2;
            Get<CheckBox>("CheckLineSensorMode").Checked = true;

            Assert.Equal(1u, video.LineSensorMode.LsEnable);
            // Index 2 reaches the board as EncEnable 2: the index is written unchanged.
            Assert.Equal(2u, video.LineSensorMode.EncEnable);
            Assert.True(Get<GroupBox>("GroupEncorderParam").Enabled);
        }

        [Fact]
        public void EncoderSettings_EachKeepsTheOthers()
        {
            // Starts with an encoder mode on, as it would be once a user had chosen one.
            Open("EncEnable=1");

            Get<ComboBox>("ComboBoxSignal").SelectedIndex = 1;
            Get<ComboBox>("ComboBoxMlt").SelectedIndex = 2;
            Get<ComboBox>("ComboBoxStart").SelectedIndex = 1;
            Get<ComboBox>("ComboBoxPulse").SelectedIndex = 1;
            Get<ComboBox>("ComboBoxInit").SelectedIndex = 1;
            Get<NumericUpDown>("NumericUpDownComp1").Value = 11;
            Get<NumericUpDown>("NumericUpDownComp2").Value = 22;
            Get<ComboBox>("ComboBoxCntEnb").SelectedIndex = 2;
            Get<ComboBox>("ComboBoxSwapAB").SelectedIndex = 1;

            // Read once at the end. All nine fields share one struct value, so each one surviving
            // shows that every handler changed only its own field before assigning the whole value
            // back.
            CFviEncoderParam2 ep = Get<CFviVideoFVC07>("m_video").EncoderParam;
            // Comp1 is the one signed field, hence 11 with no u suffix.
            Assert.Equal(new object[] { 1u, 2u, 1u, 1u, 1u, 11, 22u, 2u, 1u },
                new object[] { ep.Signal, ep.Mlt, ep.Start, ep.Pulse, ep.Init, ep.Comp1, ep.Comp2, ep.Cntenb, ep.Swapab });
        }

        [Fact]
        public void Sio_ShowsTheReplyAndClosesThePort()
        {
            Open("");
            Get<TextBox>("TextBoxSendData").Text = "ABC?";

            Click("ButtonSendSIO");

            // The stub's serial line is a loopback, so the reply equals what was sent.
            Assert.Equal("ABC?", Get<TextBox>("TextBoxRecieveData").Text);
            // No message box appeared after the settings dialog.
            Assert.Empty(m_seen.Skip(1));
            // The port is closed again after the exchange. CFviSio exposes no state, so its
            // private flag is read directly.
            Assert.False(Field<bool>(Get<CFviVideoFVC07>("m_video").Sio, "m_opened"));
        }

        [Fact]
        public void DisplaySize_ZoomButtons()
        {
            Open("");
            FVIL.Forms.CFviImageView view = Get<FVIL.Forms.CFviImageView>("cFviImageView1");
            CFviDisplay display = view.Display;

            Click("ButtonPlus");
            Assert.Equal(1.5, display.Magnification);
            Click("ButtonMag1");
            Assert.Equal(1.0, display.Magnification);
            Click("ButtonMinus");
            Click("ButtonMinus");
            Assert.Equal(0.1, display.Magnification);
            Click("ButtonFit");
            // Fit takes the smaller of the two ratios so that the whole 64 × 48 image fits. A 320
            // × 200 view, for instance, gives min(5, 4.17) = 4.17.
            Assert.Equal(Math.Min(view.ClientSize.Width / 64.0, view.ClientSize.Height / 48.0), display.Magnification);
        }

        [Fact]
        public void Ascope_IsDrawnOverTheImageWhileChecked()
        {
            Open("");
            FVIL.Forms.CFviImageView view = Get<FVIL.Forms.CFviImageView>("cFviImageView1");
            Click("ButtonGrabOne");
            // DrawToBitmap paints the control into a bitmap, so the window never has to be shown.
            Bitmap plain = Snapshot(view);

            Get<CheckBox>("CheckBoxAscope").Checked = true;
            Bitmap overlaid = Snapshot(view);
            Get<CheckBox>("CheckBoxAscope").Checked = false;

            // Only the top-left 64 × 48 pixels are compared, which is where the image lies at
            // magnification 1.
            Assert.NotEqual(Pixels(plain), Pixels(overlaid));
            // Unchecking removes the overlay: a fresh snapshot matches the plain one.
            Assert.Equal(Pixels(plain), Pixels(Snapshot(view)));
        }

        [Fact]
        public void ReloadIni_StopsFreeRunAndOpensTheNewFile()
        {
            Open("EncEnable=1");
            CFviVideoFVC07 old = Get<CFviVideoFVC07>("m_video");
            Click("ButtonGrabContinue");

            // The reply types the new path into the settings dialog. Trigger=1 and no EncEnable
            // make the reloaded state easy to tell from the old one.
            Answer(Ini("Width=8\nHeight=4\nTrigger=1"), "OK");
            Click("ButtonReLoadIni");

            Assert.False(Get<bool>("m_flgFreerun"));
            Assert.Equal("Grab Continue", Get<Button>("ButtonGrabContinue").Text);
            Assert.False(old.IsOpen());
            Assert.True(Get<CFviVideoFVC07>("m_video").IsOpen());
            Assert.Equal(1, Get<ComboBox>("ComboBoxTrigger").SelectedIndex);
            Assert.False(Get<GroupBox>("GroupEncorderParam").Enabled);
            // 8 × 4 = 32 bytes: the image follows the new frame size.
            Assert.Equal(8 * 4, Field<byte[]>(Get<CFviImage>("m_image"), "Data").Length);

            // Cancelling a reload closes the window, and with it the open board.
            CFviVideoFVC07 reloaded = Get<CFviVideoFVC07>("m_video");
            // Reading Handle creates the window handle. Form.Close on a form without one only
            // disposes it and skips the closing events.
            Assert.NotEqual(IntPtr.Zero, m_form.Handle);
            Answer(null, "Cancel");
            Click("ButtonReLoadIni");

            // Cancel disposes the whole main window, not just the dialog.
            Assert.True(m_form.IsDisposed);
            Assert.False(reloaded.IsOpen());
        }

        [Fact]
        public void SaveImage_WritesEachType()
        {
            Open("");
            Click("ButtonGrabOne");

            foreach (string name in new[] { "a.bmp", "a.png", "a.jpg", "a.tif", "a.raw" })
            {
                string path = Path.Combine(m_dir, name);
                // Answer puts the path into the dialog's text box or editable combo box and
                // presses its Save button.
                Answer(path, "Save");
                Click("ButtonSaveImage");

                if (name == "a.raw")
                {
                    // Raw is one byte per pixel with no header: 64 × 48 = 3072 bytes.
                    Assert.Equal(64 * 48, new FileInfo(path).Length);
                }
                else
                {
                    using (Bitmap saved = new Bitmap(path))
                    {
                        // Each other type is read back as an image to check its 64 × 48 size.
                        Assert.Equal(new Size(64, 48), saved.Size);
                    }
                }
            }
            // The settings dialog and the five save dialogs, and no error message.
            Assert.Equal(6, m_seen.Count);
        }

        [Fact]
        public void ClosingTheWindow_ClosesTheBoard()
        {
            Open("");
            CFviVideoFVC07 video = Get<CFviVideoFVC07>("m_video");

            // The window is there (it has its handle) when the user closes it.
            Assert.NotEqual(IntPtr.Zero, m_form.Handle);
            // The handle exists, so Close goes through WM_CLOSE and the form's closing handlers
            // run.
            m_form.Close();

            Assert.False(video.IsOpen());
            Assert.False(Get<bool>("m_flgVideoOpened"));
        }

        [Fact]
        public void SettingsFile_CancelledOrEmpty_ClosesTheWindow()
        {
            foreach (string button in new[] { "Cancel", "OK" })
            {
                Form_FVC071CHSAMPLE form = Start();
                // Empty input clears the path box, so OK hands back an empty path. Both buttons
                // must close the window without creating a board.
                Answer("", button);

                Call("fnSetIniFile");

                Assert.True(form.IsDisposed);
                // m_video stays null, so no board was created.
                Assert.Null(Get<CFviVideoFVC07>("m_video"));
            }
        }

        [Fact]
        public void SettingsFile_MissingOrBad_ShowsErrorCode()
        {
            Start();

            Answer(Path.Combine(m_dir, "missing.ini"), "OK");
            Call("fnSetIniFile");
            Answer(Ini("Width=0"), "OK");
            Call("fnSetIniFile");

            // m_seen alternates dialog title and message, so entries 1 and 3 are the two errors:
            // code 2 for a missing file and code 3 for Width=0.
            Assert.Equal(new[] { "ErrorCode=2", "ErrorCode=3" }, new[] { m_seen[1], m_seen[3] });
            Assert.False(Get<bool>("m_flgVideoOpened"));
            // A missing or bad file leaves the window open and lets the user pick again.
            Assert.False(m_form.IsDisposed);
        }

        [Fact]
        public void SaveImage_TypeTheLibraryCantWrite_ShowsTheCodeWithRawAdvice()
        {
            Open("");

            Answer(Path.Combine(m_dir, "a.pat"), "Save");
            Click("ButtonSaveImage");

            // The stub refuses the .pat extension with code 21. The window's message adds the
            // advice to save as raw.
            Assert.Equal("ライブラリが例外を発行しました。code=21 func=SaveImageFile\r\nサポートされていない画像オブジェクトです。\r\nRaw 形式で保存してください。", m_seen.Last());
            // Nothing was written for the refused type.
            Assert.False(File.Exists(Path.Combine(m_dir, "a.pat")));
        }

        [Fact]
        public void FreeRun_GrabError_StopsAndRestoresTheButtons()
        {
            Open("");
            Click("ButtonGrabContinue");

            // Closing the board behind the form's back makes the next grab by timer1 throw code 4.
            Get<CFviVideoFVC07>("m_video").Close();
            // Only the ticks matter here; the sample is not used.
            Pump(() => 0);

            Assert.Equal("ErrorCode=4", m_seen.Last());
            // Exactly one error message: free run stops at the first failure instead of reporting
            // it on every tick.
            Assert.Equal(1, m_seen.Count(s => s.StartsWith("ErrorCode")));
            Assert.Equal("Grab Continue", Get<Button>("ButtonGrabContinue").Text);
            Assert.True(Get<Button>("ButtonGrabOne").Enabled);
            Assert.False(Get<bool>("m_flgFreerun"));
        }

        // ---- helpers ----

        /// <summary>
        /// Creates the main window and runs its Load handler, as the program does before the
        /// licence check.
        /// </summary>
        private Form_FVC071CHSAMPLE Start()
        {
            m_form = new Form_FVC071CHSAMPLE();
            // The form is never shown, so its Load event never fires and the handler is called
            // directly.
            Call("Form1_Load");
            return m_form;
        }

        /// <summary>
        /// Behind the licence check: opens the board from a settings file, as Form1_Shown does.
        /// </summary>
        private void Open(string settings)
        {
            Start();
            // The reply must be queued first, because fnSetIniFile blocks in the modal settings
            // dialog until the timer presses OK.
            Answer(Ini(settings), "OK");
            Call("fnSetIniFile");
            // The view is pointed at m_image here, so later paints and fits in the tests use the
            // opened image.
            Get<FVIL.Forms.CFviImageView>("cFviImageView1").Image = Get<CFviImage>("m_image");
        }

        /// <summary>
        /// Writes a settings file: a 64 x 48 board that the given lines override.
        /// </summary>
        private string Ini(string settings)
        {
            string path = Path.Combine(m_dir, Guid.NewGuid().ToString("N") + ".ini");
            // The stub's parser lets a later key overwrite an earlier one, so a line such as
            // Width=8 replaces the default 64.
            File.WriteAllText(path, "Width=64\nHeight=48\nExposureTime=1000\nCycleTime=1000\n" + settings);
            return path;
        }

        /// <summary>
        /// Answers the program's modal windows as a user would. A message box is read and closed
        /// with OK; another dialog gets the input typed into its box and the button pressed.
        /// The title or message of each is kept in m_seen.
        /// </summary>
        private void Answer(string input, string button)
        {
            m_input = input;
            m_button = button;
            // Only one timer is made. Each tick reads m_input and m_button afresh, so a new call
            // only needs to change them.
            if (m_answer != null)
            {
                return;
            }
            m_answer = new Timer { Interval = 50 };
            m_answer.Tick += (s, e) =>
            {
                // A WinForms timer also ticks inside a dialog's modal loop, so this runs while the
                // program waits in ShowDialog. The last modal form is taken as the innermost
                // dialog.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                {
                    return;
                }
                // Message boxes are told apart from other dialogs by a private msgbox_text field,
                // not by their title.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Flags);
                if (text != null)
                {
                    m_seen.Add((string)text.GetValue(dialog));
                    dialog.DialogResult = DialogResult.OK;
                    return;
                }
                m_seen.Add(dialog.Text);
                if (m_input != null)
                {
                    // A null input leaves the box as it is. Otherwise the first TextBox or
                    // editable ComboBox found depth-first gets the text.
                    Find(dialog, c => c is TextBox || c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = m_input;
                }
                ((Button)Find(dialog, c => c is Button && c.Text == m_button)).PerformClick();
                // Reset so that the next dialog is cancelled unless Answer is called again.
                // m_input is not reset and would be typed again.
                m_button = "Cancel";
            };
            m_answer.Start();
        }

        /// <summary>
        /// Depth-first search in Controls order. It returns null when nothing in the tree matches.
        /// </summary>
        private static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control child in parent.Controls)
            {
                // Each child is tested before its own children are searched.
                Control found = match(child) ? child : Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the message loop for 600 ms, as the user waits, sampling a value as it goes.
        /// </summary>
        private static List<T> Pump<T>(Func<T> sample)
        {
            List<T> samples = new List<T>();
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 600)
            {
                // DoEvents is what lets timer1 and the answer timer tick. The sleep keeps the loop
                // from spinning, giving roughly 60 samples.
                Application.DoEvents();
                samples.Add(sample());
                System.Threading.Thread.Sleep(10);
            }
            return samples;
        }

        private static Bitmap Snapshot(Control view)
        {
            // The bitmap has the view's full size. Pixels then reads only its top-left 64 × 48.
            Bitmap bmp = new Bitmap(view.Width, view.Height);
            view.DrawToBitmap(bmp, new Rectangle(Point.Empty, view.Size));
            return bmp;
        }

        private static int[] Pixels(Bitmap bmp)
        {
            // i walks row by row, so i = 70 is x 6, y 1. The bitmap must be at least 64 × 48 or
            // GetPixel throws.
            return Enumerable.Range(0, 64 * 48).Select(i => bmp.GetPixel(i % 64, i / 64).ToArgb()).ToArray();
        }

        private T Get<T>(string name)
        {
            return Field<T>(m_form, name);
        }

        private static T Field<T>(object owner, string name)
        {
            // Looks only at fields of the runtime type itself. A private field declared on a base
            // class would not be found.
            return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
        }

        /// <summary>
        /// Clicks a button of the main window through its Click wiring. The window is not shown
        /// behind the licence check, so PerformClick would do nothing.
        /// </summary>
        private void Click(string button)
        {
            // OnClick is protected, so it is invoked through reflection. It raises Click whether
            // or not the button is visible.
            typeof(Control).GetMethod("OnClick", Flags).Invoke(Get<Button>(button), new object[] { EventArgs.Empty });
        }

        private void Call(string handler)
        {
            MethodInfo method = m_form.GetType().GetMethod(handler, Flags);
            // Event handlers such as Form1_Load get (sender, e). Parameterless methods such as
            // fnSetIniFile get no arguments.
            method.Invoke(m_form, method.GetParameters().Length == 0 ? null : new object[] { m_form, EventArgs.Empty });
        }
    }
}
