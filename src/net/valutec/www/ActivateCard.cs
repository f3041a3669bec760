using System;
using System.CodeDom.Compiler;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace FrontEndV1_4.net.valutec.www {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.valutec.net/")]
    public enum ProgramType {
        /// <remarks/>
        Gift,
        
        /// <remarks/>
        Loyalty,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.valutec.net/")]
    public enum TransactionCode {
        
        /// <remarks/>
        Sale,
        
        /// <remarks/>
        Activation,
        
        /// <remarks/>
        AddValue,
        
        /// <remarks/>
        Void,
        
        /// <remarks/>
        Balance,
        
        /// <remarks/>
        Current_Day_Totals,
        
        /// <remarks/>
        Previous_Day_Totals,
        
        /// <remarks/>
        Deactivate,
        
        /// <remarks/>
        Replace,
        
        /// <remarks/>
        eCommerce,
        
        /// <remarks/>
        Restaurant_Sale,
        
        /// <remarks/>
        CashOut,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.valutec.net/")]
    public enum Total {
        
        /// <remarks/>
        CurrentDay,
        
        /// <remarks/>
        PreviousDay,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void ActivateCardCompletedEventHandler(object sender, ActivateCardCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void AddValueCompletedEventHandler(object sender, AddValueCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void CardBalanceCompletedEventHandler(object sender, CardBalanceCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void CashOutCompletedEventHandler(object sender, CashOutCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void CreateECommerceCardCompletedEventHandler(object sender, CreateECommerceCardCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void DeactivateCardCompletedEventHandler(object sender, DeactivateCardCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void GiftBalanceCompletedEventHandler(object sender, GiftBalanceCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void HostTotalsCompletedEventHandler(object sender, HostTotalsCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void LoyaltyBalanceCompletedEventHandler(object sender, LoyaltyBalanceCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void ReplaceCardCompletedEventHandler(object sender, ReplaceCardCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void RestaurantSaleCompletedEventHandler(object sender, RestaurantSaleCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void SaleCompletedEventHandler(object sender, SaleCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void TransactionRequestCompletedEventHandler(object sender, TransactionRequestCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void TransactionRequest2CompletedEventHandler(object sender, TransactionRequest2CompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    public delegate void VoidCompletedEventHandler(object sender, VoidCompletedEventArgs e);
}
