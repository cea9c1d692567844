/*
 * Keeps a set of integer check numbers for each pair of connection id and view index, stored as a
 * two-level dictionary of lists. AddCookie creates the missing levels as needed. RemCookie,
 * CookieExists and Cookies only read the existing levels and never create them. CookiesString
 * formats one list as text, and all state lives in the single _cookies field, which only Clear
 * empties.
 */
using System;
using System.Collections.Generic;

namespace MelneRel.Common
{
    public class CookieStore : IDisposable
    {
        /// <summary>
        /// Outer key is connId and inner key is viewIndex; each list holds check numbers in
        /// insertion order with no duplicates.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<int>>> _cookies;

        public CookieStore()
        {
            _cookies = new Dictionary<int, Dictionary<int, List<int>>>();
        }

        public void AddCookie(int connId, int viewIndex, int checkNumber)
        {
            if (!_cookies.ContainsKey(connId))  
            {
                _cookies.Add(connId, new Dictionary<int, List<int>>());
            }
            if (!_cookies[connId].ContainsKey(viewIndex))
            {
                _cookies[connId].Add(viewIndex, new List<int>());
            }
            // The Contains test keeps each check number at most once, so adding 5 twice still
            // leaves [5].
            if (!_cookies[connId][viewIndex].Contains(checkNumber))
            {
                _cookies[connId][viewIndex].Add(checkNumber);
            }
        }

        public void RemCookie(int connId, int viewIndex, int checkNumber) 
        {
            if (_cookies.ContainsKey(connId) && _cookies[connId].ContainsKey(viewIndex) && _cookies[connId][viewIndex].Contains(checkNumber))
            {
                // Removal leaves the connection and view entries in place, even when the list
                // becomes empty.
                _cookies[connId][viewIndex].Remove(checkNumber);
            }
        }

        public bool CookieExists(int connId, int viewIndex, int checkNumber)
        {
            if (!_cookies.ContainsKey(connId) || !_cookies[connId].ContainsKey(viewIndex))
            {
                return false;
            }
            return _cookies[connId][viewIndex].Contains(checkNumber);
        }

        public List<int> Cookies(int connId, int viewIndex)
        {
            if (!_cookies.ContainsKey(connId))
            {
                return new List<int>();
            }
            if (_cookies[connId].ContainsKey(viewIndex))
            {
                // Returns the stored list itself, so a caller that changes it changes the store;
                // missing keys give a fresh empty list instead.
                return _cookies[connId][viewIndex];
            }
            return new List<int>();
        }

        public string CookiesString(int connId, int viewIndex, string prefix)
        {
            List<int> cookiesToPrint = Cookies(connId, viewIndex);
            // Starting with ";" puts a separator around every entry: prefix "c" with cookies [3,
            // 7] gives ";c3;c7;", and no cookies give ";".
            string aux = ";";
            foreach (int ck in cookiesToPrint)
            {
                aux = aux + prefix + ck.ToString() + ";";
            }
            return aux;
        }

        public void Clear()
        {
            _cookies.Clear();
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            else
                GC.KeepAlive(this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

}
