/*
 * Checks how the default language is chosen and stored in Default.dll beside the program, a file
 * read and written through XmlHelper. The test empties the stored system language, reads the
 * default under two cultures, writes one explicitly, and loads two language tables in turn. The
 * file's text and the thread culture are kept first and put back in finally, so later tests see
 * the file as shipped.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MultiLingual;
using Xunit;

namespace Tests
{
    public class LanguageTests
    {
        private static readonly string DefaultFile = Path.Combine(Application.StartupPath, "Default.dll");

        [Fact]
        public void First_run_takes_the_system_language_and_later_runs_keep_the_stored_choice()
        {
            string shipped = File.ReadAllText(DefaultFile);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Other tests start the program, which already took its first run.
                XmlHelper<object>.Update(DefaultFile, "Default//SystemLanguage", "", "");
                // With the stored value empty, zh-CN makes the reader return the two-letter "zh"
                // and write it into the file.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
                Assert.Equal("zh", Default.ReadDefaultLanguage());
                Assert.Equal("zh", XmlHelper<object>.Read(DefaultFile, "Default//SystemLanguage", ""));

                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                // Once a value is stored, it wins over a different current culture.
                Assert.Equal("zh", Default.ReadDefaultLanguage());

                Default.WriteDefaultLanguage("pt");
                // An explicit write replaces the stored choice.
                Assert.Equal("pt", Default.ReadDefaultLanguage());
                Assert.Equal("NorviTra V1.01.11", Default.VersionNumber);

                // A second load, as when the user switches the language, replaces the texts.
                PublicLanguage.GetXMLValue("en");
                Assert.Equal("Label", PublicLanguage._label);
                PublicLanguage.GetXMLValue(Default._DefaultLanguage);
                // _DefaultLanguage now holds "pt", so the texts switch to Portuguese, including
                // the image filter string.
                Assert.Equal("Etiqueta", PublicLanguage._label);
                Assert.StartsWith("Imagens|", PublicLanguage._AllSupportedImage);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.WriteAllText(DefaultFile, shipped);
            }
        }
    }
}
