/*
 * Drives the Mif_Maker form under xUnit the way a user would, then checks both the message it
 * reports and the .mif or .coe file it writes. Protected event raisers are invoked through
 * reflection, because setting control properties from code does not raise the user-only events the
 * form listens to. Message boxes are modal, so Answer starts a UI timer before each action to read
 * and close them. Files are read back from the application base directory, and the .mif data
 * section is compared line by line against the expected lines that Words builds.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Mif_Maker.Tests
{
    public class MifMakerTests
    {
        /// <summary>
        /// Selects protected and private instance members, such as the On... event raisers and the
        /// message box's private text field.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        // The form as the program builds it, shown so that its Load handler sets the defaults.
        private static Mif_Maker Open()
        {
            var form = new Mif_Maker();
            form.Show();
            return form;
        }

        private static T Get<T>(Form form, string name) where T : Control
        {
            // Looks up a direct child of the form by its Name; the cast fails if that control has
            // another type.
            return (T)form.Controls[name];
        }

        // A user's choice: the index changes and SelectionChangeCommitted fires.
        private static void Choose(Form form, string combo, int index)
        {
            var box = Get<ComboBox>(form, combo);
            box.SelectedIndex = index;
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which only
            // user input raises, so the protected raiser is called to reach the form's handler for
            // that event.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Hidden).Invoke(box, new object[] { EventArgs.Empty });
        }

        // Runs act, closes the message box that it shows and returns the box's text.
        private static string Answer(Action act)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // message loop that runs while act is blocked on the box.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Any open form other than the main one is taken to be the box; until one
                    // appears, the tick returns and waits for the next 100 ms.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Mif_Maker));
                    if (box == null) return;
                    // The shown text is read from the box's private field rather than from its
                    // controls.
                    text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box);
                    box.Close();
                };
                timer.Start();
                act();
            }
            // Stays null if act showed no box, since the timer is disposed as soon as act returns.
            return text;
        }

        private static string PressOK(Form form)
        {
            // PerformClick runs the click handler synchronously, so the file is written before
            // this returns.
            return Answer(() => Get<Button>(form, "buttonOK").PerformClick());
        }

        // The writers put their files at BaseDirectory + name, so the test reads from there.
        private static string Written(string name)
        {
            return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + name);
        }

        // The .mif lines between CONTENT BEGIN and END;, trimmed.
        private static string[] Content(string name)
        {
            var lines = Written(name).Split('\n').Select(l => l.Trim()).ToList();
            int begin = lines.IndexOf("CONTENT BEGIN");
            // If CONTENT BEGIN is at index 4 and END; is at index 1029, this skips 5 lines and
            // takes 1029 - 4 - 1 = 1024, which are the data lines only.
            return lines.Skip(begin + 1).Take(lines.IndexOf("END;") - begin - 1).ToArray();
        }

        private static string[] Words(params object[] words)
        {
            // The address is each word's position, so Words(0, 2) gives "0\t:\t0;" and "1\t:\t2;".
            return words.Select((w, i) => i + "\t:\t" + w + ";").ToArray();
        }

        private static Mif_Maker OpenWave(int type, string depth)
        {
            var form = Open();
            Choose(form, "comboBoxType", type);
            Get<TextBox>(form, "textBoxDepth").Text = depth;
            return form;
        }

        [Fact]
        public void Start_LoadsTheDefaults()
        {
            using (var form = Open())
            {
                Assert.Equal("Mif精灵", form.Text);
                Assert.True(Get<RadioButton>(form, "radioButtonAltera").Checked);
                Assert.Equal("10", Get<ComboBox>(form, "comboBoxWidth").Text);
                Assert.Equal("dec", Get<ComboBox>(form, "comboBoxRadix").Text);
                Assert.Equal("UNS;", form.DATA_RADIX);
                Assert.Equal("sine wave", Get<ComboBox>(form, "comboBoxType").Text);
                Assert.Equal("1024", Get<TextBox>(form, "textBoxDepth").Text);
                Assert.Equal("1024", Get<TextBox>(form, "textBoxMaximum").Text);
            }
        }

        [Fact]
        public void SineWave_WritesMifForAlteraAndCoeForXilinx()
        {
            using (var form = Open())
            {
                // The message names the wave with a space, but the file name uses an underscore.
                // The defaults of width 10 and depth 1024 centre the wave at 512, with its peak of
                // 1023 a quarter of the way through and its low of 0 at three quarters.
                Assert.Equal("sine wave.mif generate succeed!", PressOK(form));
                string mif = Written("sine_wave.mif");
                Assert.Contains("WIDTH=10;\nDEPTH=1024;\nADDRESS_RADIX=UNS;\nDATA_RADIX=UNS;\nCONTENT BEGIN\n", mif);
                var content = Content("sine_wave.mif");
                Assert.Equal(1024, content.Length);
                Assert.Equal("0\t:\t512;", content[0]);
                Assert.Equal("256\t:\t1023;", content[256]);
                Assert.Equal("768\t:\t0;", content[768]);

                // With depth 4 the samples are the quarter points 512, 1023, 512, 0,
                // comma-separated and ending in a semicolon.
                Get<RadioButton>(form, "radioButtonXilinx").Checked = true;
                Get<TextBox>(form, "textBoxDepth").Text = "4";
                Assert.Equal("sine wave.coe generate succeed!", PressOK(form));
                Assert.EndsWith("; depth =4\nmemory_initialization_radix=10;\nmemory_initialization_vector=\n512, \r\n1023, \r\n512, \r\n0; \r\n",
                    Written("sine_wave.coe"));
            }
        }

        [Fact]
        public void TriangularWave_RisesAndFallsOverTheDepth()
        {
            using (var form = OpenWave(1, "8"))
            {
                Assert.Equal("triangular wave.mif generate succeed!", PressOK(form));
                // Over depth 8 the value climbs by 2 through 0, 2, 4, 6, then falls through the
                // odd values 7, 5, 3, 1.
                Assert.Equal(Words(0, 2, 4, 6, 7, 5, 3, 1), Content("triangular_wave.mif"));
            }
        }

        [Fact]
        public void SquareWave_IsHighForTheFirstHalf()
        {
            using (var form = OpenWave(2, "5"))
            {
                Assert.Equal("square wave.mif generate succeed!", PressOK(form));
                // Depth 5 puts addresses 0 and 1 at 1023 and the other three at 0, so the middle
                // address of an odd depth falls in the low part.
                Assert.Equal(Words(1023, 1023, 0, 0, 0), Content("square_wave.mif"));
            }
        }

        [Fact]
        public void SawtoothWave_ClimbsByOnePerAddress()
        {
            using (var form = OpenWave(3, "4"))
            {
                Assert.Equal("sawtooth wave.mif generate succeed!", PressOK(form));
                Assert.Equal(Words(0, 1, 2, 3), Content("sawtooth_wave.mif"));
            }
        }

        [Fact]
        public void Image_PacksTheFileBytesIntoHexWords()
        {
            string odd = Path.GetTempFileName(), even = Path.GetTempFileName();
            // Five bytes give an odd count, so the last word holds a lone byte; the four-byte file
            // checks the even case.
            File.WriteAllBytes(odd, new byte[] { 0x34, 0x12, 0xAB, 0x0C, 0x7F });
            File.WriteAllBytes(even, new byte[] { 0x34, 0x12, 0xAB, 0x0C });
            using (var form = Open())
            {
                Choose(form, "comboBoxType", 4);
                // Deleting first lets the Exists check show that no file was written without an
                // image.
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "image.mif");
                Assert.Equal("Double click the picture box to choose an image first!", PressOK(form));
                Assert.False(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "image.mif"));

                // Set directly instead of through the picture box double click.
                form.image_path = odd;
                Assert.Equal("image.mif generate succeed!", PressOK(form));
                Assert.Contains("WIDTH=16;\nDEPTH=3;\nADDRESS_RADIX=UNS;\nDATA_RADIX=HEX;\n", Written("image.mif"));
                // Bytes pair up low byte first: 34 12 becomes 1234, AB 0C becomes 0CAB, and the
                // lone 7F is padded to 007F. That makes the depth 3 for 5 bytes.
                Assert.Equal(Words("1234", "0CAB", "007F"), Content("image.mif"));

                Get<RadioButton>(form, "radioButtonXilinx").Checked = true;
                Assert.Equal("image.coe generate succeed!", PressOK(form));
                Assert.EndsWith("; depth =3\nmemory_initialization_radix=16;\nmemory_initialization_vector=\n1234, \r\n0CAB, \r\n007F; \r\n",
                    Written("image.coe"));

                form.image_path = even;
                // This rewrites image.coe, and depth 2 for 4 bytes shows that no padded word is
                // added for an even count.
                PressOK(form);
                Assert.EndsWith("; depth =2\nmemory_initialization_radix=16;\nmemory_initialization_vector=\n1234, \r\n0CAB; \r\n",
                    Written("image.coe"));
            }
            File.Delete(odd);
            File.Delete(even);
        }

        [Fact]
        public void Settings_WidthRadixMaximumAndImageMode()
        {
            using (var form = OpenWave(3, "4"))
            {
                // Width index 4 sets both depth and maximum to 256, so depth is typed back to 4
                // afterwards.
                Choose(form, "comboBoxWidth", 4);
                Assert.Equal("256", Get<TextBox>(form, "textBoxDepth").Text);
                Assert.Equal("256", Get<TextBox>(form, "textBoxMaximum").Text);

                Get<TextBox>(form, "textBoxDepth").Text = "4";
                Choose(form, "comboBoxRadix", 0);
                Assert.Equal("BIN;", form.DATA_RADIX);
                PressOK(form);
                Assert.Contains("DATA_RADIX=BIN;", Written("sawtooth_wave.mif"));
                // In binary the sawtooth 0 to 3 is written as 0, 1, 10, 11, with no leading zeros
                // up to the width.
                Assert.Equal(Words(0, 1, 10, 11), Content("sawtooth_wave.mif"));

                Choose(form, "comboBoxRadix", 2);
                Choose(form, "comboBoxType", 2);
                Get<TextBox>(form, "textBoxMaximum").Text = "128";
                PressOK(form);
                Assert.Contains("DATA_RADIX=HEX;", Written("square_wave.mif"));
                // With maximum 128 and hex radix, the high half of the square wave is 80, which is
                // 128 in hex.
                Assert.Equal(Words(80, 80, 0, 0), Content("square_wave.mif"));

                // Image mode fixes the width at 16 and disables the width, radix, depth and
                // maximum inputs; choosing a wave type enables them again.
                Choose(form, "comboBoxType", 4);
                Assert.Equal("16", Get<ComboBox>(form, "comboBoxWidth").Text);
                Assert.False(Get<ComboBox>(form, "comboBoxWidth").Enabled || Get<ComboBox>(form, "comboBoxRadix").Enabled
                    || Get<TextBox>(form, "textBoxDepth").Enabled || Get<TextBox>(form, "textBoxMaximum").Enabled);
                Choose(form, "comboBoxType", 0);
                Assert.True(Get<TextBox>(form, "textBoxDepth").Enabled);
            }
        }

        [Fact]
        public void DepthAndMaximum_KeepOnlyDigitsAndBackspace()
        {
            using (var form = Open())
            {
                var onKeyPress = typeof(Control).GetMethod("OnKeyPress", Hidden);
                foreach (var name in new[] { "textBoxDepth", "textBoxMaximum" })
                {
                    var box = Get<TextBox>(form, name);
                    foreach (var key in new[] { 'a', '7', '\b' })
                    {
                        var press = new KeyPressEventArgs(key);
                        onKeyPress.Invoke(box, new object[] { press });
                        // Only the letter is marked Handled, which stops it from reaching the text
                        // box; digits and backspace pass through.
                        Assert.Equal(key == 'a', press.Handled);
                    }
                }
            }
        }

        [Fact]
        public void About_ShowsTheVersion()
        {
            using (var form = Open())
            {
                var link = Get<LinkLabel>(form, "linkLabelAbout");
                var onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", Hidden);
                // The click arguments need a link, so the label's first link is passed.
                string text = Answer(() => onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                Assert.StartsWith("Version:V2.1", text);
            }
        }
    }
}
