/*
 * Builds the bytes of made-up MP3 files for the tests: frames made from text bodies are packed
 * into a version 2 tag, and Write puts that tag, some audio bytes and an optional 128-byte version
 * 1 block into one file, with sizes written the way ID3V2X reads them.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace FileRenameAssistant.Tests
{
    /// <summary>Made-up MP3 files: an ID3 version 2 tag, a few audio bytes, a version 1 tag.</summary>
    internal static class Mp3Files
    {
        /// <summary>
        /// The size counts only the body and uses 8 bits a byte for 2.3 and 7 for 2.4; the two flag
        /// bytes stay zero.
        /// </summary>
        public static byte[] Frame(string id, byte[] body, bool version4 = false)
        {
            return Encoding.ASCII.GetBytes(id).Concat(Size(body.Length, version4)).Concat(new byte[2]).Concat(body).ToArray();
        }

        /// <summary>A text frame's body: encoding 0 GB2312, 1 UTF-16 with its mark, 2 UTF-16 big endian, 3 UTF-8.</summary>
        public static byte[] Text(byte encoding, string text)
        {
            Encoding[] encodings = { Encoding.GetEncoding("GB2312"), Encoding.Unicode, Encoding.BigEndianUnicode, Encoding.UTF8 };
            // Only encoding 1 carries a byte order mark, FF FE from Encoding.Unicode, matching its
            // little-endian text.
            byte[] mark = encoding == 1 ? Encoding.Unicode.GetPreamble() : new byte[0];
            return new[] { encoding }.Concat(mark).Concat(encodings[encoding].GetBytes(text)).ToArray();
        }

        public static byte[] Tag2(int major, byte[] extendedHeader, params byte[][] frames)
        {
            // Sixteen zero bytes of padding end the frames for the reader; the header size counts
            // them along with the extended header and the frames, but not the 10-byte header.
            byte[] body = (extendedHeader ?? new byte[0]).Concat(frames.SelectMany(f => f)).Concat(new byte[16]).ToArray();
            byte flags = (byte)(extendedHeader == null ? 0 : 0x40);
            return Encoding.ASCII.GetBytes("ID3").Concat(new byte[] { (byte)major, 0, flags }).Concat(Size(body.Length, true)).Concat(body).ToArray();
        }

        public static byte[] Tag1(string title, string artist, string album, string year, string comment, byte track)
        {
            // Offsets: title 3, artist 33, album 63, year 93, comment 97, track 126; byte 125
            // stays zero, as version 1.1 expects before a track byte.
            byte[] tag = new byte[128];
            Encoding.ASCII.GetBytes("TAG").CopyTo(tag, 0);
            Encoding gb = Encoding.GetEncoding("GB2312");
            gb.GetBytes(title).CopyTo(tag, 3);
            gb.GetBytes(artist).CopyTo(tag, 33);
            gb.GetBytes(album).CopyTo(tag, 63);
            Encoding.ASCII.GetBytes(year).CopyTo(tag, 93);
            gb.GetBytes(comment).CopyTo(tag, 97);
            tag[126] = track;
            return tag;
        }

        public static void Write(string path, byte[] tag2, byte[] tag1)
        {
            // Either tag may be null; 404 audio bytes sit between the two, so a version 1 tag is
            // the file's last 128 bytes.
            File.WriteAllBytes(path, (tag2 ?? new byte[0]).Concat(new byte[] { 0xFF, 0xFB, 0x90, 0x00 }).Concat(new byte[400]).Concat(tag1 ?? new byte[0]).ToArray());
        }

        /// <summary>A version 2.3 tag with every field the program reads.</summary>
        public static byte[] Tag23(string title, string artist, string album, string year, string comment, string track)
        {
            return Tag2(3, null,
                Frame("TIT2", Text(3, title)), Frame("TPE1", Text(1, artist)), Frame("TALB", Text(0, album)),
                Frame("TYER", Text(0, year)), Frame("TRCK", Text(0, track)),
                Frame("COMM", new byte[] { 0, (byte)'e', (byte)'n', (byte)'g', (byte)'d', 0 }.Concat(Encoding.ASCII.GetBytes(comment)).ToArray()));
        }

        /// <summary>
        /// High byte first. For example, 300 gives 0,0,2,44 sync-safe (2*128+44) and 0,0,1,44 with
        /// 8 bits.
        /// </summary>
        private static byte[] Size(int size, bool syncSafe)
        {
            int shift = syncSafe ? 7 : 8;
            int mask = (1 << shift) - 1;
            return new[] { (byte)((size >> (3 * shift)) & mask), (byte)((size >> (2 * shift)) & mask), (byte)((size >> shift) & mask), (byte)(size & mask) };
        }
    }
}
