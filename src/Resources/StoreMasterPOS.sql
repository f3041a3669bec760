-- StoreMasterPOS: the tables and columns of the program's entity model (PostgreSQL).

CREATE TABLE "CompanyInfo" (
    "CompanyCode" bigint NOT NULL,
    "CompanyName" text,
    "Motto" text,
    "PoRemark" text,
    "StartDayOfWeek" text,
    "PingIpAddress" text,
    "MaintenanceThrough" timestamp,
    "AllowMultiPO" boolean,
    "AllowMultiVendor" boolean,
    "EnableSalesOrders" boolean,
    "EnableEstimates" boolean,
    "EnableServiceOrders" boolean,
    "EnableTransfers" boolean,
    "WebOrderAllowed" boolean,
    "AllowRtLoyalty" boolean,
    "EnableBi" boolean,
    "AllowCashReturn" boolean,
    "AllowCreditReturn" boolean,
    "AllowStoreCredit" boolean,
    "ShowAttr2" boolean,
    "CostCode0" text,
    "CostCode1" text,
    "CostCode2" text,
    "CostCode3" text,
    "CostCode4" text,
    "CostCode5" text,
    "CostCode6" text,
    "CostCode7" text,
    "CostCode8" text,
    "CostCode9" text,
    "CustTrackDate1Label" text,
    "CustTrackDate2Label" text,
    "CustTrackDate3Label" text,
    "CustTrackDate4Label" text,
    "CustTrackDate5Label" text,
    "CustUDF1Label" text,
    "CustUDF2Label" text,
    "CustUDF3Label" text,
    "CustUdf4Label" text,
    "CustUdf5Label" text,
    "CustUdf6Label" text,
    "CustUdf7Label" text,
    "CustUdf8Label" text,
    "D2Label" text,
    "D3Label" text,
    "D4Label" text,
    "AttrLabel" text,
    "Attr2Label" text,
    "ItemLoc1Label" text,
    "ItemLoc2Label" text,
    "ItemLoc3Label" text,
    "ItemLoc4Label" text,
    "ItemLoc5Label" text,
    "ItemLoc6Label" text,
    "VendUdf1Label" text,
    "VendUdf2Label" text,
    "VendUdf3Label" text,
    "VendUdf4Label" text,
    "VendUdf5Label" text,
    "VendUdf6Label" text,
    "VendUdf7Label" text,
    "VendUdf8Label" text,
    "ReceiptNotes1Label" text,
    "ReceiptNotes2Label" text,
    "ReceitpNotes3Label" text,
    "ReceiptNotes4Label" text,
    "ReceiptNotesLongLabel" text,
    PRIMARY KEY ("CompanyCode")
);
CREATE TABLE "InvGroup" (
    "InvGroupId" bigint NOT NULL,
    "CompanyCode" bigint,
    "DisplayName" text,
    "Phone" text,
    "AddressId" bigint,
    "TaxGroupId" bigint,
    "SpeedMenuId" bigint,
    "IsWarehouse" boolean,
    "CanReceiveDefectiveTransfers" boolean,
    "TaxAfterDiscount" boolean,
    "AllowCash" boolean,
    "AllowCheck" boolean,
    "AllowCredit" boolean,
    "AllowGiftCard" boolean,
    "DisallowCashReturn" boolean,
    "DisallowCreditReturn" boolean,
    "DisallowStoreCredit" boolean,
    PRIMARY KEY ("InvGroupId")
);
CREATE TABLE "CompanyLocation" (
    "LocationId" text NOT NULL,
    "CompanyCode" bigint,
    "StoreNum" text,
    "InvGroupId" bigint,
    "AddressId" bigint,
    "Phone" text,
    "ValidationKey" text,
    "ValidationKeyHO" text,
    "ClearKey" text,
    "ActiveFromDate" timestamp,
    "ActiveToDate" timestamp,
    "TimesActivated" bigint,
    "AllowHeadOffice" boolean,
    "AllowPOS" boolean,
    "AllowPI" boolean,
    "Inactive" boolean,
    "DrawerIsOpen" boolean,
    "DrawerOpenAmount" numeric,
    PRIMARY KEY ("LocationId")
);
CREATE TABLE "Addresses" (
    "AddressId" bigint NOT NULL,
    "CompanyCode" bigint,
    "Address1" text,
    "Address2" text,
    "City" text,
    "State" text,
    "Zip" text,
    "Country" text,
    "ZipId" bigint,
    PRIMARY KEY ("AddressId")
);
CREATE TABLE "DB_Upgrade" (
    "Version" bigint NOT NULL,
    "UpgradeScript" text,
    PRIMARY KEY ("Version")
);
CREATE TABLE "DB_Version" (
    "Version" bigint NOT NULL,
    "TimeStamp" timestamp,
    PRIMARY KEY ("Version")
);
CREATE TABLE "Employee" (
    "EmployeeId" bigint NOT NULL,
    "CompanyCode" bigint,
    "AddressId" bigint,
    "UserName" text,
    "Password" text,
    "ScanCardData" text,
    "IsSysadmin" boolean,
    "MustChangePassword" boolean,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("EmployeeId")
);
CREATE TABLE "EmployeeAssignStore" (
    "Id" bigint NOT NULL,
    "EmployeeId" bigint,
    "InvGroupId" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "EmployeeRole" (
    "Id" bigint NOT NULL,
    "EmployeeId" bigint,
    "RoleId" bigint,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("Id")
);
CREATE TABLE "Role" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "PriorityLevel" integer,
    "MaxDiscPerc" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "RoleRights" (
    "Id" bigint NOT NULL,
    "RoleId" bigint,
    "RightsId" bigint,
    "Authorized" boolean DEFAULT false,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SecurityRights" (
    "RightsId" bigint NOT NULL,
    "RightsDescription" text,
    PRIMARY KEY ("RightsId")
);
CREATE TABLE "TimeClock" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "EmployeeId" bigint,
    "CheckIn" timestamp,
    "CheckOut" timestamp,
    PRIMARY KEY ("Id")
);
CREATE TABLE "Tenders" (
    "Id" bigint NOT NULL,
    "Tender" text,
    PRIMARY KEY ("Id")
);
CREATE TABLE "TenderType" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "TenderId" bigint,
    "TenderType" text,
    PRIMARY KEY ("Id")
);
CREATE TABLE "TaxGroups" (
    "TaxGroupId" bigint NOT NULL,
    "CompanyCode" bigint,
    "DisplayName" text,
    "IsTaxInclusive" boolean,
    "IsPerItem" boolean DEFAULT false,
    "FoodTaxRate" numeric,
    "RestockingFee" numeric,
    PRIMARY KEY ("TaxGroupId")
);
CREATE TABLE "TaxGroupItems" (
    "Id" bigint NOT NULL,
    "TaxGroupId" bigint,
    "Rate" numeric,
    "ExemptBelow" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "Inventory" (
    "ItemNum" bigint NOT NULL,
    "CompanyCode" bigint,
    "Sku" text,
    "Description" text,
    "Description2" text,
    "Description3" text,
    "Description4" text,
    "Size" text,
    "Attribute" text,
    "Attribute2" text,
    "DepartmentCode" bigint,
    "CategoryCode" text,
    "SubCategoryCode" text,
    "VendorCode" text,
    "VendorItemNum" text,
    "Price" numeric,
    "PriceLevel1" numeric,
    "PriceLevel2" numeric,
    "PriceLevel3" numeric,
    "PriceLevel4" numeric,
    "PriceLevel5" numeric,
    "InitialPrice" numeric,
    "MinPrice" numeric,
    "Msrp" numeric,
    "Cost" numeric,
    "AvgCost" numeric,
    "IsLottoPayout" boolean,
    "IsPackage" boolean,
    "IsARPayment" boolean,
    "IsNonInventory" boolean,
    "IsUOMSubItem" boolean,
    "IsFoodItem" boolean,
    "IsGiftCard" boolean,
    "IsNonTaxable" boolean,
    "UOMParentItemNum" bigint,
    "UOMQtyMultiplyer" numeric,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("ItemNum")
);
CREATE TABLE "InvStoreQuantity" (
    "ItemNum" bigint NOT NULL,
    "InvGroupId" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationOHQty" numeric DEFAULT 0,
    "StorePrice" numeric,
    "ItemLoc1" text,
    "ItemLoc2" text,
    "ItemLoc3" text,
    "ItemLoc4" text,
    "ItemLoc5" text,
    "ItemLoc6" text,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("ItemNum", "InvGroupId")
);
CREATE TABLE "InvQtyAudit" (
    "Id" bigint NOT NULL GENERATED BY DEFAULT AS IDENTITY,
    "CompanyCode" bigint,
    "ItemNum" bigint,
    "InvGroupId" bigint,
    "Quantity" numeric,
    "Reference" text,
    "Source" text,
    "TimeStamp" timestamp,
    PRIMARY KEY ("Id")
);
CREATE TABLE "Barcodes" (
    "Barcode" text NOT NULL,
    "CompanyCode" bigint,
    "ItemNum" bigint,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("Barcode")
);
CREATE TABLE "InvSN" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "ReceiptDetailId" bigint,
    "ReceiptDetailIdReturn" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "Categories" (
    "CategoryCode" text NOT NULL,
    "CompanyCode" bigint,
    "Description" text,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("CategoryCode")
);
CREATE TABLE "Departments" (
    "DepartmentCode" bigint NOT NULL,
    "CompanyCode" bigint,
    "Description" text,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("DepartmentCode")
);
CREATE TABLE "SubCategory" (
    "SubCategoryCode" text NOT NULL,
    "Description" text,
    PRIMARY KEY ("SubCategoryCode")
);
CREATE TABLE "Vendor" (
    "VendorCode" text NOT NULL,
    "CompanyCode" bigint,
    "Company" text,
    "VendorAbvName" text,
    "Contact" text,
    "Phone" text,
    "AddressId" bigint,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("VendorCode")
);
CREATE TABLE "PackagesGroup" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "ItemNum" bigint,
    "GroupName" text,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("Id")
);
CREATE TABLE "PackagesItem" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "PackagesGroupId" bigint,
    "ItemNum" bigint,
    "IsDefaultItem" boolean,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SaleCouponHeader" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "InvGroupId" bigint,
    "Inactive" boolean DEFAULT false,
    "Sunday" boolean,
    "Monday" boolean,
    "Tuesday" boolean,
    "Wednesday" boolean,
    "Thursday" boolean,
    "Friday" boolean,
    "Saturday" boolean,
    "PriceLevel" bigint,
    "DisplayName" text,
    "UseValidation" boolean,
    "ValidationCode" text,
    "IsWholeReceipt" boolean,
    "IsPerc" boolean,
    "IsMixAndMatch" boolean,
    "ComboDiscApplyBase" boolean,
    "ComboDiscQty" bigint,
    "Amount" numeric,
    "MinAmt" numeric,
    "MinQty" bigint,
    "ItemLimit" bigint,
    "MaxApplyCount" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SaleCouponFilter" (
    "Id" bigint NOT NULL,
    "CouponId" bigint,
    "CouponComboId" bigint,
    "FilterField" text,
    "FilterDescription" text,
    "Inactive" boolean DEFAULT false,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SpeedMenu" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "DisplayName" text,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SpeedMenuItem" (
    "Id" bigint NOT NULL,
    "SpeedMenuId" bigint,
    "ItemNum" bigint,
    "Caption" text,
    "SortOrder" integer,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceiptHeader" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "ReceiptNum" bigint,
    "ReceiptType" bigint,
    "InvGroupId" bigint,
    "CreatedBy" bigint,
    "CustomerCode" bigint,
    "TaxGroupId" bigint,
    "ReceiptDateTime" timestamp,
    "SubTotal" numeric,
    "ReceiptDiscAmt" numeric,
    "Tax" numeric,
    "Total" numeric,
    "ChangeDue" numeric,
    "TotalRecQty" numeric,
    "Notes1" text,
    "Notes2" text,
    "Notes3" text,
    "Notes4" text,
    "NotesLong" text,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceiptDetail" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "InvGroupId" bigint,
    "LocationId" text,
    "ReceiptNum" bigint,
    "ItemNum" bigint,
    "Barcode" text,
    "Description" text,
    "Description2" text,
    "Description3" text,
    "Description4" text,
    "Size" text,
    "Attribute" text,
    "Notes" text,
    "Quantity" numeric,
    "OrigPrice" numeric,
    "Price" numeric,
    "ExtPrice" numeric,
    "DiscAmount" numeric,
    "DiscPerc" numeric,
    "Tax" numeric,
    "Cost" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceiptPackItem" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "InvGroupId" bigint,
    "ItemNum" bigint,
    "PackagesGroupId" bigint,
    "ReceiptDetailId" bigint,
    "Quantity" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceiptStaff" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "ReceiptNum" bigint,
    "EmployeeId" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceiptTender" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "ReceiptNum" bigint,
    "DateTime" timestamp,
    "EmployeeId" bigint,
    "TenderId" bigint,
    "TenderType" text,
    "OfflineCardType" text,
    "Amount" numeric,
    "Reason" text,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceiptCharge" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "TenderID" bigint,
    "SOPaymentId" bigint,
    "ServiceTenderId" bigint,
    "ApprovalCode" text,
    "MaskedCardNumber" text,
    "CardHolderName" text,
    "CardType" text,
    "TransNum" text,
    "Token" text,
    "AcqRefData" text,
    "ProcessData" text,
    "InvoiceNumber" text,
    "TextResponse" text,
    "MerchantId" text,
    "TerminalId" text,
    "EntryMethod" text,
    "Date" text,
    "Time" text,
    "TimeStamp" timestamp,
    "TimeStampUTC" timestamp,
    "AID" text,
    "AppLabel" text,
    "ARC" text,
    "CVM" text,
    "IAD" text,
    "TSI" text,
    "TVR" text,
    "Voided" boolean,
    PRIMARY KEY ("Id")
);
CREATE TABLE "Customer" (
    "CustomerCode" bigint NOT NULL,
    "CompanyCode" bigint,
    "CustomerId" text,
    "FirstName" text,
    "LastName" text,
    "Company" text,
    "AddressId" bigint,
    "Phone" text,
    "Mobile" text,
    "Fax" text,
    "Email" text,
    "Notes" text,
    "Udf1" text,
    "Udf2" text,
    "Udf3" text,
    "Udf4" text,
    "Udf5" text,
    "Udf6" text,
    "Udf7" text,
    "Udf8" text,
    "TrackDate1" timestamp,
    "TrackDate2" timestamp,
    "TrackDate3" timestamp,
    "TrackDate4" timestamp,
    "TrackDate5" timestamp,
    "AllowOnAccount" boolean,
    "OnAccountLimit" numeric,
    "OnAccountBalance" numeric,
    "StoreCredit" numeric,
    "ResellerId" text,
    "BillingTerms" text,
    "IsGlobalDisc" boolean,
    "GlobalDiscPerc" numeric,
    "IsCatgDisc" boolean,
    "IsTaxExempt" boolean,
    "UsePriceLevel" boolean,
    "CustPriceLevel" bigint,
    "DisableCash" boolean,
    "DisableCheck" boolean,
    "DisableCreditCard" boolean,
    "DisableGiftCard" boolean,
    "TotalSales" numeric,
    "TotalSalesCount" bigint,
    "TotalReturns" numeric,
    "TotalReturnsCount" bigint,
    "TotalReceipts" numeric,
    "TotalReceiptsCount" bigint,
    "TotalItemsSold" numeric,
    "TotalItemsReturned" numeric,
    PRIMARY KEY ("CustomerCode")
);
CREATE TABLE "GiftCardHeader" (
    "Id" bigint NOT NULL,
    "Amount" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "TransferHeader" (
    "TransferId" bigint NOT NULL,
    "CompanyCode" bigint,
    "TransferNum" text,
    "TransferDateTime" timestamp,
    "InvGroupIdSource" bigint,
    "InvGroupIdDest" bigint,
    "CreatedBy" text,
    "EmployeeId" bigint,
    "Comment" text,
    "Notes" text,
    "Freight" numeric,
    "TotalCost" numeric,
    "IsShipped" boolean,
    "ShipTimeStamp" timestamp,
    "ShipUser" bigint,
    "IsReceived" boolean,
    "ReceiveTimeStamp" timestamp,
    "ReceiveUser" bigint,
    "IsCanceled" boolean,
    "IsDefectiveShipment" boolean,
    "IsPOHold" boolean,
    "PoHeaderId" bigint,
    "SOId" bigint,
    "WebOrderId" bigint,
    PRIMARY KEY ("TransferId")
);
CREATE TABLE "TransferDetail" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "TransferId" bigint,
    "ItemNum" bigint,
    "Cost" numeric,
    "Quantity" bigint,
    "OrigQuantity" bigint,
    "RsvdQty" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceivingHeader" (
    "Id" bigint NOT NULL,
    "LocationId" text,
    "ReceivingNum" bigint,
    "ReceiveDateTime" timestamp,
    "EmployeeId" bigint,
    "CreatedBy" bigint,
    "VendorCode" text,
    "InvoiceNum" text,
    "TotalFreight" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ReceivingDetail" (
    "Id" bigint NOT NULL,
    "LocationId" text,
    "ReceivingNum" bigint,
    "InvGroupId" bigint,
    "ItemNum" bigint,
    "Description" text,
    "Quantity" numeric,
    "Cost" numeric,
    "OrigCost" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "POHeader" (
    "Id" bigint NOT NULL,
    "PONum" text,
    "InvGroupId" bigint,
    "VendorCode" text,
    "AddressId" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "PODetail" (
    "Id" bigint NOT NULL,
    "POHeaderId" bigint,
    "InvGroupId" bigint,
    "ItemNum" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SOHeader" (
    "Id" bigint NOT NULL,
    "SoNumFull" text,
    "InvGroupId" bigint,
    "SubTotal" numeric,
    "Tax" numeric,
    "Total" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SODetail" (
    "Id" bigint NOT NULL,
    "SOHeaderId" bigint,
    "ItemNum" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "SOPayment" (
    "Id" bigint NOT NULL,
    "SOHeaderId" bigint,
    "DateTime" timestamp,
    "TenderType" text,
    "OfflineCardType" text,
    "Amount" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ServiceHeader" (
    "Id" bigint NOT NULL,
    "ServiceNum_Wkst" text,
    "InvGroupId" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ServiceDetail" (
    "Id" bigint NOT NULL,
    "ServiceHeaderId" bigint,
    "ItemNum" bigint,
    PRIMARY KEY ("Id")
);
CREATE TABLE "ServiceTender" (
    "Id" bigint NOT NULL,
    "DateTime" timestamp,
    "TenderType" text,
    "OfflineCardType" text,
    "Amount" numeric,
    PRIMARY KEY ("Id")
);
CREATE TABLE "WkstDailyTotal" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "InvGroupId" bigint,
    "DayStart" timestamp,
    "Total" numeric DEFAULT 0,
    "Profit" numeric DEFAULT 0,
    "QtyCount" numeric DEFAULT 0,
    "ReceiptCount" bigint DEFAULT 0,
    "ServiceDepositCount" bigint DEFAULT 0,
    "ServiceDepositTotal" numeric DEFAULT 0,
    "SoDepositCount" bigint DEFAULT 0,
    "SoDepositTotal" numeric DEFAULT 0,
    PRIMARY KEY ("Id")
);
CREATE TABLE "WkstWeeklyTotal" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "InvGroupId" bigint,
    "WeekStart" timestamp,
    "Total" numeric DEFAULT 0,
    "Profit" numeric DEFAULT 0,
    "QtyCount" numeric DEFAULT 0,
    "ReceiptCount" bigint DEFAULT 0,
    "ServiceDepositCount" bigint DEFAULT 0,
    "ServiceDepositTotal" numeric DEFAULT 0,
    "SoDepositCount" bigint DEFAULT 0,
    "SoDepositTotal" numeric DEFAULT 0,
    PRIMARY KEY ("Id")
);
CREATE TABLE "WkstMothlyTotal" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "InvGroupId" bigint,
    "MonthStart" timestamp,
    "Total" numeric DEFAULT 0,
    "Profit" numeric DEFAULT 0,
    "QtyCount" numeric DEFAULT 0,
    "ReceiptCount" bigint DEFAULT 0,
    "ServiceDepositCount" bigint DEFAULT 0,
    "ServiceDepositTotal" numeric DEFAULT 0,
    "SoDepositCount" bigint DEFAULT 0,
    "SoDepositTotal" numeric DEFAULT 0,
    PRIMARY KEY ("Id")
);
CREATE TABLE "Zout" (
    "Id" bigint NOT NULL,
    "CompanyCode" bigint,
    "LocationId" text,
    "StoreName" text,
    "StartTime" timestamp,
    "TimeStamp" timestamp,
    "CashTotal" numeric,
    "CheckTotal" numeric,
    "CreditCardTotal" numeric,
    "GiftCardTotal" numeric,
    "StoreCredit" numeric,
    "ArChargeTotal" numeric,
    "CustomTender" numeric,
    "VisaTotal" numeric,
    "VisaCount" bigint,
    "MasterTotal" numeric,
    "MasterCount" bigint,
    "AmexTotal" numeric,
    "AmexCount" bigint,
    "DiscoverTotal" numeric,
    "DiscoverCount" bigint,
    "CreditOtherTotal" numeric,
    "CreditOtherCount" bigint,
    "ReceiptsTotal" numeric,
    "ReceiptCount" bigint,
    "ReturnTotal" numeric,
    "ReturnCount" bigint,
    "TaxTotal" numeric,
    "NetTotal" numeric,
    "UnitsSold" numeric,
    "AvgUnitsSold" numeric DEFAULT 0,
    "AvgPricePerUnit" numeric DEFAULT 0,
    "DrawerOpenAmount" numeric,
    "DrawerCarryOverAmount" numeric,
    "PaidIn" numeric,
    "PaidOut" numeric,
    "CashDrop" numeric,
    "CashDiscrepency" numeric DEFAULT 0,
    "OneCount" bigint,
    "FiveCount" bigint,
    "TenCount" bigint,
    "TwentyCount" bigint,
    "FiftyCount" bigint,
    "HundredCount" bigint,
    "OneCentCount" bigint,
    "FiveCentCount" bigint,
    "TenCentCount" bigint,
    "TwentyFiveCentCount" bigint,
    "OtherCount" numeric,
    PRIMARY KEY ("Id")
);
