/*
 * Gives each operation of the web service its own completion-argument type, all deriving from one
 * abstract base over AsyncCompletedEventArgs. Every subclass constructor hands its four arguments
 * unchanged to the base constructor, which forwards the exception, the cancelled flag and the
 * caller's state object to AsyncCompletedEventArgs. A completion handler therefore reads the
 * outcome from the inherited Error, Cancelled and UserState members.
 */
namespace FrontEndV1_4.net.valutec.www {
    // The *CompletedEventArgs classes of the Valutec web service proxy, which the proxy's
    // completed callbacks create and hand to the *Completed events.

    /// <remarks/>
    public abstract class ValutecCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Internal, like every subclass constructor here, so code outside this assembly can
        /// receive these arguments from an event but cannot create them; UserState carries the
        /// userState given here, which lets one handler tell apart calls started with different
        /// state objects.
        /// </summary>
        internal ValutecCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    public partial class ActivateCardCompletedEventArgs : ValutecCompletedEventArgs {
        /// <summary>
        /// Because each operation has its own subclass, a handler attached to one completion event
        /// is typed to that operation's arguments and cannot be handed another operation's
        /// arguments by mistake.
        /// </summary>
        internal ActivateCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class AddValueCompletedEventArgs : ValutecCompletedEventArgs {
        internal AddValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class CardBalanceCompletedEventArgs : ValutecCompletedEventArgs {
        internal CardBalanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class CashOutCompletedEventArgs : ValutecCompletedEventArgs {
        internal CashOutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class CreateECommerceCardCompletedEventArgs : ValutecCompletedEventArgs {
        internal CreateECommerceCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class DeactivateCardCompletedEventArgs : ValutecCompletedEventArgs {
        internal DeactivateCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class GiftBalanceCompletedEventArgs : ValutecCompletedEventArgs {
        internal GiftBalanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class HostTotalsCompletedEventArgs : ValutecCompletedEventArgs {
        internal HostTotalsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class LoyaltyBalanceCompletedEventArgs : ValutecCompletedEventArgs {
        internal LoyaltyBalanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class ReplaceCardCompletedEventArgs : ValutecCompletedEventArgs {
        internal ReplaceCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class RestaurantSaleCompletedEventArgs : ValutecCompletedEventArgs {
        internal RestaurantSaleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class SaleCompletedEventArgs : ValutecCompletedEventArgs {
        internal SaleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class TransactionRequestCompletedEventArgs : ValutecCompletedEventArgs {
        internal TransactionRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class TransactionRequest2CompletedEventArgs : ValutecCompletedEventArgs {
        /// <summary>
        /// TransactionRequest and TransactionRequest2 have separate argument types, even though
        /// their two constructors are alike.
        /// </summary>
        internal TransactionRequest2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class VoidCompletedEventArgs : ValutecCompletedEventArgs {
        /// <summary>
        /// As with every class here, a failed or cancelled call is reported through Error and
        /// Cancelled instead of being thrown; calling the inherited RaiseExceptionIfNecessary
        /// throws a TargetInvocationException wrapping Error, or an InvalidOperationException when
        /// the call was cancelled.
        /// </summary>
        internal VoidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
