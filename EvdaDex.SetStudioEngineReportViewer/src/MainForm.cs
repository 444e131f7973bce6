/*
 * Reads the engine state file that the engine saved in its application files folder and shows the
 * script's XML report as a fully expanded tree. A missing or unreadable state gives a single node
 * with a message instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EvdaDex.SetStudioEngine;

namespace EvdaDex.SetStudioEngineReportViewer
{
    /// <summary>
    /// Shows the report of the installation that the engine saved in its application files folder.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            string stateFile = Path.Combine(EngineScript.AppFilesPath, "EngineScript.sse");
            // Checked first so that a missing file gets its own message instead of a load
            // exception.
            if (!File.Exists(stateFile))
            {
                reportTree.Nodes.Add("No saved engine state was found: " + stateFile);
                return;
            }
            XmlDocument report = new XmlDocument();
            try
            {
                EngineScript script = EngineScript.LoadScript((SetLanguageEventHandler)null);
                // LoadScript falls back to the text script when the state cannot be read.
                if (!script.Deserialized)
                    throw new InvalidDataException(stateFile);
                report.LoadXml(script.GetXmlReport());
            }
            catch (Exception ex)
            {
                // Any failure, whether from loading, from a state that was not deserialized or
                // from invalid report XML, ends with this one message node.
                reportTree.Nodes.Add("The saved engine state cannot be read: " + ex.Message);
                return;
            }
            reportTree.Nodes.Add(ReportNode(report.DocumentElement));
            reportTree.ExpandAll();
        }

        // One node per report element: its name, its attributes and its own text.
        private static TreeNode ReportNode(XmlElement element)
        {
            string text = element.Name;
            foreach (XmlAttribute attribute in element.Attributes)
                text += "  " + attribute.Name + ": " + attribute.Value;
            TreeNode node = new TreeNode(text);
            // Child elements become child nodes recursively, so the tree mirrors the report's
            // nesting. Text nodes are appended to the parent's own text, and other nodes, such as
            // comments, are dropped.
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement)
                    node.Nodes.Add(ReportNode((XmlElement)child));
                else if (child is XmlText)
                    node.Text += "  " + child.Value;
            }
            return node;
        }

        private void InitializeComponent()
        {
            this.reportTree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // reportTree
            // 
            this.reportTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportTree.Name = "reportTree";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.reportTree);
            this.Name = "MainForm";
            this.Text = "EvdaDex Engine Report Viewer";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
        }

        private TreeView reportTree;
    }
}
