// Stand-in for the keyed sub-object base of the commercial WinForms control suite: the Key that
// tabs, tools and editor buttons are found by.
namespace Infragistics.Shared
{
	public abstract class KeyedSubObjectBase
	{
		public string Key { get; set; }
	}
}
