/*
 * Reads and writes the fixed 128-byte ID3v1 tag at the very end of an MP3 file. The constructor
 * sets HasTag when those last 128 bytes start with TAG. Each getter then reads its field at a
 * negative offset from the end of the file and strips the NUL padding. SetTag builds a fresh
 * 128-byte block and writes it over the old tag, or appends it when none was found. The
 * three-argument SetTag first gathers the title and track from the existing ID3v1 or ID3v2 tag.
 */
using System;
using System.IO;
using System.Text;


namespace FileRenameAssistant.Mp3
{

    public class ID3V1X : ID3Base
    {
        //
        //Offset Length Desctription
        //0     3 'TAG'
        //3    30 Title
        //33    30 Artist
        //63    30 Album
        //93     4 Year
        //97    28 Comment
        //125   1  Zero-byte (separator)
        //126   1  Track
        //127   1  Genre

        public ID3V1X()
        {
        }

        public ID3V1X(string filePath)
        {
            this.Encode = "GB2312";
            this.FilePath = filePath;

            // Offset -128 from the end is byte 0 of the tag; for a file shorter than 128 bytes,
            // ReadText returns empty and HasTag stays false.
            string head = ID3Base.ReadText(filePath, -128, SeekOrigin.End, 3, Encoding.ASCII);

            if (head == "TAG")
            {
                this.HasTag = true;
                this.Version = "1.0";
            }
            else
            {
                this.HasTag = false;
            }
        }

        /// <summary>
        /// Each field offset is its table offset minus 128: title 3 becomes -125, artist 33 becomes
        /// -95, album 63 becomes -65 and year 93 becomes -35.
        /// </summary>
        public override string GetTitle()
        {
            const int suggestLength = 30;
            return GetFactContent(ReadText(-125, SeekOrigin.End, suggestLength, System.Text.Encoding.GetEncoding(this.Encode)));
        }

        public override string GetArtist()
        {
            const int suggestLength = 30;
            return GetFactContent(ReadText(-95, SeekOrigin.End, suggestLength, System.Text.Encoding.GetEncoding(this.Encode)));
        }

        public override string GetAlbum()
        {
            const int suggestLength = 30;
            return GetFactContent(ReadText(-65, SeekOrigin.End, suggestLength, System.Text.Encoding.GetEncoding(this.Encode)));
        }

        public override string GetYear()
        {
            const int suggestLength = 4;
            return GetFactContent(ReadText(-35, SeekOrigin.End, suggestLength, System.Text.Encoding.ASCII));
        }

        /// <summary>
        /// Offset 97 in the table above is -31 from the end.
        /// </summary>
        public override string GetComments()
        {
            const int suggestLength = 28;
            return GetFactContent(ReadText(-31, SeekOrigin.End, suggestLength, System.Text.Encoding.GetEncoding(this.Encode)));
        }

        /// <summary>
        /// A zero byte 125 (-3 from the end) marks the layout where byte 126 holds the track. That
        /// track is returned padded to three digits, so 7 gives "007". A nonzero byte 125 gives the
        /// empty string, and a failed read gives "0".
        /// </summary>
        public override string GetOrder()
        {
            try
            {
                string temp = Convert.ToString(ReadByte(-3, SeekOrigin.End));
                if (temp == "0")
                {
                    temp = ReadByte(-2, SeekOrigin.End).ToString().PadLeft(3, '0');
                }
                else
                {
                    temp = string.Empty;
                }

                return temp;
            }
            catch
            {
                return "0";
            }

            
        }

        /// <summary>
        /// 去掉0
        /// </summary>
        private string GetFactContent(string oriString)
        {
             // "Song\0\0\0" becomes "Song"; NUL characters inside the text are removed as well.
             return oriString.Replace("\0", "");
        }

        /// <summary>
        /// 注意，此函数已经全部使用了索引
        /// </summary>
        public void SetTag(string title, string artist, string album, string year, string order)
        {
            //定义大小,写入字节使用了长度寻址的增加方式。
            const int ThisLength = 128;

            Encoding encode = Encoding.GetEncoding(this.Encode);

            byte[] buffer = new byte[ThisLength];
            // Every unused byte stays zero, so the comment area and byte 125 remain zero and
            // GetOrder can read the track back.
            Array.Clear(buffer, 0, ThisLength);

            Encoding.ASCII.GetBytes("TAG").CopyTo(buffer, 0);
            // CopyField cuts each value to its slot: a title encoded as 40 bytes keeps only its
            // first 30, and shorter values are left NUL-padded.
            CopyField(encode.GetBytes(title), buffer, 3, 30);
            CopyField(encode.GetBytes(artist), buffer, 33, 30);
            CopyField(encode.GetBytes(album), buffer, 63, 30);
            CopyField(Encoding.ASCII.GetBytes(year), buffer, 93, 4);

            // order must parse as an unsigned number, so "007" gives 7; an empty or non-numeric
            // string throws here, before the file is opened.
            buffer[126] = (byte)Convert.ToUInt32(order);
            buffer[127] = 255;//使用auduion中的4294967295不行

            FileStream MP3File = new FileStream(this.FilePath, FileMode.Open);

            if (this.HasTag)
            {
                // Dropping the existing 128 bytes makes the write below replace the old tag
                // instead of adding a second one after it. This relies on HasTag as it was read in
                // the constructor.
                MP3File.SetLength(MP3File.Length - ThisLength);
            }

            MP3File.Seek(0, SeekOrigin.End);
            MP3File.Write(buffer, 0, ThisLength);
            MP3File.Close();

        }

        private static void CopyField(byte[] source, byte[] buffer, int offset, int fieldLength)
        {
            Array.Copy(source, 0, buffer, offset, Math.Min(source.Length, fieldLength));
        }


        public void AppendMp3TagByte()
        {

        }


        /// <summary>
        /// 利用原ID3标签中的title和track来生成新的标签
        /// </summary>
        public void SetTag(string artist, string album, string year)
        {
            string title = string.Empty;
            string order = string.Empty;

            // Fresh readers are built so the current file contents are consulted. Title and track
            // come from ID3v1 first and fall back to ID3v2 only when the ID3v1 value is empty.
            ID3V1X id3v1x = new ID3V1X(this.FilePath);
            ID3V2X id3v2x = new ID3V2X(this.FilePath);


            if (id3v1x.HasTag)
            {
                title = id3v1x.GetTitle();
                order = id3v1x.GetOrder();
            }

            if (title == string.Empty && id3v2x.HasTag)
            {
                title = id3v2x.GetTitle();
            }

            if (order == string.Empty && id3v2x.HasTag)
            {
                order = id3v2x.GetOrder();
            }
            // With no track from either tag, "0" is used so the ToUInt32 conversion in SetTag
            // succeeds.
            if (order == string.Empty)
            {
                order = "0";
            }

            SetTag(title, artist, album, year, order);
        }
    }
  
}
