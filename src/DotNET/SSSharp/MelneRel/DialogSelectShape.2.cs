using System;
using System.Collections.Generic;

namespace MelneRel {
	public partial class DialogSelectShape {
		/// <summary>Fills the list of shape libraries</summary>
		private void FillLibCombo() {
			cmbLib.Items.Clear();
			if (_libs != null) {
				foreach (ShapeLib lib in _libs) cmbLib.Items.Add(lib.Title);
			}
			if (cmbLib.Items.Count > 0) cmbLib.SelectedIndex = 0;
			else PrepareShapeList();
		}

		/// <summary>Fills the shapes of the selected type</summary>
		private void PrepareShapeList() {
			FillShapeList();
		}

		private void RefreshPicture() {
			ShowShapeImage();
		}
	}
}
