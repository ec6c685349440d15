/*
 * Index constants from 0 to 30 that name the slots of a table of pointers, one slot per kind of
 * record: tracks, genres, artists, albums, playlists, album art and others. COUNT holds the slot
 * count, so a table sized by COUNT has a valid index for every named constant.
 */
namespace Zalnodor.Music.Database.DAP {
    internal static class TOC {
        public const int TrackInfoPointer = 0;
        public const int TrackTitlePointer = 1;
        public const int FolderPathPointer = 2;
        public const int FileNamePointer = 3;
        public const int LongFolderPathPointer = 4;
        public const int LongFileNamePointer = 5;
        public const int TrackSortAlphabetPointer = 6;
        public const int GenreInfoPointer = 7;
        public const int GenreTitlePointer = 8;
        public const int GenreTrackIdPointer = 9;
        public const int GenreTrackId2Pointer = 10;
        public const int ArtistInfoPointer = 11;
        public const int ArtistTitlePointer = 12;
        public const int ArtistTrackIdPointer = 13;
        public const int ArtistTrackId2Pointer = 14;
        public const int AlbumInfoPointer = 15;
        public const int AlbumTitlePointer = 16;
        public const int AlbumTrackIdPointer = 17;
        public const int AlbumTrackId2Pointer = 18;
        public const int AlbumTrackId3Pointer = 19;
        public const int PlaylistInfoPointer = 20;
        public const int PlaylistTitlePointer = 21;
        public const int PlaylistTrackIdPointer = 22;
        public const int AlbumArtInfoPointer = 23;
        public const int AlbumArtPathPointer = 24;
        public const int AlbumVolumePointer = 25;
        public const int TrackInfoPointer2 = 26;
        public const int ExtendBrowsToc = 27;
        public const int VoiceIndexTocPointer = 28;
        public const int PlaylistInfoPointer2 = 29;
        public const int CrossfadePathPointer = 30;
        /// <summary>
        /// COUNT is the last index plus one (30 + 1 = 31); a new slot must take index 31, and COUNT
        /// must then become 32.
        /// </summary>
        public const int COUNT = 31;
    }
}
