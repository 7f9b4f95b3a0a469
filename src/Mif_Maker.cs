/*
 * Builds memory initialization files for FPGA on-chip memories. Each file holds either one period
 * of a sine, triangle, square or sawtooth wave with one sample per address, or the raw bytes of a
 * chosen image file packed two to a 16-bit word. Load sets the starting values, and the width,
 * radix and type handlers keep DATA_RADIX, the Depth and Maxi boxes and the form size in step with
 * the user's choices. buttonOK_Click reads the radio buttons into Vendor, recomputes Ratio from
 * Maxi and Width, and calls one generator. That generator writes a .mif file for the first button
 * or a .coe file for the second into the application base directory. Image mode needs the picture
 * box double-click first, because that sets image_path, image_width and image_height, which
 * image() reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
namespace Mif_Maker
{
    public partial class Mif_Maker : Form
    {
        #region 构造函数
        public Mif_Maker()
        {
            // This builds the controls and hooks their events, including the Load handler that
            // fills in the starting values.
            InitializeComponent();
        }
	#endregion

        /// <summary>
        /// This is the text written after DATA_RADIX= in .mif headers, with its semicolon included.
        /// The .coe branches also read it to pick their radix number. Load and the radix handler
        /// set it.
        /// </summary>
        public string DATA_RADIX;
        /// <summary>
        /// This is Maxi divided by 2^Width. It is 1 when Maxi is left at its default, and it scales
        /// the sine and square peaks and the triangle and sawtooth steps.
        /// </summary>
        public double Ratio;
        /// <summary>
        /// This holds the text of the checked radio button. Each generator compares it with its own
        /// literal strings to choose between the .mif and .coe output.
        /// </summary>
        public string Vendor;
        /// <summary>
        /// These are filled from the decoded image and written only as comment lines in the image
        /// file's header.
        /// </summary>
        public int image_width;
        public int image_height;
        public long image_size;
        /// <summary>
        /// This stays null until an image has been decoded successfully, and OK refuses image mode
        /// while it is null.
        /// </summary>
        public string image_path;
        
        #region 设置程序运行初值
        private void Mif_Maker_Load(object sender, EventArgs e)
        {
            // Index 6 of the width list is "10", so Depth and Maxi start at 2^10 = 1024 and Ratio
            // at 1024 / 1024 = 1. Index 1 of the radix list is "dec". It is matched by "UNS;" set
            // below, because setting SelectedIndex in code does not raise
            // SelectionChangeCommitted.
            this.comboBoxWidth.SelectedIndex = 6;
            this.comboBoxRadix.SelectedIndex = 1;
            this.comboBoxType.SelectedIndex = 0;
            // Wave mode uses the short 306 x 150 form, which leaves no room for the picture box
            // placed below the Type row. Image mode grows the form to 334.
            this.Width = 306;
            this.Height = 150;
            this.DATA_RADIX = "UNS;";
            this.textBoxDepth.Text = Math.Pow(2,Convert.ToInt32(this.comboBoxWidth.Text)).ToString();
            this.textBoxMaximum.Text = (Math.Pow(2, Convert.ToInt32(this.comboBoxWidth.Text))).ToString();
            this.Ratio = Convert.ToDouble(this.textBoxMaximum.Text) / (Math.Pow(2, Convert.ToInt32(this.comboBoxWidth.Text)));
            this.image_width = 0;
            this.image_height = 0;
            this.image_size = 0;
        }
        #endregion

        #region 根据波形类型改变设置参数Group可见
        private void comboBoxType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 4 is "image". Setting the width index here does not raise the width handler,
            // so Depth and Maxi keep their values until the picture double-click fills them.
            if (this.comboBoxType.SelectedIndex == 4)//image file mode
            {
                this.Width = 306;
                this.Height = 334;
                // Index 12 is "16". Image words are two file bytes each, so the width is pinned to
                // 16 and the width, radix, depth and Maxi controls are locked. image() uses none
                // of them.
                this.comboBoxWidth.SelectedIndex = 12;
                this.comboBoxWidth.Enabled = false;
                this.comboBoxRadix.Enabled = false;
                this.textBoxDepth.Enabled = false;
                this.textBoxMaximum.Enabled = false;

            }
            else//wave mode
            {
                // Going back to a wave re-enables the controls, but the width stays at 16 if image
                // mode set it.
                this.Width = 306;
                this.Height = 150;
                this.comboBoxWidth.Enabled = true;
                this.comboBoxRadix.Enabled = true;
                this.textBoxDepth.Enabled = true;
                this.textBoxMaximum.Enabled = true;
            }
        }
        #endregion

        #region 设置进制
        private void comboBoxRadix_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo's index follows the list order bin, dec, hex. Any other index falls back
            // to unsigned decimal.
            switch (this.comboBoxRadix.SelectedIndex)
            {
                case 0 :
                    this.DATA_RADIX = "BIN;";
                    break;
                case 1 :
                    this.DATA_RADIX = "UNS;";
                    break;
                case 2 :
                    this.DATA_RADIX = "HEX;";
                    break;
                default:
                    this.DATA_RADIX = "UNS;";
                    break;
            }
        }
        #endregion

        #region 设置线宽
        private void comboBoxWidth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choosing a width resets both boxes to 2^width, so 12 gives 4096 and any typed values
            // are dropped. Ratio is not recomputed until OK.
            this.textBoxDepth.Text = Math.Pow(2, Convert.ToInt32(this.comboBoxWidth.Text)).ToString();//set depath
            this.textBoxMaximum.Text = Math.Pow(2, Convert.ToInt32(this.comboBoxWidth.Text)).ToString();//set maximum
        }
        #endregion

        #region 设置采样深度
        private void textBoxDepth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace and the digits 0x30 to 0x39 pass. Setting Handled to true drops any
            // other typed character, so no sign or decimal point can be typed. The box can still
            // be emptied, which OK checks.
            if (e.KeyChar != 0x08)//0x08代表回退键
            {
                if ( e.KeyChar < 0x30 || e.KeyChar > 0x39 )
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region 设置采样数值的最大值
        private void textBoxMaximum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This is the same digit-and-backspace filter as the Depth box, so Maxi can only be
            // typed as a whole number.
            if (e.KeyChar != 0x08)//0x08代表回退键
            {
                if (e.KeyChar < 0x30 || e.KeyChar > 0x39)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion 

        private void linkLabelAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the fixed version and credit text in a message box.
            MessageBox.Show("Version:V2.1" + "\r\n" + "版权所有：示例科技有限公司"+"\r\n"+"示例作者专为广大FPGA学习爱好者开发");
        }

        #region 按下"OK"按钮
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //judge FPGA vendor
            if (radioButtonAltera.Checked == true)
            {
                // The button's Text is what the generators compare, so changing that text changes
                // which file, if any, gets written.
                this.Vendor = this.radioButtonAltera.Text;
            }
            else if (radioButtonXilinx.Checked == true)
            {
                this.Vendor = this.radioButtonXilinx.Text;
            }
            // Both boxes take only digits, so the empty string is the one bad text this check must
            // stop. A digit string too large for Int32 still throws in Convert.ToInt32 below.
            if (this.textBoxDepth.Text == "" || this.textBoxMaximum.Text == "")
            {
                MessageBox.Show("Depth and Maxi must not be empty!");
                return;
            }
            // This is set before the switch because every generator reads this.Ratio rather than
            // taking it as a parameter. Width 10 with Maxi 512 gives 512 / 1024 = 0.5, which
            // halves every sine and square sample.
            this.Ratio = Convert.ToDouble(this.textBoxMaximum.Text) / (Math.Pow(2, Convert.ToInt32(this.comboBoxWidth.Text)));
            //調用函數
            switch (this.comboBoxType.Text)
            {
                case "sine wave":
                    
                    // Each wave generator gets the width and depth parsed from their controls and
                    // the radix combo text, which picks the base each value is printed in.
                    sine_wave(this.Vendor, Convert.ToInt32(this.comboBoxWidth.Text), Convert.ToInt32(this.textBoxDepth.Text), this.comboBoxRadix.Text);
                    break;
                case "triangular wave":
                    triangular_wave(this.Vendor, Convert.ToInt32(this.comboBoxWidth.Text), Convert.ToInt32(this.textBoxDepth.Text), this.comboBoxRadix.Text);
                    break;
                case "square wave":
                    square_wave(this.Vendor, Convert.ToInt32(this.comboBoxWidth.Text), Convert.ToInt32(this.textBoxDepth.Text), this.comboBoxRadix.Text);
                    break;
                case "sawtooth wave":
                    sawtooth_wave(this.Vendor, Convert.ToInt32(this.comboBoxWidth.Text), Convert.ToInt32(this.textBoxDepth.Text), this.comboBoxRadix.Text);
                    break;
                case "image" :
                    // image() opens image_path directly, so without a chosen file the handler
                    // stops here and shows no success message.
                    if (this.image_path == null)
                    {
                        MessageBox.Show("Double click the picture box to choose an image first!");
                        return;
                    }
                    image(this.Vendor, this.comboBoxRadix.Text);
                    break;
                default :
                    // The type list is a fixed drop-down, so this fallback to the sine covers only
                    // a text outside the five entries.
                    sine_wave(this.Vendor, Convert.ToInt32(this.comboBoxWidth.Text), Convert.ToInt32(this.textBoxDepth.Text), this.comboBoxRadix.Text);
                    break;
            }
            if (this.radioButtonAltera.Checked == true)
            {
                // The message is built from the combo text plus the extension for the checked
                // button.
                MessageBox.Show(this.comboBoxType.Text + ".mif" + " generate succeed!");
            }
            else if (this.radioButtonXilinx.Checked == true)
            {
                MessageBox.Show(this.comboBoxType.Text + ".coe" + " generate succeed!");
            }
        }
        #endregion

        #region 波形函數
        /// <summary>
        /// radix_text is the radix combo text. vendor selects the .mif branch or the .coe branch,
        /// and any other value writes nothing.
        /// </summary>
        private void sine_wave(string vendor, int width, int depth, string radix_text)//sine wave function
        {
            // Sample i is the sine at phase 2*pi*i/depth, moved from the range -1..1 to 0..1 and
            // scaled by (2^width - 1) * Ratio. One full period therefore spans the depth, whatever
            // its size.
            int y;
            int base_size;
            #region //base_size
            // base_size is the base used for each printed value. Convert.ToString(int, base) gives
            // unpadded digits, with lowercase letters for hex, so width 10 in bin prints 1023 as
            // 1111111111 and 0 as 0.
            switch (radix_text)
            {
                case "bin":
                    base_size = 2;
                    break;
                case "dec":
                    base_size = 10;
                    break;
                case "hex":
                    base_size = 16;
                    break;
                default:
                    base_size = 10;
                    break;
            }
            #endregion
            string file_name = "sine_wave";
            // The file name is fixed, and StreamWriter with append set to false replaces any
            // earlier file of that name in the base directory.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            #region //Vendor = Altera
            if (vendor == "Altera")
            {
                // The using block closes and flushes the writer when the block ends, including
                // when a write throws.
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".mif", false, Encoding.UTF8))
                {
                    sw.WriteLine("-- Made by sample_author");
                    sw.WriteLine("-- WuHan,China");
                    // WIDTH and DEPTH come from the arguments and addresses are always unsigned
                    // decimal. DATA_RADIX already ends in its semicolon, so none is added.
                    sw.WriteLine("WIDTH=" + width.ToString() + ";");
                    sw.WriteLine("DEPTH=" + depth.ToString() + ";");
                    sw.WriteLine("ADDRESS_RADIX=UNS;");
                    sw.WriteLine("DATA_RADIX=" + this.DATA_RADIX);
                    sw.WriteLine("CONTENT BEGIN");
                    for (int i = 0; i < depth; i++)
                    {
                        // With width 10, depth 1024 and Ratio 1: i 0 gives 0.5 * 1023 = 511.5,
                        // which Convert.ToInt32 rounds to the even 512. i 256 gives 1023, and i
                        // 768 gives 0.
                        y = Convert.ToInt32((Math.Sin(i * 2 * Math.PI / depth) * 0.5 + 0.5) * (Math.Pow(2, width) - 1) * this.Ratio);

                        // Each entry is two tabs, the decimal address, a tab, a colon, another
                        // tab, the value in base_size and a semicolon.
                        sw.WriteLine("\t\t" + i.ToString() + "\t:\t" + Convert.ToString(y, base_size) + ";");
                    }
                    // END; closes the CONTENT BEGIN block written above.
                    sw.WriteLine("END;");
                }
            }
            #endregion
            #region //Vendor = Xilinx
            else if (vendor == "Xilinx")
            {
                // The .coe branch writes the same samples as a comma-separated vector instead of
                // addressed entries.
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".coe", false, Encoding.UTF8))
                {
                    // The .coe radix number comes from DATA_RADIX rather than the radix_text
                    // argument; the two stay in step only because both come from the same combo.
                    int radix = 0;
                    switch (this.DATA_RADIX)
                    {
                        case "BIN;":
                            radix = 2;
                            break;
                        case "UNS;":
                            radix = 10;
                            break;
                        case "HEX;":
                            radix = 16;
                            break;
                        default:
                            radix = 10;
                            break;
                    }
                    // In .coe files, width and depth appear only as comment lines starting with a
                    // semicolon. The radix line gives the base as the number 2, 10 or 16.
                    sw.WriteLine("; Made by sample_author");
                    sw.WriteLine("; WuHan,China");
                    sw.WriteLine("; width =" + width.ToString());
                    sw.WriteLine("; depth =" + depth.ToString());
                    sw.WriteLine("memory_initialization_radix=" + radix.ToString() + ";");
                    sw.WriteLine("memory_initialization_vector=");
                    
                    for (int i = 0; i < depth; i++)
                    {
                        y = Convert.ToInt32((Math.Sin(i * 2 * Math.PI / depth) * 0.5 + 0.5) * (Math.Pow(2, width) - 1) * this.Ratio);
                        // Every sample but the last ends with a comma, and the last ends with the
                        // semicolon that closes the vector. Depth 1 writes a single entry ending
                        // in a semicolon, and depth 0 writes none.
                        if (i < depth - 1)
                        {
                            sw.Write(Convert.ToString(y, base_size) + ", " + "\r\n");
                        }
                        else
                        {
                            sw.Write(Convert.ToString(y, base_size) + "; " + "\r\n");
                        }
                    }
                }
            }
            #endregion       
        }
        private void triangular_wave(string vendor, int width, int depth, string radix_text)//triangular wave function
        {
            // The peak is (depth - 1) * Ratio. With Depth left at 2^width and Ratio 1, that is
            // 2^width - 1, such as 1023 for width 10, the largest value the word holds. An odd
            // depth makes an uneven ramp: depth 5 gives 0, 2, 5, 3, 1.
            int y;
            int base_size;
            #region //base_size
            switch (radix_text)
            {
                case "bin":
                    base_size = 2;
                    break;
                case "dec":
                    base_size = 10;
                    break;
                case "hex":
                    base_size = 16;
                    break;
                default:
                    base_size = 10;
                    break;
            }
            #endregion
            string file_name = "triangular_wave";
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            #region //Vendor = Altera
            if (vendor == "Altera")
            {
                // This is the same .mif layout as the sine file, with only the file name and the
                // sample formula changed.
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".mif", false, Encoding.UTF8))
                {
                    sw.WriteLine("-- Made by sample_author");
                    sw.WriteLine("-- WuHan,China");
                    sw.WriteLine("WIDTH=" + width.ToString() + ";");
                    sw.WriteLine("DEPTH=" + depth.ToString() + ";");
                    sw.WriteLine("ADDRESS_RADIX=UNS;");
                    sw.WriteLine("DATA_RADIX=" + this.DATA_RADIX);
                    sw.WriteLine("CONTENT BEGIN");


                    for (int i = 0; i < depth; i++)
                    {
                        if (i < depth / 2)
                        {
                            // The value rises by 2 * Ratio per address up to depth / 2, then falls
                            // back from (depth - 1) * Ratio, so its height follows depth rather than
                            // width. Depth 8 with Ratio 1 gives 0,2,4,6,7,5,3,1.
                            y = Convert.ToInt32(2 * i * this.Ratio);
                        }
                        else
                        {
                            // The fall starts at (depth - 1) * Ratio and drops by 2 * Ratio per
                            // address. The last sample lands one step above 0 so the next period
                            // can restart at 0.
                            y = Convert.ToInt32((2 * depth - 2 * i - 1) * this.Ratio);
                        }

                        sw.WriteLine("\t\t" + i.ToString() + "\t:\t" + Convert.ToString(y, base_size) + ";");
                    }
                    sw.WriteLine("END;");
                }
            }
            #endregion
            #region //Vendor = Xilinx
            else if (vendor == "Xilinx")
            {
                // This computes the same samples as the .mif loop, and only the line format
                // differs.
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".coe", false, Encoding.UTF8))
                {
                    int radix = 0;
                    switch (this.DATA_RADIX)
                    {
                        case "BIN;":
                            radix = 2;
                            break;
                        case "UNS;":
                            radix = 10;
                            break;
                        case "HEX;":
                            radix = 16;
                            break;
                        default:
                            radix = 10;
                            break;
                    }
                    sw.WriteLine("; Made by sample_author");
                    sw.WriteLine("; WuHan,China");
                    sw.WriteLine("; width =" + width.ToString());
                    sw.WriteLine("; depth =" + depth.ToString());
                    sw.WriteLine("memory_initialization_radix=" + radix.ToString() + ";");
                    sw.WriteLine("memory_initialization_vector=");
                    
                    for (int i = 0; i < depth; i++)
                    {
                        if (i < depth / 2)
                        {
                            y = Convert.ToInt32(2 * i * this.Ratio);
                        }
                        else
                        {
                            y = Convert.ToInt32((2 * depth - 2 * i - 1) * this.Ratio);
                        }

                        // As with the sine, the last sample takes a semicolon and all others take
                        // a comma.
                        if (i < depth - 1)
                        {
                            sw.Write(Convert.ToString(y, base_size) + ", " + "\r\n");
                        }
                        else
                        {
                            sw.Write(Convert.ToString(y, base_size) + "; " + "\r\n");
                        }
                    }
                }
            }
            #endregion
        }//triangular wave function
        private void square_wave(string vendor, int width, int depth, string radix_text)//square wave function
        {
            // The first depth / 2 addresses sit at the scaled peak and the rest at 0, so each file
            // holds one period.
            int y;
            int base_size;
            #region //base_size
            switch (radix_text)
            {
                case "bin":
                    base_size = 2;
                    break;
                case "dec":
                    base_size = 10;
                    break;
                case "hex":
                    base_size = 16;
                    break;
                default:
                    base_size = 10;
                    break;
            }
            #endregion
            string file_name = "square_wave";
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            #region //Vendor = Altera
            if (vendor == "Altera")
            {
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".mif", false, Encoding.UTF8))
                {
                    sw.WriteLine("-- Made by sample_author");
                    sw.WriteLine("-- WuHan,China");
                    sw.WriteLine("WIDTH=" + width.ToString() + ";");
                    sw.WriteLine("DEPTH=" + depth.ToString() + ";");
                    sw.WriteLine("ADDRESS_RADIX=UNS;");
                    sw.WriteLine("DATA_RADIX=" + this.DATA_RADIX);
                    sw.WriteLine("CONTENT BEGIN");

                    for (int i = 0; i < depth; i++)
                    {
                        if (i < depth / 2)
                        {
                            // The high level is (2^width - 1) * Ratio, the largest value of the
                            // word width scaled as the sine's peak is; the defaults give 1023.
                            // Integer depth / 2 gives an odd depth one more low entry than high:
                            // depth 5 gives two high and three low.
                            y = Convert.ToInt32((Math.Pow(2, width) - 1) * this.Ratio);
                        }
                        else
                        {
                            // The low level is 0 whatever Ratio is, so Maxi changes only the high
                            // level.
                            y = 0;
                        }

                        sw.WriteLine("\t\t" + i.ToString() + "\t:\t" + Convert.ToString(y, base_size) + ";");
                    }
                    sw.WriteLine("END;");
                }
            }
            #endregion
            #region //Vendor = Xilinx
            else if(vendor == "Xilinx")
            {
                // These are the same high and low samples as the .mif branch, written as a .coe
                // vector.
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".coe", false, Encoding.UTF8))
                {
                    int radix = 0;
                    switch (this.DATA_RADIX)
                    {
                        case "BIN;":
                            radix = 2;
                            break;
                        case "UNS;":
                            radix = 10;
                            break;
                        case "HEX;":
                            radix = 16;
                            break;
                        default:
                            radix = 10;
                            break;
                    }
                    sw.WriteLine("; Made by sample_author");
                    sw.WriteLine("; WuHan,China");
                    sw.WriteLine("; width =" + width.ToString());
                    sw.WriteLine("; depth =" + depth.ToString());
                    sw.WriteLine("memory_initialization_radix=" + radix.ToString() + ";");
                    sw.WriteLine("memory_initialization_vector=");

                    for (int i = 0; i < depth; i++)
                    {
                        if (i < depth / 2)
                        {
                            y = Convert.ToInt32((Math.Pow(2, width) - 1) * this.Ratio);
                        }
                        else
                        {
                            y = 0;
                        }

                        // Every sample but the last ends in a comma, and the last ends in the
                        // closing semicolon.
                        if (i < depth - 1)
                        {
                            sw.Write(Convert.ToString(y, base_size) + ", " + "\r\n");
                        }
                        else
                        {
                            sw.Write(Convert.ToString(y, base_size) + "; " + "\r\n");
                        }
                    }
                }
            }
            #endregion
        }//square wave function
        private void sawtooth_wave(string vendor, int width, int depth, string radix_text)//sawtooth wave function
        {
            // Sample i is i * Ratio, a ramp that restarts at 0 in the next period. Its height
            // follows depth rather than width, so depth 1024 with Ratio 1 gives 0 to 1023.
            int y;
            int base_size;
            #region //base_size
            switch (radix_text)
            {
                case "bin":
                    base_size = 2;
                    break;
                case "dec":
                    base_size = 10;
                    break;
                case "hex":
                    base_size = 16;
                    break;
                default:
                    base_size = 10;
                    break;
            }
            #endregion
            string file_name = "sawtooth_wave";
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            #region //Vendor = Altera
            if (vendor == "Altera")
            {
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".mif", false, Encoding.UTF8))
                {
                    sw.WriteLine("-- Made by sample_author");
                    sw.WriteLine("-- WuHan,China");
                    sw.WriteLine("WIDTH=" + width.ToString() + ";");
                    sw.WriteLine("DEPTH=" + depth.ToString() + ";");
                    sw.WriteLine("ADDRESS_RADIX=UNS;");
                    sw.WriteLine("DATA_RADIX=" + this.DATA_RADIX);
                    sw.WriteLine("CONTENT BEGIN");

                    for (int i = 0; i < depth; i++)
                    {
                        // With Ratio 0.5, the half steps round to even: i 0 to 6 give 0, 0, 1, 2,
                        // 2, 2, 3.
                        y = Convert.ToInt32(i * this.Ratio);

                        sw.WriteLine("\t\t" + i.ToString() + "\t:\t" + Convert.ToString(y, base_size) + ";");
                    }
                    sw.WriteLine("END;");
                }
            }
            #endregion
            #region //Vendor = Xilinx
            else if (vendor == "Xilinx")
            {
                using (StreamWriter sw = new StreamWriter(dir + file_name + ".coe", false, Encoding.UTF8))
                {
                    int radix = 0;
                    switch (this.DATA_RADIX)
                    {
                        case "BIN;":
                            radix = 2;
                            break;
                        case "UNS;":
                            radix = 10;
                            break;
                        case "HEX;":
                            radix = 16;
                            break;
                        default:
                            radix = 10;
                            break;
                    }
                    sw.WriteLine("; Made by sample_author");
                    sw.WriteLine("; WuHan,China");
                    sw.WriteLine("; width =" + width.ToString());
                    sw.WriteLine("; depth =" + depth.ToString());
                    sw.WriteLine("memory_initialization_radix=" + radix.ToString() + ";");
                    sw.WriteLine("memory_initialization_vector=");
                   
                    for (int i = 0; i < depth; i++)
                    {
                        // These are the same samples as the .mif loop, with a comma after each
                        // except the last, which gets a semicolon.
                        y = Convert.ToInt32(i * this.Ratio);

                        if (i < depth - 1)
                        {
                            sw.Write(Convert.ToString(y, base_size) + ", " + "\r\n"); 
                        }
                        else
                        {
                            sw.Write(Convert.ToString(y, base_size) + "; " + "\r\n");
                        }
                    }
                }
            }
            #endregion
        }//sawtooth wave function
        #endregion

        #region//open image file and convert to mif file
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // This lets the user pick an image, shows it, records its path and pixel size, and
            // fills Depth and Maxi with the word count that image() will write. The using block
            // disposes the dialog.
            using (OpenFileDialog op = new OpenFileDialog())
            {
                // The "All files" entry lets any file through, so decoding below is the only check
                // that the file is an image.
                op.Filter = "Image Files(*.BMP;*.JPG;*.JPEG;*.PNG)|*.BMP;*.JPG;*.JPEG;*.PNG|All files (*.*)|*.*"; 
                if (op.ShowDialog() == DialogResult.OK)
                {
                    // File.ReadAllBytes loads the whole file at once, so fs works only on bytes in
                    // memory.
                    MemoryStream fs = new MemoryStream(File.ReadAllBytes(op.FileName));
                    // Image.FromStream needs its stream to stay open for as long as the Image is
                    // in use, and the image stays in the picture box, so fs is left open here; it
                    // holds the file's bytes in memory, so the file itself is not kept open.
                    Image image;
                    try
                    {
                        // Image.FromStream throws ArgumentException for data it cannot decode. The
                        // handler then returns before changing image_path or the picture.
                        image = Image.FromStream(fs);
                    }
                    catch (ArgumentException)
                    {
                        MessageBox.Show("The file is not an image!");
                        return;
                    }
                    // The path is stored only after decoding succeeds. image() later reopens it
                    // and reads the file's raw bytes, not the decoded pixels, so the file's header
                    // and encoded data are what get written.
                    this.image_path = op.FileName;
                    this.image_width = image.Width;
                    this.image_height = image.Height;
                    MessageBox.Show("image width  : " + this.image_width.ToString() + "\r\n" + "image height : " + this.image_height.ToString());
                    // The new image goes into the box before the old one is disposed, so the box
                    // never holds a disposed image.
                    Image old = pictureBox1.Image;
                    pictureBox1.Image = image;
                    if (old != null)
                    {
                        old.Dispose();
                    }
                    pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                    
                    // Depth is the byte count halved and rounded up, because image() packs two
                    // bytes per word and pads an odd last byte. A 1025-byte file gives 513.
                    int total_bytes = (int)fs.Length;
                    int depth = 0;
                    if (total_bytes % 2 == 1)
                    {
                        depth = total_bytes / 2 + 1;
                    }
                    else
                    {
                        depth = total_bytes / 2;
                    }
                    // Both boxes show this count even though image mode has disabled them. image()
                    // computes the depth again itself.
                    this.textBoxDepth.Text = depth.ToString();
                    this.textBoxMaximum.Text = depth.ToString();
                }
            }
        }
        #endregion

        #region//image convert to memery file
        /// <summary>
        /// This reads the file chosen by double-clicking the picture box, so this.image_path must
        /// be set before it runs.
        /// </summary>
        private void image(string vendor, string radix_text)
        {
            // Packs each byte pair of the file into one uppercase 16-bit hex word, with the second
            // byte high. Each word goes at its own address, and an odd last byte is padded with 00
            // above it.
            int depth = 0;
            string file_name = "image";
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // This holds the lone trailing byte when the file length is odd.
            byte last_byte;
            #region //Vendor = Altera
            if (vendor == "Altera")
            {
                // Each branch opens the source reader and the target writer here and closes them
                // explicitly at its end.
                FileStream fs = new FileStream(this.image_path, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                StreamWriter sw = new StreamWriter(dir + file_name + ".mif", false, Encoding.UTF8);
                // len / 2 rounded up: 7 bytes give 4 words, the last one holding the lone byte.
                int len = (int)fs.Length;
                if (len % 2 == 1)
                {
                    depth = len / 2 + 1;
                }
                else
                {
                    depth = len / 2;
                }
                sw.WriteLine("-- Made by sample_author");
                sw.WriteLine("-- WuHan,China");
                // The pixel size is written only as comments. WIDTH is fixed at 16 and the data is
                // always hex, whatever the width and radix controls say.
                sw.WriteLine("-- image_width = " + this.image_width.ToString());
                sw.WriteLine("-- image_height = " + this.image_height.ToString());
                sw.WriteLine("WIDTH=16;");
                sw.WriteLine("DEPTH=" + depth.ToString() + ";");
                sw.WriteLine("ADDRESS_RADIX=UNS;");
                sw.WriteLine("DATA_RADIX=HEX;");
                sw.WriteLine("CONTENT BEGIN");

                int i;
                // This loops over whole pairs only. i is declared outside the loop so the odd-byte
                // entry below takes the next address.
                for (i = 0; i < len / 2; i++)
                { 
                    // pair[0] becomes the low byte and pair[1] the high byte, so the bytes 12 and
                    // 0A give "0A12".
                    byte[] pair = br.ReadBytes(2);
                    string low = Convert.ToString(pair[0], 16);
                    string high = Convert.ToString(pair[1], 16);
                    // Convert.ToString gives a single digit for values below 16, so a 0 is added
                    // in front to keep every byte at two digits. ToUpper turns the letters into
                    // capitals.
                    if (low.Length == 1)
                    {
                        low = "0" + low.ToUpper();
                    }
                    if (high.Length == 1)
                    {
                        high = "0" + high.ToUpper();
                    }
                    sw.WriteLine("\t" + i.ToString() + "\t:\t" + high.ToUpper() + low.ToUpper() + ";");
                }

                if (len % 2 == 1)
                {
                    // The lone byte becomes the low half of a last word whose high half is 00, so
                    // a final 7F gives "007F" at address len / 2.
                    last_byte = br.ReadByte();
                    string last = Convert.ToString(last_byte, 16);
                    if (last.Length == 1)
                    {
                        last = "0" + last.ToUpper();
                    }
                    sw.WriteLine("\t" + i.ToString() + "\t:\t" + "00" + last.ToUpper() + ";");
                }
                sw.WriteLine("END;");
                // Closing sw flushes the buffered text into the .mif file.
                fs.Close();
                br.Close();
                sw.Close();
            }
            #endregion
            #region //Vendor = Xilinx
            else if (vendor == "Xilinx")
            {
                FileStream fs = new FileStream(this.image_path, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                // new UTF8Encoding(false) starts the .coe file without a byte order mark.
                StreamWriter sw = new StreamWriter(dir + file_name + ".coe", false, new UTF8Encoding(false));
                
                int len = (int)fs.Length;
                if (len % 2 == 1)
                {
                    depth = len / 2 + 1;
                }
                else
                {
                    depth = len / 2;
                }
                sw.WriteLine("; Made by sample_author");
                sw.WriteLine("; WuHan,China");
                sw.WriteLine("; image_width = " + this.image_width.ToString());
                sw.WriteLine("; image_height = " + this.image_height.ToString());
                sw.WriteLine("; width = 16");
                sw.WriteLine("; depth =" + depth.ToString());
                sw.WriteLine("memory_initialization_radix=16;");
                sw.WriteLine("memory_initialization_vector=");

                // The length decides where the closing semicolon goes. With an odd length, every
                // pair ends in a comma and the padded last byte closes the vector; with an even
                // length, the last pair closes it.
                if (len % 2 == 1)
                {
                    for (int i = 0; i < len / 2; i++)
                    {

                        byte[] pair = br.ReadBytes(2);
                        string low = Convert.ToString(pair[0], 16);
                        string high = Convert.ToString(pair[1], 16);
                        if (low.Length == 1)
                        {
                            low = "0" + low.ToUpper();
                        }
                        if (high.Length == 1)
                        {
                            high = "0" + high.ToUpper();
                        }
                        
                            sw.Write(high.ToUpper() + low.ToUpper() + ", " + "\r\n");                      
                    }
                    last_byte = br.ReadByte();
                    string last = Convert.ToString(last_byte, 16);
                    if (last.Length == 1)
                    {
                        last = "0" + last.ToUpper();
                    }
                    // Padding works as in the .mif branch: the lone byte is low and 00 is high.
                    sw.Write("00" + last.ToUpper() + "; " + "\r\n");
                }
                else
                {
                    
                    for (int i = 0; i < len / 2; i++)
                    {

                        byte[] pair = br.ReadBytes(2);
                        string low = Convert.ToString(pair[0], 16);
                        string high = Convert.ToString(pair[1], 16);
                        if (low.Length == 1)
                        {
                            low = "0" + low.ToUpper();
                        }
                        if (high.Length == 1)
                        {
                            high = "0" + high.ToUpper();
                        }
                        // len / 2 - 1 is the index of the last pair. A zero-length file runs no
                        // iterations, so only the header is written.
                        if (i < len / 2 - 1)
                        {
                            sw.Write(high.ToUpper() + low.ToUpper() + ", " + "\r\n");
                        }
                        else
                        {
                            sw.Write(high.ToUpper() + low.ToUpper() + "; " + "\r\n");
                        }
                    }                   
                }

                // Closing sw flushes the buffered vector into the .coe file.
                fs.Close();
                br.Close();
                sw.Close();
            }
            #endregion
        }
        #endregion
        }
    }
