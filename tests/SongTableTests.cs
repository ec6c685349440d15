/*
 * Fills the temporary database's song table through songToRow and checks what CopySongTable
 * returns; it also tests SanitizeSurrogate on its own.
 */
using System.Data;
using djnative;
using Zalnodor.Music.Database;
using Zalnodor.Music.Types;
using Xunit;

namespace Zalnodor.Tests
{
    public class SongTableTests
    {
        [Fact]
        public void CopySongTableHoldsTheSanitisedRowsAndIsACopy()
        {
            MasterDBObject3 db = (MasterDBObject3)DatabaseObjectBuilder.CreateTmpUSBDatabase();
            Assert.Equal(0, db.CopySongTable(0).Rows.Count);
            foreach (string name in new[] { "Lone\uD800", "Plain" })
            {
                DataRow row = db._song.NewRow();
                db.songToRow(row, UpdateSongsMask.None, new SongInfo { SONG_ID = name + "-id", SONG_NAME = name, ALBUM_TRACK = 3, FILE_NAME = name + ".m4a" });
                db._song.Rows.Add(row);
            }

            // Even with 7 passed, TARGET_ID is expected to read 0, and PICT_ID, never set, an
            // empty string.
            DataTable copy = db.CopySongTable(7);
            Assert.Equal(2, copy.Rows.Count);
            Assert.Equal("Lone\uFFFD", copy.Rows[0]["SONG_NAME"]);
            Assert.Equal(0, copy.Rows[0]["TARGET_ID"]);
            Assert.Equal(3, copy.Rows[1]["ALBUM_TRACK"]);
            Assert.Equal("", copy.Rows[1]["PICT_ID"]);
            // Editing and removing rows of the copy leaves the table as it was: a fresh copy still
            // has both rows, and "Plain" is the second name.
            copy.Rows[1]["SONG_NAME"] = "Changed";
            copy.Rows.RemoveAt(0);
            Assert.Equal(2, db.CopySongTable(0).Rows.Count);
            Assert.Equal("Plain", db.CopySongTable(0).Rows[1]["SONG_NAME"]);
            Assert.NotSame(db._playlistSong, db.CopyPlaylistSongTable(0));
        }

        [Fact]
        public void SanitizeSurrogateReplacesOnlyLoneSurrogates()
        {
            Assert.Null(StringFunctions.SanitizeSurrogate(null));
            Assert.Equal("a\uD83C\uDFB5b", StringFunctions.SanitizeSurrogate("a\uD83C\uDFB5b"));
            Assert.Equal("\uFFFDa\uFFFD", StringFunctions.SanitizeSurrogate("\uDFB5a\uD83C"));
            Assert.Equal("\uFFFD\uD83C\uDFB5", StringFunctions.SanitizeSurrogate("\uD83C\uD83C\uDFB5"));
        }
    }
}
