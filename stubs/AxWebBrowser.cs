// Stand-in for Internet Explorer's ActiveX browser control (AxSHDocVw.AxWebBrowser), which needs
// Windows and COM. It is no renderer: a read-only text box that shows the text of the file it is
// navigated to.
using System;
using System.IO;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : TextBox
    {
        public AxWebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        public void Navigate(string url)
        {
            Text = File.ReadAllText(url);
        }
    }
}
