namespace O.Menu.Trade.NEEQ
{
    /// <summary>
    /// The result of one advice cancel.
    /// </summary>
    public class RetAdvCancel
    {
        public string ErrorMsg { get; set; }
        public int ErrorNo { get; set; }
        public int AdviceId { get; set; }
    }
}
