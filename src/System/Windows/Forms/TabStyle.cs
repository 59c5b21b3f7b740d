/*
 * Declares a three-value tab style enumeration numbered zero through two.
 */
namespace System.Windows.Forms
{
	//-------------------------------------------------
	// TabStyle public enumerated type
	//-------------------------------------------------
	public enum TabStyle
	{
		None		= 0,
		Default		= 1,
		Solvimex		= 2
	}
}
