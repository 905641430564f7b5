using System;
using System.IO;
using System.Text;


namespace FileRenameAssistant.Mp3
{

    public class ID3V2X : ID3Base
    {
        //
        //Header at the start of the file
        //Offset Length Desctription
        //0     3 'ID3'
        //3     1 Major version (3 = 2.3, 4 = 2.4)
        //4     1 Revision
        //5     1 Flags (0x40 = extended header follows)
        //6     4 Tag size without this header, 7 bits a byte
        //
        //Each frame: id (4), size (4; 7 bits a byte in 2.4), flags (2), then its body.
        //A text frame's body is one encoding byte and the text.

        private int tagLength;
        public int TagLength
        {
            get { return tagLength; }
            set { tagLength = value; }
        }

        private bool hasExtendHeader;
        public bool HasExtendHeader
        {
            get { return hasExtendHeader; }
            set { hasExtendHeader = value; }
        }

        public ID3V2X()
        {
        }

        public ID3V2X(string filePath)
        {
            this.Encode = "GB2312";
            this.FilePath = filePath;

            string head = ID3Base.ReadText(filePath, 0, SeekOrigin.Begin, 3, Encoding.ASCII);

            if (head == "ID3")
            {
                this.HasTag = true;
                this.Version = "2." + ReadByte(3, SeekOrigin.Begin);
                this.TagLength = ReadByte(6, SeekOrigin.Begin) * 2097152 + ReadByte(7, SeekOrigin.Begin) * 16384
                    + ReadByte(8, SeekOrigin.Begin) * 128 + ReadByte(9, SeekOrigin.Begin);
                this.HasExtendHeader = (ReadByte(5, SeekOrigin.Begin) & 0x40) == 0x40;
            }
            else
            {
                this.HasTag = false;
            }
        }

        public override string GetTitle()
        {
            return GetFrameText("TIT2");
        }

        public override string GetArtist()
        {
            return GetFrameText("TPE1");
        }

        public override string GetAlbum()
        {
            return GetFrameText("TALB");
        }

        public override string GetYear()
        {
            return GetFrameText(this.Version == "2.4" ? "TDRC" : "TYER");
        }

        /// <summary>
        /// The track number before any "/", as "007"; no track gives an empty string.
        /// </summary>
        public override string GetOrder()
        {
            string track = GetFrameText("TRCK").Split('/')[0];
            return track == string.Empty ? track : track.PadLeft(3, '0');
        }

        /// <summary>
        /// The text of the first COMM frame: after the encoding byte come the language (3 bytes)
        /// and a short description ended by a zero (two in UTF-16), then the comment.
        /// </summary>
        public override string GetComments()
        {
            byte[] body = ReadFrame("COMM");
            if (body == null || body.Length < 4)
            {
                return string.Empty;
            }
            int width = body[0] == 1 || body[0] == 2 ? 2 : 1;
            int position = 4;
            while (position + width <= body.Length && !(body[position] == 0 && body[position + width - 1] == 0))
            {
                position += width;
            }
            return DecodeText(body[0], body, Math.Min(position + width, body.Length));
        }

        private string GetFrameText(string frameId)
        {
            byte[] body = ReadFrame(frameId);
            if (body == null || body.Length == 0)
            {
                return string.Empty;
            }
            return DecodeText(body[0], body, 1);
        }

        /// <summary>
        /// 文本解码: 0 the Encode encoding, 1 UTF-16 with its byte order mark, 2 UTF-16 big endian,
        /// 3 UTF-8. The zeros that end the text are dropped.
        /// </summary>
        private string DecodeText(byte encoding, byte[] data, int offset)
        {
            Encoding encode;
            switch (encoding)
            {
                case 1:
                    bool bigEndian = data.Length >= offset + 2 && data[offset] == 0xFE && data[offset + 1] == 0xFF;
                    bool littleEndian = data.Length >= offset + 2 && data[offset] == 0xFF && data[offset + 1] == 0xFE;
                    encode = bigEndian ? Encoding.BigEndianUnicode : Encoding.Unicode;
                    if (bigEndian || littleEndian)
                    {
                        offset += 2;
                    }
                    break;
                case 2:
                    encode = Encoding.BigEndianUnicode;
                    break;
                case 3:
                    encode = Encoding.UTF8;
                    break;
                default:
                    encode = Encoding.GetEncoding(this.Encode);
                    break;
            }
            return encode.GetString(data, offset, data.Length - offset).TrimEnd('\0');
        }

        /// <summary>
        /// The body of the first frame with this id, or null when the tag has none.
        /// </summary>
        private byte[] ReadFrame(string frameId)
        {
            if (!this.HasTag)
            {
                return null;
            }
            byte[] tag = new byte[this.TagLength];
            using (FileStream MP3File = new FileStream(this.FilePath, FileMode.Open, FileAccess.Read))
            {
                MP3File.Seek(10, SeekOrigin.Begin);
                MP3File.Read(tag, 0, tag.Length);
            }

            bool version4 = this.Version == "2.4";
            int position = 0;
            // The extended header's size counts itself in 2.4, and does not in 2.3.
            if (this.HasExtendHeader)
            {
                position = version4 ? ReadSize(tag, 0, true) : ReadSize(tag, 0, false) + 4;
            }

            // Padding (zero bytes) ends the frames.
            while (position + 10 <= tag.Length && tag[position] != 0)
            {
                string id = Encoding.ASCII.GetString(tag, position, 4);
                int size = ReadSize(tag, position + 4, version4);
                position += 10;
                if (size < 0 || position + size > tag.Length)
                {
                    break;
                }
                if (id == frameId)
                {
                    byte[] body = new byte[size];
                    Array.Copy(tag, position, body, 0, size);
                    return body;
                }
                position += size;
            }
            return null;
        }

        /// <summary>
        /// A four-byte size, 7 bits a byte when syncSafe, else 8.
        /// </summary>
        private static int ReadSize(byte[] data, int offset, bool syncSafe)
        {
            int shift = syncSafe ? 7 : 8;
            int size = 0;
            for (int i = 0; i < 4; i++)
            {
                size = (size << shift) | data[offset + i];
            }
            return size;
        }
    }

}
