namespace EntityServices.Utilities
{
    /// <summary>Where credit cards are processed; the number is the EpsProviderId stored with the settings.</summary>
    public enum CcRouting { Datacap = 2 }

    /// <summary>The state a transaction is saved in.</summary>
    public enum TransactionRecordStatus { OnHold }

    /// <summary>The transaction types by TransactionTypeId.</summary>
    public enum GalleryTransactionTypes { SalesOrder = 3 }

    /// <summary>Which quantity an audit row records (its QtyType, numbered as QuantityTypeEnums: 4 is the on-order quantity).</summary>
    public enum InvAuditReason { QuantityRelease = 4 }

    /// <summary>What changed the quantity (an audit row's ReasonId, numbered as QuantityChangedReasonEnums: 2 is receiving).</summary>
    public enum InvAuditSourceType { ReceivingProcedure = 2 }
}
