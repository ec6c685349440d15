/*
 * Mutable value struct of two public strings; copies don't share edits.
 */
namespace Zalnodor.Music.Types
{
    ///<summary>
    /// ドラッグ＆ドロップで受け渡すキーワード情報
    ///</summary>
    public struct DragDropKeywordInfo
    {
        public string KeywordId;
        public string KeywordName;
    }
}
