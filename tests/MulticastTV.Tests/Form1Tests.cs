/*
 * Opens the real main window over a three-channel table and checks what it shows and how it
 * reacts: the channel tree and its filter, keys on the picture, the channel table overlay, full
 * screen, the OSD and help. Private controls and handlers are reached by reflection through Field
 * and Call. Pump runs the message loop for a fixed time where the form works asynchronously. Every
 * test closes its window in finally. The two tests that need a window manager run through
 * UnderWindowManager, which starts jwm first and ends it afterwards.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MulticastTV.Tests
{
    /// <summary>
    /// The main window as it starts: its tree, the filter box and the channel table overlay.
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// If the form has no private instance field of that name, GetField returns null and the
        /// call throws.
        /// </summary>
        static object Field(Form1 form, string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The argument count and types must match the method's signature, or Invoke throws.
        /// </summary>
        static void Call(Form1 form, string name, params object[] args)
        {
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Three channels in groups News, Sport and Movies (Beta in two of them), Alpha a favourite;
        /// the window opens normally with Beta, last picked from News, as the last channel.
        /// </summary>
        static Form1 Open()
        {
            // Beta's group text names two groups, so Beta appears under both Sport and News. Only
            // Alpha has the first flag set, matching its place as the one favourite.
            DataTable t = ChannelTable.menu.Tables["Menu"];
            t.Clear();
            t.Rows.Add("udp://@127.0.0.1:5001", 1, "Alpha News", "News", "eng", true, false, "");
            t.Rows.Add("udp://@127.0.0.1:5002", 2, "Beta Sport", "Sport,News", "eng", false, false, "");
            t.Rows.Add("udp://@127.0.0.1:5003", 3, "Gamma Movies", "Movies", "", false, false, "");
            // As Main writes them before the window opens.
            StandBy.prepare();
            // With News as the last node and 2 as the last channel number, the window starts on
            // Beta under News.
            Properties.Settings.Default.LastNode = "News";
            Properties.Settings.Default.LastChannelNumber = 2;
            Properties.Settings.Default.FullScreen = false;
            Properties.Settings.Default.WindowMode = false;
            Properties.Settings.Default.SwapPanels = false;
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Waits a fixed time rather than on a condition, for steps that offer nothing to poll.
        /// </summary>
        static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static void Close(Form1 form)
        {
            StandBy.toTray = true;
            form.Close();
            form.Dispose();
        }

        /// <summary>Runs a test on the opened window under jwm, which the test then ends.</summary>
        static void UnderWindowManager(Action<Form1> test)
        {
            // The first wait lets jwm take the display, and the second lets the new window get
            // mapped before the test runs. Killing jwm and waiting for it in finally keeps it from
            // reaching the next test.
            Process wm = Process.Start("jwm");
            Pump(1000);
            Form1 form = Open();
            try
            {
                Pump(1000);
                test(form);
            }
            finally
            {
                Close(form);
                wm.Kill();
                wm.WaitForExit();
            }
        }

        /// <summary>
        /// Reads the names from the child nodes' ChannelData tags, in tree order. A child tagged
        /// with anything else throws.
        /// </summary>
        static string[] Children(TreeNode node)
        {
            string[] names = new string[node.Nodes.Count];
            for (int i = 0; i < node.Nodes.Count; i++)
                names[i] = ((ChannelData)node.Nodes[i].Tag).Name;
            return names;
        }

        [Fact]
        public void TreeShowsFavAllAndGroupsWithTheirChannels()
        {
            Form1 form = Open();
            try
            {
                TreeView tree = (TreeView)Field(form, "treeView1");
                Assert.Equal(5, tree.Nodes.Count);
                Assert.Equal("@Fav", tree.Nodes[0].Text);
                Assert.Equal("@All", tree.Nodes[1].Text);
                Assert.Equal(new[] { "Alpha News" }, Children(tree.Nodes["@Fav"]));
                Assert.Equal(new[] { "Alpha News", "Beta Sport", "Gamma Movies" }, Children(tree.Nodes["@All"]));
                Assert.Equal(new[] { "Alpha News", "Beta Sport" }, Children(tree.Nodes["News"]));
                Assert.Equal(new[] { "Beta Sport" }, Children(tree.Nodes["Sport"]));
                Assert.Equal("News", ((ChannelData)tree.Nodes["News"].Nodes[1].Tag).Node);
                // the last channel is selected and tuned
                Assert.Same(tree.Nodes["News"].Nodes[1], tree.SelectedNode);
                Assert.Same(tree.SelectedNode.Tag, Field(form, "curcd"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void FilterBoxNarrowsTheTree()
        {
            Form1 form = Open();
            try
            {
                ((TextBox)Field(form, "textBox1")).Text = "sport";
                TreeView tree = (TreeView)Field(form, "treeView1");
                Assert.Equal(new[] { "Beta Sport" }, Children(tree.Nodes["@All"]));
                Assert.Equal(new[] { "Beta Sport" }, Children(tree.Nodes["News"]));
                Assert.Empty(Children(tree.Nodes["Movies"]));
            }
            finally { Close(form); }
        }

        /// <summary>
        /// Starting on Beta, in the two-channel News group, three Up presses give Alpha, Beta,
        /// Alpha: each press moves exactly one channel and wraps at the top.
        /// </summary>
        [Fact]
        public void EachArrowKeyOnThePictureChangesChannel()
        {
            Form1 form = Open();
            try
            {
                ((Control)Field(form, "pictureBox1")).Focus();
                string[] names = new string[3];
                for (int i = 0; i < 3; i++)
                {
                    // The message loop hands a key to the control that has the focus.
                    Control c = form.ActiveControl;
                    // Descends through nested containers to the control that really holds the
                    // focus.
                    while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null)
                        c = ((ContainerControl)c).ActiveControl;
                    // Builds the key-down message for Up and lets that control pre-process it, as
                    // the message loop does before dispatch.
                    Message m = Message.Create(c.Handle, 0x0100, (IntPtr)Keys.Up, IntPtr.Zero);
                    c.PreProcessControlMessage(ref m);
                    names[i] = ((ChannelData)Field(form, "curcd")).Name;
                }
                Assert.Equal(new[] { "Alpha News", "Beta Sport", "Alpha News" }, names);
            }
            finally { Close(form); }
        }

        [Fact]
        public void MinimizeKeyOnThePictureWaitsUntilItsKeysAreLetGo()
        {
            // Mono misses a key let go in a minimized window, and would keep Shift on every later key
            UnderWindowManager(delegate(Form1 form)
            {
                PictureBox picture = (PictureBox)Field(form, "pictureBox1");
                picture.Focus();
                Keys key = Properties.Settings.Default.KeyMinimize;
                // The handler receives the key code alone and the full key with its modifiers.
                // Releasing the minimize key must not minimize yet; the window minimizes only once
                // Shift has been released as well.
                form.KeyEventHandler(key & Keys.KeyCode, key);
                Call(form, "pictureBox1_KeyUp", picture, new KeyEventArgs(key));
                Pump(500);
                Assert.True(form.WindowState != FormWindowState.Minimized);
                Call(form, "pictureBox1_KeyUp", picture, new KeyEventArgs(Keys.ShiftKey));
                Pump(500);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
            });
        }

        [Fact]
        public void TreeAndGuideDividerStaysWhereItWasLeftOverRestarts()
        {
            // Each of the three runs opens the window with the guide view on, lets layout settle
            // for 1.5 seconds, and closes it, which saves the divider. The position must come back
            // as 150 rather than drift.
            Properties.Settings.Default.EPGView = true;
            Properties.Settings.Default.splitter2 = 150;
            for (int i = 0; i < 3; i++)
            {
                Form1 form = Open();
                Pump(1500);
                Close(form);
            }
            Assert.Equal(150, Properties.Settings.Default.splitter2);
        }

        /// <summary>
        /// The OSD shown at start must still carry the last channel's name once the window is up.
        /// </summary>
        [Fact]
        public void LastChannelNameStaysOnTheOsdAfterTheStart()
        {
            Form1 form = Open();
            try
            {
                OsdWindow osd = (OsdWindow)Field(form, "osdWindow");
                Assert.True(osd.Visible);
                Assert.Equal("Beta Sport", osd.getText());
            }
            finally { Close(form); }
        }

        [Fact]
        public void TableMovesBetweenRowsAndGroupsAndTunesTheSelectedRow()
        {
            Form1 form = Open();
            try
            {
                DataGridView grid = (DataGridView)Field(form, "dataGridView1");
                Call(form, "showchannelTable");
                // The overlay opens on the last node's group, which the header cell's tag records.
                Assert.Equal("News", grid.Columns[2].HeaderCell.Tag);
                // News has two rows, so a single step either way changes the row: Up lands on Beta
                // and Down goes back to Alpha.
                Call(form, "table_UP");
                Assert.Equal("Beta Sport", grid.SelectedRows[0].Cells[2].Value);
                Call(form, "table_DOWN");
                Assert.Equal("Alpha News", grid.SelectedRows[0].Cells[2].Value);
                // Enter tunes the selected row, and the tuned channel keeps its address and the
                // group it was picked from.
                Call(form, "table_ENTER", "DATAGRID");
                ChannelData cd = (ChannelData)Field(form, "curcd");
                Assert.Equal("Alpha News", cd.Name);
                Assert.Equal("udp://@127.0.0.1:5001", cd.Ip);
                Assert.Equal("News", cd.Node);

                // Steps through the groups until the header shows @All, at most five times so the
                // loop cannot hang. There, all three channels appear with Gamma last.
                for (int i = 0; i < 5 && (string)grid.Columns[2].HeaderCell.Tag != "@All"; i++)
                    Call(form, "table_RIGHT");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Gamma Movies", grid.Rows[2].Cells[2].Value);
            }
            finally { Close(form); }
        }

        [Fact]
        public void TableKeysMoveOneRowAndReturnKeepsTheTunedRow()
        {
            Form1 form = Open();
            try
            {
                DataGridView grid = (DataGridView)Field(form, "dataGridView1");
                Call(form, "showchannelTable");
                Call(form, "fillTable", "@All");
                // Row 0 of the @All table is Alpha.
                Call(form, "tableSelectRow", 0);
                // Keys reach the grid as the message loop hands them over: its KeyDown, then its own handling.
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.Down) });
                Application.DoEvents();
                // Down must move exactly one row, not once in the form's handler and again in the
                // grid.
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Application.DoEvents();
                // Return tunes Beta, the current row, and leaves the selection where it is instead
                // of moving down.
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                Assert.Equal("Beta Sport", ((ChannelData)Field(form, "curcd")).Name);
            }
            finally { Close(form); }
        }

        [Fact]
        public void TableOpensBesideAWideTreeAndTheWheelStopsAtTheLastRow()
        {
            Form1 form = Open();
            Size size = form.Size;
            try
            {
                DataGridView grid = (DataGridView)Field(form, "dataGridView1");
                SplitContainer split = (SplitContainer)Field(form, "splitContainer1");
                // the picture beside the tree is narrower than the table
                form.Width = split.Panel2.Width + 150;
                int height = form.Height;
                // The tree is now 150 pixels wide. Opening the table must keep the window height
                // and widen the left side to at least 200.
                Call(form, "showchannelTable");
                Assert.Equal(height, form.Height);
                Assert.True(form.Width - split.Panel2.Width >= 200);

                Call(form, "fillTable", "@All");
                Rectangle row = grid.GetRowDisplayRectangle(1, true);
                // A wheel turn down over the second row must leave row 2, the last of three, as
                // the first row shown, without scrolling past it.
                Call(form, "dataGridView1_MouseWheel", grid, new MouseEventArgs(MouseButtons.None, 0, row.X + 5, row.Y + 5, -120));
                Assert.Equal(2, grid.FirstDisplayedScrollingRowIndex);
            }
            finally
            {
                // the size is saved at exit and the next window opens with it
                form.Size = size;
                Close(form);
            }
        }

        /// <summary>
        /// Entering full screen plus one tick of the hide timer hides the pointer. The second
        /// setFullScreenMode call leaves full screen and must show the pointer again.
        /// </summary>
        [Fact]
        public void PointerHidesInFullScreenWhenIdleAndComesBackOnLeaving()
        {
            Form1 form = Open();
            try
            {
                Call(form, "setFullScreenMode");
                Call(form, "TimerMouseHide_Tick", null, EventArgs.Empty);
                Assert.False((bool)Field(form, "mouseshown"));
                Call(form, "setFullScreenMode");
                Assert.True((bool)Field(form, "mouseshown"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void HelpOpensTheHelpFileBesideTheExe()
        {
            // Mono hands the file to the viewer MONO_HELP_VIEWER names: this one copies it.
            string got = Path.Combine(Path.GetTempPath(), "mtv-help-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(got + ".sh", "#!/bin/sh\ncp \"$1\" " + got + "\n");
            Process.Start("chmod", "+x " + got + ".sh").WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", got + ".sh");
            Form1 form = Open();
            try
            {
                // Main's form has the exe's folder as its path.
                typeof(Form1).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Path.GetDirectoryName(typeof(Form1).Assembly.Location));
                Call(form, "helpToolStripMenuItem1_Click", null, EventArgs.Empty);
                // Polls up to 100 times at 50 ms intervals (five seconds) for the viewer's copy,
                // then checks the copied file's first bytes.
                for (int i = 0; i < 100 && !File.Exists(got); i++)
                    System.Threading.Thread.Sleep(50);
                Assert.StartsWith("ITSF", File.ReadAllText(got));
            }
            finally { Close(form); }
        }

        [Fact]
        public void LeavingFullScreenGivesBackTheEarlierSize()
        {
            // the size is lost only under a window manager
            UnderWindowManager(delegate(Form1 form)
            {
                // Bounds are taken before entering full screen and compared after leaving it, with
                // a second for each change to settle under the window manager.
                Rectangle before = form.Bounds;
                Call(form, "setFullScreenMode");
                Pump(1000);
                Call(form, "setFullScreenMode");
                Pump(1000);
                Assert.Equal(before, form.Bounds);
            });
        }
    }
}
