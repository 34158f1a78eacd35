/*
 * Runs the add-in against the CadHost classes: a HostApp with an optional active HostDoc goes to
 * Addin.InitSelf, its single toolbar command is clicked, and the resulting ICToolsForm is looked
 * up in Application.OpenForms. OpenForms is shared by the whole process, so parallel runs are
 * turned off to keep one test's forms out of another's assertions.
 */
using System.Linq;
using System.Windows.Forms;
using CadHost;
using ICApiAddin.MyFirstAddin;
using interop.ICApiIronCAD;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyFirstAddin.Tests
{
	public class AddinTests
	{
		static HostCommand LoadAndClick(HostDoc doc)
		{
			HostApp app = new HostApp { ActiveDoc = doc };
			((IZAddinServer)new Addin()).InitSelf(app);
			HostCommand command = Assert.Single(app.Commands);
			// HostCommand.Click raises OnUpdate first and OnClick only if Enabled is then true, so
			// the returned command's Enabled shows what the update handler decided.
			command.Click();
			return command;
		}

		[Fact]
		public void ClickOpensToolsFormForActiveDocument()
		{
			HostDoc doc = new HostDoc { Name = "Scene1" };
			Assert.True(LoadAndClick(doc).Enabled);
			ICToolsForm form = Assert.Single(Application.OpenForms.OfType<ICToolsForm>());
			// Closing before the identity check keeps a failed assertion from leaving the form
			// open for later tests, and the property still reads its field after the form is
			// closed.
			form.Close();
			Assert.Same(doc, form.IronCADDocument);
		}

		[Fact]
		public void ClickWithoutActiveDocumentOpensNoForm()
		{
			LoadAndClick(null);
			Assert.Empty(Application.OpenForms.OfType<ICToolsForm>());
		}

		[Fact]
		public void FormListsAndUnlinksSelection()
		{
			HostElement bracket = new HostElement { Name = "Bracket", Type = eZElementType.Z_ELEMENT_PART };
			HostElement frame = new HostElement { Name = "Frame", Type = eZElementType.Z_ELEMENT_ASSEMBLY };
			HostDoc doc = new HostDoc { Name = "Scene1", Selected = { bracket, frame } };
			ICToolsForm form = new ICToolsForm { IronCADDocument = doc };
			form.Show();
			Label status = form.Controls.OfType<Label>().Single();
			ListBox list = form.Controls.OfType<ListBox>().Single();
			Assert.Contains("Scene1", form.Text);
			Assert.Equal(new[] { "Bracket (Z_ELEMENT_PART)", "Frame (Z_ELEMENT_ASSEMBLY)" }, list.Items.Cast<string>());
			Assert.Equal("2 element(s) selected", status.Text);

			form.Controls.OfType<Button>().Single(b => b.Text == "Unlink").PerformClick();
			Assert.False(bracket.Linked || frame.Linked);

			// With nothing selected, GetSelectedElements gives null and the converter gives null,
			// so the status reads "No selection" instead of a count.
			doc.Selected.Clear();
			form.Controls.OfType<Button>().Single(b => b.Text == "Refresh").PerformClick();
			Assert.Empty(list.Items);
			Assert.Equal("No selection", status.Text);
			form.Close();
		}

		[Fact]
		public void ConverterKeepsOnlyElementsOfAnObjectArray()
		{
			HostElement element = new HostElement();
			Assert.Null(Addin.ConvertObjectToElementArray(null));
			Assert.Null(Addin.ConvertObjectToElementArray(element));
			Assert.Equal(new IZElement[] { element }, Addin.ConvertObjectToElementArray(new object[] { "x", element, 1 }));
			// An array holding no elements gives an empty list, not null, which ListSelection
			// would report as "0 element(s) selected".
			Assert.Empty(Addin.ConvertObjectToElementArray(new object[] { "x" }));
		}
	}
}
