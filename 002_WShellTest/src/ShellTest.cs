/*
 * Builds the tooltip text the Windows shell shows when hovering over any file, using a SharpShell
 * info-tip handler.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using SharpShell.SharpInfoTipHandler;
using SharpShell.Attributes;

namespace WShellTest
{
    [ComVisible(true)]
    [COMServerAssociation(AssociationType.AllFiles)]
    public class ShellTest : SharpInfoTipHandler
    {
        protected override string GetInfo(RequestedInfoType infoType, bool singleLine)
        {
            var result = new StringBuilder();
            // Only InfoTip requests get text; any other type returns an empty string, and
            // singleLine is ignored.
            switch (infoType)
            {
                case RequestedInfoType.InfoTip:
                    result.Append("Yeah");

                    result.Append(Environment.NewLine);

                    // Path of the hovered item, supplied by the base handler.
                    result.Append(SelectedItemPath);
                    result.Append(Environment.NewLine);

                    result.Append("是的，这是一个Shell扩展程序");
                    break;
            }

            // And send it back.
            return result.ToString();
        }
    }
}
