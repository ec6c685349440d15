/*
 * Interface that returns the song table and the playlist-song table for one target ID as separate
 * DataTables, and that must be disposed.
 */
using System;
using System.Data;

using Zalnodor.Utility;
using Zalnodor.Music.Types;
using System.Windows.Forms;

#pragma warning disable 0219

namespace Zalnodor.Music.Database
{
	///<summary>
	/// USB デバイスの曲情報データベースにアクセスするためのメソッドをまとめてます
	///</summary>
	public interface IUSBDatabase2 : IDisposable
	{
		DataTable CopySongTable(int targetID);
		DataTable CopyPlaylistSongTable(int targetID);

	}
}
