/*
 * Tests drive a real Form1 window, reach its private fields and protected On* handlers through
 * reflection, and check both the on-screen tree and the Draretix.db file behind it. Dialogs block
 * inside their own modal loop, so a WinForms timer polls every 50 ms, finds each new dialog,
 * records its text in shown and answers it with the next reply from left. Replies must therefore
 * be queued with Answer before the action that opens the dialogs, which is what Click and Press
 * do. Rows reads the database file directly, so assertions see what the form actually saved.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vellalix;
using Xunit;

// Each test runs the window as a user does, in a fresh working folder that holds its Draretix.db.
public class JobTests : IDisposable
{
    /// <summary>
    /// Covers private fields and protected instance methods such as OnKeyDown, which plain
    /// reflection lookups would not find.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// Thirty keys in the order the form lists them under any key, which is why tests expect counts
    /// of 30 and multiples of it.
    /// </summary>
    static readonly string[] Letters = "E T I A N M S U R D G K W O H V F L B Z C X P Ä Ü J Y Q Ö Ë".Split(' ');
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so every test instance gets its own
    /// folder.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "draretix-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Each dialog's text in the order it was met, plus "unexpected" when no reply was left for it.
    /// </summary>
    readonly List<string> shown = new List<string>();
    /// <summary>
    /// A dialog already answered can stay visible in OpenForms for a tick after its button is
    /// clicked; without this set the timer would answer it again and use up the next reply.
    /// </summary>
    readonly HashSet<Form> handled = new HashSet<Form>();
    readonly Queue<string> left = new Queue<string>();
    /// <summary>
    /// This is the Windows Forms timer, so Tick runs on the UI thread and keeps firing inside a
    /// dialog's modal loop.
    /// </summary>
    readonly Timer timer = new Timer { Interval = 50 };
    Form1 form;

    public JobTests()
    {
        // The working folder is set before Start so the form creates its database inside the fresh
        // folder.
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        form = Start();
        timer.Tick += AnswerDialog;
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
        form.Close();
        // The folder is left first so it is no longer the current directory when it is deleted
        // recursively.
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(dir, true);
    }

    static Form1 Start()
    {
        var started = new Form1();
        started.Show();
        // Pumps pending messages once so the form's load work has run before a test reads the
        // tree.
        Application.DoEvents();
        return started;
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelt field name ends in a
    /// NullReferenceException, not a failed assertion.
    /// </summary>
    T Item<T>(string name) => (T)typeof(Form1).GetField(name, Private).GetValue(form);
    TreeView Tree => Item<TreeView>("theTree");
    /// <summary>
    /// Matches only the first space-separated part of the text, so "E  Elephant" is found as "E";
    /// First throws if no descendant matches.
    /// </summary>
    TreeNode Key(string path) => Tree.Nodes[0].Descendants().First(n => n.Text.Split(' ')[0] == path);

    // Answers the dialogs that the next action opens, in order: "OK", "Cancel", "Yes" or "No"
    // clicks that button; any other reply is typed into the InputBox, then OK is clicked.
    // What each dialog said goes to shown; a dialog beyond the replies is closed and noted.
    void Answer(params string[] replies)
    {
        foreach (string reply in replies)
            left.Enqueue(reply);
    }

    void AnswerDialog(object sender, EventArgs e)
    {
        // Only a visible, not yet answered window other than the main form counts as a dialog.
        var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1) && f.Visible && !handled.Contains(f));
        if (dialog == null)
            return;
        handled.Add(dialog);
        var controls = dialog.Controls.Cast<Control>().ToList();
        // A message box keeps its text in the private field msgbox_text; a dialog without that
        // field, such as the InputBox, falls back to its first Label.
        var message = dialog.GetType().GetField("msgbox_text", Private)?.GetValue(dialog);
        shown.Add((string)message ?? controls.OfType<Label>().First().Text);
        if (left.Count == 0)
        {
            // Closing the surplus dialog returns control to the test, which then fails on shown
            // instead of hanging.
            shown.Add("unexpected");
            dialog.Close();
            return;
        }
        string reply = left.Dequeue();
        if (!new[] { "OK", "Cancel", "Yes", "No" }.Contains(reply))
        {
            // A reply that is not a button name, even "", becomes the InputBox text and is
            // confirmed with OK.
            controls.OfType<TextBox>().First().Text = reply;
            reply = "OK";
        }
        // Ampersands are removed because button texts may carry a mnemonic marker, so "&Yes"
        // matches "Yes".
        controls.OfType<Button>().First(b => b.Text.Replace("&", "") == reply).PerformClick();
    }

    void Click(string item, params string[] replies)
    {
        Answer(replies);
        Item<ToolStripMenuItem>(item).PerformClick();
        // Lets the form finish handling the click after any modal dialog has been answered and
        // closed.
        Application.DoEvents();
    }

    // A key pressed while the tree has the focus, as the tree hands it to the program.
    void Press(TreeNode key, Keys keys, params string[] replies)
    {
        Tree.SelectedNode = key;
        Tree.Focus();
        Answer(replies);
        // Calls the handler the tree would run on a real key press, so the form sees the key
        // without any keyboard input.
        typeof(Control).GetMethod("OnKeyDown", Private).Invoke(Tree, new object[] { new KeyEventArgs(keys) });
        Application.DoEvents();
    }

    /// <summary>
    /// Enter on a key opens the InputBox, and the word is typed into it.
    /// </summary>
    void Edit(string path, string word) => Press(Key(path), Keys.Enter, word);

    /// <summary>
    /// Each row becomes its fields joined by "|"; a NULL field shows as "" because DBNull.ToString
    /// returns an empty string, so the values 7, "E" and NULL read as "7|E|".
    /// </summary>
    static List<string> Rows(string sql)
    {
        using (var conn = new SQLiteConnection("Data Source=Draretix.db"))
        {
            conn.Open();
            var rdr = new SQLiteCommand(sql, conn).ExecuteReader();
            var rows = new List<string>();
            while (rdr.Read())
                rows.Add(string.Join("|", Enumerable.Range(0, rdr.FieldCount).Select(i => rdr[i].ToString())));
            return rows;
        }
    }

    [Fact]
    public void StartCreatesTheFileAndReopensTheLastTree()
    {
        // A first start leaves exactly three tables and one settings row with an empty last tree.
        Assert.Equal(new[] { "element", "settings", "tree" }, Rows("SELECT name FROM sqlite_master WHERE type='table' ORDER BY name"));
        Assert.Equal(new[] { "" }, Rows("SELECT lasttree FROM settings"));
        Assert.Empty(Tree.Nodes);

        Click("miNew", "Animals");
        form.Close();
        form = Start();

        Assert.Equal("Animals", Tree.Nodes[0].Text);
        Assert.Equal(30, Tree.Nodes[0].Nodes.Count);
        Assert.Equal(new[] { "Animals" }, Rows("SELECT lasttree FROM settings"));
    }

    [Fact]
    public void NewTreeAddsTheTopKeysOnceAName()
    {
        Click("miNew", "Animals");
        Assert.Equal(new[] { "Animals" }, Rows("SELECT name FROM tree"));
        Assert.Equal(Letters, Rows("SELECT short FROM element WHERE parent_element_id IS NULL ORDER BY element_id"));
        Assert.Equal("Animals", Tree.Nodes[0].Text);
        Assert.Equal(Letters, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));
        Assert.Equal(new[] { "Animals" }, Rows("SELECT lasttree FROM settings"));

        Click("miNew", "Animals", "OK");
        Click("miNew", "Cancel");
        // Skip(1) drops the prompt of the first new tree; the duplicate name is refused, and
        // Cancel on the third prompt adds nothing.
        Assert.Equal(new[] { "Please enter new tree name", "You already have a tree: Animals", "Please enter new tree name" }, shown.Skip(1));
        Assert.Equal(new[] { "Animals" }, Rows("SELECT name FROM tree"));
        // The refused and cancelled attempts add no elements, so only the first tree's 30 top keys
        // exist.
        Assert.Equal(30, Rows("SELECT * FROM element").Count);
    }

    [Fact]
    public void LoadTreeShowsTheChosenTreeAndKeepsItAsLast()
    {
        Click("miNew", "Animals");
        Click("miNew", "Birds");
        var load = Item<ToolStripMenuItem>("miLoad");
        load.ShowDropDown();
        Application.DoEvents();
        Assert.Equal(new[] { "Animals", "Birds" }, load.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

        load.DropDownItems[0].PerformClick();
        load.HideDropDown();

        Assert.Equal("Animals", Tree.Nodes[0].Text);
        Assert.Equal(new[] { "Animals" }, Rows("SELECT lasttree FROM settings"));
    }

    [Fact]
    public void EditStoresTheWordAndAddsTheKeysBelowOnce()
    {
        Click("miNew", "Animals");
        Edit("E", "Elephant");

        TreeNode e = Key("E");
        Assert.Equal("E  Elephant", e.Text);
        Assert.Same(e, Tree.SelectedNode);
        Assert.True(e.IsExpanded);
        Assert.Equal(Letters.Select(l => "E" + l), e.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));
        Assert.Equal(new[] { "Elephant" }, Rows("SELECT word FROM element WHERE short='E' AND parent_element_id IS NULL"));

        Edit("E", "");
        Edit("E", "Eagle");
        Assert.Equal("E  Eagle", Key("E").Text);
        Assert.Equal(new[] { "Eagle" }, Rows("SELECT word FROM element WHERE short='E' AND parent_element_id IS NULL"));
        // 60 is 30 top keys plus 30 under E; clearing the word with "" and editing again does not
        // add a second row of keys below E.
        Assert.Equal(60, Rows("SELECT * FROM element").Count);
        // Skip(2) drops the new-tree prompt and the first edit prompt.
        Assert.Equal(new[] { "Please enter new key value", "Please enter new key value" }, shown.Skip(2));
    }

    [Fact]
    public void ClearEmptiesTheKeyAndDeletesAllBelowIt()
    {
        Click("miNew", "Animals");
        Edit("E", "Elephant");
        Edit("EE", "Eel");
        var before = Rows("SELECT * FROM element");

        // Answering No leaves every row and the 30 keys under E unchanged.
        Press(Key("E"), Keys.Control | Keys.Delete, "No");
        Assert.Equal(before, Rows("SELECT * FROM element"));
        Assert.Equal(30, Key("E").Nodes.Count);

        Press(Key("E"), Keys.Control | Keys.Delete, "Yes");
        // Skip(3) drops the new-tree prompt and both edit prompts.
        Assert.Equal(new[] { "Are you sure you want to clear this tree?", "Are you sure you want to clear this tree?" }, shown.Skip(3));
        Assert.Equal(new[] { "" }, Rows("SELECT word FROM element WHERE short='E' AND parent_element_id IS NULL"));
        // Only the 30 top keys remain; the rows under E and under EE are gone.
        Assert.Equal(30, Rows("SELECT * FROM element").Count);
        Assert.Equal("E", Key("E").Text);
        Assert.Empty(Key("E").Nodes);
    }

    [Fact]
    public void RemapOntoAKeyMadeLaterMovesTheKeysAndTheTreeStillLoads()
    {
        Click("miNew", "Animals");
        Edit("E", "Elephant");
        Edit("T", "Tiger");
        // Element ids of the keys under E, which the remap must keep rather than recreate.
        var moved = Rows("SELECT element_id FROM element WHERE parent_element_id = (SELECT element_id FROM element WHERE short='E' AND parent_element_id IS NULL)");

        Tree.SelectedNode = Key("E");
        // The lower-case "te" is accepted and resolves to key TE.
        Click("miRenode", "te");

        TreeNode te = Key("TE");
        Assert.Same(te, Tree.SelectedNode);
        Assert.Equal("TE  Elephant", te.Text);
        Assert.Equal(moved, te.Nodes.Cast<TreeNode>().Select(n => ((Form1.Nodetag)n.Tag).id.ToString()));
        Assert.Equal("TEE", te.Nodes[0].Text.Trim());
        Assert.Empty(Key("E").Nodes);
        Assert.Equal("", Key("E").ToolTipText);

        form.Close();
        // Reopening reads the remapped keys from the file, so the move must be stored, not just
        // drawn.
        form = Start();
        Assert.Equal("TE  Elephant", Key("TE").Text);
        Assert.Equal(30, Key("TE").Nodes.Count);
    }

    [Fact]
    public void RemapRefusesWithoutChangingTheFile()
    {
        Click("miNew", "Animals");
        Edit("E", "Elephant");
        var before = Rows("SELECT * FROM element");

        Tree.SelectedNode = Key("I");
        Click("miRenode", "OK");
        Tree.SelectedNode = Key("E");
        Click("miRenode", "zz", "OK");
        Click("miRenode", "ee", "OK");

        Assert.Equal(new[] { "No sub-tree to remap.", "Please enter key to remap to", "Can't find key ZZ",
            "Please enter key to remap to", "This is not possible to remap to the same tree." }, shown.Skip(2));
        Assert.Equal(before, Rows("SELECT * FROM element"));
    }

    [Fact]
    public void SearchSelectsTheFirstKeyDepthFirstWhoseWordContainsTheText()
    {
        Click("miNew", "Animals");
        Edit("E", "Elephant");
        Edit("T", "Tomcat");
        Edit("ET", "Wildcat");

        // Ctrl+F moves the focus into the search box.
        Press(Key("I"), Keys.Control | Keys.F);
        var search = Item<ToolStripTextBox>("miSearch");
        Assert.True(search.Focused);
        search.Text = "CAT";

        // Depth first, E's children come before T, so ET "Wildcat" matches "CAT" before T
        // "Tomcat", regardless of letter case.
        Assert.Same(Key("ET"), Tree.SelectedNode);
    }

    [Fact]
    public void ExportWritesEveryKeyLevelByLevel()
    {
        Click("miNew", "Animals");
        Edit("T", "Tiger");
        Click("miExport", "OK");

        Assert.Equal("Export completed.", shown.Last());
        var lines = File.ReadAllLines("Animals.csv");
        // The first 30 lines are the top keys in order, and the next 30 are the keys below T, with
        // an empty word after each semicolon.
        Assert.Equal(Letters.Select(l => l == "T" ? "T;Tiger" : l + ";").Concat(Letters.Select(l => "T" + l + ";")), lines);
    }

    [Fact]
    public void ZoomChangesTheFontANotchAtATimeAndNotBelowTheStart()
    {
        // Ctrl held down, as the X11 keyboard of Mono's Windows Forms records it.
        var keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var keys = (byte[])keyboard.GetType().GetField("key_state_table", Private).GetValue(keyboard);
        void Wheel(int delta) => typeof(Control).GetMethod("OnMouseWheel", Private).Invoke(Tree, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta) });
        // The high bit 0x80 marks the key as down in the table.
        keys[(int)Keys.ControlKey] = 0x80;
        try
        {
            Wheel(120);
            // One notch up from the starting 8.25 adds one point.
            Assert.Equal(9.25f, Tree.Font.Size);
            Wheel(-120);
            Wheel(-120);
            // Two notches down bring it back only to 8.25, not to 7.25.
            Assert.Equal(8.25f, Tree.Font.Size);
        }
        finally
        {
            // Released in finally so a failed assertion cannot leave Ctrl held for later tests.
            keys[(int)Keys.ControlKey] = 0;
        }
        Wheel(120);
        // Without Ctrl held, the wheel leaves the font size alone.
        Assert.Equal(8.25f, Tree.Font.Size);
    }

    [Fact]
    public void RightClickSelectsTheKeyAndOffersItsMenu()
    {
        Click("miNew", "Animals");
        TreeNode t = Key("T");
        // Raises the tree's node click handler as a right button click on T would.
        typeof(TreeView).GetMethod("OnNodeMouseClick", Private).Invoke(Tree, new object[] { new TreeNodeMouseClickEventArgs(t, MouseButtons.Right, 1, 0, 0) });

        Assert.Same(t, Tree.SelectedNode);
        Assert.Equal(new[] { "Edit", "Clear", "Remap" }, t.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
    }

    [Fact]
    public void HelpNamesTheShortcutsTheMenuHas()
    {
        // Only the text before each colon is kept, the part that should name a shortcut.
        var help = Item<ToolStripMenuItem>("miHelp").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text.Split(':')[0]).ToList();
        var converter = new KeysConverter();
        foreach (var item in new[] { "miNew", "miLoad", "miExport" })
            Assert.Contains(converter.ConvertToString(Item<ToolStripMenuItem>(item).ShortcutKeys), help);
    }
}
