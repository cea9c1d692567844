/*
 * A modal picker for a profile name from a shape library. Before showing it, the caller sets
 * ShapeType, Filter, ShapeTitle and optionally ShowTypes. On load, the current type is added to
 * the filter, the group's radio buttons are enabled by that filter and the current one is checked,
 * then the preview image is set and the library combo filled. Changing the type or the library
 * calls PrepareShapeList, and _shapes feeds lstShape. On OK or double-click, the selected name is
 * copied into ShapeTitle for the caller to read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Common;

namespace MelneRel {
	public partial class DialogSelectShape : BaseForm {
		/// <summary>
		/// ShowOnlyMembers hides the four right-column selectors (Tags 6 to 9) and moves WT and
		/// Channel into the freed slots; ShowAll leaves the designed layout.
		/// </summary>
		public enum ShapesShowType : int {
			ShowOnlyMembers = 1,
			ShowAll = 0,
		}

		/// <summary>
		/// One library entry: its list index, file name and display title.
		/// </summary>
		public class ShapeLib {
			private int _index;
			private string _name;
			private string _title;

			/// <summary>
			/// The pointer is dereferenced directly, so fi must point to a valid record.
			/// </summary>
			public unsafe ShapeLib(int Index, RSBazaFileInfo* fi) {
				_index = Index;
				_name  = StringUtil.StdToCli(&fi->cbFilename);
				_title = StringUtil.StdToCli(&fi->szTitle);
			}
			public ShapeLib(int Index, string LibName, string LibTitle) {
				_index = Index;
				_name  = LibName;
				_title = LibTitle;
			}
			public string Name {
				get { return _name; }
				set { _name = value; }
			}
			public string Title {
				get { return _title; }
				set { _title = value; }
			}
			public int Index {
				get { return _index; }
				set { _index = value; }
			}
		}
		
		private int _shapeType;
		/// <summary>
		/// Holds digits of allowed types, tested by substring, so "135" enables WF, Pipe and WT.
		/// </summary>
		private string _shapeTypes;
		private string _shapeDb;
		private string _shapeTitle;
		private string _unitTitle;

		private List<string> _shapes;

		/// <summary>
		/// Multiplier applied by LabelShape before formatting, paired with the _unitTitle suffix.
		/// </summary>
		private double _unitCoef;

		private ShapeLib _shLib;
		private List<ShapeLib> _libs;

		private ShapesShowType _showTypes;
		#region Constructor, Dispose
		public DialogSelectShape() {
			InitializeComponent();
		}

		/// <summary>
		/// Moves rbShape5 to (92,44) and rbShape4 to (92,24), then shrinks the group from 131 to 91
		/// pixels high.
		/// </summary>
		private void ReorderShapeSelectors() {
			if (_showTypes == ShapesShowType.ShowOnlyMembers) {
				rbShape9.Visible = false;
				rbShape8.Visible = false;
				rbShape7.Visible = false;
				rbShape6.Visible = false;

				rbShape5.Location = rbShape7.Location;
				rbShape4.Location = rbShape6.Location;
				groupBox1.Height = 91;
			}
		}
		/// <summary>Выбираем разные группы профилей: вывод всех, либо только пустотелых (кроме сплошных круга и стержня)</summary>
		public ShapesShowType ShowTypes {
			get {return _showTypes;}
			set {
				_showTypes = value;
				ReorderShapeSelectors();
			}
		}
		#endregion

		#region Данные
		/// <summary>Имя профиля</summary>
		public string ShapeTitle {
			get { return _shapeTitle; }
			set { _shapeTitle = value; }
		}

		/// <summary>Тип профиля</summary>
		public int ShapeType {
      get { return _shapeType; }
      set { _shapeType = value; }
    }

		/// <summary>Имя файла таблицы сортамента</summary>
		public string ShapeDbName {
      get { return _shapeDb; }
      set { _shapeDb = value; }
    }

		/// <summary>Типы классов сортаментных таблиц, отображаемых слева</summary>
		public string Filter {
      get { return _shapeTypes; }
      set { _shapeTypes = value; }
    }

    /// <summary>Заголовок диалога</summary>
		public string FormTitle {
			get { return Text; }
			set { Text = value; }
		}
		#endregion

		#region События
		private void DialogSelectShape_Load(object sender, EventArgs e) {
			// Filter must be set before the dialog loads. This makes sure the current type's
			// button is enabled: type 4 with filter "13" becomes "413".
			if (!_shapeTypes.Contains(_shapeType.ToString())) _shapeTypes = _shapeTypes.Insert(0, _shapeType.ToString());
			// показ всех категорий
			PrepareRadio();
			ShowShapeImage();
			FillLibCombo();
		}
		//--------------------------------------------------------------------------------
		private void ShowShapeImage() {
			// Type 3 gives "S03.PNG". A type with no image keeps whatever picture was shown
			// before.
			string key = "S" + _shapeType.ToString("00", System.Globalization.CultureInfo.InvariantCulture) + ".PNG";
			if (ilShape.Images.ContainsKey(key)) {
				picShape.Image = ilShape.Images[key];
			}
		}
		//--------------------------------------------------------------------------------
		/// <summary>Показ кнопок выбора типов профилей</summary>
		private void PrepareRadio() {
			// Every control in the group must be a radio button with a numeric Tag. Checking the
			// current one raises rb_CheckedChanged, which builds the shape list.
			foreach (Control ctl in groupBox1.Controls) {
				ctl.Enabled = _shapeTypes.Contains(ctl.Tag.ToString());
				if (Convert.ToInt32(ctl.Tag) == _shapeType) {
					((RadioButton)ctl).Checked = true;
				}
			}
		}

		//--------------------------------------------------------------------
		private void FillShapeList() {
			// Selects the case-insensitive match for ShapeTitle, or else the first entry, or -1 on
			// an empty list; with duplicates the last match wins.
			int n = -1;
			lstShape.Items.Clear();
			if (_shapes == null) _shapes = new List<string>();
			if (_shapes.Count > 0) n = 0;
			for (int i = 0; i < _shapes.Count; i++) {
				string str = _shapes[i];
				lstShape.Items.Add(str);
				if (str.ToUpper().Equals(ShapeTitle.ToUpper())) n = i;
			}
			lstShape.SelectedIndex = n;
		}
		//----------------------------------------------------------------------------
		private void cmbLib_SelectedIndexChanged(object sender, EventArgs e) {
			PrepareShapeList();
		}

		private void btnOK_Click(object sender, EventArgs e) {
			ReturnResult();
		}

		private void lstShape_DoubleClick(object sender, EventArgs e) {
			// Sets OK before closing, so the caller sees the same result as from the OK button.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			ReturnResult();
			Close();
		}

		private string LabelShape(string DimTitle, double DimValue) {
			// DimValue 10 with coefficient 2.54 and unit "cm" gives "(D) 25.4 cm".
			return "(" + DimTitle + ") " + (_unitCoef*DimValue).ToString("0.0") +
				" " + _unitTitle;
		}

		//================================================================================
		private void ReturnResult() {
			// With no valid selection the previous title is kept; a null entry becomes an empty
			// string.
			if (lstShape.SelectedIndex > -1 && lstShape.SelectedIndex < _shapes.Count) {
				string item = _shapes[lstShape.SelectedIndex];
				if (item != null)
					_shapeTitle = item;
				else
					_shapeTitle = "";
			}
		}

		private void lstShape_SelectedIndexChanged(object sender, EventArgs e) {
			if (lstShape.SelectedIndex > -1 && lstShape.SelectedIndex < _shapes.Count) {
				if (_shapes[lstShape.SelectedIndex] != null) RefreshPicture();
			}
		}

		//--------------------------------------------------------------------------------
		private void rb_CheckedChanged(object sender, EventArgs e) {
			// Also raised for the button losing its check, so one switch can run this twice.
			_shapeType = Convert.ToInt32(((RadioButton)sender).Tag);
			ShowShapeImage();
			PrepareShapeList();
		}
		#endregion
	}
}
