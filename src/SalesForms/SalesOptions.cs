
/*
 * Names the actions a sales screen can pick, with Cancel first so it is the default value. Values
 * count up from 0 in declared order. Inserting a member anywhere but the end renumbers every later
 * member, which matters if any code keeps these values as integers.
 */
namespace FrontEndV1_4.SalesForms
{
    public enum SalesOptions
    {
        Cancel,
        SwitchLayout,
        HoldSale,
        RecallSale,
        TimeClock,
        ItemNotes,
        Coupon,
        GiftCard,
        EmpCheckout,
        ReviewSales,
        CreateReturn,
        AddSalesPerson,
        Zout,
        Xout,
        EmpSalesReport,
        EmpSalesReportDetail,
        SimpleReturn,
        ReceiptNotes,
        CancelDiscounts,
        GeneralDiscount,
        ReferalType,
        DefectiveReceipt,
        GiftReceipt,
        SalesOrder,
        LostSaleReceipt,
        SerialNumberSearch,
        TillAdjust,
        GiftCardSell,
        GiftCardAddValue,
        OverrideTax,
        LoyaltyLookup,
        PickTicket,
        SetTaxRate,
        SetPriceLevel,
        SalesOrderList,
        DemoReceipt,
        ImportCounts,
        ReportList
    }
}
