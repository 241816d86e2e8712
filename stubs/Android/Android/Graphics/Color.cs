// Stand-in for Android's Color: a 32-bit ARGB value.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color : IEquatable<Color>
    {
        static readonly Dictionary<string, uint> Names = new Dictionary<string, uint>
        {
            { "black", 0xFF000000 }, { "darkgray", 0xFF444444 }, { "gray", 0xFF888888 },
            { "lightgray", 0xFFCCCCCC }, { "white", 0xFFFFFFFF }, { "red", 0xFFFF0000 },
            { "green", 0xFF00FF00 }, { "blue", 0xFF0000FF }, { "yellow", 0xFFFFFF00 },
            { "cyan", 0xFF00FFFF }, { "magenta", 0xFFFF00FF }, { "transparent", 0x00000000 }
        };

        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public byte A
        {
            get { return (byte)(argb >> 24); }
        }

        public byte R
        {
            get { return (byte)(argb >> 16); }
        }

        public byte G
        {
            get { return (byte)(argb >> 8); }
        }

        public byte B
        {
            get { return (byte)argb; }
        }

        public int ToArgb()
        {
            return argb;
        }

        public static Color White
        {
            get { return new Color(unchecked((int)0xFFFFFFFF)); }
        }

        public static Color DarkGray
        {
            get { return new Color(unchecked((int)0xFF444444)); }
        }

        public static Color LightGray
        {
            get { return new Color(unchecked((int)0xFFCCCCCC)); }
        }

        public static Color Transparent
        {
            get { return new Color(0); }
        }

        /// <summary>
        /// "#RRGGBB", "#AARRGGBB" or one of Android's colour names.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9))
            {
                uint value = uint.Parse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                if (colorString.Length == 7)
                {
                    value |= 0xFF000000;
                }
                return new Color(unchecked((int)value));
            }
            // Android's parseColor also takes names this table lacks, such as grey, aqua, lime,
            // navy and silver; here those fall through to the exception.
            if (Names.TryGetValue(colorString.ToLowerInvariant(), out uint named))
            {
                return new Color(unchecked((int)named));
            }
            throw new ArgumentException("Unknown color: " + colorString);
        }

        public bool Equals(Color other)
        {
            return argb == other.argb;
        }

        public override bool Equals(object obj)
        {
            return obj is Color other && Equals(other);
        }

        public override int GetHashCode()
        {
            return argb;
        }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8", CultureInfo.InvariantCulture);
        }
    }
}
