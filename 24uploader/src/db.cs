/*
 * Keeps the upload queue as a text file with one path per line. The whole file is re-read on every
 * access and rewritten whole on every change, so nothing is cached in memory between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace _24uploader
{
    /// <summary>
    /// The queue kept between runs: one path a line in 24uploader/queue.txt of the user's application data folder.
    /// </summary>
    public class db
    {
        private string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "24uploader", "queue.txt");

        public List<string> items
        {
            get
            {
                // Returns a fresh list each time; a missing file counts as an empty queue.
                return File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
            }
        }

        public bool isEmpty
        {
            get
            {
                return items.Count == 0;
            }
        }

        public void add(string path)
        {
            // Read, change and rewrite; duplicates are allowed because Add does not check.
            List<string> list = items;
            list.Add(path);
            save(list);
        }

        public void remove(string path)
        {
            List<string> list = items;
            // List.Remove drops only the first equal entry, so a path added twice still stays
            // once.
            list.Remove(path);
            save(list);
        }

        public void clear()
        {
            // Clearing writes an empty file rather than deleting it.
            save(new List<string>());
        }

        private void save(List<string> list)
        {
            // The folder is created first because WriteAllLines does not create missing
            // directories.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, list);
        }
    }
}
