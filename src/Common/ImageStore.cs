/*
 * Holds System.Drawing images in two independent keyspaces, one keyed by int and one by string.
 * Each method is overloaded on the key type, so the argument's type picks the dictionary. The same
 * id in both, such as 4 and "4", refers to two separate entries. Lookups and removals of absent
 * keys fail silently, with GetImage returning null, and Clear and Dispose both empty the store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MelneRel.Common
{
    public class ImageStore : IDisposable
    {
        private Dictionary<int, Image> _imagesConn;
        private Dictionary<string, Image> _imagesDraf;

        public ImageStore()
        {
            _imagesConn = new Dictionary<int, Image>();
            _imagesDraf = new Dictionary<string, Image>();
        }

        /// <summary>
        /// A null string id makes ContainsKey throw ArgumentNullException rather than return null.
        /// </summary>
        public Image GetImage(string ImageID)
        {
            if (_imagesDraf.ContainsKey(ImageID))
            {
                return _imagesDraf[ImageID];
            }
            return null;
        }

        public Image GetImage(int ImageID)
        {
            if (_imagesConn.ContainsKey(ImageID))
            {
                return _imagesConn[ImageID];
            }
            return null;
        }

        /// <summary>
        /// Removing before Add lets a second SetImage with the same id replace the image, where Add
        /// alone would throw on the duplicate key.
        /// </summary>
        public void SetImage(string ImageID, Image Image)
        {
            if (_imagesDraf.ContainsKey(ImageID))
            {
                _imagesDraf.Remove(ImageID);
            }
            _imagesDraf.Add(ImageID, Image);
        }

        public void SetImage(int ImageID, Image Image)
        {
            if (_imagesConn.ContainsKey(ImageID))
            {
                _imagesConn.Remove(ImageID);
            }
            _imagesConn.Add(ImageID, Image);

        }

        public bool ImageExists(string ImageID)
        {
            return _imagesDraf.ContainsKey(ImageID);
        }

        public bool ImageExists(int ImageID)
        {
            return _imagesConn.ContainsKey(ImageID);
        }

        public void RemoveImage(string ImageID)
        {
            if (_imagesDraf.ContainsKey(ImageID))
            {
                _imagesDraf.Remove(ImageID);
            }
        }

        public void RemoveImage(int ImageID)
        {
            if (_imagesConn.ContainsKey(ImageID))
            {
                _imagesConn.Remove(ImageID);
            }
        }

        public void Clear()
        {
            // Clear swaps in new dictionaries, whereas Dispose empties the existing ones in place.
            _imagesConn = new Dictionary<int, Image>();
            _imagesDraf = new Dictionary<string, Image>();
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_imagesConn != null)
                    _imagesConn.Clear();
                if (_imagesDraf != null)
                    _imagesDraf.Clear();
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
