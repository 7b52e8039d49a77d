/*
 * A PropertyGrid that shows only the top-level properties the editor panels ask for. A property is
 * shown when it has any of BrowsableAttributes (all when that is empty), none of HiddenAttributes,
 * its name is in BrowsableProperties (when that is set) and not in HiddenProperties. The selected
 * objects are wrapped in descriptors that apply these rules; any change of a rule rebuilds the view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dundas.Charting.DundadEditor
{
	public class FilteredPropertyGrid : PropertyGrid
	{
		private object[] targets = new object[0];
		private AttributeCollection browsableAttributes;
		private AttributeCollection hiddenAttributes;
		private string[] browsableProperties;
		private string[] hiddenProperties;

		public new AttributeCollection BrowsableAttributes
		{
			get { return browsableAttributes; }
			set { browsableAttributes = value; Refill(); }
		}

		public AttributeCollection HiddenAttributes
		{
			get { return hiddenAttributes; }
			set { hiddenAttributes = value; Refill(); }
		}

		public string[] BrowsableProperties
		{
			get { return browsableProperties; }
			set { browsableProperties = value; Refill(); }
		}

		public string[] HiddenProperties
		{
			get { return hiddenProperties; }
			set { hiddenProperties = value; Refill(); }
		}

		public new object SelectedObject
		{
			get { return targets.Length == 1 ? targets[0] : null; }
			set { setSelectedObjects(value == null ? null : new object[] { value }); }
		}

		public new object[] SelectedObjects
		{
			get { return targets; }
			set { setSelectedObjects(value); }
		}

		public void setSelectedObjects(object[] objects)
		{
			targets = objects ?? new object[0];
			Refill();
		}

		/// <summary>
		/// The base grid may put the owners in place of the wrappers it was given, so a refresh
		/// wraps the objects again.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			Refill();
		}

		private void Refill()
		{
			object[] wrapped = new object[targets.Length];
			for (int i = 0; i < targets.Length; i++)
			{
				wrapped[i] = new FilteredObject(this, targets[i]);
			}
			base.SelectedObjects = wrapped;
		}

		private bool Shows(PropertyDescriptor property)
		{
			if (browsableAttributes != null && browsableAttributes.Count > 0 && !ContainsAny(property.Attributes, browsableAttributes))
				return false;
			if (hiddenAttributes != null && ContainsAny(property.Attributes, hiddenAttributes))
				return false;
			if (browsableProperties != null && Array.IndexOf(browsableProperties, property.Name) < 0)
				return false;
			return hiddenProperties == null || Array.IndexOf(hiddenProperties, property.Name) < 0;
		}

		private static bool ContainsAny(AttributeCollection attributes, AttributeCollection wanted)
		{
			foreach (Attribute attribute in wanted)
			{
				if (attributes.Contains(attribute))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Describes one selected object by its own properties less those the grid filters out;
		/// edits go to the object itself through GetPropertyOwner.
		/// </summary>
		private class FilteredObject : CustomTypeDescriptor
		{
			private readonly FilteredPropertyGrid grid;
			private readonly object target;

			public FilteredObject(FilteredPropertyGrid grid, object target)
				: base(TypeDescriptor.GetProvider(target).GetTypeDescriptor(target))
			{
				this.grid = grid;
				this.target = target;
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return GetProperties(null);
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				PropertyDescriptorCollection shown = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(target, attributes))
				{
					if (grid.Shows(property))
						shown.Add(property);
				}
				return shown;
			}

			public override object GetPropertyOwner(PropertyDescriptor pd)
			{
				return target;
			}
		}
	}
}
