/*
 * Builds ASF headers with TestFiles.Wma and checks what readSongInfo reads from the title, the
 * author and the WM/ descriptors. The tests also check the folder fallback and how a Content
 * Encryption Object changes the result.
 */
using System.IO;
using Zalnodor.Music.Types;
using Xunit;

namespace Zalnodor.Tests
{
    public class WMFSongFileTests
    {
        [Fact]
        public void ReadsTheAttributes()
        {
            // Descriptors come as name, value pairs; WM/AlbumArtist is expected in
            // ALBUM_ARTIST_NAME while the author stays the artist.
            string path = TestFiles.Wma(Path.Combine(TestFiles.NewFolder("Folder", "Dir"), "song.wma"), "Título", "Author", false,
                "WM/AlbumTitle", "Album", "WM/Genre", "Jazz", "WM/Year", "1999", "WM/TrackNumber", "7", "WM/AlbumArtist", "Band");

            ISongInfo info = new KMELite_WMFSongFile(path).readSongInfo();

            Assert.Equal("Título", info.SONG_NAME);
            Assert.Equal("Author", info.ARTIST_NAME);
            Assert.Equal("Band", info.ALBUM_ARTIST_NAME);
            Assert.Equal("Album", info.ALBUM_NAME);
            Assert.Equal("Jazz", info.GENRE_NAME);
            Assert.Equal("1999", info.YEAR);
            Assert.Equal(7, info.ALBUM_TRACK);
            Assert.False(info.IS_PROTECTED);
        }

        [Fact]
        public void WithoutTitleAndAuthorTheNamesComeFromTheFileAndItsFolders()
        {
            // A null title and author are written as empty strings, and with no WM/TrackNumber the
            // track is expected to be 0.
            string path = TestFiles.Wma(Path.Combine(TestFiles.NewFolder("Artist", "Album"), "Track 02.wma"), null, null, false);

            ISongInfo info = new KMELite_WMFSongFile(path).readSongInfo();

            Assert.Equal("Track 02", info.SONG_NAME);
            Assert.Equal("Album", info.ALBUM_NAME);
            Assert.Equal("Artist", info.ARTIST_NAME);
            Assert.Equal(0, info.ALBUM_TRACK);
        }

        [Fact]
        public void AProtectedFileIsMarkedAndFallsBackToTheAlbumArtist()
        {
            // Setting protect adds the Content Encryption Object; with no author, the artist is
            // expected to fall back to the WM/AlbumArtist value.
            string path = TestFiles.Wma(Path.Combine(TestFiles.NewFolder("Artist", "Album"), "locked.wma"), "Locked", null, true,
                "WM/AlbumArtist", "Band");

            ISongInfo info = new KMELite_WMFSongFile(path).readSongInfo();

            Assert.True(info.IS_PROTECTED);
            Assert.Equal("Band", info.ARTIST_NAME);
        }
    }
}
