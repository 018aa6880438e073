using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.VisualBasic.FileIO;

namespace QuickAudio
{
	//**************************************************************

	public class ClassDirectory
	{
		//**********************************************************
		// Const Values

		public static int CLASSDIR_FILESIZE_KB = 1 * 1024;
		public static int CLASSDIR_SUBSTRING_SIZE = 100;	// length of textpart in search text result

		public static int CLASSDIR_BLOCKSIZE_DEF = 8096;
		public static long CLASSDIR_DRIVEFILESIZE_DEF = 1024 * 1024 * 1024;	// 1 GB
		public static int CLASSDIR_SHREDITERATIONS_DEF = 3;
		public static int CLASSDIR_SHREDFILENAME_LENGTH = 8;

		public static string CLASSDIR_EXTENSION_SEPARATOR = ";";	// separator string if more than one extension is specified
		public static string CLASSDIR_FILTER_SEPARATOR = ";";		// separator character if more than on filter is specified
		public static string CLASSDIR_FILTER_ALLFILES = "(*.*)|*.*";

		public static string CLASSDIR_EXTENSION_ALL = "*";			// match all file extensions
		public static string CLASSDIR_ALLFILES = "*.*";				// match all file extensions
		public static string CLASSDIR_SHREDDINGNAME_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
		public static string CLASSDIR_DRIVEFILENAME_DEF = "ShreddedSpace.$$$temp$$$";
		public static string CLASSDIR_FILEDATE_FORMAT = "yyyy-MM-dd HH:mm:ss";

		/// <summary>
		/// Shared by all instances and used only to reformat the image date text.
		/// </summary>
		private static Regex m_tRegEx = new Regex(":");

		/// <summary>
		/// One generator for all shred blocks, so blocks written in quick succession differ.
		/// </summary>
		private Random m_tRandom = new Random();

		//**********************************************************
		// Enums

		public enum DirectoryDateType { Creation, LastWrite, LastAccess, ImageTaken, All };

		//**********************************************************
		// public variables

		// Current folder while scanning
		public string m_sCurrentFolder;
		// Last folder, scan started at
		public string m_sStartFolder;
		// default path separator
		public string m_sPathSeparator;
		// search string for "search file text" processing
		public string m_sSearchString;
		// default date format
		public string m_sDateFormat;
		// charset for encoding source code operations 
		private string m_sCharset;

		// Collection of files in current directory
		public List<ClassDirectoryEntry> m_tlFiles;
		// Collection of file texts which match the "search text" operation
		public List<string> m_slFileTexts;
		// Allowed extensions (separated with ';'). if empty all files are allowed
		public List<string> m_slAllowedExtensions;
		// Excluded folders (separated with ';')
		public List<string> m_slExcludeFolders;
		// Included folders (separated with ';')
		public List<string> m_slIncludeFolders;
		// type of date presented in scanner results (creation, last write or last access)
		public DirectoryDateType m_tDateType;

		// Count of files in current dir while scanning
		public int m_iCurrentCount;
		// Length of textpart in search text result (on left and/or on right side of search string)
		// needed for "search file text" processing
		public int m_iSearchTextResultLength;

		// Parameters for scanner results included type
		public bool m_bIncludeZeroByteFiles;		// include filesize == 0 in results
		public bool m_bUseExcludeFolders;			// use folder exclude list
		public bool m_bUseIncludeFolders;			// use folder include list
		public bool m_bSearchSubFolders;			// process subfolders as well
		public bool m_bSkipNotDeletable;			// skip files which are not deletable
		public bool m_bExtendedCompare;				// more specific compare of filenames and allowed extensions
		public bool m_bIncludeDirectories;			// include directories in scanner results
		public bool m_bIncludeEmptyDirectories;		// include empty directories in scanner results
		public bool m_bSearchText;					// search for text while scanning
		public bool m_bSearchTextCaseSensitive;		// use case sensitive compare while searching for text
		public bool m_bShredIncremental;			// write data blocks every time you shred (multiple blockdata until rewind)
		public bool m_bShredSameBlockData;			// write same block data while shredding
		public bool m_bStopProcessing;				// terminate shredding or recycling (mostly ConsoleApp)

		// parameters for threads
		private Thread m_tThread;

		//**********************************************************
		// Constructor for class ClassDirectory

		public ClassDirectory(string sCharset)
		{
			// init member variables
			m_sCurrentFolder = "";
			m_sStartFolder = "";
			m_sCharset = sCharset;
			m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
			m_sDateFormat = CLASSDIR_FILEDATE_FORMAT;
			m_iCurrentCount = 0;
			m_iSearchTextResultLength = CLASSDIR_SUBSTRING_SIZE;
			m_bIncludeZeroByteFiles = false;
			m_bUseExcludeFolders = false;
			m_bUseIncludeFolders = false;
			m_bSearchSubFolders = false;
			m_bSkipNotDeletable = false;
			m_bExtendedCompare = false;
			m_bIncludeDirectories = false;
			m_bIncludeEmptyDirectories = false;
			m_bSearchText = false;
			m_bSearchTextCaseSensitive = false;
			// Both shredding options start on, so multi-pass shredding uses the per-block mode by
			// default.
			m_bShredIncremental = true;
			m_bShredSameBlockData = true;
			m_bStopProcessing = false;
			m_tThread = null;

			m_tDateType = DirectoryDateType.LastWrite;

			m_tlFiles = new List<ClassDirectoryEntry>();
			m_slFileTexts = new List<string>();
			m_slAllowedExtensions = new List<string>();
			m_slExcludeFolders = new List<string>();
			m_slIncludeFolders = new List<string>();
		}

		//**********************************************************
		// Set charset

		public void SetCharset(string sCharset)
		{
			// The name is checked by loading the encoding. An unknown name stores "", which means
			// default encoding for the text search.
			try
			{
				Encoding.GetEncoding(sCharset);
				m_sCharset = sCharset;
			}
			catch (Exception)
			{
				m_sCharset = "";
			}
		}

		//**********************************************************
		// Get charset

		public string GetCharset()
		{
			return m_sCharset;
		}

		//**********************************************************
		// Get file size in KB

		public float GetFileSizeKB(string sFileName)
		{
			return GetSizeAsKB(GetFileSize(sFileName));
		}

		//**********************************************************
		// Get file size in bytes

		public long GetFileSize(string sFileName)
		{
			long lSize = 0;

			try
			{
				FileInfo tInfo = new FileInfo(sFileName);
				lSize = tInfo.Length;
			}
			catch (Exception)
			{
				// silently ignored
				return 0;
			}

			return lSize;
		}

		//**********************************************************
		// Calc size in kb

		public float GetSizeAsKB(long lSize)
		{
			float fKb = 0;

			try
			{
				fKb = (float) lSize / (float) CLASSDIR_FILESIZE_KB;
			}
			catch (Exception)
			{
				// silently ignored
				return 0;
			}

			return fKb;
		}

		//**********************************************************
		// Calc size in mb

		public float GetSizeAsMB(long lSize)
		{
			// The KB value is cut to a whole number before the second division. For example,
			// 1536000 bytes gives 1500 KB, then 1.46484375 MB.
			float fMb = 0;

			fMb = GetSizeAsKB(lSize);
			fMb = GetSizeAsKB((long) fMb);

			return fMb;
		}

		//**********************************************************
		// Get file date as string (creation, lastwrite or lastaccess)

		public static string GetFileDateAsString(string sFileName, DirectoryDateType tDateType, string sDateFormat)
		{
			// DirectoryDateType.All has no branch and gives "".
			string sDate = "";

			try
			{
				if (tDateType == DirectoryDateType.Creation)
					sDate = File.GetCreationTime(sFileName).ToString(sDateFormat);
				else if (tDateType == DirectoryDateType.LastWrite)
					sDate = File.GetLastWriteTime(sFileName).ToString(sDateFormat);
				else if (tDateType == DirectoryDateType.LastAccess)
					sDate = File.GetLastAccessTime(sFileName).ToString(sDateFormat);
				else if (tDateType == DirectoryDateType.ImageTaken)
					sDate = GetFileDateTakenFromImage(sFileName).ToString(sDateFormat);
			}
			catch (Exception)
			{
				// silently ignored
				return "";
			}

			return sDate;
		}

		public static DateTime GetFileDateTakenFromImage(string sFileName)
		{
			try
			{
			    using (FileStream fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read))
			    using (Image myImage = Image.FromStream(fs, false, false))
			    {
			        PropertyItem propItem = myImage.GetPropertyItem(36867);
			        // Only the first two ':' characters are replaced with '-'; later colons stay
			        // as they are.
			        string dateTaken = m_tRegEx.Replace(Encoding.UTF8.GetString(propItem.Value), "-", 2);
			        return DateTime.Parse(dateTaken);
			    }
			}
			catch (Exception)
			{
				// Images without this property, and non-images, fall back to the last write time.
				return File.GetLastWriteTime(sFileName);
			}
		}

		//**********************************************************
		// Set file size

		public bool SetFileSize(string sFileName, long lSize)
		{
			try
			{
				if (lSize < 0) lSize = 0;
				// Negative sizes become 0. File.OpenWrite creates the file when it is missing.
				// Success is judged by reading the size back.
				using (FileStream tFile = File.OpenWrite(sFileName))
					tFile.SetLength(lSize);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return GetFileSize(sFileName) == lSize;
		}

		//**********************************************************
		// set the filename of the given file

		public bool RenameFile(string sSourceName, string sDestinationName)
		{
			try
			{
				if (Directory.Exists(sSourceName))
					Directory.Move(sSourceName, sDestinationName);
				else
					File.Move(sSourceName, sDestinationName);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		//**********************************************************
		// get a random file name for a given file

		public string ShredFileName(string sSourceName)
		{
			// Builds an 8-character name from CLASSDIR_SHREDDINGNAME_CHARS in the same folder,
			// with no extension. If the rename fails the original name comes back, so the result
			// is always a usable path.
			Random tRandom = new Random();
			string sFileNameChars = CLASSDIR_SHREDDINGNAME_CHARS;
			char[] caFileName = new char[CLASSDIR_SHREDFILENAME_LENGTH];
			string sFile = "";
			string sBasePath = AddPathSeparator(Path.GetDirectoryName(sSourceName));
			string sDestName = "";

			for (int i = 0; i < caFileName.Length; i++)
			{
				caFileName[i] = sFileNameChars[tRandom.Next(sFileNameChars.Length)];
			}

			sFile = new string(caFileName);
			sDestName = sBasePath + sFile;

			// return if failed
			if (!RenameFile(sSourceName, sDestName))
				return sSourceName;

			return sDestName;
		}

		//**********************************************************
		// Change file date (creation time, last write time, last access time)

		public bool ChangeFileDate(string sFileName, DateTime tNewDate, DirectoryDateType tDateType)
		{
			if (tDateType == DirectoryDateType.Creation)
				return ChangeFileDate(sFileName, tNewDate, true, false, false);
			else if (tDateType == DirectoryDateType.LastWrite)
				return ChangeFileDate(sFileName, tNewDate, false, true, false);
			else if (tDateType == DirectoryDateType.LastAccess)
				return ChangeFileDate(sFileName, tNewDate, false, false, true);

			// DirectoryDateType.All
			return ChangeFileDate(sFileName, tNewDate, true, true, true);
		}

		/// <summary>
		/// If all three flags are false, the last write time is set. A path that is neither a file
		/// nor a folder gives false.
		/// </summary>
		public bool ChangeFileDate(string sFileName, DateTime tNewDate, bool bCreation, bool bLastWrite, bool bLastAccess)
		{
			// file and folder check
			if (!File.Exists(sFileName) && !Directory.Exists(sFileName))
				return false;

			try
			{
				// when all 3 parameter are false, do the LastWrite
				if (!bCreation && !bLastWrite && !bLastAccess)
					bLastWrite = true;

				if (File.Exists(sFileName))
				{
					if (bCreation)
						File.SetCreationTime(sFileName, tNewDate);

					if (bLastWrite)
						File.SetLastWriteTime(sFileName, tNewDate);

					if (bLastAccess)
						File.SetLastAccessTime(sFileName, tNewDate);
				}
				else if (Directory.Exists(sFileName))
				{
					if (bCreation)
						Directory.SetCreationTime(sFileName, tNewDate);

					if (bLastWrite)
						Directory.SetLastWriteTime(sFileName, tNewDate);

					if (bLastAccess)
						Directory.SetLastAccessTime(sFileName, tNewDate);
				}
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		//**********************************************************
		// Equalize destination file date with source file

		public bool EqualizeFileDate(string sSourceName, string sDestinationName, DirectoryDateType tDateType)
		{
			if (tDateType == DirectoryDateType.Creation)
				return EqualizeFileDate(sSourceName, sDestinationName, true, false, false);
			else if (tDateType == DirectoryDateType.LastWrite)
				return EqualizeFileDate(sSourceName, sDestinationName, false, true, false);
			else if (tDateType == DirectoryDateType.LastAccess)
				return EqualizeFileDate(sSourceName, sDestinationName, false, false, true);

			// DirectoryDateType.All
			return EqualizeFileDate(sSourceName, sDestinationName, true, true, true);
		}

		/// <summary>
		/// Dates pass through CLASSDIR_FILEDATE_FORMAT text, so fractions of a second are dropped.
		/// For example, 10:20:30.75 becomes 10:20:30. A source that cannot be read makes Parse
		/// throw, and the result is false.
		/// </summary>
		public bool EqualizeFileDate(string sSourceName, string sDestinationName, bool bCreation, bool bLastWrite, bool bLastAccess)
		{
			try
			{
				DateTime tDate;
				bool bResult = true;

				if (bCreation)
				{
					tDate = DateTime.Parse(GetFileDateAsString(sSourceName, DirectoryDateType.Creation, CLASSDIR_FILEDATE_FORMAT));
					if (!ChangeFileDate(sDestinationName, tDate, true, false, false))
						bResult = false;
				}

				if (bLastWrite)
				{
					tDate = DateTime.Parse(GetFileDateAsString(sSourceName, DirectoryDateType.LastWrite, CLASSDIR_FILEDATE_FORMAT));
					if (!ChangeFileDate(sDestinationName, tDate, false, true, false))
						bResult = false;
				}

				if (bLastAccess)
				{
					tDate = DateTime.Parse(GetFileDateAsString(sSourceName, DirectoryDateType.LastAccess, CLASSDIR_FILEDATE_FORMAT));
					if (!ChangeFileDate(sDestinationName, tDate, false, false, true))
						bResult = false;
				}

				return bResult;
			}
			catch (Exception)
			{
				return false;
			}
		}

		//**********************************************************
		// Copy file according parameters

		public bool CopyFile(
			string sSourceName,
			string sDestinationName,
			bool bCreateDestinationFolders,
			bool bDeleteSourceFolders,
			bool bDeleteSource,
			bool bAllowOverwrite)
		{
			// A folder source is moved when bDeleteSource is set, otherwise copied.
			string sParent = "";

			// handle copy of directory
			if (Directory.Exists(sSourceName))
			{
				if (bDeleteSource)
					return MoveDirectory(sSourceName, sDestinationName, bCreateDestinationFolders, bAllowOverwrite);
				else
					return CopyDirectory(sSourceName, sDestinationName, bCreateDestinationFolders, bAllowOverwrite);
			}

			// handle copy of file
			try
			{
				// only copy when file exists and
				// if destination exists and bool for allowed overwrite is set
				if (!File.Exists(sSourceName) || (File.Exists(sDestinationName) && !bAllowOverwrite))
					return false;

				// check for new folders
				if (bCreateDestinationFolders)
				{
					sParent = Path.GetDirectoryName(sDestinationName);
					Directory.CreateDirectory(sParent);
				}

				// copy
				File.Copy(sSourceName, sDestinationName, bAllowOverwrite);
				if (!File.Exists(sSourceName))
					return false;

				// delete source
				if (bDeleteSource)
				{
					File.Delete(sSourceName);

					// delete source folders (only when existing)
					if (bDeleteSourceFolders)
					{
						// Walks upward, deleting each parent while it is empty. It stops at the
						// first folder that has content or cannot be read.
						sParent = Path.GetDirectoryName(sSourceName);
						while (sParent != "" && IsDirectoryEmpty(sParent))
						{
							Directory.Delete(sParent);
							sParent = Directory.GetParent(sParent).FullName;
						}
					}
				}
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		//**********************************************************
		// Copy file according parameters
		// incrementally with ClassFileProgress

		public bool CopyFileCustom(
			string sSourceName,
			string sDestinationName,
			int iBlockSize,
			bool bCreateDestinationFolders,
			bool bDeleteSourceFolders,
			bool bDeleteSource,
			bool bAllowOverwrite)
		{
			ClassFileProgress tFileProgress = new ClassFileProgress();
			int iBlockWritten = CopyFileCustomFirst(
				ref tFileProgress,
				sSourceName,
				sDestinationName,
				iBlockSize,
				bCreateDestinationFolders,
				bDeleteSourceFolders,
				bDeleteSource,
				bAllowOverwrite);

			// Runs until the finish step returns 0; any -1 makes the copy report failure.
			while (iBlockWritten > 0)
				iBlockWritten = CopyFileCustomNext(ref tFileProgress);

			// not return true when copy operation failed
			return (iBlockWritten == 0);
		}

		/// <summary>
		/// Folders are not block-copied and give -1; use CopyFile for them. The source size is
		/// taken once here and drives when copying stops.
		/// </summary>
		public int CopyFileCustomFirst(
			ref ClassFileProgress tFileProgress,
			string sSource,
			string sDestination,
			int iBlockSize,
			bool bCreateDestFolders,
			bool bDeleteSourceFolders,
			bool bDeleteSource,
			bool bAllowOverwrite)
		{
			// handle copy of directory
			if (Directory.Exists(sSource))
				return -1;

			// handle copy of file
			try
			{
				// only copy when file exists and
				// if destination exists and bool for allowed overwrite is set
				if (!File.Exists(sSource) || (File.Exists(sDestination) && !bAllowOverwrite))
					return -1;

				// check for new folders
				if (bCreateDestFolders)
					Directory.CreateDirectory(Path.GetDirectoryName(sDestination));

				// now init the ClassFileProgress
				tFileProgress.InitFileProgress();
				tFileProgress.SourceFile = sSource;
				tFileProgress.DestinationFile = sDestination;
				tFileProgress.BlockSize = iBlockSize;
				tFileProgress.TotalBytes = GetFileSize(sSource);
				tFileProgress.BytesLeft = tFileProgress.TotalBytes;
				tFileProgress.DeleteSource = bDeleteSource;
				tFileProgress.DeleteSourceFolders = bDeleteSourceFolders;

				tFileProgress.SourceStream = File.OpenRead(sSource);
				tFileProgress.DestStream = File.Create(sDestination);

				// do first copy operation
				return CopyFileCustomNext(ref tFileProgress);
			}
			catch (Exception)
			{
				// silently ignored
				return -1;
			}
		}

		/// <summary>
		/// Returns the bytes copied in this step, 0 once finished, or -1 on error. Finishing closes
		/// both streams, then deletes the source, and its empty parents if asked. A zero-byte
		/// source finishes on the first call.
		/// </summary>
		public int CopyFileCustomNext(ref ClassFileProgress tFileProgress)
		{
			string sParent;
			byte[] baDataBlock;
			int iReadBytes = 0;

			try
			{
				// no bytes left?
				if (tFileProgress.BytesLeft <= 0)
				{
					// then close all streams
					tFileProgress.SourceStream.Close();
					tFileProgress.DestStream.Close();

					// delete source
					if (tFileProgress.DeleteSource)
					{
						File.Delete(tFileProgress.SourceFile);

						// delete source folders (only when existing)
						if (tFileProgress.DeleteSourceFolders)
						{
							sParent = Path.GetDirectoryName(tFileProgress.SourceFile);
							while (sParent != "" && IsDirectoryEmpty(sParent))
							{
								Directory.Delete(sParent);
								sParent = Directory.GetParent(sParent).FullName;
							}
						}
					}

					return 0;
				}

				// get next blocksize
				if (tFileProgress.BytesLeft >= tFileProgress.BlockSize)
				{
					// The last block is cut to the remaining bytes. For example, 20000 bytes in
					// 8096-byte blocks gives 8096, 8096 and 3808.
					baDataBlock = new byte[tFileProgress.BlockSize];
				}
				else
				{
					baDataBlock = new byte[tFileProgress.BytesLeft];
				}

				iReadBytes = tFileProgress.SourceStream.Read(baDataBlock, 0, baDataBlock.Length);

				if (iReadBytes >= 0)
				{
					tFileProgress.DestStream.Write(baDataBlock, 0, iReadBytes);

					tFileProgress.BytesLeft -= iReadBytes;
					tFileProgress.BytesWritten += iReadBytes;
				}

				// return count of bytes which are written
				return iReadBytes;
			}
			catch (Exception)
			{
				tFileProgress.CloseStreams();
				return -1;
			}
		}

		//**********************************************************
		// protect a file from deletion

		public bool ProtectFile(string sFileName, bool bWriteProtectionOn)
		{
			try
			{
				if (!bWriteProtectionOn)
					File.SetAttributes(sFileName, FileAttributes.Normal);
				else
					File.SetAttributes(sFileName, FileAttributes.ReadOnly);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		//**********************************************************
		// delete file according parameters

		public bool DeleteFile(
			string sFileName,
			bool bIgnoreWriteProtect)
		{
			try
			{
				if (bIgnoreWriteProtect)
					ProtectFile(sFileName, false);

				File.Delete(sFileName);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			// Success is judged by the file being gone, not by the absence of an exception.
			return (!File.Exists(sFileName));
		}

		//**********************************************************
		// recycle file according parameter

		public bool RecycleFile(
			string sFileName,
			bool bIgnoreWriteProtect)
		{
			try
			{
				// unprotect may be neccessary before recycling
				if (bIgnoreWriteProtect)
					ProtectFile(sFileName, false);

				// Unprotecting comes before the permission check. A failed check returns false
				// without trying the recycle bin.
				if (!HasDeletePermission(sFileName))
					return false;

				FileSystem.DeleteFile(
					sFileName,
					UIOption.OnlyErrorDialogs,
					RecycleOption.SendToRecycleBin);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return (!File.Exists(sFileName));
		}

		//**********************************************************
		// shred file according parameter

		public bool ShredFile(string sFileName, int iBlockSize, int iIterations, bool bRandomDataWriting, bool bDeleteFile)
		{
			// The data value "0" means zero-filled blocks unless random data is asked for.
			return ShredFileEx(sFileName, iBlockSize, iIterations, bRandomDataWriting, "0", bDeleteFile);
		}

		/// <summary>
		/// Returns true when all passes finished, and the file was deleted if that was asked for. A
		/// stop request returns true only if deletion was asked for and succeeded.
		/// </summary>
		public bool ShredFileEx(string sFileName, int iBlockSize, int iIterations, bool bRandomDataWriting, string sDataValue, bool bDeleteFile)
		{
			ClassFileProgress tFileProgress = new ClassFileProgress();
			long lBlockwritten;

			m_bStopProcessing = false;
			lBlockwritten = ShredFileFirstEx(ref tFileProgress, sFileName, iBlockSize, iIterations, bRandomDataWriting, sDataValue, bDeleteFile);

			while (lBlockwritten > 0)
			{
				lBlockwritten = ShredFileNext(ref tFileProgress);

				// premature end?
				if (m_bStopProcessing)
				{
					// cleanup and leave
					tFileProgress.DestStream.Close();
					return (bDeleteFile && DeleteFile(tFileProgress.DestinationFile, true));
				}
			}

			// not return true when shredding operation failed
			return lBlockwritten == 0;
		}

		public long ShredFileFirst(ref ClassFileProgress tFileProgress, string sFileName, int iBlockSize, int iIterations, bool bRandomData, bool bDeleteFile)
		{
			return ShredFileFirstEx(ref tFileProgress, sFileName, iBlockSize, iIterations, bRandomData, "0", bDeleteFile);
		}

		/// <summary>
		/// Blocks of 0 or less use CLASSDIR_BLOCKSIZE_DEF; passes of 0 or less use
		/// CLASSDIR_SHREDITERATIONS_DEF. The progress object is reset first, so it can be reused
		/// across files.
		/// </summary>
		public long ShredFileFirstEx(ref ClassFileProgress tFileProgress, string sFileName, int iBlockSize, int iIterations, bool bRandomData, string sDataValue, bool bDeleteFile)
		{
			try
			{
				tFileProgress.InitFileProgress();

				tFileProgress.DestinationFile = sFileName;
				// sDataValue is both a byte value and a possible file path. An existing file of
				// that name turns on file-pattern data.
				if (File.Exists(sDataValue))
				{
					tFileProgress.SourceFile = sDataValue;
				}
				tFileProgress.BlockSize = iBlockSize;
				tFileProgress.ShredDeleteFile = bDeleteFile;
				tFileProgress.ShredDataValue = sDataValue;
				tFileProgress.ShredRandomData = bRandomData;

				if (iBlockSize <= 0)
					tFileProgress.BlockSize = CLASSDIR_BLOCKSIZE_DEF;

				tFileProgress.ShredIterationsLeft = iIterations;
				if (iIterations <= 0)
					tFileProgress.ShredIterationsLeft = CLASSDIR_SHREDITERATIONS_DEF;

				tFileProgress.ShredIterations = tFileProgress.ShredIterationsLeft;
				tFileProgress.TotalBytes = GetFileSize(sFileName);
				tFileProgress.BytesLeft = tFileProgress.TotalBytes;

				// check for ZERO bytes files...
				if (tFileProgress.TotalBytes > 0)
					return ShredFileNext(ref tFileProgress);

				// A zero-length file gets no pass and is not deleted here. Returning 0 still
				// counts as success for ShredFileEx.
				return 0;
			}
			catch (Exception)
			{
				// silently ignored
				return -1;
			}
		}

		/// <summary>
		/// This is the plain pass mode: the whole file is overwritten once per pass. Each call
		/// writes one block and returns its length, 0 when all passes are done, or -1 on error.
		/// With 3 passes the file is written from offset 0 three times, then closed and optionally
		/// deleted.
		/// </summary>
		public long ShredFileNext(ref ClassFileProgress tFileProgress)
		{
			long lBytesToRead = 0;
			long lBytesToWrite = 0;
			bool bIsDataValueAString = false;

			// on last fileentry we could not presume block size bytes to read and write...
			// because block could be smaller than presumed one...

			try
			{
				// With incremental mode on and more than one pass, every block is written all its
				// passes before moving on. That is handled by ShredFileNextIncremental instead.
				if (m_bShredIncremental && tFileProgress.ShredIterations > 1)
					return ShredFileNextIncremental(ref tFileProgress);

				// open dest stream (means FIRST CALL)
				if (tFileProgress.DestStream == null && tFileProgress.ShredIterationsLeft > 0)
					tFileProgress.DestStream = File.OpenWrite(tFileProgress.DestinationFile);

				// no bytes left?
				if (tFileProgress.BytesLeft <= 0 && tFileProgress.ShredIterationsLeft > 0)
				{
					// reopen stream which means overwrite actual data from beginning...
					if (tFileProgress.DestStream != null)
						tFileProgress.DestStream.Close();

					// Reopening and setting Position to 0 starts the next pass at the beginning of
					// the file. The pass counter is decremented here, at the start of each further
					// pass, so the first pass runs without a decrement.
					tFileProgress.DestStream = File.OpenWrite(tFileProgress.DestinationFile);
					tFileProgress.BytesLeft = tFileProgress.TotalBytes;
					tFileProgress.BytesWritten = 0;
					tFileProgress.ShredIterationsLeft--;
					// set stream position to begin of data
					tFileProgress.DestStream.Position = 0;
				}

				// interations end and bytes end?
				if (tFileProgress.ShredIterationsLeft <= 0)
				{
					// Reached after the last pass, when the counter hits 0. The stream is set to
					// null so that a following call on the same progress object would reopen it.
					tFileProgress.DestStream.Close();
					tFileProgress.DestStream = null;

					// delete file at the end
					if (tFileProgress.ShredDeleteFile && !DeleteFile(tFileProgress.DestinationFile, true))
						return -1;

					return 0;
				}

				// define data block size to read
				lBytesToRead = tFileProgress.BlockSize;
				// The last block of a pass is shortened to the bytes left. For example, 20000
				// bytes with 8096-byte blocks gives 8096, 8096 and 3808.
				if (tFileProgress.BytesLeft < tFileProgress.BlockSize)
					lBytesToRead = tFileProgress.BytesLeft;

				// prepare data block to write (or reuse existing one)
				if (!m_bShredSameBlockData || tFileProgress.ShredDataBlock == null || tFileProgress.ShredDataBlock.Length != lBytesToRead)
				{
					// With m_bShredSameBlockData on, a block is built only when its length
					// changes. Random data is therefore generated once per block length and then
					// repeated.
					tFileProgress.ShredDataBlock = new byte[lBytesToRead];

					// SourceFile is set only when the data value names an existing file; its bytes
					// are used as the pattern. They are read from offset BytesWritten; once that
					// passes the source length, reading restarts at 0. A source shorter than the
					// block fills only its own length; the rest of the block stays 0.
					if (!tFileProgress.ShredRandomData && tFileProgress.SourceFile != "" && File.Exists(tFileProgress.SourceFile))
					{
						// fill shreddata block
						lBytesToWrite = GetFileSize(tFileProgress.SourceFile);

						// reopen source stream for better control of bytes to read
						tFileProgress.SourceStream = File.OpenRead(tFileProgress.SourceFile);

						// set stream position to actual written bytes
						if (tFileProgress.BytesWritten < lBytesToWrite)
							tFileProgress.SourceStream.Position = tFileProgress.BytesWritten;

						// read source file
						// file end reached? then refill...
						if (lBytesToWrite - tFileProgress.SourceStream.Position > tFileProgress.ShredDataBlock.Length)
							lBytesToWrite = tFileProgress.ShredDataBlock.Length;
						else
							lBytesToWrite = lBytesToWrite - tFileProgress.SourceStream.Position;

						tFileProgress.SourceStream.Read(tFileProgress.ShredDataBlock, 0, (int)lBytesToWrite);

						// close source stream
						tFileProgress.SourceStream.Close();
					}
					else
					{
						// A data value that is not a number from 0 to 255 leaves result at 0.
						byte result = 0;
						byte.TryParse(tFileProgress.ShredDataValue, out result);

						int tempint = 0;
						// Only a value that does not parse as an int is treated as text. A number
						// outside 0..255, such as "300", is not text and so writes zeros.
						bIsDataValueAString = !int.TryParse(tFileProgress.ShredDataValue, out tempint);

						for (int i = 0; i < tFileProgress.ShredDataBlock.Length; i++)
						{
							if (tFileProgress.ShredRandomData)
							{
								tFileProgress.ShredDataBlock[i] = (byte) m_tRandom.Next(256);
							}
							else if (!bIsDataValueAString)
							{
								tFileProgress.ShredDataBlock[i] = result;
							}
							else
							{
								// Text data values write their UTF-8 bytes in sequence into the
								// block until it is full.
								byte[] coding = Encoding.UTF8.GetBytes(tFileProgress.ShredDataValue);

								for (int j = 0; j < coding.Length; j++)
								{
									tFileProgress.ShredDataBlock[i] = coding[j];

									// the last byte's step is left to the outer loop
									if (j + 1 < coding.Length)
										++i;
									if (i >= tFileProgress.ShredDataBlock.Length)
										break;
								}
							}
						}
					}
				}

				// shred it...
				tFileProgress.DestStream.Write(tFileProgress.ShredDataBlock, 0, tFileProgress.ShredDataBlock.Length);

				tFileProgress.BytesLeft -= tFileProgress.ShredDataBlock.Length;
				tFileProgress.BytesWritten += tFileProgress.ShredDataBlock.Length;

				return tFileProgress.ShredDataBlock.Length;
			}
			catch (Exception)
			{
				tFileProgress.CloseStreams();
				return -1;
			}
		}

		/// <summary>
		/// Incremental mode writes each block ShredIterations times at the same offset before
		/// advancing. For example, with 3 passes and 8096-byte blocks, offset 0 is written three
		/// times, then offset 8096. Each write counts as one call and returns the block length.
		/// </summary>
		public long ShredFileNextIncremental(ref ClassFileProgress tFileProgress)
		{
			long lBytesToRead = 0;
			long lBytesToWrite = 0;
			long lSavePosition = 0;

			// on last fileentry we could not presume block size bytes to read and write...
			// because block could be smaller than presumed one...

			try
			{
				// open dest stream (means FIRST CALL)
				if (tFileProgress.DestStream == null)
					tFileProgress.DestStream = File.OpenWrite(tFileProgress.DestinationFile);

				// no bytes to shred left?
				if (tFileProgress.BytesLeft <= 0)
				{
					tFileProgress.DestStream.Close();
					tFileProgress.DestStream = null;

					// wait until iterations are also completed
					// delete file after last iteration
					if (tFileProgress.ShredDeleteFile && !DeleteFile(tFileProgress.DestinationFile, true))
						return -1;

					return 0;
				}

				// define data block size to read
				lBytesToRead = tFileProgress.BlockSize;
				if (tFileProgress.BytesLeft < tFileProgress.BlockSize)
					lBytesToRead = tFileProgress.BytesLeft;

				// prepare data block to write (or reuse existing one)
				if (!m_bShredSameBlockData || tFileProgress.ShredDataBlock == null || tFileProgress.ShredDataBlock.Length != lBytesToRead)
				{
					tFileProgress.ShredDataBlock = new byte[lBytesToRead];

					if (!tFileProgress.ShredRandomData && tFileProgress.SourceFile != "" && File.Exists(tFileProgress.SourceFile))
					{
						// fill shreddata block
						lBytesToWrite = GetFileSize(tFileProgress.SourceFile);

						// reopen source stream for better control of bytes to read
						tFileProgress.SourceStream = File.OpenRead(tFileProgress.SourceFile);

						// set stream position to actual written bytes
						if (tFileProgress.BytesWritten < lBytesToWrite)
							tFileProgress.SourceStream.Position = tFileProgress.BytesWritten;

						// read source file
						// file end reached? then refill...
						if (lBytesToWrite - tFileProgress.SourceStream.Position > tFileProgress.ShredDataBlock.Length)
							lBytesToWrite = tFileProgress.ShredDataBlock.Length;
						else
							lBytesToWrite = lBytesToWrite - tFileProgress.SourceStream.Position;

						tFileProgress.SourceStream.Read(tFileProgress.ShredDataBlock, 0, (int)lBytesToWrite);

						// close source stream
						tFileProgress.SourceStream.Close();
					}
					else
					{
						// In this mode a data value that is not a byte number, including text,
						// fills the block with 0.
						byte result;
						byte.TryParse(tFileProgress.ShredDataValue, out result);

						for (int i = 0; i < tFileProgress.ShredDataBlock.Length; i++)
						{
							if (tFileProgress.ShredRandomData)
							{
								tFileProgress.ShredDataBlock[i] = (byte) m_tRandom.Next(256);
							}
							else
							{
								tFileProgress.ShredDataBlock[i] = result;
							}
						}
					}
				}

				// shred persistently into the same data block (until last iteration is done)
				lSavePosition = tFileProgress.DestStream.Position;
				tFileProgress.DestStream.Write(tFileProgress.ShredDataBlock, 0, tFileProgress.ShredDataBlock.Length);

				// decrement iterations and bytes left of a file
				tFileProgress.ShredIterationsLeft--;
				// BytesLeft and BytesWritten advance only after the last write of a block. The
				// pass counter is then reset for the next block.
				if (tFileProgress.ShredIterationsLeft <= 0)
				{
					tFileProgress.BytesLeft -= tFileProgress.ShredDataBlock.Length;
					tFileProgress.BytesWritten += tFileProgress.ShredDataBlock.Length;

					// reset shred iterations
					tFileProgress.ShredIterationsLeft = tFileProgress.ShredIterations;
				}
				else
				{
					// Rewinding to the saved offset makes the next call overwrite the same region
					// again.
					tFileProgress.DestStream.Position = lSavePosition;
				}

				return tFileProgress.ShredDataBlock.Length;
			}
			catch (Exception)
			{
				tFileProgress.CloseStreams();
				return -1;
			}
		}

		//**********************************************************
		// Create directory

		public bool CreateDirectory(string sFolder)
		{
			// do not create folder when already existing
			try
			{
				Directory.CreateDirectory(sFolder);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		//**********************************************************
		// Move directory according parameters

		public bool MoveDirectory(string sSourceFolder, string sDestinationFolder, bool bCreateDestFolders, bool bAllowOverwrite)
		{
			// With overwrite allowed, the existing destination and all its contents are deleted
			// before the move. bCreateDestFolders creates only the parent folder.
			try
			{
				// only copy when source folder exists and
				// destination folder doesn't exist or allowed oberwrite is set
				if (!Directory.Exists(sSourceFolder) || (Directory.Exists(sDestinationFolder) && !bAllowOverwrite))
					return false;

				// check for new folders
				if (bCreateDestFolders)
					Directory.CreateDirectory(Path.GetDirectoryName(sDestinationFolder));

				// delete destination
				if (bAllowOverwrite && Directory.Exists(sDestinationFolder))
					Directory.Delete(sDestinationFolder, true);

				// move folder
				Directory.Move(sSourceFolder, sDestinationFolder);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		//**********************************************************
		// Copy directory according parameters

		public bool CopyDirectory(string sSourceFolder, string sDestinationFolder, bool bCreateDestFolders, bool bAllowOverwrite)
		{
			// With overwrite allowed, the destination is deleted first, so the result holds only
			// the source's contents.
			DirectoryInfo tSourceInfo;
			DirectoryInfo tDestinationInfo;

			try
			{
				tSourceInfo = new DirectoryInfo(sSourceFolder);
				tDestinationInfo = new DirectoryInfo(sDestinationFolder);

				// only copy when source folder exists and
				// destination folder doesn't exist or allowed oberwrite is set
				if (!Directory.Exists(sSourceFolder) || (Directory.Exists(sDestinationFolder) && !bAllowOverwrite))
					return false;

				// check for new folders
				if (bCreateDestFolders)
					Directory.CreateDirectory(Path.GetDirectoryName(sDestinationFolder));

				// delete destination
				if (bAllowOverwrite && Directory.Exists(sDestinationFolder))
					Directory.Delete(sDestinationFolder, true);

				// create destination directory
				// note: will do nothing if already existing...
				// eg. created by bCreateDestFolders
				Directory.CreateDirectory(tDestinationInfo.FullName);

				// copy files
				foreach (var eFileInfo in tSourceInfo.GetFiles())
				{
					eFileInfo.CopyTo(Path.Combine(tDestinationInfo.FullName, eFileInfo.Name), true);
				}

				// copy subdirectories recursively
				foreach (var eDirectoryInfo in tSourceInfo.GetDirectories())
				{
					// The copy stops at the first failing subfolder and leaves what was already
					// copied.
					if (!CopyDirectory(eDirectoryInfo.FullName, Path.Combine(tDestinationInfo.FullName, eDirectoryInfo.Name), bCreateDestFolders, bAllowOverwrite))
						return false;
				}
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		//**********************************************************
		// Delete directory according parameters

		public bool DeleteDirectory(string sFolder, bool bRecursive)
		{
			try
			{
				Directory.Delete(sFolder, bRecursive);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return (!Directory.Exists(sFolder));
		}

		//**********************************************************
		// Delete all empty directories recursively under sStartFolder
		// WITHOUT deleting sStartFolder

		public void DeleteEmptySubDirectories(string sStartFolder)
		{ 
			try
			{
				foreach (string folder in Directory.GetDirectories(sStartFolder))
				{
					// Children are handled before their parent is checked, so a chain of empty
					// folders goes in one call. The first exception ends the whole walk.
					DeleteEmptySubDirectories(folder);
					
					if (Directory.GetFiles(folder).Length == 0 && Directory.GetDirectories(folder).Length == 0)
					{
						Directory.Delete(folder, false);
					}
				}
			}
			catch (Exception)
			{
				// silently ignored
			}
		}

		//**********************************************************
		// Recycle directory according parameters

		public bool RecycleDirectory(string sFolder)
		{
			try
			{
				// UIOption.OnlyErrorDialogs can show a dialog when the delete fails.
				FileSystem.DeleteDirectory(
					sFolder,
					UIOption.OnlyErrorDialogs,
					RecycleOption.SendToRecycleBin);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return (!Directory.Exists(sFolder));
		}

		//**********************************************************

		public bool ShredDrive(
			 string sDrivePath,
			 string sFileNamePattern,
			 long lDriveSize,
			 long lDriveFileSize,
			 int iBlockSize,
			 int iIterations,
			 bool bRandomData,
			 string sDataValue,
			 bool bDeleteFile)
		{
			// Returns true only when the wipe runs to its end without a -1. A stop request returns
			// false after cleanup.
			ClassDriveProgress tDriveProgress = new ClassDriveProgress();
			long lBlockwritten;

			// Cleared before starting, so a stop request left over from an earlier run does not
			// end this one at once.
			m_bStopProcessing = false;
			lBlockwritten = ShredDriveFirst(
				ref tDriveProgress,
				sDrivePath,
				sFileNamePattern,
				lDriveSize,
				lDriveFileSize,
				iBlockSize,
				iIterations,
				bRandomData,
				sDataValue,
				bDeleteFile);

			while (lBlockwritten > 0)
			{
				lBlockwritten = ShredDriveNext(ref tDriveProgress);
				if (m_bStopProcessing)
				{
					// cleanup and leave
					tDriveProgress.FileProgress.DestStream.Close();

					// delete all files after shredding
					if (bDeleteFile)
					{
						// Deletes every name in the planned range 1..TotalFiles, including ones
						// never written, using DeleteFile so read-only files go too.
						for (int i = 1; i <= tDriveProgress.TotalFiles; i++)
						{
							tDriveProgress.CurrentFile = tDriveProgress.DrivePath + tDriveProgress.FileNamePattern + i.ToString("D8");
							DeleteFile(tDriveProgress.CurrentFile, true);
						}
					}

					return false;
				}
			}

			// not return true when shredding operation failed
			return (lBlockwritten == 0);
		}

		/// <summary>
		/// Sets up a drive wipe that fills free space with numbered files of DriveFileSize bytes.
		/// TotalFiles is DriveSize / DriveFileSize + 1. For example, 2.5 GB with 1 GB files gives 3
		/// files of 1 GB, 1 GB and 0.5 GB. Exactly 2 GB also gives 3, but the third file is never
		/// written because no bytes remain for it.
		/// </summary>
		public long ShredDriveFirst(
			ref ClassDriveProgress tDriveProgress,
			string sDrivePath,
			string sFileNamePattern,
			long lDriveSize,
			long lDriveFileSize,
			int iBlockSize,
			int iIterations,
			bool bRandomData,
			string sDataValue,
			bool bDeleteFile)
		{
			try
			{
				// check pathname
				tDriveProgress.InitDriveProgress();
				tDriveProgress.DrivePath = AddPathSeparator(sDrivePath);
				tDriveProgress.FileNamePattern = sFileNamePattern;
				tDriveProgress.DriveSize = lDriveSize;
				tDriveProgress.DriveFileSize = lDriveFileSize;

				// set vars per file shred-session
				tDriveProgress.FileProgress.BlockSize = iBlockSize;
				tDriveProgress.ShredIterations = iIterations;
				tDriveProgress.DriveBytesLeft = tDriveProgress.DriveSize;
				tDriveProgress.DeleteFiles = bDeleteFile;

				if (tDriveProgress.DriveFileSize <= 0)
					tDriveProgress.DriveFileSize = CLASSDIR_DRIVEFILESIZE_DEF;

				if (tDriveProgress.ShredIterations <= 0)
					tDriveProgress.ShredIterations = CLASSDIR_SHREDITERATIONS_DEF;

				// set vars per file shred-session
				tDriveProgress.FileProgress.ShredRandomData = bRandomData;
				tDriveProgress.FileProgress.ShredDataValue = sDataValue;

				tDriveProgress.FileProgress.BlockSize = iBlockSize;
				if (iBlockSize <= 0)
					tDriveProgress.FileProgress.BlockSize = CLASSDIR_BLOCKSIZE_DEF;
				tDriveProgress.FileProgress.ShredDeleteFile = false;
				tDriveProgress.FileProgress.ShredIterations = tDriveProgress.ShredIterations;
				tDriveProgress.FileProgress.ShredIterationsLeft = 0;

				// keep highest number provided by possible free space
				tDriveProgress.TotalFiles = tDriveProgress.DriveSize / tDriveProgress.DriveFileSize + 1;

				tDriveProgress.CurrentFileValue = 0;

				// start the progress
				return ShredDriveNext(ref tDriveProgress);
			}
			catch (Exception)
			{
				// silently ignored
				return -1;
			}
		}

		/// <summary>
		/// Each call writes one block of the current file. It returns the bytes written, or the
		/// drive bytes still left when a file has just finished, so the caller keeps looping. It
		/// returns 0 when the whole drive is done and -1 on failure.
		/// </summary>
		public long ShredDriveNext(ref ClassDriveProgress tDriveProgress)
		{
			ClassFileProgress tActFileProgress;
			long lBytesWritten;
			long lSignalBytesWritten = 0;

			try
			{
				// set pointer to filestate progress engine (according drive progress engine)
				tActFileProgress = tDriveProgress.FileProgress;

				// set actual file to be shredded
				if (tDriveProgress.BytesWritten == 0)
				{
					// File names are DrivePath + FileNamePattern + an 8-digit counter starting at
					// 1, for example pattern + "00000001". ShredDriveEnd and the stop path in
					// ShredDrive rebuild the same names to delete them.
					tDriveProgress.CurrentFile =
						tDriveProgress.DrivePath + tDriveProgress.FileNamePattern
						+ (++tDriveProgress.CurrentFileValue).ToString("D8");

					// handle delete issues... only on NEW filename
					while (File.Exists(tDriveProgress.CurrentFile))
					{
						// An existing file that already has the full DriveFileSize is kept and
						// counted as covered space. TotalFiles grows by one so the counter moves
						// past it. Any other size is deleted and its length is given back to
						// DriveBytesLeft. If that delete fails, the loop ends and the old file is
						// overwritten in place.
						lBytesWritten = GetFileSize(tDriveProgress.CurrentFile);
						if (lBytesWritten != tDriveProgress.DriveFileSize)
						{
							// delete the old file ...only delete with smaller filesize than default size
							if (!DeleteFile(tDriveProgress.CurrentFile, true))
								break;

							// NOW compute possible size difference and stop while session
							// - when max size is reached
							// - when file was deleted
							tDriveProgress.DriveBytesLeft += lBytesWritten;
							break;
						}

						// try next file... to avoid loss of free space!!!
						tDriveProgress.TotalFiles++;
						++tDriveProgress.CurrentFileValue;

						// out of index?
						if (tDriveProgress.CurrentFileValue > tDriveProgress.TotalFiles)
							break;

						tDriveProgress.CurrentFile =
							tDriveProgress.DrivePath + tDriveProgress.FileNamePattern
							+ (tDriveProgress.CurrentFileValue).ToString("D8");
					}

					// no more files?
					if (tDriveProgress.CurrentFileValue > tDriveProgress.TotalFiles)
					{
						// done at end...
						ShredDriveEnd(ref tDriveProgress);
						return 0;
					}

					// decrement driveBytesLeft after overwrite at end..
					if (tDriveProgress.CurrentFileValue < tDriveProgress.TotalFiles)
						tDriveProgress.DriveBytesLeft -= tDriveProgress.DriveFileSize;

					// The file engine gets a fresh pass count for every new file. ShredDeleteFile
					// stays false, so files are removed only at the end, all together.
					tActFileProgress.ShredIterationsLeft = tDriveProgress.ShredIterations;
					tActFileProgress.DestinationFile = tDriveProgress.CurrentFile;
					tActFileProgress.BytesWritten = 0;

					// set correct TotalBytes for last fileblock written
					if (tDriveProgress.CurrentFileValue < tDriveProgress.TotalFiles)
					{
						// Every file but the last gets the full DriveFileSize. The last one gets
						// whatever DriveBytesLeft holds, and that is then set to 0 so no later
						// file is planned.
						tActFileProgress.TotalBytes = tDriveProgress.DriveFileSize;
					}
					else if (tDriveProgress.DriveBytesLeft > 0)
					{
						tActFileProgress.TotalBytes = tDriveProgress.DriveBytesLeft;
						tDriveProgress.DriveBytesLeft = 0;
					}
					else	// reached end of shredding...
					{
						tDriveProgress.DriveBytesLeft = 0;
						ShredDriveEnd(ref tDriveProgress);
						return 0;
					}

					tActFileProgress.BytesLeft = tDriveProgress.FileProgress.TotalBytes;
				}

				// progress the fileprogress engine...
				tDriveProgress.BytesWritten = ShredFileNext(ref tActFileProgress);

				// set memberbase to local fileprogress engine...
				tDriveProgress.FileProgress = tActFileProgress;

				// ShredFileNext returns 0 when a file is finished. Replacing that 0 with
				// DriveBytesLeft keeps the caller's loop alive while there are more files to
				// write. BytesWritten at 0 also makes the next call start a new file.
				lSignalBytesWritten = tDriveProgress.BytesWritten;
				// add remaining Drive..bytes at end...
				if (tDriveProgress.BytesWritten == 0)
					lSignalBytesWritten = tDriveProgress.DriveBytesLeft;

				// exit before next...
				if (lSignalBytesWritten == 0)
					ShredDriveEnd(ref tDriveProgress);

				return lSignalBytesWritten;
			}
			catch (Exception)
			{
				// silently ignored
				try
				{
					// cleanup
					if (tDriveProgress.FileProgress.DestStream != null)
						tDriveProgress.FileProgress.DestStream.Close();
				}
				catch (Exception)
				{
					// silently ignored
				}

				return -1;
			}
		}

		public void ShredDriveEnd(ref ClassDriveProgress tDriveProgress)
		{
			// With DeleteFiles set, removes each numbered file by name. A missing file just makes
			// DeleteFile return false, which is ignored.
			if (tDriveProgress == null) return;

			// passes completed, delete all files after shredding
			if (tDriveProgress.DeleteFiles)
			{
				for (int i = 1; i <= tDriveProgress.TotalFiles; i++)
				{
					tDriveProgress.CurrentFile = 
						tDriveProgress.DrivePath + tDriveProgress.FileNamePattern + i.ToString("D8");
					DeleteFile(tDriveProgress.CurrentFile, true);
				}
			}
		}

		//**********************************************************
		// Calcs destination name with source name, source name before and destination name

		public string GetDestinationDirectoryName(string sSourceName, string sSourceNameBefore, string sDestinationName)
		{
			// Works out the destination folder for a renamed source path. It takes the differing
			// middle of sSourceNameBefore and sSourceName, widened to whole path segments, and
			// swaps it in sDestinationName. For example, before "C:\a\old\x\", now "C:\a\new\x\",
			// destination "D:\b\old\x\" gives "D:\b\new\x\". It returns "" for empty or equal
			// inputs, errors, or no change.
			string sDestName = "";
			string sSource = "";
			string sFolder = "";
			int iSrcStart = -1, iSrcEnd = -1;
			int iFolderStart = -1, iFolderEnd = -1;

			// dont handle empty strings
			if (sSourceName == "" || sSourceNameBefore == "" || sSourceName == sSourceNameBefore || sDestinationName == "")
				return "";

			// though only return directory names...
			try
			{
				int i = 0;
				int i1 = 0;

				// locate first different char from left
				while (true)
				{
					if (i >= sSourceName.Length || i1 >= sSourceNameBefore.Length ||
						sSourceNameBefore[i1] != sSourceName[i])
					{
						// These indexes point one character before the first difference, so the
						// separator search below can include a separator sitting there.
						iSrcStart = i1 - 1;
						iFolderStart = i - 1;
						break;
					}

					i1++;
					i++;
				}

				i = sSourceName.Length - 1;
				i1 = sSourceNameBefore.Length - 1;
				// locate first different char from right
				while (true)
				{
					// look for the path start from the back
					if (i < 0 || i1 < 0 ||
						sSourceNameBefore[i1] != sSourceName[i])
					{
						iSrcEnd = i1 + 1;
						iFolderEnd = i + 1;
						break;
					}

					i--;
					i1--;
				}

				// -1 means the difference starts at the first character or ends at the last one;
				// such pairs are not mapped.
				if (iSrcStart == -1 || iSrcEnd == -1 || iFolderStart == -1 || iFolderEnd == -1)
					return "";

				// read string from left until next PathSeparator (exclusive seek)
				if (sSourceNameBefore.LastIndexOf(m_sPathSeparator, iSrcStart) != -1)
					iSrcStart = sSourceNameBefore.LastIndexOf(m_sPathSeparator, iSrcStart);

				if (sSourceNameBefore.IndexOf(m_sPathSeparator, iSrcEnd) != -1)
					iSrcEnd = sSourceNameBefore.IndexOf(m_sPathSeparator, iSrcEnd);

				if (sSourceName.LastIndexOf(m_sPathSeparator, iFolderStart) != -1)
					iFolderStart = sSourceName.LastIndexOf(m_sPathSeparator, iFolderStart);

				if (sSourceName.IndexOf(m_sPathSeparator, iFolderEnd) != -1)
					iFolderEnd = sSourceName.IndexOf(m_sPathSeparator, iFolderEnd);

				// The differing parts include their leading separator, such as "\old" and "\new",
				// so the replacement keeps the path shape.
				sSource = sSourceNameBefore.Substring(iSrcStart, iSrcEnd - iSrcStart);
				sFolder = sSourceName.Substring(iFolderStart, iFolderEnd - iFolderStart);

				// exchange string 
				// should not be replaced when SourceFolder is "" (root folder...)
				if (sSource == "")
				{
					// avoid "\\" in destination path
					if (sDestinationName[sDestinationName.Length - 1] == m_sPathSeparator[0] && sFolder[0] == m_sPathSeparator[0])
						sFolder = sFolder.Substring(1, sFolder.Length - 1);

					// An empty old part means the new path only adds segments. For example, before
					// "C:\a\", now "C:\a\b\", destination "D:\x\" gives "D:\x\b\".
					sDestName = sDestinationName + sFolder;
				}
				else
				{
					// string.Replace swaps every occurrence of the old part in the destination,
					// not only the matching position.
					sDestName = sDestinationName.Replace(sSource, sFolder);
				}
				
				// add trailing separator
				sDestName = AddPathSeparator(sDestName);

				// compare for same names...
				if (sDestName == sDestinationName)
					return "";
			}
			catch (Exception)
			{
				// silently ignored
				sDestName = "";
			}

			return sDestName;
		}

		//**********************************************************
		// Calcs relative path from basepath and filename

		public string GetRelativePath(string sFileName, string sBasePath)
		{
			string sRelPath = "";

			// dont handle empty strings or not valid paths
			if (sFileName == "" || sFileName.Length < sBasePath.Length)
				return "";

			// locate relative path from filename and basepath
			sRelPath = AddPathSeparator(Path.GetDirectoryName(sFileName));
			if (sBasePath != "" && sBasePath != m_sPathSeparator)
				sRelPath = sRelPath.Replace(sBasePath, "");

			if (sRelPath != "" && sRelPath[0] == m_sPathSeparator[0])
				sRelPath = sRelPath.Substring(1, sRelPath.Length - 1);

			return sRelPath;
		}

		//**********************************************************
		// Check if directory is empty

		public bool IsDirectoryEmpty(string sFolder)
		{
			// False also covers missing folders, empty names and errors, so the delete loops stop
			// there.
			try
			{
				// do not allow empty strings
				if (string.IsNullOrEmpty(sFolder))
					return false;

				// create info of object
				DirectoryInfo tInfo = new DirectoryInfo(sFolder);

				// works only with existing folders
				if (tInfo.Exists)
					return (tInfo.GetFileSystemInfos().Length == 0);
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return false;
		}

		//**********************************************************
		// Get all drives as paths

		public List<string> GetAllDrivePaths()
		{
			List<string> slDrives = new List<string>();

			try
			{
				// Driveinfo all drives
				foreach (DriveInfo tDriveInfo in DriveInfo.GetDrives())
				{
					// CD-ROM drives are left out. Roots always end with a separator.
					if (tDriveInfo.DriveType != DriveType.CDRom)
						slDrives.Add(AddPathSeparator(tDriveInfo.RootDirectory.FullName));
				}
			}
			catch (Exception)
			{
				// silently ignored
				slDrives = new List<string>();
			}

			return slDrives;
		}

		//**********************************************************
		// Add pathseparater if not already existing

		public string AddPathSeparator(string sFolder)
		{
			// "" stays "" so it is not turned into a root path.
			string sPath = sFolder;

			// handle empty strings
			if (sFolder == "")
				return "";

			if (sPath[sPath.Length - 1] != m_sPathSeparator[0])
				sPath = sPath + m_sPathSeparator;

			return sPath;
		}

		//**********************************************************
		// Start scanning a folder (also for subdirectories)

		public bool StartScanning(string sFolder)
		{
			try
			{
				// A running scan is aborted before the lists are cleared, because the scan thread
				// adds to m_tlFiles and m_slFileTexts.
				m_bStopProcessing = false;
				// reset thread if needed
				if (m_tThread != null)
				{
					if (m_tThread.IsAlive)
						m_tThread.Abort();
					m_tThread = null;
				}

				// folder doesn't exists? Then leave...
				if (!Directory.Exists(sFolder))
					return false;

				// reset collections
				m_sStartFolder = sFolder;
				m_tlFiles.Clear();
				m_slFileTexts.Clear();
				m_iCurrentCount = 0;

				// start the thread
				m_tThread = new Thread(StartProcessing);
				m_tThread.IsBackground = true;
				m_tThread.Start();
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		public bool StopScanning()
		{
			try
			{
				// The flag is set before the abort, so code that checks it stops even if the abort
				// does not land at once.
				m_bStopProcessing = true;
				// stop the thread if needed
				if (m_tThread != null)
				{
					if (m_tThread.IsAlive)
						m_tThread.Abort();
					m_tThread = null;
				}
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return true;
		}

		public bool IsScanning()
		{
			if (m_tThread == null)
				return false;

			return (m_tThread.IsAlive);
		}

		//**********************************************************
		// Thread handling private fuctions

		// choose the start method
		private void StartProcessing()
		{
			// set flag for more specific compare if extensions contain "\" (extended compare)...
			m_bExtendedCompare = false;
			// Extended compare is decided again on every scan from the patterns, overriding any
			// value set beforehand.
			for (int i = 0; i < m_slAllowedExtensions.Count; i++)
			{
				if (m_slAllowedExtensions[i].Contains(m_sPathSeparator))
				{
					m_bExtendedCompare = true;
					break;
				}
			}

			ProcessDirectory(m_sStartFolder);
		}

		// process a directory (and sud directories with bSearchSubFolders = true)
		private void ProcessDirectory(string sStartFolder)
		{
			m_sCurrentFolder = sStartFolder;

			// A stop request is checked only when a folder is entered; files of the folder already
			// being read are still processed.
			if (m_bStopProcessing)
				return;

			// process files
			try
			{
				String[] files = Directory.GetFiles(sStartFolder);
				foreach (string file in files)
				{
					// A file that cannot be checked is left out; the rest of the folder is still read.
					try { ProcessAddFile(file); } catch (Exception) { }
				}
			}
			catch (Exception)
			{
				// ignored
			}

			// process subdirectories
			try
			{
				String[] directories = Directory.GetDirectories(sStartFolder);
				foreach (string directory in directories)
				{
					// With empty-directory mode on, only empty folders are listed and
					// m_bIncludeDirectories is not looked at.
					if (m_bIncludeEmptyDirectories)
					{
						if (IsDirectoryEmpty(directory))
							ProcessAddDirectory(directory);
					}
					else
					{
						if (m_bIncludeDirectories)
							ProcessAddDirectory(directory);
					}

					if (m_bSearchSubFolders)
						ProcessDirectory(directory);
				}
			}
			catch (Exception)
			{
				// ignored
				return;
			}
		}

		// process a directory (add item to collection)
		private void ProcessAddDirectory(string sFolder)
		{
			if (Directory.Exists(sFolder))
			{
				m_tlFiles.Add(new ClassDirectoryEntry(sFolder, m_tDateType, m_sDateFormat));
			}
		}

		// process a file (add item to collection)
		private void ProcessAddFile(string sFileName)
		{
			// decide if file should be processed
			if (AddFileToList(sFileName))
			{
				m_tlFiles.Add(new ClassDirectoryEntry(sFileName, m_tDateType, m_sDateFormat));
			}
		}

		//**********************************************************

		// check if a file should be added to collection.
		// not containing found->"" and containing found->"" and searchresults
		private bool AddFileToList(string sFileName)
		{
			// Checks run in a set order. Include folder, extension and zero-byte checks can only
			// accept the file. Text search, delete permission and exclude folder can only reject
			// it. Moving a check across that boundary changes which files appear. m_iCurrentCount
			// counts every file looked at, not only accepted ones.
			bool bResult = false;
			string sSearchResult = "";

			// update member var
			m_iCurrentCount++;

			// check if include dir selection should be used
			if (m_bUseIncludeFolders && IsInIncludeFolder(sFileName))
				bResult = true;

			// check if allowed extension
			if (IsAllowedExtension(sFileName, m_slAllowedExtensions, m_bExtendedCompare))
				bResult = true;
			
			// check if zero-byte-file should be included...
			if (m_bIncludeZeroByteFiles)
			{
				if (IsZeroBytesFile(sFileName))
					bResult = true;
			}

			// check for text retrieval
			if (m_bSearchText)
			{
				if (!ContainsSearchText(sFileName, m_sSearchString, ref sSearchResult))
					bResult = false;
			}

			// check for unwanted results
			if (m_bSkipNotDeletable && !HasDeletePermission(sFileName))
				bResult = false;

			// check for excluded dir selection
			if (m_bUseExcludeFolders && IsInExcludeFolder(sFileName))
				bResult = false;

			// store search result in list
			if (bResult && m_bSearchText)
				m_slFileTexts.Add(sSearchResult);

			// With text search on, every accepted file adds one entry to m_slFileTexts. Directory
			// entries in m_tlFiles add none.
			return bResult;
		}

		// check if item is in excluded folders
		private bool IsInExcludeFolder(string sFileName)
		{
			// The match is a case-insensitive plain prefix on the full path, not per segment, so
			// "C:\foo" also matches "C:\foobar\x.txt".
			string sValue = sFileName.ToLower();
			foreach (string sFolder in m_slExcludeFolders)
			{
				string sListValue = sFolder.ToLower();
				if (sValue.IndexOf(sListValue) == 0)
				{
					return true;
				}
			}
			return false;
		}

		// check if item is in included folders
		private bool IsInIncludeFolder(string sFileName)
		{
			string sValue = sFileName.ToLower();
			foreach (string sFolder in m_slIncludeFolders)
			{
				string sListValue = sFolder.ToLower();
				if (sValue.IndexOf(sListValue) == 0)
				{
					return true;
				}
			}
			return false;
		}

		//**********************************************************
		// check if a file has an allowed extension

		public bool IsAllowedExtension(string sFileName, List<string> slAllowedExtensions, bool bExtended)
		{
			// Patterns are matched against the lowercased file name. An empty list matches
			// nothing.
			string sValue = Path.GetFileName(sFileName).ToLower();
			string sWildCardValue;

			// for extended compare paste parent foldernames before filename
			if (bExtended)
			{
				// In extended mode the two parent folder names are put in front, so "C:\a\b\c.txt"
				// is matched as "a\b\c.txt" and patterns may hold separators.
				String sParent1 = Path.GetDirectoryName(sFileName).ToLower();
				String sParent2 = Path.GetDirectoryName(sParent1).ToLower();
				sParent1 = Path.GetFileName(sParent1);
				sParent2 = Path.GetFileName(sParent2);
				sValue = sParent2 + m_sPathSeparator + sParent1 + m_sPathSeparator + sValue;
			}

			// check if item has extension which is allowed
			foreach (String sExtension in slAllowedExtensions)
			{
				sWildCardValue = WildCardToRegular(sExtension).ToLower();
				// match with regular expression syntax
				if (Regex.IsMatch(sValue, sWildCardValue))
					return true;
			}

			return false;
		}

		//**********************************************************
		// check if a file has the given text

		public bool ContainsSearchText(string sFileName, string sSearchString, ref string sSearchResult)
		{
			// Reads the whole file and keeps the text from the first match through up to
			// m_iSearchTextResultLength characters after it. For example, a match of 5 characters
			// at 200 in a 1000-character text gives characters 200..304. Without case sensitivity
			// the kept text is lowercased.
			string sContent;

			// for preventing corrupt results, correct search string and reset result string
			string sSearchNormalized = sSearchString;
			sSearchResult = "";

			// no search string set?
			if (sSearchNormalized == "")
				return false;

			// An empty charset reads with File.ReadAllText's default encoding handling. Unreadable
			// files count as no match.
			try
			{
				// read file content
				if (m_sCharset == "")
					sContent = File.ReadAllText(sFileName);
				else
					sContent = File.ReadAllText(sFileName, Encoding.GetEncoding(m_sCharset));

				// when not case sensitive...
				if (!m_bSearchTextCaseSensitive)
				{
					// ... convert to lowercase
					sContent = sContent.ToLower();
					sSearchNormalized = sSearchNormalized.ToLower();
				}

				// search now for given text
				if (sContent.Contains(sSearchNormalized))
				{
					// save search result

					// calc the real start position of finded string
					int iOffsetStart = sContent.IndexOf(sSearchNormalized);

					// calc result length by a predefined part set on beeing and ending of the string
					int iResultLength = iOffsetStart + sSearchNormalized.Length + m_iSearchTextResultLength;

					// limit to file (content) length and correct the result by the start position
					if (iResultLength >= sContent.Length)
						iResultLength = sContent.Length - iOffsetStart;
					else
						iResultLength -= iOffsetStart;

					// return result substring
					sSearchResult = sContent.Substring(iOffsetStart, iResultLength);

					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}

			return false;
		}

		//**********************************************************
		// check if a file has zero bytes only

		public bool IsZeroBytesFile(string sFileName)
		{
			long lFileSize = -1;

			try
			{
				// read file size
				lFileSize = new FileInfo(sFileName).Length;
			}
			catch (Exception)
			{
				// silently ignored
				return false;
			}

			return (lFileSize == 0);
		}

		//**********************************************************
		// check if a file has one of the allowed extensions

		public bool HasExtension(string sFileName, string sExtensions)
		{
			string[] saExtensions = StringToExtensions(sExtensions);
			string sExtension, sAllowedExtension;
			bool bResult = false;

			sExtension = Path.GetExtension(sFileName).ToLower();
			if (sExtension == "")
				return false;

			for (int i = 0; i < saExtensions.Length; i++)
			{
				// Only the extension part of each list entry is compared, so "*.txt" and "a.txt"
				// both mean ".txt". A file without an extension never matches.
				sAllowedExtension = Path.GetExtension(saExtensions[i]).ToLower();

				if (sExtension == sAllowedExtension)
				{
					bResult = true;
					break;
				}
			}

			return bResult;
		}

		//**********************************************************
		// check if a file has write access

		public bool HasWritePermission(string sFileName)
		{
			// Same rule as HasDeletePermission, using the Write bits.
			FileSecurity tFileSecurity;
			AuthorizationRuleCollection tRules;
			bool bResult = false;
			bool bDenied = false;

			tFileSecurity = File.GetAccessControl(sFileName);
			if (tFileSecurity == null)
				return false;

			tRules = tFileSecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
			if (tRules == null)
				return false;

			foreach (FileSystemAccessRule eRule in tRules)
			{
				// check only for required rights
				if ((eRule.FileSystemRights & FileSystemRights.Write) == FileSystemRights.Write)
				{
					if (eRule.AccessControlType == AccessControlType.Allow)
						bResult = true;
					else if (eRule.AccessControlType == AccessControlType.Deny)
						bDenied = true;
				}
			}

			return bResult && !bDenied;
		}

		//**********************************************************
		// check if a file has delete access

		public bool HasDeletePermission(string sFileName)
		{
			// Rules for any identity count, not just the current user. At least one Allow with the
			// Delete bit and no Deny with it give true. File.GetAccessControl throws for a missing
			// file.
			FileSecurity tFileSecurity;
			AuthorizationRuleCollection tRules;
			bool bResult = false;
			bool bDenied = false;

			tFileSecurity = File.GetAccessControl(sFileName);
			if (tFileSecurity == null)
				return false;

			tRules = tFileSecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
			if (tRules == null)
				return false;

			foreach (FileSystemAccessRule eRule in tRules)
			{
				// check only for required rights
				if ((eRule.FileSystemRights & FileSystemRights.Delete) == FileSystemRights.Delete)
				{
					if (eRule.AccessControlType == AccessControlType.Allow)
						bResult = true;
					else if (eRule.AccessControlType == AccessControlType.Deny)
						bDenied = true;
				}
			}

			return bResult && !bDenied;
		}

		//**********************************************************
		// Convert extension string to string[]

		public string[] StringToExtensions(string sExtensions)
		{
			string[] saResult;

			saResult = sExtensions.Split(CLASSDIR_EXTENSION_SEPARATOR[0]);
			if (saResult == null || saResult.Length == 0)
			{
				saResult = new string[1];
				saResult[0] = sExtensions;
			}

			return saResult;
		}

		//**********************************************************
		// Convert extension string to string filter[]

		public string StringToFilter(string sExtensions)
		{
			// Builds a dialog filter with the list shown twice. For example, "*.jpg;*.png" gives
			// "(*.jpg;*.png)|*.jpg;*.png".
			string sFilterResult = "";
			string[] saExtensions = StringToExtensions(sExtensions);

			sFilterResult = "(";

			for (int i = 0; i < saExtensions.Length; i++)
			{
				sFilterResult += saExtensions[i];
				if (i < (saExtensions.Length - 1))
					sFilterResult += CLASSDIR_FILTER_SEPARATOR;
			}

			sFilterResult += ")|";

			for (int i = 0; i < saExtensions.Length; i++)
			{
				sFilterResult += saExtensions[i];
				if (i < (saExtensions.Length - 1))
					sFilterResult += CLASSDIR_FILTER_SEPARATOR;
			}

			return sFilterResult;
		}

		// Convert extension array to extension string

		public string ExtensionsToString(string[] saExtensions)
		{
			string sResult = "";

			for (int i = 0; i < saExtensions.Length; i++)
			{
				sResult += saExtensions[i];
				if (i < saExtensions.Length-1)
					sResult += CLASSDIR_EXTENSION_SEPARATOR[0];
			}

			return sResult;
		}

		//**********************************************************
		// Convert wildcard to regular expression

		private string WildCardToRegular(string sValue)
		{
			// The result is anchored at both ends, so "*.txt" becomes "^.*\.txt$" and must match
			// the whole name.
			return "^" + Regex.Escape(sValue).Replace("\\?", ".").Replace("\\*", ".*") + "$";
		}
	}
}
