// Stand-in for the FastReport library: the few settings and helpers the project uses.
using System.Globalization;

namespace FastReport.Utils
{
    public enum UIStyle
    {
        VisualStudio2005,
        Office2013
    }

    public static class Config
    {
        public static UIStyle UIStyle { get; set; }
    }

    public static class Units
    {
        /// <summary>Screen pixels in one centimetre.</summary>
        public const float Centimeters = 37.8f;
    }

    public static class Converter
    {
        /// <summary>Reads a number written with either a point or a comma.</summary>
        public static float StringToFloat(string value)
        {
            return float.Parse(value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }
    }
}
