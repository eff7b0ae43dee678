namespace Medical
{
    /// <summary>The answer of a reference check: Result = the query ran, count > 0 = the record is referenced.</summary>
    public class result
    {
        public bool Result;
        public int count;
    }
}
