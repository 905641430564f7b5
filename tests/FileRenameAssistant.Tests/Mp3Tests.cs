/*
 * Tests the MP3 readers and the tag editor with xUnit, on files that Mp3Files writes into
 * temporary folders. Reader tests build an ID3V2X straight from a file, while the others open a
 * folder in the Ui harness and click the main form's controls. Editor handlers are queued with
 * Then before the click that opens EditMp3Form, and what they capture is asserted only after that
 * click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FileRenameAssistant.CommonOperate;
using FileRenameAssistant.Mp3;
using Xunit;

namespace FileRenameAssistant.Tests
{
    public class Mp3Tests : IDisposable
    {
        /// <summary>
        /// Holds the files that Read writes and is released in Dispose; the UI tests use their own
        /// TempDir.
        /// </summary>
        private readonly TempDir dir = new TempDir();

        [Fact]
        public void RenameByEachTagFieldReadsVersion1ElseVersion2()
        {
            using (TempDir dir = new TempDir("none.mp3"))
            {
                Mp3Files.Write(dir.File("one.mp3"), null, Mp3Files.Tag1("t1", "a1", "b1", "1991", "c1", 1));
                Mp3Files.Write(dir.File("two.mp3"), Mp3Files.Tag23("t2", "a2", "b2", "1992", "c2", "2"), null);
                Mp3Files.Write(dir.File("both.mp3"), Mp3Files.Tag23("t3", "a3", "b3", "1993", "c3", "3"), Mp3Files.Tag1("t1", "a1", "b1", "1991", "", 1));
                // one.mp3 has only a version 1 tag and two.mp3 only a 2.3 tag, so GetInstance is
                // expected to give a reader that finds each file's single tag.
                Assert.Equal(new[] { "t1", "b2" }, new[] { ID3Base.GetInstance(dir.File("one.mp3")).GetTitle(), ID3Base.GetInstance(dir.File("two.mp3")).GetAlbum() });
                using (Ui ui = new Ui(dir.Path))
                {
                    string[] names = ui.Column("FileName");
                    foreach (string[] field in new[]
                    {
                        new[] { "Title", "t1", "t2", "t1" }, new[] { "Artist", "a1", "a2", "a1" }, new[] { "Album", "b1", "b2", "b1" },
                        new[] { "Year", "1991", "1992", "1991" }, new[] { "Comments", "c1", "c2", "c3" },
                    })
                    {
                        // Clearing the rules leaves one rule per pass, so each expected name is
                        // that field's value followed by the old name.
                        ui.Field<BindingSource>("myRuleBindingSource").Clear();
                        RenameTests.Choose(ui, "filePart", "RenameFile", "RenameMp3File");
                        ui.Control<ComboBox>("comboBoxMP3").SelectedValue = field[0];
                        ui.Click("buttonAddRule");
                        ui.Click("buttonPreview");
                        // both.mp3 holds both tags, and each of its fields is expected from
                        // version 1 except Comments: its version 1 comment is empty, so c3 comes
                        // from the 2.3 tag. Any other file keeps its name.
                        string[] expected = names.Select(n => (n == "one.mp3" ? field[1] : n == "two.mp3" ? field[2] : n == "both.mp3" ? field[3] : "") + n).ToArray();
                        Assert.Equal(expected, ui.Column("FileRename"));
                    }
                    Assert.Empty(ui.Messages);
                }
            }
        }

        [Fact]
        public void TagEditorSingleSavesOneFileAndRefusesATrackThatIsNoNumber()
        {
            using (TempDir dir = new TempDir())
            {
                // With no version 1 tag, Load is expected to fall back to ID3V2X, which shows
                // track 7/9 as 007.
                Mp3Files.Write(dir.File("two.mp3"), Mp3Files.Tag23("t2", "a2", "b2", "1992", "c2", "7/9"), null);
                using (Ui ui = new Ui(dir.Path))
                {
                    string loaded = null;
                    bool openAfterError = false;
                    // Starts true so that the False assertion below fails unless the second
                    // handler ran.
                    bool savedAfterError = true;
                    ui.Then<EditMp3Form>(f =>
                    {
                        loaded = string.Join("|", new[] { "Title", "Artist", "Album", "Year", "Order" }.Select(n => f.Controls["textBoxMP3_" + n].Text));
                        f.Controls["textBoxMP3_Title"].Text = "New";
                        // x is no number, so this first save is expected to fail and leave the
                        // form open.
                        f.Controls["textBoxMP3_Order"].Text = "x";
                        ((Button)f.Controls["buttonConfirm"]).PerformClick();
                    }).Reply(DialogResult.OK).Then<EditMp3Form>(f =>
                    {
                        openAfterError = f.Visible;
                        // The failed save must have written no version 1 tag.
                        savedAfterError = new ID3V1X(dir.File("two.mp3")).HasTag;
                        f.Controls["textBoxMP3_Order"].Text = "12";
                        ((Button)f.Controls["buttonConfirm"]).PerformClick();
                    });
                    // a right click on a file brings the menu up
                    DataGridView grid = ui.Control<DataGridView>("dataGridViewFileList");
                    // OnCellMouseDown is protected, so reflection raises a right-button press on
                    // column 1 of row 0; the grid's menu must then be the MP3 edit menu.
                    typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
                    Assert.Same(ui.Field<ContextMenuStrip>("contextMenuStripMp3Edit"), grid.ContextMenuStrip);
                    ui.Click("toolStripMenuItemSingle");

                    Assert.Equal("t2|a2|b2|1992|007", loaded);
                    Assert.True(openAfterError);
                    Assert.False(savedAfterError);
                    ID3V1X tag = new ID3V1X(dir.File("two.mp3"));
                    // Artist, album and year reach the version 1 tag only through the text boxes
                    // that Load filled from the 2.3 tag; track 12 is expected as 012.
                    Assert.Equal(new[] { "New", "a2", "b2", "1992", "012" }, new[] { tag.GetTitle(), tag.GetArtist(), tag.GetAlbum(), tag.GetYear(), tag.GetOrder() });
                    Assert.Single(ui.Messages);
                }
            }
        }

        [Fact]
        public void TagEditorMultiWritesArtistAlbumAndYearAndKeepsEachTitleAndTrack()
        {
            using (TempDir dir = new TempDir())
            {
                Mp3Files.Write(dir.File("one.mp3"), null, Mp3Files.Tag1("t1", "a1", "b1", "1991", "c1", 1));
                Mp3Files.Write(dir.File("two.mp3"), Mp3Files.Tag23("t2", "a2", "b2", "1992", "c2", "2"), null);
                using (Ui ui = new Ui(dir.Path))
                {
                    ui.Control<DataGridView>("dataGridViewFileList").SelectAll();
                    ui.Then<EditMp3Form>(f =>
                    {
                        Assert.False(f.Controls["textBoxMP3_Title"].Enabled);
                        f.Controls["textBoxMP3_Artist"].Text = "Band";
                        f.Controls["textBoxMP3_Album"].Text = "Live";
                        f.Controls["textBoxMP3_Year"].Text = "2001";
                        ((Button)f.Controls["buttonConfirm"]).PerformClick();
                    });
                    ui.Click("toolStripMenuItemMulti");
                    // a file with no tag at all gets one, with no title and track 0
                    Mp3Files.Write(dir.File("none.mp3"), null, null);
                    new ID3V1X(dir.File("none.mp3")).SetTag("Band", "Live", "2001");

                    // two.mp3 had only a 2.3 tag, yet its new version 1 tag is expected to keep t2
                    // and track 002, so the three-argument SetTag must carry the title and track
                    // over from version 2.
                    foreach (string[] file in new[] { new[] { "one.mp3", "t1", "001" }, new[] { "two.mp3", "t2", "002" }, new[] { "none.mp3", "", "000" } })
                    {
                        ID3V1X tag = new ID3V1X(dir.File(file[0]));
                        Assert.Equal(new[] { file[1], "Band", "Live", "2001", file[2] }, new[] { tag.GetTitle(), tag.GetArtist(), tag.GetAlbum(), tag.GetYear(), tag.GetOrder() });
                    }
                }
            }
        }

        /// <summary>
        /// One case per encoding byte, with two zero bytes after the text that DecodeText must
        /// trim; encoding 0 decodes with GB2312, which holds the Chinese title.
        /// </summary>
        [Theory]
        [InlineData(0, "中文标题")]
        [InlineData(1, "Titre é")]
        [InlineData(2, "Титул")]
        [InlineData(3, "Título ü")]
        public void Version2ReadsEachTextEncoding(byte encoding, string title)
        {
            Assert.Equal(title, Read(3, null, Mp3Files.Frame("TIT2", Mp3Files.Text(encoding, title).Concat(new byte[2]).ToArray())).GetTitle());
        }

        [Fact]
        public void Version2ReadsABigEndianMarkTheExtendedHeaderAndGivesNothingForAMissingFrame()
        {
            // Encoding 1 with the big-endian mark FE FF, so DecodeText switches to
            // BigEndianUnicode and skips the mark.
            byte[] bigEndian = new byte[] { 1, 0xFE, 0xFF }.Concat(Encoding.BigEndianUnicode.GetBytes("Big")).ToArray();
            Assert.Equal("Big", Read(3, null, Mp3Files.Frame("TPE1", bigEndian)).GetArtist());

            // 2.3: the extended header's size leaves itself out; 2.4: it counts itself, and frame sizes take 7 bits a byte
            ID3V2X v23 = Read(3, new byte[] { 0, 0, 0, 6, 0, 0, 0, 0, 0, 0 }, Mp3Files.Frame("TALB", Mp3Files.Text(0, "Album")));
            // The 2.3 extended header gives size 6, and ReadFrame adds its 4-byte size field, so
            // the frames start at 10, just past the ten bytes given.
            Assert.Equal("Album", v23.GetAlbum());
            // The body is 201 bytes, the encoding byte plus 200 letters, so its 2.4 size bytes are
            // 0,0,1,73; read with 8 bits a byte they would give 329, past the tag's end.
            string longTitle = new string('x', 200);
            ID3V2X v24 = Read(4, new byte[] { 0, 0, 0, 6, 1, 0 }, Mp3Files.Frame("TIT2", Mp3Files.Text(3, longTitle), true),
                Mp3Files.Frame("TDRC", Mp3Files.Text(3, "2004"), true), Mp3Files.Frame("TRCK", Mp3Files.Text(3, "3/12"), true));
            Assert.Equal(new[] { longTitle, "2004", "003" }, new[] { v24.GetTitle(), v24.GetYear(), v24.GetOrder() });

            // Missing frames give empty strings: v24 has no TPE1, TALB or COMM, and v23 has no
            // TRCK.
            Assert.Equal(new[] { "", "", "", "" }, new[] { v24.GetArtist(), v24.GetAlbum(), v24.GetComments(), v23.GetOrder() });
        }

        [Fact]
        public void CommentsSkipTheLanguageAndDescription()
        {
            byte[] utf16 = new byte[] { 1, (byte)'e', (byte)'n', (byte)'g', 0xFF, 0xFE, (byte)'d', 0, 0, 0 }.Concat(Encoding.Unicode.GetPreamble()).Concat(Encoding.Unicode.GetBytes("Note")).ToArray();
            // The scan starts at offset 4 (FF FE), steps to 6 ('d', 0) and stops at 8, the first
            // zero pair; the text starts at 10, where the second FF FE mark is skipped.
            Assert.Equal("Note", Read(3, null, Mp3Files.Frame("COMM", utf16)).GetComments());
            // Encoding 0 with an empty description: the lone zero at offset 4 ends it, so the
            // comment starts at 5.
            Assert.Equal("c", Read(3, null, Mp3Files.Frame("COMM", new byte[] { 0, (byte)'e', (byte)'n', (byte)'g', 0, (byte)'c' })).GetComments());
        }

        private ID3V2X Read(int major, byte[] extendedHeader, params byte[][] frames)
        {
            string path = this.dir.File(Guid.NewGuid().ToString("N") + ".mp3");
            Mp3Files.Write(path, Mp3Files.Tag2(major, extendedHeader, frames), null);
            return new ID3V2X(path);
        }

        public void Dispose()
        {
            this.dir.Dispose();
        }
    }
}
