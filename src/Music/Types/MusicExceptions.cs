#if !NUSYNC
using System;

namespace Zalnodor.Music.Types
{
	/// <summary>
	/// MusicFileException クラスの概要の説明です。
	/// </summary>
	public class MusicFileException : System.IO.IOException
	{
		protected string _musicFile;
		/// <summary>
		/// Specifies the type of error that returns this exception.
		/// </summary>
		public enum ErrorType
		{
			/// <summary>
			/// Any other error
			/// </summary>
			Other = 0,
			/// <summary>
			/// Directory you specified is not found
			/// </summary>
			DirectoryNotFound,
			/// <summary>
			/// File you specified is not found
			/// </summary>
			FileNotFound,
			/// <summary>
			/// You tried to open the file with an unsupported/non music file format
			/// </summary>
			UnsupportedFormat,
			/// <summary>
			/// The file you are tring to open is protected
			/// </summary>
			Protected,
            /// <summary>
            /// Internal error occured in Flac library
            /// </summary>
            FLAC_InternalError,
            /// <summary>
            /// Internal error occured in SoundDecoder library.(originally AIFF support)
            /// </summary>
            SounDecoder_InternalError
		}

		protected ErrorType _errorType;

		/// <summary>
		/// Builds a MusicFileException object.
		/// You may want to use the simpler method below too.
		/// </summary>
		/// <param name="musicFile">The music file that generated the exception</param>
		public MusicFileException(string musicFile, ErrorType errorType)
		{
			_musicFile = musicFile;
			_errorType = errorType;
		}

		public MusicFileException(string musicFile, ErrorType errorType, string message) : base(message)
		{
			_musicFile = musicFile;
			_errorType = errorType;
		}

		public MusicFileException(string musicFile, ErrorType errorType, string message, Exception innerException) : base(message, innerException)
		{
			_musicFile = musicFile;
			_errorType = errorType;
		}

		/// <summary>
		/// Gets the string that contains the music file path that generated the exception
		/// </summary>
		public string musicFile
		{
			get{return _musicFile;}
		}
		/// <summary>
		/// Gets a object that specifies the type of error that returns this exception.
		/// </summary>
		public ErrorType errorType
		{
			get{return _errorType;}
		}
	}

  /// <summary>
  /// 災害的なエラーに対する例外を表します。
  /// </summary>
  public class FatalException : Exception
  {
    /// <summary> 例外の発生箇所を表す内部クラスです。 </summary>
    public enum ExceptionSource
    {
      /// <summary> XAudio2がエラーを返した場合。 </summary>
      XAudio2,
    }

    /// <summary> 例外の発生箇所です。 </summary>
    private ExceptionSource _type;
    /// <summary> エラーコードです。 </summary>
    private int _error;

    /// <summary>
    /// 例外のメッセージ, 発生箇所, エラーコードを指定して、
    /// FatalException の新しいインスタンスを初期化します。
    /// </summary>
    /// <param name="message">例外を説明するメッセージ。</param>
    /// <param name="type">この例外の発生箇所。</param>
    /// <param name="error">この例外がエラーを返した場合のエラーコード。</param>
    public FatalException(string message, ExceptionSource type, int error)
      : base(message)
    {
      this._type = type;
      this._error = error;
    }

    /// <summary>
    /// 例外の発生箇所を取得します。
    /// </summary>
    public ExceptionSource Type
    {
      get { return _type; }
    }

    /// <summary>
    /// 例外に関するエラーコードを取得します。
    /// </summary>
    public int ErrorCode
    {
      get { return _error; }
    }
  }

	/// <summary>
	/// プロバイダが有効でないときに使用する例外。
	/// </summary>
	public class InvalidProviderException : Exception
	{
		/// <summary>
		/// 指定したプロバイダ名で、InvalidProviderException クラスの新しいインスタンスを初期化します。
		/// </summary>
		public InvalidProviderException(string providerName)
			: base("Invalid Provider. provider=" + providerName)
		{
		}
	}

	/// <summary>
	/// MusicDatabaseException クラスの概要の説明です。
	/// </summary>
	public class MusicDatabaseException : System.Data.DataException
	{
		protected string _databaseFile;
		/// <summary>
		/// Specifies the type of error that returns this exception.
		/// </summary>
		public enum ErrorType
		{
			/// <summary>
			/// Any other error.
			/// </summary>
			Other = 0,
			/// <summary>
			/// File you specified is not found.
			/// </summary>
			FileNotFound,
			/// <summary>
			/// The file you opend/created is in unknown format.
			/// </summary>
			BadDBFileFormat,
			/// <summary>
			/// Database file is not open.
			/// </summary>
			DBNotOpen,
			/// <summary>
			/// The database schema is not valid.
			/// </summary>
			InvalidSchema,
			/// <summary>
			/// Database version is not matched.
			/// </summary>
			InvalidDataVersion,
			/// <summary>
			/// Database opening error.
			/// </summary>
			DatabaseOpenError
		}

		protected ErrorType _errorType;

		/// <summary>
		/// Builds a MusicDatabaseException object.
		/// </summary>
		/// <param name="databaseFile">The target database file.</param>
		public MusicDatabaseException(string databaseFile, ErrorType errorType)
		{
			_databaseFile = databaseFile;
			_errorType = errorType;
		}	// constructor

		/// <summary>
		/// Using this, arbitrary error message will be appended.
		/// </summary>
		/// <param name="databaseFile">The target database file.</param>
		/// <param name="errorType">Type of error.</param>
		/// <param name="message">Error message.</param>
		public MusicDatabaseException(string databaseFile, ErrorType errorType, string message) : base(message)
		{
			_databaseFile = databaseFile;
			_errorType = errorType;
		}	// constructor

		/// <summary>
		/// Using this, arbitrary error message will be appended.
		/// Also, the information of inner exception will be included.
		/// </summary>
		/// <param name="databaseFile">The target database file.</param>
		/// <param name="errorType">Type of error.</param>
		/// <param name="message">Error message.</param>
		/// <param name="innerException">The information will be merged into innerException.Message</param>
		public MusicDatabaseException(string databaseFile, ErrorType errorType, string message, Exception innerException) : base(message, innerException)
		{
			_databaseFile = databaseFile;
			_errorType = errorType;
		}	// constructor

		/// <summary>
		/// Gets the path of database file that generated the exception.
		/// </summary>
		public string databaseFile
		{
			get{return _databaseFile;}
		}	// databaseFile{}

		/// <summary>
		/// Gets a object that specifies the type of error that returns this exception.
		/// </summary>
		public ErrorType errorType
		{
			get{return _errorType;}
		}	// errorType{}
	}

	/// <summary>
	/// MusicRecordException クラスの概要の説明です。
	/// </summary>
	public class MusicRecordException : System.Data.DataException
	{
		protected string _databaseFile;
		/// <summary>
		/// Specifies the type of error that returns this exception.
		/// </summary>
		public enum ErrorType
		{
			/// <summary>
			/// Any other error
			/// </summary>
			Other = 0,
			/// <summary>
			/// Record you specified is not found
			/// </summary>
			RecordNotFound,
			/// <summary>
			/// Record you are trying to insert is already exists
			/// </summary>
			RecordExists
		}

		protected ErrorType _errorType;
		protected string _tableName;

		/// <summary>
		/// Builds a RecordException object.
		/// </summary>
		/// <param name="databaseFile">The database file that generated the exception.</param>
		/// <param name="tableName">Table name</param>
		public MusicRecordException(string databaseFile, string tableName, ErrorType errorType, string message) : base(message)
		{
			_databaseFile = databaseFile;
			_tableName = tableName;
			_errorType = errorType;
		}	// constructor

		/// <summary>
		/// Builds a RecordException object.
		/// </summary>
		/// <param name="databaseFile">The database file that generated the exception.</param>
		/// <param name="tableName">Table name</param>
		public MusicRecordException(string databaseFile, string tableName, ErrorType errorType, string message, Exception innerException) : base(message, innerException)
		{
			_databaseFile = databaseFile;
			_tableName = tableName;
			_errorType = errorType;
		}	// constructor

		/// <summary>
		/// Gets the path of database file that generated the exception.
		/// </summary>
		public string databaseFile
		{
			get{return _databaseFile;}
		}	// databaseFile{get;}

		/// <summary>
		/// Gets an object that specifies the type of error that returns this exception.
		/// </summary>
		public ErrorType errorType
		{
			get{return _errorType;}
		}	// errorType{get;}

		/// <summary>
		/// Gets the name of the table.
		/// </summary>
		public string tableName
		{
			get{return _tableName;}
		}	// tableName{get;}
	}

	/// <summary>
	/// VoiceIndexRecordException クラスの概要の説明です。
	/// </summary>
	public class VoiceIndexRecordException : System.Data.DataException
	{
		protected string _databaseFile;
		/// <summary>
		/// Specifies the type of error that returns this exception.
		/// </summary>
		public enum ErrorType
		{
			/// <summary>
			/// Any other error
			/// </summary>
			Other = 0,
			/// <summary>
			/// Record you specified is not found
			/// </summary>
			RecordNotFound,
			/// <summary>
			/// Record you are trying to insert is already exists
			/// </summary>
			RecordExists
		}

		protected ErrorType _errorType;
		protected string _tableName;

		/// <summary>
		/// RecordException オブジェクトをビルドします。
		/// </summary>
		/// <param name="databaseFile">例外を発生させたデータベースファイルです。</param>
		/// <param name="tableName">テーブル名称です。</param>
		/// <param name="errorType">エラータイプです。</param>
		/// <param name="message">エラーメッセージです。</param>
		public VoiceIndexRecordException(string databaseFile, string tableName, ErrorType errorType, string message) : base(message)
		{
			_databaseFile = databaseFile;
			_tableName = tableName;
			_errorType = errorType;
		}	// constructor

		/// <summary>
		/// RecordException オブジェクトをビルドします。
		/// </summary>
		/// <param name="databaseFile">例外を発生させたデータベースファイルです。</param>
		/// <param name="tableName">テーブル名称です。</param>
		/// <param name="errorType">エラータイプです。</param>
		/// <param name="message">エラーメッセージです。</param>
		/// <param name="innerException">内部例外オブジェクトです。</param>
		public VoiceIndexRecordException(string databaseFile, string tableName, ErrorType errorType, string message, Exception innerException) : base(message, innerException)
		{
			_databaseFile = databaseFile;
			_tableName = tableName;
			_errorType = errorType;
		}	// constructor

		/// <summary>
		/// 例外を発生させたデータベースファイルを示す文字列を取得します。
		/// </summary>
		public string databaseFile
		{
			get{return _databaseFile;}
		}	// databaseFile{get;}

		/// <summary>
		/// エラータイプを示すオブジェクトを取得します。
		/// </summary>
		public ErrorType errorType
		{
			get{return _errorType;}
		}	// errorType{get;}

		/// <summary>
		/// テーブル名称を取得します。
		/// </summary>
		public string tableName
		{
			get{return _tableName;}
		}	// tableName{get;}
	}

	/// <summary>
	/// プレイヤーに関する例外クラス。
	/// </summary>
	public class PlayerException : System.ApplicationException
	{
		public enum Reason
		{
			LIB_IMPORT_ERROR,
			OPERATION_ERROR,
			STATUS_ERROR,
			UNKNOWN_ERROR = -1
		}

		public PlayerException(string message) : base(message) { }

		public PlayerException(string message, Reason reason) : base(message)
		{
			_errorReason = reason;
		}

		public PlayerException(string message, Exception e) : base(message, e) { }

		/// <summary>
		/// newでつくられた理由を返す
		/// </summary>
		public Reason ErrorReason
		{
			get {return _errorReason;}
		}

		private Reason _errorReason = Reason.UNKNOWN_ERROR;
	}
}

#endif
