using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The dialog tests and the shared LoopContext must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalnodor.Tests
{
    /// <summary>
    /// Makes the music files and folders that the tests read, and answers the confirm dialog.
    /// </summary>
    static class TestFiles
    {
        public static string NewFolder(params string[] parts)
        {
            string dir = Path.Combine(new[] { Path.GetTempPath(), "zalnodor-" + Guid.NewGuid().ToString("N") }.Concat(parts).ToArray());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        static byte[] BigEndian(long value, int count)
        {
            byte[] bytes = new byte[count];
            for (int i = count - 1; i >= 0; i--, value >>= 8)
                bytes[i] = (byte)value;
            return bytes;
        }

        /// <summary>An MP4 box; the type is one char to one byte.</summary>
        public static byte[] Box(string type, params byte[][] parts)
        {
            byte[] body = Concat(parts);
            return Concat(BigEndian(8 + body.Length, 4), type.Select(c => (byte)c).ToArray(), body);
        }

        /// <summary>An ilst item holding one 'data' box.</summary>
        public static byte[] Item(string type, byte[] payload)
        {
            return Box(type, Box("data", new byte[8], payload));
        }

        public static byte[] Item(string type, string text)
        {
            return Item(type, Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// An M4A file of the given major brand with moov/udta/meta/ilst holding the items; moov
        /// is written with a 64-bit size.
        /// </summary>
        public static string M4a(string path, string brand, params byte[][] items)
        {
            byte[] udta = Box("udta", Box("meta", new byte[4], Box("hdlr", new byte[25]), Box("ilst", items)));
            byte[] moov = Concat(BigEndian(1, 4), Encoding.ASCII.GetBytes("moov"), BigEndian(16 + udta.Length, 8), udta);
            byte[] ftyp = Box("ftyp", Encoding.ASCII.GetBytes(brand), new byte[4], Encoding.ASCII.GetBytes(brand));
            File.WriteAllBytes(path, Concat(ftyp, moov, Box("mdat", new byte[16])));
            return path;
        }

        static byte[] AsfObject(string guid, params byte[][] parts)
        {
            byte[] body = Concat(parts);
            return Concat(new Guid(guid).ToByteArray(), BitConverter.GetBytes((long)(24 + body.Length)), body);
        }

        static byte[] Utf16(string text)
        {
            return text == null ? new byte[0] : Encoding.Unicode.GetBytes(text + "\0");
        }

        static byte[] Word(int value)
        {
            return BitConverter.GetBytes((ushort)value);
        }

        /// <summary>
        /// An ASF file with only its Header Object: a Content Description Object with the title
        /// and author, an Extended Content Description Object with the string descriptors given
        /// as name, value pairs, and a Content Encryption Object when protect.
        /// </summary>
        public static string Wma(string path, string title, string author, bool protect, params string[] descriptors)
        {
            byte[] cd = AsfObject("75B22633-668E-11CF-A6D9-00AA0062CE6C",
                Word(Utf16(title).Length), Word(Utf16(author).Length), Word(0), Word(0), Word(0), Utf16(title), Utf16(author));
            byte[] ecd = Word(descriptors.Length / 2);
            for (int i = 0; i < descriptors.Length; i += 2)
                ecd = Concat(ecd, Word(Utf16(descriptors[i]).Length), Utf16(descriptors[i]), Word(0), Word(Utf16(descriptors[i + 1]).Length), Utf16(descriptors[i + 1]));
            byte[] objects = Concat(cd, AsfObject("D2D0A440-E307-11D2-97F0-00A0C95EA850", ecd),
                protect ? AsfObject("2211B3FB-BD23-11D2-B4B7-00A0C955FC6E", new byte[16]) : new byte[0]);
            File.WriteAllBytes(path, Concat(new Guid("75B22630-668E-11CF-A6D9-00AA0062CE6C").ToByteArray(),
                BitConverter.GetBytes((long)(30 + objects.Length)), BitConverter.GetBytes(protect ? 3 : 2), new byte[] { 1, 2 }, objects));
            return path;
        }

        /// <summary>
        /// Once the confirm dialog is open, runs answer on it.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            EventHandler onIdle = null;
            onIdle = delegate
            {
                Form dialog = Application.OpenForms.OfType<KMELite_ConfirmCreateDatabase>().FirstOrDefault();
                if (dialog == null || !dialog.Visible)
                    return;
                Application.Idle -= onIdle;
                answer(dialog);
            };
            Application.Idle += onIdle;
        }
    }
}
