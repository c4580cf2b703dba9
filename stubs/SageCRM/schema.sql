CREATE TABLE Company (Comp_CompanyId INTEGER PRIMARY KEY, Comp_Name TEXT);
CREATE TABLE Person (Pers_PersonId INTEGER PRIMARY KEY, Pers_FirstName TEXT, Pers_LastName TEXT);
CREATE TABLE Phone (Phon_PhoneId INTEGER PRIMARY KEY, Phon_CountryCode TEXT, Phon_AreaCode TEXT, Phon_Number TEXT, Phon_Deleted INTEGER);
CREATE TABLE PhoneLink (PLink_LinkId INTEGER PRIMARY KEY, PLink_EntityID INTEGER, PLink_RecordID INTEGER, PLink_Type TEXT, PLink_PhoneId INTEGER, PLink_Deleted INTEGER);
