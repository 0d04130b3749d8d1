/*
 * A window that converts a file or stream into a new file: the user picks the input, output path,
 * container, video and audio codecs and bitrates, then Start hands them all to a new Transcode.
 * The transcode field holds the single running conversion. Start, Stop and closing the window all
 * go through cleanTranscode, which stops and cleans the old instance before it is dropped.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// The convert window: remuxes or transcodes a file or stream into a new file through Transcode.
    /// </summary>
    public class RemuxForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        internal System.Windows.Forms.CheckBox checkBox7;
        internal System.Windows.Forms.Button button1;
        internal System.Windows.Forms.ProgressBar progressBar1;
        internal System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// The running conversion, or null when none has been started or after cleanTranscode.
        /// </summary>
        Transcode transcode = null;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // label1, textBox1, button2: input
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Text = "Input:";
            this.textBox1.Location = new System.Drawing.Point(80, 10);
            this.textBox1.Size = new System.Drawing.Size(300, 20);
            this.textBox1.Name = "textBox1";
            this.button2.Location = new System.Drawing.Point(386, 9);
            this.button2.Size = new System.Drawing.Size(30, 22);
            this.button2.Text = "...";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label2, textBox2, button3: output
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Text = "Output:";
            this.textBox2.Location = new System.Drawing.Point(80, 38);
            this.textBox2.Size = new System.Drawing.Size(300, 20);
            this.textBox2.Name = "textBox2";
            this.button3.Location = new System.Drawing.Point(386, 37);
            this.button3.Size = new System.Drawing.Size(30, 22);
            this.button3.Text = "...";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label3, comboBox1: container
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 70);
            this.label3.Text = "Container:";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "ts", "ps", "mp4", "ogg", "asf", "avi", "flv" });
            this.comboBox1.Location = new System.Drawing.Point(80, 66);
            this.comboBox1.Size = new System.Drawing.Size(80, 21);
            this.comboBox1.Name = "comboBox1";
            // 
            // label4, comboBox2, comboBox3: video codec and bitrate
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 98);
            this.label4.Text = "Video:";
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] { "orig", "mp2v", "mp4v", "h264", "theo" });
            this.comboBox2.Location = new System.Drawing.Point(80, 94);
            this.comboBox2.Size = new System.Drawing.Size(80, 21);
            this.comboBox2.Name = "comboBox2";
            this.comboBox3.Items.AddRange(new object[] { "512", "1024", "2048", "4096" });
            this.comboBox3.Location = new System.Drawing.Point(170, 94);
            this.comboBox3.Size = new System.Drawing.Size(80, 21);
            this.comboBox3.Name = "comboBox3";
            // 
            // label5, comboBox4, comboBox5: audio codec and bitrate
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 126);
            this.label5.Text = "Audio:";
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Items.AddRange(new object[] { "orig", "mpga", "mp2a", "mp3", "mp4a", "ac3", "vorb" });
            this.comboBox4.Location = new System.Drawing.Point(80, 122);
            this.comboBox4.Size = new System.Drawing.Size(80, 21);
            this.comboBox4.Name = "comboBox4";
            this.comboBox5.Items.AddRange(new object[] { "96", "128", "192", "256" });
            this.comboBox5.Location = new System.Drawing.Point(170, 122);
            this.comboBox5.Size = new System.Drawing.Size(80, 21);
            this.comboBox5.Name = "comboBox5";
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(270, 68);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Text = "Duplicate to display";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(270, 120);
            this.button1.Name = "button1";
            this.button1.Text = "Start";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(350, 120);
            this.button4.Name = "button4";
            this.button4.Text = "Stop";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 152);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(406, 18);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(10, 178);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(406, 228);
            // 
            // RemuxForm
            // 
            this.ClientSize = new System.Drawing.Size(426, 416);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RemuxForm";
            this.Text = "Convert";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemuxForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public RemuxForm()
        {
            InitializeComponent();
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
            // The bitrate boxes are not drop-down lists, so their defaults are set through Text
            // and the user may type any other value.
            comboBox3.Text = "2048";
            comboBox4.SelectedIndex = 0;
            comboBox5.Text = "192";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = ofd.FileName;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = comboBox1.Text;
            // The filter follows the chosen container; for example "mp4" gives the filter
            // "mp4|*.mp4" and a default extension of mp4.
            sfd.Filter = comboBox1.Text + "|*." + comboBox1.Text;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                textBox2.Text = sfd.FileName;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Any earlier conversion is stopped and cleaned first, so two never run at once.
            cleanTranscode();
            progressBar1.Value = 0;
            // libVLC opens a local file only by its file:// address; stream addresses are passed as they are.
            string input = textBox1.Text;
            if (File.Exists(input))
            {
                input = new Uri(Path.GetFullPath(input)).AbsoluteUri;
            }
            transcode = new Transcode(this);
            // The bitrates go over as their text, so a typed value reaches Transcode unchecked.
            transcode.start(input, textBox2.Text, comboBox1.Text, comboBox2.Text, comboBox4.Text,
                comboBox3.Text, comboBox5.Text, AppDomain.CurrentDomain.BaseDirectory, checkBox7.Checked);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // stop() unsubscribes before stopping, so the state handler no longer frees the controls.
            cleanTranscode();
            checkBox7.Enabled = true;
            button1.Enabled = true;
        }

        private void RemuxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            cleanTranscode();
        }

        private void cleanTranscode()
        {
            if (transcode != null)
            {
                // stop comes before clean.
                transcode.stop();
                transcode.clean();
                transcode = null;
            }
        }
    }
}
