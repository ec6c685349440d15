/*
 * Reads a Windows Media file's tags into a SongInfo record through a COM metadata editor.
 * File-system facts are filled first, then header attributes, then folder-name fallbacks. The
 * editor is opened, closed and released in nested finally blocks. Writing, restoring, removing,
 * PCM reading and duration all throw NotSupportedException, and the converted PCM reader returns
 * null.
 */
using System;
using System.Text;
using System.IO;
using Zalnodor.Music.Types;
using Zalnodor.Music.File;
using Zalnodor.Utility;

namespace Zalnodor
{
  internal class KMELite_WMFSongFile : ISongFile
  {
    private string mFilePath;

    public KMELite_WMFSongFile(string filePath)
    {
      mFilePath = filePath;
    }

    public string filePath
    {
      get { return mFilePath; }
    }

    public ISongInfo readSongInfo()
    {
      ISongInfo info = new SongInfo();
      ManagedPathContext mpc = ManagedPathContext.Create();

      FileInfo fileInfo = new FileInfo(mFilePath);
      info.SONG_ID = mpc.GetManagedPath(mFilePath).UniqueID;
      info.FILE_DATE = fileInfo.LastWriteTime;
      info.FILE_DIR = mpc.GetManagedPath(fileInfo.DirectoryName);
      info.FILE_EXT = fileInfo.Extension == null ? "" : fileInfo.Extension.Replace(".", "").ToLower();
      info.FILE_NAME = fileInfo.Name;
      info.FILE_SIZE = (int)fileInfo.Length;
      // Holds the full file name, extension included, until the Title attribute is read; if a
      // failure inside the guarded block skips that step, this value is what the caller gets.
      info.SONG_NAME = info.FILE_NAME;

      IWMMetadataEditor editor = null;
      // The outer finally releases this COM object whether or not Open succeeds.
      WM.CreateEditor(out editor);
      try
      {
        // Open sits outside the inner try, so its exception reaches the caller; failures after it
        // are swallowed and return partly filled info.
        editor.Open(mFilePath);
        try
        {
          // Both casts query interfaces on the same editor object, so the two lambdas below read
          // from one open header.
          IWMHeaderInfo_Bool headBool = (IWMHeaderInfo_Bool)editor;
          IWMHeaderInfo_String headStr = (IWMHeaderInfo_String)editor;

          // Returns the trimmed attribute text, or "" when the attribute is missing or the call
          // throws, because the untouched buffer is empty.
          FunctionDelegate<string, string> getHeaderString = delegate(String name)
          {
            StringBuilder title = new StringBuilder(4096);
            try
            {
              ushort index = 0;
              ushort titleLength = (ushort)(title.Capacity + 1);
              WMT_ATTR_DATATYPE datatype;
              headStr.GetAttributeByName(ref index, name, out datatype, title, ref titleLength);
            }
            catch (Exception)
            {
            }
            return title.ToString().Trim();
          };

          FunctionDelegate<bool, string> getHeaderBool = delegate(String name)
          {
            bool b = false;
            try
            {
              ushort index = 0;
              // Four is the byte length passed in for the boolean attribute; on failure the lambda
              // returns false.
              ushort len = 4;
              WMT_ATTR_DATATYPE datatype;
              headBool.GetAttributeByName(ref index, name, out datatype, out b, ref len);
            }
            catch (Exception)
            {
            }
            return b;
          };

          info.SONG_NAME = getHeaderString("Title");
          info.GENRE_NAME = getHeaderString("WM/Genre");
          info.ALBUM_NAME = getHeaderString("WM/AlbumTitle");
          info.AUTHOR_NAME = getHeaderString("Author");
          info.ALBUM_ARTIST_NAME = getHeaderString("WM/AlbumArtist");
          // Author wins over WM/AlbumArtist. With Author "" and AlbumArtist "X", ARTIST_NAME
          // becomes "X".
          if (info.AUTHOR_NAME != "")
          {
            info.ARTIST_NAME = info.AUTHOR_NAME;
          }
          else
          {
            info.ARTIST_NAME = info.ALBUM_ARTIST_NAME;
          }

          if (info.SONG_NAME.Equals(""))
          {
            info.SONG_NAME = Path.GetFileNameWithoutExtension(info.FILE_NAME);
          }
          info.YEAR = getHeaderString("WM/Year");
          string tmp = getHeaderString("WM/TrackNumber");
          int n;
          // Only a parsable number is kept. "7" gives 7, while "7/12" fails and leaves ALBUM_TRACK
          // untouched.
          if (int.TryParse(tmp, out n))
          {
            info.ALBUM_TRACK = n; // track number
          }
          info.IS_PROTECTED = getHeaderBool("Is_Protected");

          //fill other axist 
          DirectoryInfo dirInfo = Directory.GetParent(mFilePath);
          // Empty album and artist take the parent and grandparent folder names. For
          // D:\Music\Artist\Album\x.wma they become "Album" and "Artist". A drive root such as
          // "C:\" contains ':' and is skipped.
          if ((dirInfo != null) && (dirInfo.Name.IndexOfAny(new char[] { '\\', '/', ':' }) < 0))
          {
            // album name
            if (string.IsNullOrEmpty(info.ALBUM_NAME))
              info.ALBUM_NAME = dirInfo.Name;

            // artist name
            DirectoryInfo dirParentInfo = dirInfo.Parent;
            if ((dirParentInfo != null) && (dirParentInfo.Name.IndexOfAny(new char[] { '\\', '/', ':' }) < 0))
            {
              if (string.IsNullOrEmpty(info.ARTIST_NAME))
                info.ARTIST_NAME = dirParentInfo.Name;
            }
          }
        }
        catch (Exception)
        {
        }
        finally
        {
          // Close runs even after a swallowed failure, and always before the COM release.
          editor.Close();
        }
      }
      finally
      {
        System.Runtime.InteropServices.Marshal.ReleaseComObject(editor);
      }
      return info;
    }

    public void writeSongInfo(ISongInfo info)
    {
      throw new NotSupportedException();
    }

    public void restoructSongInfo(ISongInfo info)
    {
      throw new NotSupportedException();
    }

    public void removeSongInfo()
    {
      throw new NotSupportedException();
    }

    public BinaryReader getPCMReader()
    {
      throw new NotSupportedException();
    }

    public BinaryReader getPCMReaderConvertedSampleRate(int originalSampleRate, int originalChannel, int originalBit)
    {
      return null;//not impli.
    }

    public double getFineDuration()
    {
      throw new NotSupportedException();
    }
  }
}
