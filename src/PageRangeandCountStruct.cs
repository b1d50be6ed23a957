namespace TicketNumerator
{
    /// <summary>
    /// The range rounded to whole sheets, and the number of sheets it fills.
    /// </summary>
    public struct PageRangeandCountStruct
    {
        public int pagerange;
        public int pagecount;
    }
}
