using System;

namespace renraVo
{
    partial class AddinModule
    {
        private AddinExpress.MSO.ADXRibbonTab evtaLorRibbon;
        private AddinExpress.MSO.ADXRibbonGroup evtaLorRibbonGroup;
        private AddinExpress.MSO.ADXRibbonButton evtaLorRibbonArchivieren;
        private AddinExpress.MSO.ADXRibbonButton evtaLorRibbonAnhangArchivieren;
        private System.Windows.Forms.ImageList evtaLorImageList;
        private AddinExpress.MSO.ADXRibbonSeparator adxRibbonSeparator1;
        private AddinExpress.MSO.ADXRibbonOfficeMenu evtaLorRibbonOfficeMenu;
        private AddinExpress.MSO.ADXRibbonMenu evtaLorRibbonMenu;
        private AddinExpress.MSO.ADXRibbonButton evtaLorRibbonMenuArchivieren;
        private AddinExpress.MSO.ADXBuiltInControl evtaLorSaveButton;
        private AddinExpress.MSO.ADXRibbonCommand evtaLorRibbonCmdFileSave;
        private System.ComponentModel.IContainer components;
        private AddinExpress.MSO.ADXExcelAppEvents adxExcelEvents;
        private AddinExpress.MSO.ADXPowerPointAppEvents adxPowerPointEvents;
        private AddinExpress.MSO.ADXMainMenu adxMainMenuWord;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup1;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandWord;
        private AddinExpress.MSO.ADXMainMenu adxMainMenuExcel;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup2;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandExcel;
        private AddinExpress.MSO.ADXMainMenu adxMainMenuPowerPoint;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup3;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandPowerpoint;
        private AddinExpress.MSO.ADXOutlookAppEvents adxOutlookEvents;
        private AddinExpress.MSO.ADXRibbonButton evtaLorRibbonMailAndSave;
        private AddinExpress.MSO.ADXOlInspectorCommandBar adxOutlookInspectorCommandBar;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup4;
        private AddinExpress.MSO.ADXCommandBarButton adxOutlookSaveAndMail;
        private AddinExpress.MSO.ADXCommandBarButton adxOutlookSave;
        private AddinExpress.MSO.ADXCommandBarButton adxOutlookSaveAttachment;
        private AddinExpress.MSO.ADXRibbonTab evtaLorRibbonOutlookRead;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupOLRead;
        private AddinExpress.MSO.ADXRibbonTab evtaLorRibbonOutlookSend;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroupOLSend;
        private AddinExpress.MSO.ADXRibbonButton evtaLorRibbonArchivierenOL;
        private AddinExpress.MSO.ADXOlExplorerCommandBar evtaLorOutlookExplorerBar;
        private AddinExpress.MSO.ADXCommandBarButton ecoDMSOLExplorerArchivierenButton;
        private AddinExpress.MSO.ADXCommandBarButton evtaLorOlExplorerMassClassify;
        private System.Windows.Forms.ImageList imageList1;
        private AddinExpress.MSO.ADXRibbonTab evtaLorRibbonOutlookExplorer;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonOLArchivieren;
        private AddinExpress.MSO.ADXRibbonSeparator adxRibbonSeparator2;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButtonOLMassClassify;
        private AddinExpress.MSO.ADXKeyboardShortcut evtaLorExcelSaveKey;
        private AddinExpress.MSO.ADXWordAppEvents adxWordEvents;

        #region Component Designer generated code
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.evtaLorRibbon = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.evtaLorRibbonGroup = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.evtaLorRibbonArchivieren = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.evtaLorImageList = new System.Windows.Forms.ImageList(this.components);
            this.adxRibbonSeparator1 = new AddinExpress.MSO.ADXRibbonSeparator(this.components);
            this.evtaLorRibbonAnhangArchivieren = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.evtaLorRibbonMailAndSave = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.evtaLorRibbonOfficeMenu = new AddinExpress.MSO.ADXRibbonOfficeMenu(this.components);
            this.evtaLorRibbonMenu = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.evtaLorRibbonMenuArchivieren = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.evtaLorSaveButton = new AddinExpress.MSO.ADXBuiltInControl(this.components);
            this.evtaLorRibbonCmdFileSave = new AddinExpress.MSO.ADXRibbonCommand(this.components);
            this.adxExcelEvents = new AddinExpress.MSO.ADXExcelAppEvents(this.components);
            this.adxPowerPointEvents = new AddinExpress.MSO.ADXPowerPointAppEvents(this.components);
            this.adxMainMenuWord = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.adxCommandBarPopup1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandWord = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxMainMenuExcel = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.adxCommandBarPopup2 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandExcel = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxMainMenuPowerPoint = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.adxCommandBarPopup3 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandPowerpoint = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
            this.adxOutlookInspectorCommandBar = new AddinExpress.MSO.ADXOlInspectorCommandBar(this.components);
            this.adxCommandBarPopup4 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxOutlookSaveAndMail = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOutlookSave = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOutlookSaveAttachment = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.evtaLorRibbonOutlookRead = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroupOLRead = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.evtaLorRibbonArchivierenOL = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.evtaLorRibbonOutlookSend = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroupOLSend = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.evtaLorOutlookExplorerBar = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.ecoDMSOLExplorerArchivierenButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.evtaLorOlExplorerMassClassify = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.evtaLorRibbonOutlookExplorer = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonOLArchivieren = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonSeparator2 = new AddinExpress.MSO.ADXRibbonSeparator(this.components);
            this.adxRibbonButtonOLMassClassify = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.evtaLorExcelSaveKey = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxWordEvents = new AddinExpress.MSO.ADXWordAppEvents(this.components);
            // 
            // evtaLorRibbon
            // 
            this.evtaLorRibbon.Caption = "evtaLor";
            this.evtaLorRibbon.Controls.Add(this.evtaLorRibbonGroup);
            this.evtaLorRibbon.Id = "adxRibbonTab_c50d1aa70e064d7bacc9f172f9cac588";
            this.evtaLorRibbon.IdMso = "TabHome";
            this.evtaLorRibbon.Ribbons = (AddinExpress.MSO.ADXRibbons)5767168;
            // 
            // evtaLorRibbonGroup
            // 
            this.evtaLorRibbonGroup.Caption = "evtaLor";
            this.evtaLorRibbonGroup.Controls.Add(this.evtaLorRibbonArchivieren);
            this.evtaLorRibbonGroup.Id = "adxRibbonGroup_cf59181a1fff483299fdddf7d50039e8";
            this.evtaLorRibbonGroup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorRibbonGroup.Ribbons = (AddinExpress.MSO.ADXRibbons)5767168;
            // 
            // evtaLorRibbonArchivieren
            // 
            this.evtaLorRibbonArchivieren.Caption = "Archivieren";
            this.evtaLorRibbonArchivieren.Id = "adxRibbonButton_fcfe03b02a034d5ebe11249f5c9533d0";
            this.evtaLorRibbonArchivieren.Image = 0;
            this.evtaLorRibbonArchivieren.ImageList = this.evtaLorImageList;
            this.evtaLorRibbonArchivieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorRibbonArchivieren.Ribbons = (AddinExpress.MSO.ADXRibbons)5767168;
            this.evtaLorRibbonArchivieren.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.evtaLorRibbonArchivieren.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.evtaLorRibbonArchivieren_OnClick);
            // 
            // evtaLorImageList
            // 
            this.evtaLorImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("evtaLorImageList.ImageStream")));
            this.evtaLorImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorImageList.Images.SetKeyName(0, "evtaLor-Archive-Icon-64.png");
            this.evtaLorImageList.Images.SetKeyName(1, "logo_elberio_128.png");
            this.evtaLorImageList.Images.SetKeyName(2, "logo_oiks_128.png");
            // 
            // adxRibbonSeparator1
            // 
            this.adxRibbonSeparator1.Id = "adxRibbonSeparator_5c0a9e12eb954d8e900fe9e0da6539ba";
            this.adxRibbonSeparator1.Ribbons = (AddinExpress.MSO.ADXRibbons)5;
            // 
            // evtaLorRibbonAnhangArchivieren
            // 
            this.evtaLorRibbonAnhangArchivieren.Caption = "Anhang archivieren";
            this.evtaLorRibbonAnhangArchivieren.Id = "adxRibbonButton_0d3480ecaafb4c50aafdd9970eba6aca";
            this.evtaLorRibbonAnhangArchivieren.Image = 0;
            this.evtaLorRibbonAnhangArchivieren.ImageList = this.evtaLorImageList;
            this.evtaLorRibbonAnhangArchivieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorRibbonAnhangArchivieren.Ribbons = (AddinExpress.MSO.ADXRibbons)5;
            this.evtaLorRibbonAnhangArchivieren.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.evtaLorRibbonAnhangArchivieren.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.evtaLorRibbonAnhangArchivieren_OnClick);
            // 
            // evtaLorRibbonMailAndSave
            // 
            this.evtaLorRibbonMailAndSave.Caption = "Senden und archivieren";
            this.evtaLorRibbonMailAndSave.Id = "adxRibbonButton_8670be95a6c642dab531232d6aab3208";
            this.evtaLorRibbonMailAndSave.Image = 0;
            this.evtaLorRibbonMailAndSave.ImageList = this.evtaLorImageList;
            this.evtaLorRibbonMailAndSave.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorRibbonMailAndSave.Ribbons = (AddinExpress.MSO.ADXRibbons)2;
            this.evtaLorRibbonMailAndSave.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.evtaLorRibbonMailAndSave.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.evtaLorRibbonMailAndSave_OnClick);
            // 
            // evtaLorRibbonOfficeMenu
            // 
            this.evtaLorRibbonOfficeMenu.Controls.Add(this.evtaLorRibbonMenu);
            this.evtaLorRibbonOfficeMenu.Ribbons = (AddinExpress.MSO.ADXRibbons)5767171;
            // 
            // evtaLorRibbonMenu
            // 
            this.evtaLorRibbonMenu.Caption = "evtaLor";
            this.evtaLorRibbonMenu.Controls.Add(this.evtaLorRibbonMenuArchivieren);
            this.evtaLorRibbonMenu.Id = "adxRibbonMenu_d5ddda4c8d414bfab82609bcbeebfe26";
            this.evtaLorRibbonMenu.Image = 0;
            this.evtaLorRibbonMenu.ImageList = this.evtaLorImageList;
            this.evtaLorRibbonMenu.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorRibbonMenu.Ribbons = (AddinExpress.MSO.ADXRibbons)5767171;
            // 
            // evtaLorRibbonMenuArchivieren
            // 
            this.evtaLorRibbonMenuArchivieren.Caption = "Archivieren...";
            this.evtaLorRibbonMenuArchivieren.Id = "adxRibbonButton_642ba64cfa9c4ade877e5d3953bfbca1";
            this.evtaLorRibbonMenuArchivieren.Image = 0;
            this.evtaLorRibbonMenuArchivieren.ImageList = this.evtaLorImageList;
            this.evtaLorRibbonMenuArchivieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorRibbonMenuArchivieren.Ribbons = (AddinExpress.MSO.ADXRibbons)5767171;
            this.evtaLorRibbonMenuArchivieren.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.evtaLorRibbonMenuArchivieren_OnClick);
            // 
            // evtaLorSaveButton
            // 
            this.evtaLorSaveButton.CommandBar = null;
            this.evtaLorSaveButton.ControlTag = "939be857-1fe0-4533-ae21-8ecb2a2c153e";
            this.evtaLorSaveButton.Id = 3;
            this.evtaLorSaveButton.ActionEx += new AddinExpress.MSO.ADXActionEx_EventHandler(this.evtaLorSaveButton_ActionEx);
            // 
            // evtaLorRibbonCmdFileSave
            // 
            this.evtaLorRibbonCmdFileSave.Id = "adxRibbonCommand_4c171e5e3d904ad4b416a5199be67270";
            this.evtaLorRibbonCmdFileSave.IdMso = "FileSave";
            this.evtaLorRibbonCmdFileSave.Ribbons = (AddinExpress.MSO.ADXRibbons)5767168;
            this.evtaLorRibbonCmdFileSave.OnAction += new AddinExpress.MSO.ADXRibbonCommand_EventHandler(this.evtaLorRibbonCmdFileSave_OnAction);
            // 
            // adxExcelEvents
            // 
            this.adxExcelEvents.NewWorkbook += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxExcelEvents_NewWorkbook);
            this.adxExcelEvents.WorkbookOpen += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxExcelEvents_WorkbookOpen);
            this.adxExcelEvents.WorkbookActivate += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxExcelEvents_WorkbookActivate);
            this.adxExcelEvents.WorkbookBeforeClose += new AddinExpress.MSO.ADXHostBeforeAction_EventHandler(this.adxExcelEvents_WorkbookBeforeClose);
            // 
            // adxPowerPointEvents
            // 
            this.adxPowerPointEvents.PresentationOpen += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxPowerPointEvents_PresentationOpen);
            this.adxPowerPointEvents.NewPresentation += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxPowerPointEvents_CheckPresentation);
            this.adxPowerPointEvents.PresentationBeforeClose += new AddinExpress.MSO.ADXPowerPointPresentationBeforeClose_EventHandler(this.adxPowerPointEvents_PresentationBeforeClose);
            this.adxPowerPointEvents.PresentationCloseFinal += new AddinExpress.MSO.ADXPowerPointPresentationCloseFinal_EventHandler(this.adxPowerPointEvents_PresentationCloseFinal);
            // 
            // adxMainMenuWord
            // 
            this.adxMainMenuWord.CommandBarName = "Menu Bar";
            this.adxMainMenuWord.CommandBarTag = "70a0955a-8dd1-407c-98eb-12c0e9c67113";
            this.adxMainMenuWord.Controls.Add(this.adxCommandBarPopup1);
            this.adxMainMenuWord.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.adxMainMenuWord.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.adxMainMenuWord.UpdateCounter = 5;
            // 
            // adxCommandBarPopup1
            // 
            this.adxCommandBarPopup1.Caption = "evtaLor";
            this.adxCommandBarPopup1.Controls.Add(this.adxCommandWord);
            this.adxCommandBarPopup1.ControlTag = "0ff8e456-7440-4fd0-a069-abd9d562445e";
            this.adxCommandBarPopup1.UpdateCounter = 1;
            // 
            // adxCommandWord
            // 
            this.adxCommandWord.Caption = "Archivieren...";
            this.adxCommandWord.ControlTag = "d9722ba5-9b33-4c4e-9979-d1f7612d434b";
            this.adxCommandWord.ImageList = this.evtaLorImageList;
            this.adxCommandWord.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandWord.UpdateCounter = 6;
            this.adxCommandWord.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandWord_Click);
            // 
            // adxMainMenuExcel
            // 
            this.adxMainMenuExcel.CommandBarName = "Worksheet Menu Bar";
            this.adxMainMenuExcel.CommandBarTag = "cb6657cc-ff58-42c3-bccd-8fc0f703bcec";
            this.adxMainMenuExcel.Controls.Add(this.adxCommandBarPopup2);
            this.adxMainMenuExcel.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
            this.adxMainMenuExcel.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
            this.adxMainMenuExcel.UpdateCounter = 5;
            // 
            // adxCommandBarPopup2
            // 
            this.adxCommandBarPopup2.Caption = "evtaLor";
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandExcel);
            this.adxCommandBarPopup2.ControlTag = "5be84273-6f67-4300-87bc-4837af4790be";
            this.adxCommandBarPopup2.UpdateCounter = 1;
            // 
            // adxCommandExcel
            // 
            this.adxCommandExcel.Caption = "Archivieren";
            this.adxCommandExcel.ControlTag = "6ffdf135-0502-4036-a981-106f55164231";
            this.adxCommandExcel.ImageList = this.evtaLorImageList;
            this.adxCommandExcel.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandExcel.UpdateCounter = 6;
            this.adxCommandExcel.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandExcel_Click);
            // 
            // adxMainMenuPowerPoint
            // 
            this.adxMainMenuPowerPoint.CommandBarName = "Menu Bar";
            this.adxMainMenuPowerPoint.CommandBarTag = "d795780a-57df-444a-9dee-6e23146c2e85";
            this.adxMainMenuPowerPoint.Controls.Add(this.adxCommandBarPopup3);
            this.adxMainMenuPowerPoint.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.adxMainMenuPowerPoint.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.adxMainMenuPowerPoint.UpdateCounter = 7;
            // 
            // adxCommandBarPopup3
            // 
            this.adxCommandBarPopup3.Caption = "evtaLor";
            this.adxCommandBarPopup3.Controls.Add(this.adxCommandPowerpoint);
            this.adxCommandBarPopup3.ControlTag = "24f01ef7-bbca-47c7-a0b2-ef7548fc24fa";
            this.adxCommandBarPopup3.UpdateCounter = 1;
            // 
            // adxCommandPowerpoint
            // 
            this.adxCommandPowerpoint.Caption = "Archivieren...";
            this.adxCommandPowerpoint.ControlTag = "11223f15-f9f8-4e01-9159-c7e19e328f71";
            this.adxCommandPowerpoint.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandPowerpoint.UpdateCounter = 4;
            this.adxCommandPowerpoint.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandPowerpoint_Click);
            // 
            // adxOutlookEvents
            // 
            this.adxOutlookEvents.InspectorActivate += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorActivate);
            this.adxOutlookEvents.InspectorClose += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorClose);
            this.adxOutlookEvents.ExplorerSelectionChange += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerSelectionChange);
            // 
            // adxOutlookInspectorCommandBar
            // 
            this.adxOutlookInspectorCommandBar.CommandBarName = "evtaLorOutlook";
            this.adxOutlookInspectorCommandBar.CommandBarTag = "05549516-a30e-43e9-981f-94fc531295a6";
            this.adxOutlookInspectorCommandBar.Controls.Add(this.adxCommandBarPopup4);
            this.adxOutlookInspectorCommandBar.Temporary = true;
            this.adxOutlookInspectorCommandBar.UpdateCounter = 12;
            // 
            // adxCommandBarPopup4
            // 
            this.adxCommandBarPopup4.Caption = "evtaLor";
            this.adxCommandBarPopup4.Controls.Add(this.adxOutlookSaveAndMail);
            this.adxCommandBarPopup4.Controls.Add(this.adxOutlookSave);
            this.adxCommandBarPopup4.Controls.Add(this.adxOutlookSaveAttachment);
            this.adxCommandBarPopup4.ControlTag = "e39553fe-6f6e-422a-8908-b870f591b6a3";
            this.adxCommandBarPopup4.Temporary = true;
            this.adxCommandBarPopup4.UpdateCounter = 1;
            // 
            // adxOutlookSaveAndMail
            // 
            this.adxOutlookSaveAndMail.Caption = "Senden und archivieren...";
            this.adxOutlookSaveAndMail.ControlTag = "7561256e-07f4-4b3e-8629-da173d81e78f";
            this.adxOutlookSaveAndMail.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxOutlookSaveAndMail.Temporary = true;
            this.adxOutlookSaveAndMail.UpdateCounter = 4;
            this.adxOutlookSaveAndMail.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxOutlookSaveAndMail_Click);
            // 
            // adxOutlookSave
            // 
            this.adxOutlookSave.Caption = "Archivieren...";
            this.adxOutlookSave.ControlTag = "f316e692-8ac4-4b28-abb7-53c30e9c7136";
            this.adxOutlookSave.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxOutlookSave.OlInspectorItemTypes = ((AddinExpress.MSO.ADXOlInspectorItemTypes)636);
            this.adxOutlookSave.Temporary = true;
            this.adxOutlookSave.UpdateCounter = 5;
            this.adxOutlookSave.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxOutlookSave_Click);
            // 
            // adxOutlookSaveAttachment
            // 
            this.adxOutlookSaveAttachment.Caption = "Anhang archivieren...";
            this.adxOutlookSaveAttachment.ControlTag = "bcf8b747-0680-4f6a-a568-33ce5b8647dd";
            this.adxOutlookSaveAttachment.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxOutlookSaveAttachment.Temporary = true;
            this.adxOutlookSaveAttachment.UpdateCounter = 4;
            this.adxOutlookSaveAttachment.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxOutlookSaveAttachment_Click);
            // 
            // evtaLorRibbonOutlookRead
            // 
            this.evtaLorRibbonOutlookRead.Caption = "evtaLor";
            this.evtaLorRibbonOutlookRead.Controls.Add(this.adxRibbonGroupOLRead);
            this.evtaLorRibbonOutlookRead.Id = "adxRibbonTab_7c8cf320a739447990677248f0fcf87c";
            this.evtaLorRibbonOutlookRead.IdMso = "TabReadMessage";
            this.evtaLorRibbonOutlookRead.Ribbons = (AddinExpress.MSO.ADXRibbons)5;
            // 
            // adxRibbonGroupOLRead
            // 
            this.adxRibbonGroupOLRead.Caption = "evtaLor";
            this.adxRibbonGroupOLRead.Controls.Add(this.evtaLorRibbonArchivierenOL);
            this.adxRibbonGroupOLRead.Controls.Add(this.adxRibbonSeparator1);
            this.adxRibbonGroupOLRead.Controls.Add(this.evtaLorRibbonAnhangArchivieren);
            this.adxRibbonGroupOLRead.Id = "adxRibbonGroup_3e3482e9180f46f5a7b1bcfdfce2d32d";
            this.adxRibbonGroupOLRead.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupOLRead.Ribbons = (AddinExpress.MSO.ADXRibbons)5;
            // 
            // evtaLorRibbonArchivierenOL
            // 
            this.evtaLorRibbonArchivierenOL.Caption = "Archivieren";
            this.evtaLorRibbonArchivierenOL.Id = "adxRibbonButton_b1d672a6688245438fa2680e40816b9f";
            this.evtaLorRibbonArchivierenOL.Image = 0;
            this.evtaLorRibbonArchivierenOL.ImageList = this.evtaLorImageList;
            this.evtaLorRibbonArchivierenOL.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.evtaLorRibbonArchivierenOL.Ribbons = (AddinExpress.MSO.ADXRibbons)5;
            this.evtaLorRibbonArchivierenOL.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.evtaLorRibbonArchivierenOL.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.evtaLorRibbonArchivierenOL_OnClick);
            // 
            // evtaLorRibbonOutlookSend
            // 
            this.evtaLorRibbonOutlookSend.Caption = "evtaLor";
            this.evtaLorRibbonOutlookSend.Controls.Add(this.adxRibbonGroupOLSend);
            this.evtaLorRibbonOutlookSend.Id = "adxRibbonTab_a45e2f3e9a154f0b84f03eb2473b5bc4";
            this.evtaLorRibbonOutlookSend.IdMso = "TabNewMailMessage";
            this.evtaLorRibbonOutlookSend.Ribbons = (AddinExpress.MSO.ADXRibbons)2;
            // 
            // adxRibbonGroupOLSend
            // 
            this.adxRibbonGroupOLSend.Caption = "evtaLor";
            this.adxRibbonGroupOLSend.Controls.Add(this.evtaLorRibbonMailAndSave);
            this.adxRibbonGroupOLSend.Id = "adxRibbonGroup_e003a855b8c54b5b853d9716ed9a2abe";
            this.adxRibbonGroupOLSend.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroupOLSend.Ribbons = (AddinExpress.MSO.ADXRibbons)2;
            // 
            // evtaLorOutlookExplorerBar
            // 
            this.evtaLorOutlookExplorerBar.CommandBarName = "evtaLor";
            this.evtaLorOutlookExplorerBar.CommandBarTag = "2cbf64ce-3b61-4faf-bfd4-743dd6b16e4e";
            this.evtaLorOutlookExplorerBar.Controls.Add(this.ecoDMSOLExplorerArchivierenButton);
            this.evtaLorOutlookExplorerBar.Controls.Add(this.evtaLorOlExplorerMassClassify);
            this.evtaLorOutlookExplorerBar.Temporary = true;
            this.evtaLorOutlookExplorerBar.UpdateCounter = 6;
            // 
            // ecoDMSOLExplorerArchivierenButton
            // 
            this.ecoDMSOLExplorerArchivierenButton.Caption = "Archivieren...";
            this.ecoDMSOLExplorerArchivierenButton.ControlTag = "cb895618-56bd-4eb6-80f5-ab0688692ebf";
            this.ecoDMSOLExplorerArchivierenButton.Image = 0;
            this.ecoDMSOLExplorerArchivierenButton.ImageList = this.imageList1;
            this.ecoDMSOLExplorerArchivierenButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.ecoDMSOLExplorerArchivierenButton.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            this.ecoDMSOLExplorerArchivierenButton.Temporary = true;
            this.ecoDMSOLExplorerArchivierenButton.UpdateCounter = 135;
            this.ecoDMSOLExplorerArchivierenButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.ecoDMSOLExplorerArchivierenButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Black;
            this.imageList1.Images.SetKeyName(0, "evtalor_16.png");
            this.imageList1.Images.SetKeyName(1, "elberio_16.png");
            this.imageList1.Images.SetKeyName(2, "oiks_16.png");
            // 
            // evtaLorOlExplorerMassClassify
            // 
            this.evtaLorOlExplorerMassClassify.BeginGroup = true;
            this.evtaLorOlExplorerMassClassify.Caption = "Archivieren (Massenklassifizierung)...";
            this.evtaLorOlExplorerMassClassify.ControlTag = "30af9a97-29e2-4b03-9698-de3d5481cf5d";
            this.evtaLorOlExplorerMassClassify.Image = 0;
            this.evtaLorOlExplorerMassClassify.ImageList = this.imageList1;
            this.evtaLorOlExplorerMassClassify.ImageTransparentColor = System.Drawing.Color.Black;
            this.evtaLorOlExplorerMassClassify.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            this.evtaLorOlExplorerMassClassify.Temporary = true;
            this.evtaLorOlExplorerMassClassify.UpdateCounter = 34;
            this.evtaLorOlExplorerMassClassify.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.evtaLorOlExplorerMassClassify_Click);
            // 
            // evtaLorRibbonOutlookExplorer
            // 
            this.evtaLorRibbonOutlookExplorer.Caption = "evtaLor";
            this.evtaLorRibbonOutlookExplorer.Controls.Add(this.adxRibbonGroup1);
            this.evtaLorRibbonOutlookExplorer.Id = "adxRibbonTab_cc905e9833f44d7cbcef43831540e9e2";
            this.evtaLorRibbonOutlookExplorer.IdMso = "TabMail";
            this.evtaLorRibbonOutlookExplorer.Ribbons = (AddinExpress.MSO.ADXRibbons)16777216;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "evtaLor";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonOLArchivieren);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonSeparator2);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonOLMassClassify);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_4adafd8d23a445cdb316f4dcf4900984";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = (AddinExpress.MSO.ADXRibbons)16777216;
            // 
            // adxRibbonButtonOLArchivieren
            // 
            this.adxRibbonButtonOLArchivieren.Caption = "Archivieren";
            this.adxRibbonButtonOLArchivieren.Id = "adxRibbonButton_87c28285c3724965b69dd86f50e0149c";
            this.adxRibbonButtonOLArchivieren.Image = 0;
            this.adxRibbonButtonOLArchivieren.ImageList = this.evtaLorImageList;
            this.adxRibbonButtonOLArchivieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonOLArchivieren.Ribbons = (AddinExpress.MSO.ADXRibbons)16777216;
            this.adxRibbonButtonOLArchivieren.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonOLArchivieren.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonOLArchivieren_OnClick);
            // 
            // adxRibbonSeparator2
            // 
            this.adxRibbonSeparator2.Id = "adxRibbonSeparator_779a68782e8c43d39042fce67cf76248";
            this.adxRibbonSeparator2.Ribbons = (AddinExpress.MSO.ADXRibbons)16777216;
            // 
            // adxRibbonButtonOLMassClassify
            // 
            this.adxRibbonButtonOLMassClassify.Caption = "Archivieren (Massenkl.)";
            this.adxRibbonButtonOLMassClassify.Id = "adxRibbonButton_24f00bfea3bd45e8bf15beff639fb34d";
            this.adxRibbonButtonOLMassClassify.Image = 0;
            this.adxRibbonButtonOLMassClassify.ImageList = this.evtaLorImageList;
            this.adxRibbonButtonOLMassClassify.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonOLMassClassify.Ribbons = (AddinExpress.MSO.ADXRibbons)16777216;
            this.adxRibbonButtonOLMassClassify.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.adxRibbonButtonOLMassClassify.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonOLMassClassify_OnClick);
            // 
            // evtaLorExcelSaveKey
            // 
            this.evtaLorExcelSaveKey.ShortcutText = "Ctrl+S";
            this.evtaLorExcelSaveKey.SupportedApps = ((AddinExpress.MSO.ADXOfficeHostApp)((AddinExpress.MSO.ADXOfficeHostApp.ohaExcel | AddinExpress.MSO.ADXOfficeHostApp.ohaExcelWorkbook)));
            this.evtaLorExcelSaveKey.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.evtaLorExcelSaveKey_Action);
            // 
            // adxWordEvents
            // 
            this.adxWordEvents.DocumentBeforeClose += new AddinExpress.MSO.ADXHostBeforeAction_EventHandler(this.adxWordEvents_DocumentBeforeClose);
            this.adxWordEvents.DocumentChange += new System.EventHandler(this.adxWordEvents_DocumentChange);
            this.adxWordEvents.DocumentOpen += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.adxWordEvents_DocumentOpen);
            // 
            // AddinModule
            // 
            this.AddinName = "evtaLor Outlook Addin";
            this.Description = "evtaLor Addin for Outllook";
            this.HandleShortcuts = true;
            this.RegisterForAllUsers = true;
            this.SupportedApps = ((AddinExpress.MSO.ADXOfficeHostApp)((((AddinExpress.MSO.ADXOfficeHostApp.ohaWord | AddinExpress.MSO.ADXOfficeHostApp.ohaExcel) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook) 
            | AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint)));
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinFinalize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinFinalize);
            this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
            this.OnRibbonBeforeCreate += new AddinExpress.MSO.ADXRibbonBeforeCreate_EventHandler(this.AddinModule_OnRibbonBeforeCreate);

        }
        #endregion

        private void evtaLorRibbonAnhangArchivieren_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            anhangArchivieren();
        }

        private void evtaLorRibbonArchivieren_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            if (this.ExcelApp() != null && this.ExcelApp().ActiveWorkbook.IsInplace)
            {
                System.Windows.Forms.MessageBox.Show(
                "Excel ist in ein anderes Programm eingebettet, das Dokument kann nur über " +
                "das Hauptprogramm archiviert werden!",
                "Information");
            }
            else
            {
                SaveToEvtaLor();
            }
        }

        private bool SaveToEvtaLor()
        {
            bool success = false;

            try
            {
                success = SaveToEvtaLorDirect();
            }
            catch (System.Exception)
            {
                success = SaveToEvtaLorPrinter();
            }

            if (success) updateInfoFile();
            return success;
        }

        private object OLLateBoundPropertyGetHelper(object targetObject, string propertyName)
        {
            return targetObject.GetType().InvokeMember(
            propertyName,
            System.Reflection.BindingFlags.Public |
            System.Reflection.BindingFlags.GetProperty |
            System.Reflection.BindingFlags.Instance,
            null,
            targetObject,
            null,
            System.Globalization.CultureInfo.CurrentCulture);
        }

        private bool checkMailItem(Microsoft.Office.Interop.Outlook._MailItem item) {
            if (item.Recipients.Count == 0) {
                System.Windows.Forms.MessageBox.Show("Sie müssen in die Felder An, Cc oder Bcc mindestens einen Namen oder eine Verteilerliste eingeben.", "Anwenderfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        private void doArchiveMail(bool sendMail) {
            Microsoft.Office.Interop.Outlook._Inspector inspector = OutlookApp().ActiveInspector();

            try
            {
                Microsoft.Office.Interop.Outlook._MailItem mailItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._MailItem;
                if (mailItem != null)
                {
                    doArchiveMail(mailItem, sendMail, false);
                }
                else {
                    Microsoft.Office.Interop.Outlook._MeetingItem meetingItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._MeetingItem;
                    if (meetingItem != null) {
                        doArchiveMail(meetingItem, false, false);
                    }
                    else {
                        Microsoft.Office.Interop.Outlook._DocumentItem documentItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._DocumentItem;
                        if (documentItem != null) {
                            anhangArchivieren_Attachments(documentItem.Attachments, false, true);
                        }
                        else
                        {
                            Microsoft.Office.Interop.Outlook._ReportItem reportItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._ReportItem;
                            if (reportItem != null) {
                                doArchiveMail(reportItem, false, false);
                            }
                        }
                    }
                }
            }
            finally
            {
            }
        }

        public void WaitForConnectionCallBack(IAsyncResult result)
        {
            // do nothing
        }

        private void setUnsaved() {
            if (WordApp() != null) {
                WordApp().ActiveDocument.Saved = false;
            }
            else if (ExcelApp() != null)
            {
                ExcelApp().ActiveWorkbook.Saved = false;
            }
            else if (PowerPointApp() != null)
            {
                PowerPointApp().ActivePresentation.Saved = Microsoft.Office.Core.MsoTriState.msoFalse;
            }
        }

        private void setSaved()
        {
            if (WordApp() != null) {
                WordApp().ActiveDocument.Saved = true;
            }
            else if (ExcelApp() != null)
            {
                ExcelApp().ActiveWorkbook.Saved = true;
            }
            else if (PowerPointApp() != null)
            {
                PowerPointApp().ActivePresentation.Saved = Microsoft.Office.Core.MsoTriState.msoTrue;
            }
        }

        private void deleteDocId() {
            Microsoft.Office.Core.DocumentProperties props;

            if (WordApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)WordApp().ActiveDocument.CustomDocumentProperties;
                    deleteEvtaLorDocId(props);
                }
                finally { }
            }
            else if (ExcelApp() != null) {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)ExcelApp().ActiveWorkbook.CustomDocumentProperties;
                    deleteEvtaLorDocId(props);
                }
                finally { }
            }
            else if (PowerPointApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)PowerPointApp().ActivePresentation.CustomDocumentProperties;
                    deleteEvtaLorDocId(props);
                }
                finally { }
            }
        }

        private void setDocId(string docId) {
            Microsoft.Office.Core.DocumentProperties props;

            if (WordApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)WordApp().ActiveDocument.CustomDocumentProperties;
                    setEvtaLorDocId(docId, props);
                }
                finally { }
            }
            else if (ExcelApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)ExcelApp().ActiveWorkbook.CustomDocumentProperties;
                    setEvtaLorDocId(docId, props);
                }
                finally { }
            }
            else if (PowerPointApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)PowerPointApp().ActivePresentation.CustomDocumentProperties;
                    setEvtaLorDocId(docId, props);
                }
                finally { }
            }
        }

        private bool isHandledByEvtaLor(Microsoft.Office.Core.DocumentProperties props) {
            try
            {
                if (props == null) return false;
                if (props["evtaLorDocId"] == null) return false;
                string docId = (string)props["evtaLorDocId"].Value;
                return true;
            }
            catch (System.Exception) {
                return false;
            } 
        }

        private bool isHandledByEvtaLor()
        {           
            if (WordApp() != null)
            {
                try
                {
                    Microsoft.Office.Core.DocumentProperties props = (Microsoft.Office.Core.DocumentProperties)WordApp().ActiveDocument.CustomDocumentProperties;
                    return isHandledByEvtaLor(props);
                }
                catch (System.Exception)
                {
                    return false;
                }
                finally { }
            }
            else if (ExcelApp() != null)
            {
                try
                {
                    Microsoft.Office.Core.DocumentProperties props = (Microsoft.Office.Core.DocumentProperties)ExcelApp().ActiveWorkbook.CustomDocumentProperties;
                    return isHandledByEvtaLor(props);
                }
                catch (System.Exception)
                {
                    return false;
                }
                finally { }
            }
            else if (PowerPointApp() != null)
            {
                try
                {
                    Microsoft.Office.Core.DocumentProperties props = (Microsoft.Office.Core.DocumentProperties)PowerPointApp().ActivePresentation.CustomDocumentProperties;
                    return isHandledByEvtaLor(props);
                }
                catch (System.Exception)
                {
                    return false;
                }
                finally { }
            }

            return false;
        }

        private string getDocId() {
            Microsoft.Office.Core.DocumentProperties props;
            if (WordApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)WordApp().ActiveDocument.CustomDocumentProperties;
                    return getEvtaLorDocId(props);
                }
                finally { }
            }
            else if (ExcelApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)ExcelApp().ActiveWorkbook.CustomDocumentProperties;
                    return getEvtaLorDocId(props);
                }
                finally { }
            }
            else if (PowerPointApp() != null)
            {
                try
                {
                    props = (Microsoft.Office.Core.DocumentProperties)PowerPointApp().ActivePresentation.CustomDocumentProperties;
                    return getEvtaLorDocId(props);
                }
                finally { }
            }

            return "-1";
        }

        private string waitForDocIdDirect(string jobid, System.Diagnostics.Process process, out string profileId)
        {
            string retStr;
            bool connected;
            byte[] okMessage = new byte[2];
            okMessage[0] = (byte)'O';
            okMessage[1] = (byte)'K';
            profileId = null;

            IAsyncResult result;
            System.Security.Principal.SecurityIdentifier everyoneSID = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null);
            System.IO.Pipes.PipeAccessRule everyoneRule = new System.IO.Pipes.PipeAccessRule(everyoneSID, System.IO.Pipes.PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow);
            System.IO.Pipes.PipeAccessRule currentUserRule = new System.IO.Pipes.PipeAccessRule(System.Security.Principal.WindowsIdentity.GetCurrent().Name, System.IO.Pipes.PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow);
            System.IO.Pipes.PipeSecurity pipeSecurity = new System.IO.Pipes.PipeSecurity();
            pipeSecurity.AddAccessRule(everyoneRule);
            pipeSecurity.AddAccessRule(currentUserRule);

            System.IO.Pipes.NamedPipeServerStream tmpPipeServer = new System.IO.Pipes.NamedPipeServerStream(
                "evtaLorPrinterPipe" + jobid,
                System.IO.Pipes.PipeDirection.InOut,
                1,
                System.IO.Pipes.PipeTransmissionMode.Message,
                System.IO.Pipes.PipeOptions.Asynchronous,
                4096,
                4096,
                pipeSecurity
                );

            pipeServer = tmpPipeServer;
            result = tmpPipeServer.BeginWaitForConnection(null, null);

            connected = result.AsyncWaitHandle.WaitOne(100);
            if (!connected)
            {
                do
                {
                    if (process.HasExited)
                    {
                        break;
                    }
                    connected = result.AsyncWaitHandle.WaitOne(100);
                }
                while (!connected);
            }

            if (connected) pipeServer.EndWaitForConnection(result);

            if (connected)
            {
                byte[] messageBuffer = new byte[1024];
                int reply = pipeServer.Read(messageBuffer, 0, 1024);
                retStr = System.Text.Encoding.ASCII.GetString(messageBuffer, 0, reply);
                pipeServer.Write(okMessage, 0, okMessage.Length);
                pipeServer.WaitForPipeDrain();
                pipeServer.Close();

                retStr = retStr.Replace("\r", "");
                retStr = retStr.Replace("\n", "");
                retStr = retStr.Trim();

                if (retStr.Contains("#"))
                {
                    string[] split_string = retStr.Split(new Char[] { '#' });
                    retStr = split_string[0];
                    profileId = split_string[1];
                }
            }
            else
            {
                retStr = "-1";
            }

            pipeServer?.Dispose();
            pipeServer = null;
            return retStr;
        }

        private string waitForDocId(uint jobid, out string profileId) {
            string retStr;
            byte[] okMessage = new byte[2];
            okMessage[0] = (byte)'O';
            okMessage[1] = (byte)'K';
            profileId = null;

            // create new named Pipe
            System.Security.Principal.SecurityIdentifier everyoneSID = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null);
            System.IO.Pipes.PipeAccessRule everyoneRule = new System.IO.Pipes.PipeAccessRule(everyoneSID, System.IO.Pipes.PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow);
            System.IO.Pipes.PipeAccessRule currentUserRule = new System.IO.Pipes.PipeAccessRule(System.Security.Principal.WindowsIdentity.GetCurrent().Name, System.IO.Pipes.PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow);
            System.IO.Pipes.PipeSecurity pipeSecurity = new System.IO.Pipes.PipeSecurity();
            pipeSecurity.AddAccessRule(everyoneRule);
            pipeSecurity.AddAccessRule(currentUserRule);

            System.IO.Pipes.NamedPipeServerStream tmpPipeServer = new System.IO.Pipes.NamedPipeServerStream(
                "evtaLorPrinterPipe" + jobid, 
                System.IO.Pipes.PipeDirection.InOut, 
                1, 
                System.IO.Pipes.PipeTransmissionMode.Message, 
                System.IO.Pipes.PipeOptions.Asynchronous, 
                4096, 
                4096,
                pipeSecurity
                );

            pipeServer = tmpPipeServer;
            AsyncCallback callback = new AsyncCallback(WaitForConnectionCallBack);
            IAsyncResult result = tmpPipeServer.BeginWaitForConnection(
                callback, this);

            System.Threading.WaitHandle waitHandle = result.AsyncWaitHandle;

            bool jobComplete = false;
            if (!waitHandle.WaitOne(10, false))
            {
                int jobStatus;
                do
                {
                    jobStatus = Module.JobStatus(jobid);
                    if ((jobStatus & 4) != 0)
                    {
                        jobComplete = true;
                        break;
                    }
                } while (!waitHandle.WaitOne(10, false));

                if (jobStatus == -1) jobComplete = true;
            }

            if (jobComplete)
            {
                pipeServer.Close();
                pipeServer?.Dispose();
                return "-1";
            }

            pipeServer.WaitForConnection();

            byte[] messageBuffer = new byte[1024];

            int reply = pipeServer.Read(messageBuffer, 0, 1024);
            retStr = System.Text.Encoding.ASCII.GetString(messageBuffer, 0, reply);

            pipeServer.Write(okMessage, 0, okMessage.Length);
            pipeServer.WaitForPipeDrain();
            pipeServer.Close();
            pipeServer?.Dispose();
            pipeServer = null;

            retStr = retStr.Replace("\r", "");
            retStr = retStr.Replace("\n", "");
            retStr = retStr.Trim();

            if (retStr.Contains("#"))
            {
                string[] split_string = retStr.Split(new Char[] { '#' });
                retStr = split_string[0];
                profileId = split_string[1];
            }

            return retStr;
        }

        private void deleteEvtaLorDocId(Microsoft.Office.Core.DocumentProperties props) {
            try
            {
                props["evtaLorDocId"].Delete();
            }
            catch (System.Exception) { }
        }

        private void setEvtaLorDocId(string value, Microsoft.Office.Core.DocumentProperties props) {
            try
            {
                props["evtaLorDocId"].Delete();
            }
            catch (System.Exception){}

            props.Add("evtaLorDocId",
                    false,
                    Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString,
                    value,
                    System.Type.Missing);
        }

        private string getEvtaLorDocId(Microsoft.Office.Core.DocumentProperties props) {
            try
            {
                return (string)props["evtaLorDocId"].Value;
            }
            catch (System.Exception)
            {
                return "-1";
            }
        }

        private bool checkPrinter(string printername)
        {
            try
            {
                using (System.Printing.LocalPrintServer ps = new System.Printing.LocalPrintServer())
                using (System.Printing.PrintQueue pq = new System.Printing.PrintQueue(ps, printername))
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private bool setDefaultPrinter(string printername) {
            return Module.SetDefaultPrinter(printername);
        }

        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
            // Are we in Outlook?
            if (OutlookApp() == null)
            {
                AddinExpress.MSO.ADXHostStartMode startmode = HostStartMode;

                if (startmode == AddinExpress.MSO.ADXHostStartMode.EXCEL_OPEN_XLAM ||
                    startmode == AddinExpress.MSO.ADXHostStartMode.EXCEL_OPEN_XLS ||
                    startmode == AddinExpress.MSO.ADXHostStartMode.MSO_ON_PROTECTED_VIEW)
                {
                    // Outlook is not available - remove this functionality
                    RemoveComponents();
                    return;
                }
            }

            if (OutlookApp() != null && HostMajorVersion >= 14) {
                this.evtaLorOutlookExplorerBar.UseForRibbon = false;
            }

            ecoDMSOLExplorerArchivierenButton.Enabled = false;
            evtaLorOlExplorerMassClassify.Enabled = false;

            docIdList = new System.Collections.Generic.List<string>();
            tmpFileList = new System.Collections.Generic.List<string>();
            saveIsRunning = false;

            oldculture = System.Threading.Thread.CurrentThread.CurrentCulture;

            if (this.ExcelApp() != null) setCulture();
        }

        private void RemoveComponents() {
            for (int i = this.components.Components.Count - 1; i >= 0; i--)
            {
                this.components.Remove(this.components.Components[i]);
            }
        }

        private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
        {
            if (this.ExcelApp() != null) resetCulture();
        }

        private void adxWordEvents_DocumentOpen(object sender, object hostObj)
        {
            try
            {
                string infoFile = WordApp().ActiveDocument.FullName;
                infoFile += ".info";
                openInfoFile(infoFile);
            }
            catch (System.Exception)
            { }
        }

        private void adxWordEvents_DocumentBeforeClose(object sender, AddinExpress.MSO.ADXHostBeforeActionEventArgs e)
        {

            if (isHandledByEvtaLor())
            {
                if (!WordApp().ActiveDocument.Saved)
                {
                    while (System.Windows.Forms.MessageBox.Show("Dokument in " + "evtaLor" + " speichern?",
                            "Wollen Sie das Dokument in " + "evtaLor" + " speichern?",
                            System.Windows.Forms.MessageBoxButtons.YesNo)
                            == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (SaveToEvtaLor())
                        {
                            return;
                        }
                    }

                    setSaved();
                }
            }
        }

        private void evtaLorSaveButton_ActionEx(object sender, AddinExpress.MSO.ADXCancelEventArgs e)
        {
            if (isHandledByEvtaLor())
            {
                e.Cancel = true;
                SaveToEvtaLor();
            }
        }

        private void evtaLorRibbonCmdFileSave_OnAction(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed, AddinExpress.MSO.ADXCancelEventArgs e)
        {
            if (isHandledByEvtaLor())
            {
                e.Cancel = true;
                SaveToEvtaLor();
            }
        }

        private void adxWordEvents_DocumentChange(object sender, EventArgs e)
        {
            try
            {
                if (WordApp().ActiveDocument != null && WordApp().ActiveDocument.Container != null)
                {
                    evtaLorRibbonArchivieren.Enabled = false;
                    evtaLorRibbonCmdFileSave.Enabled = false;
                }
                else
                {
                    evtaLorRibbonArchivieren.Enabled = true;
                    evtaLorRibbonCmdFileSave.Enabled = true;
                }
            }
            catch (System.Exception)
            {
                if (WordApp().Documents.Count > 0)
                {
                    evtaLorRibbonArchivieren.Enabled = true;
                    evtaLorRibbonCmdFileSave.Enabled = true;
                }
                else {
                    evtaLorRibbonArchivieren.Enabled = false;
                    evtaLorRibbonCmdFileSave.Enabled = false;
                }
            }
        }

        #region Culture/Localization Stuff
        private void setCulture()
        {
            if (this.ExcelApp() != null)
            {
                System.Globalization.CultureInfo cinfo = new System.Globalization.CultureInfo(this.ExcelApp().LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI));
                newculture = cinfo;
                System.Threading.Thread.CurrentThread.CurrentCulture = cinfo;
            } 
        }

        private void resetCulture()
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldculture;
            }
            catch (System.Exception) { 
            }
        }
        #endregion

        private void adxExcelEvents_WorkbookOpen(object sender, object hostObj)
        {
            if (this.ExcelApp().ActiveWorkbook != null)
            {
                String infoFile = this.ExcelApp().ActiveWorkbook.FullName;
                if (infoFile != null)
                {
                    infoFile += ".info";
                    openInfoFile(infoFile);
                }
            }
        }

        private void adxExcelEvents_WorkbookBeforeClose(object sender, AddinExpress.MSO.ADXHostBeforeActionEventArgs e)
        {
            if (isHandledByEvtaLor() && !ExcelApp().ActiveWorkbook.IsInplace) {
                if (!this.ExcelApp().ActiveWorkbook.Saved)
                {
                    if (isHandledByEvtaLor()) {
                        bool savedToEvtaLor = false;
                        while (!savedToEvtaLor && System.Windows.Forms.MessageBox.Show("Dokument in " + "evtaLor" + " speichern?",
                                                        "Wollen Sie das Dokument in " + "evtaLor" + " speichern?",
                                                        System.Windows.Forms.MessageBoxButtons.YesNo)
                                                        == System.Windows.Forms.DialogResult.Yes)
                        {
                            savedToEvtaLor = SaveToEvtaLor();
                        }

                        if (!savedToEvtaLor) setSaved();
                    }
                }
            }

            evtaLorRibbonArchivieren.Enabled = false;
            evtaLorRibbonCmdFileSave.Enabled = false;
        }

        private void evtaLorRibbonMenuArchivieren_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            evtaLorRibbonArchivieren_OnClick(sender, control, pressed);
        }

        private void updateInfoFile() {
            string infoFile = null;

            if (WordApp() != null) {
                infoFile = WordApp().ActiveDocument.FullName;
            }
            else if (ExcelApp() != null)
            {
                infoFile = ExcelApp().ActiveWorkbook.FullName;
            }

            if (infoFile != null) {
                infoFile += ".info";

                if (System.IO.File.Exists(infoFile))
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(infoFile);
                    string result = reader.ReadToEnd();
                    reader.Close();

                    System.IO.StreamWriter writer = new System.IO.StreamWriter(infoFile);
                    writer.Write(result);
                    writer.Close();
                }
            }
        }

        private void openInfoFile(string file) {
            if (System.IO.File.Exists(file))
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(file);
                string result = reader.ReadToEnd();
                reader.Close();

                byte[] decodedByte = System.Convert.FromBase64String(result);

                string[] words = new System.Text.UTF8Encoding().GetString(decodedByte).Split(new char[] { (char)0xFEFF });

                if (words.Length > 1) setDocId(words[1]);
            }
            else {
                deleteDocId();
            }
        }

        private void adxPowerPointEvents_PresentationOpen(object sender, object hostObj) {
            if (PowerPointApp().Presentations.Count != 0 && !String.IsNullOrEmpty(PowerPointApp().ActivePresentation.Path.ToString()))
            {
                string infoFile = PowerPointApp().ActivePresentation.FullName;
                infoFile += ".info";
                openInfoFile(infoFile);
                evtaLorRibbonArchivieren.Enabled = true;
                evtaLorRibbonCmdFileSave.Enabled = true;
            }
            else {
                evtaLorRibbonArchivieren.Enabled = false;
                evtaLorRibbonCmdFileSave.Enabled = false;
            }
        }

        private void adxPowerPointEvents_PresentationBeforeClose(object sender, AddinExpress.MSO.ADXPowerPointPresentationBeforeCloseEventArgs e)
        {
            if (isHandledByEvtaLor() && PowerPointApp().ActivePresentation.Saved != Microsoft.Office.Core.MsoTriState.msoTrue) {
                while (System.Windows.Forms.MessageBox.Show("Dokument in " + "evtaLor" + " speichern?",
                                                            "Wollen Sie das Dokument in " + "evtaLor" + " speichern?",
                                                        System.Windows.Forms.MessageBoxButtons.YesNo)
                                                        == System.Windows.Forms.DialogResult.Yes)
                {
                    if (SaveToEvtaLor())
                    {
                        return;
                    }
                }

                setSaved();
            }
        }

        private void adxCommandWord_Click(object sender)
        {
            SaveToEvtaLor();
        }

        private void adxCommandExcel_Click(object sender)
        {
            if (ExcelApp().ActiveWorkbook.IsInplace)
            {
                System.Windows.Forms.MessageBox.Show(
                "Excel ist in ein anderes Programm eingebettet, das Dokument kann nur über " +
                "das Hauptprogramm archiviert werden!",
                "Information");
            }
            else
            {
                SaveToEvtaLor();
            }
        }

       private void adxCommandPowerpoint_Click(object sender)
        {
            SaveToEvtaLor();
        }

        private void adxExcelEvents_WorkbookActivate(object sender, object hostObj)
        {
            adxExcelEvents_WorkbookOpen(sender, hostObj);
            if (!ExcelApp().ActiveWorkbook.IsInplace && ExcelApp().ActiveWorkbook.Path.ToString().CompareTo("Object") != 0)
            {
                evtaLorRibbonArchivieren.Enabled = true;
                evtaLorRibbonCmdFileSave.Enabled = true;
            }
            else {
                evtaLorRibbonArchivieren.Enabled = false;
                evtaLorRibbonCmdFileSave.Enabled = false;
            }
        }

        private void cleanupGC() {
            do
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            } while (System.Runtime.InteropServices.Marshal.AreComObjectsAvailableForCleanup());
        }

        private void adxOutlookEvents_InspectorActivate(object sender, object inspector, string folderName)
        {
            Microsoft.Office.Interop.Outlook._Inspector _inspector = inspector as Microsoft.Office.Interop.Outlook._Inspector;

            bool enableAttachmentButtons = false;

            if (_inspector != null)
            {
                if (checkIfNewMail(_inspector))
                {
                    doNewMessage();
                }
                else {
                    doSavedMessage();
                    enableAttachmentButtons = hasAttachments(_inspector);
                }

                evtaLorRibbonAnhangArchivieren.Enabled = enableAttachmentButtons;
                adxOutlookSaveAttachment.Enabled = enableAttachmentButtons;
            }

            cleanupGC();
        }

        private void doNewMessage() {
            evtaLorRibbonArchivieren.Enabled = false;
            evtaLorRibbonMailAndSave.Enabled = true;
            evtaLorRibbonAnhangArchivieren.Enabled = false;
            adxOutlookSaveAndMail.Enabled = true;
            adxOutlookSaveAttachment.Enabled = false;
            adxOutlookSave.Enabled = false;
        }

        private void doSavedMessage() {
            evtaLorRibbonArchivieren.Enabled = true;
            evtaLorRibbonMailAndSave.Enabled = false;
            adxOutlookSaveAndMail.Enabled = false;
            adxOutlookSave.Enabled = true;
        }

        private bool hasAttachments(Microsoft.Office.Interop.Outlook._Inspector inspector) {
            try
            {
                Microsoft.Office.Interop.Outlook._MailItem mailItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._MailItem;
                if (mailItem != null)
                {
                    return (mailItem.Attachments.Count > 0);
                }
                else {
                    Microsoft.Office.Interop.Outlook._MeetingItem meetingItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._MeetingItem;
                    if (meetingItem != null)
                    {
                        return (meetingItem.Attachments.Count > 0);
                    }
                    else {
                        Microsoft.Office.Interop.Outlook._DocumentItem documentItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._DocumentItem;
                        if (documentItem != null)
                        {
                            return (documentItem.Attachments.Count > 0);
                        }
                        else {
                            return false;
                        }
                    }
                }
            }
            finally
            { }
        }

        private bool checkIfNewMail(Microsoft.Office.Interop.Outlook._Inspector inspector) {
            Microsoft.Office.Interop.Outlook._MailItem mailitem;
            bool result = true;
            mailitem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._MailItem;

            if (mailitem != null) {
                try
                {
                    result = !mailitem.Sent;
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }

                return result;
            }

            return true;
        }

        private void evtaLorRibbonMailAndSave_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {

            doArchiveMail(true);
        }

        private void anhangArchivieren_Attachments(Microsoft.Office.Interop.Outlook.Attachments attachmentList, bool doMass, bool isDocument){
            int i;
            System.Collections.ArrayList attachments;

            string tmpPath = System.IO.Path.GetTempPath() + "ecoOutlook_TempPath";
            System.IO.DirectoryInfo tmpPathInfo = new System.IO.DirectoryInfo(tmpPath);

            if (!tmpPathInfo.Exists) tmpPathInfo.Create();

            if (attachmentList.Count > 1)
            {
                evtaLorMailAttachments ecoAttachments = new evtaLorMailAttachments();
                ecoAttachments.showItems(attachmentList);
                ecoAttachments.ShowDialog();

                attachments = ecoAttachments.getSelectedAttachments();
                doMass = ecoAttachments.isMassClassification();
            }
            else {
                attachments = new System.Collections.ArrayList();
                foreach (Microsoft.Office.Interop.Outlook.Attachment att in attachmentList) {
                    attachments.Add(att);
                    break;
                }
            }

            if (attachments != null && attachments.Count > 0)
            {
                if (doMass && !isDocument)
                {
                    docIdList.Clear();
                    currentProfile = null;
                }
                for (i = 0; i < attachments.Count; i++) {
                    Microsoft.Office.Interop.Outlook.Attachment att = attachments[i] as Microsoft.Office.Interop.Outlook.Attachment;

                    string tmpFileName = System.IO.Path.GetFullPath(tmpPath + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(att.FileName));
                    if (!tmpFileName.StartsWith(tmpPathInfo.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    {
                        System.Windows.Forms.MessageBox.Show("Der Anhang: " + att.FileName + " wurde nicht archiviert!", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        continue;
                    }
                    att.SaveAsFile(tmpFileName);

                    if (!doArchiveAttachment(tmpFileName, att.FileName, doMass))
                    {
                        System.Windows.Forms.MessageBox.Show("Der Anhang: " + att.FileName + " wurde nicht archiviert!", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }

                    System.IO.File.Delete(tmpFileName);
                }
            }

            if (doMass && docIdList.Count > 0 && !isDocument)
            {
                doMassClassify();
                currentProfile = null;
                docIdList.Clear();
            }

            if (tmpPathInfo.Exists) tmpPathInfo.Delete(true);
        }

        private void anhangArchivieren() {

            Microsoft.Office.Interop.Outlook._Inspector inspector = OutlookApp().ActiveInspector();

            if (!hasAttachments(inspector))
            {
                System.Windows.Forms.MessageBox.Show("Keine Anhänge zum archivieren vorhanden!", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else {

                Microsoft.Office.Interop.Outlook._MailItem _mailItem = inspector.CurrentItem as Microsoft.Office.Interop.Outlook._MailItem;
                if (_mailItem != null) anhangArchivieren_Attachments(_mailItem.Attachments, false, false);

                cleanupGC();
            }           
        }

        private string getPrinterPath() {
            string printerPath = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\calvotec gmbh\\evtaLor Printer", "InstallPath", "") as string;

            if(string.IsNullOrEmpty(printerPath)) printerPath = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\calvotec gmbh\\evtaLor Printer", "InstallPath", "") as string;

            if (string.IsNullOrEmpty(printerPath)) System.Windows.Forms.MessageBox.Show("Der Installationspfad des " + "evtaLor" + " Druckers konnte nicht gefunden werden!", "Fehler");
            else printerPath = printerPath.Replace("\"", "");

            return printerPath;
        }

        private string escapeArgument(string value)
        {
            if (value == null) return value;
            value = value.Replace("\"", "");
            if (value.IndexOfAny(new char[] { ' ', '\t' }) >= 0) value = "\"" + value + "\"";
            return value;
        }

        private void doMassClassify()
        {
            System.Diagnostics.Process printCom = new System.Diagnostics.Process();

            IntPtr outlookWindow = base.GetOutlookWindowHandle(OutlookApp().ActiveInspector());
            string comPath = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\calvotec gmbh\\evtaLor Printer", "InstallPath", "") as string;

            if (string.IsNullOrEmpty(comPath)) comPath = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\calvotec gmbh\\evtaLor Printer", "InstallPath", "") as string;

            if (string.IsNullOrEmpty(comPath))
            {
                System.Windows.Forms.MessageBox.Show("Der Installationspfad des " + "evtaLor" + " Druckers konnte nicht gefunden werden!", "Fehler");
            }
            else
            {
                comPath = comPath.Replace("\"", "");
                printCom.StartInfo.RedirectStandardOutput = true;
                //Pfad zur printcomworker.exe
                printCom.StartInfo.FileName = comPath + "\\printcomworker.exe";
                printCom.StartInfo.UseShellExecute = false;
                printCom.StartInfo.WorkingDirectory = comPath;
                printCom.StartInfo.Arguments = "-ids ";
                //Argumente setzen
                for (int i = 0; i < docIdList.Count; i++)
                {
                    printCom.StartInfo.Arguments += escapeArgument(docIdList[i]);
                    printCom.StartInfo.Arguments += ";";
                }

                if (currentProfile != null) printCom.StartInfo.Arguments += " -profile " + escapeArgument(currentProfile);

                //Programm starten
                if (printCom.Start())
                {
                    //Ausgabe lesen und auf beenden warten
                    printCom.StandardOutput.ReadToEnd();
                    printCom.WaitForExit();

                    printCom.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Eine Systemkomponente konnte nicht gefunden werden!", "Abbruch");
                }
            }
        }

        string getUtf8String(string unicodeString)
        {
            //Create two different encodings.
            System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
            System.Text.Encoding unicode = System.Text.Encoding.Unicode;
            // Convert the string into a byte	array.
            byte[] unicodeBytes = unicode.GetBytes(unicodeString);
            // Perform the conversion from one encoding to the other.
            byte[] utf8Bytes = System.Text.Encoding.Convert(unicode, utf8, unicodeBytes);

            return System.Text.Encoding.Default.GetString(utf8Bytes);
        }

        private void adxOutlookSaveAttachment_Click(object sender)
        {
            anhangArchivieren();
        }

        private void adxOutlookSave_Click(object sender)
        {
            doArchiveMail(false);
        }

        private void adxOutlookSaveAndMail_Click(object sender)
        {
            doArchiveMail(true);
        }

        private void evtaLorRibbonArchivierenOL_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            evtaLorRibbonArchivieren_OnClick(sender, control, pressed);
        }

        private void AddinModule_AddinFinalize(object sender, EventArgs e)
        {
            try
            {
                docIdList.Clear();

                for (int i = 0; i < tmpFileList.Count; i++)
                {
                    System.IO.File.Delete(tmpFileList[i]);
                }

                tmpFileList.Clear();
            }
            catch (Exception) { }
        }

        private void ecoDMSOLExplorerArchivierenButton_Click(object sender)
        {
            Microsoft.Office.Interop.Outlook._Explorer explorer = OutlookApp().ActiveExplorer();

            if (explorer.Selection.Count > 0)
            {
                currentProfile = null;
                docIdList.Clear();
                for (int i = 1; i <= explorer.Selection.Count; i++)
                {
                    Microsoft.Office.Interop.Outlook._MailItem mail = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._MailItem;
                    if (mail != null)
                    {
                        doArchiveMail(mail, false, false);
                    }
                    else {
                        Microsoft.Office.Interop.Outlook._DocumentItem documentItem = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._DocumentItem;
                        if (documentItem != null) {
                            anhangArchivieren_Attachments(documentItem.Attachments, false, true);
                        }
                        else {
                            Microsoft.Office.Interop.Outlook._MeetingItem meeting = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._MeetingItem;
                            if (meeting != null) {
                                doArchiveMail(meeting, false, false);
                            }
                            else {
                                Microsoft.Office.Interop.Outlook._ReportItem report = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._ReportItem;
                                if (report != null)
                                {
                                    doArchiveMail(report, false, false);
                                }
                                else {
                                    System.Windows.Forms.MessageBox.Show("Dieser E-Mail Typ kann nicht verarbeitet werden!");
                                }
                            }
                        }
                    }
                }

                currentProfile = null;
            }
        }

        private void evtaLorOlExplorerMassClassify_Click(object sender)
        {
            Microsoft.Office.Interop.Outlook._Explorer explorer = OutlookApp().ActiveExplorer();

            if (explorer.Selection.Count > 0)
            {
                currentProfile = null;
                docIdList.Clear();
               
                for (int i = 1; i <= explorer.Selection.Count; i++)
                {
                    Microsoft.Office.Interop.Outlook._MailItem mail = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._MailItem;
                    if (mail != null) doArchiveMail(mail, false, true);
                    else {
                        Microsoft.Office.Interop.Outlook._MeetingItem meeting = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._MeetingItem;
                        if (meeting != null) {
                            doArchiveMail(meeting, true, true);
                        }
                        else {
                            Microsoft.Office.Interop.Outlook._ReportItem report = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._ReportItem;
                            if (report != null)
                            {
                                doArchiveMail(report, true, true);
                            }
                            else {
                                Microsoft.Office.Interop.Outlook._DocumentItem documentItem = explorer.Selection[i] as Microsoft.Office.Interop.Outlook._DocumentItem;
                                if(documentItem != null) anhangArchivieren_Attachments(documentItem.Attachments, true, true);
                            }
                        }
                    }
                }

                doMassClassify();
            }
        }

        private void adxOutlookEvents_ExplorerSelectionChange(object sender, object explorer)
        {
            try
            {
                Microsoft.Office.Interop.Outlook._Explorer _explorer = explorer as Microsoft.Office.Interop.Outlook._Explorer;
                if (_explorer != null) {
                    if (_explorer.Selection.Count == 0)
                    {
                        ecoDMSOLExplorerArchivierenButton.Enabled = false;
                        evtaLorOlExplorerMassClassify.Enabled = false;
                        adxRibbonButtonOLArchivieren.Enabled = false;
                        adxRibbonButtonOLMassClassify.Enabled = false;
                    }
                    else if (_explorer.Selection.Count == 1)
                    {
                        ecoDMSOLExplorerArchivierenButton.Enabled = true;
                        evtaLorOlExplorerMassClassify.Enabled = false;
                        adxRibbonButtonOLArchivieren.Enabled = true;
                        adxRibbonButtonOLMassClassify.Enabled = false;
                    }
                    else
                    {
                        adxRibbonButtonOLArchivieren.Enabled = true;
                        adxRibbonButtonOLMassClassify.Enabled = true;
                        ecoDMSOLExplorerArchivierenButton.Enabled = true;
                        evtaLorOlExplorerMassClassify.Enabled = true;
                    }
                }
            }
            catch (System.Exception) {
                ecoDMSOLExplorerArchivierenButton.Enabled = false;
                evtaLorOlExplorerMassClassify.Enabled = false;
                adxRibbonButtonOLArchivieren.Enabled = false;
                adxRibbonButtonOLMassClassify.Enabled = false;
            }
        }

        private void adxRibbonButtonOLMassClassify_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            evtaLorOlExplorerMassClassify_Click(sender);
        }

        private void adxRibbonButtonOLArchivieren_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ecoDMSOLExplorerArchivierenButton_Click(sender);
        }

        private void evtaLorExcelSaveKey_Action(object sender)
        {
            if (isHandledByEvtaLor())
            {
                SaveToEvtaLor();
            }
            else {
                ExcelApp().CommandBars.FindControl(Microsoft.Office.Core.MsoControlType.msoControlButton, "3", System.Type.Missing, System.Type.Missing).Execute();
            }
        }

        private void adxPowerPointEvents_CheckPresentation(object sender, object hostObj)
        {
            if (PowerPointApp().Presentations.Count > 0)
            {
                evtaLorRibbonArchivieren.Enabled = true;
                evtaLorRibbonCmdFileSave.Enabled = true;
            }
            else {
                evtaLorRibbonArchivieren.Enabled = false;
                evtaLorRibbonCmdFileSave.Enabled = false;
            }
        }

        private void adxPowerPointEvents_PresentationCloseFinal(object sender, object presentation)
        {
            evtaLorRibbonArchivieren.Enabled = false;
            evtaLorRibbonCmdFileSave.Enabled = false;
        }

        private void adxExcelEvents_NewWorkbook(object sender, object hostObj)
        {
            evtaLorRibbonArchivieren.Enabled = true;
            evtaLorRibbonCmdFileSave.Enabled = true;
        }

        private void AddinModule_OnRibbonBeforeCreate(object sender, string ribbonId)
        {
            // Are we in Outlook?
            if (OutlookApp() == null)
            {
                AddinExpress.MSO.ADXHostStartMode startmode = HostStartMode;

                if (startmode == AddinExpress.MSO.ADXHostStartMode.EXCEL_OPEN_XLAM ||
                    startmode == AddinExpress.MSO.ADXHostStartMode.EXCEL_OPEN_XLS ||
                    startmode == AddinExpress.MSO.ADXHostStartMode.MSO_ON_PROTECTED_VIEW)
                {
                    // Outlook is not available - remove this functionality
                    RemoveComponents();
                }
            }
        }

        private void adxOutlookEvents_InspectorClose(object sender, object inspector, string folderName)
        {
            cleanupGC();
        }
    }
}
