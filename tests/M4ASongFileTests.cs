/*
 * Builds small M4A files with TestFiles and checks what readSongInfo takes from their ilst items
 * and what it falls back to without tags. The tests also cover which major brand gives null and
 * how the genre lookup treats numbers outside its table.
 */
using System.IO;
using Zalnodor.Music.Types;
using Xunit;

namespace Zalnodor.Tests
{
    public class M4ASongFileTests
    {
        [Fact]
        public void ReadsTheTags()
        {
            // The trkn payload holds 12 in bytes 2–3 and 15 in bytes 4–5, and the track is
            // expected to be 12. A 'free' item with a three-byte payload sits among the tags, and
            // gnre holds the big-endian number 18, expected to read as "Rock".
            string path = TestFiles.M4a(Path.Combine(TestFiles.NewFolder("Folder", "Dir"), "song.m4a"), "mp42",
                TestFiles.Item("©nam", "Título"), TestFiles.Item("©ART", "Artist"), TestFiles.Item("©alb", "Album"),
                TestFiles.Item("©day", "2001"), TestFiles.Item("trkn", new byte[] { 0, 0, 0, 12, 0, 15, 0, 0 }),
                TestFiles.Item("free", new byte[3]), TestFiles.Item("gnre", new byte[] { 0, 18 }));

            ISongInfo info = new KMELite_M4ASongFile(path).readSongInfo();

            Assert.Equal("Título", info.SONG_NAME);
            Assert.Equal("Artist", info.ARTIST_NAME);
            Assert.Equal("Album", info.ALBUM_NAME);
            Assert.Equal("2001", info.YEAR);
            Assert.Equal(12, info.ALBUM_TRACK);
            Assert.Equal("Rock", info.GENRE_NAME);
            Assert.Equal("m4a", info.FILE_EXT);
            // SONG_ID is expected in the full-path form that ManagedFilePath.UniqueID gives.
            Assert.Equal(Path.GetFullPath(path), info.SONG_ID);
            Assert.Equal(Path.GetDirectoryName(path), info.FILE_DIR.ToString());
        }

        [Fact]
        public void WithoutTagsTheNamesComeFromTheFileAndItsFolders()
        {
            // With no items, the name is expected to come from the file name without its
            // extension, the album from its folder and the artist from that folder's parent.
            string path = TestFiles.M4a(Path.Combine(TestFiles.NewFolder("Artist", "Album"), "Track 01.m4a"), "M4A ");

            ISongInfo info = new KMELite_M4ASongFile(path).readSongInfo();

            Assert.Equal("Track 01", info.SONG_NAME);
            Assert.Equal("Album", info.ALBUM_NAME);
            Assert.Equal("Artist", info.ARTIST_NAME);
            Assert.Null(info.GENRE_NAME);
        }

        [Fact]
        public void AnotherBrandGivesNull()
        {
            string path = TestFiles.M4a(Path.Combine(TestFiles.NewFolder(), "movie.m4a"), "isom", TestFiles.Item("©nam", "Movie"));

            Assert.Null(new KMELite_M4ASongFile(path).readSongInfo());
        }

        [Fact]
        public void GenreNumbersOutsideTheTableClamp()
        {
            Assert.Equal("Blues", KMELite_M4ASongFile._getGenre(-1));
            Assert.Equal("Drum & Bass", KMELite_M4ASongFile._getGenre(200));
        }
    }
}
