/*
 * Checks that TypeConvert parses the text of a Point and a Rectangle with negative coordinates
 * back to equal values. It also checks that GetNumber handles text with and without digits, and
 * that XmlDocumentHelper reads back the child element it writes under a parent.
 */
using System.Drawing;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// XML and text conversion helpers (008).
    /// </summary>
    public class ToolsTests
    {
        [Fact]
        public void Points_and_rectangles_read_back_from_text_keep_their_signs()
        {
            Assert.Equal(new Point(-5, 7), TypeConvert.ToPoint(new Point(-5, 7).ToString()));
            Assert.Equal(new Rectangle(-10, -20, 30, 40), TypeConvert.ToRectangle(new Rectangle(-10, -20, 30, 40).ToString()));
        }

        [Fact]
        public void Number_of_text_without_digits_is_zero()
        {
            Assert.Equal(12.5M, TypeConvert.GetNumber("12.5 mm"));
            // Without digits, both a unit alone and a lone separator give 0 rather than an
            // exception.
            Assert.Equal(0M, TypeConvert.GetNumber("mm"));
            Assert.Equal(0M, TypeConvert.GetNumber("."));
        }

        [Fact]
        public void AddXmlNode_writes_the_element_under_its_parent()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement parent = doc.CreateElement("Label");
            doc.AppendChild(parent);

            XmlDocumentHelper.AddXmlNode(parent, "Width", 40);

            Assert.Equal("40", XmlDocumentHelper.ReadXmlElement(parent, "Width"));
        }
    }
}
