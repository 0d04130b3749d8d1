/*
 * Holds one shared DataSet whose Recordings table the static constructor builds once. The table
 * has columns for start and stop times, channel, duration in minutes, repeat, IP, status and name.
 * It also has a column holding the MulticastTV.Rec object and an integer action column.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


namespace MulticastTV
{
    static class RecTableContainer
    {
        private static DataSet dataset;
        private static DataTable t;
        static RecTableContainer()
        {
            
                dataset = new DataSet("ContactData");
                t= new DataTable("Recordings");
                // add cols
                t.Columns.Add("Start", System.Type.GetType("System.DateTime"));
                t.Columns.Add("Stop", System.Type.GetType("System.DateTime"));
                t.Columns.Add("Channel", System.Type.GetType("System.String"));
                t.Columns.Add("Duration (min)", System.Type.GetType("System.Int32"));
                t.Columns.Add("Repeat", System.Type.GetType("System.String"));
                t.Columns.Add("Ip", System.Type.GetType("System.String"));
                t.Columns.Add("Status", System.Type.GetType("System.String"));
                t.Columns.Add("Name", System.Type.GetType("System.String"));
                // Type.GetType with a name that has no assembly part searches only the calling
                // assembly and mscorlib.
                t.Columns.Add("object", System.Type.GetType("MulticastTV.Rec"));
                t.Columns.Add("action", System.Type.GetType("System.Int32"));
                dataset.Tables.Add(t);
        }

        /// <summary>
        /// The setter replaces the whole DataSet. After that, dt returns the new set, and the
        /// Recordings table built above is no longer reachable through it.
        /// </summary>
        public static System.Data.DataSet dt
        {
                get { return RecTableContainer.dataset; }
			set { RecTableContainer.dataset = value; }
        }
    }
}
