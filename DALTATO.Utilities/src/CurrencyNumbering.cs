/*
 * Spells a decimal amount as words in Arabic or English, followed by currency names chosen by
 * country code. Convert splits the amount into a truncated whole part and a subunit count. It
 * words each part with Humanizer's ToWords under an "ar" or "en" culture. It then adds the name
 * GetCurrencyNames returns for that country, pluralized by ToQuantity. Kuwait counts 1000 subunits
 * to the unit and every other country 100.
 */
using System;
using System.Linq;
using System.Text;
using Humanizer;
using System.Globalization;
using Models.Base;

namespace DALTATO.Utilities
{
    public class CurrencyNumbering
    {

        /// <summary>
        /// Whole part and fraction are worded separately, for example 12.5 in English with "sa"
        /// gives "twelve Saudi Riyals and fifty Halalahs".
        /// </summary>
        public static string Convert(decimal number, int languageCode, string countryCode = "us")
        {
            var convertedValue = new StringBuilder();
            // Any language code other than Arabic words the numbers in English.
            var cultureInfo = new CultureInfo(languageCode == (int)Languages.Arabic ? "ar" : "en");
            string[] currencyNames = GetCurrencyNames(countryCode, languageCode);
            // The cast to int throws OverflowException for amounts beyond the int range; Truncate
            // moves toward zero, so -12.5 gives -12 and leaves a fraction of -0.5.
            var wholeNumber = (int)System.Math.Truncate(number);
            // countryCode must not be null, since ToLower is called on it. With Kuwait's 1000
            // subunits, 3.125 gives 3 and 125 fils; elsewhere 3.125 gives 12 subunits because 12.5
            // is truncated.
            var subunitCount = ConvertFloatingNumberToWhole((number - wholeNumber), countryCode.ToLower() == "kw" ? 1000 : 100);
            convertedValue.Append((wholeNumber).ToWords(cultureInfo));
            convertedValue.Append(" ");
            // ShowQuantityAs.None returns only the name, singular for 1 and plural otherwise,
            // because the number has already been worded before it.
            convertedValue.Append(currencyNames[0].ToQuantity(wholeNumber, ShowQuantityAs.None));
            // A zero or negative fraction leaves the subunit part out, so 12.00 ends after the
            // unit name.
            if (subunitCount > 0)
            {
                convertedValue.Append(languageCode == (int)Languages.Arabic ? " و " : " and ");
                convertedValue.Append((subunitCount).ToWords(cultureInfo));
                convertedValue.Append(" ");
                convertedValue.Append(currencyNames[1].ToQuantity(subunitCount, ShowQuantityAs.None));
            }
            if (languageCode == (int)Languages.Arabic)
            {
                // ToQuantity pluralizes with English rules and can append a Latin "s" to an Arabic
                // name; the Arabic names above hold no Latin letters, so removing every "s" strips
                // only that suffix.
                convertedValue.Replace("s", string.Empty);
            }
            return convertedValue.ToString();
        }

        /// <summary>
        /// Returns the unit name at index 0 and the subunit name at index 1, matching the country
        /// code case-insensitively; any unknown code, including the default "us", gets the US
        /// dollar and cent names in the chosen language.
        /// </summary>
        private static string[] GetCurrencyNames(string countryCode, int languageCode)
        {
            string[] currencyNames = new string[2];
            if (languageCode == (int)Languages.Arabic)
            {
                switch (countryCode.ToLower())
                {
                    case "eg":
                        currencyNames[0] = "جنيه مصري";
                        currencyNames[1] = "قرش";
                        break;
                    case "sa":
                        currencyNames[0] = "ريال سعودي";
                        currencyNames[1] = "هللة";
                        break;
                    case "kw":
                        currencyNames[0] = "دينار كويتي";
                        currencyNames[1] = "فلس";
                        break;
                    default:
                        currencyNames[0] = "دولار أمريكي";
                        currencyNames[1] = "سنت";
                        break;
                }
            }
            else
            {
                switch (countryCode.ToLower())
                {
                    case "eg":
                        currencyNames[0] = "Egyptian Pound";
                        currencyNames[1] = "Piaster";
                        break;
                    case "sa":
                        currencyNames[0] = "Saudi Riyal";
                        currencyNames[1] = "Halalah";
                        break;
                    case "kw":
                        currencyNames[0] = "Kuwaiti Dinar";
                        currencyNames[1] = "Fils";
                        break;
                    default:
                        currencyNames[0] = "American Dollar";
                        currencyNames[1] = "Cent";
                        break;
                }
            }
            return currencyNames;
        }

        private static int ConvertFloatingNumberToWhole(decimal floatingNumber, int subunits)
        {
            // The fraction counts subunits, so .5 gives 50 cents and .05 gives 5. Negative fractions
            // give no subunit part.
            return (int)(floatingNumber * subunits);
        }
    }
}
