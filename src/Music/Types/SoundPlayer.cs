using Zalnodor.Utility;
using Zalnodor.Music.Database;
using Zalnodor.Music.Types;
using System.Windows.Forms;

namespace Zalnodor.Music.Types
{
    ///<summary>
    /// デリゲート
    ///</summary>
    public delegate void PlaylistChangedEventHandler(string playlistName, PlaylistChangedOperation operation);

    /// <summary>
    /// PlaylistChanged イベントの内容を列挙します
    /// </summary>
    public enum PlaylistChangedOperation
    {
        /// <summary>
        /// 新規作成したプレイリスト名を示します
        /// </summary>
        Add = 1,

        /// <summary>
        /// リネームしたプレイリスト名を示します
        /// </summary>
        Rename = 2,

        /// <summary>
        /// 削除したプレイリスト名を示します
        /// </summary>
        Delete = 3,

        /// <summary>
        /// A playlist name whose contents were replaced.
        /// </summary>
        Replace = 4,
    }

    /// <summary>
    /// 楽曲が変更になった場合に通知するイベントを処理するメソッドを表します。
    /// </summary>
    public delegate void SongChangedEventHandler(ISongInfo oldSong, ISongInfo newSong);

    /// <summary>
    /// 楽曲が変更になった場合に通知するイベントを処理するメソッドを表します。
    /// </summary>
    public delegate void SongChangedEventHandler2(uint targetID, ISongInfo oldSong, ISongInfo newSong);
}
