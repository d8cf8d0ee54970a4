/*
 * Runs the Windows Forms app only when no other copy started from the same base directory holds a
 * same-named mutex, and provides extension methods that walk TreeView nodes depth-first, each node
 * before its children.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Vellalix
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the owned mutex stays referenced while the form runs.
        /// </summary>
        static Mutex mutex;

        /// <summary>
        /// Lazy pre-order walk: yields each node, then recurses into its children before moving to
        /// the next sibling.
        /// </summary>
        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in Descendants(node.Nodes))
                    yield return child;
            }
        }
        public static IEnumerable<TreeNode> Descendants(this TreeNode node)
        {
            yield return node;
            foreach (var child in Descendants(node.Nodes))
                yield return child;
        }
        public static IEnumerable<TreeNode> Descendants(this TreeView trv)
        {
            foreach (var child in Descendants(trv.Nodes))
                yield return child;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {



            //Find out if this is the first instance:
            string name_Of_Application = AppDomain.CurrentDomain.BaseDirectory.Replace("\\", "");
            bool result;
            // result is false when a mutex with this name already exists, meaning another instance
            // started from this directory is running.
            mutex = new Mutex(true, name_Of_Application, out result);

            //If not, terminate.
            if (result == false)
            {
                return;
            }




            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
