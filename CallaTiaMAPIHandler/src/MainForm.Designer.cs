namespace CallaTiaMAPIHandler
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// MainForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "CallaTiaMAPIHandler";
			this.Name = "MainForm";
		}
	}
}
