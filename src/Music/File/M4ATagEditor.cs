/*
 * Parses the box tree of an MP4 file straight from a stream that stays open for the object's
 * lifetime. ReadBoxes yields the sibling boxes between two offsets. FindType scans the top level
 * for the ftyp brand. GetMetaItems walks down through the containers that GetBoxType picks out and
 * turns each box directly under ilst into a MetaItem. Every read seeks to an absolute offset
 * first, so nested enumerations can share the one stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zalnodor.Music.File
{
    /// <summary>
    /// Reads the tags of an M4A (MP4) file by walking its boxes.
    /// </summary>
    public class M4ATagEditor : IDisposable
    {
        private FileStream _stream;

        /// <summary>
        /// Opens the file, read-only unless writable.
        /// </summary>
        public M4ATagEditor(string path, bool writable)
        {
            // FileMode.Open requires the file to exist, and FileShare.Read lets others read the
            // file but not write to it while it is open.
            _stream = new FileStream(path, FileMode.Open, writable ? FileAccess.ReadWrite : FileAccess.Read, FileShare.Read);
        }

        public void Dispose()
        {
            _stream.Dispose();
        }

        /// <summary>
        /// True when the major brand of the ftyp box is one of the given four-character types.
        /// </summary>
        public bool FindType(string[] types)
        {
            // Only top-level boxes are scanned, and the first ftyp box decides the result.
            foreach (Box box in ReadBoxes(0, _stream.Length))
            {
                // The major brand is the first four bytes of the ftyp payload.
                if (GetBoxType(box.Type, null) == BoxType.Ftyp && box.End - box.DataStart >= 4)
                    return Array.IndexOf(types, ToType(Read(box.DataStart, 4))) >= 0;
            }
            return false;
        }

        /// <summary>
        /// The items under moov/udta/meta/ilst.
        /// </summary>
        public List<MetaItem> GetMetaItems()
        {
            List<MetaItem> items = new List<MetaItem>();
            // A null parent marks the top level, where no items are taken and a free box counts as
            // RootFree.
            ReadItems(0, _stream.Length, null, items);
            return items;
        }

        private void ReadItems(long start, long end, string parent, List<MetaItem> items)
        {
            foreach (Box box in ReadBoxes(start, end))
            {
                // Types without a case here, such as ftyp, hdlr, data, free and plain leaves, are
                // skipped.
                switch (GetBoxType(box.Type, parent))
                {
                    case BoxType.StandardContainer:
                        ReadItems(box.DataStart, box.End, box.Type, items);
                        break;
                    case BoxType.MetaContainer:
                        // version and flags come before the children
                        ReadItems(box.DataStart + 4, box.End, box.Type, items);
                        break;
                    case BoxType.ReadOnlyMetaItem:
                        // An item with no usable data box gets an empty payload; if there are
                        // several, the last one wins.
                        byte[] data = new byte[0];
                        foreach (Box child in ReadBoxes(box.DataStart, box.End))
                        {
                            // type and locale come before the payload
                            if (GetBoxType(child.Type, box.Type) == BoxType.MetaItemData && child.End - child.DataStart >= 8)
                                data = Read(child.DataStart + 8, child.End - child.DataStart - 8);
                        }
                        // The stored bytes span the whole item box, header included.
                        items.Add(new MetaItem(box.Type, Read(box.Offset, box.End - box.Offset), data));
                        break;
                }
            }
        }

        /// <summary>
        /// Tells the containers on the way to the tag items from the leaves.
        /// </summary>
        private static BoxType GetBoxType(string type, string parent)
        {
            switch (type)
            {
                case "ftyp": return BoxType.Ftyp;
                case "moov":
                case "udta":
                case "ilst": return BoxType.StandardContainer;
                case "meta": return BoxType.MetaContainer;
                case "hdlr": return BoxType.MetaHandler;
                case "data": return BoxType.MetaItemData;
                case "free": return parent == null ? BoxType.RootFree : BoxType.MetaFree;
            }
            // Any other type is an item when its parent is ilst, so the children of an item are
            // leaves.
            return parent == "ilst" ? BoxType.ReadOnlyMetaItem : BoxType.Leaf;
        }

        private struct Box
        {
            public string Type;
            /// <summary>
            /// Offset is the start of the header, DataStart is the first byte after the header, and
            /// End is one past the last byte.
            /// </summary>
            public long Offset, DataStart, End;
        }

        /// <summary>
        /// The boxes between start and end: a 32-bit size and a four-character type, then a 64-bit
        /// size when the size is 1. A size of 0 runs to the end.
        /// </summary>
        private IEnumerable<Box> ReadBoxes(long start, long end)
        {
            long offset = start;
            // Stops when fewer than 8 bytes remain for a header.
            while (offset + 8 <= end)
            {
                byte[] head = Read(offset, 8);
                Box box = new Box();
                box.Offset = offset;
                box.Type = ToType(new byte[] { head[4], head[5], head[6], head[7] });
                long size = ToUInt(head, 0, 4);
                box.DataStart = offset + 8;
                // A size of 1 with no room for the 64-bit size keeps the value 1 and is rejected
                // below; otherwise, a 64-bit size of 40 at offset 0 gives DataStart 16 and End 40.
                if (size == 1 && offset + 16 <= end)
                {
                    size = ToUInt(Read(offset + 8, 8), 0, 8);
                    box.DataStart = offset + 16;
                }
                else if (size == 0)
                {
                    size = end - offset;
                }
                // A size smaller than its own header or one running past end stops the whole scan,
                // so any later siblings are dropped.
                if (size < box.DataStart - offset || offset + size > end)
                    yield break;
                box.End = offset + size;
                yield return box;
                offset = box.End;
            }
        }

        private byte[] Read(long offset, long count)
        {
            // Reads exactly count bytes and throws EndOfStreamException if the stream ends first.
            byte[] buffer = new byte[count];
            _stream.Position = offset;
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, (int)count - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        private static long ToUInt(byte[] bytes, int index, int count)
        {
            long n = 0;
            // The bytes are read big-endian, so 00 00 00 18 gives 24.
            for (int i = 0; i < count; i++)
                n = (n << 8) | bytes[index + i];
            return n;
        }

        private static string ToType(byte[] bytes)
        {
            StringBuilder type = new StringBuilder(4);
            foreach (byte b in bytes)
                type.Append((char)b);
            return type.ToString();
        }
    }
}
