/*
 * Presents a runtime list of PropertySpec entries to TypeDescriptor, and so to a PropertyGrid, as
 * if they were real properties of the bag. The bag stores no values. Each nested
 * PropertySpecDescriptor forwards a read or write to OnGetValue or OnSetValue, which raise the
 * GetValue or SetValue event for the owner to answer. GetProperties rebuilds the descriptors from
 * Properties on every call, so specs added before the grid next asks appear then.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace DrareDor
{
    /// <summary>
    /// One property a PropertyBag shows in a PropertyGrid: its name, type, category, description
    /// and any attributes, such as ReadOnlyAttribute.
    /// </summary>
    public class PropertySpec
    {
        public string Name;
        public Type Type;
        public string Category;
        public string Description;
        /// <summary>
        /// Left null by the constructor. Assign it before the grid asks for properties, because a
        /// descriptor copies it when built. Include ReadOnlyAttribute.Yes to make the property
        /// read-only.
        /// </summary>
        public Attribute[] Attributes;

        public PropertySpec(string name, Type type, string category, string description)
        {
            Name = name;
            Type = type;
            Category = category;
            Description = description;
        }
    }

    /// <summary>
    /// Carries the property being read or written, and its value.
    /// </summary>
    public class PropertySpecEventArgs : EventArgs
    {
        public PropertySpec Property;
        /// <summary>
        /// On a read this starts null and a GetValue handler must set it; on a write it holds the
        /// new value.
        /// </summary>
        public object Value;

        public PropertySpecEventArgs(PropertySpec property, object value)
        {
            Property = property;
            Value = value;
        }
    }

    /// <summary>
    /// An object whose properties are the specs in Properties. A PropertyGrid reads and writes
    /// them through GetValue and SetValue.
    /// </summary>
    public class PropertyBag : ICustomTypeDescriptor
    {
        public class PropertySpecCollection : CollectionBase
        {
            public void Add(PropertySpec spec)
            {
                // No check for duplicate names, so two specs with one name both become
                // descriptors.
                List.Add(spec);
            }
        }

        private class PropertySpecDescriptor : PropertyDescriptor
        {
            private PropertyBag bag;
            private PropertySpec spec;

            public PropertySpecDescriptor(PropertySpec spec, PropertyBag bag)
                : base(spec.Name, spec.Attributes)
            {
                this.bag = bag;
                this.spec = spec;
            }

            public override Type ComponentType { get { return bag.GetType(); } }
            public override bool IsReadOnly { get { return Attributes.Contains(ReadOnlyAttribute.Yes); } }
            public override Type PropertyType { get { return spec.Type; } }
            public override string Category { get { return spec.Category; } }
            public override string Description { get { return spec.Description; } }
            /// <summary>
            /// No reset and no serialization, so a designer never offers Reset or persists the
            /// value.
            /// </summary>
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                // A handler fills e.Value; with no GetValue subscriber the grid gets null. The
                // component argument is not used, so the read always goes to the bag given at
                // construction.
                PropertySpecEventArgs e = new PropertySpecEventArgs(spec, null);
                bag.OnGetValue(e);
                return e.Value;
            }

            public override void SetValue(object component, object value)
            {
                // With no SetValue subscriber the new value is dropped.
                bag.OnSetValue(new PropertySpecEventArgs(spec, value));
            }
        }

        public PropertySpecCollection Properties = new PropertySpecCollection();

        public event PropertySpecEventHandler GetValue;
        public event PropertySpecEventHandler SetValue;

        protected virtual void OnGetValue(PropertySpecEventArgs e)
        {
            if (GetValue != null) GetValue(this, e);
        }

        protected virtual void OnSetValue(PropertySpecEventArgs e)
        {
            if (SetValue != null) SetValue(this, e);
        }

        #region ICustomTypeDescriptor

        /// <summary>
        /// The attributes filter is ignored. Descriptors come out in the order the specs were
        /// added.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
            foreach (PropertySpec spec in Properties)
            {
                props.Add(new PropertySpecDescriptor(spec, this));
            }
            return props;
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        /// <summary>
        /// These pass true for noCustomTypeDesc, so TypeDescriptor describes the class itself
        /// rather than calling back into this interface.
        /// </summary>
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        /// <summary>
        /// Every descriptor this bag hands out reads and writes through the bag itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        #endregion
    }
}
