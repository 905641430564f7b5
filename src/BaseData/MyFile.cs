/*
 * Models one file for renaming: it keeps the file's short name, its directory, its full path and a
 * separate new name. The one-argument constructor fills the first three together from a path.
 * Three private helpers turn raw file data into display text: a byte count into B/KB/MB/GB, an
 * attribute set into Chinese labels, and a path into the shell's type name through a shell32 call.
 * The struct and two enums give that call the memory layout and flag values it expects.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace FileRenameAssistant.BaseData
{
    class MyFile
    {
        private string fileName;
        private string fileRename;
        private string filePath;
        private string fullName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string FileRename
        {
            get { return fileRename; }
            set { fileRename = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public MyFile()
        { 
            
        }

        /// <summary>
        /// FileInfo resolves a relative path against the current directory, so FullName ends up
        /// absolute while FileName holds only the last path segment; FileRename stays null until a
        /// caller sets it.
        /// </summary>
        public MyFile(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            this.fileName = fileInfo.Name;
            this.filePath = fileInfo.DirectoryName;

            this.FullName = fileInfo.FullName;
        }

        /// <summary>
        /// Thresholds are powers of 1024, for example 1536 is at least 1024 and below 1048576, so
        /// it becomes 1536 / 1024.0 = 1.5 and formats as "1.50KB"; sizes below 1024 keep the raw
        /// count with no decimals, such as "512B".
        /// </summary>
        private string GetFileSize(long size)
        {
            string strSize = string.Empty;

            if (size < 1024)
            {
                strSize = size + "B";
            }
            else if (size >= 1024 && size < 1048576)
            {
                // The float literal makes the division fractional, so 1536 gives 1.5 rather than
                // the integer 1.
                double m = Convert.ToDouble(size / 1024.0F);
                strSize = m.ToString("0.00") + "KB";
            }
            else if (size >= 1048576 && size < 1073741824)
            {
                double m = Convert.ToDouble(size / 1048576.0F);
                strSize = m.ToString("0.00") + "MB";
            }
            else
            {
                // Every size from 1073741824 bytes up lands here because there is no larger unit,
                // so two binary terabytes show as "2048.00GB".
                strSize = Convert.ToDouble(size / 1073741824.0F).ToString("0.00") + "GB";
            }

            return strSize;
        }

        /// <summary>
        /// ToString on a flags value yields comma-separated names such as "Hidden, System,
        /// Archive"; each Replace swaps one English name for a label, leaving the separators and
        /// any unlisted names such as Directory unchanged.
        /// </summary>
        private string GetAttributeName(FileAttributes fileAttributes)
        {
            //Archive | System | Hidden     
            string fileAttrName = fileAttributes.ToString();
            fileAttrName = fileAttrName.Replace(FileAttributes.Archive.ToString(), "文档");
            fileAttrName = fileAttrName.Replace(FileAttributes.ReadOnly.ToString(), "只读");
            fileAttrName = fileAttrName.Replace(FileAttributes.Compressed.ToString(), "压缩");
            fileAttrName = fileAttrName.Replace(FileAttributes.Encrypted.ToString(), "加密");
            fileAttrName = fileAttrName.Replace(FileAttributes.Hidden.ToString(), "隐藏");
            fileAttrName = fileAttrName.Replace(FileAttributes.Normal.ToString(), "正常");
            fileAttrName = fileAttrName.Replace(FileAttributes.Offline.ToString(), "离线");
            fileAttrName = fileAttrName.Replace(FileAttributes.SparseFile.ToString(), "稀疏");
            fileAttrName = fileAttrName.Replace(FileAttributes.System.ToString(), "系统");
            fileAttrName = fileAttrName.Replace(FileAttributes.Temporary.ToString(), "临时");
            return fileAttrName;
        }

        /// <summary>
        /// The struct is passed by reference for SHGetFileInfo to fill, with its marshalled size so
        /// the shell knows the buffer length; SHGFI_TYPENAME asks only for szTypeName, and without
        /// SHGFI_USEFILEATTRIBUTES the shell reads the real file rather than the attribute
        /// argument.
        /// </summary>
        private string GetTypeName(string fileName)
        {
            FileInfomation fileInfomation = new FileInfomation();
            GetFileInfo(fileName, (int)FileAttributeFlags.FILE_ATTRIBUTE_NORMAL, ref fileInfomation, Marshal.SizeOf(fileInfomation), (int)GetFileInfoFlags.SHGFI_TYPENAME);
            return fileInfomation.szTypeName;
        }
        #region 系统辅助获取文件图标等方法
        /// <summary>
        /// 获取文件信息
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
        public static extern int GetFileInfo(string pszPath, int dwFileAttributes, ref FileInfomation psfi, int cbFileInfo, int uFlags);

        /// <summary>
        /// Sequential layout and the inline fixed-length strings of 260 and 80 characters must
        /// match the structure the shell writes into; reordering fields or changing sizes would
        /// misplace the returned text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FileInfomation
        {
            //返回图标的句柄
            public IntPtr hIcon;
            //图标列表中的索引
            public int iIcon;
            //返回的文件属性
            public int dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        /// <summary>
        /// These are bit flags meant to be OR-ed together; SHGFI_LARGEICON is zero, so it is what
        /// you get when no size flag is set.
        /// </summary>
        public enum GetFileInfoFlags
        {
            SHGFI_ICON = 0x000000100,     // get icon
            SHGFI_DISPLAYNAME = 0x000000200,     // get display name
            SHGFI_TYPENAME = 0x000000400,     // get type name
            SHGFI_ATTRIBUTES = 0x000000800,     // get attributes
            SHGFI_ICONLOCATION = 0x000001000,     // get icon location
            SHGFI_EXETYPE = 0x000002000,     // return exe type
            SHGFI_SYSICONINDEX = 0x000004000,     // get system icon index
            SHGFI_LINKOVERLAY = 0x000008000,     // put a link overlay on icon
            SHGFI_SELECTED = 0x000010000,     // show icon in selected state
            SHGFI_ATTR_SPECIFIED = 0x000020000, // get only specified attributes
            SHGFI_LARGEICON = 0x000000000,     // get large icon
            SHGFI_SMALLICON = 0x000000001,     // get small icon
            SHGFI_OPENICON = 0x000000002,     // get open icon
            SHGFI_SHELLICONSIZE = 0x000000004,     // get shell size icon
            SHGFI_PIDL = 0x000000008,     // pszPath is a pidl
            SHGFI_USEFILEATTRIBUTES = 0x000000010,     // use passed dwFileAttribute
            SHGFI_ADDOVERLAYS = 0x000000020,     // apply the appropriate overlays
            SHGFI_OVERLAYINDEX = 0x000000040,     // Get the index of the overlay
        }

        /// <summary>
        /// Each value is a single bit so several can be combined; GetTypeName passes
        /// FILE_ATTRIBUTE_NORMAL.
        /// </summary>
        public enum FileAttributeFlags : int
        {
            FILE_ATTRIBUTE_READONLY = 0x00000001,
            FILE_ATTRIBUTE_HIDDEN = 0x00000002,
            FILE_ATTRIBUTE_SYSTEM = 0x00000004,
            FILE_ATTRIBUTE_DIRECTORY = 0x00000010,
            FILE_ATTRIBUTE_ARCHIVE = 0x00000020,
            FILE_ATTRIBUTE_DEVICE = 0x00000040,
            FILE_ATTRIBUTE_NORMAL = 0x00000080,
            FILE_ATTRIBUTE_TEMPORARY = 0x00000100,
            FILE_ATTRIBUTE_SPARSE_FILE = 0x00000200,
            FILE_ATTRIBUTE_REPARSE_POINT = 0x00000400,
            FILE_ATTRIBUTE_COMPRESSED = 0x00000800,
            FILE_ATTRIBUTE_OFFLINE = 0x00001000,
            FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 0x00002000,
            FILE_ATTRIBUTE_ENCRYPTED = 0x00004000,
        }
        #endregion

    }
}
