/*
 * Groups the unsigned values saved as shortcut settings: profile switching, window move index,
 * four snaps.
 */
using System;

namespace MibeNia {
	public struct ShortCutKeyType
	{
		public UInt32 ChangeNext;
		public UInt32 ChangePrev;
		public UInt32 MoveWindowIndex;

		public UInt32 SnapToTop;
		public UInt32 SnapToLeft;
		public UInt32 SnapToRight;
		public UInt32 SnapToBottom;
	}
}
