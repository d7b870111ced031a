/*
 * Tile-based dialog that asks how a return or exchange should proceed and reports the choice
 * through Result. Each of the three visible tiles in the single group has a click handler that
 * sets Result and then sets DialogResult to OK, which closes the form. The Close tile returns None
 * rather than a Cancel result, so callers must inspect Result instead of DialogResult to tell a
 * dismissal from a choice.
 */
namespace POS2_5.Prompts
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using EntityServices.Enums;

  /// <summary>
  /// Represents a dialog form that displays options for processing returns and exchanges, including actions for
  /// receipts and a close command.
  /// </summary>
  /// <remarks>The ReturnsAndExchangeOptions form presents users with options to process returns and exchanges,
  /// distinguishing between scenarios with and without a receipt. After the user selects an option, the Result property
  /// indicates the chosen action. The Close option sets the result to ReturnAndExchangeOptionEnums.None.</remarks>
  public class ReturnsAndExchangeOptions : XtraForm
  {
    private TileControl tileControl1;
    /// <summary>
    /// Despite its name, this is the TileGroup that holds all three option tiles.
    /// </summary>
    private TileGroup tileReturnWithoutRecipt;
    private TileItem tileReturnWithReceipt;
    private TileItem tileClose;
    private TileItem tileReturnWithoutReceipt;
    private TileItem tileItem1;
    private TileItem tileItem2;
    private TileItem tileItem3;
    private IContainer components = null;

    /// <summary>
    /// Initializes a new instance of the ReturnsAndExchangeOptions class.
    /// </summary>
    public ReturnsAndExchangeOptions()
    {
      this.InitializeComponent();
    }

    private void tileClose_ItemClick(object sender, TileItemEventArgs e)
    {
      // None tells the caller nothing was chosen; DialogResult is still OK here, so OK alone does
      // not mean an option was picked.
      this.Result = ReturnAndExchangeOptionEnums.None;
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Gets or sets the option chosen by the user.
    /// </summary>
    public ReturnAndExchangeOptionEnums Result { get; set; }

    private void tileReturnWithReceipt_ItemClick(object sender, TileItemEventArgs e)
    {
      // Result is assigned before DialogResult so it is already set when the form closes and
      // control returns to the caller.
      this.Result = ReturnAndExchangeOptionEnums.Return_w_Reciept;
      this.DialogResult = DialogResult.OK;
    }

    private void tileReturnWithoutReceipt_ItemClick(object sender, TileItemEventArgs e)
    {
      // The no-receipt tile maps to one value that covers both return and exchange.
      this.Result = ReturnAndExchangeOptionEnums.Return_n_Exchange_no_reciept;
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Releases the resources used by the form and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      TileItemElement tileItemElement1 = new TileItemElement();
      TileItemElement tileItemElement2 = new TileItemElement();
      TileItemElement tileItemElement3 = new TileItemElement();
      TileItemElement tileItemElement4 = new TileItemElement();
      TileItemElement tileItemElement5 = new TileItemElement();
      TileItemElement tileItemElement6 = new TileItemElement();
      tileControl1 = new TileControl();
      tileReturnWithoutRecipt = new TileGroup();
      tileReturnWithoutReceipt = new TileItem();
      tileReturnWithReceipt = new TileItem();
      tileClose = new TileItem();
      tileItem1 = new TileItem();
      tileItem2 = new TileItem();
      tileItem3 = new TileItem();
      SuspendLayout();
      // 
      // tileControl1
      // 
      tileControl1.Dock = DockStyle.Fill;
      tileControl1.Groups.Add(tileReturnWithoutRecipt);
      tileControl1.ItemSize = 100;
      tileControl1.Location = new Point(0, 0);
      tileControl1.MaxId = 9;
      tileControl1.Name = "tileControl1";
      tileControl1.Orientation = Orientation.Vertical;
      tileControl1.Padding = new Padding(17, 18, 17, 18);
      tileControl1.ShowGroupText = true;
      tileControl1.Size = new Size(770, 241);
      tileControl1.TabIndex = 1;
      tileControl1.Text = "Return Options";
      // 
      // tileReturnWithoutRecipt
      // 
      tileReturnWithoutRecipt.Items.Add(tileReturnWithoutReceipt);
      tileReturnWithoutRecipt.Items.Add(tileReturnWithReceipt);
      tileReturnWithoutRecipt.Items.Add(tileClose);
      tileReturnWithoutRecipt.Name = "tileReturnWithoutRecipt";
      tileReturnWithoutRecipt.Text = "Options";
      // 
      // tileReturnWithoutReceipt
      // 
      tileItemElement1.Appearance.Disabled.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItemElement1.Appearance.Disabled.Options.UseFont = true;
      tileItemElement1.Appearance.Hovered.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItemElement1.Appearance.Hovered.Options.UseFont = true;
      tileItemElement1.Appearance.Normal.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItemElement1.Appearance.Normal.Options.UseFont = true;
      tileItemElement1.Appearance.Pressed.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItemElement1.Appearance.Pressed.Options.UseFont = true;
      tileItemElement1.Appearance.Selected.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItemElement1.Appearance.Selected.Options.UseFont = true;
      tileItemElement1.Text = "Return/Exchange  No Receipt";
      tileReturnWithoutReceipt.Elements.Add(tileItemElement1);
      tileReturnWithoutReceipt.Id = 7;
      tileReturnWithoutReceipt.ItemSize = TileItemSize.Wide;
      tileReturnWithoutReceipt.Name = "tileReturnWithoutReceipt";
      tileReturnWithoutReceipt.ItemClick += tileReturnWithoutReceipt_ItemClick;
      // 
      // tileReturnWithReceipt
      // 
      tileReturnWithReceipt.AppearanceItem.Normal.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileReturnWithReceipt.AppearanceItem.Normal.Options.UseFont = true;
      tileItemElement2.Text = "Return/Exchange w/ Receipt";
      tileReturnWithReceipt.Elements.Add(tileItemElement2);
      tileReturnWithReceipt.Id = 0;
      tileReturnWithReceipt.ItemSize = TileItemSize.Wide;
      tileReturnWithReceipt.Name = "tileReturnWithReceipt";
      tileReturnWithReceipt.ItemClick += tileReturnWithReceipt_ItemClick;
      // 
      // tileClose
      // 
      tileClose.AppearanceItem.Normal.BackColor = Color.Red;
      tileClose.AppearanceItem.Normal.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileClose.AppearanceItem.Normal.Options.UseBackColor = true;
      tileClose.AppearanceItem.Normal.Options.UseFont = true;
      tileItemElement3.Text = "Close";
      tileClose.Elements.Add(tileItemElement3);
      tileClose.Id = 5;
      tileClose.ItemSize = TileItemSize.Wide;
      tileClose.Name = "tileClose";
      tileClose.ItemClick += tileClose_ItemClick;
      // 
      // tileItem1
      // 
      tileItem1.AppearanceItem.Normal.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItem1.AppearanceItem.Normal.Options.UseFont = true;
      tileItemElement4.Text = "Return With Receipt";
      tileItem1.Elements.Add(tileItemElement4);
      tileItem1.Id = 0;
      tileItem1.ItemSize = TileItemSize.Wide;
      tileItem1.Name = "tileItem1";
      // 
      // tileItem2
      // 
      tileItem2.AppearanceItem.Normal.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItem2.AppearanceItem.Normal.Options.UseFont = true;
      tileItemElement5.Text = "Return With Receipt";
      tileItem2.Elements.Add(tileItemElement5);
      tileItem2.Id = 0;
      tileItem2.ItemSize = TileItemSize.Wide;
      tileItem2.Name = "tileItem2";
      // 
      // tileItem3
      // 
      tileItem3.AppearanceItem.Normal.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
      tileItem3.AppearanceItem.Normal.Options.UseFont = true;
      tileItemElement6.Text = "Return With Receipt";
      tileItem3.Elements.Add(tileItemElement6);
      tileItem3.Id = 0;
      tileItem3.ItemSize = TileItemSize.Wide;
      tileItem3.Name = "tileItem3";
      // 
      // ReturnsAndExchangeOptions
      // 
      AutoScaleDimensions = new SizeF(7F, 17F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(770, 241);
      ControlBox = false;
      Controls.Add(tileControl1);
      Name = "ReturnsAndExchangeOptions";
      StartPosition = FormStartPosition.CenterScreen;
      ResumeLayout(false);
    }
  }
}
