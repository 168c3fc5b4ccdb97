-- The FrmWMS module's database: every table and view its SQL names, with the columns it uses,
-- in plain T-SQL. The platform's own registries (module, texts, rights, data modules, bills, numbering) are in stubs/Platform/platform.sql.
-- Run by the SQL Server stand-in (stubs/SqlServer); batches are separated by GO.

Create Table Bas_Area (
    AreaID   varchar(20),
    AreaName nvarchar(50)
)
GO

Create Table Bas_Company (
    CompanyID   varchar(20),
    CompanyName nvarchar(100)
)
GO

Create Table Bas_InterCompany (
    VendCustID   varchar(20),
    CompanyID    varchar(20),
    ShortName    nvarchar(100),
    VendCustCode varchar(20),
    VendCustName nvarchar(100),
    AllowUsed    int,
    VendCustType varchar(10),
    Flag         varchar(10),
    LockState    varchar(10),
    Address      nvarchar(200),
    LinkMan      nvarchar(50),
    TelPhone     varchar(50)
)
GO

Create Table Bas_InterCompanyParam (
    CompanyID    varchar(20),
    VendCustID   varchar(20),
    VendProperty varchar(20)
)
GO

Create Table Bas_Personnel (
    CompanyID     varchar(20),
    PersonnelID   varchar(40),
    PersonnelName nvarchar(50),
    StockID       varchar(20),
    PersonnelCode varchar(40)
)
GO

Create Table Bas_PrintTemplate (
    PrtTmpID   varchar(20),
    AllowUsed  int,
    CompanyID  varchar(20),
    Content    nvarchar(max),
    FileType   varchar(10),
    ModuleCode varchar(50),
    PrtTmpName nvarchar(100)
)
GO

Create Table Bas_Shop (
    CompanyID varchar(20),
    StockID   varchar(20),
    ExpressID varchar(20),
    ShopCode  varchar(20)
)
GO

Create Table Bas_Stock (
    CompanyID varchar(20),
    StockID   varchar(20),
    AllowUsed int,
    IsObject  int,
    IsStorer  int,
    QXFlag    int,
    StockCode varchar(20),
    StockName nvarchar(100),
    InitStorerFlag int,
    StockType varchar(10),
    Address   nvarchar(200),
    LinkMan   nvarchar(50),
    TelPhone  varchar(50)
)
GO

Create Table Bas_Unit (
    UnitID   varchar(20),
    UnitName nvarchar(50)
)
GO

Create Table PM_WW_ArrNoticeMaster (
    CompanyID varchar(20),
    BillNo    varchar(40),
    WmsStatus int
)
GO

Create Table PM_WW_TransRejectNoticeMaster (
    CompanyID varchar(20),
    BillNo    varchar(40),
    WmsStatus int
)
GO

Create Table SD_EDI_StockDetail (
    CompanyID varchar(20),
    OSStockID varchar(20),
    StockID   varchar(20)
)
GO

Create Table SD_Init_StorerInitMaster (
    CompanyID  varchar(20),
    StockID    varchar(20),
    BillStatus int
)
GO

Create Table SD_Inv_CheckMaster (
    CompanyID               varchar(20),
    BillNo                  varchar(40),
    BillStatus              int,
    CallbackAuditBillStatus int,
    FirstAuditBillStatus    int,
    IsNeedSecendCheck       int,
    IsUpdateStock           int,
    SourceBillNo            varchar(40)
)
GO

-- The ERP count bill's counted quantities, written when the WMS count is confirmed.
Create Table SD_Inv_CheckDetail (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    Sequence   varchar(10),
    StockID    varchar(20),
    MaterialID varchar(20),
    SizeID     varchar(20),
    CheckQty   numeric(24,6)
)
GO

Create Table SD_Inv_CheckProjectMaster (
    CompanyID               varchar(20),
    BillNo                  varchar(40),
    BillDate                datetime,
    CheckBound              int,
    CheckMaterialPropertyEN nvarchar(max)
)
GO

Create Table SD_Inv_MaterialDetailSize (
    CompanyID  varchar(20),
    StockID    varchar(20),
    MaterialID varchar(20),
    SizeID     varchar(20),
    ActualQty  numeric(24,6)
)
GO

-- The ERP's stock-out bills that the outbound confirmation builds from a source bill's shipped boxes.
Create Table SD_Inv_OutMaster (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    BillDate         datetime,
    StockID          varchar(20),
    WaveBillNo       varchar(40),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    Operator         varchar(20)
)
GO

Create Table SD_Inv_OutDetail (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    Sequence   int,
    MaterialID varchar(20),
    SizeID     varchar(20),
    Qty        numeric(24,6)
)
GO

Create Table SD_Inv_MoveMaster (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    WmsStatus        int,
    BillTypeID       varchar(40),
    BillDate         datetime,
    BillStatus       int,
    OutStockID       varchar(20),
    InStockID        varchar(20),
    WaveBillNo       varchar(40),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    Operator         varchar(20)
)
GO

-- Lines of the ERP transfer bills the cross-warehouse confirmation makes.
Create Table SD_Inv_MoveDetail (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    Sequence   int,
    MaterialID varchar(20),
    SizeID     varchar(20),
    Qty        numeric(24,6)
)
GO

Create Table SD_Inv_MoveReqMaster (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    BillStatus int,
    BillTypeID varchar(40),
    WmsStatus  int,
    WaveBillNo varchar(40),
    OutStockID varchar(20),
    InStockID  varchar(20),
    BillDate   datetime,
    Operator   varchar(20),
    Remark     nvarchar(200)
)
GO

Create Table SD_Inv_MoveReqDetail (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    Sequence   varchar(10),
    MaterialID varchar(20),
    SizeID     varchar(20),
    Qty        numeric(24,6)
)
GO

Create Table SD_Inv_OrderQtySize (
    CompanyID       varchar(20),
    MaterialID      varchar(20),
    SizeID          varchar(20),
    FuturesStockQty numeric(24,6),
    StockQty        numeric(24,6)
)
GO

-- The ERP's P&L (profit and loss) bills that a WMS size adjustment bill makes (WMS_CreatePLBillWCF).
Create Table SD_Inv_ProfitLossMaster (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    BillDate         datetime,
    BillStatus       int,
    BillTypeID       varchar(40),
    StockID          varchar(20),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    ManualBillNo     varchar(40),
    Operator         varchar(20)
)
GO

Create Table SD_Inv_ProfitLossDetail (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    Sequence   int,
    MaterialID varchar(20),
    SizeID     varchar(20),
    Qty        numeric(24,6)
)
GO

Create Table SD_Inv_QTOutReqMaster (
    CompanyID varchar(20),
    BillNo    varchar(40),
    WmsStatus int
)
GO

Create Table SD_Inv_TransMaster (
    CompanyID    varchar(20),
    BillStatus   int,
    BillTypeID   varchar(40),
    SourceBillNo varchar(40),
    SourcebtID   varchar(40)
)
GO

Create Table SD_Mat_Card (
    CardID   varchar(20),
    CardName nvarchar(50)
)
GO

Create Table SD_Mat_Kind (
    KindID   varchar(20),
    KindName nvarchar(50)
)
GO

Create Table SD_Mat_Material (
    MaterialID        varchar(20),
    CardID            varchar(20),
    ItemID            varchar(20),
    KindID            varchar(20),
    MaterialCode      varchar(30),
    MaterialName      nvarchar(100),
    MaterialShortName nvarchar(100),
    ModelID           varchar(20),
    SeasonID          varchar(20),
    SeriesID          varchar(20),
    StyleID           varchar(20),
    UnitID            varchar(20)
)
GO

Create Table SD_Mat_MaterialParam (
    CompanyID  varchar(20),
    MaterialID varchar(20)
)
GO

Create Table SD_Mat_MaterialSize (
    MaterialID varchar(20),
    SizeID     varchar(20),
    BarCode    varchar(50)
)
GO

Create Table SD_Mat_Model (
    ModelID   varchar(20),
    ModelName nvarchar(50)
)
GO

Create Table SD_Mat_Size (
    SizeID   varchar(20),
    SizeCode varchar(20),
    SizeName nvarchar(20)
)
GO

Create Table SD_Pur_ReceiptMaster (
    CompanyID varchar(20),
    BillNo    varchar(40),
    WmsStatus int
)
GO

Create Table SD_Pur_RejectMaster (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    BillStatus int,
    BillTypeID varchar(40),
    WmsStatus  int
)
GO

Create Table SD_Sal_RejectMaster (
    CompanyID varchar(20),
    BillNo    varchar(40),
    WmsStatus int
)
GO

Create Table SD_Sal_ShipMaster (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    BillStatus int,
    BillTypeID varchar(40),
    WmsStatus  int,
    BillDate   datetime,
    StockID    varchar(20),
    ExchangeObject nvarchar(100),
    ObjectValue varchar(20),
    ObjectCode varchar(20),
    Address    nvarchar(200),
    City       varchar(20),
    Province   varchar(20),
    Region     varchar(20),
    LinkMan    nvarchar(50),
    Telephone  varchar(50),
    LogisticsCompany varchar(20),
    IsFreightCollect int
)
GO

Create Table SDI_Config (
    SysTpye varchar(50),
    CKey    varchar(50),
    CValue  nvarchar(500)
)
GO

Create Table Wms_Bas_BoxDetail (
    CompanyID   varchar(20),
    BoxCode     varchar(40),
    BoxStatus   int,
    BoxType     int,
    ModifyDTM   datetime,
    Operator    varchar(20),
    PrintCount  int,
    PrintStatus int,
    StockID     varchar(20)
)
GO

Create Table Wms_Bas_BoxPrefix (
    CompanyID     varchar(20),
    BoxPrefixID   varchar(20),
    AllowUsed     int,
    BoxPrefixCode varchar(10),
    BoxPrefixType int,
    IsTransfer    int,
    StockID       varchar(20),
    VendCustID    varchar(20)
)
GO

Create Table Wms_Bas_BoxPrefixDetailStock (
    CompanyID   varchar(20),
    BoxPrefixID varchar(20),
    StockID     varchar(20)
)
GO

Create Table Wms_Bas_BoxSize (
    CompanyID   varchar(20),
    BoxSizeName nvarchar(50)
)
GO

Create Table Wms_Bas_ConsigneeOfExpress (
    CompanyID     varchar(20),
    ConsigneeType int,
    ConsigneeID   varchar(20),
    ExpressID     varchar(20),
    Operator      varchar(20),
    ModifyDTM     datetime
)
GO

Create Table Wms_Bas_Package (
    CompanyID      varchar(20),
    PackageBarCode varchar(50),
    BarCode        varchar(50),
    RuleNum        numeric(24,6)
)
GO

Create Table Wms_Bas_Passway (
    CompanyID   varchar(20),
    PasswayID   varchar(20),
    PasswayName nvarchar(50),
    PasswayCode varchar(20),
    StockID     varchar(20)
)
GO

Create Table Wms_Bas_Storer (
    CompanyID      varchar(20),
    StorerID       varchar(20),
    AllowUsed      bit,
    CardID         varchar(20),
    ExtentCode     varchar(10),
    IsFrozen       bit,
    KindID         varchar(20),
    ModelID        varchar(20),
    ParentStorerID varchar(20),
    PassagewayID   varchar(20),
    PrintCount     int,
    PrintStatus    int,
    SeasonID       varchar(20),
    StockID        varchar(20),
    StorerCode     varchar(20),
    StorerDirec    varchar(10),
    StorerKind     varchar(10),
    StorerName     nvarchar(100),
    SubAreaID      varchar(20)
)
GO

Create Table Wms_Bas_SubArea (
    CompanyID   varchar(20),
    SubAreaID   varchar(20),
    AllowPick   int,
    StockID     varchar(20),
    SubAreaName nvarchar(50),
    SubAreaCode varchar(20)
)
GO

Create Table Wms_Inv_MaterialStorer (
    CompanyID  varchar(20),
    StockID    varchar(20),
    StorerID   varchar(20),
    MaterialID varchar(20),
    SizeID     varchar(20),
    Sequence   int,
    StorerQty  numeric(24,6)
)
GO

Create Table Wms_Inv_RecheckStorerDetail (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    StorerID   varchar(20),
    MaterialID varchar(20),
    SizeID     varchar(20),
    Qty        numeric(24,6),
    StockID    varchar(20)
)
GO

Create Table Wms_Inv_SizeAdjustDetail (
    CompanyID         varchar(20),
    BillNo            varchar(40),
    Sequence          varchar(10),
    StorerID          varchar(20),
    StorerCode        varchar(20),
    LossQty           numeric(24,6),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    ProfitQty         numeric(24,6),
    SumProfitLoss     numeric(24,6),
    Remark            nvarchar(200),
    UnitID            varchar(20),
    UnitName          nvarchar(20)
)
GO

-- Location stock size adjustment bill (FrmWMS_StorerInvSizeAdjust): OSStockID the WMS warehouse of the
-- locations, StockID the ERP warehouse of the P&L bill; AdjustStatus 0 open, 1 audited (location stock
-- adjusted), 2 P&L bill made, 3 location stock updated after the P&L bill.
Create Table Wms_Inv_SizeAdjustMaster (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    BillDate         datetime,
    AdjustStatus     int,
    AdjustStatusName nvarchar(20),
    AdjustType       varchar(10),
    BillStatus       int,
    BillStatusName   nvarchar(20),
    BillTypeID       varchar(40),
    Checker          varchar(20),
    CheckerName      nvarchar(50),
    CheckDate        datetime,
    ManualBillNo     varchar(40),
    Operator         varchar(20),
    OperatorName     nvarchar(50),
    ModifyDTM        datetime,
    OSStockID        varchar(20),
    OSStockCode      varchar(20),
    OSStockName      nvarchar(50),
    StockID          varchar(20),
    StockCode        varchar(20),
    StockName        nvarchar(50),
    Qty              numeric(24,6),
    Remark           nvarchar(250)
)
GO

Create Table Wms_Inv_SizeAdjustSize (
    CompanyID  varchar(20),
    BillNo     varchar(40),
    Sequence   varchar(10),
    SizeID     varchar(20),
    SizeCode   varchar(20),
    MaterialID varchar(20),
    Qty        numeric(24,6)
)
GO

Create Table Wms_Inv_StorerMoveLogDetail (
    MoveLogID  int,
    DetailID   int,
    MaterialID varchar(20),
    Qty        numeric(24,6),
    SizeID     varchar(20)
)
GO

Create Table Wms_Inv_StorerMoveLogMaster (
    MoveLogID   int,
    CompanyID   varchar(20),
    ModifyDTM   datetime,
    MoveType    int,
    NewStorerID varchar(20),
    OldStorerID varchar(20),
    PersonnelID varchar(40),
    Remark      nvarchar(200),
    StockID     varchar(20),
    UserID      varchar(20),
    WaveBillNo  varchar(40)
)
GO

-- The server's pick push log (Wms_ScanPublic Send_CreateOutStorer registers a wave, Send_OutStorer pushes it): ISOK null not pushed, 1 pushed, 0 failed.
Create Table Wms_LogSendOutStorer (
    CompanyID  varchar(20),
    WaveBillNo varchar(40),
    ISOK       bit,
    ErrorMsg   varchar(999),
    LogInfo1   varchar(max),
    ModifyDTM  datetime
)
GO

Create Table Wms_LogSendSowingInfo (
    CompanyID        varchar(20),
    WaveBillNo       varchar(40),
    SowingStorerCode varchar(20),
    ErrorMsg         varchar(999),
    ISOK             bit,
    LogInfo1         varchar(max),
    ModifyDTM        datetime Default GetDate()
)
GO

Create Table Wms_MaterialBoxDetail (
    CompanyID         varchar(20),
    BoxID             varchar(40),
    Sequence          varchar(10),
    BarCode           varchar(50),
    BoxType           varchar(10),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    Qty               numeric(24,6),
    SizeID            varchar(20),
    SourceBillNo      varchar(40),
    SourceBillTypeID  varchar(40),
    SowBoxQty         numeric(24,6),
    SowingQty         numeric(24,6),
    SowingStorerID    varchar(20),
    VendCustAddress   nvarchar(200),
    VendCustID        varchar(20),
    WaveBillNo        varchar(40)
)
GO

Create Table Wms_MaterialBoxMaster (
    CompanyID           varchar(20),
    BoxID               varchar(40),
    BoxCode             varchar(40),
    BoxSize             nvarchar(50),
    BoxWeight           numeric(24,6),
    ModifyDTM           datetime,
    OutBoxCode          varchar(40),
    PersonnelID         varchar(40),
    RecSourceBillNo     varchar(40),
    RecSourceBillTypeID varchar(40),
    StockID             varchar(20)
)
GO

Create Table Wms_ReCheckBoxMaster (
    CompanyID  varchar(20),
    LogID      varchar(20),
    BoxID      varchar(40),
    BoxCode    varchar(40),
    WaveBillNo varchar(40),
    Operator   varchar(20),
    ModifyDTM  datetime
)
GO

Create Table Wms_ReCheckBoxDetail (
    CompanyID  varchar(20),
    LogID      varchar(20),
    MaterialID varchar(20),
    SizeID     varchar(20),
    Qty        numeric(24,6),
    RecQty     numeric(24,6)
)
GO

Create Table Wms_MaterialCheckLog (
    CompanyID         varchar(20),
    WaveBillNo        varchar(40),
    SourceBillNo      varchar(40),
    PersonnelID       varchar(40),
    StorerID          varchar(20),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    Qty               numeric(24,6),
    SizeID            varchar(20),
    SourceBillTypeID  varchar(40),
    StorerCode        varchar(20),
    LogID             varchar(40),
    BillTypeID        varchar(40),
    StockID           varchar(20),
    UnitID            varchar(20),
    BarCode           varchar(50),
    SizeName          nvarchar(50),
    ConfirmQty        numeric(24,6),
    Operator          varchar(20),
    OperatorName      nvarchar(50),
    ModifyDTM         datetime
)
GO

Create Table Wms_MaterialLoadCardTranDetail (
    CompanyID varchar(20),
    LogID     varchar(20),
    BoxCode   varchar(40),
    BoxID     varchar(40),
    CarCode   nvarchar(50),
    Driver    nvarchar(50),
    TransPers nvarchar(50),
    Seq       int,
    Qty       numeric(24,6),
    ModifyDTM datetime
)
GO

Create Table Wms_MaterialLoadCardTranMaster (
    CompanyID        varchar(20),
    LogID            varchar(20),
    ModifyDTM        datetime,
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    StockID          varchar(20),
    TaskStatus       varchar(10),
    WaveBillNo       varchar(40),
    BillTypeID       varchar(40),
    Operator         varchar(20),
    PersonnelID      varchar(40),
    TransPers        nvarchar(50),
    Driver           nvarchar(50),
    CarCode          varchar(40)
)
GO

Create Table Wms_MaterialOutTranBoxDetail (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    BoxID            varchar(40),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    OutBillNo        varchar(40),
    wavebillno       varchar(40)
)
GO

-- Waves whose boxes may be handed over by box (FrmWMS_MaterialOutTranBoxBillNo, module WMS_OutTranBoxBillNo).
Create Table Wms_MaterialOutTranBoxBillNo (
    CompanyID  varchar(20),
    WaveBillNo varchar(40),
    AllowUsed  bit,
    ModifyDTM  datetime
)
GO

Create Table Wms_MaterialOutTranBoxMaster (
    CompanyID   varchar(20),
    BillNo      varchar(40),
    ExchangeObject nvarchar(100),
    ObjectValue varchar(20),
    TransPers   nvarchar(50),
    ExpressID   varchar(20),
    ModifyDTM   datetime,
    Operator    varchar(20),
    PersonnelID varchar(40),
    StockID     varchar(20)
)
GO

Create Table Wms_MaterialOutTranDetail (
    CompanyID varchar(20),
    LogID     varchar(20),
    BoxCode   varchar(40),
    BoxID     varchar(40),
    Seq       int,
    Qty       numeric(24,6),
    ModifyDTM datetime
)
GO

Create Table Wms_MaterialOutTranMaster (
    CompanyID        varchar(20),
    LogID            varchar(20),
    BillTypeID       varchar(40),
    ExpressID        varchar(20),
    ModifyDTM        datetime,
    Operator         varchar(20),
    PersonnelID      varchar(40),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    StockID          varchar(20),
    TaskStatus       varchar(10),
    TransPers        nvarchar(50),
    WaveBillNo       varchar(40)
)
GO

Create Table Wms_MaterialSizeBarDetail (
    CompanyID   varchar(20),
    WaveBillNo  varchar(40),
    Sequence    varchar(10),
    AllowUsed   int,
    BarCode     varchar(50),
    MaterialID  varchar(20),
    ModifyDTM   datetime,
    NewBarCode  varchar(50),
    Operator    varchar(20),
    PersonnelID varchar(40),
    SizeID      varchar(20)
)
GO

Create Table Wms_MaterialStoreMoveLog (
    CompanyID         varchar(20),
    PersonnelID       varchar(40),
    StockID           varchar(20),
    MaterialID        varchar(20),
    SizeID            varchar(20),
    MoveType          varchar(10),
    PutQty            numeric(24,6),
    Qty               numeric(24,6),
    LogID             varchar(40),
    BillTypeID        varchar(40),
    MaterialCode      varchar(30),
    MaterialShortName nvarchar(100),
    UnitID            varchar(20),
    BarCode           varchar(50),
    StorerID          varchar(20),
    StorerCode        varchar(40),
    OldStorerID       varchar(20),
    OldStorerCode     varchar(40),
    Operator          varchar(20),
    OperatorName      nvarchar(50),
    ModifyDTM         datetime
)
GO

Create Table Wms_MaterialStyleMegLog (
    CompanyID         varchar(20),
    WaveBillNo        varchar(40),
    MaterialID        varchar(20),
    SizeID            varchar(20),
    StorerID          varchar(20),
    LogID             varchar(40),
    BillTypeID        varchar(40),
    StockID           varchar(20),
    BoxID             varchar(40),
    MaterialCode      varchar(30),
    MaterialShortName nvarchar(100),
    UnitID            varchar(20),
    BarCode           varchar(50),
    Qty               numeric(24,6),
    StorerCode        varchar(40),
    ExpStorerID       varchar(20),
    ExpStorerCode     varchar(40),
    OldStorerID       varchar(20),
    PersonnelID       varchar(40),
    Operator          varchar(20),
    OperatorName      nvarchar(50),
    ModifyDTM         datetime
)
GO

-- Staff task statistics uploaded by FrmWMS_PersonTaskGroup (stand-in's own table): quantity per month,
-- warehouse, person, task type, source bill type and material.
Create Table Wms_PersonTaskGroup (
    CompanyID        varchar(20),
    TaskYear         int,
    TaskMonth        int,
    StockID          varchar(20),
    PersonnelID      varchar(40),
    TaskType         varchar(10),
    SourceBillTypeID varchar(40),
    MaterialID       varchar(20),
    Qty              numeric(24,6),
    Operator         varchar(20),
    ModifyDTM        datetime
)
GO

Create Table Wms_PickDetailLog (
    CompanyID    varchar(20),
    WaveBillNo   varchar(40),
    BarCode      varchar(50),
    MaterialID   varchar(20),
    PersonnelID  varchar(40),
    PickQty      numeric(24,6),
    PickStorerID varchar(20),
    Qty          numeric(24,6),
    SizeID       varchar(20),
    StockID      varchar(20)
)
GO

Create Table Wms_PickTaskCheckDetail (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    Sequence         varchar(10),
    ConfirmStatus    varchar(10),
    PersonnelID      varchar(40),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    StorerCode       varchar(20),
    StorerID         varchar(20)
)
GO

Create Table Wms_PickTaskContainBillList (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    Sequence         varchar(10),
    Direction        int,
    ExchangeObject   nvarchar(100),
    ManualBillNo     varchar(40),
    ObjectCode       varchar(20),
    ObjectValue      varchar(20),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    SyncStatus       int
)
GO

Create Table Wms_PickTaskCrStockDetail (
    CompanyID         varchar(20),
    BillNo            varchar(40),
    Sequence          varchar(10),
    ConfirmQty        numeric(24,6),
    InStockID         varchar(20),
    InStorerID        varchar(20),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    OutStatus         varchar(10),
    OutStockID        varchar(20),
    OutStorerID       varchar(20),
    Qty               numeric(24,6),
    SizeID            varchar(20),
    SourceBillNo      varchar(40),
    SourceBillTypeID  varchar(40),
    UnitID            varchar(20)
)
GO

-- Picking groups (stand-in's own table): the co-workers (PersonnelID) a person (GrpPersonnelID) shares a
-- task of a wave with; SourceBillNo is the source bill, a comma list of them (batch assignment) or '' (wave).
Create Table Wms_PickTaskGrpPersonnel (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    TaskType         varchar(10),
    GrpPersonnelID   varchar(40),
    PersonnelID      varchar(40),
    SourceBillNo     varchar(400),
    SourceBillTypeID varchar(40),
    IsAllProc        varchar(10),
    Operator         varchar(20),
    ModifyDTM        datetime
)
GO

Create Table Wms_PickTaskInDetail (
    CompanyID         varchar(20),
    BillNo            varchar(40),
    Sequence          varchar(10),
    ExpStorerID1      varchar(20),
    ExpStorerID2      varchar(20),
    ExpStorerID3      varchar(20),
    ExpStorerID4      varchar(20),
    ExpStorerID5      varchar(20),
    InQty             numeric(24,6),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    Qty               numeric(24,6),
    SizeID            varchar(20),
    UnitID            varchar(20)
)
GO

Create Table Wms_PickTaskMaster (
    CompanyID     varchar(20),
    BillNo        varchar(40),
    BillDate      datetime,
    BillStatus    int,
    BillTypeID    varchar(40),
    CheckType     varchar(10),
    Classify      varchar(10),
    CreateBoxType varchar(10),
    InRule        varchar(10),
    ModifyDTM     datetime,
    Operator      varchar(20),
    PickType      varchar(10),
    ProjectDate   datetime,
    ProjectStatus int,
    ProjectType   varchar(10),
    Remark        nvarchar(200),
    SowingType    varchar(10),
    StockID       varchar(20),
    Primary Key (CompanyID, BillNo)
)
GO

Create Table Wms_PickTaskOutDetail (
    CompanyID         varchar(20),
    BillNo            varchar(40),
    Sequence          varchar(10),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    OutQty            numeric(24,6),
    OutStatus         varchar(10),
    Qty               numeric(24,6),
    SizeID            varchar(20),
    SourceBillNo      varchar(40),
    SourceBillTypeID  varchar(40),
    SowingNo          varchar(20),
    SowingStorerID    varchar(20),
    UnitID            varchar(20),
    VendCustAddress   nvarchar(200),
    VendCustID        varchar(20)
)
GO

Create Table Wms_PickTaskPerson (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    Sequence         varchar(10),
    EndDate          datetime,
    InQty            numeric(24,6),
    OutQty           numeric(24,6),
    PersonnelID      varchar(40),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    SyncStatus       int,
    TaskStatus       int,
    TaskType         varchar(10),
    BegDate          datetime
)
GO

Create Table Wms_PickTaskPickDetail (
    CompanyID         varchar(20),
    BillNo            varchar(40),
    Sequence          varchar(10),
    ExchangeObject    nvarchar(100),
    ExpStorerCode     varchar(20),
    ExpStorerID       varchar(20),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    NoConfirmQty      numeric(24,6),
    OutStatus         varchar(10),
    ParentStorerCode  varchar(20),
    PersonnelID       varchar(40),
    PickQty           numeric(24,6),
    Qty               numeric(24,6),
    SizeID            varchar(20),
    SourceBillNo      varchar(40),
    SourceBillTypeID  varchar(40),
    SowingNo          varchar(20),
    SowingQty         numeric(24,6),
    SowingStorerID    varchar(20),
    UnitID            varchar(20),
    VendCustAddress   nvarchar(200),
    VendCustID        varchar(20)
)
GO

Create Table Wms_PickTaskReceiptDetail (
    CompanyID        varchar(20),
    BillNo           varchar(40),
    Sequence         varchar(10),
    CreateType       varchar(10),
    InQty            numeric(24,6),
    MaterialID       varchar(20),
    Qty              numeric(24,6),
    ReceiptStatus    varchar(10),
    SizeID           varchar(20),
    SourceBillNo     varchar(40),
    SourceBillTypeID varchar(40),
    VendCustID       varchar(20)
)
GO

Create Table Wms_PickTaskStockCheckLog (
    CompanyID   varchar(20),
    WaveBillNo  varchar(40),
    PersonnelID varchar(40),
    StorerID    varchar(20),
    MaterialID  varchar(20),
    Qty         numeric(24,6),
    SizeID      varchar(20),
    StorerCode  varchar(20)
)
GO

Create Table Wms_PickTaskStockCheckPerson (
    CompanyID   varchar(20),
    BillNo      varchar(40),
    PersonnelID varchar(40),
    StorerID    varchar(20),
    StorerCode  varchar(20)
)
GO

Create Table Wms_PickTaskStockCheckSourceBillNo (
    CompanyID    varchar(20),
    BillNo       varchar(40),
    SourceBillNo varchar(40)
)
GO

Create Table Wms_PickTaskStyleStorerDetail (
    CompanyID         varchar(20),
    BillNo            varchar(40),
    Sequence          varchar(10),
    MaterialCode      varchar(30),
    MaterialID        varchar(20),
    MaterialShortName nvarchar(100),
    SizeID            varchar(20),
    StorerCode        varchar(20),
    StorerID          varchar(20)
)
GO

-- Views. Their base tables here are the module's own tables; the ERP's real view definitions are not known.
-- Bill tables that only the platform's bill registry names (written through FacBill; columns = those the
-- screens fill in MastTable/DetailTable).
Create Table Wms_PutShelfLog (
    CompanyID varchar(20) Not Null, LogID varchar(20) Not Null, BillTypeID varchar(40), StockID varchar(20),
    WaveBillNo varchar(40), WaveSequence varchar(10), BoxID varchar(40), BoxSequence varchar(10),
    MaterialID varchar(20), MaterialCode varchar(30), MaterialShortName nvarchar(100), UnitID varchar(20),
    SizeID varchar(20), BarCode varchar(50), Qty numeric(24,6), StorerID varchar(20), StorerCode varchar(20),
    ExpStorerID varchar(20), ExpStorerCode varchar(20), TmpStorerID varchar(20), TmpStorerCode varchar(20),
    PersonnelID varchar(40), Operator varchar(20), OperatorName nvarchar(50), ModifyDTM datetime,
    Primary Key (CompanyID, LogID)
)
GO
Create Table Wms_MaterialSowScanLog (
    CompanyID varchar(20) Not Null, LogID varchar(20) Not Null, BillTypeID varchar(40), StockID varchar(20),
    WaveBillNo varchar(40), BoxID varchar(40), MaterialID varchar(20), MaterialCode varchar(30),
    MaterialShortName nvarchar(100), UnitID varchar(20), SizeID varchar(20), BarCode varchar(50), Qty numeric(24,6),
    SowingID varchar(20), SowingCode varchar(20), ExpSowingID varchar(20), ExpSowingCode varchar(20),
    PersonnelID varchar(40), Operator varchar(20), OperatorName nvarchar(50), ModifyDTM datetime,
    Primary Key (CompanyID, LogID)
)
GO
Create Table Wms_MaterialStorerMvCnMaster (
    CompanyID varchar(20) Not Null, LogID varchar(20) Not Null, BillTypeID varchar(40), StockID varchar(20),
    WaveBillNo varchar(40), SourceBillNo varchar(40), SourceBillTypeID varchar(40), PersonnelID varchar(40),
    Operator varchar(20), ModifyDTM datetime, TaskStatus varchar(10),
    Primary Key (CompanyID, LogID)
)
GO
Create Table Wms_MaterialStorerMvCnDetail (
    CompanyID varchar(20) Not Null, LogID varchar(20) Not Null, BoxID varchar(40) Not Null, BoxCode varchar(40),
    StorerID varchar(20), StorerCode varchar(20), Qty numeric(24,6), ModifyDTM datetime,
    Primary Key (CompanyID, LogID, BoxID)
)
GO
Create Table Wms_ExpressBillMaster (
    CompanyID varchar(20) Not Null, BillNo varchar(40) Not Null, BillDate datetime, BillTypeID varchar(40),
    BillStatus varchar(10), ManualBillNo varchar(80), ExpressID varchar(20), ExpressBillNo varchar(40),
    PrtTmpID varchar(20), ShipperID varchar(20), ShipperCode varchar(20), ShipperName nvarchar(100),
    ShipperMan nvarchar(60), ShipperTel varchar(30), ShipperAddress nvarchar(300), ShipperAreaCode varchar(10),
    ConsigneeType int, ConsigneeID varchar(20), ConsigneeCode varchar(20), ConsigneeName nvarchar(100),
    ConsigneeMan nvarchar(60), ConsigneeTel varchar(30), ConsigneeAddress nvarchar(300), ConsigneeAreaCode varchar(10),
    Cubage numeric(24,6), Weight numeric(24,6), BoxCount int, Remark nvarchar(200), Operator varchar(20),
    ModifyDTM datetime, Checker varchar(20), CheckDate datetime,
    Primary Key (CompanyID, BillNo)
)
GO
Create Table Wms_ExpressBillDetail (
    CompanyID varchar(20) Not Null, BillNo varchar(40) Not Null, BoxCode varchar(40) Not Null, WaveBillNo varchar(40),
    Weight numeric(24,6), Cubage numeric(24,6), BoxCount int,
    Primary Key (CompanyID, BillNo, BoxCode)
)
GO
Create Table Wms_Oper_RecBoxAdjMaster (
    CompanyID varchar(20) Not Null, BillNo varchar(40) Not Null, BillDate datetime, BillTypeID varchar(40),
    BillStatus varchar(10), BillStatusName nvarchar(50), StockID varchar(20), WaveBillNo varchar(40),
    Operator varchar(20), OperatorName nvarchar(50), ModifyDTM datetime, Checker varchar(20), CheckerName nvarchar(50),
    CheckDate datetime, Signature nvarchar(100), Remark nvarchar(250),
    Primary Key (CompanyID, BillNo)
)
GO
Create Table Wms_Oper_RecBoxAdjDetail (
    CompanyID varchar(20) Not Null, BillNo varchar(40) Not Null, BoxID varchar(40) Not Null, BoxSeq varchar(10) Not Null,
    BoxCode varchar(40), BoxType varchar(10), BoxTypeName nvarchar(50), MaterialID varchar(20), MaterialCode varchar(30),
    MaterialShortName nvarchar(100), SizeID varchar(20), SizeName nvarchar(20), Qty numeric(24,6), AdjustQty numeric(24,6),
    SowingQty numeric(24,6), SowingStorerID varchar(20), SowingStorerCode varchar(20), RecPersonnelID varchar(40),
    RecPersonnelName nvarchar(50), SowPersonnelID varchar(40), SowPersonnelName nvarchar(50),
    Primary Key (CompanyID, BillNo, BoxID, BoxSeq)
)
GO
Create Table Wms_Oper_RecBoxAdjStorer (
    CompanyID varchar(20) Not Null, BillNo varchar(40) Not Null, Sequence varchar(10) Not Null, BoxID varchar(40),
    StorerID varchar(20), StorerCode varchar(20), PersonnelID varchar(40), PersonnelName nvarchar(50), Qty numeric(24,6),
    Primary Key (CompanyID, BillNo, Sequence)
)
GO

Create Table Sys_BillMasterField (
    ModuleCode   varchar(50),
    FieldName    varchar(50),
    FieldCaption nvarchar(50),
    Width        int,
    SortNo       int,
    IsVisible    int,
    SummaryType  varchar(10)
)
GO

Create Table Sys_BillType (
    BillTypeID     varchar(40),
    BillTypeName   nvarchar(50),
    BillTypeNameEN nvarchar(50)
)
GO

Create Table Sys_ParameterDetail (
    CompanyID    varchar(20),
    SysParaCode  varchar(20),
    SysParaValue varchar(200)
)
GO

Create Table Sys_State (
    StateFixFlag varchar(40),
    StateType    varchar(10),
    StateId      int,
    CNStateName  nvarchar(50),
    ENStateName  nvarchar(50)
)
GO

Create Table Sys_User (
    UserID   varchar(20),
    UserName nvarchar(50)
)
GO

-- Client versions (FrmWMS_Update through WMS_Update's operations): Side 'Server' rows are the builds the
-- application server publishes, Side 'Local' rows the versions this client recorded; the newest counts.
Create Table Sys_WMSVersion (
    Side          varchar(10),
    VersionType   varchar(20),
    VersionNo     varchar(20),
    BuildOperaror nvarchar(50),
    BuildMachine  nvarchar(50),
    VersionDate   datetime
)
GO

-- ERP source bills as the ERP hands them to the WMS (headers and size rows), read by the task-creation operations.
Create Table SD_WMS_SourceBill (
    CompanyID    varchar(20),
    BillTypeID   varchar(40),
    BillNo       varchar(40),
    ManualBillNo varchar(40),
    BillDate     datetime,
    CheckDate    datetime,
    StockID      varchar(20),
    InStockID    varchar(20),
    VendCustID   varchar(20)
)
GO

Create Table SD_WMS_SourceBillDetail (
    CompanyID  varchar(20),
    BillTypeID varchar(40),
    BillNo     varchar(40),
    Sequence   varchar(10),
    MaterialID varchar(20),
    SizeID     varchar(20),
    Qty        numeric(24,6)
)
GO

Create View vwWMS_BasStock As
Select CompanyID, StockID, StockCode, StockName, IsStorer, InitStorerFlag, AllowUsed From Bas_Stock
GO
-- Warehouses run by the WMS (with storage locations); same column list as vwWMS_BasStock (FrmPublic.BindStockALL unions them).
Create View vwWMS_Stock As
Select CompanyID, StockID, StockCode, StockName, IsStorer, InitStorerFlag, AllowUsed From Bas_Stock Where IsStorer = 1
GO
-- WMS warehouse (StockID) to the ERP warehouses it serves (SDStockID).
Create View vwWMS_StockDetail As
Select CompanyID, OSStockID As StockID, StockID As SDStockID From SD_EDI_StockDetail
GO
-- VendCustType: 1 customer, 2 vendor, 3 both.
Create View vwSD_CustomerManerage As
Select CompanyID, VendCustID, VendCustCode, VendCustName, ShortName, AllowUsed, VendCustType, Flag From Bas_InterCompany Where VendCustType In ('1', '3')
GO
Create View vwSD_VendorManerage As
Select a.CompanyID, a.VendCustID, a.VendCustCode, a.VendCustName, a.ShortName, a.AllowUsed, a.VendCustType, a.LockState, IsNull(p.VendProperty, '') As VendProperty
From Bas_InterCompany a Left Join Bas_InterCompanyParam p On p.CompanyID = a.CompanyID And p.VendCustID = a.VendCustID Where a.VendCustType In ('2', '3')
GO
-- Consignees of express bills: customers (ConsigneeType 0) and warehouses (ConsigneeType 1).
Create View vwWMS_ConsigneeInfo As
Select CompanyID, VendCustID As ConsigneeID, VendCustCode As ConsigneeCode, VendCustName As ConsigneeName, 0 As ConsigneeType, Address, LinkMan, TelPhone
From Bas_InterCompany Where VendCustType In ('1', '3')
Union All
Select CompanyID, StockID, StockCode, StockName, 1, Address, LinkMan, TelPhone From Bas_Stock
GO
-- Delivery objects (warehouses that receive goods).
Create View vwWMS_Object As
Select CompanyID, StockID As ObjectValue, StockCode As ObjectValueCode, StockName As ObjectValueName From Bas_Stock Where IsObject = 1
GO
-- Outbound bills with their delivery data.
Create View vwWMS_OutBill As
Select CompanyID, BillNo, BillTypeID, BillDate, StockID, ExchangeObject, ObjectValue, ObjectCode, Address, City, Province, Region, LinkMan, Telephone,
       LogisticsCompany, IsFreightCollect
From SD_Sal_ShipMaster
GO
-- Materials of a company with their properties (stored check-scope fragments filter on these).
Create View vwSD_MaterialView As
Select pa.CompanyID, m.MaterialID, m.MaterialCode, m.MaterialName, m.MaterialShortName, m.CardID, m.KindID, m.SeriesID, m.ItemID, m.ModelID,
       m.SeasonID, m.StyleID, m.UnitID
From SD_Mat_Material m Inner Join SD_Mat_MaterialParam pa On pa.MaterialID = m.MaterialID
GO
