/*
 * Hosts a property grid that shows the project, the selected group or the selected connection,
 * depending on what the unmanaged controller reports as selected in the explorer. Workspace events
 * lead to RefreshGrid, SelectionChanged or ProjectChanged, which call ReloadGrid; ReloadGrid
 * builds the gridable object and hands it to the grid. Before a refresh, SaveState records
 * expanded property names and the scroll position in a GridState keyed by connection ID, and
 * SetState restores them after the new object is shown. Selection is synced both ways through
 * SelectedItemChanged, and grid undo/redo presses are re-raised as TryUndo/TryRedo.
 */
namespace ConnectionView;

using MelneRel;
using MelneRel.Common;
using MelneRel.Data;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

public partial class ConnectionGrid : UserControl
{
	/// <summary>
	/// Taken from WorkSpace.GridController in the constructor; asked what the explorer has
	/// selected, which connection is selected and which combination index is active.
	/// </summary>
	private unsafe AppControllerViewGrid* _controller;

	private Container components;

	private FormatedGrid propertyGrid1;

	private TabControl GridTabs;

	/// <summary>
	/// The list shown for a group or connection; ShowProject sets it to null, so index-based
	/// selection and RefreshGrid options 1 and 2 do nothing while the project is shown.
	/// </summary>
	private GridableList gList;

	private bool _checkChanges;

	/// <summary>
	/// SelectInGrid clears this while it selects an item itself, so
	/// propertyGrid1_SelectedGridItemChanged does not broadcast that selection back to the
	/// workspace.
	/// </summary>
	private bool _raiseSelectionEvent;

	private bool _expertMode;

	private NumberFormatInfo _formatInfo;

	/// <summary>
	/// Saved expansion and scroll state; its Id is a connection ID, or -1 for the project, a group
	/// or the initial state.
	/// </summary>
	private GridState _gridState;

	private EventHandler _tryUndo;

	private EventHandler _tryRedo;

	public event EventHandler TryUndo
	{
		// Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
		// calls cannot lose a handler.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add => _tryUndo = (EventHandler)Delegate.Combine(_tryUndo, value);
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove => _tryUndo = (EventHandler)Delegate.Remove(_tryUndo, value);
	}

	protected void raise_TryUndo(object sender, EventArgs e)
	{
		// With no subscribers the null-conditional call does nothing.
		this._tryUndo?.Invoke(sender, e);
	}

	public event EventHandler TryRedo
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add => _tryRedo = (EventHandler)Delegate.Combine(_tryRedo, value);
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove => _tryRedo = (EventHandler)Delegate.Remove(_tryRedo, value);
	}

	protected void raise_TryRedo(object sender, EventArgs e)
	{
		this._tryRedo?.Invoke(sender, e);
	}

	public unsafe ConnectionGrid()
	{
		try
		{
			_controller = WorkSpace.GridController;
			_checkChanges = true;
			_gridState = new GridState(-1);
			_raiseSelectionEvent = true;
			_formatInfo = new NumberFormatInfo();
			propertyGrid1 = new FormatedGrid();
			GridTabs = new TabControl();
			// Layout is suspended while the child controls are configured and added, then resumed
			// once without forcing an immediate layout.
			SuspendLayout();
			propertyGrid1.CommandsVisibleIfAvailable = true;
			propertyGrid1.Dock = DockStyle.Fill;
			propertyGrid1.HelpBackColor = SystemColors.Window;
			propertyGrid1.HelpForeColor = SystemColors.WindowText;
			propertyGrid1.LargeButtons = false;
			propertyGrid1.LineColor = SystemColors.ScrollBar;
			propertyGrid1.Location = new Point(0, 0);
			propertyGrid1.Name = "propertyGrid1";
			propertyGrid1.PropertySort = PropertySort.Categorized;
			propertyGrid1.Size = new Size(336, 376);
			propertyGrid1.TabIndex = 1;
			propertyGrid1.Text = "propertyGrid1";
			propertyGrid1.ToolbarVisible = false;
			propertyGrid1.ViewBackColor = SystemColors.Window;
			propertyGrid1.ViewForeColor = SystemColors.WindowText;
			propertyGrid1.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(propertyGrid1_SelectedGridItemChanged);
			propertyGrid1.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid1_PropertyValueChanged);
			propertyGrid1.UndoItemPressed += new EventHandler(propertyGrid1_Undo);
			propertyGrid1.RedoItemPressed += new EventHandler(propertyGrid1_Redo);
			GridTabs.Dock = DockStyle.Top;
			GridTabs.Visible = false;
			GridTabs.Location = new Point(0, 0);
			GridTabs.Name = "GridTabs";
			GridTabs.Size = new Size(296, 22);
			GridTabs.TabIndex = 0;
			BackColor = SystemColors.Control;
			Controls.Add(propertyGrid1);
			// GridTabs is added after the grid, so it is docked first at the top and the Fill grid
			// takes the space below it.
			Controls.Add(GridTabs);
			Location = new Point(0, 23);
			Name = "ConnectionGrid";
			Size = new Size(336, 376);
			ResumeLayout(false);
			// Each subscription here is removed in ReleaseResources; the two lists must stay in
			// step or the workspace keeps a reference to a disposed control.
			WorkSpace.EventsManager.SelectionChanged += SelectionChanged;
			WorkSpace.EventsManager.ProjectDataChanged += SelectionChanged;
			WorkSpace.EventsManager.PreferencesChanged += SelectionChanged;
			WorkSpace.EventsManager.LoadCombinationChanged += RefreshGrid;
			WorkSpace.EventsManager.ProjectUnitsChanged += RefreshGrid;
			WorkSpace.EventsManager.ProjectCreated += ProjectChanged;
			WorkSpace.EventsManager.ProjectLoaded += ProjectChanged;
			WorkSpace.EventsManager.SelectedItemChanged += SelectedItem_Changed;
			WorkSpace.EventsManager.GridSourceChanged += RefreshGrid;
			// The control starts out showing the project, or stays empty when the controller has
			// no hosting project.
			ShowProject();
		}
		catch (Exception)
		{
			// A failure during construction disposes the partly built control before the exception
			// is rethrown.
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// Called from Dispose(true); removes the same nine handlers that the constructor attached.
	/// </summary>
	private void ReleaseResources()
	{
		if (components != null)
		{
			components.Dispose();
		}
		WorkSpace.EventsManager.SelectionChanged -= SelectionChanged;
		WorkSpace.EventsManager.ProjectDataChanged -= SelectionChanged;
		WorkSpace.EventsManager.PreferencesChanged -= SelectionChanged;
		WorkSpace.EventsManager.LoadCombinationChanged -= RefreshGrid;
		WorkSpace.EventsManager.ProjectUnitsChanged -= RefreshGrid;
		WorkSpace.EventsManager.ProjectCreated -= ProjectChanged;
		WorkSpace.EventsManager.ProjectLoaded -= ProjectChanged;
		WorkSpace.EventsManager.SelectedItemChanged -= SelectedItem_Changed;
		WorkSpace.EventsManager.GridSourceChanged -= RefreshGrid;
	}

	/// <summary>
	/// Option -1 reloads and reselects the current item; 0 rebuilds the tabs and reloads; 1 rebinds
	/// the existing list and selects its ChangedIndex; 2 refreshes only the title; any other value
	/// just repaints. Nothing happens when the grid shows no object, and SaveState runs first so
	/// the rebuilt view can be restored.
	/// </summary>
	public void RefreshGrid(int Option)
	{
		if (propertyGrid1.SelectedObject == null)
		{
			return;
		}
		SaveState();
		_ = propertyGrid1.SelectedGridItem.Expanded;
		if (Option == -1)
		{
			// Captured before the reload so the same item can be selected again once the grid has
			// been rebuilt.
			int currentIndex = propertyGrid1._currentIndex;
			ReloadGrid(Reload: true);
			if (gList != null)
			{
				SelectInGrid(currentIndex);
			}
		}
		else if (Option == 0)
		{
			SetGridTabs();
			ReloadGrid(Reload: true);
		}
		else if (Option == 1)
		{
			if (gList != null)
			{
				// Setting SelectedObject again makes the grid rebuild its items from the same list
				// object.
				propertyGrid1.SelectedObject = gList;
				SetState();
				SelectInGrid(gList.ChangedIndex);
			}
		}
		else if (Option == 2)
		{
			gList?.RefreshTitle();
		}
		propertyGrid1.Refresh();
	}

	public void RefreshGrid(object sender, RcEventArgs re)
	{
		// Item 0, a full tab rebuild, is accepted only from a GridableList sender; other values
		// pass from any sender, so Item 2 from anywhere refreshes the title.
		if (re.Item == 0 && sender.GetType() != typeof(GridableList))
		{
			return;
		}
		RefreshGrid(re.Item);
	}

	public void ProjectChanged(object sender, RcEventArgs re)
	{
		// Events this control raised itself are ignored.
		if (sender != this)
		{
			SetGridTabs();
			ReloadGrid(Reload: true);
		}
	}

	public void SelectTab(int tabIndex)
	{
		// Tab Tags hold combination indices; nothing changes when the tabs are hidden, when the
		// requested tab is already selected, or when no tab carries the index.
		if (!GridTabs.Visible || (int)GridTabs.SelectedTab.Tag == tabIndex)
		{
			return;
		}
		IEnumerator enumerator = GridTabs.TabPages.GetEnumerator();
		while (enumerator.MoveNext())
		{
			TabPage current = (TabPage)enumerator.Current;
			if ((int)current.Tag == tabIndex)
			{
				GridTabs.SelectedTab = current;
				break;
			}
		}
	}

	public void Clear()
	{
		propertyGrid1.SelectedObject = null;
	}

	/// <summary>
	/// Expansion is restored for any selection, but the scroll position only for a connection or
	/// group. The scroll bar is found by type name inside the grid's internal view, is set only
	/// when the saved value is within its range, and any exception is swallowed, so restoring is
	/// best effort.
	/// </summary>
	private unsafe void SetState()
	{
		try
		{
			if (_gridState == null)
			{
				return;
			}
			ExpandGrid();
			if (_controller == null || (_controller->SelectedInExplorer() != T_TypeSelectedInExplorer.TSIE_CONNECTION && _controller->SelectedInExplorer() != T_TypeSelectedInExplorer.TSIE_GROUP))
			{
				return;
			}
			IEnumerator enumerator = propertyGrid1.Controls.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Control gridView = (Control)enumerator.Current;
				if (!gridView.GetType().ToString().Equals("System.Windows.Forms.PropertyGridInternal.PropertyGridView"))
				{
					continue;
				}
				IEnumerator enumerator2 = gridView.Controls.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					Control child = (Control)enumerator2.Current;
					if (child.GetType().ToString().Equals("System.Windows.Forms.VScrollBar"))
					{
						VScrollBar scrollBar = (VScrollBar)child;
						if (_gridState.ScrollPos <= scrollBar.Maximum && _gridState.ScrollPos >= scrollBar.Minimum)
						{
							scrollBar.Value = _gridState.ScrollPos;
							gridView.Refresh();
							return;
						}
					}
				}
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Replaces the saved state with a new one for the selected connection's ID, records expanded
	/// items from the root down, then stores the value of the first vertical scroll bar in the
	/// grid's internal view. Errors are swallowed.
	/// </summary>
	private unsafe void SaveState()
	{
		try
		{
			if (_controller == null || (_controller->SelectedInExplorer() != T_TypeSelectedInExplorer.TSIE_CONNECTION && _controller->SelectedInExplorer() != T_TypeSelectedInExplorer.TSIE_GROUP) || _controller->GetSelectedConnection() == null)
			{
				return;
			}
			int id = _controller->GetSelectedConnection()->ID();
			_gridState = new GridState(id);
			CheckGridItem(Root());
			IEnumerator enumerator = propertyGrid1.Controls.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Control gridView = (Control)enumerator.Current;
				if (!gridView.GetType().ToString().Equals("System.Windows.Forms.PropertyGridInternal.PropertyGridView"))
				{
					continue;
				}
				IEnumerator enumerator2 = gridView.Controls.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					Control child = (Control)enumerator2.Current;
					if (child.GetType().ToString().Equals("System.Windows.Forms.VScrollBar"))
					{
						VScrollBar scrollBar = (VScrollBar)child;
						_gridState.ScrollPos = scrollBar.Value;
						return;
					}
				}
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Depth-first walk; items that are not expandable end the walk on their branch. Only items
	/// with a property descriptor are recorded, which leaves out the root and categories.
	/// </summary>
	private void CheckGridItem(GridItem item)
	{
		if (item == null || !item.Expandable)
		{
			return;
		}
		if (item.Expanded && item.PropertyDescriptor != null)
		{
			_gridState.AddExpanded(item.PropertyDescriptor.Name);
		}
		int index = 0;
		if (0 < item.GridItems.Count)
		{
			do
			{
				CheckGridItem(item.GridItems[index]);
				index++;
			}
			while (index < item.GridItems.Count);
		}
	}

	/// <summary>
	/// Mirrors CheckGridItem: expands each item whose property name was recorded, then walks its
	/// children.
	/// </summary>
	private void ExpandGridItem(GridItem item)
	{
		if (item == null || !item.Expandable)
		{
			return;
		}
		if (item.PropertyDescriptor != null && _gridState.IsExpanded(item.PropertyDescriptor.Name))
		{
			item.Expanded = true;
		}
		int index = 0;
		if (0 < item.GridItems.Count)
		{
			do
			{
				ExpandGridItem(item.GridItems[index]);
				index++;
			}
			while (index < item.GridItems.Count);
		}
	}

	/// <summary>
	/// Invoked through the EditShape event that ShowConnection attaches. The dialog is preset with
	/// the shape type as its filter and the current title; cancelling or choosing the same title
	/// changes nothing. Otherwise the new title is written at the property's index, read back as
	/// the value, and the value-changed handler is called with null event args.
	/// </summary>
	private void EditShapeProperty(ExtendedProperty ExProperty)
	{
		DialogSelectShape dialog = new DialogSelectShape();
		dialog.ShapeType = ExProperty.ShapeType;
		dialog.Filter = ExProperty.ShapeType.ToString();
		dialog.ShapeDbName = "";
		dialog.ShapeTitle = ExProperty.ToString();
		dialog.FormTitle = "Select " + ExProperty.Name;
		if (dialog.ShowDialog(FindForm()) != DialogResult.OK || dialog.ShapeTitle.Equals(ExProperty.ToString()))
		{
			return;
		}
		gList.WriteGridItem(dialog.ShapeTitle, ExProperty.Index);
		ExProperty.Value = gList.ReadGridItem(ExProperty.Index);
		propertyGrid1.Refresh();
		propertyGrid1_PropertyValueChanged(this, null);
	}

	private void EditListBoxProperty(ExtendedProperty ExProperty)
	{
		// The current text is matched against ValuesList without regard to case, and the list's
		// own spelling is written, so "steel" matching "Steel" stores "Steel"; with no match
		// nothing is written.
		string sValue = ExProperty.ToString();
		for (int index = 0; index < ExProperty.ValuesList.Length; index++)
		{
			if (ExProperty.ValuesList[index].ToLower().Equals(sValue.ToLower()))
			{
				gList.WriteGridItem(Convert.ToString(ExProperty.ValuesList[index]), ExProperty.Index);
				propertyGrid1.Refresh();
				ExProperty.Value = gList.ReadGridItem(ExProperty.Index);
				return;
			}
		}
	}

	private void propertyGrid1_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
	{
		// The root and categories are skipped; only ExtendedProperty items broadcast their index,
		// and not while _raiseSelectionEvent is false.
		if (e.NewSelection.GridItemType != GridItemType.Category && e.NewSelection.GridItemType != GridItemType.Root)
		{
			if (e.NewSelection.PropertyDescriptor.GetType().Equals(typeof(ExtendedPropertyDescriptor)) && _raiseSelectionEvent && (e.NewSelection.PropertyDescriptor as ExtendedPropertyDescriptor)?.CustomProperty is ExtendedProperty extendedProperty)
			{
				WorkSpace.EventsManager.RaiseSelectedItemChanged(this, extendedProperty.Index);
			}
		}
	}

	private unsafe void GridTabs_SelectedIndexChanged(object sender, EventArgs e)
	{
		// When a different combination is chosen, the scroll position is reset to the top and the
		// current index is cleared so the old position is not applied; then the controller is
		// updated, the grid is rebuilt without Reload, and LoadCombinationChanged is raised with
		// this control as sender.
		int tabIndex = (int)GridTabs.SelectedTab.Tag;
		if (_gridState != null && _controller->GetSelectedCombinationIndex() != tabIndex)
		{
			_gridState.ScrollPos = 0;
			propertyGrid1._currentIndex = -1;
		}
		_controller->SetSelectedCombinationIndex(tabIndex);
		ReloadGrid(Reload: false);
		WorkSpace.EventsManager.RaiseLoadCombinationChanged(this);
	}

	/// <summary>
	/// Climbs parents from the selected item to the root; returns null when nothing is selected.
	/// </summary>
	private GridItem Root()
	{
		GridItem item = propertyGrid1.SelectedGridItem;
		if (item == null)
		{
			return null;
		}
		if (item.GridItemType != GridItemType.Root)
		{
			do
			{
				item = item.Parent;
			}
			while (item.GridItemType != GridItemType.Root);
		}
		return item;
	}

	private void SelectedItem_Changed(object sender, RcEventArgs re)
	{
		// Own events and negative indices are ignored.
		if (sender != this)
		{
			int item = re.Item;
			if (item >= 0)
			{
				SelectInGrid(item);
			}
		}
	}

	private void propertyGrid1_Undo(object sender, EventArgs e)
	{
		// Re-raised with this control as sender and null args.
		raise_TryUndo(this, null);
	}

	private void propertyGrid1_Redo(object sender, EventArgs e)
	{
		raise_TryRedo(this, null);
	}

	/// <summary>
	/// Recursive search by property name. Categories and ordinary items are both searched below. On
	/// a match, every ancestor below the root is expanded, the item is selected and expanded if it
	/// can be, and the grid gets focus. The break ends only the current level, so outer levels keep
	/// searching.
	/// </summary>
	private void SelectItem(string Name, GridItem ParentItem)
	{
		IEnumerator enumerator = ParentItem.GridItems.GetEnumerator();
		while (enumerator.MoveNext())
		{
			GridItem item = (GridItem)enumerator.Current;
			if (item.GridItemType == GridItemType.Category)
			{
				SelectItem(Name, item);
				continue;
			}
			if (item.PropertyDescriptor.Name.Equals(Name))
			{
				GridItem parent = item.Parent;
				do
				{
					parent.Expanded = true;
					parent = parent.Parent;
				}
				while (parent.GridItemType != GridItemType.Root);
				item.Select();
				if (item.Expandable)
				{
					item.Expanded = true;
				}
				propertyGrid1.Select();
				break;
			}
			SelectItem(Name, item);
		}
	}

	/// <summary>
	/// Maps the index to a property name and tab through gList and switches to that tab before
	/// searching from the root.
	/// </summary>
	private void SelectItem(int Index)
	{
		if (Index >= 0 && gList != null)
		{
			string name = gList.PropertyName(Index);
			int tabIndex = gList.TabIndex(Index);
			SelectTab(tabIndex);
			propertyGrid1.Focus();
			SelectItem(name, Root());
		}
	}

	private void SelectItem(string Name)
	{
		SelectItem(Name, Root());
	}

	/// <summary>
	/// Acts only for a connection or group; echo events are suppressed during the selection, and
	/// the control takes focus unless the index is 0.
	/// </summary>
	private unsafe void SelectInGrid(int Index)
	{
		if (_controller->SelectedInExplorer() == T_TypeSelectedInExplorer.TSIE_CONNECTION || _controller->SelectedInExplorer() == T_TypeSelectedInExplorer.TSIE_GROUP)
		{
			_raiseSelectionEvent = false;
			if (Index != 0)
			{
				Focus();
			}
			SelectItem(Index);
			_raiseSelectionEvent = true;
		}
	}

	/// <summary>
	/// Shared by the selection, project-data and preferences events; the current index is cleared
	/// so no stale item is reselected after the rebuild.
	/// </summary>
	private void SelectionChanged(object sender, RcEventArgs re)
	{
		if (sender != this)
		{
			propertyGrid1._currentIndex = -1;
			SetGridTabs();
			ReloadGrid(Reload: true);
		}
	}

	private unsafe void ReloadGrid(bool Reload)
	{
		// The grid is cleared first, so an unhandled selection type leaves it empty.
		propertyGrid1.SelectedObject = null;
		switch (_controller->SelectedInExplorer())
		{
		case T_TypeSelectedInExplorer.TSIE_APPROOT:
		case T_TypeSelectedInExplorer.TSIE_PROJECTROOT:
		case T_TypeSelectedInExplorer.TSIE_MEMBER:
			ShowProject();
			break;
		case T_TypeSelectedInExplorer.TSIE_GROUP:
			ShowGroup(Reload);
			break;
		case T_TypeSelectedInExplorer.TSIE_CONNECTION:
			ShowConnection(Reload);
			break;
		default:
			Clear();
			break;
		}
	}

	private unsafe void ShowProject()
	{
		gList = null;
		// Project files with FormatVersion below 2 get the native view; for example, version 1
		// gets the native view and version 2 gets the DALDEVAN view.
		AppProject* project = _controller != null ? _controller->GetHostingProject() : null;
		if (project != null)
		{
			_gridState = new GridState(-1);
			if (project->FormatVersion() < 2)
			{
				propertyGrid1.SelectedObject = new GridableProjectNative(project);
			}
			else
			{
				propertyGrid1.SelectedObject = new GridableProjectDALDEVAN(project);
			}
		}
	}

	private unsafe void ShowGroup(bool Reload)
	{
		if (_controller != null)
		{
			// Any saved expansion and scroll state is discarded before SetState runs.
			_gridState = new GridState(-1);
			GridableList list = new GridableList(_controller, Reload);
			gList = list;
			propertyGrid1.SelectedObject = list;
			SetState();
		}
	}

	private unsafe void ShowConnection(bool Reload)
	{
		AppControllerViewGrid* controller = _controller;
		if (controller != null)
		{
			Connection* connection = controller->GetSelectedConnection();
			if (connection != null)
			{
				int id = connection->ID();
				// State is kept only for the same connection: state saved for connection 7
				// survives a reload of connection 7, but selecting connection 9 replaces it with
				// fresh state for 9.
				if (_gridState.Id != id)
				{
					int selectedId = controller->GetSelectedConnection()->ID();
					_gridState = new GridState(selectedId);
				}
			}
			GridableList list = new GridableList(_controller, Reload);
			list.EditShape += EditShapeProperty;
			gList = list;
			propertyGrid1.SelectedObject = list;
			SetState();
		}
	}

	/// <summary>
	/// Every top-level category is expanded, then the saved expansion is applied beneath it.
	/// </summary>
	private void ExpandGrid()
	{
		GridItem root = Root();
		if (root == null)
		{
			return;
		}
		IEnumerator enumerator = root.GridItems.GetEnumerator();
		while (enumerator.MoveNext())
		{
			GridItem item = (GridItem)enumerator.Current;
			if (item.GridItemType == GridItemType.Category)
			{
				item.Expanded = true;
				ExpandGridItem(item);
			}
		}
	}

	/// <summary>
	/// Depth-first search by property descriptor name; returns the first match or null.
	/// </summary>
	private GridItem FindGridItem(string Name, GridItem ParentItem)
	{
		GridItem found = null;
		if (ParentItem != null)
		{
			IEnumerator enumerator = ParentItem.GridItems.GetEnumerator();
			while (enumerator.MoveNext())
			{
				GridItem item = (GridItem)enumerator.Current;
				if (Name == item.PropertyDescriptor.Name)
				{
					return item;
				}
				found = FindGridItem(Name, item);
				if (found != null)
				{
					return found;
				}
			}
		}
		return found;
	}

	/// <summary>
	/// Climbs to the root and searches below each top-level item; the top-level items themselves
	/// are not compared.
	/// </summary>
	private GridItem FindGridItem(string Name)
	{
		GridItem root = propertyGrid1.SelectedGridItem;
		GridItem found = null;
		if (root != null)
		{
			if (root.Parent != null)
			{
				do
				{
					root = root.Parent;
				}
				while (root.Parent != null);
			}
			IEnumerator enumerator = root.GridItems.GetEnumerator();
			while (enumerator.MoveNext())
			{
				GridItem item = (GridItem)enumerator.Current;
				found = FindGridItem(Name, item);
				if (found != null)
				{
					return found;
				}
			}
		}
		return found;
	}

	/// <summary>
	/// Matches by labels only two levels deep: a child whose label equals the target's and whose
	/// top-level parent has the target's parent label. The last match wins, and a null target
	/// returns the selected item.
	/// </summary>
	private GridItem FindGridItem(GridItem itemToFind)
	{
		GridItem root = propertyGrid1.SelectedGridItem;
		if (itemToFind == null)
		{
			return root;
		}
		GridItem found = null;
		if (root != null)
		{
			if (root.Parent != null)
			{
				do
				{
					root = root.Parent;
				}
				while (root.Parent != null);
			}
			IEnumerator enumerator = root.GridItems.GetEnumerator();
			while (enumerator.MoveNext())
			{
				GridItem item = (GridItem)enumerator.Current;
				if (itemToFind.Parent != null && itemToFind.Parent.Label == item.Label)
				{
					IEnumerator enumerator2 = item.GridItems.GetEnumerator();
					while (enumerator2.MoveNext())
					{
						GridItem child = (GridItem)enumerator2.Current;
						if (itemToFind.Label == child.Label)
						{
							found = child;
						}
					}
				}
			}
		}
		return found;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				// Base disposal runs in finally, so it still happens if removing handlers throws.
				ReleaseResources();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
