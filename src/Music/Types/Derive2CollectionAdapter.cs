/*
 * Flag and option enums used when searching and syncing song data. SearchColumn gives each song
 * column its own bit, so a set of columns fits in one ulong. SyncAction holds exactly one action
 * per value, while SyncUpdateMask and UpdateSongsMask are bit masks.
 */
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

using System;
using System.Xml.Serialization;
using System.Windows.Forms;

using Zalnodor.Music.Types;
using Zalnodor.Music.Database;

#pragma warning disable 0219

namespace Zalnodor.Music.Types
{
    ///<summary>
    /// 検索対象カラム
    ///</summary> 
    public enum SearchColumn : ulong
    {
        PLAYLIST_NO = 1 << 0,
        SONG_ID = 1 << 1,
        TARGET_ID = 1 << 2,
        MASTER_SONG_ID = 1 << 3,
        IMPORT_FOLDER = 1 << 4,
        FILE_NAME = 1 << 5,
        FILE_SIZE = 1 << 6,
        FILE_DATE = 1 << 7,
        FILE_EXT = 1 << 8,
        SAMPLE_RATE = 1 << 9,
        SAMPLE_BIT = 1 << 10,
        SAMPLE_CH = 1 << 11,
        DURATION = 1 << 12,
        ENC_TYPE = 1 << 13,
        IS_VBR = 1 << 14,
        BIT_RATE = 1 << 15,
        SONG_NAME = 1 << 16,
        ALBUM_TRACK = 1 << 17,
        ALBUM_NAME = 1 << 18,
        ARTIST_NAME = 1 << 19,
        GENRE_NAME = 1 << 20,
        YEAR = 1 << 21,
        PUBLISHER = 1 << 22,
        AUTHOR_NAME = 1 << 23,
        COMPOSER_NAME = 1 << 24,
        CONDUCTOR_NAME = 1 << 25,
        WRITER_NAME = 1 << 26,
        DESCRIPTION = 1 << 27,
        IS_PROTECTED = 1 << 28,
        USER_RATING = 1 << 29,
        PICT_ID = 1 << 30,
        /// <summary>
        /// From bit 31 upward the shift uses a 64-bit literal; an int shift count is masked to five
        /// bits, so 1 &lt;&lt; 32 on an int would equal 1 and collide with PLAYLIST_NO.
        /// </summary>
        TARGET_FOLDER = 1uL << 31,
        CREATED = 1uL << 32,
        MODIFIED = 1uL << 33,
        SYNCHRONIZED = 1uL << 34,
        SYNC_ACTION = 1uL << 35,
        ALBUM_ARTIST_NAME = 1uL << 36,
        /// <summary>
        /// ~0uL sets all 64 bits, including the bits above ALBUM_ARTIST_NAME that no column uses.
        /// </summary>
        AllColumn = ~0uL,
        None = 0,
    }

    ///<summary>
    /// 同期時の動作
    ///</summary>
    public enum SyncAction : uint
    {
        None = 0,
        Add = 1,
        Replace = 2,
        Delete = 3,
    }

    ///<summary>
    /// 同期時の更新対象
    ///</summary>
    [Flags]
    public enum SyncUpdateMask : uint
    {
        None = 0,
        UpdateTemporary = 1,
        UpdateTarget = 2,
        /// <summary>
        /// UpdateBoth is UpdateTemporary | UpdateTarget (1 | 2 = 3), so testing either flag on it
        /// succeeds.
        /// </summary>
        UpdateBoth = 3,
    }

    ///<summary>
    /// 曲情報の更新対象
    ///</summary>
    [Flags]
    public enum UpdateSongsMask : uint
    {
        None = 0,
    }
}
