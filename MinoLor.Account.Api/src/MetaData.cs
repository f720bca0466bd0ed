namespace MinoLor.Account.Api
{
    /// <summary>
    /// One page of a list with the count of every item that matched.
    /// </summary>
    public class MetaData<T>
    {
        public T Data { get; set; }

        public int TotalCount { get; set; }
    }
}
