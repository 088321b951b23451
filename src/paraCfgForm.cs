/*
 * Lets the user choose which parameter command boxes are shown, class by class, by keeping a
 * pending flag per command that is applied to the AT_Cmd objects and persisted in defaultcfg.xml.
 * The tree holds one root node per AT_Cmd class with one child per command introduction, and the
 * list on the right mirrors the pending flags of the class whose root is current. Add, delete,
 * add-all and delete-all only edit the flags; 完成 pushes them to the command boxes and saves them.
 * paraList must run before the form is shown, because it sets the toolbar button that close and
 * cancel re-enable and the current root that the flag buttons use.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace A600_4G_01_debugger
{
    public partial class paraCfgForm : Form
    {
        private bool[] toggle_f;//分类目录的展开或合并，与界面的展开或合并的状态保持一致
        /// <summary>
        /// Pending show flags: add_f[i][j] belongs to command j of cmdBoxs[i], indexed in
        /// getClassCmdNames order, and matches the order of the child nodes under tree root i.
        /// </summary>
        private bool[][] add_f;

        /// <summary>
        /// Shared with the caller; the form only calls show and unshow on these objects and never
        /// replaces the array.
        /// </summary>
        AT_Cmd[] cmdBoxs = null;

        public paraCfgForm(AT_Cmd[] _cmdBoxs)
        {
            InitializeComponent();
            cmdBoxs = _cmdBoxs;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            toggle_f = new bool[_cmdBoxs.Length];
            add_f = new bool[_cmdBoxs.Length][];
            for (int i = 0; i < _cmdBoxs.Length; i++)
            {
                treeParas.Nodes.Add(_cmdBoxs[i].class_f);
                toggle_f[i] = false;
                add_f[i] = new bool[_cmdBoxs[i].getClassCmdNames().Length];
            }

            // The flags must be allocated before loading, because the loader writes into
            // add_f[i][j] and does not create the arrays.
            paraShowStateLoadFromFile();

            for (int i = 0; i < _cmdBoxs.Length; i++)
            {
                for (int j = 0; j < _cmdBoxs[i].getClassCmdNames().Length; j++)
                {
                    // Child node texts are the introductions, not the command names, so later
                    // lookups from tree or list text go through these strings.
                    treeParas.Nodes[i].Nodes.Add(_cmdBoxs[i].getClassCmdIntroductions()[j]);
                }
            }

            // Applies the loaded or default flags straight away, so the boxes match the file even
            // if the user never presses 完成.
            cmdBoxsShowRefresh();
            treeParas.NodeMouseClick += treeParas_nodesClik;//树目录节点选中事件
        }






        private Button tbNow = null;//当前工具栏的项点击--即对应当前展现的参数命令集合
        private TreeNode nowRootNode = null;//当前选中的树目录，前提只有选中的父节点，才赋值。
        /// <summary>
        /// Opens the editor on _cmdBox's class: swaps the disabled toolbar button, expands only
        /// that class's root, and reloads every class's flags from the boxes' current show state,
        /// discarding any unapplied edits.
        /// </summary>
        public void paraList(AT_Cmd _cmdBox, Button bt)
        {
            int index = 0;
            if (tbNow != null)
            {
                tbNow.Enabled = true;
            }            
            tbNow = bt;
            tbNow.Enabled = false;


            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (cmdBoxs[i].class_f == _cmdBox.class_f)
                {
                    index = i;
                    nowRootNode = treeParas.Nodes[i];                    
                    // Setting toggle_f before Toggle() agrees with what AfterExpand/AfterCollapse
                    // then record, so the flag and the tree stay in step.
                    if (!toggle_f[i])//展开
                    {
                        toggle_f[i] = !toggle_f[i];
                        treeParas.Nodes[i].Toggle();
                    }
                }
                else
                {
                    if (toggle_f[i])//合并
                    {
                        toggle_f[i] = !toggle_f[i];
                        treeParas.Nodes[i].Toggle();
                    }
                }
                // Cleared on every pass, so only the fill after this loop decides the list
                // contents.
                if (listAddParas.Items.Count != 0)
                {
                    listAddParas.Items.Clear();
                }
                for (int j = 0; j < cmdBoxs[i].getClassCmdNames().Length; j++)
                {
                    if (cmdBoxs[i].getCmdBoxShowState(cmdBoxs[i].getClassCmdNames()[j]) == true)
                    {
                        add_f[i][j] = true;
                    }
                    else
                    {
                        add_f[i][j] = false;
                    }
                }
            }
            // The list is built from the boxes' live show state, which equals add_f for this class
            // after the loop above.
            for (int i = 0; i < _cmdBox.getClassCmdNames().Length; i++)
            {
                if (_cmdBox.getCmdBoxShowState(_cmdBox.getClassCmdNames()[i]) == true)
                {
                    listAddParas.Items.Add(_cmdBox.getClassCmdIntroductions()[i]);
                }
            }
        }

        /// <summary>
        /// Keeps toggle_f in step when the user collapses a root by hand; child nodes match no
        /// class name and leave the flags alone.
        /// </summary>
        private void treeParas_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (e.Node.Text == cmdBoxs[i].class_f)
                {
                    toggle_f[i] = false;
                    break;
                }
            }
        }
        private void treeParas_AfterExpand(object sender, TreeViewEventArgs e)
        {
            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (e.Node.Text == cmdBoxs[i].class_f)
                {
                    toggle_f[i] = true;
                    break;
                }
            }
        }
        /// <summary>
        /// A root click selects that class; a child click finds its class through the introduction
        /// text, and if two classes share a text, the first class in tree order wins. Either way
        /// the list is rebuilt from the pending flags, not from the boxes.
        /// </summary>
        private void treeParas_nodesClik(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Level == 0)
            {
                for (int i = 0; i < cmdBoxs.Length; i++)
                {
                    if (cmdBoxs[i].class_f == node.Text)
                    {
                        nowRootNode = treeParas.Nodes[i];
                        listAddParas.Items.Clear();
                        for (int j = 0; j < cmdBoxs[i].getClassCmdNames().Length; j++)
                        {
                            if (add_f[i][j])
                                listAddParas.Items.Add(cmdBoxs[i].getClassCmdIntroductions()[j]);
                        }
                        break;
                    }
                }
            }
            else
            {
                int fIndex = getCmdClassIndex(node.Text);
                nowRootNode = treeParas.Nodes[fIndex];
                listAddParas.Items.Clear();
                for (int j = 0; j < cmdBoxs[fIndex].getClassCmdNames().Length; j++)
                {
                    if (add_f[fIndex][j])
                        listAddParas.Items.Add(cmdBoxs[fIndex].getClassCmdIntroductions()[j]);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list for the class whose name equals nowRootNode's text; it needs
        /// nowRootNode to have been set by paraList or a tree click.
        /// </summary>
        private void listAddParas_refresh()
        {
            for (int i = 0; i < add_f.Length; i++)
            {
                if (cmdBoxs[i].class_f == nowRootNode.Text)
                {
                    listAddParas.Items.Clear();
                    for (int j = 0; j < add_f[i].Length; j++)
                    {
                        if (add_f[i][j])
                            listAddParas.Items.Add(cmdBoxs[i].getClassCmdIntroductions()[j]);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Marks only the single selected child node; if a root or nothing is selected, no flag
        /// changes.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < add_f.Length; i++)
            {
                for (int j = 0; j < add_f[i].Length; j++)
                {
                    if (treeParas.Nodes[i].Nodes[j].IsSelected)
                    {
                        add_f[i][j] = true;                        
                        listAddParas_refresh();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Searches child texts class by class and returns the class of the first match, or -1.
        /// Example: a text found at Nodes[1].Nodes[2] gives 1 here and 2 from getCmdInClassIndex.
        /// </summary>
        private int getCmdClassIndex(String cmd)
        {
            for (int i = 0; i < add_f.Length; i++)
            {
                for (int j = 0; j < add_f[i].Length; j++)
                {
                    if (treeParas.Nodes[i].Nodes[j].Text == cmd)
                        return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Same search order as getCmdClassIndex, so for one text both return the coordinates of
        /// the same node.
        /// </summary>
        private int getCmdInClassIndex(String cmd)
        {
            for (int i = 0; i < add_f.Length; i++)
            {
                for (int j = 0; j < add_f[i].Length; j++)
                {
                    if (treeParas.Nodes[i].Nodes[j].Text == cmd)
                        return j;
                }
            }
            return -1;
        }
        /// <summary>
        /// With no list selection SelectedIndex is -1, nothing matches and no flag changes;
        /// otherwise the item text is mapped back to its tree node coordinates.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listAddParas.Items.Count; i++)
            {
                if (listAddParas.SelectedIndex == i)
                {
                    //找到列表选中的命令，与所有命令进行对比，找到对应的命令后，将该命令在命令表中的add状态修改为add_f[i] = false;   
                    add_f[getCmdClassIndex(listAddParas.Items[i].ToString())][getCmdInClassIndex(listAddParas.Items[i].ToString())] = false;
                    listAddParas_refresh();
                    return;
                }
            }
        }

        /// <summary>
        /// Affects only the current class; other classes keep their flags.
        /// </summary>
        private void btAddall_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (cmdBoxs[i].class_f == nowRootNode.Text)
                {
                    for (int j = 0; j < add_f[i].Length; j++)
                    {
                        add_f[i][j] = true;
                    }
                    listAddParas_refresh();
                    return;
                }
            }
        }

        private void btDeleteAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (cmdBoxs[i].class_f == nowRootNode.Text)
                {
                    for (int j = 0; j < add_f[i].Length; j++)
                    {
                        add_f[i][j] = false;
                    }
                    listAddParas_refresh();
                    return;
                }
            }
        }

        /// <summary>
        /// Pushes every pending flag, across all classes, to its command box by command name.
        /// </summary>
        private void cmdBoxsShowRefresh()
        {
            for (int i = 0; i < add_f.Length; i++)
            {
                for (int j = 0; j < add_f[i].Length; j++)
                {
                    if (add_f[i][j])
                    {
                        cmdBoxs[i].cmdBoxShow(cmdBoxs[i].getClassCmdNames()[j]);
                    }
                    else
                    {
                        cmdBoxs[i].cmdBoxUnShow(cmdBoxs[i].getClassCmdNames()[j]);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the flags and then saves them; the form stays open.
        /// </summary>
        private void btFinished_Click(object sender, EventArgs e)
        {
            cmdBoxsShowRefresh();
            paraShowStateLSaveToFile();
        }

        /// <summary>
        /// Hides without applying, so edits remain only in add_f until the next paraList call
        /// overwrites them.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            tbNow.Enabled = true;
        }
        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            btClose.BackColor = Color.Red;
        }
        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            btClose.BackColor = Color.MistyRose;
        }

        /// <summary>
        /// Drag state for the borderless form: the window origin and the last cursor position, both
        /// in screen coordinates.
        /// </summary>
        private int winPx;
        private int winPy;
        private int mousePx;
        private int mousePy;
        private bool mouseDown = false;
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            winPx = this.Location.X;
            winPy = this.Location.Y;
            mousePx = Control.MousePosition.X;//记录鼠标一个举例原点的距离
            mousePy = Control.MousePosition.Y;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        /// <summary>
        /// Moves the window by the cursor delta since the last event. Example: cursor from
        /// (100,100) to (105,98) with window at (200,300) gives (205,298); the cursor is then
        /// recorded again, so the next step is incremental.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                int tmpX, tmpY;//记录当前鼠标位置的距离
                tmpX = Control.MousePosition.X;
                tmpY = Control.MousePosition.Y;
                winPx += tmpX - mousePx;
                winPy += tmpY - mousePy;
                this.Location = new Point(winPx, winPy);
                mousePx = Control.MousePosition.X;
                mousePy = Control.MousePosition.Y;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            tbNow.Enabled = true;
        }

        /// <summary>
        /// The relative path resolves against the process working directory, not the executable's
        /// folder.
        /// </summary>
        private void paraShowStateLSaveToFile()
        {
            if (File.Exists("defaultcfg.xml"))
            {
                XmlDocument xd = new XmlDocument();
                // With no resolver, the document loads without fetching any external DTD or entity
                // it refers to.
                xd.XmlResolver = null;
                xd.Load("defaultcfg.xml");
                XmlNode xn;
                xn = xd.SelectSingleNode("/A600-CAT1_01_defaultcfg");
                for (int i = 0; i < cmdBoxs.Length; i++)
                {
                    String[] cmdNames = cmdBoxs[i].getClassCmdNames();
                    for (int j = 0; j < cmdNames.Length; j++)
                    {
                        //文件中没有该指令的项（旧文件）时补上
                        XmlNode states = xn.SelectSingleNode("paraBoxesShowStates");
                        // Reuses the element named after the command or appends a new one, so a
                        // file written for fewer commands gains the missing entries instead of
                        // failing.
                        XmlElement node = (XmlElement)(states.SelectSingleNode(cmdNames[j]) ?? states.AppendChild(xd.CreateElement(cmdNames[j])));
                        // Stored as an attribute named like the element, holding bool.ToString()
                        // output, "True" or "False".
                        node.SetAttribute(cmdNames[j], add_f[i][j].ToString());
                    }
                }
                xd.Save("defaultcfg.xml");
            }
            else
            {
                // Fresh layout: root, paraBoxesShowStates with one element per command, then an
                // empty intoCmdFlg section; Encoding.Default is the system ANSI code page.
                XmlTextWriter xmlWriter = new XmlTextWriter("defaultcfg.xml", Encoding.Default);//创建文档
                xmlWriter.Formatting = Formatting.Indented;//为新文档设置缩进
                xmlWriter.WriteStartDocument();//开始文档

                xmlWriter.WriteStartElement("A600-CAT1_01_defaultcfg");//根节点开始
                xmlWriter.WriteStartElement("paraBoxesShowStates");//子节点+子2节点集
                for (int i = 0; i < cmdBoxs.Length; i++)
                {
                    String[] cmdNames = cmdBoxs[i].getClassCmdNames();
                    for (int j = 0; j < cmdNames.Length; j++)
                    {
                        xmlWriter.WriteStartElement(cmdNames[j]);
                        xmlWriter.WriteAttributeString(cmdNames[j], add_f[i][j].ToString());
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();//关闭3子节点

                xmlWriter.WriteStartElement("intoCmdFlg");//跳转目录命令进入标志配置区
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();//关闭1父节点
                xmlWriter.Close();
            }
        }
        /// <summary>
        /// On any error while reading, every flag falls back to the command box defaults; a missing
        /// file is created from those defaults.
        /// </summary>
        private void paraShowStateLoadFromFile()
        {
            if (File.Exists("defaultcfg.xml"))
            {
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                try
                {
                    xd.Load("defaultcfg.xml");
                    XmlNode xn;
                    xn = xd.SelectSingleNode("/A600-CAT1_01_defaultcfg");
                    for (int i = 0; i < cmdBoxs.Length; i++)
                    {
                        String[] cmdNames = cmdBoxs[i].getClassCmdNames();
                        for (int j = 0; j < cmdNames.Length; j++)
                        {
                            // Only the exact string "True" counts as shown; a missing element or
                            // attribute throws and sends control to the catch.
                            add_f[i][j] = (xn.SelectSingleNode("paraBoxesShowStates").SelectSingleNode(cmdNames[j]).Attributes[cmdNames[j]].Value=="True") ? true : false;
                        }
                    }
                }
                catch
                {
                    // Resets all flags, not just the failed one, so a half-read file never mixes
                    // with defaults; the bad file itself is left unchanged.
                    for (int i = 0; i < cmdBoxs.Length; i++)
                    {
                        String[] cmdNames = cmdBoxs[i].getClassCmdNames();
                        for (int j = 0; j < cmdNames.Length; j++)
                        {
                            add_f[i][j] = cmdBoxs[i].getBoxDefShowState(cmdNames[j]);
                        }
                    }
                    MessageBox.Show("defaultcfg.xml 文件错误，已经使用出厂配置！");
                }
                
            }
            else
            {
                // Defaults are assigned and written in the same pass, so the new file matches the
                // flags the constructor then applies.
                XmlTextWriter xmlWriter = new XmlTextWriter("defaultcfg.xml", Encoding.Default);//创建文档
                xmlWriter.Formatting = Formatting.Indented;//为新文档设置缩进
                xmlWriter.WriteStartDocument();//开始文档

                xmlWriter.WriteStartElement("A600-CAT1_01_defaultcfg");//根节点开始
                xmlWriter.WriteStartElement("paraBoxesShowStates");//子节点+子2节点集
                for (int i = 0; i < cmdBoxs.Length; i++)
                {
                    String[] cmdNames = cmdBoxs[i].getClassCmdNames();
                    for (int j = 0; j < cmdNames.Length; j++)
                    {
                        add_f[i][j] = cmdBoxs[i].getBoxDefShowState(cmdNames[j]);
                        xmlWriter.WriteStartElement(cmdNames[j]);
                        xmlWriter.WriteAttributeString(cmdNames[j], add_f[i][j].ToString());
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();//关闭3子节点

                xmlWriter.WriteStartElement("intoCmdFlg");//跳转目录命令进入标志配置区
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();//关闭1父节点
                xmlWriter.Close();
            }
        }
    }
}
