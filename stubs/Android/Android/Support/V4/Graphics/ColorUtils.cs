// Stand-in for the support library's ColorUtils: colour blending and HSL conversion.
using System;

namespace Android.Support.V4.Graphics
{
    public static class ColorUtils
    {
        public static int BlendARGB(int color1, int color2, float ratio)
        {
            float inverse = 1 - ratio;
            int a = (int)(((color1 >> 24) & 0xFF) * inverse + ((color2 >> 24) & 0xFF) * ratio);
            int r = (int)(((color1 >> 16) & 0xFF) * inverse + ((color2 >> 16) & 0xFF) * ratio);
            int g = (int)(((color1 >> 8) & 0xFF) * inverse + ((color2 >> 8) & 0xFF) * ratio);
            int b = (int)((color1 & 0xFF) * inverse + (color2 & 0xFF) * ratio);
            return a << 24 | r << 16 | g << 8 | b;
        }

        public static void RGBToHSL(int r, int g, int b, float[] outHsl)
        {
            float rf = r / 255f, gf = g / 255f, bf = b / 255f;
            float max = Math.Max(rf, Math.Max(gf, bf));
            float min = Math.Min(rf, Math.Min(gf, bf));
            float delta = max - min;
            float l = (max + min) / 2f;
            float h = 0, s = 0;
            if (delta > 0)
            {
                if (max == rf)
                {
                    h = ((gf - bf) / delta) % 6f;
                }
                else if (max == gf)
                {
                    h = (bf - rf) / delta + 2f;
                }
                else
                {
                    h = (rf - gf) / delta + 4f;
                }
                s = delta / (1f - Math.Abs(2f * l - 1f));
            }
            h = (h * 60f) % 360f;
            if (h < 0)
            {
                h += 360f;
            }
            outHsl[0] = h;
            outHsl[1] = Math.Min(1f, Math.Max(0f, s));
            outHsl[2] = Math.Min(1f, Math.Max(0f, l));
        }

        public static int HSLToColor(float[] hsl)
        {
            float h = hsl[0], s = hsl[1], l = hsl[2];
            float c = (1f - Math.Abs(2 * l - 1f)) * s;
            float m = l - 0.5f * c;
            float x = c * (1f - Math.Abs((h / 60f % 2f) - 1f));
            int sector = (int)h / 60;
            float r = 0, g = 0, b = 0;
            switch (sector)
            {
                case 0: r = c; g = x; break;
                case 1: r = x; g = c; break;
                case 2: g = c; b = x; break;
                case 3: g = x; b = c; break;
                case 4: r = x; b = c; break;
                default: r = c; b = x; break;
            }
            int ri = Clamp((int)Math.Round(255 * (r + m)));
            int gi = Clamp((int)Math.Round(255 * (g + m)));
            int bi = Clamp((int)Math.Round(255 * (b + m)));
            return unchecked((int)0xFF000000) | ri << 16 | gi << 8 | bi;
        }

        static int Clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }
    }
}
