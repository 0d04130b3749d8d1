/*
 * Imports channel lists in M3U, atvlist, CSV, XLS and plain-text form. Each test writes the bytes
 * to a temporary file with that extension, passes it to StandBy.fillChannelTable and reads back
 * the shared Menu table. Biff builds the XLS content in memory.
 */
using System.Data;
using System.IO;
using System.Text;
using Xunit;

namespace MulticastTV.Tests
{
    /// <summary>
    /// File > Import: StandBy.fillChannelTable reads each format through Import.array into the channel table.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// The file name depends only on the extension, so each import overwrites the previous file
        /// of that kind.
        /// </summary>
        static DataTable Import(string ext, byte[] content)
        {
            string file = Path.Combine(Path.GetTempPath(), "mtv-import" + ext);
            File.WriteAllBytes(file, content);
            StandBy.fillChannelTable(file);
            return ChannelTable.menu.Tables["Menu"];
        }

        static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

        [Fact]
        public void M3uGivesOneRowPerChannel()
        {
            DataTable t = Import(".m3u", Text("#EXTM3U\n#EXTINF:0,1 - News\nudp://@239.1.1.1:1234\n#EXTINF:0,2 - Sport\nudp://@239.1.1.2:1234\n"));
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("239.1.1.2:1234", t.Rows[1]["Ip"]);
            Assert.Equal(2, t.Rows[1]["Chan"]);
            Assert.Equal("Sport", t.Rows[1]["Name"]);
        }

        [Fact]
        public void AtvlistGivesOneRowPerAudioAddress()
        {
            // One channel line with two language+address pairs yields two rows, one per address,
            // each taking the line's group and lock flag.
            DataTable t = Import(".atvlist", Text("CHANNEL=5;NAME=News;LOCKED=1;GROUP=Info;AUDIO=eng+239.1.1.1:1234,slv+239.1.1.2:1234\r\n"));
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("slv", t.Rows[1]["Audio"]);
            Assert.Equal("239.1.1.2:1234", t.Rows[1]["Ip"]);
            Assert.Equal("Info", t.Rows[0]["Group"]);
            Assert.True((bool)t.Rows[0]["Locked"]);
        }

        [Fact]
        public void CsvInTheExportLayoutIsRead()
        {
            // Quoted fields keep their commas, the Language column fills Audio, and 0 under Locked
            // reads as false.
            DataTable t = Import(".csv", Text("Channel,Name,Locked,Group,Language,Ip\r\n3,\"Film, HD\",0,\"Movies,Fav\",eng,239.1.1.3:1234\r\n"));
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("Film, HD", t.Rows[0]["Name"]);
            Assert.Equal("Movies,Fav", t.Rows[0]["Group"]);
            Assert.Equal("eng", t.Rows[0]["Audio"]);
            Assert.False((bool)t.Rows[0]["Locked"]);
        }

        [Fact]
        public void XlsSheetSkipsTheHeaderRow()
        {
            // The header row holds only text. The data row starts with a number cell, which
            // becomes the integer channel 9.
            DataTable t = Import(".xls", Biff(new object[] { "Channel", "Name", "Locked", "Group", "Language", "Ip" },
                new object[] { 9.0, "Music", "0", "Fun", "eng", "239.1.1.9:1234" }));
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(9, t.Rows[0]["Chan"]);
            Assert.Equal("239.1.1.9:1234", t.Rows[0]["Ip"]);
        }

        [Fact]
        public void ImportWithNoChannelsKeepsTheList()
        {
            // A .txt file starting with other text and an empty .m3u both yield no channels. Each
            // import leaves the one earlier row in place.
            Import(".m3u", Text("#EXTM3U\n#EXTINF:0,1 - News\nudp://@239.1.1.1:1234\n"));
            DataTable t = Import(".txt", Text("hello\n#EXTINF:0,2 - Sport\nudp://@239.1.1.2:1234\n"));
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("News", t.Rows[0]["Name"]);
            t = Import(".m3u", Text(""));
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("News", t.Rows[0]["Name"]);
        }

        /// <summary>A BIFF2 worksheet stream: BOF, one LABEL or NUMBER record per cell, EOF.</summary>
        static byte[] Biff(params object[][] rows)
        {
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);
            // Every record is a two-byte type, a two-byte body length, then the body. This first
            // record has a four-byte body.
            w.Write((ushort)0x0009); w.Write((ushort)4); w.Write(new byte[] { 0, 0, 0x10, 0 });
            for (ushort r = 0; r < rows.Length; r++)
                for (ushort c = 0; c < rows[r].Length; c++)
                {
                    string s = rows[r][c] as string;
                    w.Write((ushort)(s != null ? 0x0004 : 0x0003));
                    // A text cell's body is row, column, three zero bytes, a length byte and the
                    // ASCII text: 8 plus the length, so "Name" gives 12. A number cell's body has
                    // an eight-byte double in place of the last two parts: 2 + 2 + 3 + 8 = 15.
                    w.Write((ushort)(s != null ? 8 + s.Length : 15));
                    w.Write(r); w.Write(c); w.Write(new byte[3]);
                    if (s != null) { w.Write((byte)s.Length); w.Write(Encoding.ASCII.GetBytes(s)); }
                    else w.Write((double)rows[r][c]);
                }
            // The closing record has an empty body.
            w.Write((ushort)0x000A); w.Write((ushort)0);
            return m.ToArray();
        }
    }
}
