using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using interop.ICApiIronCAD;

namespace ICApiAddin.MyFirstAddin
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("6AE87CEF-C966-4938-A945-50D4280F60D0")]
	[ProgId("MyFirstAddin.AddIn")]
	public partial class Addin : IZAddinServer
	{
		// our addin site
		private ZAddinSite m_izAddinSite;

		// command handler
		private ZCommandHandler m_button;

		#region Constructor
		public Addin()
        {
		}
		#endregion

        #region Properties

		/// <summary>
		/// Application object
		/// </summary>
		public IZBaseApp IronCADApp
		{
			get
			{
				// Null until the host hands over the site through InitSelf, so callers must handle
				// a null application before then or after shutdown.
				return null == m_izAddinSite ? null : m_izAddinSite.Application;
            }
        }

        #endregion

		#region IZAddinServer Members

		/// <summary>
		/// Called by the host when it loads the addin: keeps the site and puts the command on the toolbar.
		/// </summary>
		public void InitSelf(ZAddinSite piAddinSite)
		{
			m_izAddinSite = piAddinSite;
			m_button = m_izAddinSite.CreateCommandHandler("IC Tools");
			m_button.OnClick += new _IZCommandEvents_OnClickEventHandler(m_button_OnClick);
			m_button.OnUpdate += new _IZCommandEvents_OnUpdateEventHandler(m_button_OnUpdate);
			IronCADApp.EnvironmentMgr.AddCommand(m_button);
		}

		/// <summary>
		/// Deletes any resources used by the addin.
		/// </summary>
		public void DeInitSelf()
		{
			// Drops the managed reference to the command; the host may still hold its own.
			m_button = null;
		}

		#endregion

		#region Commands

		/// <summary>
		/// Called by IronCAD when command is needed to know if it is enabled
		/// </summary>
		private void m_button_OnUpdate()
		{
			// The command is enabled regardless of document state; the click handler does the null
			// check on the active document instead.
			m_button.Enabled = true;
		}

		/// <summary>
		/// Called when user clicks on menu or toolbar item on add-in addin
		/// </summary>
		private void m_button_OnClick()
		{
			IZDoc iContext = GetActiveDoc();
			if (iContext != null)
			{
				// A new modeless window is created on every click, so several can be open at once
				// for the same document.
				ICToolsForm iForm = new ICToolsForm();

				// set property
				iForm.IronCADDocument = iContext;

				// show form
				iForm.Show();
			}
		}		
		#endregion

		#region Private Methods

		/// <summary>
		/// Gets active document
		/// </summary>
		/// <returns>Active document or null</returns>
		private IZDoc GetActiveDoc()
		{
			if (IronCADApp != null)
			{  
				return IronCADApp.ActiveDoc;
			}
			return null;
		}

		/// <summary>
		/// Converts object array of IZElements to list of IZElements.
		/// </summary>
		internal static List<IZElement> ConvertObjectToElementArray(object varElements)
		{
			if (varElements != null)
			{
				// Only an object[] is accepted; any other shape of selection result gives null
				// rather than an empty list.
				object[] oArray = varElements as object[];
				if (oArray != null)
				{
					List<IZElement> iElements = new List<IZElement>();
					foreach (object oObj in oArray)
					{
						// Entries that are not IZElement are skipped silently, so the list can be
						// shorter than the array, or empty.
						IZElement iZElement = oObj as IZElement;
						if (iZElement != null)
						{
							iElements.Add(iZElement);
						}
					}
					return iElements;
				}
			}
			// Null means the input was null or not an object array, which callers must tell apart
			// from an empty list.
			return null;
		}
		#endregion
	}

	#region Helper classes
	/// <summary>
	/// Derives from AxHost only to reach its protected static GetIPictureDispFromPicture; the
	/// instance constructor is not used here.
	/// </summary>
	internal class ConvertImage : System.Windows.Forms.AxHost
	{
		public ConvertImage()
			: base("")
		{
		}

		public static stdole.IPictureDisp ImageToPictureDisp(System.Drawing.Image image)
		{
			// Wraps a GDI+ image as an OLE picture so the host can show it on command buttons.
			return (stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureDispFromPicture(image);
		}
	}
	#endregion
}
