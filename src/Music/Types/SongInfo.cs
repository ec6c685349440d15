/*
 * SONGINFO is a serializable struct that holds a song's physical and meta fields. SongInfo
 * implements ISongInfo by forwarding most properties to one private SONGINFO value.
 * ALBUM_ARTIST_NAME and SONGATT are auto-properties kept outside that struct. Clone is a shallow
 * copy: the struct's value fields are duplicated, but the objects it refers to stay shared between
 * original and clone.
 */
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

    /// <summary>
    /// 曲情報。値は SONGINFO に保持するので、Clone はそのまま全項目を複製します。
    /// </summary>
    public class SongInfo : ISongInfo
    {
        /// <summary>
        /// Held as a field, so the setters below change this instance's struct in place. If a
        /// property returned the struct, each assignment would go to a temporary copy and be lost.
        /// </summary>
        private SONGINFO _info;

        /// <summary>
        /// Each property reads or writes the matching SONGINFO field and nothing more. No setter
        /// checks its value, so null strings and negative numbers are stored as given.
        /// </summary>
        public string SONG_ID { get { return _info.SONG_ID; } set { _info.SONG_ID = value; } }
        /// <summary>
        /// The file name and the folder are separate properties; nothing here joins them into one
        /// path.
        /// </summary>
        public string FILE_NAME { get { return _info.FILE_NAME; } set { _info.FILE_NAME = value; } }
        public IManagedFilePath FILE_DIR { get { return _info.FILE_DIR; } set { _info.FILE_DIR = value; } }
        /// <summary>
        /// FILE_SIZE is an int, so it holds sizes only up to int.MaxValue bytes.
        /// </summary>
        public int FILE_SIZE { get { return _info.FILE_SIZE; } set { _info.FILE_SIZE = value; } }
        public DateTime FILE_DATE { get { return _info.FILE_DATE; } set { _info.FILE_DATE = value; } }
        public string FILE_EXT { get { return _info.FILE_EXT; } set { _info.FILE_EXT = value; } }
        public int SAMPLE_RATE { get { return _info.SAMPLE_RATE; } set { _info.SAMPLE_RATE = value; } }
        public int SAMPLE_BIT { get { return _info.SAMPLE_BIT; } set { _info.SAMPLE_BIT = value; } }
        public int SAMPLE_CH { get { return _info.SAMPLE_CH; } set { _info.SAMPLE_CH = value; } }
        /// <summary>
        /// The unit of DURATION is set by whoever fills it, not by this class.
        /// </summary>
        public int DURATION { get { return _info.DURATION; } set { _info.DURATION = value; } }
        public string ENC_TYPE { get { return _info.ENC_TYPE; } set { _info.ENC_TYPE = value; } }
        public bool IS_VBR { get { return _info.IS_VBR; } set { _info.IS_VBR = value; } }
        public int BIT_RATE { get { return _info.BIT_RATE; } set { _info.BIT_RATE = value; } }
        public string SONG_NAME { get { return _info.SONG_NAME; } set { _info.SONG_NAME = value; } }
        public int ALBUM_TRACK { get { return _info.ALBUM_TRACK; } set { _info.ALBUM_TRACK = value; } }
        public string ALBUM_NAME { get { return _info.ALBUM_NAME; } set { _info.ALBUM_NAME = value; } }
        public string ARTIST_NAME { get { return _info.ARTIST_NAME; } set { _info.ARTIST_NAME = value; } }
        public string GENRE_NAME { get { return _info.GENRE_NAME; } set { _info.GENRE_NAME = value; } }
        public string YEAR { get { return _info.YEAR; } set { _info.YEAR = value; } }
        public string PUBLISHER { get { return _info.PUBLISHER; } set { _info.PUBLISHER = value; } }
        public string AUTHOR_NAME { get { return _info.AUTHOR_NAME; } set { _info.AUTHOR_NAME = value; } }
        public string COMPOSER_NAME { get { return _info.COMPOSER_NAME; } set { _info.COMPOSER_NAME = value; } }
        public string CONDUCTOR_NAME { get { return _info.CONDUCTOR_NAME; } set { _info.CONDUCTOR_NAME = value; } }
        public string WRITER_NAME { get { return _info.WRITER_NAME; } set { _info.WRITER_NAME = value; } }
        public string DESCRIPTION { get { return _info.DESCRIPTION; } set { _info.DESCRIPTION = value; } }
        public bool IS_PROTECTED { get { return _info.IS_PROTECTED; } set { _info.IS_PROTECTED = value; } }
        public int USER_RATING { get { return _info.USER_RATING; } set { _info.USER_RATING = value; } }
        /// <summary>
        /// Only PICT_ID reaches the picture data through this class; SONGINFO's PICTURE list has no
        /// property here and can't be reached from outside.
        /// </summary>
        public IPictureContents PICT_ID { get { return _info.PICT_ID; } set { _info.PICT_ID = value; } }

        /// <summary>SONGINFO にない項目</summary>
        public string ALBUM_ARTIST_NAME { get; set; }
        /// <summary>
        /// Like ALBUM_ARTIST_NAME, stored directly on the object rather than in _info.
        /// MemberwiseClone still copies it, but only as a reference, so original and clone share
        /// one attribute list.
        /// </summary>
        public ISongAttributes SONGATT { get; set; }

        /// <summary>
        /// Returns a SongInfo that callers must cast back from object.
        /// </summary>
        public object Clone()
        {
            // The _info struct is copied by value, so setting a property on the clone doesn't
            // touch the original. FILE_DIR, PICT_ID, the PICTURE list and SONGATT are still
            // shared: a change made inside one of those objects shows through both.
            return MemberwiseClone();
        }

        /// <summary>
        /// Holds nothing to release; after Dispose the object still works as before.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
