/*
 * Loads an XML test-result file and shows it as a colour-coded tree beside a read-only detail box.
 * The constructor parses the file before the form appears. The Load handler then adds one tree
 * level each for the test-results root, every test element, each test's child commands and their
 * child parameters, colouring success green and failure red. Clicking a node maps its level and
 * sibling indexes back into the same XML to fill the detail box, so the tree order must match
 * document order. Closing the form disposes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SeleniumForm.Result
{
    /// <summary>
    /// Class that displays a Form with test results.
    /// </summary>
    public class Result : Form
    {
        #region const

        /// <summary>
        /// Attribute and value names matched against the XML; valueTrue, valueFalse and valueSkip
        /// are compared with lowercased attribute text, so case in the file does not matter for
        /// them.
        /// </summary>
        private const string atrFailures = "failures";
        private const string atrSuccess = "success";
        private const string atrTotal = "total";
        private const string atrTime = "time";
        private const string tagTestResults = "test-results";
        private const string valueTrue = "true";
        private const string valueFalse = "false";
        private const string valueSkip = "skip";
        private const string textErrorMessage = "error-message";

        #endregion

        #region variables

        /// <summary>
        /// Parsed once in the constructor and read again on every node click, so the tree and the
        /// detail box are both derived from this one document.
        /// </summary>
        private XmlDocument testResult = new XmlDocument();

        #endregion

        #region components

        public RichTextBox ValuesTextbox;
        private TreeView ResultTreeView;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="pathTestResult"></param>
        public Result(String pathTestResult)
        {
            InitializeComponent();
            //load xml test-result
            testResult.XmlResolver = null;
            // Clearing XmlResolver before Load stops external DTDs or entities referenced in the
            // file from being fetched; Load throws on a missing or malformed file, so the form is
            // never created in that case.
            testResult.Load(pathTestResult);
        }

        /// <summary>
        /// Event load form
        /// Load TreeView with name and result for all tests
        /// </summary>
        private void Result_Load(Object sender, EventArgs e)
        {
            //set title with msg from xml:test-results->name
            this.Text = testResult.GetElementsByTagName(tagTestResults)[0].Attributes["name"].Value;

            //add name test
            ResultTreeView.Nodes.Add(this.Text);
            //set color name test
            if (Convert.ToBoolean(testResult.GetElementsByTagName(tagTestResults)[0].Attributes[atrSuccess].Value))
            {
                ResultTreeView.Nodes[0].ForeColor = Color.Green;
            }
            else
            {
                ResultTreeView.Nodes[0].ForeColor = Color.Red;
            }

            //add test
            XmlNodeList tests = testResult.GetElementsByTagName("test");
            // GetElementsByTagName returns test elements at any depth in document order, and the
            // click handler indexes this same list by tree position, so both must stay in step.
            foreach (XmlNode test in tests)
            {
                // Only one top-level node exists, so the last top-level node is always the root
                // added above.
                TreeNode t = ResultTreeView.Nodes[ResultTreeView.Nodes.Count - 1];
                t.Nodes.Add(test.Attributes["name"].Value);
                //set color fail or success
                if (Convert.ToBoolean(test.Attributes[atrSuccess].Value))
                {
                    // Test success goes through Convert.ToBoolean, which accepts only true or
                    // false text, while commands and parameters below compare strings so that skip
                    // can leave the default colour.
                    t.Nodes[t.Nodes.Count - 1].ForeColor = Color.Green;
                }
                else
                {
                    t.Nodes[t.Nodes.Count - 1].ForeColor = Color.Red;
                }

                //add command of test
                foreach (XmlNode command in test.ChildNodes)
                {
                    // c is the test node just added; every child XML node of the test becomes a
                    // command under it, labelled by its name attribute.
                    TreeNode c = t.Nodes[t.Nodes.Count - 1];
                    c.Nodes.Add(command.Attributes["name"].Value);

                    //set color fail or success
                    if (command.Attributes[atrSuccess].Value.ToLower().Equals(valueTrue))
                    {
                        // For example success="True" lowers to true and turns green, "skip" keeps
                        // the default colour, and any other text such as false turns red.
                        c.Nodes[c.Nodes.Count - 1].ForeColor = Color.Green;
                    }
                    else if (!command.Attributes[atrSuccess].Value.ToLower().Equals(valueSkip))
                    {
                        c.Nodes[c.Nodes.Count - 1].ForeColor = Color.Red;
                    }

                    //add parameter of command
                    foreach (XmlNode parameter in command.ChildNodes)
                    {
                        //type of parameter   
                        if (!parameter.Name.Equals(textErrorMessage))
                        {
                            // Parameters are read by attribute position, first as the label and
                            // second as the status, so attribute order in the XML matters;
                            // error-message children are left out of the tree and shown only in
                            // the detail box.
                            TreeNode v = c.Nodes[c.Nodes.Count - 1];
                            v.Nodes.Add(parameter.Attributes[0].Value);

                            //set color fail or success
                            if (parameter.Attributes[1].Value.ToLower().Equals(valueTrue))
                            {
                                v.Nodes[v.Nodes.Count - 1].ForeColor = Color.Green;
                            }
                            else if (!parameter.Attributes[1].Value.ToLower().Equals(valueSkip))
                            {
                                v.Nodes[v.Nodes.Count - 1].ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
            // Expanding everything and selecting the root matches the summary that TestResult
            // writes into the box during load.
            ResultTreeView.ExpandAll();
            ResultTreeView.SelectedNode = ResultTreeView.TopNode;

            //populate data for textbox values when form is loading, when the focus is in top node
            TestResult();
        }

        /// <summary>
        /// Set textbox with all data of test-result
        /// </summary>
        private void TestResult()
        {
            //set test name, total, failures and success of node xml:test-results
            ValuesTextbox.Text = "\n\nName:  " +
                                testResult.DocumentElement.Attributes[1].Value +
                                "\n\nTotal:   " +
                                testResult.DocumentElement.Attributes[3].Value +
                                "\n\nFailures:   " +
                                testResult.DocumentElement.Attributes[0].Value +
                                "\n\nSuccess:   " +
                                testResult.DocumentElement.Attributes[2].Value;
        }

        /// <summary>
        /// Function that close result form
        /// </summary>
        private void result_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing here releases the form and its controls as soon as it closes.
            this.Dispose();
        }

        /// <summary>
        /// Function that change textbox when another level or parameter is selected
        /// </summary>
        private void ResultTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //name of test, total, failures and success of node xml:test-results
            String[] attributesOfNode = new String[4];

            //get tests
            XmlNodeList nodeTest = testResult.GetElementsByTagName("test");
            // Level is tree depth: 0 root, 1 test, 2 command, 3 parameter. Tree indexes double as
            // XML indexes, e.g. the third command of the second test has Parent.Index 1 and Index
            // 2, giving nodeTest[1].ChildNodes[2].
            switch (e.Node.Level)
            {
                case 0:
                    // The root shows the same summary written at load time.
                    TestResult();
                    break;

                case 1:
                    // Tests have no error line, so attributesOfNode[3] stays null, which string
                    // concatenation renders as empty text.
                    attributesOfNode[0] = nodeTest[e.Node.Index].Attributes["name"].Value;
                    attributesOfNode[1] = nodeTest[e.Node.Index].Attributes[atrSuccess].Value;
                    attributesOfNode[2] = nodeTest[e.Node.Index].Attributes[atrTime].Value;
                    break;

                case 2:
                    attributesOfNode[0] = nodeTest[e.Node.Parent.Index].ChildNodes[e.Node.Index].Attributes["name"].Value;
                    attributesOfNode[1] = nodeTest[e.Node.Parent.Index].ChildNodes[e.Node.Index].Attributes[atrSuccess].Value;
                    attributesOfNode[2] = nodeTest[e.Node.Parent.Index].ChildNodes[e.Node.Index].Attributes[atrTime].Value;
                    //error-message(last xml tag)
                    if (attributesOfNode[1].ToLower().Equals(valueFalse)
                        && nodeTest[e.Node.Parent.Index].ChildNodes[e.Node.Index].LastChild.Name == textErrorMessage)
                    {
                        // Only a command whose success is false and whose last child is an
                        // error-message element gets an Error line, taken from that element's
                        // inner text.
                        attributesOfNode[3] = "\nError:   " + nodeTest[e.Node.Parent.Index].ChildNodes[e.Node.Index].LastChild.InnerText;
                    }

                    break;

                case 3:
                    attributesOfNode[0] = nodeTest[e.Node.Parent.Parent.Index].ChildNodes[e.Node.Parent.Index]
                        .ChildNodes[e.Node.Index].Attributes["name"].Value;
                    attributesOfNode[1] = nodeTest[e.Node.Parent.Parent.Index].ChildNodes[e.Node.Parent.Index]
                        .ChildNodes[e.Node.Index].Attributes[atrSuccess].Value;
                    attributesOfNode[2] = nodeTest[e.Node.Parent.Parent.Index].ChildNodes[e.Node.Parent.Index]
                        .ChildNodes[e.Node.Index].Attributes[atrTime].Value;
                    //error-message(last xml tag)
                    if (attributesOfNode[1].ToLower().Equals(valueFalse))
                    {
                        // For a failed parameter the error text is taken from its first child
                        // node.
                        attributesOfNode[3] = "\nError:   " + nodeTest[e.Node.Parent.Parent.Index].ChildNodes[e.Node.Parent.Index]
                                .ChildNodes[e.Node.Index].ChildNodes[0].InnerText;
                    }
                    break;
                default:
                    break;
            }
            //select node root?
            if (e.Node.Level != 0)
            {
                // Root clicks are excluded because TestResult has already filled the box; any
                // unset array entry concatenates as empty text.
                ValuesTextbox.Text = "\nName:  " + attributesOfNode[0] +
                                 "\n\nSuccess:   " + attributesOfNode[1] +
                                 "\n\nTime:   " + attributesOfNode[2] +
                                 attributesOfNode[3];
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on explicit
            // disposal, then the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree and text box and wires the Load, FormClosed and NodeMouseClick handlers;
        /// Load fires only when the form is shown, after the constructor has loaded testResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Result));
            this.ValuesTextbox = new System.Windows.Forms.RichTextBox();
            this.ResultTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // ValuesTextbox
            // 
            this.ValuesTextbox.BackColor = System.Drawing.SystemColors.Control;
            this.ValuesTextbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ValuesTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ValuesTextbox.Location = new System.Drawing.Point(460, 3);
            this.ValuesTextbox.Name = "ValuesTextbox";
            this.ValuesTextbox.ReadOnly = true;
            this.ValuesTextbox.Size = new System.Drawing.Size(273, 306);
            this.ValuesTextbox.TabIndex = 2;
            this.ValuesTextbox.Text = "";
            // 
            // ResultTreeView
            // 
            this.ResultTreeView.BackColor = System.Drawing.SystemColors.Control;
            this.ResultTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ResultTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ResultTreeView.Location = new System.Drawing.Point(12, 3);
            this.ResultTreeView.Name = "ResultTreeView";
            this.ResultTreeView.Size = new System.Drawing.Size(409, 389);
            this.ResultTreeView.TabIndex = 4;
            this.ResultTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ResultTreeView_NodeMouseClick);
            // 
            // Result
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 404);
            this.Controls.Add(this.ResultTreeView);
            this.Controls.Add(this.ValuesTextbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Result";
            this.ShowIcon = false;
            this.Text = "Result";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.result_FormClosed);
            this.Load += new System.EventHandler(this.Result_Load);
            this.ResumeLayout(false);
        }
    }
}
