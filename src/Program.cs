/*
 * Takes one music folder and asks in a dialog which file types to import. It then reads the tags
 * of each matching .m4a or .wma file below that folder into a temporary song table and prints one
 * numbered line per song. The mask the dialog returns decides which reader runs, and a file whose
 * reader gives no info is skipped.
 */
using System;
using System.Data;
using System.IO;

using Zalnodor.Music.Database;
using Zalnodor.Music.Types;
using Zalnodor.Utility;

namespace Zalnodor
{
    static class Program
    {
        /// <summary>
        /// Asks whether to create the song database from the folder, reads the songs of the checked
        /// types into it and prints the song table.
        /// </summary>
        [STAThread]
        internal static int Main(string[] args)
        {
            // Exactly one argument is required; anything else prints the usage and returns 1.
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Zalnodor.exe <music folder>");
                return 1;
            }
            int mask = ImportFileTypeMaskValue.M4a | ImportFileTypeMaskValue.Wma;
            // On no, Main returns 0 before any file is read; on yes the mask holds the boxes
            // checked in the dialog.
            if (!KMELite_ConfirmCreateDatabase.ShowDialog("Create the song database from the music files in\n" + args[0] + "?", ref mask))
                return 0;

            using (MasterDBObject3 db = (MasterDBObject3)DatabaseObjectBuilder.CreateTmpUSBDatabase())
            {
                foreach (string path in Directory.GetFiles(args[0], "*", SearchOption.AllDirectories))
                {
                    // Lower-casing lets ".M4A" match too, and a file of an unchecked type keeps
                    // file null.
                    string ext = Path.GetExtension(path).ToLower();
                    ISongFile file = null;
                    if (ext == ".m4a" && (mask & ImportFileTypeMaskValue.M4a) != 0)
                        file = new KMELite_M4ASongFile(path);
                    else if (ext == ".wma" && (mask & ImportFileTypeMaskValue.Wma) != 0)
                        file = new KMELite_WMFSongFile(path);
                    ISongInfo info = file == null ? null : file.readSongInfo();
                    if (info == null)
                        continue;
                    DataRow row = db._song.NewRow();
                    db.songToRow(row, UpdateSongsMask.None, info);
                    db._song.Rows.Add(row);
                }

                // Count is the zero-based index of the current row, so the first song prints as 1.
                foreach (DataRow row in LoopContext.Counter(db.CopySongTable(0).Rows))
                {
                    Console.WriteLine("{0}. {1} | {2} | {3} | {4} | {5} | {6}", LoopContext.Count + 1,
                        row["SONG_NAME"], row["ARTIST_NAME"], row["ALBUM_NAME"], row["GENRE_NAME"], row["ALBUM_TRACK"], row["FILE_NAME"]);
                }
            }
            return 0;
        }
    }
}
