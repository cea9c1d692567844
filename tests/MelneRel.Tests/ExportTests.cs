using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ConnectionView;
using MelneRel.Common;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class ExportTests
    {
        [Fact]
        public void EachConnectionTypeHasATilePictureUnderItsName()
        {
            for (int i = 0; i < Module1.GetConnInfoCount(WorkSpace.InfoController); i++)
            {
                std.basic_string name;
                Module1.GetConnInfoName(Module1.GetConnInfo(WorkSpace.InfoController, i), &name);
                Assert.NotNull(PreviewPainter.FindConnDraw(StringUtil.StdToCli(&name)));
                std.basic_string.Free(&name);
            }
            Assert.Null(PreviewPainter.FindConnDraw("Single Plate 1"));
        }

        static string Export(string path)
        {
            StartTests.WhenShown(f => f is DialogDxfExport, dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal(DialogResult.OK, new DialogDxfExport { SingleConn = true }.ShowDialog());
            return File.ReadAllText(path);
        }

        [Fact]
        public void TheDxfFileOfAConnectionHoldsItsPartsAndFollowsItsInputs()
        {
            WorkSpace.AppProperties.DataBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            WorkSpace.CreateNewProject();
            ConnData conn = ConnectionTests.AddThroughChooser("Single Plate");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");

            string dxf = Export(path);

            Assert.StartsWith("0\nSECTION\n2\nHEADER\n", dxf);
            Assert.EndsWith("0\nENDSEC\n0\nEOF\n", dxf);
            Assert.Equal(3, Regex.Matches(dxf, "\nCIRCLE\n8\nBOLTS\n").Count);
            Assert.Contains("LINE\n8\nPARTS\n10\n0\n20\n-4.5\n11\n4.5\n21\n-4.5\n", dxf);

            conn.Inputs["Bolt Rows"] = "4";
            conn.Inputs["Plate Length"] = "12";
            string other = Export(path);

            Assert.Equal(4, Regex.Matches(other, "\nCIRCLE\n8\nBOLTS\n").Count);
            Assert.Contains("LINE\n8\nPARTS\n10\n0\n20\n-6\n11\n4.5\n21\n-6\n", other);
        }
    }
}
