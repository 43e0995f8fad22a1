/*
 * Checks how the file list view is filled, counted, trimmed and sorted. User events are simulated
 * by calling the list view's protected On* methods through Ui.Call. The result is read back
 * through Ui.List, label3 and the buttons.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    public class ListTests
    {
        /// <summary>ファイルやフォルダを一覧にドロップする</summary>
        static void Drop(Ui ui, params string[] paths)
        {
            // FileDrop data holding the paths stands in for a shell drag, and OnDragDrop is
            // invoked directly, so no real drag loop runs.
            var data = new DataObject(DataFormats.FileDrop, paths);
            Ui.Call(ui.Form.ItemlistView, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        [Fact]
        public void DroppedFilesAndFoldersAreListedOnceWithTheEncIcon()
        {
            using (var ui = new Ui())
            {
                string a = ui.File("a.txt", 10), enc = ui.File("b.enc", 10);
                string deep = ui.File(Path.Combine("folder", "sub", "c.txt"), 10), top = ui.File(Path.Combine("folder", "d.txt"), 10);
                // Set to -1 so the assertion can tell a bar that never hid from one that hid at
                // some value.
                int progress = -1;
                ui.Form.progressBar1.VisibleChanged += (s, e) =>
                {
                    if (!ui.Form.progressBar1.Visible)
                    {
                        progress = ui.Form.progressBar1.Value;
                    }
                };

                // The folder entry must expand recursively: folder/d.txt and folder/sub/c.txt both
                // appear, for four files in all.
                Drop(ui, a, enc, Path.Combine(ui.Dir, "folder"));
                Assert.Equal(new[] { a, enc, deep, top }.OrderBy(p => p), ui.List().OrderBy(p => p));
                Assert.Equal(100, progress);
                Assert.Equal("ファイル数：4", ui.Get<Label>("label3").Text);
                foreach (ListViewItem item in ui.Form.ItemlistView.Items)
                {
                    // Only the .enc file gets image 0 from imageList1; the others have no image,
                    // which is index -1.
                    Assert.Equal(item.Text == enc ? 0 : -1, item.ImageIndex);
                }
                Assert.True(ui.Get<Button>("EncryptoButton").Enabled);

                // Dropping paths that are already listed must not add duplicates, so the count
                // stays 4.
                Drop(ui, a, Path.Combine(ui.Dir, "folder"));
                Assert.Equal(4, ui.List().Length);
            }
        }

        [Fact]
        public void OpenMenuAddsTheChosenFiles()
        {
            using (var ui = new Ui())
            {
                string a = ui.File("a.txt", 10), b = ui.File("b.txt", 10);
                ui.Run(() => ui.Get<ToolStripMenuItem>("開くToolStripMenuItem").PerformClick(), f =>
                {
                    // The file dialog is driven through its controls: the editable combo box takes
                    // both quoted paths, and the button labelled Open submits them.
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "\"" + a + "\" \"" + b + "\"";
                    f.Controls.OfType<Button>().First(c => c.Text == "Open").PerformClick();
                });
                Assert.Equal(new[] { a, b }, ui.List().OrderBy(p => p));
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectionAndClearButtonEmptiesTheList()
        {
            using (var ui = new Ui())
            {
                ui.SetList("a", "b", "c");
                ui.Form.ItemlistView.Items[1].Selected = true;
                // Only the selected middle item is removed, and label3 follows the new count.
                Ui.Call(ui.Form.ItemlistView, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "a", "c" }, ui.List());
                Assert.Equal("ファイル数：2", ui.Get<Label>("label3").Text);

                ui.Get<Button>("ItemsDeleteButton").PerformClick();
                Assert.Empty(ui.List());
                Assert.Equal("ファイル数：0", ui.Get<Label>("label3").Text);
            }
        }

        [Fact]
        public void HeaderClickSortsAscendingThenDescending()
        {
            using (var ui = new Ui())
            {
                // The upper-case C sorts after b, so ordering is not by raw character code; a
                // second click on column 0 reverses the order.
                ui.SetList("b", "C", "a");
                Ui.Call(ui.Form.ItemlistView, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "a", "b", "C" }, ui.List());
                Ui.Call(ui.Form.ItemlistView, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "C", "b", "a" }, ui.List());
            }
        }
    }
}
