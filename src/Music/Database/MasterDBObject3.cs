using System.Data;
using System;
using System.Runtime.InteropServices;
using Zalnodor.Music.Types;
using djnative;
using Zalnodor.Utility;

// KMELight용 MasterDBObject 계보중 마지막 extends 버전.
namespace Zalnodor.Music.Database
{
  //***************************************************************************
  /// <summary>
  /// In-Memory DataBase for NON-USB.
  /// </summary>
  public class MasterDBObject3 : IUSBDatabase2, IDisposable
  {
    //****************************************************************
    /// <summary>
    /// Copies the content of T_SONG_MASTER table to a table object.
    /// </summary>
    /// <param name="targetID">The target ID that will be copy the songs</param>
    /// <returns>DataTable object that includes the content</returns>
    public DataTable CopySongTable(int targetID)
    {
      // : Discard targetID
      return _song.Copy();
    }
    //****************************************************************
    /// <summary>
    /// Copies the content of T_PLAYLIST_SONG table to a table object.
    /// </summary>
    /// <param name="targetID">The target ID that will be copy the songs</param>
    /// <returns>DataTable object that includes the content</returns>
    public DataTable CopyPlaylistSongTable(int targetID)
    {
      // : Discard targetID
      return _playlistSong.Copy();
    }
    //****************************************************************
    public void Dispose()
    {
      // Nulls each table after disposing it, so a second Dispose does nothing.
      if (_song != null) { _song.Dispose(); _song = null; }
      if (_playlistSong != null) { _playlistSong.Dispose(); _playlistSong = null; }
    }
    //****************************************************************
    /// <summary>
    /// Fills the data in the table row.
    /// </summary>
    /// <param name="row">The target table row</param>
    /// <param name="info">Song information</param>
    public void songToRow(DataRow row, UpdateSongsMask mask, ISongInfo info) {
      // Every row is written with target 0, matching the copy methods that ignore the target ID.
      row["TARGET_ID"] = 0;

      row["SONG_ID"] = info.SONG_ID;
      // Names pass through surrogate sanitising; SONG_ID and FILE_NAME are stored as given.
      row["SONG_NAME"] = StringFunctions.SanitizeSurrogate(info.SONG_NAME);
      row["GENRE_NAME"] = StringFunctions.SanitizeSurrogate(info.GENRE_NAME);
      row["ALBUM_NAME"] = StringFunctions.SanitizeSurrogate(info.ALBUM_NAME);
      row["ARTIST_NAME"] = StringFunctions.SanitizeSurrogate(info.ARTIST_NAME);

      row["ALBUM_TRACK"] = info.ALBUM_TRACK;

      row["PICT_ID"] = string.Empty;
      row["FILE_NAME"] = info.FILE_NAME;

      // TARGET_FOLDER, CREATED, MODIFIED and the playlist columns are not set here, and the mask
      // is not consulted.
      row["SYNC_ACTION"] = 0;     // 0 = create
    }

    //--------------------------------
    // Data Table Definitions.

    //--------------------------------
    // T_SONG_MASTER

    /// <summary> 楽曲データテーブル </summary>
    public DataTable _song = new InstantDataTable(
			"T_SONG_MASTER",
			new DataColumn[]{
				new IntColumn("TARGET_ID"),
				new StrColumn("SONG_ID"),     new StrColumn("SONG_NAME"),
				new StrColumn("GENRE_NAME"),  new StrColumn("ALBUM_NAME"),
				new StrColumn("ARTIST_NAME"), new IntColumn("ALBUM_TRACK"),
				new StrColumn("TARGET_FOLDER"), new StrColumn("FILE_NAME"),
				new StrColumn("PICT_ID"),     new IntColumn("SYNC_ACTION"),
				new StrColumn("CREATED"),     new StrColumn("MODIFIED"),
				// The three columns for USB-HDD...
				new StrColumn("_PLAYLIST_ID"), new StrColumn("_PLAYLIST_NAME"), new IntColumn("_playlistSongOrder")
			});
    // T_PLAYLIST_SONG

    /// <summary>
    /// T_PLAYLIST_SONG, Record per Playlist.
    /// </summary>
    public DataTable _playlistSong = new InstantDataTable(
			"T_PLAYLIST_SONG",
			new DataColumn[]{
				new IntColumn("TARGET_ID"),			new StrColumn("SONG_ID"),
				new StrColumn("PLAYLIST_ID"),		new StrColumn("PLAYLIST_NAME"),
				new IntColumn("PLAYLIST_NO"),		new IntColumn("LISTSONG_ID")
			});
  }	// class MasterDBObject3
}	// namespace
