namespace ICApiAddin.MyFirstAddin
{
	partial class ICToolsForm
	{
		private System.Windows.Forms.ListBox m_listElements;
		private System.Windows.Forms.Label m_labelStatus;
		private System.Windows.Forms.Button m_buttonRefresh;
		private System.Windows.Forms.Button m_buttonUnlink;

		/// <summary>
		/// Creates the controls of the form
		/// </summary>
		private void InitializeComponent()
		{
			this.m_listElements = new System.Windows.Forms.ListBox();
			this.m_labelStatus = new System.Windows.Forms.Label();
			this.m_buttonRefresh = new System.Windows.Forms.Button();
			this.m_buttonUnlink = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// m_listElements
			this.m_listElements.Location = new System.Drawing.Point(12, 12);
			this.m_listElements.Size = new System.Drawing.Size(260, 160);
			// m_labelStatus
			this.m_labelStatus.Location = new System.Drawing.Point(12, 180);
			this.m_labelStatus.Size = new System.Drawing.Size(260, 20);
			// m_buttonRefresh
			this.m_buttonRefresh.Location = new System.Drawing.Point(116, 206);
			this.m_buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.m_buttonRefresh.Text = "Refresh";
			this.m_buttonRefresh.Click += new System.EventHandler(this.m_buttonRefresh_Click);
			// m_buttonUnlink
			this.m_buttonUnlink.Location = new System.Drawing.Point(197, 206);
			this.m_buttonUnlink.Size = new System.Drawing.Size(75, 23);
			this.m_buttonUnlink.Text = "Unlink";
			this.m_buttonUnlink.Click += new System.EventHandler(this.m_buttonUnlink_Click);
			// ICToolsForm
			this.ClientSize = new System.Drawing.Size(284, 241);
			this.Controls.Add(this.m_listElements);
			this.Controls.Add(this.m_labelStatus);
			this.Controls.Add(this.m_buttonRefresh);
			this.Controls.Add(this.m_buttonUnlink);
			this.Text = "IC Tools";
			this.ResumeLayout(false);
		}
	}
}
