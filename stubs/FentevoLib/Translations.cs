// Stand-in for the maker's translation library: no translation data can be had, so every key
// answers its fallback text.
namespace Fentevo.FentevoLib.Translations
{
    public static class TranslationManager
    {
        public static string Translate(string key, string fallback, string language)
        {
            return fallback;
        }
    }
}
