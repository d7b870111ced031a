// Stands in for IdeaBlade (DevForce classic) persistence: an RdbQuery read one page at a time.
using System;

namespace IdeaBlade.Persistence.Rdb
{
    /// <summary>
    /// Each GetEntities with this query returns the current page (1-based) in key or order-by order
    /// and sets IsLastPage; NextPage moves on.
    /// </summary>
    public class PagedRdbQuery : IEntityQuery
    {
        public PagedRdbQuery(RdbQuery query)
        {
            Query = query;
        }

        public RdbQuery Query { get; }

        public Type EntityType
        {
            get { return Query.EntityType; }
        }

        public int PageSize { get; set; } = 100;

        /// <summary>When true each page starts with the last row of the page before.</summary>
        public bool PagesShouldOverlap { get; set; }

        public int CurrentPage { get; private set; } = 1;

        public bool IsLastPage { get; internal set; }

        public void NextPage()
        {
            CurrentPage++;
        }

        internal int Skip
        {
            get
            {
                int size = Math.Max(1, PageSize);
                return (CurrentPage - 1) * (PagesShouldOverlap && size > 1 ? size - 1 : size);
            }
        }
    }
}
