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
            AJ root = new DJ().LB("root");
            AJ track = root.OB("My Track");
            root.R.AppendChild(root.R.OwnerDocument.CreateComment("not a child"));
            track.OB("deep");

            Assert.Equal("MySPACETrack", track.R.Name);
            Assert.Same(track.R, root.GB("my track").R);
            Assert.Null(root.GB("deep"));
            Assert.Same(root.GB("added", true).R, root.GB("ADDED").R);
            Assert.Equal(new[] { "MySPACETrack", "added" }, root.A().Select(c => c.R.Name));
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
                r.SelectNode("/settings");
                Assert.Equal(new object[] { 2, 7 }, new object[] { r.GetAttribute<int>("count"), r.GetAttribute("missing", 7) });
                Assert.Equal(new[] { "a", "b", "c" }, r.Node.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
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
