namespace MSEnum
{
    /// <summary>
    /// ReceiptHeader.ReceiptType values of sales, returns and cancelled receipts.
    /// </summary>
    public enum ReceiptTypeEnum
    {
        Sale = 0,
        Return = 1,
        Cancel = 2
    }
}
