/*
 * Tests the two G2B message editors over a byte[] property. The tree-list editor shows the XML as
 * nested nodes, and the memo editor shows indented text and writes edits back as bytes. Each test
 * builds a model member node by hand, creates the control and then sets CurrentObject, which loads
 * the bytes.
 */
using System.Linq;
using System.Text;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using lit.Module.Win.Editors;
using Xunit;

namespace lit.Tests
{
    /// <summary>The G2B message XML editors (tree list and memo) over a byte[] property.</summary>
    public class ControlsTests
    {
        public class Holder { public byte[] Message { get; set; } }

        static IModelMemberViewItem Member(string name)
        {
            var m = ModelNodes.Create<IModelMemberViewItem>(name, null);
            m.PropertyName = name;
            return m;
        }

        /// <summary>
        /// Begins with a UTF-8 byte order mark and an XML declaration; Head holds nested text, and
        /// Body is empty.
        /// </summary>
        static readonly byte[] Xml = Encoding.UTF8.GetBytes("\uFEFF<?xml version=\"1.0\" encoding=\"utf-8\"?><Doc><Head><Id>7</Id></Head><Body/></Doc>");

        [Fact]
        public void MessageTreeShowsElementsAsNodesAndLeavesAsValues()
        {
            var editor = new CustomsG2BMessageTreeLIstEditor(typeof(Holder), Member("Message"));
            editor.CreateControl();
            editor.CurrentObject = new Holder { Message = Xml };
            var root = Assert.Single(((TreeList)editor.Control).Nodes);
            Assert.Equal("Doc", root.GetValue(0));
            // Element children become nodes captioned by their name, while the empty Body appears
            // as its own markup "<Body />".
            Assert.Equal(new object[] { "Head", "<Body />" }, root.Nodes.Select(n => n.GetValue(0)));
            // The text sits three levels below the root: Head, then Id, then the value node "7".
            Assert.Equal("7", root.Nodes[0].Nodes[0].Nodes[0].GetValue(0));
        }

        [Fact]
        public void MessageMemoShowsIndentedXmlAndWritesEditsBackAsUtf8()
        {
            var holder = new Holder { Message = Xml };
            var editor = new CustomsG2BMessageEditor(typeof(Holder), Member("Message"));
            editor.CreateControl();
            editor.CurrentObject = holder;
            var memo = (MemoEdit)editor.Control;
            Assert.Contains("\n  <Head>", memo.Text.Replace("\r", ""));
            // Setting Text alone must update holder.Message; no save step is called.
            memo.Text = "<Doc>č</Doc>";
            Assert.Equal(Encoding.UTF8.GetBytes("<Doc>č</Doc>"), holder.Message);
        }

        [Fact]
        public void MessageMemoWritesEditsBackInTheEncodingTheMessageDeclares()
        {
            var cp1250 = Encoding.GetEncoding("windows-1250");
            // Bytes in windows-1250 with a declaration naming it; the edited text must come back
            // in that encoding, not UTF-8.
            var holder = new Holder { Message = cp1250.GetBytes("<?xml version=\"1.0\" encoding=\"windows-1250\"?><Doc>č</Doc>") };
            var editor = new CustomsG2BMessageEditor(typeof(Holder), Member("Message"));
            editor.CreateControl();
            editor.CurrentObject = holder;
            var memo = (MemoEdit)editor.Control;
            memo.Text = memo.Text.Replace("č", "čć");
            Assert.Contains("<Doc>čć</Doc>", cp1250.GetString(holder.Message));
        }
    }
}
