/*
 * Converts between category text and CategoryFlags. ParseCategory detects three perfume kinds by
 * searching the string for their full resource texts, and BuildCategory turns six flags into a
 * "|"-joined string of full or short texts. The full texts that BuildCategory writes for those
 * three flags are the same texts ParseCategory searches for, so a full string built from them
 * parses back to at least those flags.
 */
namespace PriceMatcher.Core
{
    using System;
    using PriceMatcher.Core.Properties;

    public class CategoryParser
    {
        /// <summary>
        /// string.Contains is an ordinal, case-sensitive match, so text holding both the men's and
        /// women's texts yields both flags. Null or empty input returns None, while non-empty text
        /// with no match returns AllCosmetics, never None.
        /// </summary>
        public static CategoryFlags ParseCategory(string category)
        {
            CategoryFlags result = CategoryFlags.None;

            if (!string.IsNullOrEmpty(category))
            {
                if (category.Contains(Resources.PM_CATALOG_CATEGORY_MENPARFUME_MIDLE_EX)) 
                {
                    result = result | CategoryFlags.MenParfume;
                }
                if (category.Contains(Resources.PM_CATALOG_CATEGORY_WOMENPARFUME_MIDLE_EX)) 
                {
                    result = result | CategoryFlags.WomenParfume;
                }
                if (category.Contains(Resources.PM_CATALOG_CATEGORY_UNISEXPARFUME)) 
                {
                    result = result | CategoryFlags.UnisexParfume;
                }

                if (result == CategoryFlags.None)
                {
                    result = CategoryFlags.AllCosmetics;
                }
            }

            return result;
        }

        /// <summary>
        /// Appends each present flag's text followed by "|" in a fixed order, then drops the last
        /// separator. For example, MenParfume with Scents and full set to false gives the two short
        /// texts joined by one "|", and flags matching none of the six give an empty string.
        /// </summary>
        public static string BuildCategory(CategoryFlags flags, bool full)
        {
            string result = string.Empty;

            if ((flags & CategoryFlags.MenParfume) == CategoryFlags.MenParfume)
            {
                result += (full ? Resources.PM_CATALOG_CATEGORY_MENPARFUME_MIDLE_EX : Resources.PM_CATALOG_CATEGORY_MENPARFUME_SHORT) + "|";
            }
            if ((flags & CategoryFlags.WomenParfume) == CategoryFlags.WomenParfume)
            {
                result += (full ? Resources.PM_CATALOG_CATEGORY_WOMENPARFUME_MIDLE_EX : Resources.PM_CATALOG_CATEGORY_WOMENPARFUME_SHORT) + "|";
            }
            if ((flags & CategoryFlags.UnisexParfume) == CategoryFlags.UnisexParfume)
            {
                result += (full ? Resources.PM_CATALOG_CATEGORY_UNISEXPARFUME : Resources.PM_CATALOG_CATEGORY_UNISEXPARFUME_SHORT) + "|";
            }
            if ((flags & CategoryFlags.PresentSet) == CategoryFlags.PresentSet)
            {
                result += (full ? Resources.PM_CATALOG_CATEGORY_PRESENTSET : Resources.PM_CATALOG_CATEGORY_PRESENTSET_SHORT) + "|";
            }
            if ((flags & CategoryFlags.VintageParfume) == CategoryFlags.VintageParfume)
            {
                result += (full ? Resources.PM_CATALOG_CATEGORY_VINTAGEPARFUME : Resources.PM_CATALOG_CATEGORY_VINTAGEPARFUME_SHORT) + "|";
            }
            if ((flags & CategoryFlags.Scents) == CategoryFlags.Scents)
            {
                result += (full ? Resources.PM_CATALOG_CATEGORY_SCENTS : Resources.PM_CATALOG_CATEGORY_SCENTS_SHORT) + "|";
            }

            if (result.Length > 0)
            {
                result = result.Substring(0, result.Length - 1);
            }

            return result;
        }
    }
}
