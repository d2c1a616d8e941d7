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
        public void DJ_FindsDirectChildrenByRawNameIgnoringCase()
        {
            var dj = new DJ();
            AJ root = dj.LB("root");
            AJ track = root.OB("My Track");
            root.R.AppendChild(root.R.OwnerDocument.CreateComment("not a child"));
            track.OB("deep");

            Assert.Equal("MySPACETrack", track.R.Name);
            Assert.Same(track.R, root.GB("my track").R);
            Assert.Null(root.GB("deep"));
            Assert.Same(root.GB("added", true).R, root.GB("ADDED").R);
            Assert.Equal(new[] { "MySPACETrack", "added" }, root.A().Select(c => c.R.Name));

            // Without a path, MB adds its child under the current node.
            Guid id = Guid.NewGuid();
            var tagged = (DJ)dj.MB("tagged", id);
            Assert.Equal(new object[] { root.R, id }, new object[] { tagged.R.ParentNode, tagged.S });
            // A second root is refused, and the wrapper stays on the node it had.
            root.LB("second");
            root.SB("kept", 1);
            Assert.Equal("1", root.R.OwnerDocument.DocumentElement.GetAttribute("kept"));
        }

        [Fact]
        public void DJ_ReplacingMarkupKeepsTheDocumentAndReportsAParseError()
        {
            var document = new XmlDocument();
            document.LoadXml("<old />");
            var wrapper = new DJ(document);
            wrapper.P = "<list><a /></list>";
            Assert.Equal("<list><a /></list>", wrapper.P);

            Assert.ThrowsAny<XmlException>(() => wrapper.Q = "<b");
            Assert.Equal("<list></list>", wrapper.P);
        }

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
        public void DJ_MapsAttributesOntoTheObjectAndItsArrayItems()
        {
            var node = new DJ();
            node.P = "<bank Count=\"2\" Title=\"set\"><Slots><slot Name=\"a\" /><slot Name=\"b\" /></Slots></bank>";
            var bank = new Bank { Slots = new[] { new Slot(), new Slot() } };
            node.I(bank);

            Assert.Equal(new[] { "a", "b", "set" }, new[] { bank.Slots[0].Name, bank.Slots[1].Name, bank.Title });
        }

        [Fact]
        public void DJ_AttributesFallBackToTheDefaultWhenMissingOrUnreadable()
        {
            AJ node = new DJ().LB("n");
            node.SB("count", 12);
            node.SB("word", "twelve");
            node.SB("count", null);

            Assert.Equal(12, node.QB("count", 0));
            Assert.Equal(3, node.QB("missing", 3));
            Assert.Equal(4, node.QB("word", 4));
        }

        [Fact]
        public void DJ_WalksSlashPathsAndSearchesAllDepths()
        {
            AJ root = new DJ().LB("root");
            root.OB("layout").OB("images").OB("image");

            Assert.Equal("image", root.HB("layout/images/image").R.Name);
            Assert.Null(root.HB("layout/none/image"));
            Assert.Same(root, root.HB("/layout"));
            Assert.Equal("images", root.IB("IMAGES").R.Name);
            Assert.Null(root.IB("none"));
        }

        [Theory]
        [InlineData("a b-c:d", "aSPACEbHIPHENcCOLONd")]
        [InlineData("(x)", "OBx)")]
        [InlineData("x(y).z", "x(y).z")]
        public void DJ_SpellsAwkwardNameCharactersOutAndBack(string raw, string encoded)
        {
            var dj = new DJ();
            Assert.Equal(encoded, dj.J(raw));
            Assert.Equal(raw, dj.K(encoded));
        }

        [Fact]
        public void DJ_SavesAndLoadsItsFile()
        {
            using (var d = new Desk(false))
            {
                AJ saved = new DJ().LB("Configuration");
                saved.GB("Settings", true).SB("Shift", 2.5);
                saved.N(d.At("c.xml"));

                AJ loaded = new DJ().LB("Configuration");
                Assert.False(loaded.O(d.At("none.xml")));
                Assert.True(loaded.O(d.At("c.xml")));
                Assert.Equal(2.5, loaded.GB("Settings").QB("Shift", 0.0));
            }
        }

        [Fact]
        public void XmlDocumentWrapper_BuildsSavesAndReloadsADocument()
        {
            using (var d = new Desk(false))
            {
                var w = new XmlDocumentWrapper("settings");
                w.AddChild("a");
                w.AddChild("b").SB("x", 1);
                w.SetAttribute("count", 2);
                w.SelectNode("/settings/a");
                w.AddRootChild("c");
                w.Save(d.At("s.xml"));

                var r = new XmlDocumentWrapper();
                r.Load(d.At("s.xml"));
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
            using (Answer answer = Kit.Answer())
            {
                Assert.Throws<BJ>(() => w.AddChild("a b"));
                Assert.Equal("Invalid Argument", answer.Title);
            }
            Assert.Empty(w.Node.ChildNodes);
        }
    }
}
