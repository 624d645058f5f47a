/*
 * Pins down Pager's derived values: the clamping of page and perpage, the rounding of lastpage,
 * the previous and next links, and its data contract serialization.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Business.Entities;
using Xunit;

namespace NorthWindService.Tests
{
    public class PagerTests
    {
        [Fact]
        public void PageAndPerpageAreClampedAndLastpageRoundsUp()
        {
            // Page 0 becomes 1 and perpage 0 becomes 10, so 25 items need 25/10 rounded up, which
            // is 3 pages.
            var pager = new Pager { page = 0, perpage = 0, itemcount = 25 };
            Assert.Equal(1, pager.page);
            Assert.Equal(10, pager.perpage);
            Assert.Equal(3, pager.lastpage);
        }

        [Fact]
        public void LinksFollowThePage()
        {
            var middle = new Pager { page = 2, perpage = 10, itemcount = 25 };
            Assert.Equal(1, middle.previouspage);
            Assert.Equal(3, middle.nextpage);
            Assert.True(middle.showprevlink);
            Assert.True(middle.shownextlink);

            var first = new Pager { page = 1, perpage = 10, itemcount = 25 };
            Assert.False(first.showprevlink);

            var last = new Pager { page = 3, perpage = 10, itemcount = 25 };
            Assert.Equal(3, last.nextpage);
            Assert.False(last.shownextlink);
        }

        [Fact]
        public void NoNextPageOnAnEmptyListOrPastTheLastPage()
        {
            // With no items, nextpage stays on the current page instead of moving to 2.
            var empty = new Pager { page = 1, perpage = 10, itemcount = 0 };
            Assert.Equal(1, empty.nextpage);
            Assert.False(empty.shownextlink);

            // Page 5 lies past lastpage 3, so nextpage keeps 5 rather than moving back or forward.
            var beyond = new Pager { page = 5, perpage = 10, itemcount = 25 };
            Assert.Equal(5, beyond.nextpage);
            Assert.False(beyond.shownextlink);
        }

        [Fact]
        public void APagedResultSerializesAsADataContract()
        {
            // perpage is left unset here, yet lastpage comes out as 3, the same as with perpage
            // 10.
            var result = new ResultSet<Pager> { Result = new Pager { page = 2, itemcount = 25 }, ReturnType = returnType.Single };
            var stream = new MemoryStream();
            new DataContractSerializer(typeof(ResultSet<Pager>)).WriteObject(stream, result);
            var xml = Encoding.UTF8.GetString(stream.ToArray());
            Assert.Contains("lastpage>3<", xml);
            Assert.Contains("ReturnType>Single<", xml);
        }
    }
}
