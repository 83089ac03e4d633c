//  Stand-in for Explorer, the host: the files named are its selection, handed to both extensions.
using System;
using System.Windows.Forms;
using ContextMenu;
using SharpShell.SharpInfoTipHandler;
using WShellTest;

static class Explorer
{
    static void Main(string[] files)
    {
        //  No files named: no selection, nothing to do.
        if (files.Length == 0)
        {
            return;
        }
        foreach (var file in files)
        {
            Console.WriteLine(new ShellTest().GetInfoTip(file, RequestedInfoType.InfoTip, false));
        }
        var menu = new TordeviaContextMenu().GetMenu(files);
        //  Mono closes the strip before the item's Click, so a click quits after its handlers.
        menu.Closed += (sender, args) =>
        {
            if (args.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
            {
                Application.Exit();
            }
        };
        foreach (ToolStripItem item in menu.Items)
        {
            item.Click += (sender, args) => Application.Exit();
        }
        menu.Show(Cursor.Position);
        Application.Run();
    }
}
