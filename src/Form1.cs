/*
 * Keeps named key trees in a local SQLite file and shows the loaded one in a TreeView. Each key is
 * a dotted path of single letters with an optional word attached. Rows in the element table point
 * at their parent, and LoadTree rebuilds the whole view from them. Adding children in the edit
 * handler and remapping both write to the database and then call LoadTree again, finding the node
 * once more by its path through GetNode, because every TreeNode is replaced. The loaded tree's id
 * and name live in fields that LoadTree sets and that editing, remapping and export read, so a
 * tree has to be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;

namespace Vellalix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opened in the constructor and closed when the form closes; every query in this class
        /// runs on this one connection.
        /// </summary>
        private SQLiteConnection conn;
        /// <summary>
        /// Row id of the loaded tree in the tree table, set by LoadTree and used as tree_id when
        /// miEdit_Click inserts child keys.
        /// </summary>
        private long treeid;
        /// <summary>
        /// Name of the loaded tree; used to reload it after changes and as the export file name.
        /// </summary>
        private string currenttreename;
        /// <summary>
        /// Last text searched for, so miSearch_TextChanged runs a search only when the text really
        /// differs.
        /// </summary>
        private string prevsearchtext;

        /// <summary>
        /// Attached to each TreeNode's Tag; both GetNode overloads and the handlers cast Tag to
        /// this type.
        /// </summary>
        public class Nodetag
        {
            /// <summary>
            /// element_id of the key's row; the top node made by LoadTree gets 0, which the edit
            /// and clear handlers test for to refuse acting on it.
            /// </summary>
            public int id;
            /// <summary>
            /// Full dotted path of the key, e.g. "T.E"; the top node holds "root".
            /// </summary>
            public string shor;
        }

        /// <summary>
        /// Depth-first search below rootNode, checking each node before its children and returning
        /// the first hit or null. A text search matches when the node's word (its ToolTipText)
        /// contains lookfor, ignoring case. Otherwise the path must equal lookfor exactly, with
        /// dots stripped first when nodots is set, so "TE" finds "T.E".
        /// </summary>
        public TreeNode GetNode(string lookfor, TreeNode rootNode, bool textsearch, bool nodots)
        {
            foreach (TreeNode node in rootNode.Nodes)
            {
                if (textsearch)
                {
                    if (node.ToolTipText.ToLower().IndexOf(lookfor.ToLower()) > -1)
                        return node;
                }
                else
                {
                    string nodeshort = ((Nodetag)node.Tag).shor;
                    if (nodots)
                        nodeshort = nodeshort.Replace(".", "");
                    if (nodeshort == lookfor)
                        return node;
                }

                TreeNode tn = GetNode(lookfor, node, textsearch, nodots);
                if (tn != null)
                    return tn;
             }
            return null;
        }

        /// <summary>
        /// Runs the same search starting from the view's top-level nodes, which have to be checked
        /// here because the recursive overload only looks at children. Returns null when nothing
        /// matches or no tree is loaded.
        /// </summary>
        public TreeNode GetNode(string lookfor, bool textsearch=false, bool nodots=false)
        {
            TreeNode tn=null;

            foreach (TreeNode node in theTree.Nodes)
            {
                if(textsearch)
                {
                    if(node.ToolTipText.ToLower().IndexOf(lookfor.ToLower()) >-1)
                        return node;
                }
                else
                {
                    string nodeshort = ((Nodetag)node.Tag).shor;
                    if (nodots)
                        nodeshort = nodeshort.Replace(".", "");
                    
                    if (nodeshort == lookfor)
                        return node;
                }
                tn = GetNode(lookfor, node, textsearch, nodots);
                // Stops at the first match found anywhere in a top-level branch, so earlier
                // branches win.
                if (tn != null )
                    break;
            }
            
            return tn;
        }

        public Form1()
        {
            InitializeComponent();

            // A relative Data Source, so the file is opened or created in the process's current
            // directory.
            conn = new SQLiteConnection("Data Source=Draretix.db; Version = 3;");

            try
            {
                conn.Open();
                // db init: creates the tables on a fresh file and leaves an existing one as it is
                SQLiteCommand init = conn.CreateCommand();
                // The INSERT with WHERE NOT EXISTS keeps exactly one settings row, so LoadTree's
                // UPDATE of lasttree has a row to change.
                init.CommandText = @"CREATE TABLE IF NOT EXISTS tree (id INTEGER PRIMARY KEY, name TEXT);
                CREATE TABLE IF NOT EXISTS element (element_id INTEGER PRIMARY KEY, tree_id INTEGER, parent_element_id INTEGER, short TEXT, word TEXT);
                CREATE TABLE IF NOT EXISTS settings (lasttree TEXT);
                INSERT INTO settings (lasttree) SELECT '' WHERE NOT EXISTS (SELECT * FROM settings)";
                init.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Can't open the DB: " + ex.Message);
                // Nothing works without the file, so the program ends here.
                Environment.Exit(1);
            }
            // Fills the Load tree submenu once at start; it is filled again each time it opens.
            miLoad_DropDownOpening(null, null);
            // The designer doesn't hook MouseWheel, so it is attached here.
            theTree.MouseWheel += TheTree_MouseWheel;
            // find out if there was a last tree to open
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT lasttree from settings";
            // An empty lasttree means no tree has been loaded yet, so nothing is opened.
            string lasttree = (string)cmd.ExecuteScalar();
            if(lasttree !=null && lasttree != "")
                LoadTree(lasttree);
        }

        private void TheTree_MouseWheel(object sender, MouseEventArgs e)
        {
            // Change the tree font size when Ctrl is held while scrolling.

            if (!ModifierKeys.HasFlag(Keys.Control))
                return;

            // Integer division turns a 120 wheel step into ±1 point, so a size of 8.25 becomes
            // 9.25 or 7.25; steps smaller than 100 change nothing.
            float size = theTree.Font.Size + e.Delta / 100;

            Console.WriteLine(e.Delta);
            Console.WriteLine(size);

            // 8.25 is the tree's starting size from the designer, so scrolling never shrinks the
            // font below where it began.
            if (size >= 8.25)
            {
                Font newfont = new Font(theTree.Font.FontFamily, size);
                theTree.Font = newfont;
            }
        }

        /// <summary>
        /// Replaces the whole view with the named tree, records the tree's id and name in fields,
        /// and stores the name as lasttree so the constructor reopens it on the next start. The
        /// name must exist in the tree table.
        /// </summary>
        private void LoadTree(string TreeName)
        {
            currenttreename = TreeName;
            this.Cursor = Cursors.WaitCursor;
            // Maps each element_id already read to its dotted path, so a child row can find its
            // parent node.
            IDictionary<int, string> lookUpTable = new Dictionary<int, string>();
            SQLiteDataReader rdr;

            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT id FROM tree WHERE name = @name";
            cmd.Parameters.AddWithValue("@name", TreeName);
            // SQLite returns INTEGER columns as long, hence the cast.
            treeid = (long)cmd.ExecuteScalar();

            // The recursive query rebuilds each key's dotted path from the top-level letter down,
            // so a child of "E" under "T" gets "T.E". Rows come back by depth (the length of the
            // path), siblings by element_id, so every parent row arrives before its children.
            cmd.CommandText = @" WITH RECURSIVE el(element_id,parent_element_id,short,word) 
			AS(SELECT element_id, parent_element_id, short, word
			FROM ELEMENT WHERE tree_id = @treeid AND parent_element_id IS null
			UNION ALL
			SELECT element.element_id,element.parent_element_id,el.short||"".""||element.short, element.word
			 FROM el, ELEMENT
			 WHERE element.parent_element_id = el.element_id
        )
        SELECT element_id,parent_element_id,short,word FROM el ORDER BY length(short), element_id";
            cmd.Parameters.AddWithValue("@treeid", treeid);
            rdr = cmd.ExecuteReader();
            theTree.BeginUpdate();
            theTree.Nodes.Clear();
            TreeNode rootNode = new TreeNode( TreeName );

            Nodetag tag = new Nodetag();
            tag.shor = "root";
            tag.id = 0;
            rootNode.Tag = tag;
            // The top node is added to the view before the loop because GetNode, used to find each
            // parent, searches from theTree.Nodes.
            theTree.Nodes.Add(rootNode);

            while (rdr.Read())
            {
                int id, parentid;
                string shor = rdr.GetString(2);
                string word;
                // A key that never got a word has NULL here, shown as empty.
                if(!rdr.IsDBNull(3))
                    word = rdr.GetString(3);
                else
                    word = "";
                // Shows the path without dots, two spaces and then the word: path "T.E" with word
                // "x" shows as "TE  x".
                TreeNode tn = new TreeNode( shor.Replace(".","")+"  "+word);
                id = rdr.GetInt32(0);
                tag = new Nodetag();
                tag.shor = shor;
                tag.id = id;
                tn.Tag = tag;
                // Gives each key the Edit/Clear/Remap menu; the top node gets none.
                tn.ContextMenuStrip = treeMenuStrip;
                // The word is also kept in ToolTipText, which search, edit, export and remap read
                // as the key's value.
                tn.ToolTipText = word;
                
                if (!rdr.IsDBNull(1))
                {
                    parentid = rdr.GetInt32(1);
                    // The parent's path is already in the lookup table, as parents come first.
                    string parentshort = lookUpTable[parentid];
                    // Searches the whole view by exact path, so each row costs a walk over the
                    // nodes already placed.
                    TreeNode parentNode = GetNode(parentshort);
                    parentNode.Nodes.Add(tn);
                    lookUpTable.Add(id, shor);
                }
                else
                {
                    // A NULL parent marks a top-level key, which is placed directly under the
                    // tree's top node.
                    parentid = -1;
                    rootNode.Nodes.Add(tn);
                    lookUpTable.Add(id, shor);
                }
       
            }

            theTree.SelectedNode = rootNode;

            rootNode.Expand(); 

            // The reader is closed before the settings update runs on the same connection.
            rdr.Close();

            // register last loaded tree in db
            cmd = conn.CreateCommand();
            cmd.CommandText = "update settings set lasttree=@lasttree"; // these should always exist after db init!!
            cmd.Parameters.AddWithValue("@lasttree", TreeName);
            cmd.ExecuteNonQuery();

            theTree.EndUpdate();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates a tree under a new name and loads it; InputBox returns an empty string on Cancel
        /// as well, so both do nothing.
        /// </summary>
        private void miNew_Click(object sender, EventArgs e)
        {
            string treename = Microsoft.VisualBasic.Interaction.InputBox("Please enter new tree name", "New root");
            if (treename != "")
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT count(*) FROM tree where name=@name";
                cmd.Parameters.AddWithValue("@name", treename);
                // Duplicate names are refused, so LoadTree's lookup by name finds a single row.
                if((long)cmd.ExecuteScalar() != 0)
                {
                    MessageBox.Show("You already have a tree: " + treename);  
                    return;
                }

                cmd.CommandText = "insert into tree (name) values (@name)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "select last_insert_rowid()";
                // last_insert_rowid, read on the same connection right after the insert, gives the
                // new tree's id.
                int newtreeid = (int)(long)cmd.ExecuteScalar();

                // Adds 30 top-level keys with no word and a NULL parent; LoadTree orders siblings
                // by element_id, so this list is also their order on screen.
                cmd.CommandText = @"INSERT INTO element (tree_id, short) VALUES 
											(@treeid, 'E'), 
											(@treeid, 'T'), 
											(@treeid, 'I'), 
											(@treeid, 'A'), 
											(@treeid, 'N'), 
											(@treeid, 'M'), 
											(@treeid, 'S'), 
											(@treeid, 'U'), 
											(@treeid, 'R'), 
											(@treeid, 'D'), 
											(@treeid, 'G'), 
											(@treeid, 'K'), 
											(@treeid, 'W'), 
											(@treeid, 'O'), 
											(@treeid, 'H'), 
											(@treeid, 'V'), 
											(@treeid, 'F'), 
											(@treeid, 'L'), 
											(@treeid, 'B'), 
											(@treeid, 'Z'), 
											(@treeid, 'C'), 
											(@treeid, 'X'), 
											(@treeid, 'P'), 
											(@treeid, 'Ä'), 
											(@treeid, 'Ü'), 
											(@treeid, 'J'), 
											(@treeid, 'Y'), 
											(@treeid, 'Q'), 
											(@treeid, 'Ö'), 
											(@treeid, 'Ë')";
                cmd.Parameters.AddWithValue("@treeid", newtreeid);
                cmd.ExecuteNonQuery();

                LoadTree(treename);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            conn.Close();
        }

        /// <summary>
        /// Rebuilds the submenu from the tree table each time it opens, so trees created since then
        /// show up; each item's text is the tree name that its click loads.
        /// </summary>
        private void miLoad_DropDownOpening(object sender, EventArgs e)
        {
            miLoad.DropDownItems.Clear();
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT name FROM tree";
            SQLiteDataReader rdr = cmd.ExecuteReader();
            while(rdr.Read())
            {
                ToolStripMenuItem tsm = new ToolStripMenuItem(rdr.GetString(0));
                tsm.Click += loadtreeToolStripMenuItem_Click;
                miLoad.DropDownItems.Add(tsm);
            }
            rdr.Close();
        }

        private void loadtreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadTree(((ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Sets the selected key's word. If the key has no children yet, it also creates its 30
        /// child keys and reloads the view; if children are already there, only the node's text
        /// changes in place.
        /// </summary>
        private void miEdit_Click(object sender, EventArgs e)
        {
            string shorttemp;
            // No tree loaded, or the tree's top node, which has no element row: nothing to edit.
            if (theTree.SelectedNode == null || ((Nodetag)theTree.SelectedNode.Tag).id == 0)
                return;
            string neword = Microsoft.VisualBasic.Interaction.InputBox("Please enter new key value", "New value", theTree.SelectedNode.ToolTipText);
            // Empty input, including Cancel, leaves the word as it is; emptying a word is done by
            // miClear_Click.
            if (neword == "")
            {
                return;
            }

            
            int id = ((Nodetag)theTree.SelectedNode.Tag).id;

            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "update element set word=@word where element_id=@id";
            
            cmd.Parameters.AddWithValue("@word", neword);
            cmd.Parameters.AddWithValue("@id", id);

            cmd.ExecuteNonQuery();

            theTree.SelectedNode.ToolTipText = neword;
            theTree.SelectedNode.Text = ((Nodetag)theTree.SelectedNode.Tag).shor.Replace(".","") + "  " + neword;

            // see if this node already has children
            cmd.CommandText = "SELECT count(*) FROM element where parent_element_id=@id";
            cmd.Parameters.AddWithValue("@id", id);
            // The count decides whether to add children, so a key gets its letter set once; after
            // a Clear removes them, the next edit adds a fresh set.
            if ((long)cmd.ExecuteScalar() == 0)
            {
                cmd.CommandText = @"INSERT INTO element (tree_id, parent_element_id, short) VALUES 
											(@treeid, @id, 'E'), 
											(@treeid, @id, 'T'), 
											(@treeid, @id, 'I'), 
											(@treeid, @id, 'A'), 
											(@treeid, @id, 'N'), 
											(@treeid, @id, 'M'), 
											(@treeid, @id, 'S'), 
											(@treeid, @id, 'U'), 
											(@treeid, @id, 'R'), 
											(@treeid, @id, 'D'), 
											(@treeid, @id, 'G'), 
											(@treeid, @id, 'K'), 
											(@treeid, @id, 'W'), 
											(@treeid, @id, 'O'), 
											(@treeid, @id, 'H'), 
											(@treeid, @id, 'V'), 
											(@treeid, @id, 'F'), 
											(@treeid, @id, 'L'), 
											(@treeid, @id, 'B'), 
											(@treeid, @id, 'Z'), 
											(@treeid, @id, 'C'), 
											(@treeid, @id, 'X'), 
											(@treeid, @id, 'P'), 
											(@treeid, @id, 'Ä'), 
											(@treeid, @id, 'Ü'), 
											(@treeid, @id, 'J'), 
											(@treeid, @id, 'Y'), 
											(@treeid, @id, 'Q'), 
											(@treeid, @id, 'Ö'), 
											(@treeid, @id, 'Ë')";
                cmd.Parameters.AddWithValue("@treeid", treeid);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
                // The path is saved before LoadTree, which discards every node, so the edited key
                // can be found again in the new view.
                shorttemp = ((Nodetag)theTree.SelectedNode.Tag).shor;

                LoadTree(currenttreename);
                
                // find node to expand
                TreeNode tn = GetNode(shorttemp);
                theTree.SelectedNode = tn;
                tn.Expand();
            }
            
        }

        /// <summary>
        /// Selects a node on right-click, so the context menu handlers, which act on SelectedNode,
        /// work on the node that was clicked.
        /// </summary>
        private void theTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Select the clicked node
                theTree.SelectedNode = e.Node;
            }
        }

        private void miSearch_TextChanged(object sender, EventArgs e)
        {
            if(prevsearchtext !=  miSearch.Text)
            {
                prevsearchtext = miSearch.Text;
                // Selects the first key in depth-first order whose word contains the text,
                // ignoring case; with no match the selection stays where it was.
                TreeNode tn = GetNode(miSearch.TextBox.Text, true);
                if (tn != null)
                    theTree.SelectedNode = tn;
            }
        }

        /// <summary>
        /// For each node at the given depth (top-level keys have Level 1), writes one "path;word"
        /// line with dots removed, so "T.E" with word "x" gives "TE;x". Returns how many lines it
        /// wrote.
        /// </summary>
        private int ExportLevel( StreamWriter file, int level)
        {
            int count=0;

            foreach(TreeNode tn in theTree.Descendants())
            {
                if(tn.Level == level)
                {
                    Nodetag tag = ((Nodetag)tn.Tag);
                    file.WriteLine(tag.shor.Replace(".",string.Empty)+";" +tn.ToolTipText);
                    count++;
                }
            }
            return count;
        }

        private void miExport_Click(object sender, EventArgs e)
        {
            // The file goes to the current directory, named after the loaded tree, and replaces
            // any file of that name.
            using (StreamWriter file = new StreamWriter(currenttreename+".csv"))
            {
                int level = 1;
                int cnt;
                // Writes depth 1, then 2 and so on, stopping after the first depth with no nodes;
                // because each key sits under one a level up, no deeper keys can remain. A tree
                // two levels deep writes levels 1 and 2, then level 3 returns 0.
                do
                {
                    cnt=ExportLevel(file, level); 
                    level++;
                } while(cnt>0);
            }
            MessageBox.Show("Export completed.");
        }

        /// <summary>
        /// Deletes every row below the selected key and empties its word, leaving the key itself in
        /// place.
        /// </summary>
        private void miClear_Click(object sender, EventArgs e)
        {
            // As in miEdit_Click: the top node has no element row to clear.
            if (theTree.SelectedNode == null || ((Nodetag)theTree.SelectedNode.Tag).id == 0)
                return;
            if (MessageBox.Show("Are you sure you want to clear this tree?", theTree.SelectedNode.Text, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Nodetag tag = (Nodetag)theTree.SelectedNode.Tag;
                SQLiteCommand cmd = conn.CreateCommand();

                // first delete subelements
                cmd.CommandText = @"DELETE FROM element WHERE element_id IN (
 WITH RECURSIVE el(element_id, parent_element_id, short, word)
 AS(SELECT element_id, parent_element_id, short, word
			FROM ELEMENT WHERE element_id = @elementid
			UNION ALL
			SELECT element.element_id, element.parent_element_id, el.short || element.short, element.word
			FROM el, ELEMENT
			WHERE element.parent_element_id = el.element_id
		)
		SELECT element_id FROM el ORDER BY parent_element_id,element_id)
	    AND element_id<>@elementid";
                // The recursive query collects the key and all rows under it at any depth; the
                // closing condition keeps the key's own row out of the delete.
                cmd.Parameters.AddWithValue("@elementid", tag.id);
                cmd.ExecuteNonQuery(); 

  

                // The view is changed by hand to match the database, with no reload.
                theTree.SelectedNode.Nodes.Clear();
                
                // now clear the text
                theTree.SelectedNode.Text = tag.shor.Replace(".", "");
                theTree.SelectedNode.ToolTipText = "";
                cmd.CommandText = @"UPDATE element set word=""""  where element_id=@elementid"; 
                cmd.Parameters.AddWithValue("@elementid", tag.id);
                cmd.ExecuteNonQuery(); 
            }
        }

        /// <summary>
        /// Moves the direct children of the selected key under another key, given by its dotless
        /// path, and moves the selected key's word there too.
        /// </summary>
        private void miRenode_Click(object sender, EventArgs e)
        {
            if (theTree.SelectedNode == null)
                return;
            if (theTree.SelectedNode.Nodes.Count == 0)
            {
                MessageBox.Show("No sub-tree to remap.");
                return;
            }

            string mapto = Microsoft.VisualBasic.Interaction.InputBox("Please enter key to remap to", "Remap");
            if (mapto != "")
            {
                // Upper-cased because the stored letters are capitals, then matched with dots
                // removed, so "te" finds "T.E".
                mapto = mapto.ToUpper();
                TreeNode tn = GetNode(mapto, false, true);
                if (tn == null)
                {
                    MessageBox.Show("Can't find key " + mapto);
                    return;
                }

                // validate that user doesn't want to remap node to sub-tree (i.e. target nodetree will be floating without root)
                foreach (TreeNode tt in theTree.SelectedNode.Descendants())
                {
                    if (tt == tn)
                    {
                        MessageBox.Show("This is not possible to remap to the same tree.");
                        return;
                    }
                }

                Nodetag mapfrom = (Nodetag)theTree.SelectedNode.Tag;
                SQLiteCommand cmd = conn.CreateCommand();
                // update element set parent_id=to where parent_id=from
                cmd.CommandText = @"UPDATE element SET parent_element_id=@parentelementid WHERE parent_element_id=@elementid";
                cmd.Parameters.AddWithValue("@parentelementid", ((Nodetag)tn.Tag).id);
                cmd.Parameters.AddWithValue("@elementid", mapfrom.id);
                cmd.ExecuteNonQuery();
                // update element set word='' where id=from
                cmd.CommandText = @"UPDATE element SET word='' WHERE element_id=@elementid";
                cmd.Parameters.AddWithValue("@elementid", mapfrom.id);
                cmd.ExecuteNonQuery();
                // update element set word=word where id=to
                cmd.CommandText = @"UPDATE element SET word=@word WHERE element_id=@elementid";
                cmd.Parameters.AddWithValue("@elementid", ((Nodetag)tn.Tag).id);
                // The word comes from the selected node's ToolTipText, read before the reload
                // below replaces the nodes.
                cmd.Parameters.AddWithValue("@word", theTree.SelectedNode.ToolTipText);
                cmd.ExecuteNonQuery();

                // The reload rebuilds the moved branch under its new paths; the target is then
                // reselected by the key the user typed.
                LoadTree(currenttreename);
                theTree.SelectedNode = GetNode(mapto, false, true);
            }
        }

        /// <summary>
        /// Acts only while the tree has focus. Ctrl+F moves to the search box, and Enter,
        /// Ctrl+Delete and Ctrl+Home call the edit, clear and remap handlers, which read only
        /// SelectedNode and not their arguments. SuppressKeyPress keeps the key from being handled
        /// further.
        /// </summary>
        private void theTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (!theTree.Focused)
                return;

            // Modifiers must equal Control alone, so Ctrl+Shift+F does nothing.
            if(e.Modifiers == (Keys.Control) && e.KeyCode == (Keys.F))
            {
                miSearch.Focus();
            }

            if (e.KeyCode == Keys.Enter)
            {
                miEdit_Click(null, null);
                e.SuppressKeyPress = true;
            }
              
            if (e.Modifiers == (Keys.Control))
            {
                if (e.KeyCode == Keys.Delete)
                {
                    miClear_Click(null, null);
                    e.SuppressKeyPress = true;
                }
                else
                   if(e.KeyCode == Keys.Home)
                {
                    miRenode_Click(null, null);
                    e.SuppressKeyPress = true;
                }
            }       
        }
    }
}
