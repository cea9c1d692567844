using System;
using System.Linq;
using System.Windows.Forms;
using ConnectionView;
using MelneRel;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class StartTests
    {
        internal static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    return (T)child;
                T found = Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// Answers the next form that opens and matches, once the program waits for it.
        internal static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            EventHandler idle = null;
            idle = delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form == null)
                    return;
                Application.Idle -= idle;
                answer(form);
            };
            Application.Idle += idle;
        }

        [Fact]
        public void MainWindowOpensWithANewProjectInTheTree()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();

                TreeView tree = Find<TreeView>(Find<ConnectionTree>(form));
                ProjectData project = Engine.CurrentProject;
                Assert.NotNull(project);
                Assert.Single(tree.Nodes);
                Assert.Equal(MelneRel.Common.StringUtil.StdToCli(&project.Desc->Title), tree.Nodes[0].Text);
                Assert.Equal(project.Groups.Select((g, i) => "Group " + (i + 1)), tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.StartsWith("MelneRel - ", form.Text);
                form.Close();
            }
        }
    }
}
