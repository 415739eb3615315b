using System.ComponentModel;

namespace Shared
{
	/// <summary>
	/// A property grid category whose text is the SR string of its key. CategoryAttribute keeps
	/// the first text it localizes, so GlobalizedObject reads Key again on every language change.
	/// </summary>
	public class LocalizedCategoryAttribute : CategoryAttribute
	{
		private string key;

		public LocalizedCategoryAttribute(string key) : base(key)
		{
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}
}
