namespace Zalnodor.Music.File
{
    /// <summary>
    /// MetaItem interface
    /// </summary>
    public interface IMetaItem : INamedObject
    {
        /// <summary>
        /// GetILstItem
        /// </summary>
        /// <returns></returns>
        byte[] GetILstItem();
    }

    /// <summary>
    /// INamedObject interface
    /// </summary>
    public interface INamedObject
    {
        /// <summary>
        /// Name
        /// </summary>
        string Name
        {
            // Used as the item's identifying name.
            get;
        }
    }


}
