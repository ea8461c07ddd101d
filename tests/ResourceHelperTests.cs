/*
 * Checks how ResourceHelper maps a language to a culture and stores it in the session. Each test
 * calls Example.Request.Start first, since the helper works on HttpContext.Current, which that
 * call sets with the given Accept-Language and a fresh session.
 */
using System.Web;
using Xunit;
using Language = ResourceUtilities.Constants.CurrentLanguageTextEnum;

namespace ResourceUtilities.Tests
{
    // Example.Request plays the ASP.NET host's part: HttpContext.Current with a request and a session.
    public class ResourceHelperTests
    {
        /// <summary>
        /// Only the first language in the header counts; French there is expected to fall back to
        /// tr-TR and Turkish.
        /// </summary>
        [Theory]
        [InlineData("en-GB,ar;q=0.8", "en-US", Language.English)]
        [InlineData("ar-EG,en;q=0.8", "ar-SA", Language.Arabic)]
        [InlineData("fr-FR,en;q=0.8", "tr-TR", Language.Turkish)]
        public void ResolveCulture_UsesTheFirstAcceptLanguage(string header, string culture, Language language)
        {
            HttpContext context = Example.Request.Start(header);
            Assert.Equal(culture, ResourceHelper.ResolveCulture().Name);
            Assert.Equal(language, context.Session["CurrentLanguageText"]);
        }

        [Fact]
        public void ResolveCulture_WithoutAcceptLanguage_ReturnsNullAndLeavesTheSession()
        {
            HttpContext context = Example.Request.Start(null);
            Assert.Null(ResourceHelper.ResolveCulture());
            Assert.Null(context.Session["CurrentLanguageText"]);
        }

        /// <summary>
        /// Uppercase EN is expected to miss English and fall back to Turkish, so matching is
        /// case-sensitive.
        /// </summary>
        [Theory]
        [InlineData("en", "en-US", Language.English)]
        [InlineData("ar", "ar-SA", Language.Arabic)]
        [InlineData("EN", "tr-TR", Language.Turkish)]
        public void SetLanguage_StoresThePickedLanguage(string picked, string culture, Language language)
        {
            HttpContext context = Example.Request.Start(null);
            Assert.Equal(culture, ResourceHelper.SetLanguage(picked).Name);
            Assert.Equal(language, context.Session["CurrentLanguageText"]);
        }
    }
}
