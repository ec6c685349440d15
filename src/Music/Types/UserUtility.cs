using System;
using System.Windows.Forms;

using Zalnodor.Music.Database;
using Zalnodor.Music.Types;

# pragma warning disable 0219

namespace Zalnodor.Music.Types
{
    /// <summary>
    /// プログレスバーを更新するデリゲートです。
    /// </summary>
    /// <param name="nPhase">現在進んでるフェーズ</param>
    /// <param name="nTotalPhase">トータルのフェーズ数</param>
    public delegate bool ProgressDelegate(int nPhase, int nTotalPhase);

    /// <summary>
    /// 曲を上書きする前の確認を取るためのデリゲートです。指定なしの場合は単純に上書きを行います。
    /// </summary>
    /// <param name="songFrom">上書きする前の曲</param>
    /// <param name="songTo">上書きした後の曲</param>
    /// <returns></returns>
    public delegate bool OverWriteConfirmDelegate(ISongInfo songFrom, ISongInfo songTo);

    /// <summary>
    /// FileSyncCallback コールバック
    ///  - 未転送ファイルをあるフォルダから別のフォルダへ転送する
    ///  - 転送後ファイルをあるフォルダから別のフォルダへ転送する
    ///  - 上記ファイルを削除する
    /// </summary>
    public delegate FileSyncAnswer FileSyncCallback(
        FileSyncProblem problem,
        string readFile,
        string writeFile,
        Exception exception
    );

    /// <summary>
    /// FileSyncCallback デリゲートで調整を促す種類
    /// </summary>
    public enum FileSyncProblem
    {
        /// <summary>
        /// ファイルの上書を促します
        /// </summary>
        Overwrite = 1,

        /// <summary>
        /// ファイルの削除を促します
        /// </summary>
        Delete = 2,

        /// <summary>
        /// コピー時のエラーを通知して動作を促します
        /// </summary>
        CopyError = -1,

        /// <summary>
        /// 削除時のエラーを通知して動作を促します
        /// </summary>
        DeleteError = -2,

        /// <summary>
        /// 予期せぬIOのエラーを通知して動作を促します
        /// </summary>
        IOError = -3,
    }

    /// <summary>
    /// The caller's reply to a FileSyncProblem. Do performs the proposed step, Skip leaves out this
    /// file, and Stop ends the whole operation.
    /// </summary>
    public enum FileSyncAnswer
    {
        Do = 1,
        Skip = 2,
        /// <summary>
        /// Negative, like the error kinds of FileSyncProblem, so it stands apart from the positive
        /// "continue" answers.
        /// </summary>
        Stop = -1,
    }
}
