using System;
using Zalnodor.Music.Types;
using System.Drawing;

namespace Zalnodor.Music.Types
{
    /// <summary>
    /// 転送対象情報
    /// </summary>
    public interface ITargetDevice : ICloneable
    {
        ///<summary>
        /// TARGET_ID
        ///</summary>
        uint TargetID { get; set; }

        ///<summary>
        /// TARGET_KIND Field
        ///</summary>
        TargetKind TargetKind { get; set; }

        ///<summary>
        /// TARGET_FOLDER Field
        ///</summary>
        IManagedFilePath TargetFolder { get; set; }

        ///<summary>
        /// ICON_NAME Field
        ///</summary>
        IPictureContents Icon { get; set; }

        ///<summary>
        /// TARGET_NAME Field
        ///</summary>
        string TargetName { get; set; }

        ///<summary>
        /// TARGET_SIZE Field
        ///</summary>
        uint TargetSize { get; set; }

        ///<summary>
        /// TARGET_PALYERInformation Field
        ///</summary>
        string TargetPlayer { get; set; }

        ///<summary>
        /// FILE_FORMAT Field
        ///</summary>
        FileMask FileMask { get; set; }

        /// <summary>
        /// 画像をATV等に転送する場合はTrue、
        /// 画像をUSB機器等に転送する場合はFalse
        /// </summary>
        bool IsTransferPicture { get; set; }

        /// <summary>
        /// 添付画像を転送フォーマットに変換します。
        /// </summary>
        /// <param name="pict"></param>
        /// <returns></returns>
        byte[] ConvertPicture(IPictureContents pict);

        /// <summary>メディア種別固有の属性フィールド項目</summary>
        string ExtendProperty { get; set; }

        /// <summary>データベースファイルのパス</summary>
        IManagedFilePath DatabaseFile { get; }

        /// <summary>楽曲ファイルの格納フォルダのパス</summary>
        IManagedFilePath SongFolder { get; }

        /// <summary>システムファイルのパス</summary>
        IManagedFilePath SystemFolder { get; }
    }

    /// <summary>
    /// 転送対象の種別
    /// </summary>
    // 具象となる転送対象クラス並びに、そのインスタンスを生成するために
    // TargetDeviceCreatorを使います
    /// <see cref="Zalnodor.Music.Types.TargetDeviceCreator"/>
    public enum TargetKind : uint
    {
        /// <summary>
        /// その他を示します
        /// </summary>
        Other = 0,

        /// <summary>
        /// DAP or USB MSCを対象とします
        /// </summary>
        PortableDevide,

        /// <summary>
        /// メディアファイルの自動記録フォルダとして利用する、ローカルのフォルダを示します
        /// </summary>
        CDRFolder
    }
}
