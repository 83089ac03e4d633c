using System.Windows.Forms;

using SharpShell.Attributes;
using SharpShell.SharpContextMenu;

using System.Runtime.InteropServices;
using System.Drawing;
using System.Linq;

namespace ContextMenu
{
    /// <summary>
    /// Explorer creates this class through COM, so it must stay COM-visible; it is registered only
    /// for the .jpg file class.
    /// </summary>
    [ComVisible(true)]
    [COMServerAssociation(AssociationType.ClassOfExtension, ".jpg")]
    public class TordeviaContextMenu : SharpContextMenu
    {
        /// <summary>
        /// Returning true shows the entry for any selection, including several files.
        /// </summary>
        protected override bool CanShowMenu()
        {
            //  Any item selected we can show a menu for.
            return true;
        }

        protected override ContextMenuStrip CreateMenu()
        {
            //  Create the menu strip.
            var menu = new ContextMenuStrip();

            //  Create a menu item.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = "AnalyzeImage";

            //  When we click, we'll analyze the first selected image.
            item.Click += (sender, args) => AnalyzeImage();

            //  Add the item to the context menu.
            menu.Items.Add(item);

            //  Return the menu.
            return menu;
        }

        public void AnalyzeImage()
        {
            // Only the first selected path is read; other selected files are ignored. Disposing
            // the Bitmap releases the file it keeps open, so the image is not held locked after
            // the box closes.
            using (Bitmap b = new Bitmap(SelectedItemPaths.First())) {
                MessageBox.Show(b.Width + @"x" + b.Height);
            }
        }
    }
}
