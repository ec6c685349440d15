/*
 * Contracts for the song data model. A song's info (ISongInfo) refers to its folder through
 * IManagedFilePath, to an attached picture through IPictureContents, and to transfer attributes
 * through ISongAttributes. ISongFile reads and writes that info for one file and gives decoded PCM
 * readers. FileMask selects audio formats as bits.
 */
using System;
using System.Drawing;
using System.IO;

namespace Zalnodor.Music.Types
{
    /// <summary>
    /// iファイルシステムのパスを管理する機能を定義します。
    /// </summary>
    public interface IManagedFilePath
    {
        /// <summary>文字列に変換</summary>
        /// <returns>表示用を意図した文字列</returns>
        string ToString();

        /// <summary>ファイルシステムのパスとして取り扱われる文字列</summary>
        string ManagedPath { get; set; }

        /// <summary>パスの種別</summary>
        ManagedPathKind ManagedPathKind { get; }

        /// <summary>ユニークなパスを特定する文字列</summary>
        string UniqueID { get; }

        /// <summary>ボリュームの種別</summary>
        uint VolumeSerial { get; }

        /// <summary>対象ファイルパスのコンピュータ名</summary>
        string ComputerName { get; }
    }

    /// <summary>
    /// パスの種類
    /// </summary>
    public enum ManagedPathKind : int
    {
        /// <summary>サポートされない</summary>
        Unknown = -1,

        /// <summary>空文字列</summary>
        Empty = 0,

        /// <summary>ローカルディスク上のパス</summary>
        Local = 1,

        /// <summary>リムーバブルディスク上のパス</summary>
        Removable = 2,

        /// <summary>リモート(ネットワーク上)のパス</summary>
        UNC = 3,
    }

    /// <summary>
    /// 画像情報を管理する機能を定義します。
    /// </summary>
    public interface IPictureContents
    {

        /// <summary>
        /// Read-only members: a picture's identity, type, description and data can't be changed
        /// through this interface, only read.
        /// </summary>
        string UniqueID { get; }
        string ContentType { get; }
        string Description { get; }
        /// <summary>
        /// The picture type is a plain int, and no enum here limits its range.
        /// </summary>
        int PictureType { get; }
        /// <summary>
        /// The raw data from which both CreateBitmap overloads can work.
        /// </summary>
        byte[] Bytes { get; }

        /// <summary>Bitmapオブジェクトの生成</summary>
        /// <returns>オリジナルサイズのBitmap</returns>
        Bitmap CreateBitmap();

        /// <summary>Bitmapオブジェクトの生成</summary>
        /// <param name="bounds">縮小サイズ</param>
        /// <returns>指定したサイズにリサイズされたBitmap</returns>
        Bitmap CreateBitmap(Size bounds);
    }

    /// <summary>転送対対象属性</summary>
    public interface ISongAttribute
    {
        /// <summary>
        /// An attribute carries two integer keys plus two value lists, one of ints and one of
        /// strings. Both lists have setters, so a caller may replace a whole list rather than edit
        /// it.
        /// </summary>
        int ATT_ID { get; set; }
        int ATT_SUB_ID { get; set; }
        System.Collections.Generic.IList<int> INT_VALUE { get; set; }
        System.Collections.Generic.IList<string> STR_VALUE { get; set; }
    }

    /// <summary>転送対象属性の一覧</summary>
    public interface ISongAttributes : System.Collections.Generic.IList<ISongAttribute>
    {
    }

    /// <summary>
    /// 曲情報のファイル情報を表現する機能を提供します。
    /// </summary>
    public interface ISongInfo : ICloneable, IDisposable
    {

        //
        // 物理情報
        //

        /// <summary>曲の電話帳(判定用)ID</summary>
        string SONG_ID { get; set; }

        /// <summary>ファイル名</summary>
        string FILE_NAME { get; set; }

        /// <summary>ファイルのフォルダ</summary>
        IManagedFilePath FILE_DIR { get; set; }

        /// <summary>ファイル容量</summary>
        int FILE_SIZE { get; set; }

        /// <summary>日付</summary>
        DateTime FILE_DATE { get; set; }

        /// <summary>ファイルの拡張子</summary>
        string FILE_EXT { get; set; }

        /// <summary>サンプルレート</summary>
        int SAMPLE_RATE { get; set; }

        /// <summary>サンプルビット</summary>
        int SAMPLE_BIT { get; set; }

        /// <summary>サンプルチャンネル数</summary>
        int SAMPLE_CH { get; set; }

        /// <summary>曲時間</summary>
        int DURATION { get; set; }

        /// <summary>圧縮形式</summary>
        string ENC_TYPE { get; set; }


        /// <summary>可変ビットレート</summary>
        bool IS_VBR { get; set; }

        /// <summary>ビットレート</summary>
        int BIT_RATE { get; set; }


        //
        // メタ情報
        //


        /// <summary>曲タイトル</summary>
        string SONG_NAME { get; set; }

        /// <summary>収録トラック番号</summary>
        int ALBUM_TRACK { get; set; }

        /// <summary>アルバム名称</summary>
        string ALBUM_NAME { get; set; }

        /// <summary>アーティスト名</summary>
        string ARTIST_NAME { get; set; }

        /// <summary>ジャンル名</summary>
        string GENRE_NAME { get; set; }

        /// <summary>年月</summary>
        string YEAR { get; set; }

        /// <summary>出版社</summary>
        string PUBLISHER { get; set; }

        /// <summary>作者名</summary>
        string AUTHOR_NAME { get; set; }

        /// <summary>作曲者名</summary>
        string COMPOSER_NAME { get; set; }

        /// <summary>指揮者</summary>
        string CONDUCTOR_NAME { get; set; }

        /// <summary>作詞者</summary>
        string WRITER_NAME { get; set; }

        /// <summary>曲説明(コメント)</summary>
        string DESCRIPTION { get; set; }

        /// <summary>著作権保護フラグ</summary>
        bool IS_PROTECTED { get; set; }

        /// <summary>ユーザ評価値</summary>
        int USER_RATING { get; set; }

        /// <summary>添付画像ID(データ本体)</summary>
        IPictureContents PICT_ID
        { get; set; }

        /// <summary>転送データ用の属性</summary>
        ISongAttributes SONGATT { get; set; }

        /// <summary>アルバムアーティスト</summary>
        string ALBUM_ARTIST_NAME { get; set; }
    }

    /// <summary>
    /// ファイル形式のマスク
    /// </summary>
    [Flags]
    public enum FileMask : uint
    {
        /// <summary>
        /// These bits have the same values as ImportFileTypeMaskValue (Mp3 0x01 through Flac 0x10),
        /// so a mask built from those int constants maps to the same formats here.
        /// </summary>
        MP3 = (1 << 0),
        WMA = (1 << 1),
        M4A = (1 << 2),
        WAV = (1 << 3),
        FLAC = (1 << 4),
        /// <summary>
        /// None is zero, so a HasFlag(None) test is true for every mask; an empty mask has to be
        /// tested with == None.
        /// </summary>
        None = 0,
        /// <summary>
        /// ~0u sets all 32 bits, including the bits that name no format, so All is not equal to MP3
        /// | WMA | M4A | WAV | FLAC (0x1F).
        /// </summary>
        All = ~0u,
    }

    /// <summary>
    /// 楽曲ファイルの表現を定義します。
    /// </summary>
    public interface ISongFile
    {
        /// <summary>
        /// ファイルパス
        /// </summary>
        string filePath { get; }

        /// <summary>
        /// 楽曲情報を読み込みます。
        /// </summary>
        /// <returns></returns>
        ISongInfo readSongInfo();

        /// <summary>
        /// 楽曲情報を書き込みます。
        /// </summary>
        /// <param name="info"></param>
        void writeSongInfo(ISongInfo info);

        /// <summary>
        /// ファイルデータをもとに楽曲情報を再構築します。
        /// </summary>
        /// <param name="info"></param>
        void restoructSongInfo(ISongInfo info);

        /// <summary>
        /// 楽曲情報を削除します。増殖せずファイルサイズが変わらないようにするはずです。
        /// </summary>
        void removeSongInfo();

        /// <summary>
        /// 入力プラグインで使うデコード済みデータを得ます
        /// </summary>
        /// <returns></returns>
        BinaryReader getPCMReader();

        /// <summary>
        /// Counterpart of getPCMReader whose caller passes the source's sample rate, channel count
        /// and bit depth as arguments.
        /// </summary>
        BinaryReader getPCMReaderConvertedSampleRate(int originalSampleRate
            , int originalChannel, int originalBit);

        /// <summary>
        /// ファイルヘッダなどの、バイト整列境界に関するパディングを含まない実曲時間を返します
        /// </summary>
        double getFineDuration();
    }
}
