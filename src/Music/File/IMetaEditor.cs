/*
 * Disposable contract for getting and setting a file's song info and its precise time.
 */
using System;

using Zalnodor.Music.Types;
using System.IO;

namespace Zalnodor.Music.File
{
    internal interface IMetaEditor : IDisposable
    {
        Zalnodor.Music.Types.ISongInfo getSongInfo();

        void setSongInfo(Zalnodor.Music.Types.ISongInfo info);

        double getStrictSongTime();
    }

}
