namespace ConnectionView;

using MelneRel.Common;
using MelneRel.Data;
using System;
using System.Windows.Forms;

public partial class ConnectionGrid
{
	/// One tab for each load combination while a connection is shown.
	private unsafe void SetGridTabs()
	{
		GridTabs.SelectedIndexChanged -= GridTabs_SelectedIndexChanged;
		GridTabs.TabPages.Clear();
		if (_controller != null && _controller->SelectedInExplorer() == T_TypeSelectedInExplorer.TSIE_CONNECTION)
		{
			std.LoadCombVector combs;
			Module1.GetActions(WorkSpace.ShellController, &combs);
			for (StruLoadComb** comb = combs._first; comb < combs._last; comb++)
			{
				TabPage page = new TabPage(StringUtil.StdToCli(&(*comb)->name));
				page.Tag = (*comb)->id;
				GridTabs.TabPages.Add(page);
				if ((*comb)->id == _controller->GetSelectedCombinationIndex())
				{
					GridTabs.SelectedTab = page;
				}
			}
			Module1.TidyLoadCombVector(&combs);
		}
		GridTabs.Visible = GridTabs.TabPages.Count > 1;
		GridTabs.SelectedIndexChanged += GridTabs_SelectedIndexChanged;
	}

	private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
	{
		ExtendedPropertyDescriptor descriptor = e == null ? null : e.ChangedItem.PropertyDescriptor as ExtendedPropertyDescriptor;
		ExtendedProperty changed = descriptor == null ? null : (ExtendedProperty)descriptor.CustomProperty;
		if (gList != null && changed != null && changed.ValuesList.Length > 0)
		{
			EditListBoxProperty(changed);
			if (!changed.ToString().Equals(gList.ReadGridItem(changed.Index)))
			{
				gList.WriteGridItem(changed.ToString(), changed.Index);
				changed.Value = gList.ReadGridItem(changed.Index);
			}
		}
		if (gList != null && gList.ChangedIndex >= 0)
		{
			propertyGrid1._currentIndex = gList.ChangedIndex;
			if (changed != null)
				changed.Value = gList.ReadGridItem(changed.Index);
			WorkSpace.EventsManager.RaiseValueChanged(gList, 1);
			if (changed != null && changed.Kind == InputKind.Text)
				WorkSpace.EventsManager.RaiseConnectionTitleChanged(this, changed.ToString());
		}
	}
}
