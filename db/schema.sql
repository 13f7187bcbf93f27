-- The killboard's database for sqlite3: the tables and columns that the mapped classes in
-- src/Killboard/Models name, without the dbo. prefix. Column types keep SQL Server's names so
-- that Mono.Data.Sqlite reads them back as the mapped types. Name columns compare as SQL Server
-- does, ignoring trailing spaces.

CREATE TABLE ekbAlliances (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AllianceName nchar(64) COLLATE RTRIM NOT NULL
);

CREATE TABLE ekbPlayerCorps (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CorpName nvarchar(100) COLLATE RTRIM,
    AllianceID int
);

CREATE TABLE ekbPilot (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    PilotName nchar(128) COLLATE RTRIM NOT NULL,
    eveID int
);

CREATE TABLE ekbKill (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    VictimID int NOT NULL,
    SolarSystemID int NOT NULL,
    KillTimeUTC datetime NOT NULL,
    VictimCorpID int NOT NULL,
    VictimAllianceID int NOT NULL,
    VictimShipID smallint,
    eveKillNumber int,
    DamageTaken int
);

-- PilotID stays null for NPC attackers.
CREATE TABLE ekbInvolved (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    KillID int NOT NULL,
    PilotID int,
    CorpID int,
    AllianceID int,
    FactionID int,
    secStatus decimal(4,2),
    ShipID smallint,
    WeaponID smallint,
    isNPC bit NOT NULL,
    DamageDone int,
    LaidFinalBlow bit,
    npcID smallint
);

CREATE TABLE ekbItemDrops (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    KillID int NOT NULL,
    ItemID smallint NOT NULL,
    itemQty int NOT NULL,
    CargoFlag bit NOT NULL,
    DestroyedFlag bit NOT NULL
);

CREATE TABLE ekbComment (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    KillID int NOT NULL,
    Name nvarchar(50) NOT NULL,
    Comment nvarchar(255) NOT NULL,
    TimeStamp datetime NOT NULL
);

CREATE TABLE ekbConfig (
    __ID INTEGER PRIMARY KEY AUTOINCREMENT,
    configActive bit NOT NULL,
    PostingPassword nchar(64) NOT NULL,
    AdminPassword nchar(64) NOT NULL,
    ApiRetrievalUser int,
    ApiRetrievalKey nchar(64),
    OwningCorpID int,
    bannerPath nvarchar(255),
    ApiCharacterNumber int
);

CREATE TABLE eveNames (
    itemID int NOT NULL PRIMARY KEY,
    itemName nvarchar(100),
    categoryID tinyint,
    groupID smallint,
    typeID smallint
);

CREATE TABLE mapSolarSystems (
    solarSystemID int NOT NULL PRIMARY KEY,
    solarSystemName nvarchar(100)
);

CREATE TABLE eveGraphics (
    graphicID smallint NOT NULL PRIMARY KEY,
    url3D varchar(100),
    urlWeb varchar(100),
    description varchar(1000),
    published bit,
    obsolete bit,
    icon varchar(100),
    urlSound varchar(100),
    explosionID smallint
);

CREATE TABLE invGroups (
    groupID smallint NOT NULL PRIMARY KEY,
    categoryID tinyint,
    groupName nvarchar(100),
    description nvarchar(3000),
    graphicID smallint,
    useBasePrice bit,
    allowManufacture bit,
    allowRecycler bit,
    anchored bit,
    anchorable bit,
    fittableNonSingleton bit,
    published bit
);

CREATE TABLE invTypes (
    typeID smallint NOT NULL PRIMARY KEY,
    groupID smallint,
    typeName nvarchar(100),
    description nvarchar(3000),
    graphicID smallint,
    radius float,
    mass float,
    volume float,
    capacity float,
    portionSize int,
    raceID tinyint,
    basePrice money,
    published bit,
    marketGroupID smallint,
    chanceOfDuplicating float
);

CREATE TABLE dgmAttributeTypes (
    attributeID smallint NOT NULL PRIMARY KEY,
    attributeName varchar(100),
    description varchar(1000),
    graphicID smallint,
    defaultValue float,
    published bit,
    displayName varchar(100),
    unitID tinyint,
    stackable bit,
    highIsGood bit,
    categoryID tinyint
);

CREATE TABLE dgmTypeAttributes (
    typeID smallint NOT NULL,
    attributeID smallint NOT NULL,
    valueInt int,
    valueFloat float,
    PRIMARY KEY (typeID, attributeID)
);

CREATE TABLE dgmEffects (
    effectID smallint NOT NULL PRIMARY KEY,
    effectName varchar(400),
    effectCategory smallint,
    preExpression int,
    postExpression int,
    description varchar(1000),
    guid varchar(60),
    graphicID smallint,
    isOffensive bit,
    isAssistance bit,
    durationAttributeID smallint,
    trackingSpeedAttributeID smallint,
    dischargeAttributeID smallint,
    rangeAttributeID smallint,
    falloffAttributeID smallint,
    disallowAutoRepeat bit,
    published bit,
    displayName varchar(100),
    isWarpSafe bit,
    rangeChance bit,
    electronicChance bit,
    propulsionChance bit,
    distribution tinyint,
    sfxName varchar(20),
    npcUsageChanceAttributeID smallint,
    npcActivationChanceAttributeID smallint,
    fittingUsageChanceAttributeID smallint
);

CREATE TABLE dgmTypeEffects (
    typeID smallint NOT NULL,
    effectID smallint NOT NULL,
    isDefault bit,
    PRIMARY KEY (typeID, effectID)
);

-- Every corp by id: the player corps and the NPC corps (eveNames group 2).
CREATE VIEW ekbCorpView AS
    SELECT __ID AS corpid, CorpName AS corpname FROM ekbPlayerCorps
    UNION ALL
    SELECT itemID, itemName FROM eveNames WHERE groupID = 2;

-- The users of Mono's SqliteMembershipProvider, the membership provider that Web.config names.
CREATE TABLE Users (
    pId char(36) NOT NULL PRIMARY KEY,
    Username varchar(255) NOT NULL,
    ApplicationName varchar(255) NOT NULL,
    Email varchar(128),
    Comment varchar(255),
    Password varchar(128) NOT NULL,
    PasswordQuestion varchar(255),
    PasswordAnswer varchar(255),
    IsApproved bit,
    LastActivityDate datetime,
    LastLoginDate datetime,
    LastPasswordChangedDate datetime,
    CreationDate datetime,
    IsOnLine bit,
    IsLockedOut bit,
    LastLockedOutDate datetime,
    FailedPasswordAttemptCount int,
    FailedPasswordAttemptWindowStart datetime,
    FailedPasswordAnswerAttemptCount int,
    FailedPasswordAnswerAttemptWindowStart datetime
);
