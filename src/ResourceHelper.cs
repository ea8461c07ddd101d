/*
 * Turns either the browser's first preferred language or an explicitly chosen code into one of
 * three cultures: English, Arabic or Turkish. Both methods also store the matching enum value
 * under the session key "CurrentLanguageText". They therefore need a current HTTP request that has
 * session state. Turkish is the fallback for anything unrecognised.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace ResourceUtilities
{
    public static class ResourceHelper
    {
        /// <summary>
        /// Kullanıcının dil tercihini, server üzerindeki resource dosyalarıyla karşılaştırır
        /// ve eşleşen dosyayı yükler.
        /// </summary>
        public static System.Globalization.CultureInfo ResolveCulture()
        {
            // UserLanguages comes from the Accept-Language header in the browser's preference
            // order, so it can be null when the header is absent.
            string[] the_languages = HttpContext.Current.Request.UserLanguages;

            // With no preferences the caller gets null rather than a culture, and the session
            // value is left untouched.
            bool is_defined = the_languages != null && the_languages.Length > 0;
            if (is_defined == false)
            {
                //  nothing to do
                return null;
            }

            // The first entry is matched by substring, so a tag like "en-gb;q=0.8" still maps to
            // en-us.
            try
            {
                // en birinci dil tercihini al
                string user_language_preference = the_languages[0].ToLowerInvariant().Trim();

                // eğer İngilizce se
                if (user_language_preference.Contains("en"))
                {
                    user_language_preference = "en-us";
                    HttpContext.Current.Session["CurrentLanguageText"] = Constants.CurrentLanguageTextEnum.English;
                }
                else if (user_language_preference.Contains("ar")) // eğer arapça ise
                {
                    user_language_preference = "ar-ar";
                    HttpContext.Current.Session["CurrentLanguageText"] = Constants.CurrentLanguageTextEnum.Arabic;
                }
                else
                {
                    user_language_preference = "tr-tr";
                    HttpContext.Current.Session["CurrentLanguageText"] = Constants.CurrentLanguageTextEnum.Turkish;
                }

                // The session value is already written at this point, so a failure here leaves it
                // set even though the fallback culture is returned.
                return System.Globalization.CultureInfo.CreateSpecificCulture(user_language_preference);
            }
            catch (ArgumentException)
            {
                // the specified language is not supported
                // default language to turkish
                return System.Globalization.CultureInfo.CreateSpecificCulture("tr");
            }
        }

        /// <summary>
        /// Eğer kullanıcı information sayfasından dil butonu ile dilini seçmiş ise
        /// kullanacağımız fonksiyon.
        /// </summary>
        /// <param name="language"></param>
        public static System.Globalization.CultureInfo SetLanguage(string language)
        {
            // A null language falls through to default, because a switch on a null string matches
            // no case.
            switch (language)
            {
                case "en":
                    HttpContext.Current.Session["CurrentLanguageText"] = Constants.CurrentLanguageTextEnum.English;
                    // CreateSpecificCulture turns the neutral "en" into the specific en-US
                    // culture.
                    return System.Globalization.CultureInfo.CreateSpecificCulture(language);
                case "ar":
                    HttpContext.Current.Session["CurrentLanguageText"] = Constants.CurrentLanguageTextEnum.Arabic;
                    return System.Globalization.CultureInfo.CreateSpecificCulture(language);
                case "tr":
                // Any other code is treated as Turkish, and "tr" resolves to the specific tr-TR
                // culture.
                default:
                    HttpContext.Current.Session["CurrentLanguageText"] = Constants.CurrentLanguageTextEnum.Turkish;
                    return System.Globalization.CultureInfo.CreateSpecificCulture("tr");
            }
        }
    }
}
