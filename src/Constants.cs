/*
 * Names the three languages a session can hold as its current language.
 */
namespace ResourceUtilities
{
    public static class Constants
    {
        public enum CurrentLanguageTextEnum
        {
            Turkish,
            English,
            Arabic
        }
    }
}
