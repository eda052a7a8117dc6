using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VelriFen.Tests
{
    public class AddTests : WindowTest
    {
        /// <summary>
        /// Types the names into the open dialog's file name box and presses Open. Mono's dialog makes
        /// the folder's thumbnails on a thread that holds a lock while it waits for the window's
        /// thread, and Open takes that lock: once the folder is listed, that thread is stopped from
        /// here, where the wait cannot block it.
        /// </summary>
        private void Choose(params string[] files)
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            var done = Click("add");
            var dialog = Get<OpenFileDialog>("open");
            object Part(string name) => typeof(FileDialog).GetField(name, Private).GetValue(dialog);
            Dialog<Form>();
            object folders = Part("vfs");
            WaitFor(() => !((Thread)folders.GetType().GetField("worker", Private).GetValue(folders)).IsAlive);
            On(() => { });
            object view = Part("mwfFileView");
            view.GetType().GetMethod("StopThumbnailCreation", Private).Invoke(view, null);
            On(() =>
            {
                ((ComboBox)Part("fileNameComboBox")).Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
                Post(((Button)Part("openSaveButton")).PerformClick);
            });
            WaitFor(done);
        }

        [Fact]
        public void PlusButtonAddsTheChosenFilesAndAListedFileOnlyOnce()
        {
            Start();
            string a = Image("a.png"), b = Image("b.jpg");
            Choose(a);
            Choose(a, b);

            Assert.Equal(new List<string> { a, b }, On(() => Get<List<string>>("filepaths")));
            Assert.Equal(2, On(() => Panels.Count));
            Assert.Equal("b.jpg", On(() => Part<Label>(1, "lblfile").Text));
            Assert.True(On(() => Get<Panel>("basefooter").Visible));
        }

        [Fact]
        public void DroppingAFolderAddsItsImagesFromSubfoldersAndCountsTheSkippedFiles()
        {
            Start();
            string sub = Directory.CreateDirectory(Path.Combine(In, "sub")).FullName;
            Image("a.png", folder: sub);
            File.Copy(Image("b.png"), Path.Combine(sub, "b.JPEG"));
            File.WriteAllText(Path.Combine(sub, "notes.txt"), "");
            string alone = Image("c.jpg", folder: Out);
            var data = new DataObject(DataFormats.FileDrop, new[] { sub, alone });
            Post(() => Call("ZalrivanMainWindow_DragDrop", Window, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));

            Assert.Equal("Added 3 files. Skipped 1 files that are not JPG or PNG images.", Answer<FormSkippedAddedFiles>("btnOK"));
            var added = On(() => Get<List<string>>("filepaths"));
            Assert.Equal(new[] { "a.png", "b.JPEG", "c.jpg" }, added.Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
