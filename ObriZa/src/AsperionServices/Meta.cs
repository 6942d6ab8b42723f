namespace ObriZa.AsperionServices
{
    /// <summary>
    /// The paging block of an Asperion list response: NextPage is the address of the next page, empty on the last.
    /// </summary>
    public class Meta
    {
        public string NextPage { get; set; }
    }
}
