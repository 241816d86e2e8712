// Stand-in for Java's java.util.Locale: the machine's current culture.
using System.Globalization;

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;

        Locale(CultureInfo culture)
        {
            this.culture = culture;
        }

        public static Locale Default
        {
            get { return new Locale(CultureInfo.CurrentCulture); }
        }

        public string ISO3Country
        {
            get { return new RegionInfo(culture.Name).ThreeLetterISORegionName; }
        }

        public string ISO3Language
        {
            get { return culture.ThreeLetterISOLanguageName; }
        }
    }
}
