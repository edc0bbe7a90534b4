-- WEBADMIN database, PostgreSQL standing in for SQL Server: the stored procedures are functions returning tables.
-- tblMaster types: RS request status, O occupation, TS tax status, S state, L location.
CREATE TABLE tblMaster (sMasterType varchar(2), sMasterCode varchar(10), sMasterDesc varchar(100), PRIMARY KEY (sMasterType, sMasterCode));

-- sModType: C contact, MF mutual fund
CREATE TABLE tblModifyRequest (sModReqId varchar(20) PRIMARY KEY, sUserId varchar(50) NOT NULL, sGroupId varchar(20) NOT NULL,
    sModType varchar(2) NOT NULL, sStatusCode varchar(3) NOT NULL, sReason varchar(200) NOT NULL DEFAULT '', dtModifiedDate timestamp NOT NULL);

CREATE TABLE tblModifyContact (sModReqId varchar(20) PRIMARY KEY REFERENCES tblModifyRequest,
    sAddress1 varchar(100), sAddress2 varchar(100), sAddress3 varchar(100), sCountry varchar(50), sState varchar(50), sCity varchar(50),
    sPIN varchar(10), sPhoneNo varchar(20), sPhoneNoOff varchar(20), sMobile varchar(20), sFax varchar(20), sFaxOff varchar(20), sEmail varchar(100),
    sOccupationCode varchar(10), sTaxStatusCode varchar(10), sStateCode varchar(10), sLocationCode varchar(10));

-- DOBs are kept as entered: d/m/yyyy or d-m-yyyy
CREATE TABLE tblModifyMutualFund (sModReqId varchar(20) PRIMARY KEY REFERENCES tblModifyRequest,
    sGuardianFName varchar(50), sGuardianLName varchar(50), sGuardianPAN varchar(10), sGuardianDOB varchar(10), sGuardianAddress varchar(200),
    sNomineeFName varchar(50), sNomineeLName varchar(50), sNomineeRelation varchar(50), sNomineeDOB varchar(10), sNomineeAddress varchar(200));

CREATE FUNCTION stp_GetModifyUserStatus(p_UserId varchar, p_GroupId varchar, p_Type varchar)
RETURNS TABLE (sStatusCode varchar, sStatusDesc varchar, sReason varchar, dtModifiedDate timestamp, sModReqId varchar) AS $$
    SELECT r.sStatusCode, m.sMasterDesc, r.sReason, r.dtModifiedDate, r.sModReqId
    FROM tblModifyRequest r LEFT JOIN tblMaster m ON m.sMasterType = 'RS' AND m.sMasterCode = r.sStatusCode
    WHERE r.sUserId = p_UserId AND r.sGroupId = p_GroupId AND r.sModType = p_Type
    ORDER BY r.dtModifiedDate DESC LIMIT 1
$$ LANGUAGE sql;

CREATE FUNCTION stp_GetModifyPendingUserContactDetails(p_ModReqId varchar)
RETURNS TABLE (sAddress1 varchar, sAddress2 varchar, sAddress3 varchar, sCountry varchar, sState varchar, sCity varchar, sPIN varchar,
    sPhoneNo varchar, sPhoneNoOff varchar, sMobile varchar, sFax varchar, sFaxOff varchar, sEmail varchar) AS $$
    SELECT c.sAddress1, c.sAddress2, c.sAddress3, c.sCountry, c.sState, c.sCity, c.sPIN,
        c.sPhoneNo, c.sPhoneNoOff, c.sMobile, c.sFax, c.sFaxOff, c.sEmail
    FROM tblModifyContact c WHERE c.sModReqId = p_ModReqId
$$ LANGUAGE sql;

CREATE FUNCTION stp_GetModifyPendingUserAdditionalContactDetails(p_UserId varchar, p_ModReqId varchar)
RETURNS TABLE (sMasterODesc varchar, sMasterTSDesc varchar, sMasterSDesc varchar, sMasterLDesc varchar) AS $$
    SELECT o.sMasterDesc, t.sMasterDesc, s.sMasterDesc, l.sMasterDesc
    FROM tblModifyContact c JOIN tblModifyRequest r ON r.sModReqId = c.sModReqId
    LEFT JOIN tblMaster o ON o.sMasterType = 'O' AND o.sMasterCode = c.sOccupationCode
    LEFT JOIN tblMaster t ON t.sMasterType = 'TS' AND t.sMasterCode = c.sTaxStatusCode
    LEFT JOIN tblMaster s ON s.sMasterType = 'S' AND s.sMasterCode = c.sStateCode
    LEFT JOIN tblMaster l ON l.sMasterType = 'L' AND l.sMasterCode = c.sLocationCode
    WHERE r.sUserId = p_UserId AND c.sModReqId = p_ModReqId
$$ LANGUAGE sql;

CREATE FUNCTION stp_GetModifyPendingUserMutualFundDetails(p_ModReqId varchar)
RETURNS TABLE (sGuardianFName varchar, sGuardianLName varchar, sGuardianPAN varchar, sGuardianDOB varchar, sGuardianAddress varchar,
    sNomineeFName varchar, sNomineeLName varchar, sNomineeRelation varchar, sNomineeDOB varchar, sNomineeAddress varchar) AS $$
    SELECT f.sGuardianFName, f.sGuardianLName, f.sGuardianPAN, f.sGuardianDOB, f.sGuardianAddress,
        f.sNomineeFName, f.sNomineeLName, f.sNomineeRelation, f.sNomineeDOB, f.sNomineeAddress
    FROM tblModifyMutualFund f WHERE f.sModReqId = p_ModReqId
$$ LANGUAGE sql;
