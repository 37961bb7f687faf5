using System.Reflection;
using System.Windows.Forms;
using AltaNex.Properties;
using DevExpress.XtraEditors;
using Xunit;

namespace AltaNex.Tests
{
    /// <summary>Runs alone, like the dialog's tests: windows are drawn from one thread at a time.</summary>
    [Collection("ConstructionService")]
    public class AboutFormTests
    {
        [Fact]
        public void ShowsTheVersionAndTheCompanyTexts()
        {
            using (AboutForm form = new AboutForm())
            {
                form.Show();
                Assert.Equal(string.Format(Resources.version, Assembly.GetAssembly(typeof(AboutForm)).GetName().Version.ToString(3)), Label(form, 1));
                // Any language but "it" takes the company texts from the resources.
                Assert.Equal(new[] { Resources.kim, Resources.kimadress, Resources.kimcap, Resources.kimstate },
                    new[] { Label(form, 4), Label(form, 5), Label(form, 6), Label(form, 7) });
            }
        }

        private static string Label(Form form, int number)
        {
            return ((LabelControl)form.Controls.Find("labelControl" + number, false)[0]).Text;
        }
    }
}
