/*
 * Builds timestamped file paths in one directory and prunes matching files, first by age and then
 * by total size. The constructor checks its arguments and creates the directory if it does not
 * exist. FilePath stamps the current time into each name. Clean gathers the files that survive the
 * age check, newest first, using this class as the comparer, and then size-trims that list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Epic.Release.IO {
    public class FileRotator : IComparer<DateTime> {
        public FileRotator(string directory, string namePrefix,
            string dateTimeFormat, string extension) {
            if (String.IsNullOrWhiteSpace(directory)) {
                throw new ArgumentNullException(nameof(directory));
            }
            if (String.IsNullOrWhiteSpace(namePrefix)) {
                throw new ArgumentNullException(nameof(namePrefix));
            }
            if (String.IsNullOrWhiteSpace(extension)) {
                throw new ArgumentNullException(nameof(extension));
            }

            var dinfo = new DirectoryInfo(directory);
            Directory = dinfo;
            if (!dinfo.Exists) {
                dinfo.Create();
            }
            NamePrefix = namePrefix;
            Extension = extension;
            DateTimeFormat = dateTimeFormat;
        }

        public DirectoryInfo Directory { get; }
        public string NamePrefix { get; }
        public string Extension { get; }
        public string DateTimeFormat { get; }
        public string FilePath {
            get {
                var name = NamePrefix + "_" + DateTime.Now
                    .ToString(DateTimeFormat) + "." + Extension;

                const string invalidMessage =
                    "Log file name ({0}) has invalid characters";

                char[] invalidChars = Path.GetInvalidFileNameChars();
                // A format that yields characters such as path separators makes every read of
                // FilePath throw, not only the first.
                if (name.Intersect(invalidChars).Any()) {
                    throw new ArgumentException(
                        String.Format(invalidMessage, name));
                }

                return Path.Combine(Directory.FullName, name);
            }
        }

        public void Clean(TimeSpan olderThan, long moreThan) {
            var sortedFiles = new SortedList<DateTime, FileInfo>(this);
            CleanByDate(olderThan, sortedFiles);
            CleanBySize(moreThan, sortedFiles);
        }

        void CleanByDate(TimeSpan olderThan,
            SortedList<DateTime, FileInfo> sortedFiles) {
            // With olderThan of 7 days and today as day 10, the threshold is day 3. Files created
            // on day 3 or earlier are deleted, and files from day 4 on are kept.
            DateTime threshold = DateTime.Today.Subtract(olderThan).Date;
            foreach (FileInfo fi in Directory.EnumerateFiles(
                NamePrefix + "_*." + Extension,
                SearchOption.TopDirectoryOnly)) {
                if (fi.CreationTime.Date > threshold) {
                    // SortedList.Add throws if two kept files share the same CreationTime.
                    sortedFiles.Add(fi.CreationTime, fi);
                } else {
                    fi.Delete();
                }
            }
        }

        void CleanBySize(long moreThan,
            SortedList<DateTime, FileInfo> sortedFiles) {
            long size = 0;
            foreach (FileInfo fi in sortedFiles.Values) {
                // Files arrive newest first, so the newest ones keep their space. With a limit of
                // 100 and sizes 60, 50 and 30, the total goes 60 (kept), then 110 (deleted). It
                // then stays at 110, so the 30 is deleted too.
                if (size < moreThan) {
                    size += fi.Length;
                }
                if (size >= moreThan) {
                    fi.Delete();
                }
            }
        }

        /// <summary>
        /// Reversed comparison, so the sorted list orders later dates first.
        /// </summary>
        int IComparer<DateTime>.Compare(DateTime lhs, DateTime rhs)
        => rhs.CompareTo(lhs);

    }
}
