/*
 * An empty disposable type: CleanUp and Dispose(bool) do nothing, so Dispose only suppresses
 * finalization.
 */
using System;
using System.Windows.Controls;
using MelneRel.Data;

namespace MelneRel.Data
{
    public class ItemSorter : IDisposable
    {
        void CleanUp()
        {
        }

        #region Standart functions

        #region IDisposable

        protected virtual void Dispose(bool fromDispose)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
    }
}
