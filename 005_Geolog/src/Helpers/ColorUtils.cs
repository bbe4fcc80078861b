/*
 * Orders colours for sorting by HSL components: hue first, then saturation, then lightness, each
 * computed from the 0–255 channels scaled to 0–1, with alpha ignored. For example, grey
 * (128,128,128) has hue 0 and saturation 0, so it sorts before pure red (255,0,0), which also has
 * hue 0 but saturation 1.
 */
using System;
using System.Windows.Media;
using Common.Utils;

namespace Geolog.Helpers;

internal static class ColorUtils
{
    public static int Compare(Color x, Color y)
    {
        var s1 = GetSaturation(x);
        var s2 = GetSaturation(y);
        var h1 = GetHue(x);
        var h2 = GetHue(y);
        var b1 = GetBrightness(x);
        var b2 = GetBrightness(y);
        if (h1 < h2)
        {
            return -1;
        }
        if (h1 > h2)
        {
            return 1;
        }
        if (s1 < s2)
        {
            return -1;
        }
        if (s1 > s2)
        {
            return 1;
        }
        if (b1 < b2)
        {
            return -1;
        }
        if (b1 > b2)
        {
            return 1;
        }
        return 0;
    }

    private static float GetSaturation(this Color color)
    {
        float r = color.R / 255f;
        float g = color.G / 255f;
        float b = color.B / 255f;

        float max = r, min = r;
        if (g > max) max = g;
        if (b > max) max = b;
        if (g < min) min = g;
        if (b < min) min = b;
        if (MathUtils.Equals(max, min, 1e-7))
            return 0f;
        // HSL saturation divides the channel spread by max+min when lightness is at most 0.5, else
        // by 2−max−min; for (255,0,0) lightness is 0.5, giving (1−0)/(1+0)=1.
        return ((max + min) / 2) <= 0.5f ? ((max - min) / (max + min)) : (max - min) / (2 - max - min);
    }

    private static float GetHue(this Color color)
    {
        // Greys return 0 early, which also keeps delta from being zero in the divisions below.
        if (color.R == color.G && color.G == color.B)
            return 0.0f;
        float r = color.R / 255f;
        float g = color.G / 255f;
        float b = color.B / 255f;
        float hue = 0f;

        float max = r, min = r;
        if (g > max) max = g;
        if (b > max) max = b;
        if (g < min) min = g;
        if (b < min) min = b;

        float delta = (max - min);

        // The sector offset depends on which channel is largest: green (0,255,0) gives 2×60=120,
        // and blue (0,0,255) gives 4×60=240.
        if (MathUtils.Equals(r, max, 1e-7))
        {
            hue = (g - b) / delta;
        }
        else if (MathUtils.Equals(g, max, 1e-7))
        {
            hue = 2f + (b - r) / delta;
        }
        else if (MathUtils.Equals(b, max, 1e-7))
        {
            hue = 4f + (r - g) / delta;
        }
        hue *= 60;
        // Magenta (255,0,255) takes the red branch, giving −1×60 = −60, which is shifted to 300 so
        // hues stay in [0,360).
        if (hue < 0.0f)
            hue += 360.0f;
        return hue;
    }

    /// <summary>
    /// HSL lightness, the midpoint of the largest and smallest channel.
    /// </summary>
    private static float GetBrightness(this Color color)
    {
        float r = color.R / 255f;
        float g = color.G / 255f;
        float b = color.B / 255f;

        float max = r, min = r;
        if (g > max) max = g;
        if (b > max) max = b;
        if (g < min) min = g;
        if (b < min) min = b;

        return (max + min) / 2;
    }
}
