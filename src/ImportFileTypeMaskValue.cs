namespace Zalnodor
{
    /// <summary>
    /// インポートファイルタイプマスク定義
    /// </summary>
    public static class ImportFileTypeMaskValue
    {
        /// <summary>
        /// ファイルマスクを取得しない
        /// </summary>
        public const int None = 0;
        /// <summary>
        /// MP3形式
        /// </summary>
        public const int Mp3 = 0x01;
        /// <summary>
        /// WMA形式
        /// </summary>
        public const int Wma = 0x02;
        /// <summary>
        /// M4A(AAC)形式
        /// </summary>
        public const int M4a = 0x04;
        /// <summary>
        /// WAV形式
        /// </summary>
        public const int Wav = 0x08;
        /// <summary>
        /// FLAC形式
        /// </summary>
        public const int Flac = 0x10;
    }
}
