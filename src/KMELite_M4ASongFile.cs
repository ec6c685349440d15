using System;
using System.Text;
using System.IO;

using Zalnodor.Music.Types;
using Zalnodor.Music.File;
using Zalnodor.Utility;
using Zalnodor.Properties;

namespace Zalnodor
{
  /// <summary>
  /// This class represents an M4A (AAC) audio file.
  /// </summary>
  public class KMELite_M4ASongFile : ISongFile
  {
    /// <summary>
    /// Holds song file path
    /// </summary>
    private string mFilePath;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="filePath">M4A file path</param>
    public KMELite_M4ASongFile(string filePath)
    {
      mFilePath = filePath;
    }

    /// <summary>
    /// Path given to the constructor, unchanged.
    /// </summary>
    public string filePath {
      get { return mFilePath; }
    }

    /// <summary>
    /// Read song information.
    /// </summary>
    /// <returns>song information</returns>
    public ISongInfo readSongInfo()
    {
      //init
      ISongInfo info = new SongInfo();
      ManagedPathContext mpc = ManagedPathContext.Create();
      //-- system info
      FileInfo fileInfo = new FileInfo(mFilePath);
      info.SONG_ID = mpc.GetManagedPath(mFilePath).UniqueID;
      info.FILE_DATE = fileInfo.LastWriteTime;
      info.FILE_DIR = mpc.GetManagedPath(fileInfo.DirectoryName);
      info.FILE_EXT = fileInfo.Extension == null ? "" : fileInfo.Extension.Replace(".", "").ToLower();
      info.FILE_NAME = fileInfo.Name;
      info.FILE_SIZE = (int)fileInfo.Length;
      // Default title, kept unless the file carries a title tag.
      info.SONG_NAME = Path.GetFileNameWithoutExtension(info.FILE_NAME);	// default title
      //-- open file
      using (M4ATagEditor tagEditor = new M4ATagEditor(mFilePath, false)) {
        // Returns null, not an empty info, for a file whose type is neither "M4A " nor "mp42";
        // callers must check.
        if (!tagEditor.FindType(new string[] { "M4A ", "mp42" })) {
          //not AAC
          return null;
        }

        foreach (MetaItem meta in tagEditor.GetMetaItems())
        {
          if (meta.Name == "©nam")
          { // title
            info.SONG_NAME = meta.GetString();
          }
          else if (meta.Name == "gnre")
          { // genre(ID3)
            // The stored number is one-based, so it is shifted down before the lookup; 1 becomes
            // entry 0.
            info.GENRE_NAME = _getGenre(meta.GetInt16() - 1);
          }
          else if (meta.Name == "©gen")
          { // genre(user)
            info.GENRE_NAME = meta.GetString();
          }
          else if (meta.Name == "©ART")
          { // artist
            info.ARTIST_NAME = meta.GetString();
          }
          else if (meta.Name == "©alb")
          { // album
            info.ALBUM_NAME = meta.GetString();
          }
          else if (meta.Name == "©day")
          { // year
            info.YEAR = meta.GetString();
          }
          else if (meta.Name == "trkn")
          { // track number
            // Track number is a 16-bit big-endian value at bytes 2-3 of the item data; bytes 0x00
            // 0x0C give 12. The track total that follows is ignored.
            int n = (meta.data[2] * 256) + meta.data[3];
            info.ALBUM_TRACK = n;
          }
        }
      }
      //fill other axist 
      //song name
      if(string.IsNullOrEmpty(info.SONG_NAME))
        info.SONG_NAME = Path.GetFileNameWithoutExtension(info.FILE_NAME);
      // open 'album' directory
      DirectoryInfo dirInfo = Directory.GetParent(mFilePath);
      if ((dirInfo != null) && (dirInfo.Name.IndexOfAny(new char[] { '\\', '/', ':' }) < 0)){
        // album name
        if (string.IsNullOrEmpty(info.ALBUM_NAME))
          info.ALBUM_NAME = dirInfo.Name;
        // artist name
        DirectoryInfo dirParentInfo = dirInfo.Parent;
        if ((dirParentInfo != null) && (dirParentInfo.Name.IndexOfAny(new char[] { '\\', '/', ':' }) < 0)){
          // A folder name fills only a field still empty after the tags are read, so tag values
          // always win.
          if (string.IsNullOrEmpty(info.ARTIST_NAME))
            info.ARTIST_NAME = dirParentInfo.Name;
        }
      }
      return info;
    }

    public void writeSongInfo(ISongInfo info) {
      throw new NotSupportedException();
    }

    public void restoructSongInfo(ISongInfo info) {
      throw new NotSupportedException();
    }

    public void removeSongInfo() {
      throw new NotSupportedException();
    }

    public BinaryReader getPCMReader() {
      throw new NotSupportedException();//NOP
    }

    /// <summary> 
    /// Generates the genre string for AQL from the GENRE list of ID3.
    /// </summary>
    /// <param name="n">The number in the genre list.</param>
    /// <returns>The genre string.</returns>
    internal static string _getGenre(int n)
    {
      // Out-of-range numbers clamp to 0 or 127, so -1 from a zero tag maps to entry 0.
      n = Math.Max(0, Math.Min(127, n));	// Keep in range.
      // Key is zero-padded to three digits; 7 becomes "Genre_007".
      string key = string.Format("Genre_{0:D3}", n);	// 'n' to 'Genre_###'
      return Resources.ResourceManager.GetString(key, Resources.Culture);
    }

    public BinaryReader getPCMReaderConvertedSampleRate(int originalSampleRate, int originalChannel, int originalBit) {
      return null;//not impli.
    }

    public double getFineDuration() {
      throw new NotSupportedException();
    }
  }
}
