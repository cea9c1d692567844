/*
 * Keeps a most-recent-first list of file paths, capped at 32 entries, and writes every change into
 * the "RecentFile" section of Config as numbered entries. The constructor rebuilds the list from
 * the stored entries, dropping paths that are too short or no longer exist. Paths are compared
 * case-insensitively, so a path appears at most once, and re-adding it moves it to the front.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelneRel.Common;

namespace MelneRel.Common
{
    public class RecentFileTable : IDisposable
    {
        private List<string> _fileList;
        private int _maxCapacity;
        private int _capacity;

        public RecentFileTable()
        {
            _maxCapacity = 32;
            _fileList = new List<string>();

            int I, J;
            string FileName;

            string[] Values = Config.GetValues("RecentFile", "file", new string[0]);
            int Count = Values.Length;
            if (Count > 0)
            {
                // Stored entries are walked from last to first and each is inserted at the front,
                // which restores the stored order: [A,B,C] is added as C, B, A and ends up as
                // [A,B,C].
                for (I = Count - 1, J = Count; J != 0; --I, --J)
                {
                    FileName = Values[I] + "";
                    // Paths of five characters or fewer are skipped along with missing files. Each
                    // accepted path is saved by AddRecentFile, so once any entry is kept, the
                    // stored list no longer holds the skipped ones.
                    if (FileName.Length > 5)
                    {
                        if (File.Exists(FileName))
                        {
                            AddRecentFile(FileName);
                        }
                    }
                }
            }
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free managed resources
                IDisposable Disposable = _fileList as IDisposable;
                if (Disposable != null)
                {
                    Disposable.Dispose();
                }
            }
        }

        public void Save()
        {
            string[] Values = _fileList.ToArray();
            Config.SetValues("RecentFile", "file", Values);
        }

        public bool RecentFileExists(string FilePath)
        {
            int I;

            for (I = 0; I < _fileList.Count; I++)
            {
                if (_fileList[I].Equals(FilePath, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            
            return false;
        }

        public void AddRecentFile(string FilePath)
        {
            if (RecentFileExists(FilePath))
            {
                RemoveRecentFile(FilePath);
            }

            // Inserting at the front and then trimming the tail means the oldest entries drop off
            // first once more than 32 are held.
            _fileList.Insert(0, FilePath);
            if (_fileList.Count > _maxCapacity)
                _fileList.RemoveRange(_maxCapacity, _fileList.Count - _maxCapacity);

            string[] Values = _fileList.ToArray();
            Config.SetValues("RecentFile", "file", Values);
        }

        public void RemoveRecentFile(string FilePath)
        {
            for (int I = 0; I < _fileList.Count; I++)
            {
                if (_fileList[I].Equals(FilePath, StringComparison.InvariantCultureIgnoreCase))
                {
                    _fileList.RemoveAt(I);
                    // Only the first match is removed. AddRecentFile keeps paths unique, so there
                    // is at most one match.
                    Config.SetValues("RecentFile", "file", _fileList.ToArray());
                    break;
                }

            }
        }

        public int MaxCapacity
        {
            get { return _maxCapacity; }
        }

        public int Capacity
        {
            get { return _capacity; }

            set 
            {
                int Max = _maxCapacity;
                // Clamped to the range 0 to MaxCapacity; for example, 40 becomes 32 and -3 becomes
                // 0.
                if (value < Max)
                {
                    _capacity = value < 0 ? 0 : value;
                }
                else { _capacity = Max; };   
            }
        }

        public string[] RecentFiles
        {
            // Returns a copy, so callers can't change the table through it.
            get { return _fileList.ToArray(); }
        }
    }
}
