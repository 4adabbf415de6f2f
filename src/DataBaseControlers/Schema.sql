-- The tables and views of LinqDataBaseDataContext, with the rows a first start needs.
-- LinqDataBaseDataContext.OpenDatabase runs it, statement by statement, on a database that holds no tables yet.
CREATE TABLE [dbo].[user] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [user_name] NVARCHAR(50) NOT NULL,
    [password] NVARCHAR(50) NULL,
    [Name] NVARCHAR(50) NULL,
    [Family] NVARCHAR(50) NULL,
    [IsAdmin] BIT NOT NULL DEFAULT 0,
    [year_id] INT NOT NULL DEFAULT 0,
    [Ostan] INT NOT NULL DEFAULT 0,
    [StoreCode] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[company] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Moassese_Name] NVARCHAR(100) NULL,
    [Branch_Name] NVARCHAR(100) NULL,
    [MKod] NVARCHAR(20) NULL
)
GO
CREATE TABLE [dbo].[salmali] (
    [year_id] INT NOT NULL PRIMARY KEY,
    [title] NVARCHAR(50) NULL,
    [StartDate] NVARCHAR(10) NULL,
    [EndDate] NVARCHAR(10) NULL
)
GO
CREATE TABLE [dbo].[Anbar_Details] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Sh_F] INT NOT NULL,
    [FLAG] INT NOT NULL DEFAULT 0,
    [R_G] INT NOT NULL
)
GO
CREATE TABLE [dbo].[IO_Anbar] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Sh_F] INT NOT NULL,
    [R_A] INT NOT NULL
)
GO
CREATE TABLE [dbo].[KHADAMATDETAIL] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Sh_Factor] INT NOT NULL,
    [R_KHADAMAT] INT NOT NULL,
    [R_A] INT NOT NULL
)
GO
CREATE TABLE [dbo].[ViewAllGoodsTankhah] (
    [R_G] INT NOT NULL,
    [FirstCode] INT NOT NULL
)
GO
CREATE TABLE [dbo].[ViewTankhah] (
    [R_KHADAMAT] INT NOT NULL,
    [FirstCode] INT NOT NULL
)
GO
CREATE TABLE [dbo].[ViewFactorAmaliat] (
    [R_F] INT NOT NULL PRIMARY KEY,
    [yearkotaz] INT NOT NULL,
    [sh_F] NVARCHAR(20) NULL,
    [Sh_San_f] NVARCHAR(20) NULL,
    [Date_Factor] NVARCHAR(10) NULL,
    [DATE_SYS] DATETIME NULL,
    [kts] INT NOT NULL,
    [N_P] INT NOT NULL,
    [Name_P_N] NVARCHAR(100) NULL,
    [Hs_C] DECIMAL(18,0) NOT NULL,
    [NameHesab] NVARCHAR(200) NULL,
    [Price_Factor] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [C_Total_B] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [price_factor_weight] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [TitleLevel1R_Tanzimat_Hesab_Kol] BIGINT NOT NULL DEFAULT 0,
    [TitleLevel2R_Tanzimat_Hesab_Kol] BIGINT NOT NULL DEFAULT 0,
    [TitleLevel3R_Tanzimat_Hesab_Kol] BIGINT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[Kala] (
    [idKala] INT NOT NULL PRIMARY KEY,
    [NameKala] NVARCHAR(200) NULL,
    [Barcod] NVARCHAR(50) NULL,
    [PriceForush] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[GorouheKala] (
    [idGorouheKala] INT NOT NULL PRIMARY KEY,
    [NameGorouheKala] NVARCHAR(100) NULL,
    [Barcod] NVARCHAR(50) NULL
)
GO
CREATE TABLE [dbo].[MojodyKala] (
    [idMojodyKala] INT NOT NULL PRIMARY KEY,
    [ArzeKala] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[barcodepatternitem] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Recognition] INT NOT NULL,
    [Field] NVARCHAR(50) NULL,
    [Checked] BIT NOT NULL DEFAULT 0,
    [Value] NVARCHAR(200) NULL
)
GO
CREATE TABLE [dbo].[balancesetting] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [User_ID] INT NOT NULL,
    [ScaleName] NVARCHAR(100) NULL,
    [ScaleTCPAddress] NVARCHAR(50) NULL,
    [PortNumber] INT NOT NULL,
    [ProductionCode] INT NOT NULL,
    [isActive] BIT NOT NULL DEFAULT 0,
    [GUID] NVARCHAR(50) NULL,
    [WeightTime] DATETIME NULL
)
GO
CREATE TABLE [dbo].[cashrequest] (
    [IDCashRequest] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IDLevelAFloat] INT NOT NULL
)
GO
CREATE TABLE [dbo].[levelafloatrelation] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IDLevelAFloat] INT NOT NULL,
    [IDLevel] INT NOT NULL
)
GO
CREATE TABLE [dbo].[cnf] (
    [code] NVARCHAR(50) NOT NULL PRIMARY KEY,
    [txt] NVARCHAR(500) NULL
)
GO
CREATE TABLE [dbo].[concourse] (
    [concourseID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [concourseName] NVARCHAR(100) NULL,
    [ConcourseRegCode] NVARCHAR(50) NULL,
    [ConcourseOwnerName] NVARCHAR(100) NULL,
    [ConcourseToOshareCode] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[useconcourse] (
    [code] DECIMAL(18,0) NOT NULL,
    [telID] BIGINT NOT NULL,
    [concourseID] INT NOT NULL,
    PRIMARY KEY ([concourseID], [code])
)
GO
CREATE VIEW [dbo].[viewUseConcourse] AS
SELECT u.code, u.telID, c.concourseID, c.concourseName
FROM useconcourse u INNER JOIN concourse c ON c.concourseID = u.concourseID
GO
CREATE TABLE [dbo].[codetropic] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [adad] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [adad1] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Date] NVARCHAR(10) NULL,
    [Time] NVARCHAR(8) NULL,
    [Rsan_no] INT NOT NULL DEFAULT 0,
    [Sharh] NVARCHAR(1000) NULL,
    [strmark] NVARCHAR(50) NULL,
    [username] NVARCHAR(50) NULL
)
GO
CREATE TABLE [dbo].[hesab] (
    [code] DECIMAL(18,0) NOT NULL PRIMARY KEY,
    [title] NVARCHAR(200) NULL,
    [Code_Hesab_kol] DECIMAL(18,0) NULL
)
GO
CREATE VIEW [dbo].[viewhesab] AS
SELECT code, title AS onvan, code AS Code_hesab, Code_Hesab_kol, title AS Name_Hesab FROM hesab
GO
CREATE TABLE [dbo].[potential] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Dateg] INT NOT NULL,
    [san_no] INT NOT NULL,
    [substation] TINYINT NULL,
    [bed] DECIMAL(18,2) NULL,
    [bes] DECIMAL(18,2) NULL,
    [Ost] DECIMAL(18,2) NULL
)
GO
CREATE TABLE [dbo].[NoticeBoard] (
    [NoticeBoard_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Subject] NVARCHAR(200) NULL,
    [Message] NVARCHAR(MAX) NULL,
    [User_ID_Sabt] INT NOT NULL,
    [UserRoleName_Sabt] NVARCHAR(100) NULL,
    [Date] NVARCHAR(10) NULL,
    [Time] NVARCHAR(8) NULL,
    [File_ID_Attach] INT NULL,
    [Deactive] BIT NOT NULL DEFAULT 0,
    [Roles] NVARCHAR(200) NULL,
    [Owner_ID] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[NoticeBoardUser] (
    [NoticeBoardUser_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NoticeBoard_ID] INT NOT NULL,
    [User_ID] INT NOT NULL,
    [Sharer_ID] INT NOT NULL DEFAULT 0,
    [Status] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblchktemplate] (
    [TblChkTemplateId] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] INT NOT NULL,
    [Title] NVARCHAR(200) NULL,
    [Text] NVARCHAR(1000) NULL
)
GO
CREATE VIEW [dbo].[viewSMSTemplate] AS
SELECT TblChkTemplateId AS ID, Title, TblChkTemplateId AS Template_Id, Title AS Template_Name, [Text] AS Template_Text FROM tblchktemplate
GO
CREATE TABLE [dbo].[tblTickets] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Telephone_Code] NVARCHAR(50) NULL,
    [SendDateTime] DATETIME NOT NULL,
    [Comment] NVARCHAR(1000) NULL,
    [Client_ID] INT NULL,
    [ArchivesState_ID] INT NOT NULL,
    [User_ID] INT NOT NULL,
    [Template_ID] INT NOT NULL
)
GO
CREATE TABLE [dbo].[TelRelationship] (
    [RelationID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TelID1] BIGINT NOT NULL,
    [TelID2] BIGINT NOT NULL,
    [TelRelationTypeID] INT NOT NULL,
    [Comment] NVARCHAR(1000) NULL,
    [Creator] INT NOT NULL,
    [CreationDate] DATETIME NOT NULL
)
GO
CREATE TABLE [dbo].[CRM_Relation] (
    [RelationCode] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TelIDA] BIGINT NOT NULL,
    [TelIDB] BIGINT NOT NULL,
    [Comment] NVARCHAR(1000) NULL
)
GO
CREATE TABLE [dbo].[Settings_Grid] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Grid_Code] INT NOT NULL,
    [Column_Name] NVARCHAR(100) NULL,
    [Column_Visible_Width] INT NOT NULL DEFAULT 100
)
GO
CREATE TABLE [dbo].[type] (
    [idtype] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] INT NOT NULL,
    [codetype] INT NOT NULL DEFAULT 0,
    [parentId] INT NULL,
    [name] NVARCHAR(100) NULL,
    [name2] NVARCHAR(100) NULL,
    [image] VARBINARY(MAX) NULL,
    [Level1] NVARCHAR(50) NULL,
    [Level2] NVARCHAR(50) NULL,
    [Level3] NVARCHAR(50) NULL
)
GO
CREATE TABLE [dbo].[Seyri] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tarikh] DATETIME NULL
)
GO
CREATE TABLE [dbo].[ViewLevelAfloat] (
    [code] INT NOT NULL,
    [codeLevelAfloat] NVARCHAR(20) NULL,
    [name] NVARCHAR(100) NULL,
    [title] NVARCHAR(100) NULL,
    [IDLevelAfloat] BIGINT NOT NULL,
    [nameLevelAfloat] NVARCHAR(100) NULL,
    [codeConcat] NVARCHAR(50) NULL,
    [CodeHesab] BIGINT NOT NULL DEFAULT 0,
    [CodeAfloat] INT NOT NULL DEFAULT 0,
    [TAfloat] INT NOT NULL DEFAULT 0,
    [IDTypeAfloat] TINYINT NOT NULL DEFAULT 0,
    [nameTypeLevelAfloat] NVARCHAR(100) NULL,
    [onvanTypeAfloat] NVARCHAR(100) NULL,
    [CodeTitle] NVARCHAR(50) NULL,
    [OnvanHT] NVARCHAR(100) NULL,
    [Level1] NVARCHAR(50) NULL,
    [Level2] NVARCHAR(50) NULL,
    [Level3] NVARCHAR(50) NULL
)
GO
CREATE TABLE [dbo].[SubAdvancedManufactoringFormula] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeFormul] BIGINT NOT NULL,
    [CodeCala_a] INT NOT NULL,
    [CodeCala_b] INT NOT NULL
)
GO
CREATE TABLE [dbo].[ViewCalaFilter] (
    [id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code_cala] INT NOT NULL,
    [code_hesab] DECIMAL(18,0) NOT NULL,
    [code_yektaShobe] INT NOT NULL DEFAULT 0,
    [CalafGoroupCode] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[Pro_ViewPremium] (
    [ID] DECIMAL(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Pro_CodeConcat] NVARCHAR(50) NULL,
    [Pro_NameConcat] NVARCHAR(100) NULL,
    [Pro_CodeHesab] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Pro_NameHesab] NVARCHAR(200) NULL,
    [Pro_MainCodeCala] INT NOT NULL,
    [Pro_MainNameCala] NVARCHAR(200) NULL,
    [Pro_PremiumCodeCala] INT NOT NULL,
    [Pro_PremiumNameCala] NVARCHAR(200) NULL,
    [Pro_FromValue] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Pro_ToValue] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Pro_PremiumValue] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[dorehshilat] (
    [IDManage] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [codedoreh] NVARCHAR(50) NULL,
    [name] NVARCHAR(100) NULL,
    [Preamble] NVARCHAR(200) NULL,
    [codelevelafloat] INT NOT NULL DEFAULT 0,
    [fromdate] NVARCHAR(10) NULL,
    [todate] NVARCHAR(10) NULL,
    [accessname] NVARCHAR(100) NULL,
    [updated] BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[dactor] (
    [IDManage] INT NOT NULL PRIMARY KEY,
    [update] NVARCHAR(200) NULL,
    [updated] BIT NULL
)
GO
CREATE TABLE [dbo].[viewCRMBasket] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Basket_IsDelete] BIT NOT NULL DEFAULT 0,
    [Basket_Name] NVARCHAR(100) NULL,
    [EMail] INT NOT NULL DEFAULT 0,
    [SMS] INT NOT NULL DEFAULT 0,
    [Fax] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[viewCRMParameter] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TemplateID] INT NOT NULL,
    [ParameterName] NVARCHAR(100) NULL,
    [strType] NVARCHAR(50) NULL
)
GO
CREATE TABLE [dbo].[headerfactor] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TaxBillParentID] INT NULL
)
GO
CREATE TABLE [dbo].[bank] (
    [code] INT NOT NULL PRIMARY KEY,
    [name] NVARCHAR(100) NULL
)
GO
CREATE TABLE [dbo].[dastechek] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [codeBank] INT NOT NULL
)
GO
CREATE TABLE [dbo].[clienteleclubgrouppattern] (
    [code] INT NOT NULL,
    [name] NVARCHAR(100) NULL,
    [IsActive] BIT NOT NULL DEFAULT 1,
    [clienteleclubprestigepattern_code] INT NOT NULL DEFAULT 0,
    PRIMARY KEY ([code], [clienteleclubprestigepattern_code])
)
GO
CREATE TABLE [dbo].[clienteleclubprestigepattern] (
    [code] INT NOT NULL PRIMARY KEY,
    [name] NVARCHAR(100) NULL
)
GO
CREATE TABLE [dbo].[store] (
    [Code] INT NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(100) NULL,
    [Type] INT NOT NULL DEFAULT 0,
    [AnbardariAddam] BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[anbar] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code_cala] INT NOT NULL,
    [name] NVARCHAR(200) NULL,
    [fanni] NVARCHAR(200) NULL
)
GO
CREATE TABLE [dbo].[factor] (
    [factor] INT NOT NULL,
    [kh_for] INT NOT NULL,
    PRIMARY KEY ([factor], [kh_for])
)
GO
CREATE TABLE [dbo].[clsGroup] (
    [codeGroup] INT NOT NULL PRIMARY KEY,
    [NameGroup] NVARCHAR(100) NULL
)
GO
CREATE VIEW [dbo].[clsViewGroup] AS
SELECT codeGroup, NameGroup FROM clsGroup
GO
CREATE TABLE [dbo].[CostEstimateKalaMasrafi] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostWorkStation_ID] BIGINT NOT NULL,
    [CostProduct_ID] BIGINT NOT NULL,
    [Code_Kala] BIGINT NOT NULL,
    [Count_useBar] DECIMAL(18,6) NOT NULL DEFAULT 0,
    [BuyPrice] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [DirectType] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[cnfhesab] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeHesab] DECIMAL(18,0) NOT NULL,
    [HesabType] INT NOT NULL
)
GO
CREATE VIEW [dbo].[ViewCnfHesab] AS
SELECT ID, CodeHesab, HesabType FROM cnfhesab
GO
CREATE TABLE [dbo].[clsPriceRoozanehOlgo] (
    [code] INT NOT NULL PRIMARY KEY,
    [name] NVARCHAR(100) NULL
)
GO
CREATE TABLE [dbo].[drsubagent] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [codeafloat] NVARCHAR(50) NULL
)
GO
CREATE TABLE [dbo].[levelafloat] (
    [IDLevelafloat] BIGINT NOT NULL PRIMARY KEY,
    [IDUniqeKeyLevelAfloat] BIGINT NOT NULL DEFAULT 0,
    [IDManage] INT NOT NULL DEFAULT -1,
    [f_name] NVARCHAR(100) NULL,
    [f_code] NVARCHAR(50) NULL,
    [f_levelafloat] NVARCHAR(50) NULL,
    [typeafloat] TINYINT NOT NULL DEFAULT 0,
    [Flag] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[accountdetail] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] BIGINT NOT NULL,
    [HesabCode] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [IsArz] BIT NOT NULL DEFAULT 0,
    [CodeCurrency] INT NOT NULL DEFAULT 0,
    [Currency] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [Increase] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Decrease] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [IncreaseValueCurrencyPays] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [DecreaseValueCurrencyPays] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [CashCurrency1Liri] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [CashCurrencyDollar] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [CashCurrencyEuro] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [CuserCode] INT NOT NULL DEFAULT 0,
    [EditDate] NVARCHAR(10) NULL,
    [EditTime] NVARCHAR(8) NULL
)
GO
CREATE TABLE [dbo].[GoodsAttribute] (
    [ID] INT NOT NULL PRIMARY KEY,
    [RecordID] UNIQUEIDENTIFIER NOT NULL,
    [NameGoodsAttrib] NVARCHAR(100) NULL,
    [Title] NVARCHAR(100) NULL,
    [Type] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[goodsattribdetail] (
    [ID] INT NOT NULL PRIMARY KEY,
    [ID_AttributGood] INT NOT NULL,
    [RecordID] UNIQUEIDENTIFIER NOT NULL,
    [Title] NVARCHAR(100) NULL,
    [Value1] INT NOT NULL DEFAULT 0,
    [Value2] INT NOT NULL DEFAULT 0,
    [DescriptionAttribut] NVARCHAR(200) NULL
)
GO
CREATE TABLE [dbo].[pricelist] (
    [code] INT NOT NULL PRIMARY KEY,
    [title] NVARCHAR(100) NULL,
    [price] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [status] BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[stockholder] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OwnerPercentage] DECIMAL(9,4) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMashin] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ParentId] INT NULL,
    [Shenase_Meli] NVARCHAR(20) NULL,
    [Mobile] NVARCHAR(20) NULL
)
GO
CREATE TABLE [dbo].[viewMojodi] (
    [Anbar_Code] INT NOT NULL,
    [Code_Kala] INT NOT NULL,
    [Name] NVARCHAR(100) NULL,
    [Kala] NVARCHAR(200) NULL,
    [Kala2] NVARCHAR(200) NULL,
    [Kala_Code_Fanni] NVARCHAR(50) NULL,
    [Kala_Code_Ghati] NVARCHAR(50) NULL,
    [Sharh] NVARCHAR(200) NULL,
    [Input] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Output] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[title] ([Code] INT NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[guild] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[hesabbankaccount] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[tozih] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[tel] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[teldetail] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[telmobile] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[telphone] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[crmcalltel] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[crmticket] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[crmrelation] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[crmattach] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY)
GO
CREATE TABLE [dbo].[possetting] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [ProName] NVARCHAR(100) NULL, [POS_IP] NVARCHAR(50) NULL, [System_IP] NVARCHAR(50) NULL, [POS_Code] INT NOT NULL DEFAULT 0, [POS_CodeName] NVARCHAR(50) NULL)
GO
-- First start: the administrator (user name admin, password admin), the current fiscal year and the company.
INSERT INTO [dbo].[salmali] ([year_id], [title], [StartDate], [EndDate]) VALUES (1405, N'سال مالی 1405', N'1405/01/01', N'1405/12/29')
GO
INSERT INTO [dbo].[company] ([Moassese_Name], [Branch_Name], [MKod]) VALUES (N'شرکت', N'دفتر مرکزی', N'1')
GO
-- the company's centre, under which the archive keeps its records' values (its fields take changes for code 1)
INSERT INTO [dbo].[concourse] ([concourseName], [ConcourseRegCode], [ConcourseOwnerName], [ConcourseToOshareCode]) VALUES (N'دفتر مرکزی', N'1', N'شرکت', 1)
GO
INSERT INTO [dbo].[user] ([user_name], [password], [Name], [Family], [IsAdmin], [year_id], [Ostan], [StoreCode]) VALUES (N'admin', N'admin', N'مدیر', N'سیستم', 1, 1405, 0, 0)
GO
INSERT INTO [dbo].[cnf] ([code], [txt]) VALUES (N'SMTP', N'localhost')
GO
INSERT INTO [dbo].[cnf] ([code], [txt]) VALUES (N'SMTPPort', N'25')
GO
INSERT INTO [dbo].[cnf] ([code], [txt]) VALUES (N'SMTPUsername', N'')
GO
INSERT INTO [dbo].[cnf] ([code], [txt]) VALUES (N'SMTPPassword', N'')
GO
INSERT INTO [dbo].[clienteleclubgrouppattern] ([code], [name], [IsActive], [clienteleclubprestigepattern_code]) VALUES (1000, N'گروه الگوی باشگاه مشتریان', 1, 0)
GO
-- warehouse
CREATE TABLE [dbo].[AdvancedManufactoringFormula] (
    [CodeFormul] BIGINT NOT NULL PRIMARY KEY,
    [NameFormul] NVARCHAR(100) NULL,
    [Code_cala] INT NOT NULL,
    [DefaultFormul] BIT NOT NULL DEFAULT 0,
    [Mozd] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Sarbar] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
-- sales and purchase
CREATE TABLE [dbo].[barbari] ([BarbariRadif] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [BarbariName] NVARCHAR(100) NULL, [Tel] NVARCHAR(50) NULL, [Mobile] NVARCHAR(50) NULL, [MasoleBarbari] NVARCHAR(100) NULL, [City] NVARCHAR(100) NULL)
GO
ALTER TABLE [dbo].[ViewFactorAmaliat] ADD [TypeService] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[user] ADD [GroupNerkhCode] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[company] ADD [CodeShobe] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[company] ADD [HesabDar] BIT NOT NULL DEFAULT 0
GO
CREATE TABLE [dbo].[ViewFactorHeaderBon] ([Code_kf] INT NOT NULL PRIMARY KEY, [Code_kfName] NVARCHAR(100) NULL, [kh_for] INT NOT NULL DEFAULT 0, [kh_forName] NVARCHAR(200) NULL, [Factor] INT NOT NULL DEFAULT 0, [Flag_for] INT NOT NULL DEFAULT 0, [mablaghkol] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[ViewFactFoo] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Code_kf] INT NOT NULL, [Flag] INT NOT NULL DEFAULT 0, [Radif] INT NOT NULL DEFAULT 0, [NameKala] NVARCHAR(200) NULL, [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [Fee] DECIMAL(18,0) NOT NULL DEFAULT 0, [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[ViewDrugGorupcontacts] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [GroupID] INT NOT NULL, [Name] NVARCHAR(100) NULL, [Mobile] NVARCHAR(50) NULL)
GO
CREATE TABLE [dbo].[infoAnbarOft] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Year] INT NOT NULL, [Code_Anbar] INT NOT NULL DEFAULT 0, [DateAddvand] NVARCHAR(10) NULL, [Code_Kala] INT NOT NULL DEFAULT 0, [Code_Type_Factor] INT NOT NULL DEFAULT 0, [Type_Factor] INT NOT NULL DEFAULT 0, [Bank_Shoemare] INT NOT NULL DEFAULT 0, [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [Oft] DECIMAL(18,3) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[ColumnTitleProperty] ([Code] NVARCHAR(50) NOT NULL PRIMARY KEY, [FieldName] NVARCHAR(100) NULL, [Title] NVARCHAR(100) NULL)
GO
INSERT INTO [dbo].[ColumnTitleProperty] ([Code], [FieldName], [Title]) VALUES (N'colFactor', N'R_F', N'فاکتور'), (N'colSh_San_f', N'Sh_San_f', N'شماره سند'), (N'colDATE', N'Date_Factor', N'تاریخ'), (N'colCOD', N'Hs_C', N'کد حساب'), (N'colNN', N'NameHesab', N'نام حساب'), (N'colTITR', N'Name_P_N', N'عنوان معامله'), (N'colPRG', N'Price_Factor', N'مبلغ')
GO
CREATE TABLE [dbo].[viewReportAmarFactor] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeAnbar] INT NOT NULL DEFAULT 0, [CodeHesab] BIGINT NOT NULL DEFAULT 0, [levelAfliat] NVARCHAR(50) NULL, [kHesab] BIGINT NOT NULL DEFAULT 0, [kHesabftf] BIGINT NOT NULL DEFAULT 0, [CaptionHesabT] NVARCHAR(200) NULL, [DateCheq] NVARCHAR(10) NULL, [CaptionType] NVARCHAR(100) NULL, [No_Cheq] INT NOT NULL DEFAULT 0, [Price] DECIMAL(18,0) NOT NULL DEFAULT 0, [TedadFactor] INT NOT NULL DEFAULT 0)
GO
ALTER TABLE [dbo].[factor] ADD [Radif] INT NOT NULL DEFAULT 0
GO
CREATE TABLE [dbo].[clsViewNotParentRadif] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Radif1] INT NOT NULL DEFAULT 0, [Factor1] NVARCHAR(50) NULL, [Date1] NVARCHAR(10) NULL, [Selfcode1] INT NOT NULL DEFAULT 0, [Namekala1] NVARCHAR(200) NULL)
GO
CREATE TABLE [dbo].[viewHadafFrosh] ([recIndex] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Date] NVARCHAR(10) NULL, [code_hesab] DECIMAL(18,0) NOT NULL DEFAULT 0, [code_anbar] INT NOT NULL DEFAULT 0, [code_cala] INT NOT NULL DEFAULT 0, [kod_cala] NVARCHAR(50) NULL, [sharh] NVARCHAR(200) NULL, [tedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [vahed] NVARCHAR(50) NULL, [gheymat] DECIMAL(18,0) NOT NULL DEFAULT 0, [type_fac] NVARCHAR(100) NULL, [TypeFaktor] NVARCHAR(100) NULL)
GO
-- treasury
CREATE TABLE [dbo].[ssharh] ([Code] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Sharh] NVARCHAR(100) NULL, [Sharh_Group] INT NOT NULL DEFAULT 0, [sshhr] NVARCHAR(400) NULL, [title] NVARCHAR(100) NULL, [T_CC] NVARCHAR(10) NULL, [sshhrA] BIT NULL, [sshhrN] BIT NULL, [sshhrM] BIT NULL, [sshhrGh] BIT NULL)
GO
CREATE TABLE [dbo].[AmaliatChek] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeBank] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Name_Bank] NVARCHAR(100) NULL,
    [Sh_Hesab] NVARCHAR(50) NULL,
    [OnvanDaftarName] NVARCHAR(100) NULL,
    [Number] INT NOT NULL DEFAULT 0,
    [san_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [san_noAmaliat] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [onvanTypeAfloat_l1] NVARCHAR(100) NULL,
    [ConcatLevel1] NVARCHAR(50) NULL,
    [nameLevelAfloat_l1] NVARCHAR(200) NULL,
    [onvanTypeAfloat_l2] NVARCHAR(100) NULL,
    [ConcatLevel2] NVARCHAR(50) NULL,
    [nameLevelAfloat_l2] NVARCHAR(200) NULL,
    [onvanTypeAfloat_l3] NVARCHAR(100) NULL,
    [ConcatLevel3] NVARCHAR(50) NULL,
    [nameLevelAfloat_l3] NVARCHAR(200) NULL,
    [ElectronicCheck] BIT NOT NULL DEFAULT 0,
    [Tarikh] DATETIME NULL,
    [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [NameAmaliatChek] NVARCHAR(100) NULL,
    [ED_P] INT NOT NULL DEFAULT 0,
    [Shobe] NVARCHAR(100) NULL,
    [code_kf] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [onvan] NVARCHAR(200) NULL,
    [Date_pa_vo] NVARCHAR(10) NULL,
    [san_pa_vo] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Mem] NVARCHAR(200) NULL,
    [SayadCode] NVARCHAR(16) NULL,
    [SayadName] NVARCHAR(100) NULL)
GO
-- cost
CREATE TABLE [dbo].[CostRelationHesab] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeHazineh] INT NOT NULL DEFAULT 0,
    [CodeHesabControl] DECIMAL(18,0) NULL,
    [CodeHesabReal] DECIMAL(18,0) NULL,
    [CodeHesabOffset] DECIMAL(18,0) NULL
)
GO
CREATE TABLE [dbo].[CostMachineryInteruption] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomainID] BIGINT NOT NULL DEFAULT 0,
    [KalaMasrafi] NVARCHAR(200) NULL,
    [OnvanMachine] NVARCHAR(200) NULL,
    [StartDateShift] NVARCHAR(20) NULL,
    [FinalDateShift] NVARCHAR(20) NULL,
    [DurationShift] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [DurationIde] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[AmoodEstimatedKalaMasrafetc] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomainID] BIGINT NOT NULL DEFAULT 0,
    [WorkStationID] BIGINT NOT NULL DEFAULT 0,
    [DirectType] INT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [KalaGroupID] BIGINT NOT NULL DEFAULT 0,
    [NameKalaGroup] NVARCHAR(200) NULL,
    [PersianName] NVARCHAR(200) NULL,
    [FFormula] NVARCHAR(200) NULL,
    [PredictionQuantity] NVARCHAR(100) NULL,
    [DesPredictionQuantity] NVARCHAR(400) NULL,
    [RealQuantity] NVARCHAR(100) NULL,
    [DesRealQuantity] NVARCHAR(400) NULL,
    [PredictionUnitPrice] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [RealUnitPrice] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [MasrafMostaghimKol] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [MasrafGheyreMostaghimKol] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [IsVisibleModeF6] BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[CostDomain] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomain] NVARCHAR(200) NULL,
    [CostDomainID] BIGINT NULL,
    [DomainDayCount] INT NOT NULL DEFAULT 0,
    [DomainName] NVARCHAR(200) NULL,
    [DomainTimeCount] INT NOT NULL DEFAULT 0,
    [Factor] NVARCHAR(100) NULL,
    [HazinehGayreAmaliati] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [HazinehHayati] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Hazinehlstekhdam_shabane] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [HazinehMostaghim] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [HazinehNemodar] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [HazinehNeyroudastie] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [IsFrevardin] BIT NOT NULL DEFAULT 0,
    [Kh_forName] NVARCHAR(100) NULL,
    [Name] NVARCHAR(200) NULL,
    [STREndTime] NVARCHAR(10) NULL,
    [STRStartTime] NVARCHAR(10) NULL,
    [TedadNafarateNahaee_shabane_Domain] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [WorkStationID] BIGINT NOT NULL DEFAULT 0
)
GO
CREATE VIEW [dbo].[clsViewCostDomain] AS
SELECT * FROM CostDomain
GO
CREATE TABLE [dbo].[CostKalaMasrafi] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomainID] BIGINT NOT NULL DEFAULT 0,
    [WorkStationID] BIGINT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [KalaMasrafiName] NVARCHAR(200) NULL,
    [Dastgah] NVARCHAR(200) NULL,
    [MavadeMasrafi] NVARCHAR(200) NULL,
    [TedadHarVahed] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [TedadMasrofShodeh] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [BahayeVahed] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [GomlekodVazife] NVARCHAR(100) NULL,
    [AlooRadif] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [AlooMavad] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[CostProductionVolume] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WorkStationID] BIGINT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [Capacity] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Reales] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[ViewCostSleepKala] (
    [CodeCala] BIGINT NOT NULL PRIMARY KEY,
    [NameCala] NVARCHAR(200) NULL,
    [SanadDate] NVARCHAR(10) NULL,
    [Vahed] NVARCHAR(50) NULL,
    [CostReportRang] NVARCHAR(100) NULL,
    [DtCostReportRang] NVARCHAR(100) NULL,
    [YekhtelafDt] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [CostKolAvasekDt] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[ViewZayatStonInLineWorkStation] (
    [cls_ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomain_ID] INT NOT NULL,
    [Name] NVARCHAR(200) NULL,
    [TolidMojud] BIGINT NULL,
    [MasrafTolid] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Zayat] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [PercentZayat] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[CostChangePiece] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomainID] INT NOT NULL DEFAULT 0,
    [WorkStationID] BIGINT NOT NULL DEFAULT 0,
    [WorkStationName] NVARCHAR(200) NULL,
    [CodeGorouhKala] INT NOT NULL DEFAULT 0,
    [Code_Kala] INT NOT NULL DEFAULT 0,
    [AzTarikh] NVARCHAR(10) NULL,
    [TaTarikh] NVARCHAR(10) NULL,
    [DefaultUse] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [RealUse] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [TedadKalaa] DECIMAL(18,4) NULL,
    [Description] NVARCHAR(400) NULL
)
GO
CREATE VIEW [dbo].[CostChangePiece_View] AS
SELECT p.[ID] AS [CostDomainValueForHahsableID], p.[ID] AS [ChangePieceId], p.[CostDomainID], p.[WorkStationID], p.[CodeGorouhKala], p.[TedadKalaa],
    p.[AzTarikh], p.[TaTarikh], d.[DomainName], p.[WorkStationName], k.[NameKala] AS [calaName],
    p.[DefaultUse], p.[RealUse], p.[RealUse] - p.[DefaultUse] AS [differ], p.[Description]
FROM [dbo].[CostChangePiece] p
LEFT JOIN [dbo].[CostDomain] d ON d.[ID] = p.[CostDomainID]
LEFT JOIN [dbo].[Kala] k ON k.[idKala] = p.[Code_Kala]
GO
-- accounting
CREATE TABLE [dbo].[roozheader] (
    [CodeRooz] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DorehId] INT NOT NULL,
    [san_no] DECIMAL(18,0) NOT NULL,
    [Date] NVARCHAR(10) NULL,
    [Sharh] NVARCHAR(1000) NULL,
    [Vazz] INT NOT NULL DEFAULT 0,
    [UserId] BIGINT NOT NULL DEFAULT 0,
    [DefineDatabase] DECIMAL(18,0) NOT NULL DEFAULT 3,
    [SanadType] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[rooz] (
    [RecordID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeRooz] BIGINT NOT NULL,
    [radif] INT NOT NULL DEFAULT 0,
    [code] DECIMAL(18,0) NOT NULL,
    [onvan] NVARCHAR(200) NULL,
    [bedeh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [bestan] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [sharh] NVARCHAR(1000) NULL,
    [NoeBorBes] NVARCHAR(3) NULL DEFAULT N'bes',
    [ControlType] INT NOT NULL DEFAULT 0
)
GO
CREATE VIEW [dbo].[ViewSanadRoozane] AS
SELECT r.[RecordID] AS [ID], h.[SanadType], h.[san_no] AS [NumberContact], r.[radif] AS [RadifContact], h.[Date] AS [DateSanad],
    g.[title] AS [NameConcatThrong], k.[title] AS [NameConcatKol], CONVERT(NVARCHAR(20), r.[code]) + N' - ' + r.[onvan] AS [NameConcatMoin],
    u.[Name] + N' ' + u.[Family] + N' ' + h.[Date] AS [NameUserDateTimeSabt], h.[Sharh] AS [SharhSanad], r.[sharh] AS [SharhRadif],
    r.[bedeh] AS [Bedeh], r.[bestan] AS [Bestan]
FROM [dbo].[rooz] r
INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz]
LEFT JOIN [dbo].[hesab] g ON g.[code] = r.[ControlType]
LEFT JOIN [dbo].[hesab] m ON m.[code] = r.[code]
LEFT JOIN [dbo].[hesab] k ON k.[code] = m.[Code_Hesab_kol]
LEFT JOIN [dbo].[user] u ON u.[ID] = h.[UserId]
GO

-- customer club and CRM
CREATE TABLE [dbo].[ClienteleClubGroup] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Code] INT NOT NULL, [GroupName] NVARCHAR(100) NULL, [TypeGroup] INT NOT NULL)
GO
CREATE TABLE [dbo].[CRM_Email] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL, [Mail] NVARCHAR(100) NULL, [ToEMail] NVARCHAR(100) NULL, [Subject] NVARCHAR(200) NULL, [Message] NVARCHAR(4000) NULL, [Date] NVARCHAR(10) NULL, [Time] NVARCHAR(8) NULL, [StatusID] INT NOT NULL, [UserID] INT NOT NULL)
GO
CREATE TABLE [dbo].[FieldConfig] ([Code] INT NOT NULL, [Ordinal] INT NOT NULL, [Value] NVARCHAR(1000) NULL, PRIMARY KEY ([Code], [Ordinal]))
GO
ALTER TABLE [dbo].[tel] ADD [Name] NVARCHAR(200) NULL
GO
ALTER TABLE [dbo].[tel] ADD [CodeHesab] DECIMAL(18,0) NULL
GO
ALTER TABLE [dbo].[tel] ADD [ClienteleClubGroupID] INT NULL
GO
ALTER TABLE [dbo].[telmobile] ADD [TelID] BIGINT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[telmobile] ADD [Mobile] NVARCHAR(20) NULL
GO
ALTER TABLE [dbo].[telmobile] ADD [Onvan] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[useconcourse] ADD [code_tel] NVARCHAR(50) NULL
GO
-- payroll and tax
CREATE TABLE [dbo].[ViewRelationPersonalHesab] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Gheymat] NVARCHAR(100) NULL,
    [NameFa] NVARCHAR(200) NULL,
    [Code_Hesab1] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Code_Hesab2] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Code_Hesab3] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[PermissionsColumn] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] INT NOT NULL,
    [FormName] NVARCHAR(100) NULL,
    [ColumnName] NVARCHAR(100) NULL,
    [Permission] NVARCHAR(20) NULL,
    [Value] BIT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[TaxStuff] (
    [ID] DECIMAL(18,0) NOT NULL PRIMARY KEY,
    [DescriptionOfID] NVARCHAR(500) NULL,
    [Date] NVARCHAR(20) NULL,
    [Type] NVARCHAR(100) NULL,
    [Vat] DECIMAL(18,2) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[parameter] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ParentID] BIGINT NULL,
    [ParameterCode] INT NOT NULL DEFAULT 0,
    [ParameterType] NVARCHAR(20) NULL,
    [ParameterName] NVARCHAR(200) NULL,
    [Year] NVARCHAR(4) NULL,
    [Month] NVARCHAR(2) NULL,
    [ParameterSelect] BIT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[crm_PvSet] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BaseUrl] NVARCHAR(500) NULL,
    [ClientID] NVARCHAR(200) NULL,
    [Privatekey] NVARCHAR(MAX) NULL,
    [TaxeSerial] INT NULL,
    [ChargeType1] INT NOT NULL DEFAULT 0,
    [EDoNotSendRowsInGovTax] INT NOT NULL DEFAULT 0,
    [row_version] VARBINARY(8) NULL)
GO
CREATE TABLE [dbo].[MaliatHoghoughRiz] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DskmType] INT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [Column1] NVARCHAR(100) NULL,
    [Column2] FLOAT NOT NULL DEFAULT 0,
    [Column3] NVARCHAR(100) NULL,
    [Column4] FLOAT NOT NULL DEFAULT 0,
    [Column5] NVARCHAR(100) NULL,
    [Column6] NVARCHAR(100) NULL,
    [Column7] NVARCHAR(100) NULL,
    [Column8] NVARCHAR(100) NULL,
    [Column9] FLOAT NOT NULL DEFAULT 0,
    [Column10] FLOAT NOT NULL DEFAULT 0,
    [Column11] FLOAT NOT NULL DEFAULT 0)
GO
-- marketers and web shop
CREATE VIEW [dbo].[View_LevelAfloat] AS
SELECT CAST([IDLevelAfloat] AS INT) AS [IDLevel], [name] AS [NameLevel], CAST([code] AS BIGINT) AS [LevelCode], [TAfloat] AS [Status]
FROM [dbo].[ViewLevelAfloat]
GO
CREATE VIEW [dbo].[ViewVisitorStreet] AS
SELECT r.[ID], v.[CodeTitle] AS [CodeTitleVisitor], v.[codeConcat] AS [CodeConcatVisitor], v.[name] AS [NameVisitor],
    CAST(r.[IDLevel] AS BIGINT) AS [IDStreet], s.[codeConcat] AS [CodeConcatStreet], s.[name] AS [NameStreet]
FROM [dbo].[levelafloatrelation] r
    LEFT JOIN [dbo].[ViewLevelAfloat] v ON v.[IDLevelAfloat] = r.[IDLevelAFloat]
    LEFT JOIN [dbo].[ViewLevelAfloat] s ON s.[IDLevelAfloat] = r.[IDLevel]
GO
-- stock
CREATE TABLE [dbo].[Mojoudi] (
    [Id_Mojoudi] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Id_Gorouh] INT NOT NULL DEFAULT 0,
    [Anbar_Code] INT NOT NULL,
    [Code_Kala] INT NOT NULL,
    [Tarikh] NVARCHAR(10) NULL,
    [Input] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Output] DECIMAL(18,3) NOT NULL DEFAULT 0
)
GO
-- import
CREATE TABLE [dbo].[ImportColumnSetting] (
    [KID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DB_TableName] NVARCHAR(128) NULL,
    [DB_ColumnName] NVARCHAR(128) NULL,
    [DBColumnDesc] NVARCHAR(200) NULL,
    [ExcelColumnName] NVARCHAR(200) NULL,
    [ExcelColumnDataType] NVARCHAR(50) NULL,
    [Format] NVARCHAR(50) NULL,
    [DefaultValue] NVARCHAR(200) NULL,
    [InImport] BIT NULL,
    [Required] BIT NOT NULL DEFAULT 0,
    [IsMabna] BIT NOT NULL DEFAULT 0,
    [TBLColumnKID] BIGINT NULL,
    [RefImportColumnKID] INT NULL,
    [Prn] INT NULL,
    [EnImportType] INT NOT NULL DEFAULT 0
)
GO
-- management
CREATE VIEW [dbo].[ViewPOSSetting] AS
SELECT [ID], [ProName], [POS_IP], [System_IP], [POS_Code], [POS_CodeName] FROM [dbo].[possetting]
GO
-- warehouse
CREATE TABLE [dbo].[GoodsUnit] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeGoodsUnit] BIGINT NOT NULL,
    [CodeGoodsUnitMain] BIGINT NOT NULL DEFAULT 0,
    [NameGoodsUnit] NVARCHAR(100) NULL,
    [EnNameGoodsUnit] NVARCHAR(100) NULL
)
GO
CREATE TABLE [dbo].[GoodsUnitRelation] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RelationID] INT NOT NULL DEFAULT 0,
    [UnitMainID] INT NOT NULL DEFAULT 0,
    [UnitSecondaryID] INT NOT NULL DEFAULT 0,
    [UnitRelation] FLOAT NULL
)
GO
CREATE TABLE [dbo].[CurrencyUnits] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ENTITY] NVARCHAR(100) NULL
)
GO
CREATE TABLE [dbo].[AnbarRang] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] INT NOT NULL DEFAULT 0,
    [Name] NVARCHAR(100) NULL,
    [Amin8Color] INT NOT NULL DEFAULT 0,
    [BGColor] INT NOT NULL DEFAULT 0,
    [FGColor] INT NOT NULL DEFAULT 0,
    [JandW] NVARCHAR(50) NULL,
    [CodeKala] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [CodeKala2] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[GoodsAttributeType] (
    [Cod] INT NOT NULL PRIMARY KEY,
    [PriceArea] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [PriceShowPlace] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [PriceColor] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [PricePackingRatio] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [PriceCustomerCash] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [WholesalePriceCustomerCash] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [WholesalePriceSizeShow] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[LevelsAfloat] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tablename] NVARCHAR(50) NULL,
    [type] NVARCHAR(100) NULL,
    [code] INT NOT NULL DEFAULT 0,
    [name] NVARCHAR(100) NULL
)
GO
ALTER TABLE [dbo].[Settings_Grid] ADD [Column_Font] NVARCHAR(100) NULL
GO
ALTER TABLE [dbo].[Settings_Grid] ADD [Column_Color] INT NOT NULL DEFAULT -16777216
GO
INSERT INTO [dbo].[type] ([code], [name], [name2], [image]) VALUES (152, N'سرجمع تعدادی کالا', N'کالا', 0x), (131, N'انبار', N'انبار', 0x)
GO
INSERT INTO [dbo].[type] ([code], [name], [name2], [image]) VALUES (153, N'کالا-کالا', N'کد کالا', 0x89504E470D0A1A0A0000000D49484452000000020000000108020000007B40E8DD0000000B49444154789C63680003000A870301C4C61F660000000049454E44AE426082), (154, N'گروه-کالا', N'گروه کالا', 0x)
GO
INSERT INTO [dbo].[Settings_Grid] ([Grid_Code], [Column_Name], [Column_Visible_Width], [Column_Font], [Column_Color]) VALUES (4, N'laNameGorouhKala', 100, N'Tahoma, 8.25pt', -16777216), (4, N'labCodeKala2', 20, NULL, -16777216)
GO
ALTER TABLE [dbo].[Kala] ADD [CodeGorouh] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[GorouheKala] ADD [ParentId] INT NOT NULL DEFAULT 0
GO
-- eshop
CREATE TABLE [dbo].[SendKalaInWeb] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeType] INT NOT NULL DEFAULT 1,
    [code] DECIMAL(18,0) NOT NULL,
    [RecordID] NVARCHAR(50) NULL,
    [DateSend] NVARCHAR(10) NULL,
    [TimeSend] NVARCHAR(8) NULL,
    [TypeShow] TINYINT NOT NULL DEFAULT 0,
    [RowVersion] BIGINT NOT NULL DEFAULT 0,
    [IsDeleted] BIT NOT NULL DEFAULT 0
)
GO
CREATE VIEW [dbo].[ViewSetSendKalaInWeb] AS
SELECT s.ID, s.CodeType, CASE s.CodeType WHEN 2 THEN N'گروه کالا' ELSE N'کالا' END AS nameType, s.code, s.RecordID,
    s.TimeSend, s.DateSend, CASE s.CodeType WHEN 2 THEN g.NameGroup ELSE a.name END AS name, s.TypeShow, s.RowVersion,
    s.IsDeleted, CASE s.CodeType WHEN 2 THEN g.NameGroup ELSE a.name END AS Expr1
FROM SendKalaInWeb s
    LEFT JOIN anbar a ON s.CodeType <> 2 AND a.code_cala = s.code
    LEFT JOIN clsGroup g ON s.CodeType = 2 AND g.codeGroup = s.code
GO
-- fishery
CREATE TABLE [dbo].[ViewReportBiometryHistory] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PoolID] DECIMAL(18,0) NOT NULL,
    [PeriodID] BIGINT NOT NULL,
    [PursuitID] BIGINT NOT NULL,
    [BranchCode] BIGINT NOT NULL DEFAULT 0,
    [MantagheCode] BIGINT NOT NULL DEFAULT 0,
    [MaliCode] BIGINT NOT NULL DEFAULT 0,
    [MaliName] NVARCHAR(100) NULL,
    [ServiceCommandName] NVARCHAR(100) NULL,
    [SampleCount] INT NOT NULL DEFAULT 0,
    [SampleComment] NVARCHAR(200) NULL
)
GO
CREATE TABLE [dbo].[ViewReportMedicinesFoodNeed] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tarikh] NVARCHAR(10) NULL,
    [CodeGorouhKala] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [IsFood] BIT NOT NULL DEFAULT 1,
    [CodeKala] NVARCHAR(50) NULL,
    [NameKala] NVARCHAR(100) NULL,
    [PurchaseMeasure] NVARCHAR(50) NULL,
    [CalaGroupName] NVARCHAR(100) NULL,
    [CalaTypeName] NVARCHAR(100) NULL,
    [ShobeName] NVARCHAR(100) NULL,
    [Shomarker2] NVARCHAR(50) NULL
)
GO
-- marketers
CREATE TABLE [dbo].[TbMarketerPoint] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IDLevelAfloat] BIGINT NOT NULL,
    [PointDate] NVARCHAR(10) NULL,
    [PointTime] NVARCHAR(8) NULL,
    [Lat] FLOAT NOT NULL DEFAULT 0,
    [Lng] FLOAT NOT NULL DEFAULT 0,
    [Speed] FLOAT NOT NULL DEFAULT 0,
    [BattryLevel] INT NOT NULL DEFAULT 0
)
GO
-- accounting: cost allocation to detail accounts
CREATE TABLE [dbo].[TblTafsili_Masraf_Tajmi] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [marksign] NVARCHAR(50) NULL,
    [Caption] NVARCHAR(200) NULL,
    [NameHesab] NVARCHAR(200) NULL,
    [CodeCostType] BIGINT NOT NULL DEFAULT 0,
    [typekolkol] BIGINT NOT NULL DEFAULT 0,
    [typekolkolM] BIGINT NOT NULL DEFAULT 0,
    [TafsiliDelKhah] BIGINT NOT NULL DEFAULT 0,
    [hesabbes] BIGINT NOT NULL DEFAULT 0,
    [hesabbed] BIGINT NOT NULL DEFAULT 0,
    [DarsadCost] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Toziyhat] NVARCHAR(500) NULL,
    [codeTafHesabNew] BIGINT NOT NULL DEFAULT 0,
    [codeTafHesabbedNew] BIGINT NOT NULL DEFAULT 0,
    [codeTafHesabbesNew] BIGINT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[VisitVisitor] (
    [R_F_GP] INTEGER IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] NVARCHAR(10) NULL,
    [CodeHesab] NVARCHAR(50) NULL,
    [NameHesab] NVARCHAR(100) NULL,
    [VisitorNameHesab] NVARCHAR(100) NULL,
    [NameLevel1] NVARCHAR(100) NULL,
    [NameFile] NVARCHAR(100) NULL,
    [IDLevel1] BIGINT NOT NULL DEFAULT 0,
    [IDLevel2] BIGINT NOT NULL DEFAULT 0,
    [IDLevel3] BIGINT NOT NULL DEFAULT 0,
    [IsVisit] BIT NOT NULL DEFAULT 1,
    [TedadFactor] NVARCHAR(20) NULL,
    [Weight] NVARCHAR(20) NULL,
    [Price] NVARCHAR(20) NULL,
    [NumOrder] NVARCHAR(20) NULL,
    [DateOrder] NVARCHAR(10) NULL,
    [NumFactor] NVARCHAR(20) NULL,
    [Note] NVARCHAR(200) NULL
)
GO
CREATE TABLE [dbo].[ForoushBazaryab] (
    [ID] INTEGER IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tarikh] NVARCHAR(10) NULL,
    [CodeAnbar] INT NOT NULL DEFAULT 0,
    [IDLevel1] BIGINT NOT NULL DEFAULT 0,
    [IDLevel2] BIGINT NOT NULL DEFAULT 0,
    [IDLevel3] BIGINT NOT NULL DEFAULT 0,
    [CodeVisitor] INT NOT NULL DEFAULT 0,
    [NameVisitor] NVARCHAR(100) NULL,
    [NumFactor] NVARCHAR(20) NULL,
    [IsBargasht] BIT NOT NULL DEFAULT 0,
    [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Baste] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Takhfif] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Maliyat] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Naghd] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Chek] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Naghd2] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Chek2] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Pos] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [CodeStreet] INT NOT NULL DEFAULT 0,
    [NameStreet] NVARCHAR(100) NULL,
    [Javayez] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [TakhfifHF] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- accounting: invoices and the vouchers they are posted to
ALTER TABLE [dbo].[headerfactor] ADD [Factor] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[headerfactor] ADD [FactorType] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[headerfactor] ADD [Tarikh] NVARCHAR(10) NULL
GO
ALTER TABLE [dbo].[headerfactor] ADD [NameTarafHesab] NVARCHAR(200) NULL
GO
ALTER TABLE [dbo].[headerfactor] ADD [Sharh] NVARCHAR(500) NULL
GO
ALTER TABLE [dbo].[headerfactor] ADD [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[headerfactor] ADD [CodeRooz] BIGINT NULL
GO

-- treasury
CREATE TABLE [dbo].[ViewVajNagadVaChekAshkhas] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeHesab] DECIMAL(18,0) NOT NULL, [Tarikh] NVARCHAR(10) NULL, [TypeFactor] INT NOT NULL DEFAULT 1, [MablaghFactor] DECIMAL(18,0) NOT NULL DEFAULT 0, [Naghd] DECIMAL(18,0) NOT NULL DEFAULT 0, [Chek] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- payroll and tax: salary-tax parameters
CREATE TABLE [dbo].[ParameterMaliatHoghough] (
    [ID] TINYINT NOT NULL PRIMARY KEY,
    [IDType] TINYINT NOT NULL DEFAULT 0,
    [OnvanParameter] NVARCHAR(200) NULL,
    [DataType] NVARCHAR(50) NULL,
    [Description] NVARCHAR(500) NULL)
GO
-- accounting: income statement (stock valued at the goods' first unit price or their costing pattern)
ALTER TABLE [dbo].[Kala] ADD [FiAvalieye] DECIMAL(18,2) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[Kala] ADD [CostPattern] DECIMAL(18,2) NOT NULL DEFAULT 0
GO
-- accounting: settlement marking of invoices (an account's entries of the settlement documents, under the general, group and subsidiary levels)
CREATE TABLE [dbo].[Level1] ([codekol] INT NOT NULL PRIMARY KEY, [title] NVARCHAR(100) NULL)
GO
CREATE TABLE [dbo].[Level2] ([codekol] INT NOT NULL, [kol] INT NOT NULL, [title] NVARCHAR(100) NULL, PRIMARY KEY ([codekol], [kol]))
GO
CREATE TABLE [dbo].[Level3] ([codekol] INT NOT NULL, [kol] INT NOT NULL, [moein] INT NOT NULL, [title] NVARCHAR(100) NULL, PRIMARY KEY ([codekol], [kol], [moein]))
GO
CREATE TABLE [dbo].[sanad] (
    [sanadid] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [codesanad] DECIMAL(18,0) NOT NULL,
    [tarikh] NVARCHAR(10) NULL,
    [title] NVARCHAR(200) NULL,
    [sharh] NVARCHAR(500) NULL,
    [codekol] INT NOT NULL,
    [kol] INT NOT NULL,
    [moein] INT NOT NULL,
    [codehesab] DECIMAL(18,0) NOT NULL,
    [namehesab] NVARCHAR(200) NULL,
    [bestankar] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [takhfif] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [tasviyeh] BIT NULL,
    [hazfshode] BIT NOT NULL DEFAULT 0
)
GO
-- accounting: permissions to register or edit vouchers
CREATE TABLE [dbo].[mojavez] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [mojavez_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [state] INT NOT NULL DEFAULT 0)
GO
-- accounting: account notes
CREATE TABLE [dbo].[CodingSharh] (
    [CodeHesab] DECIMAL(18,0) NOT NULL PRIMARY KEY,
    [Sharh] NVARCHAR(MAX) NULL)
GO
-- sales and purchase: invoice checks (invoices edited after they were saved)
CREATE TABLE [dbo].[ViewFishEdited] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] NVARCHAR(10) NULL,
    [FactorRooz] INT NOT NULL DEFAULT 0,
    [Factor] INT NOT NULL DEFAULT 0,
    [Kh_for] INT NOT NULL DEFAULT 0,
    [Namekh_for] NVARCHAR(200) NULL,
    [CodeUser] INT NOT NULL DEFAULT 0)
GO
-- accounting: the program's change history
CREATE TABLE [dbo].[ViewChangeHistory] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CauseChange] INT NOT NULL DEFAULT 0,
    [Code] BIGINT NOT NULL DEFAULT 0,
    [Date] DATETIME NOT NULL,
    [Time] NVARCHAR(8) NULL,
    [DescribtionBacker] NVARCHAR(1000) NULL,
    [DescribtionProgrammer] NVARCHAR(1000) NULL,
    [DescribtionUser] NVARCHAR(1000) NULL,
    [Name] NVARCHAR(200) NULL,
    [RowVisible] BIT NOT NULL DEFAULT 1,
    [SvnVersion] NVARCHAR(50) NULL,
    [PageNumber] NVARCHAR(50) NULL,
    [Programmer] NVARCHAR(200) NULL,
    [ExeBuildNumber] NVARCHAR(50) NULL,
    [ProductVersion] NVARCHAR(50) NULL)
GO
-- sales and purchase: the sold goods lines with their cost (gross profit on sales)
CREATE TABLE [dbo].[ViewSodNakhalesForoush] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tarikh] NVARCHAR(10) NULL,
    [Factor] INT NOT NULL DEFAULT 0,
    [Code_Kala] INT NOT NULL DEFAULT 0,
    [NameKala] NVARCHAR(200) NULL,
    [Code_GorouhKala] INT NOT NULL DEFAULT 0,
    [Serial] NVARCHAR(50) NULL,
    [Code_Anbar] INT NOT NULL DEFAULT 0,
    [CodeHesab] BIGINT NOT NULL DEFAULT 0,
    [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [MablaghForoush] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [MablaghKharid] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- treasury: cheque receipts of a date, cheques of an operation, users' actions
CREATE TABLE [dbo].[raschek] ([radif_chek] INT NOT NULL PRIMARY KEY, [date_ch] DATETIME NOT NULL, [date_ch2] DATETIME NULL, [san_no] INT NOT NULL DEFAULT 0, [number_chek] INT NOT NULL DEFAULT 0, [mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0, [shobe] NVARCHAR(100) NULL, [sh_hesab] NVARCHAR(50) NULL, [day] INT NOT NULL DEFAULT 0, [description] NVARCHAR(200) NULL)
GO
CREATE TABLE [dbo].[ViewListChek] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [D_P] INT NOT NULL DEFAULT 0, [TypeAmaliat] INT NOT NULL DEFAULT 0, [Tarikh] NVARCHAR(10) NULL, [Number] INT NOT NULL DEFAULT 0, [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0, [Name_Bank] NVARCHAR(100) NULL, [Sh_Hesab] NVARCHAR(50) NULL, [Description] NVARCHAR(200) NULL)
GO
CREATE TABLE [dbo].[CurrentUserCreator] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] INT NOT NULL DEFAULT 0, [Month] INT NOT NULL DEFAULT 0, [Action] INT NOT NULL DEFAULT 0, [Tarikh] DATETIME NOT NULL)
GO
CREATE TABLE [dbo].[ResidChekAndResidNagdi] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [TypeResid] INT NOT NULL DEFAULT 0, [Tarikh] NVARCHAR(10) NULL, [ShMozee] DECIMAL(18,0) NOT NULL DEFAULT 0, [ShHesab] DECIMAL(18,0) NOT NULL DEFAULT 0, [ShBank] NVARCHAR(100) NULL, [Sharh] NVARCHAR(200) NULL, [Zarib] DECIMAL(18,3) NOT NULL DEFAULT 0, [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0, [Shode] BIT NOT NULL DEFAULT 0)
GO
-- payroll and tax: employees
CREATE TABLE [dbo].[Personel] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeKar] NVARCHAR(10) NULL, [Name] NVARCHAR(100) NULL, [Family] NVARCHAR(100) NULL)
GO
-- sales and purchase: the net sheet's lines (goods of a load and the ways they went out)
CREATE TABLE [dbo].[viewBargeSafi] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Matead] BIGINT NULL,
    [NameKala] NVARCHAR(200) NULL,
    [Barg] INT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [CodeAnbar] INT NOT NULL DEFAULT 0,
    [alktronik] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [bijak] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [chap] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [control] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [dam] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [gashte] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Get_sell_TedadVahed] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Get_sell_VazneKhales] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Get_sell_VaznVahed] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [sell] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [sell_NgND] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [transfer] DECIMAL(18,3) NOT NULL DEFAULT 0)
GO
-- sales and purchase: the net sheet's outgoings (what went out of a goods of a load: its count, weight and price)
CREATE TABLE [dbo].[viewMakharejeBargeSafi] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Matead] BIGINT NULL, [NameKala] NVARCHAR(200) NULL, [Barg] INT NOT NULL DEFAULT 0, [TotalTedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [vazn] DECIMAL(18,3) NOT NULL DEFAULT 0, [SumPrice] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- sales and purchase: the discount report's detail rows (an invoice row's discount), of a detail account and a warehouse
CREATE TABLE [dbo].[SatrTakhfif] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Radif] INT NOT NULL DEFAULT 0, [Factor] INT NOT NULL DEFAULT 0, [Tarikh] NVARCHAR(10) NULL, [CodeKala] INT NOT NULL DEFAULT 0, [NameKala] NVARCHAR(200) NULL, [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0, [MablaghTakhfif] DECIMAL(18,0) NOT NULL DEFAULT 0, [DarsadTakhfif] DECIMAL(18,2) NOT NULL DEFAULT 0, [SharhTakhfif] NVARCHAR(200) NULL, [CodeNirou] INT NOT NULL DEFAULT 0, [CodeKalaGorouh] INT NOT NULL DEFAULT 0, [CodeTaf] BIGINT NOT NULL DEFAULT 0, [CodeMahiyat] INT NOT NULL DEFAULT 0, [CodePaye] INT NOT NULL DEFAULT 0, [CodeAnbar] INT NOT NULL DEFAULT 0)
GO
-- sales and purchase: the goods sold to each account (sales by subsidiary account)
CREATE TABLE [dbo].[ViewForoushBTafkikMoien] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeHesab] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [CodeGorouhKala] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [CodeAnbar] INT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [Radif] INT NOT NULL DEFAULT 0,
    [CodeKoodeKala] NVARCHAR(50) NULL,
    [TypeCode] NVARCHAR(50) NULL,
    [NameGorouhKala] NVARCHAR(100) NULL,
    [Codecala] INT NOT NULL DEFAULT 0,
    [NameKala] NVARCHAR(200) NULL,
    [KoodeKala] NVARCHAR(50) NULL,
    [TedadTotal] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [BasteTotal] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [NameVahed] NVARCHAR(50) NULL,
    [MablagTotal] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [TakhfifTotal] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [TakhfifHFTotal] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [DarsadTakhfif] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [SumPriceAvamel] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [MablaghKhaleesFakharbTotal] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [TarikholdNegoo] NVARCHAR(10) NULL,
    [Onvan] NVARCHAR(200) NULL)
GO
-- payroll and tax: insurance and payroll relations
CREATE TABLE [dbo].[Relation_Hoghough_Riz] ([ID_RELATION_BIMEH_HOGHOUGH_RIZ] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CODE_KARD] NVARCHAR(10) NULL, [NAME_KARD] NVARCHAR(100) NULL, [NAME_KHANEVADEGI_KARD] NVARCHAR(100) NULL, [NUMBER_KARD] NVARCHAR(20) NULL, [PID_KARD] NVARCHAR(20) NULL, [CODE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ] INT NOT NULL DEFAULT 0, [TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ] NVARCHAR(100) NULL, [NAME_SHAKHSE_BIMEH_HOGHOUGH_RIZ] NVARCHAR(100) NULL, [COD_DONISH_BIMEH_HOGHOUGH_RIZ] NVARCHAR(20) NULL, [CODE_SHOMARE_HESABE_TABAGHEH] NVARCHAR(20) NULL, [CODE_KOL_TABAGHEH] NVARCHAR(20) NULL, [CODE_MANBAE_HOGHOUGH] INT NOT NULL DEFAULT 0, [CODE_NAVE_MALIAT] INT NOT NULL DEFAULT 0, [NOE_OSTAN_KHEDMAT] INT NOT NULL DEFAULT 0, [NUMERIC_CODE_SAZMAN] NVARCHAR(20) NULL, [TITLE_ESTAN_MARKAZ] NVARCHAR(100) NULL)
GO
CREATE TABLE [dbo].[MarkazRoozHoghough] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CODE_PRSL] NVARCHAR(10) NULL, [NAME_PRSL] NVARCHAR(200) NULL, [CODE_MARKAZ] NVARCHAR(20) NULL, [NAME_MARKAZ] NVARCHAR(200) NULL, [ROOZ] INT NOT NULL DEFAULT 0)
GO
-- sales and purchase: purchase ceilings of the goods groups, and the groups and stores as the report filters look them up
ALTER TABLE [dbo].[GorouheKala] ADD [SaghfeKharid] BIGINT NOT NULL DEFAULT 0
GO
CREATE VIEW [dbo].[tblGorouhKala] AS
SELECT idGorouheKala AS CodeGorouhKala, NameGorouheKala AS FarsiName FROM GorouheKala
GO
CREATE VIEW [dbo].[tblStore] AS
SELECT ID AS CodeStore, name AS FarsiName FROM anbar
GO
-- warehouse: invoice lines per goods item, store and day
CREATE TABLE [dbo].[ViewTedadAmaliatFactor] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FactorKharidID] BIGINT NOT NULL DEFAULT 0,
    [FactorKharidTypeName] NVARCHAR(100) NULL,
    [jtCalaName] NVARCHAR(200) NULL,
    [StoreName] NVARCHAR(100) NULL,
    [StoreID] INT NOT NULL DEFAULT 0,
    [Code_cala] INT NOT NULL DEFAULT 0,
    [FactorKharidDate] NVARCHAR(10) NULL,
    [ShomareFactor] INT NOT NULL DEFAULT 0,
    [FactorKharidDesciption] NVARCHAR(500) NULL,
    [FactorTotalToman] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [AsnadQuantity] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [AsnadTotalHazineToman] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- cost: consumption price discrepancy (estimated against actual price of the goods a workstation consumed)
CREATE TABLE [dbo].[ViewMoghayeratGheymatMasraf] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WorkStationID] BIGINT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [CodeKooteh] NVARCHAR(50) NULL,
    [NameKooteh] NVARCHAR(200) NULL,
    [GheymatPishbin] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [RealPrice] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- cost: coupon efficiency of a workstation in a cost domain
CREATE TABLE [dbo].[ViewEfflciencyKup] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomain_ID] INT NOT NULL DEFAULT 0,
    [Cost_WorkStation_ID] BIGINT NOT NULL DEFAULT 0,
    [kh_forosh] INT NOT NULL DEFAULT 0,
    [nameKhForosh] NVARCHAR(200) NULL,
    [FactorCode] INT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [FullKala] NVARCHAR(200) NULL,
    [FullGroup] NVARCHAR(200) NULL,
    [CommentName] NVARCHAR(200) NULL,
    [AccountNum] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Manabar] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Tull] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Count] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Price] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [UserName] NVARCHAR(100) NULL,
    [Udate] NVARCHAR(10) NULL,
    [Uhour] INT NOT NULL DEFAULT 0
)
GO
-- accounting: permanent closing of accounts (a user's view of a licensed part)
CREATE TABLE [dbo].[user_viewlicenc] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] INT NOT NULL DEFAULT 0,
    [Licenc] INT NOT NULL DEFAULT 0
)
GO
-- sales and purchase: the edit history of the invoices' lines
CREATE TABLE [dbo].[ViewFishEditedBriz] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Event] BIGINT NOT NULL DEFAULT 0,
    [Event_After] BIGINT NOT NULL DEFAULT 0,
    [Row] INT NOT NULL DEFAULT 0,
    [Row_After] INT NOT NULL DEFAULT 0,
    [Color_ID] INT NOT NULL DEFAULT 0,
    [Code_kf_Before] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Code_kf_After] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Code_Kh_After] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Code_kf_Name] NVARCHAR(200) NULL,
    [Date] NVARCHAR(20) NULL,
    [UserName] NVARCHAR(100) NULL,
    [Radif] INT NOT NULL DEFAULT 0,
    [NameKala] NVARCHAR(200) NULL,
    [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Price] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [PriceKol] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Tedad_Before] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Tedad_After] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Mablagh_Before] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Mablagh_After] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- payroll: the basic-information lists (pay months, kinds of day) and the base value of a month for a kind of day
CREATE TABLE [dbo].[BasicInfo] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TableType] INT NOT NULL DEFAULT 0,
    [RecordID] INT NOT NULL DEFAULT 0,
    [Name] NVARCHAR(100) NULL)
GO
CREATE TABLE [dbo].[ParaRelation] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ParaMonth] INT NOT NULL DEFAULT 0,
    [ParaDay] INT NOT NULL DEFAULT 0,
    [Base] FLOAT NOT NULL DEFAULT 0)
GO
-- payroll and tax: the users' own kinds of parameter values
CREATE TABLE [dbo].[M_ParaUserDataType] ([ParaCode] INT NOT NULL PRIMARY KEY, [ParaName] NVARCHAR(100) NULL)
GO
-- payroll and tax: the employees' entries of a month (parameters chosen) and their daily-function limits
CREATE TABLE [dbo].[personalmonth] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [PersonalId] INT NOT NULL DEFAULT 0, [Year] INT NOT NULL DEFAULT 0, [Month] INT NOT NULL DEFAULT 0, [Code] INT NOT NULL DEFAULT 0, [ParameterId] BIGINT NOT NULL DEFAULT 0, [PersonalAmount1] DECIMAL(18,0) NOT NULL DEFAULT 0, [PersonalAmount2] DECIMAL(18,0) NOT NULL DEFAULT 0, [PersonalAmount3] DECIMAL(18,0) NOT NULL DEFAULT 0, [PersonalAmount4] DECIMAL(18,0) NOT NULL DEFAULT 0, [PersonalAmount7] DECIMAL(18,0) NOT NULL DEFAULT 0, [PersonalAmount8] DECIMAL(18,0) NOT NULL DEFAULT 0, [PersonalAmount9] DECIMAL(18,0) NOT NULL DEFAULT 0, [PersonalAmount10] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- sales and purchase: the daily price page's goods and prices, and the log of deleted rows
ALTER TABLE [dbo].[clsPriceRoozanehOlgo] ADD [codeKala] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[clsPriceRoozanehOlgo] ADD [priceKharid] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[clsPriceRoozanehOlgo] ADD [priceforosh] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
CREATE TABLE [dbo].[MessageLog] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Kind] INT NOT NULL DEFAULT 0, [Code] INT NOT NULL DEFAULT 0, [Action] INT NOT NULL DEFAULT 0, [Date] DATETIME NOT NULL)
GO
-- marketers: net performance per goods item
CREATE TABLE [dbo].[VewKhalesKarkerdBazryab] (
    [code_cala] INT NOT NULL PRIMARY KEY,
    [name] NVARCHAR(200) NULL,
    [KhalesBasteForosh] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [KhalesTedadForosh] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [multiple] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [SumMablagForosh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [SumMablagBForosh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [SumMablagTakhfifForosh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [SumMablagTakhfifBForosh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [KhalesMablagForosh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [CalaMode] INT NOT NULL DEFAULT 0
)
GO
-- cost: workstations, their types and parents
CREATE TABLE [dbo].[CostWorkStationType] (
    [ID] INT NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(200) NULL
)
GO
CREATE TABLE [dbo].[CostWorkStation] (
    [WorkStationCode] BIGINT NOT NULL PRIMARY KEY,
    [WorkStationName] NVARCHAR(200) NULL,
    [ParentWorkStationCode] BIGINT NOT NULL DEFAULT 0,
    [CostWorkStationTypeID] INT NOT NULL DEFAULT 0
)
GO
CREATE VIEW [dbo].[ViewCostWorkStation] AS
SELECT w.[WorkStationCode], w.[WorkStationName], w.[ParentWorkStationCode], COALESCE(p.[WorkStationName], '') AS [ParentWorkStationName],
    w.[CostWorkStationTypeID], COALESCE(t.[Name], '') AS [WorkStationTypeName]
FROM [dbo].[CostWorkStation] w
LEFT JOIN [dbo].[CostWorkStation] p ON p.[WorkStationCode] = w.[ParentWorkStationCode]
LEFT JOIN [dbo].[CostWorkStationType] t ON t.[ID] = w.[CostWorkStationTypeID]
GO
-- eshop: the web shop's orders
CREATE TABLE [dbo].[ViewTotalOrdersReport] (
    [Code] BIGINT NOT NULL PRIMARY KEY,
    [Date_Order] NVARCHAR(10) NULL,
    [Code_Hesab] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Name_Hesab] NVARCHAR(200) NULL,
    [Approved] INT NOT NULL DEFAULT 0,
    [Discount] BIGINT NULL,
    [FName] NVARCHAR(200) NULL,
    [Name_Person] NVARCHAR(200) NULL,
    [Price_Total] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [strGhalam] NVARCHAR(400) NULL,
    [Taeon_Price] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Tax] BIGINT NULL,
    [Dues] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Source] INT NOT NULL DEFAULT 0
)
GO
-- club2: SMS greeting patterns and those chosen for each club group
CREATE TABLE [dbo].[smspattern] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL, [PatternText] NVARCHAR(500) NULL, [SMSPatternType] INT NOT NULL DEFAULT 0, [PatternMessageReceiverTypeCaption] NVARCHAR(100) NULL)
GO
CREATE TABLE [dbo].[clienteleclubgroupsmspattern] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [ClienteleClubGroupID] BIGINT NOT NULL, [SMSPatternID] BIGINT NOT NULL)
GO
-- club2: the column widths of a browse screen's grid saved for its title and user, and the browse screens' grid columns
CREATE TABLE [dbo].[GridSize] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] NVARCHAR(200) NOT NULL, [UserID] INT NOT NULL, [ColumnName] NVARCHAR(100) NOT NULL, [Width] INT NOT NULL)
GO
CREATE TABLE [dbo].[BrowseGridSetting] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Type] NVARCHAR(50) NOT NULL, [Format] NVARCHAR(100) NOT NULL, [SqlTitle] NVARCHAR(200) NULL, [GridWidth] INT NOT NULL DEFAULT 100, [active] BIT NOT NULL DEFAULT 1)
GO
-- sales and purchase: the invoices to refer to (speed and reserved invoices), with their totals
CREATE TABLE [dbo].[ViewReferFactor] ([SH_FAC] INT NOT NULL PRIMARY KEY, [et_fac] INT NOT NULL DEFAULT 0, [kh_for] INT NOT NULL DEFAULT 0, [date_fac] DATETIME NULL, [MablagOmoomi] DECIMAL(18,0) NOT NULL DEFAULT 0, [TedadKol] DECIMAL(18,3) NOT NULL DEFAULT 0)
GO
-- sales and purchase: the speed (restaurant table) invoices
CREATE TABLE [dbo].[SpeedFactor] ([ID] BIGINT NOT NULL PRIMARY KEY, [Status] INT NOT NULL DEFAULT 0, [FactorDate] NVARCHAR(10) NULL, [IntFactorDate] INT NOT NULL DEFAULT 0, [ManfiOrMothbat] NVARCHAR(50) NULL, [DaramadSath] DECIMAL(18,0) NOT NULL DEFAULT 0, [DaramadAfzodeh] DECIMAL(18,0) NOT NULL DEFAULT 0, [Bus_Name] NVARCHAR(200) NULL, [kh_for] INT NOT NULL DEFAULT 0, [JamKol] DECIMAL(18,0) NOT NULL DEFAULT 0, [TakhfifFactor] DECIMAL(18,0) NOT NULL DEFAULT 0, [TedadKala] DECIMAL(18,3) NOT NULL DEFAULT 0, [Pic] BIT NOT NULL DEFAULT 0, [PicMini] VARBINARY(MAX) NULL, [user_ID] INT NOT NULL DEFAULT 0)
GO
-- fishery: the entries of a period, their activities, and the log of closed periods
CREATE TABLE [dbo].[drperioddoreh] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [iddoreh] INT NOT NULL DEFAULT 0, [idperioddorehact] INT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[drperioddorehact] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [idactor] INT NULL)
GO
CREATE TABLE [dbo].[dorehshilatlog] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [IDDoreh] INT NOT NULL DEFAULT 0)
GO
-- management: the prices sent to the shop scales' cash keys
CREATE TABLE [dbo].[balanceprice] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CashNumber] INT NOT NULL DEFAULT 0, [cRowNumber] INT NULL, [cScaleItemNo] INT NULL, [UnitPrice] BIGINT NULL, [cRetailPrice] BIGINT NULL, [LandingPrice] BIGINT NULL)
GO
CREATE TABLE [dbo].[balancekala] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [FID] INT NOT NULL DEFAULT 0, [FMemoryNumber] INT NOT NULL DEFAULT 0, [FCode] NVARCHAR(50) NULL, [FName] NVARCHAR(200) NULL, [FName2] NVARCHAR(200) NULL, [FBalance_IP] NVARCHAR(50) NULL, [FType] NVARCHAR(20) NULL, [FVahed] NVARCHAR(20) NULL)
GO
CREATE TABLE [dbo].[balancefactor] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [bfNumberfactor] INT NOT NULL DEFAULT 0, [bfnumbermemory] INT NOT NULL DEFAULT 0, [bfcodefactor] NVARCHAR(50) NULL, [bfbarcode] NVARCHAR(50) NULL, [bfClientname] NVARCHAR(100) NULL, [bfClientip] NVARCHAR(50) NULL, [bfclientport] NVARCHAR(10) NULL, [bfDate] NVARCHAR(10) NULL, [bftime] NVARCHAR(10) NULL, [bfsumfactor] BIGINT NOT NULL DEFAULT 0, [bfsumuntax] BIGINT NOT NULL DEFAULT 0, [bffactorrefuse] BIT NOT NULL DEFAULT 0, [bfisclosefactorbalance] BIT NOT NULL DEFAULT 0, [bfDoDelete] BIT NOT NULL DEFAULT 0, [UserProfileId] BIGINT NOT NULL DEFAULT 0)
GO
-- cost: the cost settings kept by name (code lengths, the cost code of each kind of cost)
CREATE TABLE [dbo].[CostSetting] ([Name] NVARCHAR(100) NOT NULL PRIMARY KEY, [Value] NVARCHAR(200) NULL)
GO
-- accounting: chart of accounts (the columns of a general account, merge nodes)
ALTER TABLE [dbo].[hesab] ADD [OwnerKol] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[hesab] ADD [OwnerN] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[hesab] ADD [Mali] BIT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[hesab] ADD [LevelAfloatID1] INT NOT NULL DEFAULT -1
GO
ALTER TABLE [dbo].[hesab] ADD [LevelAfloatID2] INT NOT NULL DEFAULT -1
GO
ALTER TABLE [dbo].[hesab] ADD [LevelAfloatID3] INT NOT NULL DEFAULT -1
GO
ALTER TABLE [dbo].[hesab] ADD [Saghf_Etbar] BIGINT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[hesab] ADD [Saghf_EtbarMojoodi] BIGINT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[hesab] ADD [MahHesab] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[hesab] ADD [TypeClass] INT NOT NULL DEFAULT 0
GO
CREATE TABLE [dbo].[hesabn] (
    [Id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Onvan] NVARCHAR(200) NULL,
    [Code] NVARCHAR(50) NULL,
    [TypeClass] INT NOT NULL DEFAULT 0,
    [Level] INT NOT NULL DEFAULT 0,
    [OwnerKol] INT NOT NULL DEFAULT 0,
    [OwnerN] INT NOT NULL DEFAULT 0,
    [MapId] INT NOT NULL DEFAULT 0)
GO
ALTER TABLE [dbo].[hesab] ADD [Code_system_asnad] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[hesab] ADD [Picture_Address] NVARCHAR(200) NULL
GO
CREATE TABLE [dbo].[hesabsaghfetebarmoshtarak] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Hesab_Mostaghel] INT NOT NULL DEFAULT 0,
    [Code_Hesab_Moshtarak] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Code_system_asnad] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- payroll voucher: payroll-to-accounting settings, employees enabled and locked
CREATE TABLE [dbo].[settingsanadhoghough] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeHoghogh] NVARCHAR(50) NULL,
    [CodeHesabdari] NVARCHAR(50) NULL,
    [Bedehkar] BIT NOT NULL DEFAULT 0,
    [IDLevelAfloat1] BIGINT NOT NULL DEFAULT 0,
    [IDLevelAfloat2] BIGINT NOT NULL DEFAULT 0,
    [IDLevelAfloat3] BIGINT NOT NULL DEFAULT 0,
    [Comment] NVARCHAR(400) NULL
)
GO
ALTER TABLE [dbo].[Personel] ADD [IsEnable] BIT NULL
GO
ALTER TABLE [dbo].[Personel] ADD [IsLock] BIT NULL
GO
-- sales: orders (sefaresh) of goods, in their main unit
CREATE TABLE [dbo].[GirisheSefaresh] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeKala] INT NOT NULL DEFAULT 0, [Qty] DECIMAL(18,3) NOT NULL DEFAULT 0)
GO
-- sales: goods movements recorded without their warehouse's documents
CREATE TABLE [dbo].[ViewVorodKhorojNotAnbar] ([Radif] INT NOT NULL PRIMARY KEY, [Kh_for] INT NOT NULL DEFAULT 0, [Factor] INT NOT NULL DEFAULT 0, [Date] NVARCHAR(10) NULL, [Code_cala] INT NOT NULL DEFAULT 0, [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [Baste] DECIMAL(18,3) NOT NULL DEFAULT 0, [Anbar] INT NOT NULL DEFAULT 0, [RadifFactor] INT NOT NULL DEFAULT 0, [MablagForoush] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- pricing: the goods' sale prices at their seven levels, set from a currency rate
CREATE TABLE [dbo].[CurrencyPriceKala] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeCala] INT NOT NULL,
    [Level] INT NOT NULL,
    [CurrencyUnitsID] INT NOT NULL DEFAULT 0,
    [CurrencyPrice] DECIMAL(18,4) NOT NULL DEFAULT 0,
    [ProfitPercentage] DECIMAL(9,4) NOT NULL DEFAULT 0,
    [Expense] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [Price] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [DateSet] DATETIME NOT NULL
)
GO
-- pricing: the pricing patterns (number, title, description, kind) that the pattern list shows
CREATE TABLE [dbo].[PricingPattern] ([PricingPattern_GUID] INT NOT NULL PRIMARY KEY, [Caption] NVARCHAR(100) NULL, [Description] NVARCHAR(200) NULL, [PricingPatternType] NVARCHAR(50) NULL)
GO
-- sales and purchase: the purchase and sale lines of the goods, that the summary per goods sums
CREATE TABLE [dbo].[ViewKholaseKharidForosh] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] NVARCHAR(10) NULL,
    [CodeGorouhKala] INT NOT NULL DEFAULT 0,
    [SharhGorouhKala] NVARCHAR(100) NULL,
    [CodeShenasaiKala] NVARCHAR(50) NULL,
    [NameKala] NVARCHAR(200) NULL,
    [SumRemain] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Fi] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [mTakhfifKala] DECIMAL(9,4) NOT NULL DEFAULT 0,
    [Meghdaretakhfif] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [sumKhalesForoush] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [sumGheymatKol] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [sumTakhfifKal] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [sumTakhfifForo] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [SumKol] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [sumMaliyat] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [SumFooterenKol] DECIMAL(18,2) NOT NULL DEFAULT 0,
    [SumKharidVstFarsh] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
-- sales and purchase: the names of the operation titles
ALTER TABLE [dbo].[title] ADD [Name] NVARCHAR(100) NULL
GO
-- pricing: the currency rates set for the goods, and the goods' stock as the currency price list reads it
CREATE TABLE [dbo].[viewHistoryCurrencyPrice] (
    [RowID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID] INT NOT NULL,
    [Date] DATETIME NULL,
    [Value] DECIMAL(18,4) NULL
)
GO
CREATE VIEW [dbo].[viewMojodyFull] AS
SELECT Code_Kala AS AnbarId, SUM(Input - Output) AS Qty, SUM(Input - Output) AS Qty_WithOutPKH FROM Mojoudi GROUP BY Code_Kala
GO
CREATE VIEW [dbo].[viewMojodyWithPKH] AS
SELECT Anbar_Code AS AnbarId, Code_Kala AS GoodsId, 0 AS UnitId, 0 AS Qty_WithPKH FROM Mojoudi GROUP BY Anbar_Code, Code_Kala
GO
ALTER TABLE [dbo].[user] ADD [Access_CalcuateFastMojody] INT NOT NULL DEFAULT 1
GO
-- warehouse: goods (attribute values of goods items)
ALTER TABLE [dbo].[user] ADD [SeeAllGoodsByStockInvoice] BIT NULL
GO
CREATE TABLE [dbo].[goodsattributevalue] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeKala] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [CodeAtr] INT NOT NULL DEFAULT 0,
    [CodeValue] NVARCHAR(50) NULL
)
GO
-- warehouse: who made and last changed a store, the sale invoices of a store, the items kept in a store
ALTER TABLE [dbo].[store] ADD [CreatedBy] INT NULL
GO
ALTER TABLE [dbo].[store] ADD [CreatedDate] DATETIME NULL
GO
ALTER TABLE [dbo].[store] ADD [ChangedBy] INT NULL
GO
ALTER TABLE [dbo].[store] ADD [ChangedDate] DATETIME NULL
GO
CREATE TABLE [dbo].[FactFoSaleh] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [StoreCode] INT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[item] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [StoreCode] INT NOT NULL DEFAULT 0)
GO
-- marketers: the visitors' visiting schedules and their days
CREATE TABLE [dbo].[levelafloatscheduling] (
    [IDLevel] INT NOT NULL PRIMARY KEY,
    [DoesActive] BIT NOT NULL DEFAULT 1,
    [DayNoneVisit] NVARCHAR(50) NULL,
    [NOCDVisitorPresenceInterval] TINYINT NOT NULL DEFAULT 0,
    [NOCDMinTimeBetweenVisitors] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[levelafloatschedulingdetail] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IDLevel] INT NOT NULL,
    [DayOfWeek] TINYINT NOT NULL,
    [StartTime] NVARCHAR(10) NULL,
    [EndTime] NVARCHAR(10) NULL
)
GO
-- marketers: the goods lines of the visitors' sales invoices and returns
CREATE TABLE [dbo].[ForoushBazaryabKala] (
    [ID] INTEGER IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tarikh] NVARCHAR(10) NULL,
    [NumFactor] NVARCHAR(20) NULL,
    [IsBargasht] BIT NOT NULL DEFAULT 0,
    [CodeAnbar] INT NOT NULL DEFAULT 0,
    [CodeHesab] BIGINT NOT NULL DEFAULT 0,
    [IDLevel1] BIGINT NOT NULL DEFAULT 0,
    [IDLevel2] BIGINT NOT NULL DEFAULT 0,
    [IDLevel3] BIGINT NOT NULL DEFAULT 0,
    [CodeVisitor] INT NOT NULL DEFAULT 0,
    [NameVisitor] NVARCHAR(100) NULL,
    [CodeStreet] INT NOT NULL DEFAULT 0,
    [NameStreet] NVARCHAR(100) NULL,
    [CodeGorouhKala] INT NOT NULL DEFAULT 0,
    [NameGorouhKala] NVARCHAR(100) NULL,
    [CodeKala] INT NOT NULL DEFAULT 0,
    [NameKala] NVARCHAR(200) NULL,
    [Vahed] NVARCHAR(30) NULL,
    [TedadInBaste] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Takhfif] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Javayez] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [TakhfifHF] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- archive (baygani): the values of the template field types (trees of parameters), the titles of template values
CREATE TABLE [dbo].[tbltxtboxtypevalue] (
    [recIndex] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TxtBoxTypeID] INT NOT NULL DEFAULT 0,
    [TypeName] NVARCHAR(200) NULL,
    [value1] BIGINT NOT NULL DEFAULT 0,
    [value2] NVARCHAR(400) NULL,
    [valuetype] INT NOT NULL DEFAULT 0,
    [parent_code] BIGINT NOT NULL DEFAULT 0,
    [pic_index] INT NOT NULL DEFAULT 0,
    [IsFreeUserQuery] BIT NOT NULL DEFAULT 0,
    [PathIfIsFreeUserQuery] NVARCHAR(400) NULL,
    [ColumnAutoCodeIfIsFreeUserQuery] NVARCHAR(200) NULL)
GO
CREATE TABLE [dbo].[tbl_ViewOrders_Values_OrderTemp] (
    [TempValueId] BIGINT NOT NULL PRIMARY KEY,
    [titles] NVARCHAR(1000) NULL)
GO
-- archive (baygani): the templates hidden from users, and the templates under the name their lists use
CREATE TABLE [dbo].[hidentemplate] (
    [ID] INT NOT NULL,
    [IDUser] BIGINT NOT NULL,
    PRIMARY KEY ([ID], [IDUser]))
GO
CREATE VIEW [dbo].[template] AS
SELECT TblChkTemplateId AS ID, Code, Title FROM tblchktemplate
GO
-- management: power substations, and the cities with their townships
CREATE TABLE [dbo].[substation] ([SubstationID] BIGINT NOT NULL PRIMARY KEY, [SubstationName] NVARCHAR(100) NULL)
GO
CREATE TABLE [dbo].[citytownship] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CityID] BIGINT NOT NULL DEFAULT 0, [CityName] NVARCHAR(100) NULL, [TownshipID] BIGINT NOT NULL DEFAULT 0, [TownshipName] NVARCHAR(100) NULL, [Town] INT NOT NULL DEFAULT 0)
GO
CREATE VIEW [dbo].[ViewCityTownship] AS SELECT [ID], [CityID], [CityName], [TownshipID], [TownshipName], [Town] FROM [dbo].[citytownship]
GO
-- sales: invoices with due dates (term invoices) of an account, and whether each due date is passed
CREATE TABLE [dbo].[sarresidtarkibi] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Mode] INT NOT NULL DEFAULT 0, [CodeHesab] BIGINT NOT NULL DEFAULT 0, [Date] NVARCHAR(10) NULL, [FactorID] INT NOT NULL DEFAULT 0, [factorDescription] NVARCHAR(200) NULL, [SanadCount] DECIMAL(18,0) NOT NULL DEFAULT 0, [DateSarResid] NVARCHAR(10) NULL, [TitleCode] INT NOT NULL DEFAULT 0, [Pas] BIT NOT NULL DEFAULT 0)
GO
-- cost: the coupon consumption lines of a workstation in a cost domain
CREATE TABLE [dbo].[Cost_CostWorkStationMasrafKup] (
    [RadifCostWorkStationMasrafKup_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CostDomainID] INT NOT NULL DEFAULT 0,
    [WorkStationID] BIGINT NOT NULL DEFAULT 0,
    [khForosh] INT NOT NULL DEFAULT 0,
    [NameKhForosh] NVARCHAR(200) NULL,
    [FactorCode] INT NOT NULL DEFAULT 0,
    [Tarikh] NVARCHAR(10) NULL,
    [CodeKala] INT NOT NULL DEFAULT 0,
    [FullKala] NVARCHAR(200) NULL,
    [GotrKala] NVARCHAR(50) NULL,
    [Tull] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Arzz] NVARCHAR(50) NULL,
    [Gatee] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Ton] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Masahat] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Price] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- cost: the sale lines of the goods with their customers' cities and phones
CREATE TABLE [dbo].[ViewReportForoshWithCity] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tarikh] NVARCHAR(10) NULL,
    [code_cala] INT NOT NULL DEFAULT 0,
    [NameKala] NVARCHAR(200) NULL,
    [Code_Anbar] INT NOT NULL DEFAULT 0,
    [NameAnbar] NVARCHAR(100) NULL,
    [NameHesab] NVARCHAR(200) NULL,
    [City] NVARCHAR(100) NULL,
    [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Mablagh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Phon1] NVARCHAR(50) NULL,
    [Phon2] NVARCHAR(50) NULL,
    [Phon3] NVARCHAR(50) NULL,
    [MobilePerson2] NVARCHAR(50) NULL,
    [Mobile3] NVARCHAR(50) NULL,
    [mem] NVARCHAR(400) NULL,
    [IDLevel1] BIGINT NOT NULL DEFAULT 0,
    [IDLevel2] BIGINT NOT NULL DEFAULT 0,
    [IDLevel3] BIGINT NOT NULL DEFAULT 0
)
GO
-- marketers: the customers of the visitors' invoices, and what they paid by voucher
ALTER TABLE [dbo].[ForoushBazaryab] ADD [CodeHesab] BIGINT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[ForoushBazaryab] ADD [OnvanHesab] NVARCHAR(200) NULL
GO
ALTER TABLE [dbo].[ForoushBazaryab] ADD [Tel] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[ForoushBazaryab] ADD [Mobile] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[ForoushBazaryab] ADD [Address] NVARCHAR(300) NULL
GO
ALTER TABLE [dbo].[ForoushBazaryab] ADD [Bon] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
-- club2: the template title of a CRM parameter
ALTER TABLE [dbo].[viewCRMParameter] ADD [TemplateName] NVARCHAR(100) NULL
GO
-- management (tax): the tax stuff records kept by number
CREATE TABLE [dbo].[TaxSeyadBB] (
    [ID] INT NOT NULL PRIMARY KEY,
    [DescriptionOfID] NVARCHAR(200) NULL,
    [Date] DATETIME NOT NULL,
    [Type] NVARCHAR(50) NULL,
    [Vat] TINYINT NOT NULL DEFAULT 0,
    [UserName] NVARCHAR(50) NULL
)
GO
-- treasury: cheque print templates
CREATE TABLE [dbo].[TblTemplate] (
    [Template_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BankName] NVARCHAR(200) NULL,
    [Multi] BIT NOT NULL DEFAULT 0,
    [Width] INT NOT NULL DEFAULT 0,
    [Height] INT NOT NULL DEFAULT 0,
    [Count] INT NOT NULL DEFAULT 0,
    [ImageFile] VARBINARY(MAX) NULL
)
GO
-- treasury: cheque books' numbers
ALTER TABLE [dbo].[dastechek] ADD [ShomareHesab] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[dastechek] ADD [serial] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[dastechek] ADD [ShomareAval] BIGINT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[dastechek] ADD [ShomareAkhar] BIGINT NOT NULL DEFAULT 0
GO
-- SMS services (automatic sending queue)
CREATE TABLE [dbo].[SmsService] (
    [Id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(200) NULL,
    [Template_ID] INT NOT NULL DEFAULT 0,
    [SendType] INT NOT NULL DEFAULT 0,
    [BayganiType] INT NOT NULL DEFAULT 0,
    [Active] BIT NOT NULL DEFAULT 1,
    [Valid] BIT NOT NULL DEFAULT 1)
GO
-- club2: the users' reminders (CRM alarms)
CREATE TABLE [dbo].[CRMAlarm] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [TypeID] INT NOT NULL DEFAULT 0, [AccountNumber] INT NOT NULL DEFAULT 0, [AccountID] BIGINT NOT NULL DEFAULT 0, [Name] NVARCHAR(100) NULL, [Title] NVARCHAR(400) NULL, [StartDate] INT NOT NULL DEFAULT 0, [StartTime] NVARCHAR(5) NULL, [EndDate] NVARCHAR(10) NULL, [EndTime] NVARCHAR(5) NULL, [ReminderDate] NVARCHAR(10) NULL, [ReminderTime] NVARCHAR(5) NULL, [Priority] NVARCHAR(50) NULL, [user_id] INT NOT NULL DEFAULT 0, [Active] BIT NOT NULL DEFAULT 1, [StatusDate] DATETIME NULL, [Result] NVARCHAR(MAX) NULL, [Phone] NVARCHAR(50) NULL, [ResultUserID] INT NULL)
GO
-- club2: the workflow tasks sent between users (the task inbox)
CREATE TABLE [dbo].[ViewWorkFlowTask] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [TicketTaskDescription] NVARCHAR(100) NULL, [Flow_ID] INT NOT NULL DEFAULT 0, [ToDoTitle] NVARCHAR(200) NULL, [FromUser_ID] INT NOT NULL DEFAULT 0, [FromUser_Name] NVARCHAR(100) NULL, [ToUser_ID] INT NOT NULL DEFAULT 0, [ToUser_Name] NVARCHAR(100) NULL, [Date] NVARCHAR(10) NULL, [Time] NVARCHAR(5) NULL, [DoDate] NVARCHAR(10) NULL, [DoTime] NVARCHAR(5) NULL, [CommentOldTask] NVARCHAR(400) NULL, [Comment] NVARCHAR(400) NULL, [TodoStatus] INT NOT NULL DEFAULT 0, [TodoStatusName] NVARCHAR(50) NULL, [Priority] INT NOT NULL DEFAULT 0, [Operation] NVARCHAR(100) NULL, [Factor] NVARCHAR(50) NULL, [Delay] NVARCHAR(50) NULL, [DelayDay] INT NOT NULL DEFAULT 0, [DelayHour] INT NOT NULL DEFAULT 0, [DelayMinute] INT NOT NULL DEFAULT 0, [TotalDelayDay] INT NOT NULL DEFAULT 0, [TotalDelayHour] INT NOT NULL DEFAULT 0, [TotalDelayMinute] INT NOT NULL DEFAULT 0)
GO
-- payroll and tax: the users' reports
CREATE TABLE [dbo].[tblReportTitle] ([NumReport] INT NOT NULL PRIMARY KEY, [NameReport] NVARCHAR(200) NULL)
GO
-- cost: the goods used at the workstations
CREATE TABLE [dbo].[CostUsedMaterialInMonth_View] (
    [CostUsedMaterialInMonthID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tarikh] NVARCHAR(10) NULL,
    [WorkStationId] BIGINT NOT NULL DEFAULT 0,
    [WorkStationName] NVARCHAR(200) NULL,
    [KalaCode] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [KalaName] NVARCHAR(200) NULL,
    [Satr] INT NOT NULL DEFAULT 0,
    [FactorNumber] INT NOT NULL DEFAULT 0,
    [PlanTypeID] INT NOT NULL DEFAULT 0,
    [PlanTypeName] NVARCHAR(100) NULL,
    [CostActionTypeId] INT NOT NULL DEFAULT 0,
    [CostActionTypeName] NVARCHAR(100) NULL,
    [CostPersonalCode] INT NOT NULL DEFAULT 0,
    [CostPersonalName] NVARCHAR(200) NULL,
    [DefaultUseInPieces] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [RealUsePieces] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [MasrafEstemal] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [MasrafEstemalPieces] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [MasrafEstemalWastage] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [MasrafWastagePieces] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [EstemalWastagePieces] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [CostPerPieces] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Tafavot] DECIMAL(18,3) NOT NULL DEFAULT 0
)
GO
-- club2: the customer club's townships (member range, cost, notes)
CREATE TABLE [dbo].[ClienteleClubTownship] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [TownshipName] NVARCHAR(100) NULL, [FromMember] INT NOT NULL DEFAULT 0, [untoMember] INT NOT NULL DEFAULT 0, [Cost] DECIMAL(18,2) NOT NULL DEFAULT 0, [Text1] NVARCHAR(200) NULL, [Text2] NVARCHAR(200) NULL, [Text3] NVARCHAR(200) NULL, [Text4] NVARCHAR(200) NULL, [Text5] NVARCHAR(200) NULL, [Text6] NVARCHAR(200) NULL)
GO
-- cost: the stone breakdown of a region (ViewCostStoneArea234) and its comparison between regions (ViewComparCostBetweenDomain)
CREATE TABLE [dbo].[ViewCostStoneArea234] (
    [RecordID] BIGINT NOT NULL PRIMARY KEY,
    [CostDomain_ID] NVARCHAR(50) NULL,
    [Code] NVARCHAR(100) NULL,
    [Derivative] NVARCHAR(100) NULL,
    [Color_Name] NVARCHAR(100) NULL,
    [NameFaktor_Color] NVARCHAR(100) NULL,
    [Color_Price] DECIMAL(18,2) NULL,
    [Thickness_Quantity] DECIMAL(18,2) NULL,
    [NameFaktor_Thickness_Quantity] NVARCHAR(100) NULL,
    [Thickness_Quantity_Price] DECIMAL(18,2) NULL,
    [NameFaktor_Thickness_Price] NVARCHAR(100) NULL,
    [Thickness_Price] DECIMAL(18,2) NULL,
    [NameFaktor_Pyesh_Takht] NVARCHAR(100) NULL,
    [Pyesh_Takht] DECIMAL(18,2) NULL,
    [NameFaktor_Takht_Takht] NVARCHAR(100) NULL,
    [Takht_Takht] DECIMAL(18,2) NULL,
    [NameFaktor_Takht_Takhte_Paye] NVARCHAR(100) NULL,
    [Takht_Takhte_Paye_By_Meter] DECIMAL(18,2) NULL,
    [Total_Takht_Takhte_Paye_By_Meter] DECIMAL(18,2) NULL,
    [Kerf_Vaz_Meter] DECIMAL(18,2) NULL,
    [Kerf_Vaz_Meter_Price] DECIMAL(18,2) NULL,
    [Kerf_Mioni_Meter] DECIMAL(18,2) NULL,
    [Kerf_Mioni_Meter_Price] DECIMAL(18,2) NULL,
    [Sum_Meter] DECIMAL(18,2) NULL,
    [Length_Meter] DECIMAL(18,2) NULL,
    [Diamond_Stone_01] DECIMAL(18,2) NULL,
    [Price_Diamond_Stone_01] DECIMAL(18,2) NULL,
    [Diamond_Stone_02_03] DECIMAL(18,2) NULL,
    [Price_Diamond_Stone_02_03] DECIMAL(18,2) NULL,
    [Diamond_Mioni] DECIMAL(18,2) NULL,
    [Price_Diamond_Mioni] DECIMAL(18,2) NULL,
    [Diamond_Chafte] DECIMAL(18,2) NULL,
    [Price_Diamond_Chafte] DECIMAL(18,2) NULL,
    [Sum_All_Diamond] DECIMAL(18,2) NULL,
    [NameFaktor_Shekaf_Ferad] NVARCHAR(100) NULL,
    [Shekaf_Ferad] DECIMAL(18,2) NULL,
    [NameFaktor_Shekaf_Matlabi] NVARCHAR(100) NULL,
    [Shekaf_Matlabi] DECIMAL(18,2) NULL,
    [Part_Polish_01] DECIMAL(18,2) NULL,
    [Price_Part_Polish_01] DECIMAL(18,2) NULL,
    [Part_Polish_02_03] DECIMAL(18,2) NULL,
    [Price_Part_Polish_02_03] DECIMAL(18,2) NULL,
    [Sum_All_Polish] DECIMAL(18,2) NULL,
    [NameFaktor_Salfone] NVARCHAR(100) NULL,
    [Salfone] DECIMAL(18,2) NULL,
    [NameFaktor_Chesban] NVARCHAR(100) NULL,
    [Chesban] DECIMAL(18,2) NULL,
    [Extratime] DECIMAL(18,2) NULL,
    [Extratime_Price] DECIMAL(18,2) NULL,
    [NameFaktor_Caparot] NVARCHAR(100) NULL,
    [Caparot] DECIMAL(18,2) NULL,
    [NameFaktor_JoziatMasraf] NVARCHAR(100) NULL,
    [JoziatMasraf] DECIMAL(18,2) NULL,
    [Rahandazi] DECIMAL(18,2) NULL,
    [Rahandazi_type2] DECIMAL(18,2) NULL,
    [Sum_Price_Rahandazi_type2] DECIMAL(18,2) NULL,
    [Sharj_Baterry] DECIMAL(18,2) NULL,
    [Sharj_Baterry_Type2] DECIMAL(18,2) NULL,
    [Sum_Price_Sharj_Baterry_Type2] DECIMAL(18,2) NULL,
    [Sum_All_Price_Sharj_Baterry] DECIMAL(18,2) NULL,
    [NameFaktor_T234_Line] NVARCHAR(100) NULL,
    [T234_Line] DECIMAL(18,2) NULL,
    [NameFaktor_T234_Mehvar] NVARCHAR(100) NULL,
    [T234_Mehvar] DECIMAL(18,2) NULL,
    [NameFaktor_T234_Meter] NVARCHAR(100) NULL,
    [T234_Meter] DECIMAL(18,2) NULL,
    [Sum_Price_234] DECIMAL(18,2) NULL,
    [Sum_Price_Line234] DECIMAL(18,2) NULL,
    [PriceMateryalMasraf] DECIMAL(18,2) NULL,
    [PriceKargarMasraf] DECIMAL(18,2) NULL,
    [MasarefMaliBaBimeAziz] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Water_Lit] DECIMAL(18,2) NULL,
    [Price_Water] DECIMAL(18,2) NULL,
    [MasarefBarq] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Barq] DECIMAL(18,2) NULL,
    [Price_Barq] DECIMAL(18,2) NULL,
    [MasarefPool] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Pool] DECIMAL(18,2) NULL,
    [Price_Pool] DECIMAL(18,2) NULL,
    [MasarefKarbaraton] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Karbaraton] DECIMAL(18,2) NULL,
    [Price_Karbaraton] DECIMAL(18,2) NULL,
    [Price_Masraf_Stonebori] DECIMAL(18,2) NULL,
    [Sum_Price_Stonebori] DECIMAL(18,2) NULL,
    [Sum_Price_All] DECIMAL(18,2) NULL,
    [Per_Meter] DECIMAL(18,2) NULL
);
GO
CREATE TABLE [dbo].[ViewComparCostBetweenDomain] (
    [RecordID] BIGINT NOT NULL PRIMARY KEY,
    [CostDomain_ID] NVARCHAR(50) NULL,
    [amount] NVARCHAR(50) NULL,
    [Code] NVARCHAR(100) NULL,
    [Derivative] NVARCHAR(100) NULL,
    [Color_Name_CostDomain_id_1] NVARCHAR(100) NULL,
    [Colot_Name_CostDomain_id_2] NVARCHAR(100) NULL,
    [Pyesh_Takht_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Pyesh_Takht_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Backup_Multi2_Takht_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Backup_Multi2_Takht_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Total_Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Total_Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Kerf_Vaz_Meter_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Kerf_Vaz_Meter_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Kerf_Mioni_Meter_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Kerf_Mioni_Meter_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_Meter_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_Meter_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Length_Meter_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Length_Meter_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Diamond_Stone_01_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Diamond_Stone_01_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Diamond_Stone_02_03_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Diamond_Stone_02_03_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Diamond_Stone_01_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Diamond_Stone_01_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Diamond_Stone_02_03_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Diamond_Stone_02_03_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Diamond_Mioni_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Diamond_Mioni_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Diamond_Mioni_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Diamond_Mioni_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Diamond_Chafte_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Diamond_Chafte_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Diamond_Chafte_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Diamond_Chafte_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_All_Diamond_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_All_Diamond_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Shekaf_Ferad_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Shekaf_Ferad_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Shekaf_Matlabi_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Shekaf_Matlabi_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Part_Polish_01_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Part_Polish_01_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Part_Polish_02_03_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Part_Polish_02_03_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Part_Polish_01_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Part_Polish_01_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Part_Polish_02_03_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Part_Polish_02_03_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_All_Polish_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_All_Polish_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Salfone_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Salfone_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Chesban_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Chesban_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Extratime_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Extratime_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Extratime_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Extratime_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Caparot_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Caparot_CostDomain_id_2] DECIMAL(18,2) NULL,
    [JoziatMasraf_CostDomain_id_1] DECIMAL(18,2) NULL,
    [JoziatMasraf_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Rahandazi_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Rahandazi_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Rahandazi_type2_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Rahandazi_type2_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_Price_Rahandazi_type2_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_Price_Rahandazi_type2_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sharj_Baterry_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sharj_Baterry_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sharj_Baterry_Type2_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sharj_Baterry_Type2_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_Price_Sharj_Baterry_Type2_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_Price_Sharj_Baterry_Type2_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_All_Price_Sharj_Baterry_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_All_Price_Sharj_Baterry_CostDomain_id_2] DECIMAL(18,2) NULL,
    [T234_Line_CostDomain_id_1] DECIMAL(18,2) NULL,
    [T234_Line_CostDomain_id_2] DECIMAL(18,2) NULL,
    [T234_Mehvar_CostDomain_id_1] DECIMAL(18,2) NULL,
    [T234_Mehvar_CostDomain_id_2] DECIMAL(18,2) NULL,
    [T234_Meter_CostDomain_id_1] DECIMAL(18,2) NULL,
    [T234_Meter_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_Price_234_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_Price_234_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_Price_Line234_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_Price_Line234_CostDomain_id_2] DECIMAL(18,2) NULL,
    [PriceMateryalMasraf_CostDomain_id_1] DECIMAL(18,2) NULL,
    [PriceMateryalMasraf_CostDomain_id_2] DECIMAL(18,2) NULL,
    [PriceKargarMasraf_CostDomain_id_1] DECIMAL(18,2) NULL,
    [PriceKargarMasraf_CostDomain_id_2] DECIMAL(18,2) NULL,
    [MasarefMaliBaBimeAziz_CostDomain_id_1] DECIMAL(18,2) NULL,
    [MasarefMaliBaBimeAziz_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Water_Lit_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Water_Lit_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Water_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Water_CostDomain_id_2] DECIMAL(18,2) NULL,
    [MasarefBarq_CostDomain_id_1] DECIMAL(18,2) NULL,
    [MasarefBarq_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Barq_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Barq_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Barq_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Barq_CostDomain_id_2] DECIMAL(18,2) NULL,
    [MasarefPool_CostDomain_id_1] DECIMAL(18,2) NULL,
    [MasarefPool_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Pool_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Pool_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Pool_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Pool_CostDomain_id_2] DECIMAL(18,2) NULL,
    [MasarefKarbaraton_CostDomain_id_1] DECIMAL(18,2) NULL,
    [MasarefKarbaraton_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Karbaraton_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Amount_Of_Usage_Karbaraton_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Karbaraton_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Karbaraton_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Price_Masraf_Stonebori_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Price_Masraf_Stonebori_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_Price_Stonebori_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_Price_Stonebori_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Sum_Price_All_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Sum_Price_All_CostDomain_id_2] DECIMAL(18,2) NULL,
    [Per_Meter_CostDomain_id_1] DECIMAL(18,2) NULL,
    [Per_Meter_CostDomain_id_2] DECIMAL(18,2) NULL
);
GO
-- cost: the regions' names, by country (Cost_Domains)
CREATE TABLE [dbo].[Cost_Domains] ([CostDomain_ID] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL, [Country_ID] INT NOT NULL DEFAULT 1)
GO
-- workflows: the workflows (code, name) and their list's view
CREATE TABLE [dbo].[workflow] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Code] INT NOT NULL DEFAULT 0, [Name] NVARCHAR(200) NULL, [Description] NVARCHAR(1000) NULL)
GO
CREATE VIEW [dbo].[ViewWorkflow] AS
SELECT w.ID, w.Code AS Code_W, w.Name AS Name_W
FROM workflow w
GO
-- workflows: the tasks (steps) of a workflow
CREATE TABLE [dbo].[WorkflowTask] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Workflow_ID] INT NOT NULL DEFAULT 0, [Code] INT NOT NULL DEFAULT 0, [Name] NVARCHAR(200) NULL, [Description] NVARCHAR(1000) NULL, [TypeTask] INT NOT NULL DEFAULT 0, [TaskOtherUser] TINYINT NOT NULL DEFAULT 0, [ReceiverUser_ID] INT NULL, [ReceiverUser2_ID] INT NULL, [SendSmsUser] BIT NOT NULL DEFAULT 0, [SendSmsCustomer] BIT NOT NULL DEFAULT 0, [SendVoiceUser] BIT NOT NULL DEFAULT 0, [SelectUserSendSmsUser] BIGINT NULL, [SelectUserSendVoiceUser] BIGINT NULL, [TemplateSendSmsUser] INT NOT NULL DEFAULT 0, [TemplateSendSmsCustomer] INT NOT NULL DEFAULT 0, [FileSendVoiceUser] INT NOT NULL DEFAULT 0, [DelayDay] INT NULL, [DelayHour] INT NULL, [DelayMinute] INT NULL, [NameState1] NVARCHAR(100) NULL, [NameState2] NVARCHAR(100) NULL, [NameState3] NVARCHAR(100) NULL, [NameState4] NVARCHAR(100) NULL, [NameState5] NVARCHAR(100) NULL, [NextStep1] INT NULL, [NextStep2] INT NULL, [NextStep3] INT NULL, [NextStep4] INT NULL, [NextStep5] INT NULL, [End1] BIT NOT NULL DEFAULT 0, [End2] BIT NOT NULL DEFAULT 0, [End3] BIT NOT NULL DEFAULT 0, [End4] BIT NOT NULL DEFAULT 0, [End5] BIT NOT NULL DEFAULT 0)
GO

-- accounting: the accounts' credit standing (kind and ceiling of credit)
CREATE VIEW [dbo].[ShowEtebarHesab] AS
SELECT h.[code] AS [CodeHesab], h.[code] AS [Code], h.[title] AS [onvan],
    (SELECT COALESCE(SUM(r.[bedeh] - r.[bestan]), 0) FROM [dbo].[rooz] r WHERE r.[code] = h.[code]) AS [Mandeh],
    CASE WHEN h.[Saghf_Etbar] > 0 THEN N'اعتبار' WHEN h.[Saghf_EtbarMojoodi] > 0 THEN N'موجودی' ELSE N'بدون اعتبار' END AS [StrTypeEtebar],
    CASE WHEN h.[Saghf_Etbar] > 0 THEN h.[Saghf_Etbar] ELSE h.[Saghf_EtbarMojoodi] END AS [Etebar],
    N'' AS [ShAghtsadi]
FROM [dbo].[hesab] h
GO
-- accounting: the balance report by floating levels (accounts, floating-level entries, voucher rows)
CREATE VIEW [dbo].[AmHesab] AS
SELECT h.[code] AS [id], CONVERT(NVARCHAR(20), h.[code]) AS [ingShenase] FROM [dbo].[hesab] h
GO
CREATE VIEW [dbo].[AmHesaf2] AS
SELECT CONVERT(INT, l.[IDLevelafloat]) AS [id], l.[f_name] AS [name], l.[f_code] AS [codeinLevelAfloat], CONVERT(BIT, 1) AS [IsLevelAfloat],
    l.[IDManage] AS [floatLevel],
    CASE WHEN EXISTS (SELECT 1 FROM [dbo].[levelafloat] c WHERE c.[IDManage] = l.[IDLevelafloat]) THEN CONVERT(BIT, 1) ELSE CONVERT(BIT, 0) END AS [haveChild],
    CONVERT(NVARCHAR(20), NULL) AS [mobileNo], CONVERT(NVARCHAR(20), NULL) AS [mobileNo2], CONVERT(NVARCHAR(20), NULL) AS [telNo],
    CONVERT(NVARCHAR(20), NULL) AS [fax], CONVERT(NVARCHAR(200), NULL) AS [mem]
FROM [dbo].[levelafloat] l
GO
CREATE VIEW [dbo].[ViewMandehLevelfloat] AS
SELECT r.[code], 0 AS [EnumYear], h.[Date] AS [startdoreh], h.[Date] AS [pdoreh], CONVERT(INT, h.[san_no]) AS [nsanad],
    r.[bestan] AS [t_size], r.[bedeh] AS [s_size]
FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz]
GO
-- archive: the values of the archive records, the templates' pictures and the phone numbers the records add
CREATE TABLE [dbo].[bayganivalue] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [bayganiid] INT NOT NULL DEFAULT 0,
    [fk_concourseregcode] NVARCHAR(50) NULL,
    [fk_TxtBoxTypeValue] NVARCHAR(100) NULL,
    [localid] NVARCHAR(50) NULL,
    [tblval] NVARCHAR(MAX) NULL)
GO
ALTER TABLE [dbo].[tblchktemplate] ADD [Picture] VARBINARY(MAX) NULL
GO
ALTER TABLE [dbo].[tblchktemplate] ADD [Width] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblchktemplate] ADD [High] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tel] ADD [telnumber_l] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[tel] ADD [usernumber] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tel] ADD [Registdate] NVARCHAR(10) NULL
GO
-- market: the agents' lines of the invoices (the agents' report)
CREATE TABLE [dbo].[ViewGozareshAvamel] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeAmel] DECIMAL(18,0) NOT NULL DEFAULT 0, [Radif] INT NOT NULL DEFAULT 0, [Kh_for] NVARCHAR(50) NULL, [Name] NVARCHAR(200) NULL, [Factor] BIGINT NOT NULL DEFAULT 0, [Sh_san_f] NVARCHAR(50) NULL, [Date] NVARCHAR(10) NULL, [Code_kf] INT NOT NULL DEFAULT 0, [Code_kf_onvan] NVARCHAR(100) NULL, [Price] DECIMAL(18,0) NOT NULL DEFAULT 0, [Maliat] DECIMAL(18,0) NOT NULL DEFAULT 0, [Takkh] DECIMAL(18,0) NOT NULL DEFAULT 0, [TakkhHF] DECIMAL(18,0) NOT NULL DEFAULT 0, [Bed_Code] DECIMAL(18,0) NOT NULL DEFAULT 0, [Bed_Code_onvan] NVARCHAR(200) NULL, [Bes_Code] DECIMAL(18,0) NOT NULL DEFAULT 0, [Bes_Code_onvan] NVARCHAR(200) NULL, [Mablagh_avamel] DECIMAL(18,0) NOT NULL DEFAULT 0, [Code1] BIGINT NOT NULL DEFAULT 0, [Name1] NVARCHAR(100) NULL, [Code2] BIGINT NOT NULL DEFAULT 0, [Name2] NVARCHAR(100) NULL, [Code3] BIGINT NOT NULL DEFAULT 0, [Name3] NVARCHAR(100) NULL, [Code_Kamun] NVARCHAR(50) NULL, [Code_Madan] NVARCHAR(50) NULL, [Code_Gatee] NVARCHAR(50) NULL, [Code_SumTedad] DECIMAL(18,3) NOT NULL DEFAULT 0)
GO
-- market: the saved goods exit slip reports' rows, and the invoices' archive mark
CREATE TABLE [dbo].[ViewReportBargKhorojKala] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [ReportID] INT NOT NULL DEFAULT 0, [PersonalCode] DECIMAL(18,0) NOT NULL DEFAULT 0, [FactorCode] NVARCHAR(20) NULL, [FactorDate] NVARCHAR(10) NULL, [FactorTaDate] NVARCHAR(10) NULL, [CodeTitleA] INT NOT NULL DEFAULT 0, [TitleAb] NVARCHAR(100) NULL)
GO
ALTER TABLE [dbo].[ViewFactorAmaliat] ADD [CheckArchive] INT NOT NULL DEFAULT 0
GO
-- market: the invoice lines on goods exit slips, invoice headers and lines, their warehouses, and the goods subgroups
CREATE TABLE [dbo].[ViewReportBargKhorojFactor] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [ReportBargKhorojKalaID] INT NOT NULL DEFAULT 0, [ReportBargKhorojKhadamatID] INT NOT NULL DEFAULT 0, [FactorHeaderID] DECIMAL(18,0) NOT NULL DEFAULT 0, [FactorVisitorCode] BIGINT NOT NULL DEFAULT 0, [FactorVisitorName] NVARCHAR(100) NULL, [FactorRanandeCode] BIGINT NOT NULL DEFAULT 0, [FactorRanandName] NVARCHAR(100) NULL, [StuffGroupID] BIGINT NOT NULL DEFAULT 0, [StuffGroupCode] BIGINT NOT NULL DEFAULT 0, [StuffGroupName] NVARCHAR(100) NULL, [StuffSubGroupID] BIGINT NOT NULL DEFAULT 0, [MasterID] BIGINT NOT NULL DEFAULT 0, [MasterName] NVARCHAR(100) NULL, [ReportBargKhorojKalaSortIndex] INT NOT NULL DEFAULT 0, [BesteCount] DECIMAL(18,3) NOT NULL DEFAULT 0, [Count1] FLOAT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[F_Factor_Header] ([Factor_Header_Id] DECIMAL(18,0) NOT NULL PRIMARY KEY, [Factor_Code] NVARCHAR(20) NULL, [Factor_Date] NVARCHAR(10) NULL, [Factor_Hesab] DECIMAL(18,0) NOT NULL DEFAULT 0, [Factor_Price] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[F_Factor__Amaliat] ([Factor_Amaliat_ID] DECIMAL(18,0) NOT NULL PRIMARY KEY, [Factor_Header_Id] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[Warhouse] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Factor_Amaliat_ID] DECIMAL(18,0) NOT NULL DEFAULT 0, [WarhouseCode] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[SubGroupOfSubGroup] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [StuffSubGroupID] BIGINT NOT NULL DEFAULT 0, [SubGroupID] BIGINT NOT NULL DEFAULT 0, [SubSubGroupID] BIGINT NOT NULL DEFAULT 0)
GO
-- sales (3): the loss/waste, catch and shortage/excess lines of the warehouse operations (ViewReportTalafatSeidKasriAzafi),
-- with the columns of the tables its report's conditions name (table_column)
CREATE TABLE [dbo].[ViewReportTalafatSeidKasriAzafi] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Factor] NVARCHAR(50) NULL, [Kh_for] INT NOT NULL DEFAULT 0, [NameKh_for] NVARCHAR(200) NULL, [Date] DATETIME NULL, [CodeKala] NVARCHAR(50) NULL, [NameKala] NVARCHAR(200) NULL, [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [Price] FLOAT NOT NULL DEFAULT 0, [PriceKol] FLOAT NOT NULL DEFAULT 0, [Code_kkk] NVARCHAR(50) NULL, [amnAnbars_kh] DECIMAL(18,3) NOT NULL DEFAULT 0, [amnAmaliatBRizes_ano] INT NULL, [amnmAmaliatAnbaris_tarix] NVARCHAR(10) NULL, [amnmAmaliatAnbaris_kha] INT NOT NULL DEFAULT 0, [amnkKalas_kh] INT NOT NULL DEFAULT 0, [amnkKalas_CodeGorouh] INT NOT NULL DEFAULT 0, [amnSazmaniLevel1s_id] BIGINT NOT NULL DEFAULT 0, [amnSazmaniLevel2s_id] BIGINT NOT NULL DEFAULT 0, [amnSazmaniLevel3s_id] BIGINT NOT NULL DEFAULT 0)
GO
-- fishery: feed conversion ratios (the coefficients, the foods, the fish and food pairs, and the weights of the fish's stores)
CREATE TABLE [dbo].[FoodCoefficient] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [FishID] INT NOT NULL DEFAULT 0, [FoodID] INT NOT NULL DEFAULT 0, [GoodsS2ID] INT NOT NULL DEFAULT 0, [SizeFood] FLOAT NOT NULL DEFAULT 0, [FeedingCount] FLOAT NOT NULL DEFAULT 0, [WaterHeat] FLOAT NOT NULL DEFAULT 0, [FCR] FLOAT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[Foods] ([ID] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL, [FCR] FLOAT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[ICFood] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [RefICFishID] INT NOT NULL DEFAULT 0, [ICFoodID] INT NOT NULL DEFAULT 0, [FCR1] FLOAT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[ICFoodWeight] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [FishID] INT NOT NULL DEFAULT 0, [WarehouseID] INT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[warehouse] ([ID] INT NOT NULL PRIMARY KEY, [Value] NVARCHAR(50) NULL)
GO
-- cost: the reasons machines stop, with the accounts their stoppages are booked to and against
CREATE TABLE [dbo].[CostMachineryInteruptionReason] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [ToghofName] NVARCHAR(100) NULL, [ToghofHesabdari] INT NOT NULL DEFAULT 0, [ToghofBHesabdari] INT NOT NULL DEFAULT 0)
GO
-- SMS: a pattern's code, description, whether it is in use and whether it reminds its user (the SMS pattern list)
ALTER TABLE [dbo].[smspattern] ADD [Code] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[smspattern] ADD [Description] NVARCHAR(500) NULL
GO
ALTER TABLE [dbo].[smspattern] ADD [IsActive] BIT NOT NULL DEFAULT 1
GO
ALTER TABLE [dbo].[smspattern] ADD [UserYadAvari] BIT NOT NULL DEFAULT 0
GO
-- SMS: the items (tags) of a pattern, their use, and the fields a tag may name per kind of pattern (the SMS pattern screen)
CREATE TABLE [dbo].[SMSPatternItem] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [SMSPatternID] INT NOT NULL DEFAULT 0, [IDListItem] INT NOT NULL DEFAULT 0, [Position] INT NOT NULL DEFAULT 0, [Priority] INT NOT NULL DEFAULT 0, [SMSPatternItemType] INT NOT NULL DEFAULT 0, [ChangeBeforeDayCount] INT NULL, [ChangeAfterDayCount] INT NULL)
GO
CREATE TABLE [dbo].[SMSPatternItemUsed] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [SMSPatternID] INT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[SMSPatternItemProperty] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [SMSPatternType] INT NOT NULL DEFAULT 0, [C] INT NOT NULL DEFAULT 0, [HeaderText] NVARCHAR(100) NULL, [PropertyType] INT NOT NULL DEFAULT 0, [LenStandar] INT NOT NULL DEFAULT 0)
GO
-- SMS: every kind of pattern (0 after, 1 before, 2 general) names a date (field 0), the date its days before/after count from
INSERT INTO [dbo].[SMSPatternItemProperty] ([SMSPatternType], [C], [HeaderText], [PropertyType], [LenStandar]) VALUES (0, 0, N'تاریخ', 1, 10)
GO
INSERT INTO [dbo].[SMSPatternItemProperty] ([SMSPatternType], [C], [HeaderText], [PropertyType], [LenStandar]) VALUES (1, 0, N'تاریخ', 1, 10)
GO
INSERT INTO [dbo].[SMSPatternItemProperty] ([SMSPatternType], [C], [HeaderText], [PropertyType], [LenStandar]) VALUES (2, 0, N'تاریخ', 1, 10)
GO
-- sales (3): each product's purchases, sales, returns and least profit at a workstation (the profit summary's procedure)
CREATE TABLE [dbo].[ViewProductsProfitSummary] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [WorkStation_ID] BIGINT NOT NULL DEFAULT 0, [code_Product] NVARCHAR(50) NULL, [name_Product] NVARCHAR(200) NULL, [groupName] NVARCHAR(200) NULL, [BuyCounter] DECIMAL(18,3) NOT NULL DEFAULT 0, [BuyMablagh] DECIMAL(18,0) NOT NULL DEFAULT 0, [BuyMablaghBargasht] DECIMAL(18,0) NOT NULL DEFAULT 0, [SellCounter] DECIMAL(18,3) NOT NULL DEFAULT 0, [SellMablagh] DECIMAL(18,0) NOT NULL DEFAULT 0, [SellMablaghBargasht] DECIMAL(18,0) NOT NULL DEFAULT 0, [AghalSud] DECIMAL(18,0) NOT NULL DEFAULT 0, [powerSeller5000] VARBINARY(MAX) NULL)
GO
-- sales (3): the stone waste of a cost domain's production line, by block
CREATE TABLE [dbo].[ViewZayatStonInLineDomain] ([cls_ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CostDomainType_ID] INT NOT NULL DEFAULT 0, [ShomarehMogazeh] NVARCHAR(50) NULL, [TarikhEtmam] NVARCHAR(10) NULL, [Ghataat] INT NULL, [Name] NVARCHAR(200) NULL, [TolidMojud] BIGINT NULL, [MasrafTolid] DECIMAL(18,2) NOT NULL DEFAULT 0, [Zayat] DECIMAL(18,2) NOT NULL DEFAULT 0, [PercentZayat] DECIMAL(18,2) NOT NULL DEFAULT 0, [RowVersion] VARBINARY(8) NULL, [IsDeleted] BIT NOT NULL DEFAULT 0)
GO
-- sales (3): the kind of invoice an operation title is for (its EN_Factor name) and the kind of title (EnTitleType)
ALTER TABLE [dbo].[title] ADD [FactorKind] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[title] ADD [TitleType] INT NULL
GO
-- management: the shareholders' details, and the share and purchase accounts opened for them
ALTER TABLE [dbo].[stockholder] ADD [Fld_oldID] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_NameMember] NVARCHAR(100) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_FatherName] NVARCHAR(100) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_Date] NVARCHAR(10) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_MelliCode] NVARCHAR(20) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_PersonalCode] NVARCHAR(20) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_ShenasNameDateIssue] NVARCHAR(10) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_ShenasNameEmission] NVARCHAR(100) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_DaftarTabtSaham] NVARCHAR(100) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_Address] NVARCHAR(300) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_PhoneMobile] NVARCHAR(20) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_Authenticity] FLOAT NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [AccountAndSharesCode] DECIMAL(18,0) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [BuyerAccountCode] DECIMAL(18,0) NULL
GO
ALTER TABLE [dbo].[stockholder] ADD [Fld_Archive] BIT NOT NULL DEFAULT 0
GO
CREATE TABLE [dbo].[accountheaderforstockholder] (
    [Fld_CodeHesab] DECIMAL(18,0) NOT NULL PRIMARY KEY,
    [Fld_OnvanHesab] NVARCHAR(200) NULL,
    [Fld_SooratHesabToGroupCode] BIGINT NOT NULL DEFAULT 0,
    [Fld_NATURE] INT NOT NULL DEFAULT 0,
    [Fld_EType] INT NOT NULL DEFAULT 0,
    [Fld_EGroup] INT NOT NULL DEFAULT 0,
    [Fld_IsGroup] BIT NOT NULL DEFAULT 0,
    [Fld_ID] INT NOT NULL DEFAULT 0,
    [ItemID] INT NOT NULL DEFAULT 0
)
GO
-- management: the scales' drawers, the goods kept under them, and the price and goods kinds they are chosen from
CREATE TABLE [dbo].[balancedrawer] (
    [ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OldID] INT NOT NULL DEFAULT 0,
    [NameBalance] NVARCHAR(100) NULL,
    [BalanceIP] NVARCHAR(50) NULL,
    [NumberBooth] INT NOT NULL DEFAULT 0,
    [TypePirce] DECIMAL(18,2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[balancedrawerkala] (
    [id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Chitem] INT NOT NULL DEFAULT 0,
    [OldID] INT NOT NULL DEFAULT 0,
    [distance] INT NOT NULL DEFAULT 0,
    [TypeKala] INT NOT NULL DEFAULT 0,
    [TypeProduct] INT NOT NULL DEFAULT 0,
    [NameBalance] NVARCHAR(100) NULL
)
GO
CREATE TABLE [dbo].[balancekalaitem] (
    [id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Chitem] INT NOT NULL DEFAULT 0,
    [OldID] INT NOT NULL DEFAULT 0,
    [TypeKala] INT NOT NULL DEFAULT 0,
    [NameBalance] NVARCHAR(100) NULL,
    [CodeKala] INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[balancetypeprice] ([ID] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL, [Price] DECIMAL(18,2) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[balancetypekala] ([ID] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL)
GO
-- cost: the planned (budgeted) items of a cost area's production schedule, with their prices and returned-consumption mark
CREATE TABLE [dbo].[F_Schedul_detail] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [SchedulDomainID] BIGINT NOT NULL DEFAULT 0, [Code_Kala] BIGINT NOT NULL DEFAULT 0, [KalaName] NVARCHAR(200) NULL, [Tarikh] NVARCHAR(10) NULL, [Factor] INT NOT NULL DEFAULT 0, [TedadBudjeh] DECIMAL(18,4) NOT NULL DEFAULT 0, [RealPrice] DECIMAL(18,2) NOT NULL DEFAULT 0, [MinSellPrice] DECIMAL(18,2) NOT NULL DEFAULT 0, [ZaribMasrafBargashti] INT NOT NULL DEFAULT 0, [UpdateBy] INT NOT NULL DEFAULT 0, [UpdateDate] DATETIME NULL)
GO
-- shareholders' purchases
CREATE TABLE [dbo].[stockholderbuy] (
    [RecIndex] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_StockHolder] INT NOT NULL DEFAULT 0,
    [ID_Setrr] INT NOT NULL DEFAULT 0,
    [NameGood] NVARCHAR(200) NULL,
    [CodeFarsiLetter] NVARCHAR(50) NULL,
    [UnitNumber] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [PriceBuy] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- sales and purchase: the goods lines of the invoices with their accounts (summary of quantities per goods)
CREATE TABLE [dbo].[ViewSumTedadGroupByKala] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ForushOrKharid] NVARCHAR(20) NULL,
    [Tarikh] NVARCHAR(10) NULL,
    [CodeGorouhKala] INT NOT NULL DEFAULT 0,
    [CodeAnbar] INT NOT NULL DEFAULT 0,
    [SynehKar] INT NOT NULL DEFAULT 0,
    [CodeHesab] BIGINT NOT NULL DEFAULT 0,
    [NameHesab] NVARCHAR(200) NULL,
    [Address] NVARCHAR(400) NULL,
    [Telephone] NVARCHAR(50) NULL,
    [Fax] NVARCHAR(50) NULL,
    [Cellular] NVARCHAR(50) NULL,
    [ShowByCode] NVARCHAR(50) NULL,
    [Code] INT NOT NULL DEFAULT 0,
    [Name] NVARCHAR(200) NULL,
    [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Ghatee] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Tanzil] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [Asli] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- warehouse: the item value card's report rows (filled by the report procedures, read by the card)
CREATE TABLE [dbo].[KartRyaliKala] ([RowIndex] INT NOT NULL PRIMARY KEY, [code_cala] NVARCHAR(50) NULL, [name_cala] NVARCHAR(200) NULL, [name_anbar] NVARCHAR(200) NULL, [FactorShomareh] NVARCHAR(50) NULL, [IndexOverbar] INT NOT NULL DEFAULT 0, [InitAnbar] INT NULL, [InitCost] NVARCHAR(50) NULL, [InitCount] INT NOT NULL DEFAULT 0, [InpCount] INT NULL, [InpPrace] DECIMAL(18,2) NULL, [KarwardShomareh] NVARCHAR(50) NULL, [Name_Factor_Searshi] NVARCHAR(200) NULL, [NamevahedAsli] NVARCHAR(50) NULL, [NamevahedFari] NVARCHAR(50) NULL, [NewForoshAmount] DECIMAL(18,2) NULL, [OutCount] INT NULL, [OutPrace] DECIMAL(18,2) NULL, [Shomareh_Factor] NVARCHAR(50) NULL, [Shomareh_Sanad] NVARCHAR(50) NULL, [Total] INT NOT NULL DEFAULT 0)
GO
-- order payment: an order's invoice kept under its account, its rows, and the cheques given for orders
CREATE TABLE [dbo].[FactorRequest] ([CodeHesab] BIGINT NOT NULL PRIMARY KEY, [kol_price] DECIMAL(18,0) NOT NULL DEFAULT 0, [CodeNaghd] BIGINT NOT NULL DEFAULT 0, [HesabPos] BIGINT NOT NULL DEFAULT 0, [Naghd] BIGINT NOT NULL DEFAULT 0, [MablaghPos] BIGINT NOT NULL DEFAULT 0, [TakhfifRadifi] BIGINT NOT NULL DEFAULT 0, [MablaghTakhfif] BIGINT NOT NULL DEFAULT 0, [DarsadTakhfif] DECIMAL(9,2) NOT NULL DEFAULT 0, [BedBes] BIGINT NOT NULL DEFAULT 0, [Tasvieh] BIT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[FactorRequestRow] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeHesab] BIGINT NOT NULL, [NameKala] NVARCHAR(200) NULL, [KOL_PRICE] BIGINT NOT NULL DEFAULT 0, [KOL_PRICE_TAK] BIGINT NOT NULL DEFAULT 0, [KOL_PRICE_TAK_SINGLE] BIGINT NOT NULL DEFAULT 0, [KOL_PRICE_NOT_TAK_SINGLE] BIGINT NOT NULL DEFAULT 0, [TAKHFIF_SINGLE] BIGINT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[OrderChek] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeCharge] NVARCHAR(50) NOT NULL, [CodeTafsiliPerson] NVARCHAR(50) NULL, [Number] NVARCHAR(50) NULL, [Tarikh] NVARCHAR(10) NULL, [NameBank] NVARCHAR(100) NULL, [Amount] BIGINT NOT NULL DEFAULT 0)
GO
-- cost: each product's stock, sale price and finished production cost in a cost domain (Cost_uspIncreaseCostDomainSelect)
CREATE TABLE [dbo].[viewCostMahsolatInCostDomain] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CostDomain_ID] INT NOT NULL DEFAULT 0, [CosstDomainName] NVARCHAR(200) NULL, [CodeMahsolat] NVARCHAR(50) NULL, [NameMahsolat] NVARCHAR(200) NULL, [CodeGorouh] NVARCHAR(50) NULL, [nameGorouh] NVARCHAR(200) NULL, [CodeAnbar] NVARCHAR(50) NULL, [NameAnbar] NVARCHAR(200) NULL, [Mojodi] DECIMAL(18,3) NOT NULL DEFAULT 0, [MinMojodi] DECIMAL(18,3) NOT NULL DEFAULT 0, [GheymatForosh] DECIMAL(18,0) NOT NULL DEFAULT 0, [GheymatTamamShodeTolid] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- eshop: the web shop's payment settings: the gateway's merchant (TBLsetting), the panel and online gateways by their
-- bank's code, and the shop's bank accounts with their active state (TBLsettingOnlineReal), read through their functions
CREATE TABLE [dbo].[TBLsetting] ([ID] INT NOT NULL PRIMARY KEY, [MerchantID] NVARCHAR(50) NULL, [Sheba_ID] NVARCHAR(50) NULL)
GO
CREATE TABLE [dbo].[TBLsettingOnlinePanel] ([ID] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL)
GO
CREATE TABLE [dbo].[TBLsettingOnline] ([ID] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(100) NULL)
GO
CREATE TABLE [dbo].[TBLsettingOnlineReal] ([CodeBank] INT NOT NULL PRIMARY KEY, [Name_Bank] NVARCHAR(100) NULL, [Bank] NVARCHAR(100) NULL, [Sheba] NVARCHAR(50) NULL, [ryalName] NVARCHAR(100) NULL, [Status] BIT NOT NULL DEFAULT 0, [Clother] INT NULL)
GO
CREATE FUNCTION [dbo].[usp_Oftens_TBLsettingOnlinePanel_Select]() RETURNS TABLE AS RETURN (SELECT [ID], [Name] FROM [dbo].[TBLsettingOnlinePanel])
GO
CREATE FUNCTION [dbo].[usp_Oftens_TBLsettingOnline_Select]() RETURNS TABLE AS RETURN (SELECT [ID], [Name] FROM [dbo].[TBLsettingOnline])
GO
CREATE FUNCTION [dbo].[usp_Oftens_TBLsettingOnlineReal_Select]() RETURNS TABLE AS RETURN (SELECT [CodeBank], [CodeBank] AS [code_Bank], [Name_Bank], [Bank], [Sheba], [ryalName], [Status], [Clother] FROM [dbo].[TBLsettingOnlineReal])
GO
-- invoice types: each kind of invoice with its code and the account its vouchers post to
CREATE TABLE [dbo].[FactorType] ([FI] DECIMAL(18,0) NOT NULL PRIMARY KEY, [FT_Code] NVARCHAR(50) NULL, [Name] NVARCHAR(100) NULL, [AccountingCode] NVARCHAR(50) NULL)
GO
-- management: whether a shareholder is active (the shareholders' list opens only active ones for editing)
ALTER TABLE [dbo].[stockholder] ADD [ItsActive] BIT NULL DEFAULT 1
GO
-- discounts: the discount codes (code, date, times and people it serves, original amount, amount after the discount, discount)
CREATE TABLE [dbo].[Takhfifat] (
    [PrimKey] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodeTakhfifat] NVARCHAR(50) NULL,
    [dt] NVARCHAR(10) NULL,
    [AmountTekrar] INT NOT NULL DEFAULT 0,
    [AmountNafar] INT NOT NULL DEFAULT 0,
    [AmountAsli] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [AmountBadAzTakhfif] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [AmountTakhfifBdNeghdi] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- discounts: the goods prices of the tiered discounts (count in a unit, unit, unit price, counts and price differences without and with vacuum)
CREATE TABLE [dbo].[GheymatCapillary] (
    [Code] INT NOT NULL PRIMARY KEY,
    [Tarikh] NVARCHAR(10) NULL,
    [Sharh] NVARCHAR(200) NULL,
    [TedadYek] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [Vahed] NVARCHAR(50) NULL,
    [GhymatYek] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [TedadNotVaccume] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [TedadVaccume] DECIMAL(18,3) NOT NULL DEFAULT 0,
    [GhymatTafNotVaccume] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [GhymatTafVaccume] DECIMAL(18,0) NOT NULL DEFAULT 0
)
GO
-- sales (oft): the lines of the fishery/slaughter loss report: purchases weighed at the buyer's (Kind 1) and at the
-- seller's (2) scale, sales (3), slaughter deliveries to the warehouses with what was distributed and found short (4),
-- warehouse entries (5) and shortages (6)
CREATE TABLE [dbo].[ViewOftAndKoshtar] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Kind] INT NOT NULL DEFAULT 0, [Date] NVARCHAR(10) NULL, [Factor] INT NOT NULL DEFAULT 0, [Code_kf] DECIMAL(18,0) NOT NULL DEFAULT 0, [CodeAnbar] INT NOT NULL DEFAULT 0, [Tedad] FLOAT NOT NULL DEFAULT 0, [Wazn] FLOAT NOT NULL DEFAULT 0, [Price] FLOAT NOT NULL DEFAULT 0, [AvamelRanandeh] FLOAT NOT NULL DEFAULT 0, [Kerayeh] FLOAT NOT NULL DEFAULT 0, [Anam] FLOAT NOT NULL DEFAULT 0, [WaznTozie] FLOAT NOT NULL DEFAULT 0, [WaznKasri] FLOAT NOT NULL DEFAULT 0)
GO
-- serial: the stone serials of the goods movements: a movement's serial, its tracking code and the stone's length, thickness and width
ALTER TABLE [dbo].[Mojoudi] ADD [Serial] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[Mojoudi] ADD [Rahgiri] NVARCHAR(50) NULL
GO
ALTER TABLE [dbo].[Mojoudi] ADD [Tul] DECIMAL(18,3) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[Mojoudi] ADD [Gotr] DECIMAL(18,3) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[Mojoudi] ADD [Arzz] DECIMAL(18,3) NOT NULL DEFAULT 0
GO
-- warehouse: a goods item's serials (tozih; the serial import writes them)
ALTER TABLE [dbo].[tozih] ADD [code_kala] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tozih] ADD [seri] NVARCHAR(50) NULL
GO
-- warehouse: production beside material consumption (a plain table of the report view's columns)
CREATE TABLE [dbo].[ViewTolidMasraf] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeAnbar] INT NOT NULL DEFAULT 0, [ID_Level1] BIGINT NOT NULL DEFAULT 0, [ID_Level2] BIGINT NOT NULL DEFAULT 0, [ID_Level3] BIGINT NOT NULL DEFAULT 0, [NameLevel1] NVARCHAR(200) NULL, [NameLevel2] NVARCHAR(200) NULL, [NameLevel3] NVARCHAR(200) NULL, [Factor_Tolid] INT NOT NULL DEFAULT 0, [Kh_for_Tolid] INT NOT NULL DEFAULT 0, [Kh_for_Name_Tolid] NVARCHAR(200) NULL, [Date_Tolid] NVARCHAR(200) NULL, [CodeKala_Tolid] INT NOT NULL DEFAULT 0, [NameKala_Tolid] NVARCHAR(200) NULL, [TedadKala_Tolid] DECIMAL(18,3) NOT NULL DEFAULT 0, [Mozd] DECIMAL(18,3) NOT NULL DEFAULT 0, [Sarbar] DECIMAL(18,3) NOT NULL DEFAULT 0, [PriceVahed_Tolid] DECIMAL(18,3) NOT NULL DEFAULT 0, [PriceKol_Tolid] DECIMAL(18,3) NOT NULL DEFAULT 0, [Factor_Masraf] INT NOT NULL DEFAULT 0, [Kh_for_Masraf] INT NOT NULL DEFAULT 0, [Kh_for_Name_Masraf] NVARCHAR(200) NULL, [Date_Masraf] NVARCHAR(200) NULL, [PriceKol_Masraf] DECIMAL(18,3) NOT NULL DEFAULT 0)
GO
-- eclub: the club members' purchases by day, goods and club group (the purchase analysis report)
CREATE TABLE [dbo].[ViewAnalysisBuyClienteleClub] ([Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeCustomer] DECIMAL(18,0) NOT NULL DEFAULT 0, [NameCustomer] NVARCHAR(200) NULL, [Code_cala] DECIMAL(18,0) NOT NULL DEFAULT 0, [NameKala] NVARCHAR(200) NULL, [GroupID] INT NOT NULL DEFAULT 0, [GroupName] NVARCHAR(200) NULL, [Tarikh] NVARCHAR(10) NULL, [BuyCount] INT NOT NULL DEFAULT 0, [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0, [Price] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- eclub: a guild's name
ALTER TABLE [dbo].[guild] ADD [Name] NVARCHAR(200) NULL
GO
-- eclub: the club members' points dossier (date, title, points and note of each record)
CREATE TABLE [dbo].[ViewClienteleClubDossierPrestige] ([Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeCustomer] BIGINT NOT NULL DEFAULT 0, [NameCustomer] NVARCHAR(200) NULL, [Tarikh] NVARCHAR(10) NULL, [Title] NVARCHAR(200) NULL, [Prestige] FLOAT NOT NULL DEFAULT 0, [Description] NVARCHAR(400) NULL)
GO
-- eclub: the reward rules of the prestige patterns by occasion (day range and percentage of the price)
CREATE TABLE [dbo].[ClienteleClubPrestigePatternDetail] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [PatternID] INT NOT NULL DEFAULT 0, [PatternType] INT NOT NULL DEFAULT 0, [FromDay] INT NOT NULL DEFAULT 0, [ToDay] INT NOT NULL DEFAULT 0, [PercentPriceValue] FLOAT NOT NULL DEFAULT 0)
GO
-- tax: what was sent to the tax system for each invoice header (fiscal year, sale/purchase, invoice, the bill's state, packet
-- type, inquiry answer, subject and pattern, date and time sent, and the tax payer's kind, IDs and name)
CREATE TABLE [dbo].[FactorHeaderGovTaxe] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [SalMali] NVARCHAR(10) NULL, [kh_for] INT NOT NULL DEFAULT 0, [Factor] INT NOT NULL DEFAULT 0, [TaxBillStatus] NVARCHAR(100) NULL, [TaxBillPacketType] NVARCHAR(100) NULL, [TaxBillInquiryData] NVARCHAR(400) NULL, [strTaxBillSubject] NVARCHAR(100) NULL, [strTaxBillPattern] NVARCHAR(100) NULL, [DataSend] NVARCHAR(10) NULL, [TimeSend] NVARCHAR(10) NULL, [convertedTaxPayerKind] NVARCHAR(100) NULL, [shenasaySabt] NVARCHAR(50) NULL, [shenaseKhodro] NVARCHAR(50) NULL, [TaxpayerName] NVARCHAR(200) NULL)
GO
-- accounting: voucher annexes
CREATE VIEW [dbo].[ViewListAsnad] AS
SELECT r.[RecordID] AS [ID], h.[san_no], r.[radif] AS [Radif], h.[Date], r.[code] AS [code_hesab], r.[onvan] AS [Onvan], r.[sharh] AS [sharh2]
FROM [dbo].[rooz] r
INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz]
GO
CREATE TABLE [dbo].[roozannex] ([ID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [san_no] DECIMAL(18,0) NOT NULL, [Radif] DECIMAL(18,0) NOT NULL DEFAULT 1, [AnnexName] NVARCHAR(260) NULL, [Annex] VARBINARY(MAX) NULL)
GO
-- accounting: agents (cost factors of invoices) and the accounts they post to
CREATE TABLE [dbo].[avamel] ([Code] INT NOT NULL PRIMARY KEY, [Name] NVARCHAR(200) NULL, [Bed_Code] DECIMAL(18,0) NOT NULL DEFAULT 0, [Bes_Code] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
-- accounting: the voucher rows with their floating-level entries, as the floating-level ledger card reads them
CREATE TABLE [dbo].[viewKartLevelfloat] ([RecordID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [code] DECIMAL(18,0) NOT NULL DEFAULT 0, [san_no] DECIMAL(18,0) NOT NULL DEFAULT 0, [radif] INT NOT NULL DEFAULT 0, [Date] NVARCHAR(10) NULL, [sharh] NVARCHAR(1000) NULL, [bedeh] DECIMAL(18,0) NOT NULL DEFAULT 0, [bestan] DECIMAL(18,0) NOT NULL DEFAULT 0, [faktor] INT NOT NULL DEFAULT 0, [kh_for] NVARCHAR(10) NULL, [IDLevel1] BIGINT NOT NULL DEFAULT 0, [IDLevel2] BIGINT NOT NULL DEFAULT 0, [IDLevel3] BIGINT NOT NULL DEFAULT 0)
GO
-- esales: the goods movements of the in/out report (an invoice's row: invoice, account, date and time, goods, barcode,
-- maker, quantity, total price; the goods' second code, warehouse and group levels it is filtered on)
CREATE TABLE [dbo].[ViewKolVorodkhorojKala] ([Kh_code] INT NOT NULL PRIMARY KEY, [Kh_for] INT NOT NULL DEFAULT 0, [Factor] INT NOT NULL DEFAULT 0, [Tarikh] NVARCHAR(10) NULL, [Zaman] NVARCHAR(8) NULL, [CodeKala] DECIMAL(18,0) NOT NULL DEFAULT 0, [NameKala] NVARCHAR(200) NULL, [BarCode] NVARCHAR(50) NULL, [NameKalaManufaction] NVARCHAR(200) NULL, [Meghdar] DECIMAL(18,3) NOT NULL DEFAULT 0, [PriceKol] DECIMAL(18,0) NOT NULL DEFAULT 0, [CodeKala2] INT NOT NULL DEFAULT 0, [CodeAnbar] INT NOT NULL DEFAULT 0, [IDLevel1] BIGINT NOT NULL DEFAULT 0, [IDLevel2] BIGINT NOT NULL DEFAULT 0, [IDLevel3] BIGINT NOT NULL DEFAULT 0)
GO
-- esales: the commission patterns (code, name, period of the commission)
CREATE TABLE [dbo].[ViewPorsantPattern] ([ID] INT NOT NULL PRIMARY KEY, [Code] INT NOT NULL DEFAULT 0, [Name] NVARCHAR(200) NULL, [TypePeriodPorsantName] NVARCHAR(100) NULL)
GO
-- payroll and tax: the relations of the salary-tax parameters with payroll, by code
CREATE TABLE [dbo].[RelationMaliatHoghoughRiz] ([Code] BIGINT NOT NULL PRIMARY KEY, [Name] NVARCHAR(250) NULL)
GO
-- accounting: the working faces (synehkar) of a mine, by code
CREATE TABLE [dbo].[SynehKar] ([RecordID] UNIQUEIDENTIFIER NOT NULL PRIMARY KEY, [Code] INT NOT NULL, [Name] NVARCHAR(200) NULL)
GO
-- accounting: the cost centre of a voucher row (rooz.markaz, as the field lists of the voucher rows name it), the cost
-- centres by code, and an account's debit, credit and balance totals per cost centre
ALTER TABLE [dbo].[rooz] ADD [markaz] BIGINT NULL
GO
CREATE TABLE [dbo].[markaz] ([code_markaz] BIGINT NOT NULL PRIMARY KEY, [name_markaz] NVARCHAR(200) NULL)
GO
CREATE VIEW [dbo].[VIEW_ShenavarNimeHesabMarkaz] AS
SELECT r.[code] AS [code_hesab], r.[markaz] AS [code_markaz], m.[name_markaz],
    SUM(r.[bedeh]) AS [SumBedF], SUM(r.[bestan]) AS [SumBesF],
    CASE WHEN SUM(r.[bedeh]) > SUM(r.[bestan]) THEN SUM(r.[bedeh]) - SUM(r.[bestan]) ELSE 0 END AS [SumMandehBedF],
    CASE WHEN SUM(r.[bestan]) > SUM(r.[bedeh]) THEN SUM(r.[bestan]) - SUM(r.[bedeh]) ELSE 0 END AS [SumMandehBesF]
FROM [dbo].[rooz] r
LEFT JOIN [dbo].[markaz] m ON m.[code_markaz] = r.[markaz]
WHERE r.[markaz] IS NOT NULL
GROUP BY r.[code], r.[markaz], m.[name_markaz]
GO
-- treasury: the fields a cheque prints, and where a cheque print template places them
CREATE TABLE [dbo].[tbltxtBoxType] ([txtBoxType_ID] INT NOT NULL PRIMARY KEY, [txtBoxType_Name] NVARCHAR(100) NULL)
GO
INSERT INTO [dbo].[tbltxtBoxType] ([txtBoxType_ID], [txtBoxType_Name]) VALUES (1, N'تاریخ'), (2, N'تاریخ به حروف'), (3, N'مبلغ'), (4, N'مبلغ به حروف'), (5, N'در وجه'), (6, N'بابت')
GO
CREATE TABLE [dbo].[tblChkTxtBox] ([ChktxtBox_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Template_ID] INT NOT NULL DEFAULT 0, [txtBoxType_ID] INT NOT NULL DEFAULT 0, [X] INT NOT NULL DEFAULT 0, [Y] INT NOT NULL DEFAULT 0, [Width] INT NOT NULL DEFAULT 0, [Height] INT NOT NULL DEFAULT 0, [Text] NVARCHAR(400) NULL)
GO
-- sales and purchase: an invoice's account, the sum of its quantities and its discount (the invoice lists of an account)
ALTER TABLE [dbo].[headerfactor] ADD [CodeHesab] BIGINT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[headerfactor] ADD [Tedad] DECIMAL(18,3) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[headerfactor] ADD [Takhfif] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
-- h2: the goods ledger (daftar kup) filters the goods movements on their invoice's account
ALTER TABLE [dbo].[ViewKolVorodkhorojKala] ADD [CodeHesab] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
-- fishery: the feeding plan's periods (from, to) and the water temperature whose feed conversion ratios they follow
CREATE TABLE [dbo].[FeedingStructure] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [FromDate] NVARCHAR(10) NULL, [ToDate] NVARCHAR(10) NULL, [WaterHeat] FLOAT NOT NULL DEFAULT 0)
GO
-- warehouse: the goods that had no movement between two dates (the non-moving goods dialog writes them, its list reads them)
CREATE TABLE [dbo].[ViewKala2NotGardesh] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CodeCala] INT NOT NULL DEFAULT 0, [NameCala] NVARCHAR(200) NULL)
GO
-- marketer: the detail accounts visitors sent, awaiting review (code, title, the account above, status: 0 awaiting, 1 approved, 2 refused)
CREATE TABLE [dbo].[ViewAccountDetail] ([RecordID] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [hesabCode] DECIMAL(18,0) NOT NULL DEFAULT 0, [Onvan] NVARCHAR(200) NULL, [MasterCode] DECIMAL(18,0) NOT NULL DEFAULT 0, [AccountStatus] INT NOT NULL DEFAULT 0)
GO
-- marketer: the rules of the commission patterns (goods group or invoice total, count/price range, visitor, percent or amount)
CREATE TABLE [dbo].[ViewPorsantDetail] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [PatternID] INT NOT NULL DEFAULT 0, [PorsantPatternType] INT NOT NULL DEFAULT 0, [PorsantPatternTypeKala] INT NOT NULL DEFAULT 0, [Code_cala] DECIMAL(18,0) NULL, [Name_cala] NVARCHAR(200) NULL, [FromValue] FLOAT NOT NULL DEFAULT 0, [ToValue] FLOAT NOT NULL DEFAULT 0, [CustomerCode] DECIMAL(18,0) NULL, [CustomerName] NVARCHAR(200) NULL, [PorsantType] INT NOT NULL DEFAULT 0, [PorsantValue] FLOAT NULL)
GO
-- accounting: the requests for permission to register or edit vouchers, and the vouchers they name (views kept as
-- plain tables: nothing here holds what they are built over)
CREATE TABLE [dbo].[viewMojavezSabtVaEslahAsnad] (
    [mojavez_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [mojavez_code] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [kh_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [co_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [bargozideh] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [target_co_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [target_shobe_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [san_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [san_type] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [factor] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [amaliat] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [owner] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [us_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [kh_factor] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [darsad] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [has_avarez] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [monasebat] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [prn_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [type_change_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [op_P] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [op_D] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [mosavab] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [DD] NVARCHAR(20) NOT NULL DEFAULT N'', [DM] NVARCHAR(20) NOT NULL DEFAULT N'', [kh_tarikh] NVARCHAR(20) NOT NULL DEFAULT N'',
    [onvan] NVARCHAR(400) NULL,
    [sharh] NVARCHAR(400) NULL,
    [no_factor] NVARCHAR(400) NULL,
    [tedad_no] NVARCHAR(400) NULL,
    [san_desc] NVARCHAR(400) NULL,
    [namecooperation] NVARCHAR(400) NULL,
    [namebranch] NVARCHAR(400) NULL,
    [nameKH_For] NVARCHAR(400) NULL,
    [nameusersfirst] NVARCHAR(400) NULL,
    [namelevelafloat_barrasi] NVARCHAR(400) NULL,
    [nametypelevelafloat_barrasi] NVARCHAR(400) NULL,
    [namelevelafloat_L1] NVARCHAR(400) NULL,
    [nametypelevelafloat_L1] NVARCHAR(400) NULL,
    [namelevelafloat_L2] NVARCHAR(400) NULL,
    [nametypelevelafloat_L2] NVARCHAR(400) NULL,
    [namelevelafloat_L3] NVARCHAR(400) NULL,
    [nametypelevelafloat_L3] NVARCHAR(400) NULL,
    [DesktopPageObj] NVARCHAR(MAX) NULL, [viewLock] NVARCHAR(MAX) NULL)
GO
CREATE TABLE [dbo].[viewAsnadLevelAfloat] (
    [san_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [san_code] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [kh_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [co_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [shobe_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [type_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [forma_no] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [owner] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [op_P] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [op_D] DECIMAL(18,0) NOT NULL DEFAULT 0,
    [DD] NVARCHAR(20) NOT NULL DEFAULT N'', [DM] NVARCHAR(20) NOT NULL DEFAULT N'',
    [san_desc] NVARCHAR(400) NULL,
    [namecooperation] NVARCHAR(400) NULL,
    [namebranch] NVARCHAR(400) NULL,
    [namekh_for] NVARCHAR(400) NULL,
    [nameuserowner] NVARCHAR(400) NULL,
    [namelevelafloat_barrasi] NVARCHAR(400) NULL,
    [nametypelevelafloat_barrasi] NVARCHAR(400) NULL,
    [namelevelafloat_L1] NVARCHAR(400) NULL,
    [nametypelevelafloat_L1] NVARCHAR(400) NULL,
    [namelevelafloat_L2] NVARCHAR(400) NULL,
    [nametypelevelafloat_L2] NVARCHAR(400) NULL,
    [namelevelafloat_L3] NVARCHAR(400) NULL,
    [nametypelevelafloat_L3] NVARCHAR(400) NULL,
    [DesktopPageObj] NVARCHAR(MAX) NULL, [viewLock] NVARCHAR(MAX) NULL)
GO
-- h14: what an SMS service's delete counts and switches off (bills, invoices, ads and payments sent through a service)
CREATE TABLE [dbo].[billinformation] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [sendtype] INT NOT NULL DEFAULT 0, [smsservicetemplate_id] INT NOT NULL DEFAULT 0, [sendtimes] INT NOT NULL DEFAULT 0)
GO
ALTER TABLE [dbo].[factor] ADD [sendtype] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[factor] ADD [smsservicetemplate_id] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[factor] ADD [RemainPrice] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[factor] ADD [DateSend] NVARCHAR(10) NULL
GO
CREATE TABLE [dbo].[Ads] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [sendtype] INT NOT NULL DEFAULT 0, [smsservicetemplate_id] INT NOT NULL DEFAULT 0, [RemainPrice] DECIMAL(18,0) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[ea_partner] ([id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [isvalid] INT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[payreceive] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [permitedittozeroremainprice] BIT NOT NULL DEFAULT 0, [sendtype] INT NOT NULL DEFAULT 0, [smsservicetemplate_id] INT NOT NULL DEFAULT 0, [b_same] INT NOT NULL DEFAULT 0)
GO
-- h14: the archive alarms (a view kept as a plain table, with the columns the alarms screen names)
CREATE TABLE [dbo].[ViewBayganiAlarm] ([Baygani_ID] INT NOT NULL DEFAULT 0, [Baygani_Title] NVARCHAR(200) NULL, [AlarmText] NVARCHAR(400) NULL, [DateAlarm] NVARCHAR(10) NULL, [Template_ID] INT NOT NULL DEFAULT 0, [Template_Name] NVARCHAR(200) NULL, [BayganiValue_ID] INT NOT NULL DEFAULT 0)
GO
-- management: the share settings (one row)
CREATE TABLE [dbo].[stocksetting] ([ID] INT NOT NULL PRIMARY KEY, [CostShare] DECIMAL(18, 0) NOT NULL DEFAULT 0, [AnyShare] TINYINT NOT NULL DEFAULT 0, [TODay] TINYINT NOT NULL DEFAULT 0, [Concession] TINYINT NOT NULL DEFAULT 0, [ProfitBuy] TINYINT NOT NULL DEFAULT 0, [ProfitShare] TINYINT NOT NULL DEFAULT 0, [CoefficientAuthenticity] REAL NOT NULL DEFAULT 0)
GO
-- cost: the sub-workstations' shares of wages, overhead and consumed goods
CREATE TABLE [dbo].[CostSubworkstationSetting] ([WorkStationCode] BIGINT NOT NULL PRIMARY KEY, [MozdRatio] DECIMAL(18, 2) NOT NULL DEFAULT 0, [SarbarRatio] DECIMAL(18, 2) NOT NULL DEFAULT 0, [KalamasrafiRatio] DECIMAL(18, 2) NOT NULL DEFAULT 0)
GO
CREATE VIEW [dbo].[ViewCostSubworkstationSetting] AS
SELECT CAST(w.[WorkStationCode] AS NVARCHAR(20)) AS [IDSub], w.[ParentWorkStationCode], w.[WorkStationName],
    COALESCE(s.[MozdRatio], 0) AS [MozdRatio], COALESCE(s.[SarbarRatio], 0) AS [SarbarRatio], COALESCE(s.[KalamasrafiRatio], 0) AS [KalamasrafiRatio]
FROM [dbo].[CostWorkStation] w
LEFT JOIN [dbo].[CostSubworkstationSetting] s ON s.[WorkStationCode] = w.[WorkStationCode]
GO
-- management: the columns a chart design picks from a report's columns, in their order
CREATE TABLE [dbo].[tblChartField] ([ChartField_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [ChkTemplate_ID] INT NOT NULL DEFAULT 0, [ColumnCode] INT NOT NULL DEFAULT 0, [Title] NVARCHAR(200) NULL, [SelectedTable] NVARCHAR(100) NULL, [SelectedData] NVARCHAR(100) NULL, [Sort] INT NOT NULL DEFAULT 0)
GO
-- warehouse: the goods out of limit, with their input and output and the discrepancies (a view kept as a plain table, with the columns its list names)
CREATE TABLE [dbo].[ViewKalaKHDM] ([Index] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [KalaCode] INT NOT NULL DEFAULT 0, [NameKala] NVARCHAR(200) NULL, [Date] NVARCHAR(10) NULL, [Saat] NVARCHAR(8) NULL, [Vorodi] DECIMAL(18,3) NOT NULL DEFAULT 0, [Khorooji] DECIMAL(18,3) NOT NULL DEFAULT 0, [DiffVorodi] DECIMAL(18,3) NOT NULL DEFAULT 0, [DiffKhorooji] DECIMAL(18,3) NOT NULL DEFAULT 0, [MablagEntekhsbi] FLOAT NOT NULL DEFAULT 0, [Est46] DECIMAL(18,3) NOT NULL DEFAULT 0, [MaghayerateNarmAfzar] DECIMAL(18,3) NOT NULL DEFAULT 0)
GO
-- pricing: the goods' unit types; the currency price calculation takes the packing unit (CurrencyUnitTypeId 3)
CREATE TABLE [dbo].[WarehouseUnitType] ([Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY, [CurrencyUnitTypeId] INT NOT NULL DEFAULT 0)
GO
INSERT INTO [dbo].[WarehouseUnitType] ([CurrencyUnitTypeId]) VALUES (3)
GO
-- warehouse: the goods' pictures (the goods images export writes them into a folder)
ALTER TABLE [dbo].[Kala] ADD [Pic] VARBINARY(MAX) NULL
GO
-- archive (baygani): the archive records (each on a template, with its number, date and title; its values are in bayganivalue)
CREATE TABLE [dbo].[baygani] ([Baygani_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Template_ID] INT NOT NULL DEFAULT 0, [Baygani_Number] INT NOT NULL DEFAULT 0, [Baygani_Date] NVARCHAR(10) NULL, [Baygani_Title] NVARCHAR(200) NULL)
GO
CREATE VIEW [dbo].[ViewBaygani] AS
SELECT b.[Baygani_ID], b.[Baygani_Number], b.[Baygani_Date], b.[Baygani_Title], b.[Template_ID], t.[Title] AS [Template_Name]
FROM [dbo].[baygani] b LEFT JOIN [dbo].[tblchktemplate] t ON t.[TblChkTemplateId] = b.[Template_ID]
GO
-- treasury: the operations of a cheque (its key, the operation, its voucher row and invoice)
ALTER TABLE [dbo].[AmaliatChek] ADD [radif_ch] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[AmaliatChek] ADD [d_p] NVARCHAR(1) NULL
GO
ALTER TABLE [dbo].[AmaliatChek] ADD [Doreh] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[AmaliatChek] ADD [Amaliat] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[AmaliatChek] ADD [RadifAmaliat] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[AmaliatChek] ADD [factorDarPar] DECIMAL(18,0) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[AmaliatChek] ADD [Radifsanad] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[AmaliatChek] ADD [IsOldChek] BIT NOT NULL DEFAULT 0
GO
-- sales: the sales balance, its invoices with how they were paid and what is left of them, and its card payments (views kept as plain tables, with the columns the screen names)
CREATE TABLE [dbo].[ViewMandehForoush] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [ShFactor] NVARCHAR(20) NULL, [Kh_for] DECIMAL(18,0) NOT NULL DEFAULT 0, [ShFactor2] NVARCHAR(20) NULL, [Date] NVARCHAR(10) NULL, [CodeHesab] DECIMAL(18,0) NOT NULL DEFAULT 0, [OnvanHesab] NVARCHAR(200) NULL, [MablagFactor] DECIMAL(18,0) NOT NULL DEFAULT 0, [AvamelAfzayandeh] DECIMAL(18,0) NOT NULL DEFAULT 0, [Service] DECIMAL(18,0) NOT NULL DEFAULT 0, [Peyk] DECIMAL(18,0) NOT NULL DEFAULT 0, [NaghdPayk] DECIMAL(18,0) NOT NULL DEFAULT 0, [PosPayk] DECIMAL(18,0) NOT NULL DEFAULT 0, [Maliat] DECIMAL(18,0) NOT NULL DEFAULT 0, [RoundTop] DECIMAL(18,0) NOT NULL DEFAULT 0, [RoundDown] DECIMAL(18,0) NOT NULL DEFAULT 0, [Takhfif] DECIMAL(18,0) NOT NULL DEFAULT 0, [TakhfifDarsad] DECIMAL(18,2) NOT NULL DEFAULT 0, [UseEtbarClub] DECIMAL(18,0) NOT NULL DEFAULT 0, [San_no] INT NOT NULL DEFAULT 0, [Naghd] DECIMAL(18,0) NOT NULL DEFAULT 0, [NaghdTasviyeh] DECIMAL(18,0) NOT NULL DEFAULT 0, [Bon] DECIMAL(18,0) NOT NULL DEFAULT 0, [Pos] DECIMAL(18,0) NOT NULL DEFAULT 0, [Chek] DECIMAL(18,0) NOT NULL DEFAULT 0, [ChekTasviyeh] DECIMAL(18,0) NOT NULL DEFAULT 0, [MandehFactor] DECIMAL(18,0) NOT NULL DEFAULT 0, [CodeUser] INT NOT NULL DEFAULT 0, [IDLevel1] BIGINT NOT NULL DEFAULT 0, [IDLevel2] BIGINT NOT NULL DEFAULT 0, [IDLevel3] BIGINT NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[ViewMandehForoushPos] ([ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY, [Date] NVARCHAR(10) NULL, [San_no] INT NOT NULL DEFAULT 0, [CodeHesab] DECIMAL(18,0) NOT NULL DEFAULT 0, [OnvanHesab] NVARCHAR(200) NULL, [Mablag] DECIMAL(18,0) NOT NULL DEFAULT 0, [CodeUser] INT NOT NULL DEFAULT 0)
GO
-- archive: the template fields as the archive values dialog checks them before it saves (field name, template, type, required)
ALTER TABLE [dbo].[tblChkTxtBox] ADD [IDTextBox] NVARCHAR(100) NULL
GO
ALTER TABLE [dbo].[tblChkTxtBox] ADD [TemplateID] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblChkTxtBox] ADD [TxtBoxTypeID] INT NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblChkTxtBox] ADD [isMustForSave] BIT NOT NULL DEFAULT 0
GO
