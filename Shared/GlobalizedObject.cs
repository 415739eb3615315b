/*
 * Gives property grids localized texts. GetProperties takes the object's own descriptors, wraps
 * each one marked with GlobalizedProperty or LocalizedCategory in a descriptor that asks SR for
 * its text on every read, and passes the others through unchanged. The wrapper hands values,
 * editors, converters and resets to the inner descriptor, so only the shown texts differ. The
 * other ICustomTypeDescriptor members defer to TypeDescriptor. Because SR is read on each call, a
 * change of the UI culture shows up when the grid next asks.
 */
using System;
using System.ComponentModel;

namespace Shared
{
	/// <summary>
	/// Base of objects shown in a property grid: properties marked with GlobalizedProperty or
	/// LocalizedCategory get their name, description and category from SR in the current UI
	/// culture each time the grid asks; other properties are left as they are.
	/// </summary>
	public class GlobalizedObject : ICustomTypeDescriptor
	{
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// Passing true makes TypeDescriptor ignore this class's ICustomTypeDescriptor; with
			// false the call would come back into this method without end.
			PropertyDescriptorCollection own = TypeDescriptor.GetProperties(this, attributes, true);
			// Same count and order as own, index for index, so the grid lists properties as
			// declared.
			PropertyDescriptor[] props = new PropertyDescriptor[own.Count];
			for (int i = 0; i < own.Count; i++)
			{
				PropertyDescriptor pd = own[i];
				if (pd.Attributes[typeof(GlobalizedPropertyAttribute)] != null || pd.Attributes[typeof(LocalizedCategoryAttribute)] != null)
					props[i] = new GlobalizedPropertyDescriptor(pd);
				else
					props[i] = pd;
			}
			return new PropertyDescriptorCollection(props);
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public AttributeCollection GetAttributes()
		{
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
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// Returning this makes the grid read and write values on this object itself.
			return this;
		}

		/// <summary>
		/// Wraps a property, keeping its Name (callers look properties up by name) and everything
		/// else, and answering DisplayName, Description and Category through SR.
		/// </summary>
		private class GlobalizedPropertyDescriptor : PropertyDescriptor
		{
			private PropertyDescriptor inner;

			/// <summary>
			/// base(inner) copies the name and attributes, so lookups by Name still find the
			/// property.
			/// </summary>
			public GlobalizedPropertyDescriptor(PropertyDescriptor inner) : base(inner)
			{
				this.inner = inner;
			}

			private string Key
			{
				get
				{
					// A property marked only with LocalizedCategory has no key, so its display
					// name and description stay those of the inner descriptor.
					GlobalizedPropertyAttribute a = (GlobalizedPropertyAttribute)inner.Attributes[typeof(GlobalizedPropertyAttribute)];
					return a == null ? null : a.Name;
				}
			}

			public override string DisplayName
			{
				get
				{
					string text = Key == null ? null : SR.GetString(Key);
					return text != null ? text : inner.DisplayName;
				}
			}

			public override string Description
			{
				get
				{
					// For key "Speed" the description is looked up as "SpeedDesc"; a missing
					// resource falls back to the inner description.
					string text = Key == null ? null : SR.GetString(Key + "Desc");
					return text != null ? text : inner.Description;
				}
			}

			public override string Category
			{
				get
				{
					LocalizedCategoryAttribute a = (LocalizedCategoryAttribute)inner.Attributes[typeof(LocalizedCategoryAttribute)];
					if (a == null)
						return inner.Category;
					string text = SR.GetString(a.Key);
					// Unlike DisplayName, a category key with no resource shows the key text
					// itself rather than the inner category.
					return text != null ? text : a.Key;
				}
			}

			public override Type ComponentType
			{
				get { return inner.ComponentType; }
			}

			public override bool IsReadOnly
			{
				get { return inner.IsReadOnly; }
			}

			public override Type PropertyType
			{
				get { return inner.PropertyType; }
			}

			public override TypeConverter Converter
			{
				get { return inner.Converter; }
			}

			public override object GetEditor(Type editorBaseType)
			{
				return inner.GetEditor(editorBaseType);
			}

			public override bool CanResetValue(object component)
			{
				return inner.CanResetValue(component);
			}

			public override object GetValue(object component)
			{
				return inner.GetValue(component);
			}

			public override void ResetValue(object component)
			{
				inner.ResetValue(component);
			}

			public override void SetValue(object component, object value)
			{
				inner.SetValue(component, value);
			}

			public override bool ShouldSerializeValue(object component)
			{
				return inner.ShouldSerializeValue(component);
			}
		}
	}
}
