/*
 * Shows one tender of a receipt in a grid row and can delete that tender. The constructor copies
 * the shown values once, so later changes to the ReceiptTender do not reach the row. The only
 * states the row changes after that are Selected, which the grid sets, and IsRefunded, which
 * MarkTenderRefunded sets; both raise PropertyChanged. All the Remove methods for the different
 * tender kinds share RemoveTender.
 */
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// One tender row of a receipt screen's tender grid, over the ReceiptTender it shows.
    /// </summary>
    public class ReceiptTenderDisplayViewModel : BaseViewModel
    {
        /// <summary>
        /// Kept so that RemoveTender can delete this exact entity.
        /// </summary>
        private readonly ReceiptTender _receiptTender;
        private bool _selected;
        /// <summary>
        /// Starts from the tender's saved flag and changes only through MarkTenderRefunded, which
        /// never sets it back to false.
        /// </summary>
        private bool _isRefunded;

        public ReceiptTenderDisplayViewModel(ReceiptTender receiptTender)
        {
            _receiptTender = receiptTender;
            Id = receiptTender.Id;
            TenderTypeId = receiptTender.TenderId;
            TenderType = receiptTender.TenderType;
            Amount = receiptTender.Amount;
            CashAdvantageAmt = receiptTender.CashAdvantageAmt;
            Timestamp = receiptTender.TenderTimeStamp;
            _isRefunded = receiptTender.IsRefunded;
        }

        public long Id { get; }

        public long TenderTypeId { get; }

        public string TenderType { get; }

        public decimal Amount { get; }

        /// <summary>
        /// The same value as Amount, under a second name for bindings that use it.
        /// </summary>
        public decimal TenderAmount
        {
            get { return Amount; }
        }

        public decimal CashAdvantageAmt { get; }

        public DateTime Timestamp { get; }

        public bool Selected { get { return _selected; } set { _selected = value; NotifyPropertyChanged("Selected"); } }

        public bool IsRefunded
        {
            get { return _isRefunded; }
        }

        /// <summary>Shows the tender as refunded once its void went through.</summary>
        public void MarkTenderRefunded()
        {
            _isRefunded = true;
            NotifyPropertyChanged("IsRefunded");
        }

        /// <summary>
        /// Every tender kind goes through the same delete-and-save, so these methods differ only in
        /// their names.
        /// </summary>
        public bool RemoveCashTender()
        {
            return RemoveTender();
        }

        public bool RemoveCreditCardTender()
        {
            return RemoveTender();
        }

        public bool RemoveCheckTender()
        {
            return RemoveTender();
        }

        public bool RemoveGiftCardTender()
        {
            return RemoveTender();
        }

        public bool RemoveARTender()
        {
            return RemoveTender();
        }

        public bool RemoveStoreCreditTender()
        {
            return RemoveTender();
        }

        /// <summary>Deletes the tender row from the receipt and saves; false (logged) when the save fails.</summary>
        private bool RemoveTender()
        {
            try
            {
                var pm = GlobalPM.Instance.PersistenceManager;
                // Marks the entity deleted. The save below hands a list that holds only this
                // tender to SaveChanges.
                _receiptTender.Delete();
                pm.SaveChanges(new EntityList<Entity> { _receiptTender });
                return true;
            }
            catch (Exception ex)
            {
                // A failed delete or save is logged and reported as false, and the exception does
                // not reach the caller.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return false;
            }
        }
    }
}
