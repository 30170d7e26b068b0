-- The monitoring database (PostgreSQL): the tables the data access classes read and write.
-- Run on first use by DataAccessBase; every statement may run again.
CREATE SEQUENCE IF NOT EXISTS rowversions;

CREATE TABLE IF NOT EXISTS resourcetypes (id int PRIMARY KEY, name text NOT NULL);
INSERT INTO resourcetypes (id, name) VALUES (1, 'Cache Host'), (2, 'Cache Instance'), (3, 'Epic Environment'), (4, 'Other'), (5, 'Windows Host'),
    (7, 'Interconnect'), (8, 'EPS'), (10, 'Blob'), (11, 'Relay'), (12, 'CitrixFarm'), (13, 'Hyperspace Web'), (14, 'Welcome Kiosk'),
    (15, 'vSphere Host'), (16, 'SQL Database'), (17, 'Stargate Client') ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS resources (
    id serial PRIMARY KEY, hostname text NOT NULL, fullyqualifieddomainname text NOT NULL DEFAULT '', instance text NOT NULL DEFAULT '',
    environment text NOT NULL DEFAULT '', resourcetypeid int NOT NULL, resourcegroup text, displayname text, longname text,
    alertingdisabled boolean NOT NULL DEFAULT false, alertingdisabledexpiration timestamp, monitoringdisabled boolean NOT NULL DEFAULT false,
    monitoringinterval int, markfordelete boolean NOT NULL DEFAULT false, maxtimestamp timestamp);
CREATE TABLE IF NOT EXISTS hosts (
    resid int PRIMARY KEY, name text, pulllistenerport int, pullenabled boolean NOT NULL DEFAULT true, pullhttps boolean NOT NULL DEFAULT false,
    esmpport int, esmppullenabled boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS hapairs (primaryresid int NOT NULL, secondaryresid int NOT NULL, PRIMARY KEY (primaryresid, secondaryresid));
CREATE TABLE IF NOT EXISTS tags (
    tagid serial PRIMARY KEY, name text NOT NULL UNIQUE, displayname text, description text, disabled boolean NOT NULL DEFAULT false,
    envtypetag boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS resourcetags (resid int NOT NULL, tagid int NOT NULL, enabled boolean NOT NULL DEFAULT true, PRIMARY KEY (resid, tagid));

CREATE TABLE IF NOT EXISTS services (
    serviceid serial PRIMARY KEY, name text NOT NULL, displayname text, groupname text, description text, disabled boolean NOT NULL DEFAULT false,
    defaultredmessage text, defaultorangemessage text, defaultyellowmessage text, lastupdate timestamp, requireallservicetags boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS servicetags (serviceid int NOT NULL, tagid int NOT NULL, isenvironmenttype boolean NOT NULL DEFAULT false, PRIMARY KEY (serviceid, tagid, isenvironmenttype));
CREATE TABLE IF NOT EXISTS serviceattributes (
    serviceid int NOT NULL, attrid int NOT NULL, contextmatch text, weight double precision NOT NULL DEFAULT 1, critical boolean NOT NULL DEFAULT false,
    includered boolean NOT NULL DEFAULT true, includeorange boolean NOT NULL DEFAULT true, includeyellow boolean NOT NULL DEFAULT true, PRIMARY KEY (serviceid, attrid));
CREATE TABLE IF NOT EXISTS servicemessages (
    serviceid int NOT NULL, tagid int NOT NULL, message text, recommendedactionmessage text, starttime timestamp, endtime timestamp,
    lastmessageupdatetime timestamp, serviceissuestatus int NOT NULL DEFAULT 0, PRIMARY KEY (serviceid, tagid));

CREATE TABLE IF NOT EXISTS logtypes (
    id int PRIMARY KEY, name text NOT NULL UNIQUE, displayname text, description text, resourcetypeid int, contextname text,
    storetype int NOT NULL DEFAULT 2, uniquecontext boolean NOT NULL DEFAULT false, isevent boolean NOT NULL DEFAULT false,
    issnapshot boolean NOT NULL DEFAULT false, storelatestvalues boolean NOT NULL DEFAULT true, tablevalueinsert boolean NOT NULL DEFAULT false,
    bkgupdatelv boolean NOT NULL DEFAULT false, alertingdisabled boolean NOT NULL DEFAULT false, expectedmessagefrequency int NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS attributes (
    id int PRIMARY KEY, logtypeid int NOT NULL, name text NOT NULL, displayname text, datatype int NOT NULL DEFAULT 0,
    effectivestatus int NOT NULL DEFAULT 4, nullvalue text, storemaxsev boolean NOT NULL DEFAULT false, helptext text, secured boolean NOT NULL DEFAULT false);
-- The log types and attributes the agents file (066's collectors, 044's version and validation results), as they name them.
INSERT INTO logtypes (id, name, displayname, resourcetypeid, contextname) VALUES (601, 'PerfCheck', 'PerfCheck', 5, 'Benchmark'),
    (602, 'WDPPing', 'Network Status', 5, 'Host'), (603, 'ServiceStatus', 'Service Status', 5, 'Service'),
    (604, 'CitrixEUEMStartup', 'Citrix Startup', 5, 'Session'), (605, 'WDPVersion', 'Agent Version', 5, NULL),
    (606, 'ApplicationValidationResults', 'Application Validation', 5, 'Validation Set'),
    (607, 'ApplicationValidationCheckResults', 'Application Validation Checks', 5, 'Validation Check'),
    (608, 'Processor', 'Processor', 5, 'Instance'), (609, 'Memory', 'Memory', 5, NULL), (610, 'Process', 'Process', 5, 'Process') ON CONFLICT DO NOTHING;
INSERT INTO attributes (id, logtypeid, name, datatype) VALUES (60100, 601, 'WorkUnitsCompleted', 0), (60101, 601, 'TimeTaken', 0),
    (60200, 602, 'Status', 1), (60201, 602, 'RoundtripTime', 0), (60202, 602, 'Details', 1), (60300, 603, 'Status', 1),
    (60400, 604, 'AECD', 0), (60401, 604, 'IFDCD', 0), (60402, 604, 'SCCD', 0), (60403, 604, 'SCD', 0), (60404, 604, 'SSSD', 0),
    (60405, 604, 'ClientMachineName', 1), (60406, 604, 'Username', 1), (60407, 604, 'ClientMachineIP', 1),
    (60500, 605, 'VersionNumber', 1), (60501, 605, 'VersionName', 1), (60502, 605, 'OSVersionName', 1), (60600, 606, 'Status', 1),
    (60700, 607, 'Status', 1), (60701, 607, 'Description', 1), (60702, 607, 'Messages', 1),
    (60800, 608, '% Processor Time', 0), (60801, 608, 'Processor Count', 0),
    (60900, 609, 'Available Mbytes', 0), (60901, 609, 'TotalMemoryMB', 0), (60902, 609, 'PercentAvailable', 0),
    (61000, 610, '% Processor Time', 0), (61001, 610, '% Processor Time Scaled', 0), (61002, 610, 'ID Process', 0), (61003, 610, 'ProcessAgeHours', 0)
    ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS contexts (cntxid serial PRIMARY KEY, name text NOT NULL, logtypeid int NOT NULL DEFAULT 0, UNIQUE (name, logtypeid));
CREATE TABLE IF NOT EXISTS logs (
    logid bigserial PRIMARY KEY, resid int NOT NULL, logtypeid int NOT NULL, cntxid int, context text, timestamp timestamp NOT NULL, appid int,
    description text, xmldata text, lastdatalogid bigint, ispulleddata boolean, resdown boolean, datetimefiled timestamp);
CREATE INDEX IF NOT EXISTS logs_resource ON logs (resid, logtypeid, timestamp);
CREATE TABLE IF NOT EXISTS attributevalues (logid bigint NOT NULL, attrid int NOT NULL, value text, severity smallint, PRIMARY KEY (logid, attrid));
CREATE TABLE IF NOT EXISTS latestvalues (
    resid int NOT NULL, attrid int NOT NULL, cntxid int NOT NULL, context text, value text, timestamp timestamp, severity smallint, logid bigint,
    isstale int NOT NULL DEFAULT 0, PRIMARY KEY (resid, attrid, cntxid));
CREATE TABLE IF NOT EXISTS latestseverities (resid int NOT NULL, attrid int NOT NULL, severity smallint, PRIMARY KEY (resid, attrid));

CREATE TABLE IF NOT EXISTS timeslots (timeslotid smallint PRIMARY KEY, name text NOT NULL);
CREATE TABLE IF NOT EXISTS timeslotdetails (timeslotid smallint NOT NULL, dayofweek int NOT NULL, starttime text, endtime text, PRIMARY KEY (timeslotid, dayofweek));
CREATE TABLE IF NOT EXISTS severitycodes (severity smallint PRIMARY KEY, colorcode text NOT NULL);
INSERT INTO severitycodes (severity, colorcode) VALUES (0, 'Green'), (4, 'Yellow'), (7, 'Orange'), (10, 'Red') ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS alertattributes (
    alertattrid serial PRIMARY KEY, attrid int NOT NULL, resgroup text, resid int, whattodo text, disabled boolean NOT NULL DEFAULT false, lastupdateat timestamp);
CREATE TABLE IF NOT EXISTS alertcontexts (
    alertctxid serial PRIMARY KEY, alertattrid int NOT NULL, context text, classname text, excluded boolean NOT NULL DEFAULT false,
    isregex boolean NOT NULL DEFAULT false, linenumber int NOT NULL DEFAULT 0, disabled boolean NOT NULL DEFAULT false, lastupdateat timestamp);
CREATE TABLE IF NOT EXISTS alerttimeslots (
    alerttmstid serial PRIMARY KEY, alertctxid int NOT NULL, timeslotid smallint, linenumber int NOT NULL DEFAULT 0,
    disabled boolean NOT NULL DEFAULT false, whattodo text, lastupdateat timestamp);
CREATE TABLE IF NOT EXISTS alertseverities (
    alertsvrid serial PRIMARY KEY, alerttmstid int NOT NULL, setname text, severity smallint NOT NULL, operator text, threshold text,
    extent int NOT NULL DEFAULT 1, snooze int NOT NULL DEFAULT 1, lastupdateat timestamp);
CREATE TABLE IF NOT EXISTS alertusers (
    alertuserid serial PRIMARY KEY, alertsvrid int NOT NULL, contactmethod text, alertgroupid int, username text, emailaddress text, disabled boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS alertrecipientgroups (alertgroupid serial PRIMARY KEY, groupname text NOT NULL);
CREATE TABLE IF NOT EXISTS alertrecipientgroupmembership (
    alertgroupid int NOT NULL, username text NOT NULL, emailaddress text, isemail boolean NOT NULL DEFAULT true, ispager boolean NOT NULL DEFAULT false,
    PRIMARY KEY (alertgroupid, username));
CREATE TABLE IF NOT EXISTS alertdefinitionlocks (attrid int PRIMARY KEY, username text, session text, acquired timestamp);

CREATE TABLE IF NOT EXISTS currentalerts (
    currentalertid serial PRIMARY KEY, resid int NOT NULL, attrid int NOT NULL, context text, timeslotid smallint, setname text, severity smallint NOT NULL,
    alertsvrid int NOT NULL, datetimelastcheck timestamp, satisfiedsince timestamp, active boolean NOT NULL DEFAULT false,
    isworstactive boolean NOT NULL DEFAULT false, trapissued boolean NOT NULL DEFAULT false, datetimealertsent timestamp, snoozedtill timestamp);
CREATE TABLE IF NOT EXISTS currentalertlogs (
    currentalertlogid bigserial PRIMARY KEY, currentalertid int NOT NULL, logtypeid int, tablerowid bigint, logtimestamp timestamp, satisfied boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS alertmessages (
    alertmessageid serial PRIMARY KEY, currentalertid int NOT NULL, contactmethod text, contactaddress text, username text, logtypeid int,
    tablerowid bigint, message varchar(4000), datetimesent timestamp);
CREATE TABLE IF NOT EXISTS alerthistory (
    currentalertid int NOT NULL, resid int, attrid int, context text, severity smallint, setname text, active boolean, satisfiedsince timestamp,
    datetimealertsent timestamp, archived timestamp NOT NULL);

CREATE TABLE IF NOT EXISTS timestamps (name text PRIMARY KEY, description text, timestamp timestamp);
CREATE TABLE IF NOT EXISTS keyvalues (key text PRIMARY KEY, value text, version bigint NOT NULL);
CREATE TABLE IF NOT EXISTS errors (id serial PRIMARY KEY, message text, payload text, stacktrace text, timestamp timestamp NOT NULL);
CREATE TABLE IF NOT EXISTS clients (clientid serial PRIMARY KEY, hmackey bytea, markedfordelete boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS clientresourcesecurity (clientid int NOT NULL, resid int NOT NULL, PRIMARY KEY (clientid, resid));
CREATE TABLE IF NOT EXISTS audittrail (id serial PRIMARY KEY, username text, resid int, actionid int, message text, timestamp timestamp NOT NULL);
CREATE TABLE IF NOT EXISTS managementactions (
    id int PRIMARY KEY, mnemonic text NOT NULL, audit boolean NOT NULL DEFAULT false, resourcetype int NOT NULL DEFAULT 0, minimumversion text, code text, area text);
CREATE TABLE IF NOT EXISTS purgeconfig (
    purgeconfigid serial PRIMARY KEY, tablename text NOT NULL, level smallint, logtypelevel smallint, logtypeid int, resgroup text, resid int, restypeid int);

CREATE TABLE IF NOT EXISTS latesthichecks (
    resid int NOT NULL, logtypeid int NOT NULL, checkid int NOT NULL, timestamp timestamp, status text, additionalinfo text, PRIMARY KEY (resid, logtypeid, checkid));
CREATE TABLE IF NOT EXISTS checkrelatedlogtypes (checkid int NOT NULL, logtypeid int NOT NULL, PRIMARY KEY (checkid, logtypeid));
CREATE TABLE IF NOT EXISTS diagnosticattributes (attrid int PRIMARY KEY);
CREATE TABLE IF NOT EXISTS diagnosticchecklocks (mnemonic text NOT NULL, resid int NOT NULL, acquired timestamp, PRIMARY KEY (mnemonic, resid));

-- Each change to the log types or to the alert definitions stamps its set with a new number; the data access classes
-- keep a set in memory until its number moves.
CREATE TABLE IF NOT EXISTS setversions (name text PRIMARY KEY, version bigint NOT NULL);
CREATE OR REPLACE FUNCTION stampsetversion() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO setversions (name, version) VALUES (TG_ARGV[0], nextval('rowversions')) ON CONFLICT (name) DO UPDATE SET version = EXCLUDED.version;
    RETURN NULL;
END $$;
DO $$
DECLARE t text;
BEGIN
    FOREACH t IN ARRAY ARRAY['logtypes', 'attributes', 'alertattributes', 'alertcontexts', 'alerttimeslots', 'alertseverities', 'alertusers',
                             'alertrecipientgroups', 'alertrecipientgroupmembership'] LOOP
        IF NOT EXISTS (SELECT 1 FROM pg_trigger WHERE tgname = t || '_stamp') THEN
            EXECUTE format('CREATE TRIGGER %I AFTER INSERT OR UPDATE OR DELETE OR TRUNCATE ON %I FOR EACH STATEMENT EXECUTE PROCEDURE stampsetversion(%L)',
                           t || '_stamp', t, CASE WHEN t IN ('logtypes', 'attributes') THEN 'LogTypes' ELSE 'AlertDefinitions' END);
        END IF;
    END LOOP;
END $$;
