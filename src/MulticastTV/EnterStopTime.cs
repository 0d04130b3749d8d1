/*
 * A dialog that proposes a stop time one hour after the given start. Whenever the form closes, it
 * records the picker's value, which callers read through getStopDate once the dialog has ended.
 */
using System;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// The recording time selection form.
    /// </summary>
    public class EnterStopTime : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Holds default(DateTime) until the form closes, so getStopDate returns DateTime.MinValue
        /// if read earlier.
        /// </summary>
        DateTime stop;
        DateTime start;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null){      components.Dispose(); }   
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MulticastTV.EnterStopTime));
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.AccessibleDescription = null;
            this.dateTimePicker1.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.BackgroundImage = null;
            this.dateTimePicker1.CalendarFont = null;
            this.dateTimePicker1.CustomFormat = null;
            this.dateTimePicker1.Font = null;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // EnterStopTime
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dateTimePicker1);
            this.Font = null;
            this.Icon = null;
            this.Name = "EnterStopTime";
            this.Load += new System.EventHandler(this.EnterStopTime_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnterStopTime_FormClosing);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="start_">The start time of the recording.</param>
        public EnterStopTime(DateTime start_)
        {
            InitializeComponent();
            this.start = start_;
        }

        private void EnterStopTime_Load(object sender, System.EventArgs e)
        {
            dateTimePicker1.CustomFormat = "dd-MM-yyyy    HH:mm";
            // For example, a start of 23:30 proposes 00:30 on the following day.
            dateTimePicker1.Value = start.AddHours(1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.stop = dateTimePicker1.Value;
            this.Close();
        }

        /// <summary>
        /// Returns the chosed stop time.
        /// </summary>
        public DateTime getStopDate
        {
            get { return stop; }
        }

        private void EnterStopTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This also runs after button1_Click calls Close, storing the same value again;
            // closing from the title bar likewise records the picker value.
            stop = dateTimePicker1.Value;
        }
    }//EnterStopTime
}//namespace
