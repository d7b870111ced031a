/*
 * Shows start and end date pickers in a fixed 222 by 111 pixel box, with the range preset to the
 * seven days ending today. Callers can change the caption and either date, then read the range
 * back. Each picker's Delete button clears its value. GetEndDate moves the end to the last
 * millisecond of its day, so the whole end day is inside the range.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Enums;

namespace POS2_5.UserControls.Widgets;

public partial class DateRangeWidget : XtraUserControl
{
    /// <summary>
    /// Starting with an empty delegate means the event can be raised without a null check.
    /// </summary>
    internal event MainMessagePumpEvent SendMessage = delegate { };

    public DateRangeWidget()
    {
        InitializeComponent();

        dateStart.DateTime = DateTime.Today.AddDays(-7);
        dateEnd.DateTime   = DateTime.Today;
        dateStart.EditValueChanged += DateStart_EditValueChanged;
        dateStart.EditValueChanging += DateStart_EditValueChanging;
        dateEnd.EditValueChanged += DateEnd_EditValueChanged;
        dateEnd.EditValueChanging += DateEnd_EditValueChanging;
        
        // Both pickers share one handler, which uses the sender to know which picker to clear.
        dateStart.Properties.ButtonClick += Properties_ButtonClick;
        dateEnd.Properties.ButtonClick += Properties_ButtonClick;

    }
    
    private void DateEnd_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
        
    }
    private void DateStart_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
        
    }

    public void SetLabel(string label = "Date Range")
    {
        this.groupDateRange.Text = label;
    }

    public void SetStartDate(DateTime date)
    {
        this.dateStart.DateTime = date;
    }
    
    public void SetEndDate(DateTime date)
    {
        this.dateEnd.DateTime = date;
    }
    
    private void Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        try
        {
            // Other buttons, such as the Combo drop-down, are ignored here.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                var dateEdit = (DateEdit)sender;
                dateEdit.EditValue = null;
            }
        }
        catch (Exception ex)
        {
            // Handle the exception (e.g., log it or show a message)
            EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            XtraMessageBox.Show(ex.Message);
        }
        
     
    }
    private void DateEnd_EditValueChanged(object sender, EventArgs e)
    {
       
    }
    private void DateStart_EditValueChanged(object sender, EventArgs e)
    {
       
    }

    public DateTime GetStartDate()
    {
        return dateStart.DateTime ;   
    }
    
    public DateTime GetEndDate()
    {
        // A cleared end picker falls back to today. A midnight value becomes 23:59:59.999 of the
        // same day, because adding one day and taking away one millisecond lands just before the
        // next midnight.
        if (dateEnd.EditValue == null)
        {
            return DateTime.Today.AddDays(1).AddMilliseconds(-1);
        }
        else
        {
            return dateEnd.DateTime.AddDays(1).AddMilliseconds(-1);
        }
        
    }
}
