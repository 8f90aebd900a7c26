/*
 * Checks that clsCustomCode's six fields survive GetXML followed by SetXML on a new instance, with
 * ampersands, quotes, angle brackets, an XML comment end and a newline in the strings, so the XML
 * form must escape and restore each of them.
 */
using Xunit;

namespace TalsaDex.Tests
{
    public class CustomCodeTests
    {
        [Fact]
        public void GetXmlThenSetXmlGivesBackEveryFieldWithXmlSpecialCharacters()
        {
            clsCustomCode code = new clsCustomCode
            {
                Name = "Mine & \"yours\"",
                Header = "[table]<tr a='1'>",
                Body = "<b>TP_Title</b> & TP_MyLink(IMDb)\n",
                Divider = "-->",
                RepeatDivider = 7,
                Footer = "</table> 'end'"
            };

            clsCustomCode copy = new clsCustomCode();
            copy.SetXML(code.GetXML());

            Assert.Equal(code.Name, copy.Name);
            Assert.Equal(code.Header, copy.Header);
            Assert.Equal(code.Body, copy.Body);
            Assert.Equal(code.Divider, copy.Divider);
            Assert.Equal(code.RepeatDivider, copy.RepeatDivider);
            Assert.Equal(code.Footer, copy.Footer);
        }
    }
}
