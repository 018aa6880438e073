/*
 * Plain data holders for a file listing and for file and drive operations. ClassDirectoryEntry
 * describes one file or folder. Each of its constructors first blanks every field through
 * InitDirectoryEntry, and the path-taking ones then fill the rest from the file system via
 * ReadFileData. ClassFileProgress carries the names, open streams, byte counters, block size and
 * Shred settings for work on a single file. ClassDriveProgress wraps one ClassFileProgress
 * together with drive-wide counters, and block size, Shred iterations, drive file name pattern and
 * drive file size start from ClassDirectory constants.
 */
using System;
using System.IO;

namespace QuickAudio
{
    public class ClassDirectoryEntry
    {
        public string FileName { get; set; }
        public string FileType { get; set; }
        public long FileSize { get; set; }
        public string FileDate { get; set; }
        public string FilePath { get; set; }
        public bool IsFolder { get; set; }
        /// <summary>
        /// Neither ReadFileData nor any constructor sets this beyond the false given by
        /// InitDirectoryEntry.
        /// </summary>
        public bool IsSelected { get; set; }

        public ClassDirectoryEntry()
        {
            InitDirectoryEntry();
        }

        /// <summary>
        /// Stores the values as given without touching the file system; IsSelected stays false.
        /// </summary>
        public ClassDirectoryEntry(string sFileName, string sFileType, long lFileSize, string sFileDate, string sFilePath, bool bIsFolder)
        {
            InitDirectoryEntry();
            FileName = sFileName;
            FileType = sFileType;
            FileSize = lFileSize;
            FileDate = sFileDate;
            FilePath = sFilePath;
            IsFolder = bIsFolder;
        }

        // initializes directory entry with file/folder data (uses default date string & date type lastupdated)
        public ClassDirectoryEntry(string sFileName)
        {
            InitDirectoryEntry();
            ReadFileData(sFileName, ClassDirectory.DirectoryDateType.LastWrite, "");
        }

        // initializes directory entry with file/folder data, and supports file date modifications
        public ClassDirectoryEntry(string sFileName, ClassDirectory.DirectoryDateType tDateType, string sDateFormat)
        {
            InitDirectoryEntry();
            ReadFileData(sFileName, tDateType, sDateFormat);
        }

        /// <summary>
        /// Returns false if any file system call throws, for example for a path that doesn't exist,
        /// where FileInfo.Length fails. FileName and FilePath are assigned before that point, so
        /// after a false return they already hold the new path. On success FileDate holds the
        /// chosen timestamp formatted with sDateFormat.
        /// </summary>
        public bool ReadFileData(string sFileName, ClassDirectory.DirectoryDateType tDateType, string sDateFormat)
        {
            try
            {
                // use default (my) date format if none supplied
                if (sDateFormat == "")
                {
                    // Only an exactly empty string is replaced; a null format reaches
                    // DateTime.ToString, which then uses the general format.
                    sDateFormat = ClassDirectory.CLASSDIR_FILEDATE_FORMAT;
                }

                FileName = Path.GetFileName(sFileName);
                FilePath = sFileName;

                // Folders keep FileType "" and FileSize 0 from initialization. Files get the
                // extension with its leading dot, e.g. "song.mp3" gives ".mp3", and "" when there
                // is none.
                if (Directory.Exists(sFileName) == true)
                {
                    IsFolder = true;
                }
                else
                {
                    FileType = Path.GetExtension(sFileName);
                    FileSize = (new FileInfo(sFileName)).Length;
                }

                // Any DirectoryDateType other than Creation and LastAccess, LastWrite included,
                // falls to the last write time.
                if (tDateType == ClassDirectory.DirectoryDateType.Creation)
                {
                    FileDate = File.GetCreationTime(sFileName).ToString(sDateFormat);
                }
                else if (tDateType == ClassDirectory.DirectoryDateType.LastAccess)
                {
                    FileDate = File.GetLastAccessTime(sFileName).ToString(sDateFormat);
                }
                else
                {
                    FileDate = File.GetLastWriteTime(sFileName).ToString(sDateFormat);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each constructor calls this first, so string fields start as "" rather than null.
        /// </summary>
        public void InitDirectoryEntry()
        {
            FileName = "";
            FileSize = 0;
            FileType = "";
            FileDate = "";
            FilePath = "";
            IsFolder = false;
            IsSelected = false;
        }
    }
    
    /// <summary>
    /// State for one operation on a single file: source and destination names and streams,
    /// TotalBytes, BytesLeft and BytesWritten counters, the block size, deletion flags and Shred
    /// settings. InitFileProgress gives every field its starting value.
    /// </summary>
    public class ClassFileProgress
    {
        public string SourceFile { get; set; }
        public string DestinationFile { get; set; }
        public Stream SourceStream { get; set; }
        public Stream DestStream { get; set; }
        public long TotalBytes { get; set; }
        public long BytesLeft { get; set; }
        public long BytesWritten { get; set; }
        public long BlockSize { get; set; }
        public bool DeleteSource { get; set; }
        public bool DeleteSourceFolders { get; set; }
        public long ShredIterations { get; set; }
        public long ShredIterationsLeft { get; set; }
        public bool ShredDeleteFile { get; set; }
        public bool ShredRandomData { get; set; }
        public string ShredDataValue { get; set; }
        public byte[] ShredDataBlock { get; set; }

        public ClassFileProgress()
        {
            InitFileProgress();
        }

        public void InitFileProgress()
        {
            SourceFile = "";
            DestinationFile = "";
            SourceStream = null;
            DestStream = null;
            TotalBytes = 0;
            BytesLeft = 0;
            BytesWritten = 0;
            BlockSize = ClassDirectory.CLASSDIR_BLOCKSIZE_DEF;
            DeleteSource = false;
            DeleteSourceFolders = false;
            ShredIterations = ClassDirectory.CLASSDIR_SHREDITERATIONS_DEF;
            // ShredIterationsLeft starts equal to ShredIterations, since both come from the same
            // ClassDirectory constant.
            ShredIterationsLeft = ClassDirectory.CLASSDIR_SHREDITERATIONS_DEF;
            ShredDeleteFile = true;
            ShredRandomData = true;
            ShredDataValue = "0";
            ShredDataBlock = null;
        }

        /// <summary>
        /// Closes both streams after a failed step; a close that fails as well is ignored.
        /// </summary>
        public void CloseStreams()
        {
            try
            {
                // Each stream is closed only when set; the properties keep their references
                // afterwards and are not reset to null.
                if (SourceStream != null)
                    SourceStream.Close();
                if (DestStream != null)
                    DestStream.Close();
            }
            catch (Exception)
            {
                // silently ignored
            }
        }
    }

    /// <summary>
    /// Drive-wide counters and settings, with a nested ClassFileProgress for the file currently
    /// being handled.
    /// </summary>
    public class ClassDriveProgress
    {
        public string DrivePath { get; set; }
        public string FileNamePattern { get; set; }
        public string CurrentFile { get; set; }
        public long TotalFiles { get; set; }
        public long CurrentFileValue { get; set; }
        public long DriveSize { get; set; }
        public long DriveBytesLeft { get; set; }
        public long DriveFileSize { get; set; }
        public long ShredIterations { get; set; }
        public long BytesWritten { get; set; }
        public bool DeleteFiles { get; set; }
        public ClassFileProgress FileProgress { get; set; }

        public ClassDriveProgress()
        {
            InitDriveProgress();
        }

        public void InitDriveProgress()
        {
            // A reset replaces FileProgress with a new object instead of clearing the old one, so
            // a reference taken earlier keeps pointing to the previous instance.
            FileProgress = new ClassFileProgress();
            FileProgress.InitFileProgress();
            DrivePath = "";
            FileNamePattern = ClassDirectory.CLASSDIR_DRIVEFILENAME_DEF;
            CurrentFile = "";
            TotalFiles = 0;
            CurrentFileValue = 0;
            DriveSize = 0;
            DriveBytesLeft = 0;
            BytesWritten = 0;
            DriveFileSize = ClassDirectory.CLASSDIR_DRIVEFILESIZE_DEF;
            DeleteFiles = true;
            ShredIterations = ClassDirectory.CLASSDIR_SHREDITERATIONS_DEF;
        }
    }
}
