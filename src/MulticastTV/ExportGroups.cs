/*
 * Copies the name, group and audio of each row in ChannelTable's Menu table into a new table. Only
 * the first row for each name is kept, with names compared trimmed and case-insensitively. The
 * table is then written as XML. Both the table name and the file name carry the current culture's
 * IETF language tag, and the file goes one directory above the common application data path.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace MulticastTV
{
    class ExportGroups
    {
        private char[] plusdelimiter = new char[] { '+' };

        public void Start()
        {
            DataTable DTgroups = new DataTable();
            
            // add cols
            DTgroups.Columns.Add("Name", typeof(string));
            DTgroups.Columns.Add("Group", typeof(string));

            DTgroups.Columns.Add("Audio", typeof(string));

            // default values
            DTgroups.Columns["Name"].DefaultValue = "";
            DTgroups.Columns["Group"].DefaultValue = "";

            DTgroups.Columns["Audio"].DefaultValue = "";

            // set primary key
            DTgroups.PrimaryKey = new DataColumn[] { DTgroups.Columns["Name"] };
            
            // table name is the current culture language tag
            DTgroups.TableName = System.Threading.Thread.CurrentThread.CurrentCulture.IetfLanguageTag;

            DataRow dr;
            Boolean found;

            

            foreach (DataRow row in ChannelTable.menu.Tables["Menu"].Rows)
            {
                dr = DTgroups.NewRow();
                dr["Name"] = row["Name"];
                dr["Group"] = row["Group"];

                dr["Audio"] = row["Audio"];

                // skip names that are already present
                found = false;
                // Every incoming row is checked against all rows kept so far, so the work grows
                // with the square of the row count.
                foreach (DataRow row2 in DTgroups.Rows)
                {
                    if (String.Equals(row2["Name"].ToString().Trim(), dr["Name"].ToString().Trim(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                }
                
                if (!found) DTgroups.Rows.Add(dr);
            }

            // For example, under the en-US culture the file is named groups_en-US_utf8.xml.
            DTgroups.WriteXml(AppPath + @"\..\groups_" + System.Threading.Thread.CurrentThread.CurrentCulture.IetfLanguageTag + "_utf8.xml");
        }
        static string AppPath = System.Windows.Forms.Application.CommonAppDataPath;
    }
}
