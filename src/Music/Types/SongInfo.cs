using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Zalnodor.Music.Types
{
    /// <summary>曲情報の具象クラス</summary>
    [Serializable]
    internal struct SONGINFO
    {
        //
        // 物理情報
        //

        ///<summary>FILE_NAME</summary>
        public string FILE_NAME;

        ///<summary>FILE_DIR</summary>
        public IManagedFilePath FILE_DIR;

        ///<summary>FILE_SIZE</summary>
        public int FILE_SIZE;

        ///<summary>FILE_DATE</summary> 
        public DateTime FILE_DATE;

        ///<summary>FILE_EXT</summary> 
        public string FILE_EXT;

        ///<summary>SAMPLE_RATE</summary>
        public int SAMPLE_RATE;

        ///<summary>SAMPLE_BIT</summary>
        public int SAMPLE_BIT;

        ///<summary>SAMPLE_CH</summary>
        public int SAMPLE_CH;

        ///<summary>DURATION</summary>
        public int DURATION;

        ///<summary>ENC_TYPE</summary>
        public string ENC_TYPE;

        ///<summary>IS_VBR</summary>
        public bool IS_VBR;

        ///<summary>BIT_RATE</summary>
        public int BIT_RATE;


        //
        // メタ情報
        //

        ///<summary>SONG_NAME</summary>
        public string SONG_NAME;

        ///<summary>ALBUM_TRACK</summary>
        public int ALBUM_TRACK;

        ///<summary>ALBUM_NAME</summary>
        public string ALBUM_NAME;

        ///<summary>ARTIST_NAME</summary>
        public string ARTIST_NAME;

        ///<summary>GENRE_NAME</summary>
        public string GENRE_NAME;

        ///<summary>YEAR</summary>
        public string YEAR;

        ///<summary>PUBLISHER</summary>
        public string PUBLISHER;

        ///<summary>AUTHOR_NAME</summary>
        public string AUTHOR_NAME;

        ///<summary>COMPOSER_NAME</summary>
        public string COMPOSER_NAME;

        ///<summary>CONDUCTOR_NAME</summary>
        public string CONDUCTOR_NAME;

        ///<summary>WRITER_NAME</summary>
        public string WRITER_NAME;

        ///<summary>DESCRIPTION</summary>
        public string DESCRIPTION;


        /// <summary>著作権保護フラグ</summary>
        public bool IS_PROTECTED;

        /// <summary>ユーザ評価値</summary>
        public int USER_RATING;

        /// <summary>添付画像</summary>
        public IList<Bitmap> PICTURE;

        /// <summary>アプリのID</summary>
        public string SONG_ID;

        /// <summary>暗号化して使用する添付画像の鍵</summary>
        public IPictureContents PICT_ID;

    }

}
