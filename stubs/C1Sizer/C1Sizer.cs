// Stand-in for C1.Win.C1Sizer (ComponentOne C1Sizer), written from uDashboard's calls: a plain
// container; the GridDefinition layout string is only kept.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
	public class C1Sizer : Panel, ISupportInitialize
	{
		public string GridDefinition { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
