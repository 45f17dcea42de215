using System.Windows.Forms;

namespace CallaTiaMAPIHandler
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Constructor. 
		/// </summary>
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		// <summary>
		// Cleans up all used resources.
		// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only when disposing is true.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
