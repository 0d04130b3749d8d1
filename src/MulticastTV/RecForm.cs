/*
 * Shows the Recordings table of RecTableContainer in a read-only grid bound straight to it, so the
 * status values the jobs write into their rows appear as they change. The hidden "object" column
 * holds each row's Rec job. F1 opens a help file from the program folder, chosen by the language
 * setting.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// The recording table: the rows of RecTableContainer, with their status as the timer jobs
    /// move it on. A removed row's job is stopped first.
    /// </summary>
    public class RecForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;

        string path;

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Name = "button1";
            this.button1.Text = "Remove";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // RecForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 300);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Name = "RecForm";
            this.Text = "Recordings";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RecForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <param name="path_">The program folder, where the help file is.</param>
        public RecForm(string path_)
        {
            InitializeComponent();
            this.path = path_;
            dataGridView1.DataSource = RecTableContainer.dt.Tables["Recordings"];
            // Hidden because it holds the Rec object rather than something to show.
            dataGridView1.Columns["object"].Visible = false;
            // Mono builds the columns again once the form is shown.
            dataGridView1.DataBindingComplete += delegate { dataGridView1.Columns["object"].Visible = false; };
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
                return;
            // Only the first selected row is used; MultiSelect is off, so at most one row is
            // selected.
            DataRow row = ((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row;
            // A row without a job (DBNull) is simply removed.
            if (row["object"] != DBNull.Value)
                ((Rec)row["object"]).stop();
            RecTableContainer.dt.Tables["Recordings"].Rows.Remove(row);
        }

        private void RecForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Any language other than "Slovenian" gets the default help file; the folder and the
            // file name are joined with a backslash.
            if (Properties.Settings.Default.language == "Slovenian")
                Help.ShowHelp(this, path + "\\multicasttv_slo.chm");
            else
                Help.ShowHelp(this, path + "\\multicasttv.chm");
        }
    }
}
