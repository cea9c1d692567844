using System.Collections.Specialized;
using System.Xml;
using MelneRel.Common;
using Xunit;

namespace MelneRel.Tests
{
    public class CommonTests
    {
        [Fact]
        public void LinesJoinedFromACollectionSplitBackIntoTheSameLines()
        {
            StringCollection lines = StringUtil.ArrToCol(new[] { "Bolt rows 3", "Plate 3/8" });

            string text = StringUtil.ColToStr(lines);

            Assert.Equal("Bolt rows 3\nPlate 3/8", text);
            Assert.Equal(lines, StringUtil.CliToCol(text));
        }

        [Fact]
        public void ACopiedElementKeepsItsTextAndComments()
        {
            XmlDocument source = new XmlDocument();
            source.LoadXml("<Paragraph Margin='0'>Shear <!-- kip --><Run>20</Run></Paragraph>");
            XmlDocument target = new XmlDocument();
            target.LoadXml("<Report/>");

            XmlNode copy = XmlUtil.CopyNode(target.DocumentElement, source.DocumentElement, true);

            Assert.Equal(source.DocumentElement.OuterXml, copy.OuterXml);
        }
    }
}
