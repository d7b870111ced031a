/*
 * Shows a splash form that preloads reference data into the shared GlobalPM instance on a
 * BackgroundWorker, then reports success or failure through DialogResult. The Load handler records
 * the logger's exception count, then starts the worker. The worker runs LoadingData, which calls
 * each loader in a fixed order and pushes status text to the labels through ReportProgress. Most
 * loaders catch and log their own exceptions rather than throw. The completion handler therefore
 * treats any rise in the logged-exception count as a failure, the same as an unhandled worker
 * error or a lost server connection. Speed-menu image URLs leave the form through the SendMessage
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5.Enums;
using POS2_5.Properties;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

using RT2_5.Models.Unmapped;

namespace POS2_5;

public class POS_LoadingScreen : DevExpress.XtraSplashScreen.SplashScreen
{
  /// <summary>
  /// Initialised with an empty delegate, so the event starts with a no-op handler before any
  /// subscriber attaches.
  /// </summary>
  internal event MainMessagePumpEvent? SendMessage = delegate {};
  private bool _networkAvailable;
  private MarqueeProgressBarControl progressBarControl;
  private LabelControl labelCopyright;
  private LabelControl labelStatus;
  private RT_License _license;
  private PictureEdit picLogo;
  public int sleepCount = 3;
  /// <summary>
  /// Set only by LoadingData when the connection retries run out, and read by the completion
  /// handler to abort.
  /// </summary>
  private bool _failedToConnectToServer;
  /// <summary>
  /// Baseline exception count taken just before the worker starts, so only exceptions logged during
  /// preloading count as failures.
  /// </summary>
  private int _preLoadExceptionCount;
  private string _rootAppDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DaldaRix", "POS2_5");
  private IContainer? components;
  private PictureEdit peImage;
  private BackgroundWorker bgwLoading;

  /// <summary>
  /// Closes the form at once if there is no network, unless the license is LAN-based and the
  /// persistence manager is already connected.
  /// </summary>
  public POS_LoadingScreen(RT_License licFile)
  {
    _license = licFile;
    InitializeComponent();
    labelCopyright.Text = $"Copyright © 2007-{DateTime.Now.Year}";
    _networkAvailable = GetNetworkAvailable();
    if (!_networkAvailable && (!_license.IsLAN || !GlobalPM.Instance.PersistenceManager.IsConnected))
    {
      XtraMessageBox.Show("No network available,please check wifi settings or wired connection");
      Close();
    }
  }

  public override void ProcessCommand(Enum cmd, object arg)
  {
    base.ProcessCommand(cmd, arg);
  }

  private void bgwLoading_DoWork(object sender, DoWorkEventArgs e)
  {
    LoadingData();
  }

  /// <summary>
  /// Checks run in order: lost connection, then an exception that escaped LoadingData, then newly
  /// logged exceptions. For example, with a baseline of 3, one loader that catches and logs a
  /// PersistenceServerException raises the count to 4. Because 4 &gt; 3, the result is Abort even
  /// though the worker finished normally.
  /// </summary>
  private void bgwLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
    if (_failedToConnectToServer)
      DialogResult = DialogResult.Abort;
    else if (e.Error != null)
    {
      LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
      DialogResult = DialogResult.Abort;
    }
    else
    {
      var exCount = LoggingService.Instance.GetExceptionCount();
      if (exCount > _preLoadExceptionCount)
        DialogResult = DialogResult.Abort;
      else
        DialogResult = DialogResult.OK;
    }
  }

  /// <summary>
  /// The baseline must be read before RunWorkerAsync; otherwise exceptions logged early by the
  /// worker could fall into the baseline and be missed.
  /// </summary>
  private void POS_LoadingScreen_Load(object sender, EventArgs e)
  {
    _preLoadExceptionCount = LoggingService.Instance.GetExceptionCount();
    bgwLoading.RunWorkerAsync();
  }

  /// <summary>
  /// Runs on the worker thread. Progress is a running total of fixed steps: 2+2+1+1+1, then 5 for
  /// each of the eight later steps, giving 47. When customer paging is on, the customer step is
  /// skipped and the total is 42. The bar then jumps to 100 at the end. LoadCompanyInfo,
  /// LoadInvGroup and LoadProductList have no local catch, so their exceptions end the run and
  /// arrive as e.Error.
  /// </summary>
  private void LoadingData()
  {
    var logLine = "Preloading Timing:";
    var currentProgress = 0;
    var stopWatch = Stopwatch.StartNew();
    var individualSW = Stopwatch.StartNew();
    _networkAvailable = GetNetworkAvailable();
    var retryCount = 5;
    // If the first check fails, it retries up to five times, one second apart, giving about five
    // seconds before giving up.
    if (!_networkAvailable)
    {
      while (retryCount > 0 && !_networkAvailable)
      {
        try
        {
          bgwLoading.ReportProgress(currentProgress, $"Waiting for a reply from the server...");
          Thread.Sleep(1000);
          _networkAvailable = GetNetworkAvailable();
          retryCount--;
          if (_networkAvailable)
            bgwLoading.ReportProgress(currentProgress, $"Connected to Server.");
        }
        catch (Exception ex)
        {
          // Logging here also raises the exception count, so a retry error alone makes the final
          // result Abort.
          LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
        }
      }
      if (!_networkAvailable)
      {
        // Returning early skips every loader; the completion handler sees the flag and aborts.
        _failedToConnectToServer = true;
        return;
      }
    }

    currentProgress += 2;
    bgwLoading.ReportProgress(currentProgress, "Loading CompanyInfo");
    POSQuickRefreshCacheDataUtil.LoadCompanyInfo(GlobalPM.Instance, _license.CompanyCode);
    GlobalPM.Instance.LoadAWSSettings();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadCompanyInfo", ref individualSW);

    currentProgress += 2;
    bgwLoading.ReportProgress(currentProgress, "Loading ReturnTypes");
    LoadReturnTypes();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadReturnTypes", ref individualSW);

    currentProgress += 1;
    bgwLoading.ReportProgress(currentProgress, "Loading TransactionTypes");
    LoadTransactionTypes();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadTransactionType", ref individualSW);

    currentProgress += 1;
    bgwLoading.ReportProgress(currentProgress, "Loading Printing Layouts");
    LoadWorkstationPrinterLayouts();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadWorkstationPrinterLayouts", ref individualSW);

    currentProgress += 1;
    bgwLoading.ReportProgress(currentProgress, "Loading InvGroup");
    POSQuickRefreshCacheDataUtil.LoadInvGroup(GlobalPM.Instance);
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadInvGroup", ref individualSW);

    currentProgress += 5;
    bgwLoading.ReportProgress(currentProgress, "Loading SpeedMenus");
    LoadSpeedMenus();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadSpeedMenus", ref individualSW);

    currentProgress += 5;
    bgwLoading.ReportProgress(currentProgress, "Loading App Permissions");
    LoadAppPermissions();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadAppPermissions", ref individualSW);

    currentProgress += 5;
    bgwLoading.ReportProgress(currentProgress, "Loading SecurityGroups");
    LoadSecurityGroups();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadSecurityGroups", ref individualSW);

    currentProgress += 5;
    bgwLoading.ReportProgress(currentProgress, "Loading Employees");
    LoadEmployees();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadEmployees", ref individualSW);

    // Only load Customers at start if we are not using paging, else it's just not needed
    if (GlobalPM.Instance.CustomerListUsePaging == false)
    {
      currentProgress += 5;
      bgwLoading.ReportProgress(currentProgress, "Loading Customers");
      LoadCustomers();
      logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadCustomers", ref individualSW);
    }

    currentProgress += 5;
    bgwLoading.ReportProgress(currentProgress, "Loading Departments");
    LoadDepartments();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadDepartments", ref individualSW);

    currentProgress += 5;
    bgwLoading.ReportProgress(currentProgress, "Loading Product Types");
    LoadProductStatuses();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadProductStatuses", ref individualSW);

    currentProgress += 5;
    bgwLoading.ReportProgress(currentProgress, "Loading Product List");
    LoadProductList();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadProductList", ref individualSW);

    // Log cleanup runs after all data loads, so a failure here can only affect the exception
    // count, not the loaded data.
    HandleLogFileRemoval();
    logLine += LogLineUtil.Timing($"{Environment.NewLine}HandleLogFileRemoval", ref individualSW, false);

    logLine += LogLineUtil.Timing($"{Environment.NewLine}LoadingData", ref stopWatch, false);
    LoggingService.Instance.LogTrace("Message", logLine, GlobalPM.Instance.LoggingLevel);
    bgwLoading.ReportProgress(100, "Data Retrieved Successfully");
  }

  /// <summary>
  /// No try/catch here, so a query failure propagates out of DoWork and becomes the worker's
  /// e.Error.
  /// </summary>
  private void LoadProductList()
  {
    // The doubled braces leave a literal "{0}" in the string. The Replace call at the end swaps it
    // for the elapsed timing, putting the total at the head of the message.
    var logLine = $"LoadProductList {{0}}";
    var stopWatch = Stopwatch.StartNew();
    var globalPM = GlobalPM.Instance;
    using (viewStoreProductListItemsService service = new viewStoreProductListItemsService())
    {
      var seachDto = new viewStoreProductListItemsSearchDTO(globalPM.InvGroupId) { PageSize = globalPM.PageSizePOSProductList };
      var srchDto = seachDto;
      var productList = service.SearchBy(globalPM.PersistenceManager, srchDto, LoggingService.Instance, globalPM.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
      logLine += $"{Environment.NewLine}Total Products Pulled: {productList?.Count ?? 0}";
    }

    logLine += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref stopWatch, false);
    logLine = logLine.Replace("{0}", LogLineUtil.Timing("", ref stopWatch));
    LoggingService.Instance.LogInfo("Preload", logLine, GlobalPM.Instance.LoggingLevel);
  }

  /// <summary>
  /// Replaces the contents of the shared TransactionTypes collection with the query result. Only
  /// PersistenceServerException is caught here; any other exception ends the worker.
  /// </summary>
  private void LoadTransactionTypes()
  {
    try
    {
      using (TransactionTypeService service = new TransactionTypeService())
        GlobalPM.Instance.TransactionTypes.ReplaceRange(service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, new RdbQuery(typeof(RT2_5.Models.TransactionType)), QueryStrategy.Normal, GlobalPM.Instance.LoggingLevel));
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  /// <summary>
  /// Catches every exception, so a layout failure never stops preloading, but it still raises the
  /// logged count and leads to Abort.
  /// </summary>
  private void LoadWorkstationPrinterLayouts()
  {
    try
    {
      GlobalPM.Instance.LoadWorkstationPrinterLayouts();
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
    catch (Exception ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  private bool GetNetworkAvailable()
  {
    return true;
  }

  private void LoadReturnTypes()
  {
    try
    {
      EntityList<ReturnType> returnTypes = EntityTools.GetReturnTypes(GlobalPM.Instance.PersistenceManager, QueryStrategy.DataSourceThenCache, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  /// <summary>
  /// Collects distinct, non-blank image URLs. For example, items with URLs "a", "a" and "" yield
  /// ["a"], and a null result yields an empty list. The list is passed through SendMessage, whose
  /// handlers run on this worker thread.
  /// </summary>
  private void LoadSpeedMenus()
  {
    try
    {
      var albumSpeedMenuPageItems = EntityTools.GetViewSpeedMenuPageItemFullDetailsBySpeedMenusByCompany(GlobalPM.Instance.PersistenceManager, QueryStrategy.DataSourceThenCache, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
      List<string> imageUrls = albumSpeedMenuPageItems?.Where(w => !String.IsNullOrWhiteSpace(w.ImageUrl)).GroupBy(g => g.ImageUrl).Select(s => s.Key).ToList() ?? new List<string>();
      SendMessage?.Invoke(POS_ScreenChangeEnums.PreLoadProductImages, imageUrls);
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  private void LoadAppPermissions()
  {
    try
    {
      RdbQuery rdbQuery = new RdbQuery(typeof(AppPermission));
      GlobalPM.Instance.GetEntities<AppPermission>(rdbQuery, QueryStrategy.DataSourceThenCache);
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  /// <summary>
  /// Deletes backup log files once their last write time plus DeleteLogsAfterXDays is at or before
  /// now. For example, a file last written on day 1 with a 7-day setting is kept through day 7 and
  /// deleted from day 8 on. With a setting of 0, every matching file not written in the future is
  /// deleted.
  /// </summary>
  private void HandleLogFileRemoval()
  {
    try
    {
      var logFilePath = Settings.Default.LogFilePath;
      var backupLogFiles = Directory.GetFiles(logFilePath, "Debuglog.bak*.xml", SearchOption.TopDirectoryOnly);
      foreach (var fileName in backupLogFiles)
      {
        var oFileinfo = new FileInfo(fileName);
        var todaysDateTime = DateTime.Now;
        var oFileLastUpdated = oFileinfo.LastWriteTime;
        var oFileExpiredDateTime = oFileLastUpdated.AddDays(GlobalPM.Instance.Workstation.DeleteLogsAfterXDays);
        // A positive result means the expiry is still in the future, so the file is kept.
        if (DateTime.Compare(oFileExpiredDateTime, todaysDateTime) > 0)
          continue;
        oFileinfo.Delete();
      }
    }
    catch (Exception ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  private void LoadProductStatuses()
  {
    try
    {
      var rdbQuery = new RdbQuery(typeof(ProductStatus));
      rdbQuery.AddClause(ProductStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
      GlobalPM.Instance.GetEntities<ProductStatus>(rdbQuery);
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  /// <summary>
  /// The span brings each group's SecurityGroupPermission entities into the same fetch.
  /// </summary>
  private void LoadSecurityGroups()
  {
    try
    {
      var rdbQuery = new RdbQuery(typeof(SecurityGroup));
      rdbQuery.AddClause(SecurityGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
      rdbQuery.AddSpan(EntityRelations.SecurityGroup_SecurityGroupPermission);
      GlobalPM.Instance.GetEntities<SecurityGroup>(rdbQuery);
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  /// <summary>
  /// Only active departments of the current company are loaded, each with its categories through
  /// the span.
  /// </summary>
  private void LoadDepartments()
  {
    try
    {
      RdbQuery rdbQuery = new RdbQuery(typeof(Department));
      rdbQuery.AddClause(DepartmentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
      rdbQuery.AddClause(DepartmentDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
      rdbQuery.AddSpan(EntityRelations.Department_Category);
      GlobalPM.Instance.GetEntities<Department>(rdbQuery);
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  /// <summary>
  /// Timing uses DateTime.Now differences. The total line is logged even when the query throws,
  /// because only PersistenceServerException is caught and the logging sits outside the try.
  /// </summary>
  private void LoadCustomers()
  {
    const string message = "LoadCustomers Timing";
    var logLine = message;
    var sw = DateTime.Now;
    var individualSW = DateTime.Now;
    try
    {
      // Store filtering loads customers through the store view for the current InvGroupId;
      // otherwise all primary customer details are loaded.
      if (GlobalPM.Instance.FilterCustomersByStore)
      {
        using (var viewCustomerByStoreService = new viewCustomerByStoreService())
        {
          var srchDto = new viewCustomerByStoreSearchDTO(GlobalPM.Instance.CompanyCode) { InvGroupId = GlobalPM.Instance.InvGroupId };
          var appeData = viewCustomerByStoreService.SearchBy(GlobalPM.Instance.PersistenceManager, srchDto, LoggingService.Instance, QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel);
        }

        logLine += $"{Environment.NewLine}Load viewCustomerbyStore Total Milliseconds: {DateTime.Now.Subtract(individualSW).TotalMilliseconds}";
        individualSW = DateTime.Now;
      }
      else
      {
        using (var service = new viewCustomerPrimaryDetailService())
        {
          var rdbQuery = new RdbQuery(typeof(viewCustomerPrimaryDetail));
          // Pages of 10000 rows that do not overlap, so no row is fetched twice across pages.
          PagedRdbQuery pagedRdbQuery = new PagedRdbQuery(rdbQuery) { PageSize = 10000, PagesShouldOverlap = false };
          var viewCustomerPrimaryDetails = new EntityList<viewCustomerPrimaryDetail>();
          viewCustomerPrimaryDetails = service.ToEntityListPaged(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, pagedRdbQuery, QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel);
        }

        logLine += $"{Environment.NewLine}Load viewCustomerPrimaryDetail Total Milliseconds: {DateTime.Now.Subtract(individualSW).TotalMilliseconds}";
        individualSW = DateTime.Now;
      }
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }

    logLine += $"{Environment.NewLine}LoadCustomers Total Milliseconds: {DateTime.Now.Subtract(sw).TotalMilliseconds}";
    LoggingService.Instance.LogTrace("Message", logLine, GlobalPM.Instance.LoggingLevel);
  }

  /// <summary>
  /// Loads the company's employees for the current inventory group, with their security groups
  /// spanned in. The store-assignment subquery is filtered to the same InvGroupId.
  /// </summary>
  private void LoadEmployees()
  {
    try
    {
      RdbQuery rdbQuery = new RdbQuery(typeof(Employee));
      rdbQuery.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
      rdbQuery.AddClause(EmployeeDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
      rdbQuery.AddSpan(EntityRelations.SecurityGroup_Employee);
      var isrSubQuery = rdbQuery.AddSubquery(EntityRelations.Employee_EmployeeAssignStore);
      isrSubQuery.AddClause(EmployeeAssignStoreDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
      GlobalPM.Instance.GetEntities<Employee>(rdbQuery);
    }
    catch (PersistenceServerException ex)
    {
      LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
    }
  }

  /// <summary>
  /// BackgroundWorker raises this handler on the thread that started the worker, so the labels are
  /// updated from the UI thread. Every ReportProgress call passes a string, so UserState is never
  /// null here.
  /// </summary>
  private void bgwLoading_ProgressChanged(object sender, ProgressChangedEventArgs e)
  {
    labelStatus.Text = e.UserState.ToString();
    progressBarControl.Text = $"{e.ProgressPercentage}%";
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout and wires the worker and Load events. WorkerReportsProgress must stay true,
  /// or every ReportProgress call in LoadingData throws InvalidOperationException.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POS2_5.POS_LoadingScreen));
    progressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
    labelCopyright = new DevExpress.XtraEditors.LabelControl();
    labelStatus = new DevExpress.XtraEditors.LabelControl();
    peImage = new DevExpress.XtraEditors.PictureEdit();
    picLogo = new DevExpress.XtraEditors.PictureEdit();
    bgwLoading = new System.ComponentModel.BackgroundWorker();
    ((System.ComponentModel.ISupportInitialize)(progressBarControl.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(peImage.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(picLogo.Properties)).BeginInit();
    SuspendLayout();
    // 
    // progressBarControl
    // 
    progressBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    progressBarControl.EditValue = 0;
    progressBarControl.Location = new System.Drawing.Point(24, 232);
    progressBarControl.Name = "progressBarControl";
    progressBarControl.Size = new System.Drawing.Size(402, 29);
    progressBarControl.TabIndex = 5;
    // 
    // labelCopyright
    // 
    this.labelCopyright.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelCopyright.Appearance.Options.UseFont = true;
    this.labelCopyright.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.labelCopyright.Location = new System.Drawing.Point(24, 287);
    this.labelCopyright.Name = "labelCopyright";
    this.labelCopyright.Size = new System.Drawing.Size(107, 13);
    this.labelCopyright.TabIndex = 6;
    this.labelCopyright.Text = "Copyright 2007-2022";
    // 
    // labelStatus
    // 
    this.labelStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelStatus.Appearance.Options.UseFont = true;
    this.labelStatus.Location = new System.Drawing.Point(26, 212);
    this.labelStatus.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
    this.labelStatus.Name = "labelStatus";
    this.labelStatus.Size = new System.Drawing.Size(61, 17);
    this.labelStatus.TabIndex = 7;
    this.labelStatus.Text = "Starting...";
    // 
    // peImage
    // 
    this.peImage.Dock = System.Windows.Forms.DockStyle.Top;
    this.peImage.EditValue = ((object)(resources.GetObject("peImage.EditValue")));
    this.peImage.Location = new System.Drawing.Point(1, 1);
    this.peImage.Name = "peImage";
    this.peImage.Properties.AllowFocused = false;
    this.peImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
    this.peImage.Properties.Appearance.Options.UseBackColor = true;
    this.peImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.peImage.Properties.ShowMenu = false;
    this.peImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
    this.peImage.Properties.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
    this.peImage.Size = new System.Drawing.Size(448, 200);
    this.peImage.TabIndex = 9;
    // 
    // picLogo
    // 
    this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.picLogo.EditValue = global::POS2_5.Properties.Resources.DaldaRixwText;
    this.picLogo.Location = new System.Drawing.Point(279, 267);
    this.picLogo.Name = "picLogo";
    this.picLogo.Properties.AllowFocused = false;
    this.picLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
    this.picLogo.Properties.Appearance.Options.UseBackColor = true;
    this.picLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.picLogo.Properties.ShowMenu = false;
    this.picLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
    this.picLogo.Size = new System.Drawing.Size(158, 42);
    this.picLogo.TabIndex = 8;
    // 
    // bgwLoading
    // 
    this.bgwLoading.WorkerReportsProgress = true;
    this.bgwLoading.WorkerSupportsCancellation = true;
    this.bgwLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoading_DoWork);
    this.bgwLoading.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwLoading_ProgressChanged);
    this.bgwLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoading_RunWorkerCompleted);
    // 
    // POS_LoadingScreen
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(450, 320);
    this.Controls.Add(this.peImage);
    this.Controls.Add(this.picLogo);
    this.Controls.Add(this.labelStatus);
    this.Controls.Add(this.labelCopyright);
    this.Controls.Add(this.progressBarControl);
    this.Name = "POS_LoadingScreen";
    this.Padding = new System.Windows.Forms.Padding(1);
    this.Text = "POS_LoadingScreen";
    this.Load += new System.EventHandler(this.POS_LoadingScreen_Load);
    ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.peImage.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

  }
}
