using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using ConnectionView;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class ViewTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static ConnData SelectedConnection(string type)
        {
            WorkSpace.AppProperties.DataBaseDir = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data");
            WorkSpace.CreateNewProject();
            return ConnectionTests.AddThroughChooser(type);
        }

        /// The front view of a connection drawn into a bitmap; the number of parts drawn.
        static int Render2D(ConnData conn, Bitmap bitmap)
        {
            GL2D_Device* device = Module1.GL2D_CreateDevice();
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                device->SetTarget(graphics, new Rectangle(0, 0, bitmap.Width, bitmap.Height), -1);
                return Module1.Draw2D(Module1.GetView2D(WorkSpace.ViewController), device, 0, conn.Handle);
            }
        }

        [Fact]
        public void EachViewCodeShowsThatViewWithItsLibraryAndScene()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                ConnData conn = SelectedConnection("Single Plate");
                ConnectionTabs tabs = StartTests.Find<ConnectionTabs>(form);
                DrawPanel panel = StartTests.Find<DrawPanel>(tabs);

                tabs.Change3DView((int)ActiveConnection.FuncAppCamera3DCode.FuncCameraCodeLeft);
                Assert.Equal((int)CurLibValue.OpenGL3DLib, Field<int>(panel, "_curLib"));
                Assert.Equal((int)ActiveConnection.FuncAppCamera3DCode.FuncCameraCodeLeft, Field<int>(panel, "_curView"));

                tabs.ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCode2D);
                Assert.Equal((int)CurLibValue.OpenGL2DLib, Field<int>(panel, "_curLib"));
                Assert.Equal((int)ActiveConnection.FuncAppConnViewCode.FuncViewCode2D, WorkSpace.ShellController->GetActiveConnectionView());

                tabs.ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc, 1);
                Assert.Equal((int)CurLibValue.HtmlLib, Field<int>(panel, "_curLib"));
                Assert.Equal(1, Field<int>(panel, "_curView"));
                Assert.Equal(conn.ActiveView, (int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc);
                form.Close();
            }
        }

        [Fact]
        public void TheTwoDimensionalDrawingChangesWithAnInput()
        {
            ConnData conn = SelectedConnection("Single Plate");
            using (Bitmap before = new Bitmap(300, 200))
            using (Bitmap after = new Bitmap(300, 200))
            {
                Render2D(conn, before);
                conn.Inputs["Plate Length"] = "15";
                Render2D(conn, after);

                bool differs = false;
                for (int x = 0; x < 300 && !differs; x++)
                    for (int y = 0; y < 200 && !differs; y++)
                        differs = before.GetPixel(x, y) != after.GetPixel(x, y);
                Assert.True(differs);
            }
        }

        [Fact]
        public void HidingTheBoltsLayerLeavesTheBoltsOut()
        {
            ConnData conn = SelectedConnection("Single Plate");
            using (Bitmap bitmap = new Bitmap(300, 200))
            {
                int all = Render2D(conn, bitmap);
                WorkSpace.HideLayer((int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeBolts);
                int withoutBolts = Render2D(conn, bitmap);
                WorkSpace.ShowLayer((int)ActiveConnection.FuncAppLayerCode.FuncLayerCodeBolts);

                Assert.Equal(all - 3, withoutBolts);
                Assert.Equal(all, Render2D(conn, bitmap));
            }
        }

        [Fact]
        public void TheReportHoldsTheUnityChecksAfterASolve()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                ConnData conn = SelectedConnection("Extended End Plate");
                ConnectionTabs tabs = StartTests.Find<ConnectionTabs>(form);
                DrawPanel panel = StartTests.Find<DrawPanel>(tabs);
                tabs.ShowConnection((int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc, 1);
                Assert.Contains("Not calculated", panel.Html);

                new FormCalculator(conn.Handle).ShowDialog();

                foreach (LimitState check in conn.Checks)
                {
                    Assert.Contains(check.Name, panel.Html);
                    Assert.Contains(check.UnityCheck.ToString("0.000", CultureInfo.InvariantCulture), panel.Html);
                }
                Assert.Contains("LC 1: Pass", panel.Html);
                form.Close();
            }
        }
    }
}
