// Stand-in for DevExpress.XtraReports.UserDesigner, the end-user report designer. It is a plain dialog, not a
// designer: XRDesignPanel shows a report layout as a tree of its bands and controls, where a check box sets
// an element's visibility and the box below edits the selected control's text; "Save..." writes the layout
// (the XML that XtraReport.LoadLayout reads) to a file of the user's choice and keeps its name in FileName.
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
	public class XRDesignFormEx : Form
	{
		public XRDesignFormEx()
		{
			Text = "Report Designer";
			Size = new System.Drawing.Size(480, 560);
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
			var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
			var save = new Button { Text = "Save..." };
			save.Click += (s, e) => Save();
			buttons.Controls.AddRange(new Control[] { close, save });
			DesignPanel.Dock = DockStyle.Fill;
			Controls.Add(DesignPanel);
			Controls.Add(buttons);
			CancelButton = close;
		}

		public XRDesignPanel DesignPanel { get; } = new XRDesignPanel();
		/// <summary>Where the layout was last saved; empty until it is.</summary>
		public string FileName { get; private set; } = "";

		void Save()
		{
			using (var d = new SaveFileDialog { Filter = "Report layouts (*.repx)|*.repx|All files (*.*)|*.*", FileName = FileName })
				if (d.ShowDialog(this) == DialogResult.OK)
				{
					DesignPanel.LayoutXml.Save(d.FileName);
					FileName = d.FileName;
				}
		}
	}

	public class XRDesignPanel : Panel
	{
		readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };
		readonly TextBox text = new TextBox { Dock = DockStyle.Bottom, Multiline = true, Height = 60, Enabled = false };

		public XRDesignPanel()
		{
			Controls.Add(tree);
			Controls.Add(text);
			tree.AfterCheck += (s, e) => ((XmlElement)e.Node.Tag).SetAttribute("visible", e.Node.Checked ? "true" : "false");
			tree.AfterSelect += (s, e) =>
			{
				var item = (XmlElement)e.Node.Tag;
				text.Enabled = item.HasAttribute("text");
				text.Text = item.GetAttribute("text");
			};
			text.TextChanged += (s, e) =>
			{
				if (text.Enabled && tree.SelectedNode != null)
					((XmlElement)tree.SelectedNode.Tag).SetAttribute("text", text.Text);
			};
		}

		internal XmlDocument LayoutXml { get; private set; }

		/// <summary>Opens a saved layout; a file that does not exist gives an empty one.</summary>
		public void OpenReport(string fileName)
		{
			var doc = new XmlDocument();
			if (File.Exists(fileName))
				doc.Load(fileName);
			else
				doc.AppendChild(doc.CreateElement("layout"));
			Open(doc);
		}

		public void OpenReport(XtraReport report) => Open(report.Layout());

		void Open(XmlDocument doc)
		{
			LayoutXml = doc;
			tree.Nodes.Clear();
			Fill(tree.Nodes, doc.DocumentElement);
			tree.ExpandAll();
		}

		static void Fill(TreeNodeCollection nodes, XmlElement parent)
		{
			foreach (XmlElement e in parent.ChildNodes)
			{
				var node = nodes.Add(e.GetAttribute("name"));
				node.Tag = e;
				node.Checked = e.GetAttribute("visible") != "false";
				Fill(node.Nodes, e);
			}
		}
	}
}
