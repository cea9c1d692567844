/*
 * Holds the page layout for printing reports: paper format, orientation, margins, the four header
 * and footer slots with their font, and flags for which reports to print. The constructor fills
 * the shared enum-to-name table once, then asks the local default print queue which paper sizes it
 * supports and turns them into a shared name-to-size table in inches. It then takes the queue's
 * current paper and orientation, and lets values stored under the Print configuration section
 * override them. Page geometry properties resolve the chosen name against that shared table each
 * time they are read, and Save writes back the same keys the constructor reads. Dispose releases
 * the header font.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Printing;
using System.Windows.Forms;

using MelneRel.Common;

namespace MelneRel.Reporter
{
    /// <summary>
    /// The static tables are shared by every instance, so a RefreshPageList call made through one
    /// object changes the formats that all others resolve against. IDisposable is implemented only
    /// to release the header font held by the object.
    /// </summary>
    public class PageSetting : IDisposable
    {
        //--- члены данных для страницы с параметрами ---//
        ///////////////////////////////////////////////////
        #region данные для страницы с параметрами

        //-- поля страниц --//
        private ColontitleTypes _headerLeft;
        /// <summary>
        /// Each of the four header and footer slots holds a ColontitleTypes value; the constructor
        /// loads them from configuration as integers and Save writes them back as Int32, so the
        /// enum's numeric values are what gets stored.
        /// </summary>
        private ColontitleTypes _headerRight;
        private ColontitleTypes _footerLeft;
        private ColontitleTypes _footerRight;

        //-- поля --//
        private double _marginTop;
        /// <summary>
        /// Margins are in inches, the same unit as the sizes in pageSizes, because ColumnWidth
        /// subtracts them directly from the page width without any conversion.
        /// </summary>
        private double _marginBottom;
        private double _marginLeft;
        private double _marginRight;

        //-- ландшафтное ли размещение --//
        private bool _landscape;

        private int _pageSize;

        //-- список форматов бумаги --//
        // поля с возможными наименованиями страниц и их форматами
        public static List<String> paperTitles = new List<string>();
        /// <summary>
        /// paperTitles and paperSizes are parallel lists: the index of a title in paperTitles gives
        /// its size in paperSizes. Every constructed instance appends one more Letter entry of 8.5
        /// by 11 inches to both, and SelectedPageSize falls back to the first such entry when the
        /// selected name is missing from pageSizes.
        /// </summary>
        public static List<PageMediaSize> paperSizes = new List<PageMediaSize>();

        // выбранное наименование страницы
        private string _selectedPageName;

        // выбранный шрифт для колонтитулов
        private Font _colontitleFont; 

        #endregion данные для страницы с параметрами
        ///////////////////////////////////////////////////

        //--- члены данных для начала печати ---//
        ///////////////////////////////////////
        #region данные для начала печати

        // доступные форматы страниц по их наименованиям
        public static Dictionary<String, PageMediaSize> pageSizes = new Dictionary<string,PageMediaSize>();
        // блок названий форматов бумаги в зависимости от размера

        public static Dictionary<PageMediaSizeName, string> pageNames = new Dictionary<PageMediaSizeName, string>();

        /// <summary>
        /// The constructor and Save leave these flags untouched, so they start as false in every
        /// new instance and must be set by the caller before printing.
        /// </summary>
        private bool _printLimitStateReport;
        private bool _printMembersReport;
        private bool _printComponentsReport;

        private ReportProject _reportProject;
        #endregion данные для начала печати
        ///////////////////////////////////////

        //--- конструктор ---//
        public PageSetting()
        {
            // если заполнение словаря имен форматов - не выполнялось
            if (pageNames.Count == 0)
            {
                // заполняем словарь имен форматов
                FillPageSizesDictionary();
            }

            // заполняем форматы страница поумолчанию
            paperTitles.Add("Letter");
            // Letter is registered as a fallback size before the printer is queried, so
            // SelectedPageSize has an entry to return even when the printer reports no Letter
            // paper.
            paperSizes.Add(new PageMediaSize(PageMediaSizeName.NorthAmericaLetter, 8.5, 11));
            // Starting choice for the paper name; it is replaced only when the print ticket or the
            // configuration yields a name that is also present in pageSizes.
            this._selectedPageName = "Letter";

            // извлекаем список доступных форматов страниц из драйвера принтера
            LocalPrintServer printServer = new LocalPrintServer();
            // Only the default queue of the local print server is consulted here; using another
            // printer's formats needs a later RefreshPageList call with that printer's queue.
            PrintQueue printQueue = printServer.DefaultPrintQueue;
            // RefreshPageList clears the shared pageSizes table and refills it with each size the
            // queue reports whose enum name is listed in pageNames, keyed by that display name and
            // divided by 96 to turn WPF device-independent units into inches: a Letter sheet
            // reported as 816 by 1056 becomes 8.5 by 11. Sizes with no name or a name outside
            // pageNames are dropped, and a name reported twice makes Dictionary.Add throw. It
            // needs pageNames filled first.
            RefreshPageList(printQueue);



            //-- запрашиваем у очереди печати параметры ориентации и размера страницы --//
            PrintTicket printTicket = printQueue.CurrentJobSettings.CurrentPrintTicket;
            // The ticket object is taken before the queue and print server are disposed, and the
            // rest of the constructor reads only that ticket.
            printQueue.Dispose();
            printServer.Dispose();

            // выбираем наименование страницы с соответсвующим размером
            if (printTicket.PageMediaSize.PageMediaSizeName.HasValue && pageNames.ContainsKey((PageMediaSizeName)printTicket.PageMediaSize.PageMediaSizeName))
            {
                // The printer's enum name is turned into a display name, which must then also be
                // in pageSizes. pageNames lists every known format, while pageSizes holds only
                // those the printer reported. When the ticket has no size name, or one missing
                // from pageNames, the earlier Letter choice stays.
                string newName = pageNames[(PageMediaSizeName)printTicket.PageMediaSize.PageMediaSizeName];

                // для найденного формата ищем наименование
                if (pageSizes.ContainsKey(newName))
                {
                    // Accepted here, but still subject to the configuration value read further
                    // down, which takes this name only as its default.
                    this._selectedPageName = newName;
                }
                else
                {
                    // по наименованию не оказалось ожиданых ключей
                    this._selectedPageName = "Letter";
                }
            }

            // выбираем параметр ландшафтности печати
            PageOrientation orientation = (PageOrientation)printTicket.PageOrientation; 

            // Landscape and ReverseLandscape both count as landscape, and every other orientation
            // gives false. The cast from the nullable ticket orientation requires the ticket to
            // carry a value.
            if ( ((PageOrientation)orientation).Equals(PageOrientation.Landscape)
                || ((PageOrientation)orientation).Equals(PageOrientation.ReverseLandscape) )
            {
                this._landscape = true;
            }
            else
            {
                this._landscape = false;
            }

            // отключаем все колонтитулы
            this._headerLeft = ColontitleTypes.NoColontitle;
            // These resets are replaced a few lines below by the configuration reads, whose
            // fallback is the integer 0 cast to ColontitleTypes.
            this._headerRight = ColontitleTypes.NoColontitle;
            this._footerLeft = ColontitleTypes.NoColontitle;
            this._footerRight = ColontitleTypes.NoColontitle;    

            //-- запрашиваем у конфигурации значения для страницы --//

            // ландшафт
            this._landscape = Config.GetValue("Print", "Landscape", this._landscape);

            // размер страницы
            String pageSizeStr = MelneRel.Common.Config.GetValue("Print", "PageSize", this._selectedPageName);
            // A stored name is accepted only if the current printer offers it. For example, A3
            // saved while another printer was the default, read when the default printer lists
            // only A4 and Letter, falls back to Letter.
            if (pageSizes.ContainsKey(pageSizeStr))
            {
                this._selectedPageName = pageSizeStr;
            }
            else
            {
                this._selectedPageName = "Letter";
            }

            // поля
            this._marginLeft = Config.GetValue("Print", "MarginLeft", 0.75);            
            // With the 0.75-inch left fallback above, these 0.5-inch fallbacks leave a portrait
            // Letter column of 8.5 - 0.75 - 0.5 = 7.25 inches.
            this._marginRight = Config.GetValue("Print", "MarginRight", 0.5);
            this._marginTop = Config.GetValue("Print", "MarginTop", 0.5);
            this._marginBottom = Config.GetValue("Print", "MarginBottom", 0.5);

            // поля страниц
            this._headerLeft = (ColontitleTypes)Config.GetValue("Print", "HeaderLeft", 0);
            // Any integer found in configuration is cast to ColontitleTypes as it is, with no
            // check that it matches a declared member.
            this._headerRight = (ColontitleTypes)Config.GetValue("Print", "HeaderRight", 0);
            this._footerLeft = (ColontitleTypes)Config.GetValue("Print", "FooterLeft", 0);
            this._footerRight = (ColontitleTypes)Config.GetValue("Print", "FooterRight", 0);

            // шрифты для колонтитулов
            this._colontitleFont = Config.GetValue("Print", "ColFont", new Font("Arial", 14) );
        }


        //-- Свойства для очереди печати --//        
        ///////////////////////////////////////

        #region Свойства для очереди печати

        public ColontitleTypes HeaderLeft
        {
            get
            {
                return _headerLeft;
            }
            set
            {
                _headerLeft = value;
            }            
        }

        public ColontitleTypes HeaderRight
        {
            get
            {
                return _headerRight;
            }
            set
            {
                _headerRight = value;
            }  
        }

        public ColontitleTypes FooterLeft
        {
            get
            {
                return _footerLeft;
            }
            set
            {
                _footerLeft = value;
            } 
        }

        public ColontitleTypes FooterRight
        {
            get
            {
                return _footerRight;
            }
            set
            {
                _footerRight = value;
            } 
        }


        /// <summary>
        /// Top and bottom margins are stored and saved, but PageHeight and ColumnWidth in this
        /// class do not subtract them.
        /// </summary>
        public double MarginTop
        {
            get
            {
                return _marginTop;
            }
            set
            {
                _marginTop = value;
            }
        }

        public Double MarginBottom
        {
            get
            {
                return _marginBottom;
            }
            set
            {
                _marginBottom = value;
            }            
        }

        /// <summary>
        /// Left and right margins reduce ColumnWidth. The setters accept any value, so margins that
        /// together exceed the page width give a negative column width.
        /// </summary>
        public Double MarginLeft
        {
	        get
            {
                return _marginLeft;
            }
            set
            {
                _marginLeft = value;
            }
        }

        public Double MarginRight
        {
	        get 
            {
                return _marginRight;
            }
            set            
            {
                _marginRight = value;
            }
        }

        /// <summary>
        /// Changing this swaps which side of SelectedPageSize PageHeight, PageWidth and ColumnWidth
        /// read; the size stored in pageSizes itself is never rotated.
        /// </summary>
        public bool Landscape
        {
            get
            {
                return _landscape;
            }
            set
            {
                _landscape = value;
            }
        }

        /// <summary>
        /// Assignment is checked against pageSizes at the moment of setting, so after switching
        /// printers it must come after RefreshPageList, or a valid name for the new printer would
        /// be turned into Letter.
        /// </summary>
        public String SelectedPageName
        {
            get
            {
                return _selectedPageName;
            }
            // A null value reaches Dictionary.ContainsKey, which throws ArgumentNullException. An
            // unknown name is replaced by Letter even when the printer itself does not list
            // Letter, and SelectedPageSize then supplies the built-in 8.5 by 11 size.
            set
            {
                // если текущий контейнер содержит указанный формат бумаги
                if (pageSizes.ContainsKey(value) == true)
                {
                    // удачно назначаем имя формата
                    _selectedPageName = value; 
                }
                else
                {
                    // не найденное имя формата заменяется наименованием Letter
                    _selectedPageName = "Letter";
                }
            }
        }

        /// <summary>
        /// The name is resolved on every read, so if a later RefreshPageList drops the selected
        /// format, this returns the built-in Letter from paperSizes instead of failing.
        /// </summary>
        public PageMediaSize SelectedPageSize
        {
            get
            {
                // если текущий контейнер содержит текущее имя формата бумаги
                if (pageSizes.ContainsKey(_selectedPageName))
                {
                    // возвращаем найденный формат бумаги
                    return pageSizes[_selectedPageName];
                }
                else
                { 
                    // возвращаем по умолчанию формат Letter
                    return paperSizes[paperTitles.IndexOf("Letter")];
                }
            }
        }

        /// <summary>
        /// Высота страницы
        /// </summary> 
        public double PageHeight
        {
            // In landscape the sheet is turned, so the height is the reported width: Letter gives
            // 8.5 inches here instead of 11.
            get
            {
                // если ялндшафтное размещение
                if (_landscape == true)
                {
                    // возвращаем вырнутые значения Width
                    return (double)SelectedPageSize.Width;
                }
                else
                {
                    // возвращаем нормальные значения Height
                    return (double)SelectedPageSize.Height;
                }
            }
        }

        /// <summary>
        /// Ширина страницы
        /// </summary> 
        public double PageWidth
        {
            // Mirror of PageHeight: landscape Letter is 11 inches wide, while portrait Letter is
            // 8.5.
            get
            {
                if (_landscape == true)
                {
                    return (Double) SelectedPageSize.Height;
                }
                else
                {
                    return (Double)SelectedPageSize.Width;
                }
            }            
        }


        /// <summary>
        /// Ширина колонки
        /// </summary>
        public double ColumnWidth
        {
            // Usable width between the left and right margins, in inches. Landscape Letter with
            // the default margins gives 11 - 0.75 - 0.5 = 9.75. No lower bound is applied to the
            // result.
            get
            {
                double pageSize;

                if (_landscape == true)
                {
                    pageSize = (double)SelectedPageSize.Height;
                }
                else
                {
                    pageSize = (double)SelectedPageSize.Width;
                }
                
                return pageSize - _marginLeft -_marginRight;
            }            
        }

        /// <summary>
        /// The gap between columns is fixed at zero. It has no setter and is not saved, so layouts
        /// that read it always get no spacing.
        /// </summary>
        public double ColumnGap
        {
            get
            {
               return 0;
            }
        }

      
        public bool PrintMembersReport
        {
            get
            {
                return _printMembersReport;
            }
            set
            {
                _printMembersReport = value;
            }
        }

        public bool PrintComponentsReport
        {
            get
            {
                return _printComponentsReport;
            }
            set
            {
                _printComponentsReport = value;
            }
        }

        /// <summary>
        /// Проект для которого выполняется печать
        /// </summary>
        public ReportProject ReportProject
        {
	        // Only the reference is kept; this class neither creates nor disposes the project.
	        get
            {
                return _reportProject;
            }
            set                            
            {
        		 _reportProject = value;
            }
        }

        /// <summary>
        /// A font assigned here is disposed when this object is disposed, so callers must not keep
        /// using it afterwards or share it with another object that also disposes it.
        /// </summary>
        public Font ColontitleFont
        {
            get
            {
                return _colontitleFont;
            }
            set
            {
                _colontitleFont = value;
            }
        }

        #endregion    
        
        ///////////////////////////////////////////
        //-- Свойства для очереди печати --//
        

        /// <summary>
        /// Обновить список доступных форматов бумаги
        /// </summary>
        /// <param name="printQueue">Очередь печати для выбранного принтера</param>
        public void RefreshPageList(PrintQueue printQueue)
        {
            // получаем список доступных форматов бумаги
            PrintCapabilities printCap = printQueue.GetPrintCapabilities();
            
            // очищаем контейнер
            pageSizes.Clear();

            // заполняем имена и размеры страниц
            foreach (PageMediaSize pageMediaSize in printCap.PageMediaSizeCapability)
            {
                // если даже есть имя такого формата в блоке имен
                if (pageMediaSize.PageMediaSizeName.HasValue && pageNames.ContainsKey((PageMediaSizeName)pageMediaSize.PageMediaSizeName))
                {
                    // создаем формат в 96 раз меньше так как в нем формат указывается в пикселах (а нужны дюймы)
                    PageMediaSize buf = new PageMediaSize((PageMediaSizeName)pageMediaSize.PageMediaSizeName, (double)pageMediaSize.Width / 96, (double)pageMediaSize.Height / 96);

                    // добавляем в конец контейнера
                    pageSizes.Add( pageNames[(PageMediaSizeName)pageMediaSize.PageMediaSizeName], buf);
                }
            }
        }

        /// <summary>
        /// Сохранение установок печати в конфигурации
        /// </summary>
        public void Save()
        {
            // ландшафтное размещение
            Config.SetValue("Print", "Landscape", _landscape);
            
            // размер страницы
            Config.SetValue("Print", "PageSize", _selectedPageName);

            // поля печатной страницы
            Config.SetValue("Print", "MarginLeft", _marginLeft);            
            // Each key matches one the constructor reads, so the saved values become the starting
            // point of the next instance. The page size is stored under its display name, not as
            // the enum value.
            Config.SetValue("Print", "MarginRight", _marginRight);
            Config.SetValue("Print", "MarginTop", _marginTop);
            Config.SetValue("Print", "MarginBottom", _marginBottom);

            // сохраняем заполнение колонтитулов печати
            Config.SetValue("Print", "HeaderLeft", (Int32)_headerLeft);
            // Enums are written as Int32 so that the constructor's integer read, with 0 as its
            // fallback, can cast them straight back.
            Config.SetValue("Print", "HeaderRight", (Int32)_headerRight);
            Config.SetValue("Print", "FooterLeft", (Int32)_footerLeft);
            Config.SetValue("Print", "FooterRight", (Int32)_footerRight);

            // шрифт для колонтитулов
            Config.SetValue("Print", "ColFont", this._colontitleFont);
        }


        //-- заполнение блока названий форматов бумаги --/
        ////////////////////////////////////////////////////////////////////////    
        #region заполнение блока названий форматов бумаги

        /// <summary>
        /// заполнение блока названий форматов бумаги
        /// </summary>
        private void FillPageSizesDictionary()
        {            
            //-- сохранение имен форматов --//
            ///////////////////////////////
            
            // очищщаем контейнер
            pageNames.Clear();

            // A0 A1 A2 A3 A4 A5 A6 A7 A8 A9 A10
            pageNames.Add(PageMediaSizeName.ISOA0,                "A0");
            // Dictionary.Add throws on a repeated key, so each PageMediaSizeName may appear only
            // once. The display names become the keys of pageSizes and the PageSize value in
            // configuration, so renaming one here makes a previously saved selection fall back to
            // Letter.
            pageNames.Add(PageMediaSizeName.ISOA1,                "A1");
            pageNames.Add(PageMediaSizeName.ISOA10,               "A10");
            pageNames.Add(PageMediaSizeName.ISOA2,                "A2");            
            pageNames.Add(PageMediaSizeName.ISOA3,                "A3");
            // Rotated and Extra variants are separate enum values with their own names, so a
            // printer that reports both A3 and A3 Rotated gets two separate entries in pageSizes.
            pageNames.Add(PageMediaSizeName.ISOA3Rotated,         "A3 Rotated");
            pageNames.Add(PageMediaSizeName.ISOA3Extra,           "A3 Extra");
            pageNames.Add(PageMediaSizeName.ISOA4,                "A4");
            pageNames.Add(PageMediaSizeName.ISOA4Rotated,         "A4 Rotated");
            pageNames.Add(PageMediaSizeName.ISOA4Extra,           "A4 Extra");
            pageNames.Add(PageMediaSizeName.ISOA5,                "A5");                        
            pageNames.Add(PageMediaSizeName.ISOA5Rotated,         "A5 Rotated");
            pageNames.Add(PageMediaSizeName.ISOA5Extra,           "A5 Extra");
            pageNames.Add(PageMediaSizeName.ISOA6,                "A6");            
            pageNames.Add(PageMediaSizeName.ISOA6Rotated,         "A6 Rotated");            
            pageNames.Add(PageMediaSizeName.ISOA7,                "A7");
            pageNames.Add(PageMediaSizeName.ISOA8,                "A8");
            pageNames.Add(PageMediaSizeName.ISOA9,                "A9");
            
            // B0 B1 B2 B3 B4 B5 B7 B8 B9 B10
            pageNames.Add(PageMediaSizeName.ISOB0,                "B0");
            pageNames.Add(PageMediaSizeName.ISOB1,                "B1");
            pageNames.Add(PageMediaSizeName.ISOB10,                "B10");
            pageNames.Add(PageMediaSizeName.ISOB2,                 "B2");
            pageNames.Add(PageMediaSizeName.ISOB3,                 "B3");
            pageNames.Add(PageMediaSizeName.ISOB4,                 "B4");
            pageNames.Add(PageMediaSizeName.ISOB4Envelope,         "B4 Envelope");
            pageNames.Add(PageMediaSizeName.ISOB5Envelope,         "B5 Envelope");
            pageNames.Add(PageMediaSizeName.ISOB5Extra,            "B5 Extra");
            pageNames.Add(PageMediaSizeName.ISOB7,                 "B7");
            pageNames.Add(PageMediaSizeName.ISOB8,                 "B8");
            pageNames.Add(PageMediaSizeName.ISOB9,                 "B9");

            // C0 C1 C2 C3 C4 C5 C6 C7 C8 C9 C10
            pageNames.Add(PageMediaSizeName.ISOC0,                 "C0");
            pageNames.Add(PageMediaSizeName.ISOC1,                 "C1");
            pageNames.Add(PageMediaSizeName.ISOC10,                 "C10");
            pageNames.Add(PageMediaSizeName.ISOC2,                 "C2");
            pageNames.Add(PageMediaSizeName.ISOC3,                 "C3");
            pageNames.Add(PageMediaSizeName.ISOC3Envelope,         "C3 Envelope");
            pageNames.Add(PageMediaSizeName.ISOC4,                 "C4");
            pageNames.Add(PageMediaSizeName.ISOC4Envelope,         "C4 Envelope");
            pageNames.Add(PageMediaSizeName.ISOC5,                 "C5");
            pageNames.Add(PageMediaSizeName.ISOC5Envelope,         "C5 Envelope");
            pageNames.Add(PageMediaSizeName.ISOC6,                 "C6");
            pageNames.Add(PageMediaSizeName.ISOC6Envelope,         "C6 Envelope");
            pageNames.Add(PageMediaSizeName.ISOC6C5Envelope,       "C6C5 Envelope");
            pageNames.Add(PageMediaSizeName.ISOC7,                 "C7");
            pageNames.Add(PageMediaSizeName.ISOC8,                 "C8");
            pageNames.Add(PageMediaSizeName.ISOC9,                 "C9");

            // Formats are not grouped by family beyond readability; lookup is always by enum
            // value, so the order of these calls has no effect.
            pageNames.Add(PageMediaSizeName.ISODLEnvelope,         "DL Envelope");            
            pageNames.Add(PageMediaSizeName.ISODLEnvelopeRotated,  "DL Envelope Rotated");
            pageNames.Add(PageMediaSizeName.ISOSRA3,               "SRA 3"); 

            pageNames.Add(PageMediaSizeName.JapanQuadrupleHagakiPostcard, "Quadruple Hagaki Postcard");
            pageNames.Add(PageMediaSizeName.JISB0,                 "Japanese Industrial Standard B0");
            pageNames.Add(PageMediaSizeName.JISB1,                 "Japanese Industrial Standard B1");
            pageNames.Add(PageMediaSizeName.JISB10,                 "Japanese Industrial Standard B10");
            pageNames.Add(PageMediaSizeName.JISB2,                 "Japanese Industrial Standard B2");
            pageNames.Add(PageMediaSizeName.JISB3,                 "Japanese Industrial Standard B3");
            pageNames.Add(PageMediaSizeName.JISB4,                 "Japanese Industrial Standard B4");            
            pageNames.Add(PageMediaSizeName.JISB4Rotated,          "Japanese Industrial Standard B4 Rotated");
            pageNames.Add(PageMediaSizeName.JISB5,                 "Japanese Industrial Standard B5");
            pageNames.Add(PageMediaSizeName.JISB5Rotated,          "Japanese Industrial Standard B5 Rotated");
            pageNames.Add(PageMediaSizeName.JISB6,                 "Japanese Industrial Standard B6");
            pageNames.Add(PageMediaSizeName.JISB6Rotated,          "Japanese Industrial Standard B6 Rotated");
            pageNames.Add(PageMediaSizeName.JISB7,                 "Japanese Industrial Standard B7");
            pageNames.Add(PageMediaSizeName.JISB8,                 "Japanese Industrial Standard B8");
            pageNames.Add(PageMediaSizeName.JISB9,                 "Japanese Industrial Standard B9");
            pageNames.Add(PageMediaSizeName.JapanChou3Envelope,    "Chou 3 Envelope");
            pageNames.Add(PageMediaSizeName.JapanChou3EnvelopeRotated, "Chou 3 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.JapanChou4Envelope,    "Chou 4 Envelope");
            pageNames.Add(PageMediaSizeName.JapanChou4EnvelopeRotated, "Chou 4 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.JapanHagakiPostcard,   "Hagaki Postcard");
            pageNames.Add(PageMediaSizeName.JapanHagakiPostcardRotated,     "Hagaki Postcard Rotated");
            pageNames.Add(PageMediaSizeName.JapanKaku2Envelope,      "Kaku 2 Envelope");           
            pageNames.Add(PageMediaSizeName.JapanKaku2EnvelopeRotated,      "Kaku 2 Envelope Rotated");      
            pageNames.Add(PageMediaSizeName.JapanKaku3Envelope,      "Kaku 3 Envelope");           
            pageNames.Add(PageMediaSizeName.JapanKaku3EnvelopeRotated,      "Kaku 3 Envelope Rotated");      
            pageNames.Add(PageMediaSizeName.JapanYou4Envelope,      "You 4 Envelope");     
            pageNames.Add(PageMediaSizeName.NorthAmerica10x11,     "10 x 11");            
            pageNames.Add(PageMediaSizeName.NorthAmerica10x14,     "10 x 14");
            pageNames.Add(PageMediaSizeName.NorthAmerica11x17,      "11 x 17");            
            pageNames.Add(PageMediaSizeName.NorthAmerica9x11,       "9 x 11");
            pageNames.Add(PageMediaSizeName.NorthAmericaArchitectureASheet, "Architecture A Sheet");
            pageNames.Add(PageMediaSizeName.NorthAmericaArchitectureBSheet, "Architecture B Sheet");
            pageNames.Add(PageMediaSizeName.NorthAmericaArchitectureCSheet, "Architecture C Sheet"); 
            pageNames.Add(PageMediaSizeName.NorthAmericaArchitectureDSheet, "Architecture D Sheet");
            pageNames.Add(PageMediaSizeName.NorthAmericaArchitectureESheet, "Architecture E Sheet");
            pageNames.Add(PageMediaSizeName.NorthAmericaCSheet,     "C Sheet");            
            pageNames.Add(PageMediaSizeName.NorthAmericaDSheet,     "D Sheet");            
            pageNames.Add(PageMediaSizeName.NorthAmericaESheet,     "E Sheet");
            pageNames.Add(PageMediaSizeName.NorthAmericaExecutive, "Executive");
            pageNames.Add(PageMediaSizeName.NorthAmericaGermanLegalFanfold, "German Legal Fanfold");
            pageNames.Add(PageMediaSizeName.NorthAmericaGermanStandardFanfold, "German Standard Fanfold");             
            pageNames.Add(PageMediaSizeName.NorthAmericaLegal,      "Legal");             
            pageNames.Add(PageMediaSizeName.NorthAmericaLegalExtra, "Legal Extra");             
            // This entry must keep the exact name Letter, because every fallback in this class
            // compares against that literal string and the built-in paperTitles entry uses it too.
            pageNames.Add(PageMediaSizeName.NorthAmericaLetter,    "Letter");            
            pageNames.Add(PageMediaSizeName.NorthAmericaLetterRotated, "Letter Rotated");            
            pageNames.Add(PageMediaSizeName.NorthAmericaLetterExtra, "Letter Extra");            
            pageNames.Add(PageMediaSizeName.NorthAmericaLetterPlus,      "Letter Plus");            
            pageNames.Add(PageMediaSizeName.NorthAmericaMonarchEnvelope,      "Monarch Envelope");            
            pageNames.Add(PageMediaSizeName.NorthAmericaNote,      "Note");            
            pageNames.Add(PageMediaSizeName.NorthAmericaNumber10Envelope, "#10 Envelope");
            pageNames.Add(PageMediaSizeName.NorthAmericaNumber10EnvelopeRotated, "#10 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.NorthAmericaNumber9Envelope, "#9 Envelope");            
            pageNames.Add(PageMediaSizeName.NorthAmericaNumber11Envelope, "#11 Envelope");
            pageNames.Add(PageMediaSizeName.NorthAmericaNumber12Envelope, "#12 Envelope");
            pageNames.Add(PageMediaSizeName.NorthAmericaNumber14Envelope, "#14 Envelope");
            pageNames.Add(PageMediaSizeName.NorthAmericaPersonalEnvelope, "Personal Envelope");            
            pageNames.Add(PageMediaSizeName.NorthAmericaQuarto,      "Quarto");            
            pageNames.Add(PageMediaSizeName.NorthAmericaStatement,   "Statement");            
            pageNames.Add(PageMediaSizeName.NorthAmericaSuperA,      "Super A");            
            pageNames.Add(PageMediaSizeName.NorthAmericaSuperB,      "Super B");            
            pageNames.Add(PageMediaSizeName.NorthAmericaTabloid,     "Tabloid");            
            pageNames.Add(PageMediaSizeName.NorthAmericaTabloidExtra, "Tabloid Extra");            
            pageNames.Add(PageMediaSizeName.OtherMetricA4Plus,       "A4 Plus");            
            pageNames.Add(PageMediaSizeName.OtherMetricA3Plus,       "A3 Plus");                        
            pageNames.Add(PageMediaSizeName.OtherMetricFolio,        "Folio");                        
            pageNames.Add(PageMediaSizeName.OtherMetricInviteEnvelope, "Invite Envelope");
            pageNames.Add(PageMediaSizeName.OtherMetricItalianEnvelope, "Italian Envelope");
            pageNames.Add(PageMediaSizeName.PRC1Envelope,            "People's Republic of China #1 Envelope");
            pageNames.Add(PageMediaSizeName.PRC1EnvelopeRotated,     "People's Republic of China #1 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC10Envelope,           "People's Republic of China #10 Envelope");
            pageNames.Add(PageMediaSizeName.PRC10EnvelopeRotated,    "People's Republic of China #10 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC16K,                  "People's Republic of China 16K");
            pageNames.Add(PageMediaSizeName.PRC16KRotated,           "People's Republic of China 16K Rotated");
            pageNames.Add(PageMediaSizeName.PRC2Envelope,            "People's Republic of China #2 Envelope");
            pageNames.Add(PageMediaSizeName.PRC2EnvelopeRotated,     "People's Republic of China #2 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC32K,                  "People's Republic of China 32K");
            pageNames.Add(PageMediaSizeName.PRC32KRotated,           "People's Republic of China 32K Rotated");
            pageNames.Add(PageMediaSizeName.PRC32KBig,               "People's Republic of China 32K Big");
            pageNames.Add(PageMediaSizeName.PRC3Envelope,            "People's Republic of China #3 Envelope");
            pageNames.Add(PageMediaSizeName.PRC3EnvelopeRotated,     "People's Republic of China #3 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC4Envelope,            "People's Republic of China #4 Envelope");
            pageNames.Add(PageMediaSizeName.PRC4EnvelopeRotated,     "People's Republic of China #4 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC5Envelope,            "People's Republic of China #5 Envelope");
            pageNames.Add(PageMediaSizeName.PRC5EnvelopeRotated,     "People's Republic of China #5 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC6Envelope,            "People's Republic of China #6 Envelope");
            pageNames.Add(PageMediaSizeName.PRC6EnvelopeRotated,     "People's Republic of China #6 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC7Envelope,            "People's Republic of China #7 Envelope");
            pageNames.Add(PageMediaSizeName.PRC7EnvelopeRotated,     "People's Republic of China #7 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC8Envelope,            "People's Republic of China #8 Envelope");
            pageNames.Add(PageMediaSizeName.PRC8EnvelopeRotated,     "People's Republic of China #8 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.PRC9Envelope,            "People's Republic of China #9 Envelope");
            pageNames.Add(PageMediaSizeName.PRC9EnvelopeRotated,     "People's Republic of China #9 Envelope Rotated");
            // Roll formats are added like sheets; their height is whatever the printer reports for
            // that size, divided by 96 as for any other format.
            pageNames.Add(PageMediaSizeName.Roll04Inch,              "4-inch wide roll");           
            pageNames.Add(PageMediaSizeName.Roll06Inch,              "6-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll08Inch,              "8-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll12Inch,              "12-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll15Inch,              "15-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll18Inch,              "18-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll22Inch,              "22-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll24Inch,              "24-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll30Inch,              "30-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll36Inch,              "36-inch wide roll");            
            pageNames.Add(PageMediaSizeName.Roll54Inch,              "54-inch wide roll");            
            pageNames.Add(PageMediaSizeName.JapanDoubleHagakiPostcard,"Double Hagaki Postcard") ;           
            pageNames.Add(PageMediaSizeName.JapanDoubleHagakiPostcardRotated, "Double Hagaki Postcard Rotated");            
            pageNames.Add(PageMediaSizeName.JapanLPhoto, "L Photo");
            pageNames.Add(PageMediaSizeName.Japan2LPhoto, "2L Photo");
            pageNames.Add(PageMediaSizeName.JapanYou1Envelope, "You 1 Envelope");
            pageNames.Add(PageMediaSizeName.JapanYou2Envelope, "You 2 Envelope");
            pageNames.Add(PageMediaSizeName.JapanYou3Envelope, "You 3 Envelope");
            pageNames.Add(PageMediaSizeName.JapanYou4EnvelopeRotated, "You 4 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.JapanYou6Envelope, "You 6 Envelope");
            pageNames.Add(PageMediaSizeName.JapanYou6EnvelopeRotated, "You 6 Envelope Rotated");
            pageNames.Add(PageMediaSizeName.NorthAmerica4x6, "4 x 6");
            pageNames.Add(PageMediaSizeName.NorthAmerica4x8, "4 x 8");
            pageNames.Add(PageMediaSizeName.NorthAmerica5x7, "5 x 7");
            pageNames.Add(PageMediaSizeName.NorthAmerica8x10, "8 x 10");
            pageNames.Add(PageMediaSizeName.NorthAmerica10x12, "10 x 12");
            pageNames.Add(PageMediaSizeName.NorthAmerica14x17, "14 x 17");
            // Only the names among these that the default printer actually reports reach
            // pageSizes; the rest stay in pageNames unused until another queue is passed to
            // RefreshPageList.
            pageNames.Add(PageMediaSizeName.BusinessCard, "Business card");
            pageNames.Add(PageMediaSizeName.CreditCard, "Credit card");

            ///////////////////////////////
            //-- сохранение имен форматов --//
        }

        #endregion заполнение блока названий форматов бумаги
        ////////////////////////////////////////////////////////////////////////

        
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit disposal path releases the font; when disposing is false nothing
            // is released here. A derived class can override this method to free its own resources
            // and should call the base version to keep the font release.
            if (disposing)
                OnDispose();
        }

        /// <summary>
        /// Происходит, когда объекту необходимо освободить ресурсы перед закрытием.
        /// </summary>
        private void OnDispose()
        {            
            // The null check covers a font set to null through ColontitleFont. The field keeps its
            // reference after disposal, so the property still returns the disposed font.
            if (_colontitleFont != null)
                _colontitleFont.Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Освобождает все ресурсы, занимаемые данным экземпляром.
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup path, which disposes the header font owned by this object.
            Dispose(true);
            // Tells the runtime that finalization is no longer needed for this object; this class
            // declares no finalizer of its own.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
 }
