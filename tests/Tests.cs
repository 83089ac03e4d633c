/*
 * Exercises both extensions as the host would: one test saves two temporary bitmaps, clicks the
 * first menu item and reads, by reflection, the text of the form that opens; the other compares
 * the info tip given for each requested type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ContextMenu;
using SharpShell.SharpInfoTipHandler;
using WShellTest;
using Xunit;

public class Tests
{
    static string Image(int width, int height)
    {
        var path = Path.GetTempFileName();
        using (var bitmap = new Bitmap(width, height))
        {
            bitmap.Save(path);
        }
        return path;
    }

    [Fact]
    public void AnalyzeImageShowsFirstImageSize()
    {
        var paths = new[] { Image(30, 20), Image(5, 7) };
        var menu = new TordeviaContextMenu().GetMenu(paths);
        string shown = null;
        // The click blocks in the opened dialog's modal loop, which still dispatches this timer's
        // ticks, so a tick finds the form, records its text and closes it, letting PerformClick
        // return.
        var timer = new Timer();
        timer.Tick += (sender, args) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    shown = (string)text.GetValue(form);
                    timer.Stop();
                    form.Close();
                    break;
                }
            }
        };
        timer.Start();
        menu.Items[0].PerformClick();
        // The temporary files are deleted before the assert so that a failing check still removes
        // them.
        Array.ForEach(paths, File.Delete);
        Assert.Equal("30x20", shown);
    }

    [Fact]
    public void InfoTipGivesPathOnlyForInfoTip()
    {
        var tip = new ShellTest();
        Assert.Equal(string.Join(Environment.NewLine, "Yeah", "/a.txt", "是的，这是一个Shell扩展程序"),
            tip.GetInfoTip("/a.txt", RequestedInfoType.InfoTip, false));
        // Any type other than InfoTip gives an empty string, not null.
        Assert.Equal("", tip.GetInfoTip("/a.txt", RequestedInfoType.Name, false));
    }
}
