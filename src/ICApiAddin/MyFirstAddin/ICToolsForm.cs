using System;
using System.Collections.Generic;
using System.Windows.Forms;
using interop.ICApiIronCAD;

namespace ICApiAddin.MyFirstAddin
{
	/// <summary>
	/// Tools window for one document: lists its selected elements and unlinks them.
	/// </summary>
	public partial class ICToolsForm : Form
	{
		// the document this form works on
		private IZDoc m_iDocument;

		// the listed elements, in the order of the list
		private List<IZElement> m_iElements = new List<IZElement>();

		#region Constructor
		public ICToolsForm()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Document; setting it shows its name in the title and lists its selection
		/// </summary>
		public IZDoc IronCADDocument
		{
			get
			{
				return m_iDocument;
			}
			set
			{
				m_iDocument = value;
				Text = "IC Tools - " + m_iDocument.Name;
				ListSelection();
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Lists the selected elements of the document
		/// </summary>
		private void ListSelection()
		{
			IZSceneDoc iSceneDoc = m_iDocument as IZSceneDoc;
			List<IZElement> iElements = null;
			if (iSceneDoc != null)
			{
				iElements = Addin.ConvertObjectToElementArray(iSceneDoc.SelectionMgr.GetSelectedElements());
			}
			m_iElements = iElements ?? new List<IZElement>();
			m_listElements.Items.Clear();
			foreach (IZElement iElement in m_iElements)
			{
				m_listElements.Items.Add(iElement.Name + " (" + iElement.Type + ")");
			}
			m_labelStatus.Text = null == iElements ? "No selection" : m_iElements.Count + " element(s) selected";
		}

		private void m_buttonRefresh_Click(object sender, EventArgs e)
		{
			ListSelection();
		}

		/// <summary>
		/// Unlinks each listed scene element, then lists the selection again
		/// </summary>
		private void m_buttonUnlink_Click(object sender, EventArgs e)
		{
			foreach (IZElement iElement in m_iElements)
			{
				IZSceneElement iSceneElement = iElement as IZSceneElement;
				if (iSceneElement != null)
				{
					iSceneElement.Unlink();
				}
			}
			ListSelection();
		}
		#endregion
	}
}
