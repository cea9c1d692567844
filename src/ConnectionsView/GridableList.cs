using System;
using System.Collections.Generic;
using System.ComponentModel;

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

        public override Type ComponentType { get { return typeof(GridableList); } }
        public override bool IsReadOnly { get { return false; } }
        public override Type PropertyType { get { return typeof(string); } }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }

        public override object GetValue(object component)
        {
            return _property.ToString();
        }

        public override void SetValue(object component, object value)
        {
            _list.WriteGridItem(Convert.ToString(value), _property.Index);
            _property.Value = _list.ReadGridItem(_property.Index);
        }
    }

    /// <summary>
    /// The inputs of the connection selected in the grid controller, for the property grid.
    /// </summary>
    public unsafe class GridableList : ICustomTypeDescriptor
    {
        private AppControllerViewGrid* _controller;
        private List<ExtendedProperty> _items = new List<ExtendedProperty>();
        private int _changedIndex = -1;

        public GridableList(AppControllerViewGrid* controller, bool reload)
        {
            _controller = controller;
        }

        public int ChangedIndex
        {
            get { return _changedIndex; }
        }

        public void RefreshTitle()
        {
        }

        public void WriteGridItem(string value, int index)
        {
            _items[index].Value = value;
            _changedIndex = index;
        }

        public object ReadGridItem(int index)
        {
            return _items[index].Value;
        }

        public string PropertyName(int index)
        {
            return _items[index].Name;
        }

        public int TabIndex(int index)
        {
            return _items[index].Tab;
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
