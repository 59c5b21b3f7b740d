using System.Windows.Forms;

namespace MibeNia
{
	/// <summary>
	/// Empty Panel class for other classes to add some Splitters.
	/// I use the Panel because Panel has the 'Size' property. (it is unusable for Form class.)
	/// </summary>
	public class CustomPanelClass : Panel
	{
		public Splitter TopSplitter { get; set; }
		public Splitter LeftSplitter { get; set; }
		public Splitter RightSplitter { get; set; }
		public Splitter BottomSplitter { get; set; }

		/// <summary>
		/// The 'Width' contains margins for the Splitter.
		/// So I should substract the margins for the correct Width.
		/// </summary>
		public void SetWidth(int width)
		{
			if(LeftSplitter != null && LeftSplitter.Visible)
				width -= LeftSplitter.Width / 2;
			if(RightSplitter != null && RightSplitter.Visible)
				width -= RightSplitter.Width / 2;

			Width = width;
		}

		/// <summary>
		/// The 'Height' contains margins for the Splitter.
		/// So I should substract the margins for the correct Height.
		/// </summary>
		public void SetHeight(int height)
		{
			if(TopSplitter != null && TopSplitter.Visible)
				height -= TopSplitter.Height / 2;
			if(BottomSplitter != null && BottomSplitter.Visible)
				height -= BottomSplitter.Height / 2;

			Height = height;
		}
	}
}
