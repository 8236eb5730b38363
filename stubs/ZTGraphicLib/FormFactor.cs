// Stand-in for the maker's graphics library form-factor tables: label font sizes from the font
// dimension names, image file paths under the program's Images folder, and the fonts folder loader.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace ZTGraphicLib.GraphicsObjects
{
    public static class FormFactor
    {
        private static readonly float[] smallNumbers = { 8f, 9f, 10f, 11f, 12f, 14f, 16f, 18f };
        private static Dictionary<FontDimension, float> labelFontSizes;

        /// <summary>Folder of the image files (name.png); blank placeholders stand for missing ones.</summary>
        public static string ImagesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");

        public static void UploadImages()
        {
            StoredImagesFolderExists = Directory.Exists(ImagesFolder);
        }

        public static bool StoredImagesFolderExists { get; private set; }

        public static void UploadControlsSizeAndLocations()
        {
            // The designer sizes and locations are used as they are.
        }

        public static void UploadLabelsFontSize()
        {
            Dictionary<FontDimension, float> sizes = new Dictionary<FontDimension, float>();
            foreach (FontDimension dimension in Enum.GetValues(typeof(FontDimension)))
            {
                sizes[dimension] = SizeFromName(dimension.ToString());
            }
            labelFontSizes = sizes;
        }

        public static float GetLabelFontSize(FontDimension dimension)
        {
            if (labelFontSizes == null)
            {
                UploadLabelsFontSize();
            }
            return labelFontSizes[dimension];
        }

        public static string GetImageFilePath(ZTStoredImage image)
        {
            return Path.Combine(ImagesFolder, image.ToString() + ".png");
        }

        /// <summary>Point size of a dimension name: a number of 8..48 in it is the size, a smaller number
        /// is a step of a scale, otherwise its size word decides.</summary>
        private static float SizeFromName(string name)
        {
            Match number = Regex.Match(name, @"(\d+)(?:_(\d))?");
            if (number.Success)
            {
                int value = int.Parse(number.Groups[1].Value);
                if (value >= 8 && value <= 48)
                {
                    return number.Groups[2].Success && value < 20 ? float.Parse(number.Groups[1].Value + "." + number.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture) : value;
                }
                if (value < smallNumbers.Length)
                {
                    return smallNumbers[value];
                }
            }
            string word = name.ToLowerInvariant().Replace("_", "");
            if (word.Contains("xxs") || word.Contains("extremely") || word.Contains("smallest") || word.Contains("tiny") || word.Contains("xmini"))
            {
                return 8f;
            }
            if (word.Contains("xsmall") || word.Contains("extrasmall"))
            {
                return 9f;
            }
            if (word.Contains("small"))
            {
                return 10f;
            }
            if (word.Contains("xxl") || word.Contains("huge"))
            {
                return 24f;
            }
            if (word.Contains("xlarge") || word.Contains("extralarge") || word.Contains("bigger") || word.Contains("larger") || word.Contains("headline"))
            {
                return 20f;
            }
            if (word.Contains("large") || word.Contains("big") || word.Contains("heading") || word.Contains("squarish"))
            {
                return 16f;
            }
            if (word.Contains("xmedium") || word.Contains("mediumplus") || word.Contains("mediumlarge"))
            {
                return 14f;
            }
            return 12f;
        }
    }

    /// <summary>Fonts of the program's fonts folder, used by the controls before the system fonts.</summary>
    public static class FontsManager
    {
        private static readonly PrivateFontCollection storedFonts = new PrivateFontCollection();

        public static void AddResourcesStoredFonts(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension == ".ttf" || extension == ".otf")
                {
                    try
                    {
                        storedFonts.AddFontFile(file);
                    }
                    catch (Exception)
                    {
                        // A font file that cannot be read is skipped.
                    }
                }
            }
        }

        /// <summary>The family of that name from the fonts folder, else from the system (default if absent).</summary>
        public static FontFamily GetFontFamily(string name)
        {
            foreach (FontFamily family in storedFonts.Families)
            {
                if (string.Equals(family.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return family;
                }
            }
            try
            {
                return new FontFamily(name);
            }
            catch (ArgumentException)
            {
                return FontFamily.GenericSansSerif;
            }
        }
    }
}

namespace ZTGraphicLib.GraphicsObjects
{
    public static class Utility
    {
        /// <summary>True when the code runs inside a forms designer rather than the program.</summary>
        public static bool IsDesignTime
        {
            get { return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime; }
        }
    }
}
