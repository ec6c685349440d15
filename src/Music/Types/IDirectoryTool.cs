namespace Zalnodor.Music.Types
{
    /// <summary><para>機能を提供するメソッドなどが要求するデリゲートです。</para></summary>
    public delegate bool FinderCallback(string folder);
}
