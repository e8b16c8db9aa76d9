-- The tables that src/Hostel.cs maps, for SQL Server.
CREATE TABLE [dbo].[Hostel_Master] (
	[Hostel_Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Hostel_Name] varchar(200) NULL,
	[Hostel_Floors] int NULL,
	[Sc_id] int NULL
);
CREATE TABLE [dbo].[Class_Master] (
	[Class_ID] int IDENTITY(1,1) NOT NULL,
	[CLASS] varchar(50) NOT NULL,
	[SECTION] varchar(50) NOT NULL,
	[Sc_id] int NOT NULL
);
CREATE TABLE [dbo].[Hostel_RoomNo_Master] (
	[RoomNo_Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
CREATE TABLE [dbo].[Hostel_Bed_Master] (
	[Bed_Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Bed_No] varchar(50) NULL,
	[RoomNo_Id] int NULL
);
CREATE TABLE [dbo].[Stu_Registration] (
	[STU_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
CREATE TABLE [dbo].[Hostel_BedAssign_Master] (
	[StuBedAssID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[RoomType_Id] int NOT NULL,
	[RoomNo_Id] int NOT NULL,
	[Bed_Id] int NOT NULL,
	[STU_ID] int NOT NULL,
	[Hostel_Id] int NOT NULL,
	[Date] datetime NOT NULL
);
