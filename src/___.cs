/*
 * Defines a form that acts as its own type descriptor, so designers and property grids asking
 * TypeDescriptor about it can be shown a reduced list of properties and events. Each descriptor
 * query is forwarded to TypeDescriptor's default reflection. The property and event results then
 * go through a name filter driven by two exclusion arrays. Four size and color members are
 * redeclared to attach category, display name and description attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace Elsanex
{
    public class فرم : Form , ICustomTypeDescriptor
    {
        /// <summary>
        /// Property names to hide from property queries. While this is null, FilterProperties keeps
        /// every property. Matching is exact and case-sensitive.
        /// </summary>
        private string[] _excludeBrowsableProperties;
        /// <summary>
        /// Event names to hide, matched the same way. A null array keeps all events.
        /// </summary>
        private string[] _excludeBrowsableEvents;

        #region ICustomTypeDescriptor Members

        public AttributeCollection GetAttributes()
        {
            // Passing true tells TypeDescriptor to skip this ICustomTypeDescriptor implementation.
            // Without it, the call would come back into this method and recurse endlessly. Every
            // forwarding method here relies on the same flag.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return FilterEvents(TypeDescriptor.GetEvents(this, attributes, true));
        }

        public EventDescriptorCollection GetEvents()
        {
            return FilterEvents(TypeDescriptor.GetEvents(this, true));
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return FilterProperties(TypeDescriptor.GetProperties(this, attributes, true));
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return FilterProperties(TypeDescriptor.GetProperties(this, true));
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Descriptors are bound to this instance, so reading or writing a value acts on the
            // form itself.
            return this;
        }

        private PropertyDescriptorCollection FilterProperties(PropertyDescriptorCollection originalCollection)
        {
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor pd in originalCollection)
            {
                // Only descriptors whose ComponentType is exactly فرم are checked by name. For
                // example, with exclusions {"Width"}, a Width descriptor reporting فرم is dropped,
                // while one reporting Control is kept.
                if (pd.ComponentType.Equals(typeof(فرم)) && null != _excludeBrowsableProperties)
                {
                    bool found = false;
                    foreach (string propName in _excludeBrowsableProperties)
                        if (propName == pd.Name)
                        {
                            found = true;
                            break;
                        }
                    if (!found)
                        props.Add(pd);
                }
                else
                {
                    props.Add(pd);
                }
            }
            // A new collection is built even when nothing was removed.
            return new PropertyDescriptorCollection(props.ToArray());
        }

        private EventDescriptorCollection FilterEvents(EventDescriptorCollection origEvents)
        {
            List<EventDescriptor> events = new List<EventDescriptor>();
            foreach (EventDescriptor e in origEvents)
            {
                // Uses the same rule as FilterProperties: only events whose ComponentType is فرم
                // are compared with the exclusion list.
                if (e.ComponentType.Equals(typeof(فرم)) && null != _excludeBrowsableEvents)
                {
                    bool found = false;
                    foreach (string evName in _excludeBrowsableEvents)
                        if (evName == e.Name)
                        {
                            found = true;
                            break;
                        }
                    if (!found)
                        events.Add(e);
                }
                else
                {
                    events.Add(e);
                }
            }
            return new EventDescriptorCollection(events.ToArray());
        }

        #endregion

        #region Filters

        public فرم()
       {
        }

        private bool IsPropertyBrowsable(PropertyDescriptor p)
        {
            return true;
        }

        private bool IsEventBrowsable(EventDescriptor e)
        {
            return true;
        }
        #endregion

        #region Attributes

        /// <summary>
        /// These attributes give the grid a category, caption and description. The accessors only
        /// forward to the base member.
        /// </summary>
        [Browsable(true)]
        [Category("ظاهر")]
        [DisplayName("رنگ پس زمینه")]
        [Description("تنظیم رنگ پشت نوشته")]
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        /// <summary>
        /// Height, Size and Width are redeclared without override, so code holding the form as a
        /// Form reaches the base members directly. Both paths still change the same size.
        /// </summary>
        [Browsable(true)]
        [Category("ط\u200Cرح\u200C بندي\u200C")]
        [DisplayName("ارتفاع")]
        [Description("ارتفاع فرم")]
        public int Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }
        [Browsable(true)]
        [Category("ط\u200Cرح\u200C بندي\u200C")]
        [DisplayName("اندازه")]
        [Description("تنظیم پهنا و ارتفاع")]
        public System.Drawing.Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }
        [Browsable(true)]
        [Category("ط\u200Cرح\u200C بندي\u200C")]
        [DisplayName("پهنا")]
        [Description("پهنای فرم")]
        public int Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }
        #endregion
        
    }
}
