//  Stand-in for the SharpShell library: what the extensions use and the calls Explorer makes.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SharpShell.Attributes
{
    public enum AssociationType { ClassOfExtension, AllFiles }

    //  Registering file types is Explorer's and the registry's part, so this keeps nothing.
    [AttributeUsage(AttributeTargets.Class)]
    public class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
        }
    }
}

namespace SharpShell.SharpContextMenu
{
    public abstract class SharpContextMenu
    {
        public IEnumerable<string> SelectedItemPaths { get; private set; }

        protected abstract bool CanShowMenu();

        protected abstract ContextMenuStrip CreateMenu();

        /// <summary>
        /// Real SharpShell has Explorer reach CanShowMenu and CreateMenu through COM interfaces
        /// rather than a public call like this; here a refused menu gives null.
        /// </summary>
        public ContextMenuStrip GetMenu(IEnumerable<string> selectedItemPaths)
        {
            SelectedItemPaths = selectedItemPaths;
            return CanShowMenu() ? CreateMenu() : null;
        }
    }
}

namespace SharpShell.SharpInfoTipHandler
{
    public enum RequestedInfoType { InfoTip, Name }

    public abstract class SharpInfoTipHandler
    {
        public string SelectedItemPath { get; private set; }

        protected abstract string GetInfo(RequestedInfoType infoType, bool singleLine);

        public string GetInfoTip(string selectedItemPath, RequestedInfoType infoType, bool singleLine)
        {
            SelectedItemPath = selectedItemPath;
            return GetInfo(infoType, singleLine);
        }
    }
}
