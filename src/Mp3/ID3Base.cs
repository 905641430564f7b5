using System;
using System.IO;
using System.Text;

namespace FileRenameAssistant.Mp3
{
    /// <summary>
    /// Every read opens and closes the file again, so no handle stays open between calls.
    /// </summary>
    public abstract class ID3Base
    {
        private string title;
        public abstract string GetTitle();

        private string artist;
        public string Artist
        {
            get { return artist; }
            set { artist = value; }
        }

        private string album;
        public string Album
        {
            get { return album; }
            set { album = value; }
        }

        private string year;
        public string Year
        {
            get { return year; }
            set { year = value; }
        }

        private string ramark;
        public string Ramark
        {
            get { return ramark; }
            set { ramark = value; }
        }

        private string order;
        public string Order
        {
            get { return order; }
            set { order = value; }
        }

        private string genre;
        public string Genre
        {
            get { return genre; }
            set { genre = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }


        public abstract string GetArtist();

        public abstract string GetAlbum();

        public abstract string GetYear();

        public abstract string GetOrder();

        public abstract string GetComments();


        private bool hasTag;
        public bool HasTag
        {
            get { return hasTag; }
            set { hasTag = value; }
        }

        private string version;
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        private string filePath;
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        private string encode;
        public string Encode
        {
            get { return encode; }
            set { encode = value; }
        }

        public ID3Base()
        {
        }

        /// <summary>
        /// Returns null when neither tag is found. The version 1 tag in the last 128 bytes is
        /// checked first, so a file carrying both kinds is reported as "1.0".
        /// </summary>
        public static ID3Base GetInstance(string filePath)
        {
            bool hasTag = false;
            string version = string.Empty;

            string head = ID3Base.ReadText(filePath, -128, SeekOrigin.End, 3, Encoding.ASCII);
            if (head == "TAG")
            {
                hasTag = true;
                version = "1.0";
            }
            else
            {
                head = ID3Base.ReadText(filePath, 0, SeekOrigin.Begin, 3, Encoding.ASCII);
                if (head == "ID3")
                {
                    hasTag = true;
                    // Byte 3 of the version 2 header is the major version; 3 gives "2.3".
                    int majorVersion = ReadByte(filePath, 3, SeekOrigin.Begin);
                    version = "2." + majorVersion;
                }
                else
                {
                    return null;
                }

            }

            ID3Base id3 = null;
            if (version == "1.0")
            {
                ID3V1X id3v1x = new ID3V1X();
                id3v1x.filePath = filePath;
                id3v1x.hasTag = hasTag;
                id3v1x.version = version;
                id3 = id3v1x;
            }
            else
            {
                ID3V2X id3v2x = new ID3V2X();
                id3v2x.filePath = filePath;
                id3v2x.hasTag = hasTag;
                id3v2x.version = version;
                // The size is stored in four bytes of 7 bits each, hence the factors 2^21, 2^14,
                // 2^7 and 1. Bytes 00 00 02 01 give 2*128+1 = 257.
                int tagLength = ID3Base.ReadByte(filePath, 6, SeekOrigin.Begin) * 1024 * 1024 * 2; //*2097152
                tagLength += ID3Base.ReadByte(filePath, 7, SeekOrigin.Begin) * 1024 * 16; //*16384
                tagLength += ID3Base.ReadByte(filePath, 8, SeekOrigin.Begin) * 128;
                tagLength += ID3Base.ReadByte(filePath, 9, SeekOrigin.Begin);
                id3v2x.TagLength = tagLength;

                // Byte 5 holds the header flags; bit 0x40 marks an extended header.
                byte extended = ID3Base.ReadByte(filePath, 5, SeekOrigin.Begin);
                id3v2x.HasExtendHeader = (extended & 0x40) == 0x40; //True if 0x40

                id3 = id3v2x;
            }
            // The same text encoding that the ID3V1X and ID3V2X constructors set.
            id3.encode = "GB2312";

            return id3;
        }


        /// <summary>
        /// Any failure gives an empty string instead of an exception. This includes a file shorter
        /// than the seek distance. If fewer bytes are read than asked, the rest stay zero and
        /// decode as '\0'.
        /// </summary>
        protected static string ReadText(string filePath, int position, SeekOrigin seekStart, int length, Encoding encoding)
        {
            string MP3TAG = string.Empty;

            FileStream MP3File = null;
            try
            {
                byte[] theTag = new byte[length];

                MP3File = new FileStream(filePath, FileMode.Open);
                MP3File.Seek(position, seekStart);

                MP3File.Read(theTag, 0, length);
                MP3File.Close();

                MP3TAG = encoding.GetString(theTag);
            }
            catch
            {

            }
            finally
            {
                if (MP3File != null)
                {
                    MP3File.Close();
                }
            }

            return MP3TAG;
        }


        protected string ReadText(int position, SeekOrigin seekStart, int length, Encoding encoding)
        {
            return ReadText(this.filePath, position, seekStart, length, encoding);
        }


        /// <summary>
        /// Unlike ReadText this lets exceptions through. At end of file FileStream.ReadByte returns
        /// -1, which Convert.ToByte rejects with an OverflowException.
        /// </summary>
        protected static byte ReadByte(string filePath, int position, SeekOrigin seekStart)
        {
            byte theTag;

            FileStream MP3File = null;

            MP3File = new FileStream(filePath, FileMode.Open);
            try
            {
                MP3File.Seek(position, seekStart);

                theTag = Convert.ToByte(MP3File.ReadByte());
            }
            finally
            {
                MP3File.Close();
            }

            return theTag;
        }


        protected byte ReadByte(int position, SeekOrigin seekStart)
        {
            return ReadByte(this.filePath, position, seekStart);
        }
    }
}
