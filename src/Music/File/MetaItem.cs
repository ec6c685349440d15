using System.Text;

namespace Zalnodor.Music.File
{
    /// <summary>
    /// One item of an M4A 'ilst' box, such as '©nam' or 'trkn'.
    /// </summary>
    public class MetaItem : IMetaItem
    {
        private string _name;
        private byte[] _ilstItem;

        /// <summary>
        /// The payload of the item's 'data' box, after its 8 bytes of type and locale.
        /// </summary>
        public byte[] data;

        public MetaItem(string name, byte[] ilstItem, byte[] data)
        {
            _name = name;
            _ilstItem = ilstItem;
            this.data = data;
        }

        /// <summary>
        /// The item's four-character type, one byte to one char (A9 6E 61 6D is "©nam").
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        public string GetString()
        {
            return Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// The first two bytes of data, big-endian.
        /// </summary>
        public int GetInt16()
        {
            return (data[0] << 8) | data[1];
        }

        /// <summary>
        /// The whole item box as stored in the file.
        /// </summary>
        public byte[] GetILstItem()
        {
            return _ilstItem;
        }
    }
}
