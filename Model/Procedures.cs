// The program's entity model: results of the server methods.
namespace Model.Procedures
{
    /// <summary>The next receipt number of a workstation, as ReceiptHeader.getNextReceiptNum returns it.</summary>
    public class cReceiptNum
    {
        public long DocNum { get; set; }
    }
}
