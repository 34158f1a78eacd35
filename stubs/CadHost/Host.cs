// Stand-in for the CAD host, for running the add-in here: no CAD system, only the host's part
// that loads the add-in, holds one document's elements and selection, and shows the toolbar.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using interop.ICApiIronCAD;
using ICApiAddin.MyFirstAddin;

namespace CadHost
{
	public class HostElement : IZElement, IZSceneElement
	{
		public eZElementType Type { get; set; }
		public string Name { get; set; }
		public bool Linked = true;

		public void Unlink()
		{
			Linked = false;
		}

		public override string ToString()
		{
			return Name + " (" + Type + ", " + (Linked ? "linked" : "unlinked") + ")";
		}
	}

	public class HostDoc : IZDoc, IZSceneDoc, ZSelectionMgr
	{
		public string Name { get; set; }
		public List<HostElement> Elements = new List<HostElement>();

		// the elements selected in the host window
		public List<HostElement> Selected = new List<HostElement>();

		public ZSelectionMgr SelectionMgr { get { return this; } }

		public object GetSelectedElements()
		{
			return Selected.Count == 0 ? null : Selected.ToArray<object>();
		}
	}

	public class HostCommand : ZCommandHandler
	{
		public string Caption;
		public bool Enabled { get; set; }
		public event _IZCommandEvents_OnClickEventHandler OnClick;
		public event _IZCommandEvents_OnUpdateEventHandler OnUpdate;

		public void Click()
		{
			if (OnUpdate != null) OnUpdate();
			if (Enabled && OnClick != null) OnClick();
		}
	}

	public class HostApp : IZBaseApp, ZAddinSite, ZEnvironmentMgr
	{
		public IZDoc ActiveDoc { get; set; }
		public IZBaseApp Application { get { return this; } }
		public ZEnvironmentMgr EnvironmentMgr { get { return this; } }

		// the commands on the toolbar
		public List<HostCommand> Commands = new List<HostCommand>();

		public ZCommandHandler CreateCommandHandler(string caption)
		{
			return new HostCommand { Caption = caption };
		}

		public void AddCommand(ZCommandHandler command)
		{
			Commands.Add((HostCommand)command);
		}
	}

	static class Program
	{
		/// <summary>
		/// CadHost.exe [document-name [element-name:TYPE ...]]
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			HostApp app = new HostApp();
			HostDoc doc = new HostDoc { Name = "CadHost" };
			if (args.Length > 0)
			{
				doc.Name = args[0];
				foreach (string[] parts in args.Skip(1).Select(arg => arg.Split(':')))
				{
					eZElementType type = (eZElementType)Enum.Parse(typeof(eZElementType), "Z_ELEMENT_" + parts[1]);
					doc.Elements.Add(new HostElement { Name = parts[0], Type = type });
				}
				app.ActiveDoc = doc;
			}
			IZAddinServer addin = new Addin();
			addin.InitSelf(app);

			Form window = new Form { Text = doc.Name };
			ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
			list.Items.AddRange(doc.Elements.ToArray());
			list.SelectedIndexChanged += delegate { doc.Selected = list.SelectedItems.Cast<HostElement>().ToList(); };
			window.Activated += delegate
			{
				for (int i = 0; i < list.Items.Count; i++) list.Items[i] = list.Items[i];
			};
			ToolStrip toolbar = new ToolStrip();
			foreach (HostCommand command in app.Commands)
			{
				toolbar.Items.Add(command.Caption, null, delegate { command.Click(); });
			}
			window.Controls.Add(list);
			window.Controls.Add(toolbar);
			window.FormClosed += delegate { addin.DeInitSelf(); };
			System.Windows.Forms.Application.Run(window);
		}
	}
}
