/*
 * Exercises the XML helpers. For XmlNodeWrapper it covers child lookup by raw name, markup
 * replacement, mapping attributes onto objects, typed attributes with defaults, path and depth
 * searches, name encoding and file round trips. For XmlDocumentWrapper it covers building, saving
 * and reloading a document and refusing names with spaces. Most tests work on in-memory documents,
 * while the file tests write into a Desk folder that has no window.
 */
using System;
using System.Linq;
using System.Xml;
using A;
using Xunit;

namespace PlaylistTools.Tests
{
    public class XmlTests
    {
        [Fact]
        public void XmlNodeWrapper_FindsDirectChildrenByRawNameIgnoringCase()
        {
            var wrapper = new XmlNodeWrapper();
            IXmlNodeWrapper root = wrapper.CreateRoot("root");
            // The space in the raw name is spelled out in the element name, yet lookups still take
            // the raw name in any case.
            IXmlNodeWrapper track = root.AddChild("My Track");
            // The comment node and the grandchild deep are there to show that only direct element
            // children are searched and listed.
            root.Node.AppendChild(root.Node.OwnerDocument.CreateComment("not a child"));
            track.AddChild("deep");

            Assert.Equal("MySPACETrack", track.Node.Name);
            Assert.Same(track.Node, root.GetChild("my track").Node);
            Assert.Null(root.GetChild("deep"));
            // Passing true creates the missing child, which a later lookup in other case then
            // finds.
            Assert.Same(root.GetChild("added", true).Node, root.GetChild("ADDED").Node);
            Assert.Equal(new[] { "MySPACETrack", "added" }, root.GetChildren().Select(c => c.Node.Name));

            // Without a path, AddChildWithId adds its child under the current node.
            Guid id = Guid.NewGuid();
            // The wrapper's current node is the root made above, so the tagged child lands under
            // it with its Guid kept.
            var tagged = (XmlNodeWrapper)wrapper.AddChildWithId("tagged", id);
            Assert.Equal(new object[] { root.Node, id }, new object[] { tagged.Node.ParentNode, tagged.Id });
            // A second root is refused, and the wrapper stays on the node it had.
            root.CreateRoot("second");
            root.SetAttribute("kept", 1);
            Assert.Equal("1", root.Node.OwnerDocument.DocumentElement.GetAttribute("kept"));
        }

        [Fact]
        public void XmlNodeWrapper_ReplacingMarkupKeepsTheDocumentAndReportsAParseError()
        {
            var document = new XmlDocument();
            document.LoadXml("<old />");
            var wrapper = new XmlNodeWrapper(document);
            // DocumentXml replaces the whole markup, root included.
            wrapper.DocumentXml = "<list><a /></list>";
            Assert.Equal("<list><a /></list>", wrapper.DocumentXml);

            // Malformed inner markup throws, and by then the root's old children are already gone,
            // leaving an empty list element in the same document.
            Assert.ThrowsAny<XmlException>(() => wrapper.InnerXml = "<b");
            Assert.Equal("<list></list>", wrapper.DocumentXml);
        }

        /// <summary>
        /// Slot and Bank are the targets for ReadProperties: Bank mixes a string attribute with an
        /// array of Slot elements.
        /// </summary>
        public class Slot
        {
            public string Name { get; set; }
        }

        public class Bank
        {
            public Slot[] Slots { get; set; }
            public string Title { get; set; }
        }

        [Fact]
        public void XmlNodeWrapper_MapsAttributesOntoTheObjectAndItsArrayItems()
        {
            var node = new XmlNodeWrapper();
            // Count has no matching property on Bank. Each slot element fills the Slot at the same
            // index of the array already in place.
            node.DocumentXml = "<bank Count=\"2\" Title=\"set\"><Slots><slot Name=\"a\" /><slot Name=\"b\" /></Slots></bank>";
            var bank = new Bank { Slots = new[] { new Slot(), new Slot() } };
            node.ReadProperties(bank);

            Assert.Equal(new[] { "a", "b", "set" }, new[] { bank.Slots[0].Name, bank.Slots[1].Name, bank.Title });
        }

        [Fact]
        public void XmlNodeWrapper_AttributesFallBackToTheDefaultWhenMissingOrUnreadable()
        {
            IXmlNodeWrapper node = new XmlNodeWrapper().CreateRoot("n");
            node.SetAttribute("count", 12);
            node.SetAttribute("word", "twelve");
            // Setting null keeps the earlier value of 12 instead of removing it.
            node.SetAttribute("count", null);

            Assert.Equal(12, node.GetAttribute("count", 0));
            Assert.Equal(3, node.GetAttribute("missing", 3));
            // Text that cannot be read as the default's type falls back to the default, just like
            // a missing attribute.
            Assert.Equal(4, node.GetAttribute("word", 4));
        }

        [Fact]
        public void XmlNodeWrapper_WalksSlashPathsAndSearchesAllDepths()
        {
            IXmlNodeWrapper root = new XmlNodeWrapper().CreateRoot("root");
            root.AddChild("layout").AddChild("images").AddChild("image");

            Assert.Equal("image", root.GetChildByPath("layout/images/image").Node.Name);
            Assert.Null(root.GetChildByPath("layout/none/image"));
            // A leading slash yields the node itself rather than the layout child.
            Assert.Same(root, root.GetChildByPath("/layout"));
            // FindNode looks at every depth and ignores case.
            Assert.Equal("images", root.FindNode("IMAGES").Node.Name);
            Assert.Null(root.FindNode("none"));
        }

        /// <summary>
        /// Space, hyphen and colon become words, and an opening parenthesis at the start becomes
        /// OB. One inside the name is kept as it is, and decoding restores the raw name in each
        /// case.
        /// </summary>
        [Theory]
        [InlineData("a b-c:d", "aSPACEbHIPHENcCOLONd")]
        [InlineData("(x)", "OBx)")]
        [InlineData("x(y).z", "x(y).z")]
        public void XmlNodeWrapper_SpellsAwkwardNameCharactersOutAndBack(string raw, string encoded)
        {
            var wrapper = new XmlNodeWrapper();
            Assert.Equal(encoded, wrapper.EncodeName(raw));
            Assert.Equal(raw, wrapper.DecodeName(encoded));
        }

        [Fact]
        public void XmlNodeWrapper_SavesAndLoadsItsFile()
        {
            using (var d = new Desk(false))
            {
                IXmlNodeWrapper saved = new XmlNodeWrapper().CreateRoot("Configuration");
                saved.GetChild("Settings", true).SetAttribute("Shift", 2.5);
                saved.Save(d.At("c.xml"));

                IXmlNodeWrapper loaded = new XmlNodeWrapper().CreateRoot("Configuration");
                // Load reports a missing file with false instead of throwing, and returns true
                // once the saved file is read.
                Assert.False(loaded.Load(d.At("none.xml")));
                Assert.True(loaded.Load(d.At("c.xml")));
                Assert.Equal(2.5, loaded.GetChild("Settings").GetAttribute("Shift", 0.0));
            }
        }

        [Fact]
        public void XmlDocumentWrapper_BuildsSavesAndReloadsADocument()
        {
            using (var d = new Desk(false))
            {
                var w = new XmlDocumentWrapper("settings");
                w.AddChild("a");
                w.AddChild("b").SetAttribute("x", 1);
                w.SetAttribute("count", 2);
                // AddChild leaves the current node on the root, so count lands there. After a is
                // selected, AddRootChild still adds c under the root.
                w.SelectNode("/settings/a");
                w.AddRootChild("c");
                w.Save(d.At("s.xml"));

                var r = new XmlDocumentWrapper();
                r.Load(d.At("s.xml"));
                // On the reloaded document AddRootChild again adds to the root, so the order is a,
                // b, c, d.
                r.AddRootChild("d");
                r.SelectNode("/settings");
                Assert.Equal(new object[] { 2, 7 }, new object[] { r.GetAttribute<int>("count"), r.GetAttribute("missing", 7) });
                Assert.Equal(new[] { "a", "b", "c", "d" }, r.Node.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            }
        }

        [Fact]
        public void XmlDocumentWrapper_RefusesNamesWithSpaces()
        {
            var w = new XmlDocumentWrapper("root");
            // The refusal shows a dialog titled Invalid Argument, which the Answer closes with its
            // default button before the exception reaches the test.
            using (Answer answer = Kit.Answer())
            {
                Assert.Throws<XmlNameContainsSpaceException>(() => w.AddChild("a b"));
                Assert.Equal("Invalid Argument", answer.Title);
            }
            // Nothing is added when the name is refused.
            Assert.Empty(w.Node.ChildNodes);
        }
    }
}
