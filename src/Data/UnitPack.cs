/*
 * Holds two string-keyed tables, one mapping keys to titles and one mapping keys to numeric
 * coefficients, both created empty by the constructor. The class offers nothing beyond disposal,
 * which uses the usual Dispose(bool) pattern.
 */
using System;
using System.Collections.Generic;

namespace MelneRel.Data
{
    public class UnitPack : IDisposable
    {
        private Dictionary<string, string> _unitTitles;           
        private Dictionary<string, double> _unitCoefs;

        public UnitPack()
        {
            _unitTitles = new Dictionary<string, string>();
            _unitCoefs = new Dictionary<string, double>();
        }

        private void ReleaseResources()
        {
            // Each table is disposed only when the cast to IDisposable succeeds; a failed cast
            // gives null and that table is skipped.
            IDisposable titles = _unitTitles as IDisposable;
            if (titles != null)
                titles.Dispose();

            IDisposable coefs = _unitCoefs as IDisposable;
            if (coefs != null)
                coefs.Dispose();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
