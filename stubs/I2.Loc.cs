// Plain stand-in for the I2 Localization plug-in (I2.Loc): only the source language, so a term is
// its own translation.
namespace I2.Loc
{
    public static class ScriptLocalization
    {
        public static string Get(string term) => term;
    }
}
