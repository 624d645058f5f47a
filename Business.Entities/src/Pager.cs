/*
 * Computes paging values from a requested page, a page size and a total item count. Only page,
 * perpage and itemcount hold state; previouspage, nextpage, lastpage and the two link flags are
 * recalculated from them on every read, so they always agree with the current inputs.
 */
using System;
using System.Runtime.Serialization;


namespace Business.Entities
{
    [Serializable,DataContractAttribute]
    public class Pager
    {
        private int _page;
        private int _perpage;
        private int _itemcount;

        [DataMemberAttribute]
        public int page
        {
            // Any page below 1, including the default 0, reads as 1, so the other properties never
            // see a page under 1.
            get { return ((_page < 1) ? 1 : _page); }
            set { _page = value; }
        }
        [DataMemberAttribute]
        public int perpage
        {
            // A page size below 1 reads as 10, which also keeps lastpage from dividing by zero.
            get { return ((_perpage < 1) ? 10 : _perpage); }
            set { _perpage = value; }
        }

        [DataMemberAttribute]
        public int itemcount
        {
            get { return _itemcount; }
            set { _itemcount = value; }
        }
        [DataMemberAttribute]
        public int previouspage
        {
            get
            {
                return page - 1;
            }
            // The empty private setter gives the serializer a set accessor; a deserialized value
            // is dropped, and the getter recomputes it.
            private set { }
        }
        [DataMemberAttribute]
        public int nextpage
        {
            get
            {
                // The page stops advancing on the last page or beyond it, which includes every
                // page of an empty list, whose lastpage is 0.
                return page >= lastpage ? page : page + 1;
            }
            private set { }
        }
       [DataMemberAttribute]
        public int lastpage
        {
            get
            {
                // Rounds a partial last page up: 25 items at 10 per page give 2.5, which becomes
                // 3, and 0 items give 0.
                return (int)Math.Ceiling((double)itemcount / perpage);
            }
            private set { }
        }
        [DataMemberAttribute]
        public bool shownextlink
        {
            get
            {
                bool result = true;
               
                // The link is hidden on the last page or beyond it, and so on an empty list.
                if (page >= lastpage)
                {
                    result = false;
                }
                return result;

            }
            private set { }
        }
        [DataMemberAttribute]
        public bool showprevlink
        {
            get
            {
                bool result = true;

                // Because page is at least 1, previouspage is at least 0, and it is 0 only on page
                // 1.
                if (previouspage == 0)
                {
                    result = false;
                }

                return result;

            }
            private set { }
            
        }

      

    }
}
