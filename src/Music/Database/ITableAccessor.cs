using System;
using System.Data;
using System.Data.Common;
#pragma warning disable 0219

namespace Zalnodor.Music.Database
{
	///<summary>
	/// カラムの種類
	/// </summary>
	[Flags]
	public enum	ColumnKindType
	{
		/// <summary>
		/// 空値を許可しないカラム
		/// </summary>
		Normal = 0x00000000,

		///<summary>
		/// プライマリキーのカラム
		///</summary>
		PrimaryKey = 0x0000001,
		
		///<summary>
		/// 空値の許可されているカラム
		///</summary>
		AllowNull = 0x00000002,
		
		///<summary>
		/// テーブル操作者の作業用カラム
		///</summary>
		Work = 0x00000008
	}

	///<summary>
	/// テーブルアクセサのアクセス手段を標準化するインターフェース
	///</summary>
	public interface ITableAccessor : IDisposable
	{
		///<summary>
		/// データベースコネクションを設定/取得します
		///</summary>
		///<value>
		/// 外部から設定したデータベースコネクションを使わない場合は
		/// null を設定します。
		/// 使う場合は、Open 済みのコネクションを設定します。
		/// クローズはしないでください。
		/// 得られる値：
		/// 設定した値もしくは、Fill の実行時にアクセサ内で生成されたコネクション
		/// アクセサの管理外でコネクションが生成された場合は null が得られる
		///</value>
		DbConnection Connection { get; set; }

		///<summary>
		/// テーブル名を取得します
		///</summary>
		string TableName { get; }

		///<summary>
		/// DataTable に変換された内容
		///</summary>
		DataTable Table { get; }

		///<summary>
		/// 現在接続してるデータベースに Table の内容を反映します
		///</summary>
		void Update();

		///<summary>
		/// 現在接続しているデータベースから Table に内容を読み込みます
		/// Connection/TableName が null の場合は dbShare/_dbBuilder を参照
		///</summary>
		void Fill();

		/// <summary>
		/// Update が呼ばれるごとのアクセスを遅らせます。
		/// この命令が呼ばれた後 Table.AcceptChanges してるので注意
		/// </summary>
		void SuspendUpdate();

		/// <summary>
		/// SuspendUpdate を解除します。
		/// </summary>
		/// <param name="bCommit">
		/// SuspendUpdate 中間の更新を DB にコミットしたかどうか。
		/// commit しなかった場合は完全にロールバックする
		/// </param>
		void ResumeUpdate(bool bCommit);
	}

}
