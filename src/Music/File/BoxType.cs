using System.IO;

namespace Zalnodor.Music.File
{
    /// <summary>
    /// BoxType
    /// </summary>
    public enum BoxType
    {
        /// <summary>Ftyp</summary>
        Ftyp = -1,
        /// <summary>Leaf</summary>
        Leaf = 0,
        /// <summary>StandardContainer</summary>
        StandardContainer = 1,
        /// <summary>StandardSkipContainer</summary>
        StandardSkipContainer = 2,
        /// <summary>MetaContainer</summary>
        MetaContainer = 3,
        /// <summary>MetaHandler</summary>
        MetaHandler = 4,
        /// <summary>MetaItemData</summary>
        MetaItemData = 5,
        /// <summary>ReadOnlyMetaItem</summary>
        ReadOnlyMetaItem = 6,
        /// <summary>MetaFree</summary>
        MetaFree = 7,
        /// <summary>RootFree</summary>
        RootFree = 8
    }



}
