using System;

namespace Shared
{
	/// <summary>
	/// Names the SR key of a property's display name in the property grid; the key plus "Desc"
	/// names its description. Read by GlobalizedObject.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class GlobalizedPropertyAttribute : Attribute
	{
		private string name;

		public GlobalizedPropertyAttribute(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
