/*
 * Reads ID3 tag data from an MP3 file. GetInstance probes for an ID3v1 tag first and an ID3v2 tag
 * second, and returns whichever subclass reports HasTag, or null if neither does. Subclasses build
 * their Get* readers on the protected ReadText and ReadByte helpers. Those helpers open the file
 * at the given path, seek, read and close it again on every call, so no stream is held between
 * reads. The settable properties only store what callers assign; the ID3V1X getters read the file
 * directly instead.
 */
using System;
using System.IO;
using System.Text;

namespace FileRenameAssistant.Mp3
{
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
        /// ID3v1 is checked before ID3v2, so a file carrying both kinds of tag is handled as ID3v1.
        /// </summary>
        public static ID3Base GetInstance(string filePath)
        {
            // The constructors read the tag header and set the text encoding.
            ID3V1X id3v1x = new ID3V1X(filePath);
            if (id3v1x.HasTag)
            {
                return id3v1x;
            }
            ID3V2X id3v2x = new ID3V2X(filePath);
            if (id3v2x.HasTag)
            {
                return id3v2x;
            }
            return null;
        }


        /// <summary>
        /// Reads length bytes at position relative to seekStart and decodes them with encoding. Any
        /// exception is caught and the result is the empty string, so callers cannot tell a failed
        /// read from empty text. A missing file fails this way, and so does a seek to -128 from the
        /// end of a 50-byte file, which would land before its start.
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


        /// <summary>
        /// Instance form that reads from this object's FilePath, so FilePath must be set before any
        /// getter runs.
        /// </summary>
        protected string ReadText(int position, SeekOrigin seekStart, int length, Encoding encoding)
        {
            return ReadText(this.filePath, position, seekStart, length, encoding);
        }


        /// <summary>
        /// Unlike ReadText, failures reach the caller. At end of file Stream.ReadByte returns -1,
        /// and Convert.ToByte then throws an OverflowException instead of returning a value.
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


        /// <summary>
        /// Uses this object's FilePath, which must be set first.
        /// </summary>
        protected byte ReadByte(int position, SeekOrigin seekStart)
        {
            return ReadByte(this.filePath, position, seekStart);
        }
    }
}
