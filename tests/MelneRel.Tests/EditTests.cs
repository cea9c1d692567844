using System.Linq;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class EditTests
    {
        [Fact]
        public void DeleteRemovesTheSelectedConnectionAndSelectsItsGroup()
        {
            WorkSpace.CreateNewProject();
            GroupData group = Engine.CurrentProject.Groups[0];
            ConnData kept = Engine.AddConn(group, new ConnData { Name = "Kept" });
            ConnData removed = Engine.AddConn(group, new ConnData { Name = "Removed" });
            Module1.SelectConn(WorkSpace.ExplorerController, removed.Handle);

            WorkSpace.DeleteCurrentConnection();

            Assert.Equal(new[] { "Kept" }, group.Conns.Select(c => c.Name));
            Assert.Equal(T_TypeSelectedInExplorer.etSeSubGroup, WorkSpace.ExplorerController->SelectedInExplorer);
            Assert.Equal(1, WorkSpace.GetConnCount(Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController)));
            Assert.True(WorkSpace.ShellController->get_IsModified());
        }
    }
}
