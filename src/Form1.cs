/*
 * Rewrites the top-level text files of a chosen folder by applying find-and-replace pairs read
 * from a word-list file in the current working directory. btSelect_Click only sets
 * folderBrowserDialog1.SelectedPath, which btExe_Click reads, so a folder must be chosen first.
 * btExe_Click builds the pair dictionary, applies it to each file's content and name, and writes
 * the result back.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btSelect_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored, and a cancelled dialog leaves SelectedPath at its
            // previous value.
            folderBrowserDialog1.ShowDialog();
        }

        private void btExe_Click(object sender, EventArgs e)
        {
            string path = folderBrowserDialog1.SelectedPath;
            if (string.IsNullOrEmpty(path))
            {
                MessageBox.Show("请先选择文件所目录");
                return;
            }
            var fileNames = System.IO.Directory.GetFiles(path);
            string words;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            var cur = System.IO.Directory.GetCurrentDirectory();
            // The word list is read relative to the working directory, not the folder of the
            // executable, using the system default encoding.
            using (System.IO.StreamReader reader = new System.IO.StreamReader(cur + "\\词库.txt", System.Text.Encoding.Default))
            {
                words = reader.ReadToEnd();
            }
            var lines = words.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0; j < lines.Length; j++)
            {
                // The first group is greedy, so "a→b→c" maps "a→b" to "c". Lines with no arrow
                // fail to match and are skipped.
                var match = Regex.Match(lines[j], @"(.+)→(.+)");
                var oldWords = match.Groups[1].Value;
                var newWords = match.Groups[2].Value;
                // If a key repeats, the first mapping wins.
                if (match.Success && !dic.ContainsKey(oldWords))
                {
                    dic.Add(oldWords, newWords);
                }
            }
            foreach (var fileName in fileNames)
            {
                var fileRealName = System.IO.Path.GetFileName(fileName);
                // The match is case-sensitive and has no dot, so "Txt" is skipped but a name
                // ending in "atxt" is processed.
                if (fileName.EndsWith("txt") || fileName.EndsWith("TXT"))
                {
                    string content = string.Empty;
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(fileName, System.Text.Encoding.Default))
                    {
                        content = reader.ReadToEnd();
                    }
                    // Replacements are applied one after another, so a later key can match text
                    // that an earlier replacement produced. The same pairs also rename the file,
                    // including its extension.
                    foreach (var key in dic.Keys)
                    {
                        content = content.Replace(key, dic[key]);
                        fileRealName = fileRealName.Replace(key, dic[key]);
                    }
                    bool samePath = string.Equals(System.IO.Path.GetFullPath(path + "\\" + fileRealName), System.IO.Path.GetFullPath(fileName), StringComparison.OrdinalIgnoreCase);
                    // If the name is unchanged, the file is overwritten. If it changed, the
                    // content is appended to any existing file with the new name.
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(path + "\\" + fileRealName, !samePath, System.Text.Encoding.Default))
                    {
                        writer.Write(content);
                    }
                    // The original is deleted only after the renamed copy has been written.
                    if (!samePath)
                    {
                        System.IO.File.Delete(fileName);
                    }
                }
            }
            MessageBox.Show("完成");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            webBrowser1.Url = new Uri("http://www.selreza.com");
        }
    }
}
