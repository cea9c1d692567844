using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using MelneRel.Common;
using MelneRel.Data;

namespace ConnectionView
{
    /// <summary>
    /// One input of the selected connection as the grid shows it.
    /// </summary>
    public class ExtendedProperty
    {
        public string Name;
        public string Category;
        public int Index;
        public int Tab;
        public object Value;
        public string[] ValuesList = new string[0];
        public InputKind Kind;
        public bool ReadOnly;
        /// Shape type of a section.
        public int ShapeType;
        public string UnitName = "";
        public double UnitFactor = 1;

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }

    /// <summary>
    /// Grid descriptor of an ExtendedProperty; edits go back through the list.
    /// </summary>
    public class ExtendedPropertyDescriptor : PropertyDescriptor
    {
        private GridableList _list;
        private ExtendedProperty _property;

        public ExtendedPropertyDescriptor(GridableList list, ExtendedProperty property)
            : base(property.Name, new Attribute[] { new CategoryAttribute(property.Category) })
        {
            _list = list;
            _property = property;
        }

        public object CustomProperty
        {
            get { return _property; }
        }

        public override string DisplayName
        {
            get { return _property.UnitName.Length > 0 ? _property.Name + " (" + _property.UnitName + ")" : _property.Name; }
        }

        public override Type ComponentType { get { return typeof(GridableList); } }
        public override bool IsReadOnly { get { return _property.ReadOnly; } }
        public override Type PropertyType { get { return typeof(string); } }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }

        public override TypeConverter Converter
        {
            get { return _property.ValuesList.Length > 0 ? new ValuesListConverter(_property.ValuesList) : base.Converter; }
        }

        public override object GetEditor(Type editorBaseType)
        {
            if (_property.Kind == InputKind.Section && editorBaseType == typeof(UITypeEditor))
                return new ShapeEditor(_list, _property);
            return base.GetEditor(editorBaseType);
        }

        public override object GetValue(object component)
        {
            return _property.ToString();
        }

        /// A choice from a list is matched by the grid (EditListBoxProperty); anything else is written here.
        public override void SetValue(object component, object value)
        {
            if (_property.ValuesList.Length > 0)
            {
                _property.Value = value;
                return;
            }
            _list.WriteGridItem(Convert.ToString(value), _property.Index);
            // A value taken reads back as typed, so the grid raises PropertyValueChanged; the grid's handler shows its display form.
            _property.Value = _list.ChangedIndex == _property.Index ? value : _list.ReadGridItem(_property.Index);
        }
    }

    /// <summary>
    /// The choices of a list input, offered in a drop-down.
    /// </summary>
    public class ValuesListConverter : StringConverter
    {
        private string[] _values;

        public ValuesListConverter(string[] values)
        {
            _values = values;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return false; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(_values); }
    }

    /// <summary>
    /// The "..." button of a section input: asks the grid to open the shape picker.
    /// </summary>
    public class ShapeEditor : UITypeEditor
    {
        private GridableList _list;
        private ExtendedProperty _property;

        public ShapeEditor(GridableList list, ExtendedProperty property)
        {
            _list = list;
            _property = property;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return UITypeEditorEditStyle.Modal; }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _list.RequestShape(_property);
            return _property.ToString();
        }
    }

    /// <summary>
    /// The items of the group or connection selected in the grid controller, for the property grid:
    /// the loads of the selected load combination only, numbers in the current units.
    /// </summary>
    public unsafe class GridableList : ICustomTypeDescriptor
    {
        private AppControllerViewGrid* _controller;
        private RSGridItemList_Intf* _gridItems;
        private List<ExtendedProperty> _items = new List<ExtendedProperty>();
        private int _changedIndex = -1;
        private int _decimals;

        public GridableList(AppControllerViewGrid* controller, bool reload)
        {
            _controller = controller;
            _gridItems = Module1.GetGridItems(controller);
            _decimals = Module1.GetPreferences((AppControllerViewBase*)WorkSpace.PreferencesController)->DecimalsInGrid;
            int tab = controller->GetSelectedCombinationIndex();
            for (int i = 0; i < _gridItems->GetCount(); i++)
            {
                if (_gridItems->GetTab(i) >= 0 && _gridItems->GetTab(i) != tab)
                    continue;
                ExtendedProperty item = new ExtendedProperty();
                item.Index = i;
                item.Tab = _gridItems->GetTab(i);
                item.Kind = _gridItems->GetKind(i);
                item.ReadOnly = Module1.GetGridItemState(controller, i) != 0;
                std.basic_string text;
                item.Name = StringUtil.StdToCli(_gridItems->GetName(i, &text));
                item.Category = StringUtil.StdToCli(_gridItems->GetCategory(i, &text));
                string values = StringUtil.StdToCli(_gridItems->GetValues(i, &text));
                if (item.Kind == InputKind.List)
                    item.ValuesList = values.Split(';');
                if (item.Kind == InputKind.Section)
                    item.ShapeType = int.Parse(values);
                StruUnitInfo* unit = Module1.GetGridUnitInfo(controller, _gridItems->GetUnit(i, &text));
                item.UnitName = StringUtil.StdToCli(&unit->Name);
                item.UnitFactor = unit->Factor;
                std.basic_string.Free(&text);
                _items.Add(item);
                item.Value = ReadGridItem(i);
            }
        }

        /// The grid opens the shape picker for a section.
        public event Action<ExtendedProperty> EditShape;

        public void RequestShape(ExtendedProperty item)
        {
            if (EditShape != null)
                EditShape(item);
        }

        public int ChangedIndex
        {
            get { return _changedIndex; }
        }

        /// Reads the items' values again (after a rename of the connection).
        public void RefreshTitle()
        {
            foreach (ExtendedProperty item in _items)
                item.Value = ReadGridItem(item.Index);
        }

        private ExtendedProperty Item(int index)
        {
            return _items.Find(item => item.Index == index);
        }

        /// Writes a value typed in the current units; a value the engine refuses is not taken and the user is told why.
        public void WriteGridItem(string value, int index)
        {
            ExtendedProperty item = Item(index);
            string text = value == null ? "" : value.Trim();
            double number;
            if (item.Kind == InputKind.Number && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                text = (number / item.UnitFactor).ToString("R", CultureInfo.InvariantCulture);
            RSGridItemValue gridValue;
            std.basic_string.Assign(&gridValue.Text, text);
            ValidateGridItemResult result;
            Module1.ValidateGridItem(_controller, &result, index, &gridValue);
            _changedIndex = -1;
            if (!result.IsValid)
                MessageBox.Show(StringUtil.StdToCli(&result.Message), "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (_gridItems->SetValue(index, &gridValue))
                _changedIndex = index;
            std.basic_string.Free(&result.Message);
            std.basic_string.Free(&gridValue.Text);
        }

        /// The value as the grid shows it: a number in the current units with the preference's decimals.
        public object ReadGridItem(int index)
        {
            ExtendedProperty item = Item(index);
            std.basic_string text;
            string value = StringUtil.StdToCli(_gridItems->GetValue(index, &text));
            std.basic_string.Free(&text);
            double number;
            if (item.Kind == InputKind.Number && item.UnitName.Length > 0 && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return (number * item.UnitFactor).ToString("F" + _decimals, CultureInfo.InvariantCulture);
            return value;
        }

        public string PropertyName(int index)
        {
            ExtendedProperty item = Item(index);
            return item == null ? "" : item.Name;
        }

        public int TabIndex(int index)
        {
            ExtendedProperty item = Item(index);
            return item == null ? -1 : item.Tab;
        }

        #region ICustomTypeDescriptor
        public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
        public string GetClassName() { return null; }
        public string GetComponentName() { return null; }
        public TypeConverter GetConverter() { return null; }
        public EventDescriptor GetDefaultEvent() { return null; }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return null; }
        public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection lResult = new PropertyDescriptorCollection(null);
            foreach (ExtendedProperty lItem in _items)
            {
                lResult.Add(new ExtendedPropertyDescriptor(this, lItem));
            }
            return lResult;
        }
        #endregion
    }
}
