// Stand-in for FileNameTrans.exe, the separate helper program the main window starts from its own
// folder (radButton47) or brings to the front when a process of that name already runs. It is not
// part of this project: this is a plain window with the helper's name as its title.
using System;
using System.Windows.Forms;

namespace FileNameTrans
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form { Text = "FileNameTrans" });
        }
    }
}
