/*
 * Checks that showing the dialog translates its title through language.txt, that an unknown string
 * key comes back unchanged, and that error id 0 gives an empty string.
 */
using LS2.Class;
using Xunit;

namespace LS2.Tests
{
    public class PubTests
    {
        [Fact]
        public void LoadTranslatesTheTitleAndStringsComeFromTheLanguageFile()
        {
            using (communicationwindow window = new communicationwindow())
            {
                window.Show();
                Assert.Equal("Device communication", window.Text);
                window.Close();
            }
            Assert.Equal("Communication in progress", Pub.systemstringdefine1.IndexOf("tasking"));
            Assert.Equal("nokey", Pub.systemstringdefine1.IndexOf("nokey"));
            Assert.Equal("", new ErrDefines().IndexOf(0));
        }
    }
}
