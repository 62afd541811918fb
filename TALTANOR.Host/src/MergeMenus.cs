/*
 * Merges a client MenuStrip into the shell MenuStrip with ToolStripManager.Merge. First it walks
 * the client items recursively and marks each one whose text matches a shell item at the same path
 * as MatchOnly, so its children go inside the existing shell menu. The static currentMenuItem
 * holds the shell item matched at the current depth during that walk, so one merge must finish
 * before another starts.
 */
using System;
using System.Windows.Forms;

namespace TALTANOR.Host
{
    public static class MergeMenus
    {
        private static MenuStrip ShellMenuStrip;
        /// <summary>
        /// The shell item matched for the client item's parent; null means the next lookup searches
        /// the shell's top-level items.
        /// </summary>
        private static ToolStripMenuItem currentMenuItem;

        public static void MergeMenuStrips(MenuStrip clientMenuStrip, MenuStrip shellMenuStrip)
        {
            ShellMenuStrip = shellMenuStrip;

            foreach (object obj in clientMenuStrip.Items)
            {
                ConfigureClientMenuChildrenForMerge((ToolStripItem)obj);
                // Reset so the next top-level client item is compared with the shell's top-level
                // items, not with the last submenu matched.
                currentMenuItem = null;
            }

            // Runs only after every item is configured, because Merge reads the MergeAction and
            // MergeIndex values set during the walk.
            ToolStripManager.Merge(clientMenuStrip, shellMenuStrip);
        }

        private static void ConfigureClientMenuChildrenForMerge(ToolStripItem clientToolStripItem)
        {
            // This is an exact type check, so separators and subclasses of ToolStripMenuItem are
            // not walked.
            if (clientToolStripItem.GetType().Equals(typeof(ToolStripMenuItem)))
            {
                ConfigureClientMenuItemForMerge((ToolStripMenuItem)clientToolStripItem);
                // Saved because the recursive call for one child moves currentMenuItem deeper;
                // each sibling restores it, so all siblings are matched under the same shell
                // parent.
                ToolStripMenuItem matchedShellParent = currentMenuItem;

                foreach (ToolStripItem childItem in ((ToolStripMenuItem)clientToolStripItem).DropDownItems)
                {
                    if (childItem.GetType().Equals(typeof(ToolStripMenuItem)))
                    {
                        currentMenuItem = matchedShellParent;
                        ConfigureClientMenuChildrenForMerge(childItem);
                    }
                }
            }
        }

        private static void ConfigureClientMenuItemForMerge(ToolStripMenuItem itemToFind)
        {
            if (currentMenuItem == null)
            {
                foreach (ToolStripItem shellItem in ShellMenuStrip.Items)
                {
                    // Items are compared by Text alone and the first equal one wins. For example,
                    // client "File" matches shell "File", and its children are then looked up
                    // under that item.
                    if (shellItem.Text.CompareTo(itemToFind.Text) == 0)
                    {
                        itemToFind.MergeAction = MergeAction.MatchOnly;
                        itemToFind.MergeIndex = ShellMenuStrip.Items.IndexOf(shellItem);

                        currentMenuItem = (ToolStripMenuItem)shellItem;
                        break;
                    }
                }
            }
            else
            {
                foreach (ToolStripItem shellItem in currentMenuItem.DropDownItems)
                {
                    if (shellItem.Text.CompareTo(itemToFind.Text) == 0)
                    {
                        itemToFind.MergeAction = MergeAction.MatchOnly;
                        itemToFind.MergeIndex = ShellMenuStrip.Items.IndexOf(shellItem);

                        currentMenuItem = (ToolStripMenuItem)shellItem;

                        break;
                    }
                }
            }
        }
    }
}
