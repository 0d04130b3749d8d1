/*
 * Shows a small top-most dialog at a screen position the caller chooses and compares the typed
 * text with PasswordEncription.Password. The caller passes a Check object and reads its correct
 * flag after the dialog closes. Only a match sets the flag, so closing without a match leaves it
 * as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// Asks for the lock password. A correct entry sets check.correct and closes the dialog.
    /// </summary>
    public class Password : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;

        Check check;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Password:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(160, 20);
            this.textBox1.UseSystemPasswordChar = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(95, 60);
            this.button1.Name = "button1";
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Password
            // 
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(180, 95);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Password";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Locked channel";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <param name="check">Gets correct = true when the right password is entered.</param>
        /// <param name="location">Screen position of the dialog's top-left corner.</param>
        public Password(Check check, Point location)
        {
            InitializeComponent();
            this.check = check;
            // This Location takes effect because InitializeComponent sets StartPosition to Manual.
            this.Location = location;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Plain string comparison; Enter in the box also lands here because button1 is the
            // AcceptButton.
            if (textBox1.Text == PasswordEncription.Password)
            {
                check.correct = true;
                this.Close();
            }
            else
            {
                // A wrong entry is cleared for another try; closing the dialog gives up.
                textBox1.Clear();
                textBox1.Focus();
            }
        }
    }
}
