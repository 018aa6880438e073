/*
 * Runs an external converter once per file to convert audio, with ffmpeg-style arguments: -i
 * input, -b:a/-b:v bitrates, -metadata tags, then the output path. Settings are stored in fields
 * through the Set methods, and InitValues restores the defaults. SetFileNamesFromListView turns
 * ListView rows into source/destination pairs, which the caller reads with GetFileNames and passes
 * to ConvertFile along with a counter. For each file, tag templates are expanded by BuildNewName
 * and quoted by EscapeArgument before they are placed on the command line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QuickAudio
{
  class ClassConvert
  {
    /// <summary>
    /// Defaults copied from ClassOptions when the type is initialised; InitValues reads them again
    /// on each reset.
    /// </summary>
    public static string CONV_TARGETFORMAT_DEF                         = ClassOptions.QUICKAUDIO_TARGETFORMAT_DEF; 
    public static string CONV_TAGTITLE_DEF                             = ClassOptions.QUICKAUDIO_TAGTITLE_DEF; 
    public static string CONV_TAGARTIST_DEF                            = ClassOptions.QUICKAUDIO_TAGARTIST_DEF; 
    public static string CONV_TAGALBUM_DEF                             = ClassOptions.QUICKAUDIO_TAGALBUM_DEF; 
    public static string CONV_TAGYEAR_DEF                              = ClassOptions.QUICKAUDIO_TAGYEAR_DEF; 
    /// <summary>
    /// Indexes into each ListView item's SubItems for the full source path and for the new file
    /// name.
    /// </summary>
    public static int    CONV_COLPATH                                  = ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH;
    public static int    CONV_COLNEWNAME                               = ClassOptions.QUICKAUDIO_LISTVIEW_COLNEWNAME;

    string m_sCharset = "";
    string m_sConverterFile = "";
    string m_sTargetFormat = "";
    string m_sVideoBitrate = "";
    string m_sAudioBitrate = "";
    string m_sAdditionalParameter = "";
    string m_sFolder = "";
    string m_sTitle = "";
    string m_sTagTitle = "";
    string m_sArtist = "";
    string m_sTagArtist = "";
    string m_sAlbum = "";
    string m_sTagAlbum = "";
    string m_sYear = "";
    string m_sTagYear = "";
    bool   m_bShowConverter = false;
    bool   m_bDeleteSourceFiles = false;
    bool   m_bRecycleSourceFiles = false;
    bool   m_bRemoveSuccessFiles = true; 
    private List < ConvertFile > m_stFileNames;
    /// <summary>
    /// Used only to recycle source files when deletion with recycling is enabled.
    /// </summary>
    ClassDirectory m_tDirectory; 
  
    public ClassConvert(string sCharset)
    {
      m_sCharset = sCharset;
      InitValues(); 
    }

    /// <summary>
    /// Resets all settings except the charset and swaps in a new empty file list, so a list
    /// obtained earlier from GetFileNames no longer receives new pairs.
    /// </summary>
    public void InitValues()
    {
      m_sConverterFile = "";
      m_sTargetFormat = CONV_TARGETFORMAT_DEF;
      m_sVideoBitrate = "";
      m_sAudioBitrate = "";
      m_sFolder = "";
      m_sTitle = "";
      m_sTagTitle = CONV_TAGTITLE_DEF;
      m_sArtist = "";
      m_sTagArtist = CONV_TAGARTIST_DEF;
      m_sAlbum = "";
      m_sTagAlbum = CONV_TAGALBUM_DEF;
      m_sYear = "";
      m_sTagYear = CONV_TAGYEAR_DEF;
      m_sAdditionalParameter = "";
      m_bShowConverter = false;
      m_bDeleteSourceFiles = false;
      m_bRecycleSourceFiles = false;
      m_bRemoveSuccessFiles = true; 
      m_stFileNames = new List<ConvertFile>();
      m_tDirectory = new ClassDirectory("utf-8"); 
    }

    public void SetCharset(string sCharset)
    {
      m_sCharset = sCharset;
    }

    public string GetCharset()
    {
      return m_sCharset;
    }

    public void SetConverterFile(string sFileName, bool bShowConverter)
    {
      m_sConverterFile = sFileName; 
      m_bShowConverter = bShowConverter;
    }

    public void SetConvertParameters(string sTargetFormat, string sAudioBitrate, string sVideoBitrate)
    {
      m_sTargetFormat = sTargetFormat;
      m_sAudioBitrate = sAudioBitrate;
      m_sVideoBitrate = sVideoBitrate; 
    }

    public void SetAdditionalParameter(string sParameter)
    {
      m_sAdditionalParameter = sParameter; 
    }

    public void SetFileParameters(string sFolder, bool bDeleteSourceFiles, bool bRemoveSuccessFiles, bool bRecycleSourceFiles)
    {
      m_sFolder = sFolder;
      m_bDeleteSourceFiles = bDeleteSourceFiles;
      m_bRemoveSuccessFiles = bRemoveSuccessFiles; 
      m_bRecycleSourceFiles = bRecycleSourceFiles; 
    }

    public bool DoRemoveSuccessFiles()
    {
      return m_bRemoveSuccessFiles; 
    }

    public void SetTagParameters(string sTagTitle, string sTagArtist, string sTagAlbum, string sTagYear)
    {
      m_sTagTitle = sTagTitle;
      m_sTagArtist = sTagArtist;
      m_sTagAlbum = sTagAlbum;
      m_sTagYear = sTagYear; 
    }

    public void SetTagValues(string sTitle, string sArtist, string sAlbum, string sYear)
    {
      m_sTitle = sTitle;
      m_sArtist = sArtist;
      m_sAlbum = sAlbum;
      m_sYear = sYear;
    }

    /// <summary>
    /// Rebuilds the pair list from every row, or only from selected rows. The destination keeps the
    /// source's folder unless m_sFolder is set and exists. For example, "C:\music\a.wav" with new
    /// name "a.mp3" gives "C:\music\a.mp3". A configured folder that does not exist is silently
    /// ignored.
    /// </summary>
    public void SetFileNamesFromListView(ListView tListView, bool bSelectedOnly)
    {
      ConvertFile stFile; 
      string sSourceName = "";
      string sDestinationName = "";
      string sFolder = "";
      int i = 0; 

      m_stFileNames.Clear();

      for (i = 0; i < tListView.Items.Count; i++)
      {
        if (bSelectedOnly == false || tListView.Items[i].Selected == true)
        {
          sSourceName = tListView.Items[i].SubItems[CONV_COLPATH].Text;
          sFolder = Path.GetDirectoryName(sSourceName); 
          if (m_sFolder != "" && Directory.Exists(m_sFolder) == true) { sFolder = m_sFolder; }
          sFolder = AddPathSeparator(sFolder);
          sDestinationName = sFolder + tListView.Items[i].SubItems[CONV_COLNEWNAME].Text;
          stFile = new ConvertFile(sSourceName, sDestinationName);
          m_stFileNames.Add(stFile);
        }
      }
    }

    /// <summary>
    /// Returns the live list, so the caller sees later changes made by SetFileNamesFromListView.
    /// </summary>
    public List <ConvertFile> GetFileNames()
    {
      return m_stFileNames;
    }


    /// <summary>
    /// Returns true only when the converter and source exist, the destination did not exist
    /// beforehand, the destination exists after the process exits, and the source is gone if
    /// deletion was requested. Every other outcome, including any exception, returns false. The
    /// process exit code is not checked.
    /// </summary>
    public bool ConvertFile(string sSourceName, string sDestinationName, int iCounter)
    {
      Process ffmpeg = null;
      string  sProgramName = "";
      string  sArguments = "";

      try
      {
        ffmpeg = new Process();
        if (m_bShowConverter == false) { ffmpeg.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; }

        sProgramName = m_sConverterFile;
        if (File.Exists(sProgramName) == false) { return (false); }
        if (File.Exists(sSourceName) == false) { return (false); }
        // An existing destination stops the conversion, so earlier output is never handed to the
        // converter to overwrite.
        if (File.Exists(sDestinationName) == true) { return (false); }

        sArguments = " -i \"" + sSourceName + "\"";

        // Bitrates are given in kilobits, so "192" becomes " -b:a 192k".
        if (m_sAudioBitrate != "") { sArguments += " -b:a " + m_sAudioBitrate + "k"; }
        if (m_sVideoBitrate != "") { sArguments += " -b:v " + m_sVideoBitrate + "k"; }
        // The tag key comes from the configured tag name, and the value is the template expanded
        // per file. For example, "%N% %CC%" for "song.wav" with counter 3 gives title="song 03".
        if (m_sTitle != "") { sArguments += " -metadata " + m_sTagTitle + "=\"" + EscapeArgument(BuildNewName(sSourceName, m_sTitle, iCounter)) + "\""; }
        if (m_sArtist != "") { sArguments += " -metadata " + m_sTagArtist + "=\"" + EscapeArgument(BuildNewName(sSourceName, m_sArtist, iCounter)) + "\""; }
        if (m_sAlbum != "") { sArguments += " -metadata " + m_sTagAlbum + "=\"" + EscapeArgument(BuildNewName(sSourceName, m_sAlbum, iCounter)) + "\""; }
        if (m_sYear != "") { sArguments += " -metadata " + m_sTagYear + "=\"" + EscapeArgument(BuildNewName(sSourceName, m_sYear, iCounter)) + "\""; }
        // Appended verbatim, without escaping, after the tags and before the output path.
        if (m_sAdditionalParameter != "") { sArguments += " " + m_sAdditionalParameter; } 
        sArguments += " \"" + sDestinationName + "\"";
        ffmpeg.StartInfo.FileName = sProgramName;
        ffmpeg.StartInfo.Arguments = sArguments;
        ffmpeg.Start();
        // Blocks with no timeout until the converter exits.
        ffmpeg.WaitForExit();
        if (File.Exists(sDestinationName) == false) { return (false); }
        if (m_bDeleteSourceFiles == true) 
        { 
          if (m_bRecycleSourceFiles == false) { File.Delete(sSourceName); }
          else { m_tDirectory.RecycleFile(sSourceName, true); }
          // Deleting or recycling may leave the file in place, so success is judged by checking
          // whether it still exists.
          if (File.Exists(sSourceName) == true) { return (false); } 
        }
      }
      catch (Exception)
      {
        return (false);
      }
      finally { ffmpeg?.Dispose(); }
      return (true);
    }

    /// <summary>
    /// Replaces placeholders in a template: %N% is the file name without extension, %F% is the
    /// parent folder's name, %C%…%CCCCCCCC% is the counter padded to 1–8 digits, and %D% is the
    /// last-write time. If reading the path or date throws, any placeholder not yet filled becomes
    /// empty.
    /// </summary>
    public string BuildNewName(string sFileName, string sNewName, int iNumber)
    {
      string sReturn = sNewName; 
      string sName = "";
      string sFolder = "";
      string sDate = "";

      try
      {
        sName = Path.GetFileNameWithoutExtension(sFileName);
        sFolder = Path.GetFileName(Path.GetDirectoryName(sFileName)); 
        sDate = new FileInfo(sFileName).LastWriteTime.ToString(ClassOptions.QUICKAUDIO_DATETIME_FORMAT_CONVERT);
      }
      catch (Exception)
      {
      }
      sReturn = sReturn.Replace("%N%", sName);
      sReturn = sReturn.Replace("%F%", sFolder);
      // Padding only widens the number: counter 7 with %CCC% gives "007", while 1234 with %CC%
      // stays "1234". No placeholder contains a shorter one, so the order of replacements does not
      // matter.
      sReturn = sReturn.Replace("%C%", iNumber.ToString("D1"));
      sReturn = sReturn.Replace("%CC%", iNumber.ToString("D2"));
      sReturn = sReturn.Replace("%CCC%", iNumber.ToString("D3"));
      sReturn = sReturn.Replace("%CCCC%", iNumber.ToString("D4"));
      sReturn = sReturn.Replace("%CCCCC%", iNumber.ToString("D5"));
      sReturn = sReturn.Replace("%CCCCCC%", iNumber.ToString("D6"));
      sReturn = sReturn.Replace("%CCCCCCC%", iNumber.ToString("D7"));
      sReturn = sReturn.Replace("%CCCCCCCC%", iNumber.ToString("D8"));
      sReturn = sReturn.Replace("%D%", sDate);
      return (sReturn); 
    }

    /// <summary>
    /// Appends the platform separator unless the string is empty or already ends with it, so
    /// "C:\music" becomes "C:\music\".
    /// </summary>
    private string AddPathSeparator(string sFileName)
    {
      string sReturn = sFileName;

      if (sFileName == "") { return ("");  }

      if (sReturn[sReturn.Length - 1] != Path.DirectorySeparatorChar) 
      {
        sReturn = sReturn + Path.DirectorySeparatorChar;
      }
      return (sReturn);
    }

    /// <summary>
    /// Escapes a value that will be wrapped in double quotes, following the Windows command-line
    /// parsing rules. Backslashes before a quote are doubled and one more is added for the quote
    /// itself, so a\"b becomes a\\\"b. Other backslashes pass through unchanged.
    /// </summary>
    private string EscapeArgument(string sValue)
    {
      StringBuilder sbReturn = new StringBuilder();
      int iBackslashes = 0;

      if (sValue == null) { return (""); }

      foreach (char c in sValue)
      {
        if (c == '\\') { iBackslashes++; continue; }
        if (c == '"') { sbReturn.Append('\\', iBackslashes * 2 + 1); }
        else { sbReturn.Append('\\', iBackslashes); }
        iBackslashes = 0;
        sbReturn.Append(c);
      }
      // Trailing backslashes are doubled because the caller's closing quote follows them; for
      // example, x\ becomes x\\.
      sbReturn.Append('\\', iBackslashes * 2);
      return (sbReturn.ToString());
    }

  }

  /// <summary>
  /// A source path paired with the destination path it will be converted to.
  /// </summary>
  public class ConvertFile
  {
    public string SourceName { get; set; }
    public string DestinationName { get; set; }

    public ConvertFile(string sSourceName, string sDestinationName)
    {
      this.SourceName = sSourceName;
      this.DestinationName = sDestinationName;
    }

  }

}
