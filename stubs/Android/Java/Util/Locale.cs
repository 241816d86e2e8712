// Stand-in for Java's Locale: this machine's current culture.
using System.Globalization;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        /// <summary>
        /// Unlike Java's fixed Locale, every read follows the current culture.
        /// </summary>
        public static Locale Default
        {
            get { return new Locale(); }
        }

        public string ISO3Country
        {
            get
            {
                var culture = CultureInfo.CurrentCulture;
                return culture.Name.Length == 0 || culture.IsNeutralCulture ? "" : new RegionInfo(culture.Name).ThreeLetterISORegionName;
            }
        }

        public string ISO3Language
        {
            get { return CultureInfo.CurrentCulture.ThreeLetterISOLanguageName; }
        }
    }
}
