/*
 * Loads an XML file with XDocument and shows it as a tree built by the recursive ToNode, one node
 * per element. Browse fills in the path and opens it at once, while Open reads whatever path the
 * text box holds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// Shows a G-MAS personality file (XML) as a tree: each element with its attributes and text.
    /// </summary>
    public partial class MaestroPersonalityForm : Form
    {
        public MaestroPersonalityForm()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Personality files (*.xml)|*.xml|All files|*.*" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxFile.Text = dlg.FileName;
                    buttonOpen_Click(sender, e);
                }
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Loading comes before clearing, so a file that fails to load leaves the previous
                // tree in place and only shows the error.
                var document = XDocument.Load(textBoxFile.Text.Trim());
                treeView.Nodes.Clear();
                treeView.Nodes.Add(ToNode(document.Root));
                treeView.Nodes[0].Expand();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private static TreeNode ToNode(XElement element)
        {
            // Leaf elements with text get it after a colon, e.g. <Axis id="1">X</Axis> becomes
            // Axis id="1": X.
            string text = element.Name.LocalName
                + string.Concat(element.Attributes().Select(a => $" {a.Name.LocalName}=\"{a.Value}\""))
                + (element.HasElements || element.Value.Length == 0 ? "" : ": " + element.Value.Trim());
            return new TreeNode(text, element.Elements().Select(ToNode).ToArray());
        }
    }
}
