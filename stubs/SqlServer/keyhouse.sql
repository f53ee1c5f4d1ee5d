-- Stand-in for the keyhouse objects the program reads and does not create, in SQLite's dialect.
-- IManage holds the switch the program turns on and off (-activate:yes|no).
CREATE TABLE IManage ([ID] int PRIMARY KEY, [Active] bit NOT NULL DEFAULT 0);
-- One row per attachment of a diary entry: its track reference, the matter it belongs to as
-- client.matter, its description, its document class and the file.
CREATE TABLE DiaryAttachments ([TRACKREFERENCE] int PRIMARY KEY, [CASECODE] varchar(30), [DOCUMENT] varchar(255),
  [DOCCLASS] varchar(20), [FILEPATH] varchar(255));
-- The table function IMGetDocInfo(@TrackReference) as a view keyed on its first column. IMDocID is the
-- document id once the reference is filed (DAIMXRef is created by the program); the class and the
-- folder under the matter follow the document class.
CREATE VIEW IMGetDocInfo AS
SELECT DAT.[TRACKREFERENCE], RTRIM(IFNULL(DAT.[FILEPATH], '')) AS [FilePath], DAT.[CASECODE] AS [IMatter],
       XR.[IMDocID], DAT.[DOCUMENT] AS [Document], DAT.[DOCCLASS], DAT.[DOCCLASS] AS [IMCLASS],
       CASE DAT.[DOCCLASS] WHEN 'ATTNOTES' THEN 'Correspondence\Attendance / Notes' WHEN 'ATN' THEN 'Correspondence\Attendance / Notes'
         WHEN 'LETTER' THEN 'Correspondence\Letters' WHEN 'LTR' THEN 'Correspondence\Letters'
         WHEN 'MEMO' THEN 'Correspondence\Memo' WHEN 'MEM' THEN 'Correspondence\Memo'
         WHEN 'FAX' THEN 'Correspondence\Fax' ELSE 'Documents\Legal' END AS [IMLOCATION]
  FROM DiaryAttachments DAT LEFT OUTER JOIN DAIMXRef XR ON XR.[TrackReference] = DAT.[TRACKREFERENCE];
