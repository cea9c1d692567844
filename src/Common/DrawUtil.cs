/*
 * Loads images embedded as resources in a native module and composes the small bitmaps the program
 * shows or saves: a 200x83 logo, flattened copies and overlays. ExtractImage is the single way in
 * to the resources. The mark properties cache its results in static fields, so each mark is loaded
 * once it succeeds. Bitmaps created here belong to the caller, except the cached marks, which are
 * shared by all callers.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;

namespace MelneRel.Common
{
    class DrawUtil
    {
        private static Image _goodMark;
        private static Image _badMark;
        private static Image _noneMark;

        public unsafe static Image ExtractImage(HINSTANCE__* DllHandler, string ImageName)
        {
            MemoryStream Stream;
            uint Len;
            HRSRC__* Handle;
            byte[] Data;
            void* Resource;
            Image Picture = null;

            System.IntPtr ImageNameA;
            // FindResourceA takes an ANSI name, so the name is marshaled into a temporary ANSI
            // buffer that is freed right after the lookup. Type 10 is the Win32 RT_RCDATA raw-data
            // type.
            ImageNameA = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(ImageName);
            Handle = Module1.FindResourceA(DllHandler, ((sbyte*)(ImageNameA.ToPointer())), (sbyte*)10);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ImageNameA);

            // A missing resource or a failed load returns null instead of throwing.
            if (Handle != null)
            {
                Len = Module1.SizeofResource(DllHandler, Handle);
                Resource = Module1.LoadResource(DllHandler, Handle);
                if (Resource != null)
                {
                    // The buffer has two spare bytes; only Len bytes are copied and written to the
                    // stream.
                    Data = new byte[(int)Len + 2];
                    System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)Module1.LockResource(Resource), Data, 0, (int)Len);
                    Stream = new MemoryStream();
                    Stream.Write(Data, 0, (int)Len);
                    Stream.Position = 0;
                    // The MemoryStream is not disposed, because GDI+ needs the source stream to
                    // stay open for the life of an Image created from it.
                    Picture = Image.FromStream(Stream);
                }
            }
            return Picture;
        }

        public static void SaveImage(Image Picture, string FilePath)
        {
            // Redrawing onto a 24-bit bitmap drops any alpha channel before the PNG is written.
            Bitmap Dummy = new Bitmap(Picture.Width, Picture.Height, PixelFormat.Format24bppRgb);
            Graphics Graph = Graphics.FromImage(Dummy);
            try
            {
                Graph.DrawImage(Picture, 0, 0);
                Dummy.Save(FilePath, ImageFormat.Png);
            }
            finally
            {
                if (Graph != null) Graph.Dispose();
                if (Dummy != null) Dummy.Dispose();
            }
        }

        public static unsafe Image CreateLogo(int Type, string BitmapPath, string SavingPath)
        {
            // Every logo is a 200x83 canvas filled white first, so areas the picture doesn't cover
            // stay white.
            Bitmap Dummy = new Bitmap(200, 83, PixelFormat.Format24bppRgb);
            Bitmap Pic;
            Graphics Graph = Graphics.FromImage(Dummy);
            int W, H;
            double R, Wd, Hd;
            System.Drawing.Rectangle SP;
            using (SolidBrush Brush = new SolidBrush(System.Drawing.Color.White))
                Graph.FillRectangle(Brush, 0, 0, 200, 83);

            switch (Type)
            {
                case 0: // DALDEVANLogo
                    // The embedded logo is stretched to the full canvas whatever its own size.
                    Graph.DrawImage(DrawUtil.ExtractImage(null, "img_DALDEVANLogo.png"), 0, 0, 200, 83);
                    Graph.Dispose();
                    Dummy.Save(SavingPath, ImageFormat.Png);
                    return Dummy;

                case 2: // BitmapPath
                    if (File.Exists(BitmapPath))
                    {
                        Pic = new Bitmap(BitmapPath);
                        Hd = Pic.Height;
                        Wd = Pic.Width;
                        // Scales to fit inside the canvas while keeping the aspect ratio, then
                        // centers. For example, a 400x100 picture gives R = min(0.5, 0.83) = 0.5,
                        // which is a 200x50 rectangle at (0, 16).
                        R = Math.Min(200 / Wd, 83 / Hd);
                        W = (int)(R * Wd);
                        H = (int)(R * Hd);
                        SP = new System.Drawing.Rectangle((200 - W) / 2, (83 - H) / 2, W, H);
                        Graph.DrawImage(Pic, SP);
                        Pic.Dispose();
                        Graph.Dispose();
                        Dummy.Save(SavingPath, ImageFormat.Png);
                        return Dummy;
                    }
                    else
                    {
                        // A missing file still writes a blank white logo to SavingPath, but the
                        // error image is returned for display.
                        Graph.Dispose();
                        Dummy.Save(SavingPath, ImageFormat.Png);
                        Dummy.Dispose();
                        return DrawUtil.ExtractImage(null, "img_er.png");
                    }
            }

            // Any other Type, including 1, saves and returns the blank white canvas.
            Graph.Dispose();
            Dummy.Save(SavingPath, ImageFormat.Png);
            return Dummy;
        }

        public unsafe static Image GoodMark
        {
            get
            {
                // Loaded on first access and kept. A failed load leaves the field null, so the
                // next access tries again.
                if (_goodMark == null) { _goodMark = ExtractImage(null, "img_good.png"); }
                return _goodMark;
            }
        }

        public unsafe static Image BadMark
        {
            get
            {
                if (_badMark == null) { _badMark = ExtractImage(null, "img_bad.png"); }
                return _badMark;
            }
        }

        public unsafe static Image NoneMark
        {
            get
            {
                if (_noneMark == null) { _noneMark = ExtractImage(null, "img_none.png"); }
                return _noneMark;
            }
        }

        public static Image Concat(Image UpImage, Image UnderImage)
        {
            // The result takes UnderImage's size, and UpImage is stretched over it, so only
            // UpImage's transparent pixels let the lower image show through.
            Bitmap TempPic = new Bitmap(UnderImage.Width, UnderImage.Height, PixelFormat.Format24bppRgb);
            Graphics Graph = Graphics.FromImage(TempPic);
            Graph.DrawImage(UnderImage, 0, 0, UnderImage.Width, UnderImage.Height);
            Graph.DrawImage(UpImage, 0, 0, UnderImage.Width, UnderImage.Height);
            Graph.Dispose();
            return TempPic;
        }

    }
}
