// Stand-in for the ERP platform (FrmPUB): the platform forms' texts, read from the language resources.
namespace FrmPUB
{
    /// <summary>Texts of the platform forms.</summary>
    public static class FrmGetRes
    {
        static readonly LanguageResource.EntityLibrary.GetLanguageInfo res = LanguageResource.EntityLibrary.GetLanguageInfo.CreateInstance("FrmPUB");

        /// <summary>The text of <paramref name="key"/> in the session language, or the key itself.</summary>
        public static string GetInfo(string key) { return res.GetInfoDesc(key); }
    }
}
