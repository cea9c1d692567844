using System;
using System.Collections.Generic;
using System.IO;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel {
	public partial class DialogSelectShape {
		/// <summary>Fills the list of shape libraries: the shapes files of the data folder</summary>
		private unsafe void FillLibCombo() {
			std.basic_string unit;
			std.basic_string.Assign(&unit, "in");
			StruUnitInfo* info = Module1.GetUnitInfo(WorkSpace.UnitsController, &unit);
			_unitCoef = info->Factor;
			_unitTitle = StringUtil.StdToCli(&info->Name);
			_libs = new List<ShapeLib>();
			string folder = WorkSpace.AppProperties.DataBaseDir;
			foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.shp") : new string[0]) {
				std.basic_string.Assign(&unit, Path.GetFileName(file));
				RSBazaFileInfo* fi = Module1.FindDatabaseFile(Module1.BazaDb(), &unit);
				if (fi != null) _libs.Add(new ShapeLib(_libs.Count, fi));
			}
			std.basic_string.Free(&unit);
			cmbLib.Items.Clear();
			foreach (ShapeLib lib in _libs) cmbLib.Items.Add(lib.Title);
			int selected = _libs.FindIndex(lib => lib.Name.Equals(_shapeDb, StringComparison.OrdinalIgnoreCase));
			if (cmbLib.Items.Count > 0) cmbLib.SelectedIndex = Math.Max(0, selected);
			else PrepareShapeList();
		}

		/// <summary>Fills the shapes of the selected type from the selected library</summary>
		private unsafe void PrepareShapeList() {
			_shapes = new List<string>();
			if (cmbLib.SelectedIndex >= 0) {
				_shLib = _libs[cmbLib.SelectedIndex];
				std.basic_string text;
				std.basic_string.Assign(&text, _shLib.Name);
				Module1.LoadDatabase(Module1.BazaDb(), Module1.FindDatabaseFile(Module1.BazaDb(), &text));
				std.basic_string.Assign(&text, _shapeType.ToString());
				std.StringVector names;
				Module1.GetShapeNames(Module1.BazaDb(), &text, &names);
				for (std.basic_string* name = names._first; name < names._last; name++) _shapes.Add(StringUtil.StdToCli(name));
				std.StringVector.Free(&names);
				std.basic_string.Free(&text);
			}
			FillShapeList();
		}

		/// <summary>Shows the picture and the main dimensions of the selected shape</summary>
		private unsafe void RefreshPicture() {
			ShowShapeImage();
			std.basic_string type, name;
			std.basic_string.Assign(&type, _shapeType.ToString());
			std.basic_string.Assign(&name, _shapes[lstShape.SelectedIndex]);
			RSWShapeData data;
			Module1.GetShapeData(Module1.BazaDb(), &type, &name, &data);
			lblD.Text = LabelShape("d", data.d);
			lblW.Text = LabelShape("b", data.bf);
			std.basic_string.Free(&type);
			std.basic_string.Free(&name);
		}
	}
}
