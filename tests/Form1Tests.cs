/*
 * Tests drive Form1 as a user would, opening the window, pressing buttons by name and closing any
 * dialog that appears. Rewrite builds a temp folder holding a word list beside a files folder,
 * runs btExe on it and returns the files folder for checks. Rewrite changes the process-wide
 * current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1
{
    public class Form1Tests
    {
        // Opens the window as Program does, so that its Load handler runs.
        static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        // Clicks a button of the window, and closes the dialog it opens; returns whether one opened.
        static bool ClickAndCloseDialog(Form1 form, string button)
        {
            bool opened = false;
            // This Forms timer ticks only while messages are pumped, such as inside a modal
            // dialog's loop during PerformClick; with no dialog, the click returns before any
            // tick.
            var timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                // ToArray snapshots the list, since closing a dialog removes it from OpenForms.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    opened = true;
                    dialog.Close();
                }
            };
            timer.Start();
            ((Button)form.Controls[button]).PerformClick();
            timer.Stop();
            return opened;
        }

        // Rewrites a new folder holding the given files with the given word list; returns the folder.
        static string Rewrite(string words, Dictionary<string, string> files)
        {
            var cur = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var path = Path.Combine(cur, "files");
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(cur, "词库.txt"), words);
            foreach (var file in files)
            {
                File.WriteAllText(Path.Combine(path, file.Key), file.Value);
            }
            var form = Open();
            // Presetting the private dialog's SelectedPath lets btExe run on the temp folder
            // without a user choosing one.
            var dialog = (FolderBrowserDialog)typeof(Form1).GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            dialog.SelectedPath = path;
            // A relative path to 词库.txt then lands on the word list.
            Directory.SetCurrentDirectory(cur);
            Assert.True(ClickAndCloseDialog(form, "btExe"));
            form.Close();
            return path;
        }

        static string Read(string path, string name)
        {
            return File.ReadAllText(Path.Combine(path, name));
        }

        [Fact]
        public void WindowComesUp()
        {
            var form = Open();
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void SelectOpensFolderDialog()
        {
            var form = Open();
            Assert.True(ClickAndCloseDialog(form, "btSelect"));
            form.Close();
        }

        [Fact]
        public void RewritesTextAndNamesOfTxtFiles()
        {
            var path = Rewrite("美丽→漂亮\n快乐→高兴\n", new Dictionary<string, string>
            {
                { "美丽.txt", "美丽的花" },
                { "快乐.TXT", "快乐的人" },
                { "笔记.txt", "美丽又快乐" },
                { "美丽.dat", "美丽" },
            });
            // Ordinal sort gives a stable order; 快乐.TXT becomes 高兴.TXT with its upper-case
            // extension kept, and the .dat file is untouched.
            Assert.Equal(new[] { "漂亮.txt", "笔记.txt", "美丽.dat", "高兴.TXT" }, Directory.GetFiles(path).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("漂亮的花", Read(path, "漂亮.txt"));
            Assert.Equal("高兴的人", Read(path, "高兴.TXT"));
            Assert.Equal("漂亮又高兴", Read(path, "笔记.txt"));
            Assert.Equal("美丽", Read(path, "美丽.dat"));
            // With no folder chosen it asks for one instead of failing.
            var form = Open();
            // This window has no SelectedPath set.
            Assert.True(ClickAndCloseDialog(form, "btExe"));
            form.Close();
        }

        [Fact]
        public void WordListAndRenameRules()
        {
            // Expected: the line without an arrow causes no failure, the first mapping for 甲 wins,
            // "子→丑" becomes 寅, and 旧.txt is renamed onto the existing 新.txt.
            var path = Rewrite("没有箭头的行\n甲→乙\n甲→丙\n子→丑→寅\n旧→新\n", new Dictionary<string, string>
            {
                { "旧.txt", "甲 子→丑" },
                { "新.txt", "前文 " },
            });
            Assert.False(File.Exists(Path.Combine(path, "旧.txt")));
            // The rewritten text of 旧.txt is appended after what 新.txt already held.
            Assert.Equal("前文 乙 寅", Read(path, "新.txt"));
        }
    }
}
