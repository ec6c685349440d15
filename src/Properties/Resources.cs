/*
 * Creates the ResourceManager for the assembly's Zalnodor.Properties.Resources resources on first
 * access and keeps it in a static field for later calls; Culture holds the culture used for
 * lookups.
 */
using System.Globalization;
using System.Resources;

namespace Zalnodor.Properties
{
    /// <summary>
    /// Resources.resx の文字列リソース (ID3v1 のジャンル名 Genre_000 から Genre_127)
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Zalnodor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>リソースの検索に使うカルチャ。null は現在の UI カルチャ。</summary>
        internal static CultureInfo Culture { get; set; }
    }
}
