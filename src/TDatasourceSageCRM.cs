/*
 * Reads phone contacts from Sage CRM through its SOAP web service and hands them to the datasource
 * framework as rows. InitializeDatasource parses the JSON settings. GetTotal logs on and counts
 * the phone records. AddDatasourceRows then pages through the same phone IDs from aIndex, looks up
 * the companies and persons linked to each non-fax phone, and turns every match into a four-column
 * row. The web service client and its session header are shared state: Login sets the session, and
 * the row queries reuse it without logging on again.
 */
using BravaLor.Datasource2;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using LanteNo.WebReferenceSageCRM;


namespace LanteNo
{
    using System;

    /// <summary>
    /// Connection settings, filled from the JSON passed to InitializeDatasource; Login combines
    /// ServerName and InstallationFolder into the service URL and uses UserName and PassWord for
    /// logon.
    /// </summary>
    public class TSageCRMDatasourceSettings
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string InstallationFolder { get; set; }
        public string ServerName { get; set; }
    }

    public class TDatasourceSageCRM : TDatasourceBase
    {
        /// <summary>
        /// Stays null until InitializeDatasource runs, so Login must not be called before it.
        /// </summary>
        private TSageCRMDatasourceSettings mSettings;
        /// <summary>
        /// One client per datasource instance; the session header Login sets on it is what lets the
        /// later queryidnodate, queryentity and queryrecord calls run.
        /// </summary>
        WebReferenceSageCRM.WebService CRMService = new WebReferenceSageCRM.WebService();
        String SID;

        /// <summary>
        /// Every row request goes to the contact reader.
        /// </summary>
        protected override bool AddDatasourceRows(ref int aIndex, int aRequestSize, int? aTotal, List<string[]> aList)
        {
            return AddDatasourceRowsContacts(ref aIndex, aRequestSize, aTotal, aList);
        }



        /// <summary>
        /// Fills aList with up to roughly aRequestSize rows, starting at phone position aIndex, and
        /// moves aIndex past each phone it finishes. Returns true while a page was read, or false
        /// when the end has been passed or an error occurred; on an error it also sets Failed.
        /// </summary>
        protected bool AddDatasourceRowsContacts(ref int aIndex, int aRequestSize, int? aTotal, List<string[]> aList)
        {
            try
            {
                // When aTotal is null the lifted comparison is false, so reading continues and the
                // phone list length bounds the loop instead.
                if (aIndex >= aTotal)
                {
                    return false;
                }

                try
                {
                    String PersonQueryString = "";
                    String CompanyQueryString = "";

                    //get all phone ids
                    queryidnodateresult phoneids = CRMService.queryidnodate("", "Phone", false);
                    aisid[] phoneIDs = phoneids.records;

                    // iterate over them
                    for (int i = aIndex; i < phoneIDs.Length; i++)
                    {
                        // Checked before each phone, so a page that filled up on the previous
                        // phone stops here without advancing aIndex.
                        if (aList.Count >= aRequestSize)
                        {
                            break;
                        }


                        // The full ID list is fetched again on every call, and aIndex is used as a
                        // position in that list.
                        int phoneId = phoneIDs[i].id;

                        queryentityresult Phonequeryresult = CRMService.queryentity(phoneId, "Phone");
                        phone phoneresult = (phone)Phonequeryresult.records;
                        // The parts are joined with no separator, e.g. country "44", area "20",
                        // number "1234567" give "44201234567".
                        string phonenumber = phoneresult.countrycode + phoneresult.areacode + phoneresult.number;
                        string type = phoneresult.type;

                        // Fax numbers produce no rows but still count as processed, since aIndex
                        // is advanced below.
                        if (type != "fax")
                        {
                            // ----- COMPANY STUFF -----
                            CompanyQueryString =
                                "comp_companyid = (SELECT PhoneLink.PLink_RecordID FROM PhoneLink WHERE (PhoneLink.PLink_EntityID = 5) AND (PhoneLink.PLink_Type != 'Fax') AND (PhoneLink.PLink_Deleted IS NULL) AND (PhoneLink.PLink_PhoneId = '" + phoneresult.phoneid + "'))";
                            // The condition matches companies whose non-deleted, non-fax PhoneLink
                            // entry points at this phone ID. The first two requested columns come
                            // back as fields 0 and 1 below.
                            queryrecordresult companiesrecordresult = CRMService.queryrecord("comp_companyid, comp_name", CompanyQueryString, "company", "");
                            if (companiesrecordresult.records != null)
                            {
                                foreach (WebReferenceSageCRM.crmrecord crmrec in companiesrecordresult.records)
                                {
                                    recordfield[] fields = crmrec.records;

                                    recordfield companyId = fields[0];
                                    recordfield companyName = fields[1];

                                    // Row layout: phone ID, joined number, company ID, company
                                    // name. This matches the field order set in
                                    // CreateDatasourceFields.
                                    string[] newcompanyrow = ContactRecordCompany(phoneresult.phoneid.ToString(), phonenumber, companyId.value, companyName.value);

                                    if (newcompanyrow != null)
                                    {
                                        aList.Add(newcompanyrow);
                                        if (aList.Count >= aRequestSize)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            

                            // ----- PERSON STUFF -----
                            PersonQueryString =
                                "pers_personid = (SELECT PhoneLink.PLink_RecordID FROM PhoneLink WHERE (PhoneLink.PLink_EntityID = 13) AND (PhoneLink.PLink_Type != 'Fax') AND (PhoneLink.PLink_Deleted IS NULL) AND (PhoneLink.PLink_PhoneId = '" + phoneresult.phoneid + "'))";
                            // Same lookup as for companies, but for persons, with three columns:
                            // ID, first name and last name.
                            queryrecordresult personsrecordresult = CRMService.queryrecord("pers_personid, pers_firstname, pers_lastname", PersonQueryString, "person", "");
                            if (personsrecordresult.records != null)
                            {
                                foreach (WebReferenceSageCRM.crmrecord crmrec in personsrecordresult.records)
                                {
                                    recordfield[] fields = crmrec.records;

                                    recordfield personID = fields[0];
                                    recordfield personFirstName = fields[1];
                                    recordfield personLastName = fields[2];

                                    string[] newpersonrow = ContactRecordPerson(phoneresult.phoneid.ToString(), phonenumber, personID.value, personFirstName.value, personLastName.value);

                                    if (newpersonrow != null)
                                    {
                                        aList.Add(newpersonrow);
                                        if (aList.Count >= aRequestSize)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            
                        }
                        // Set only after the phone's company and person lookups, so the next call
                        // resumes at the following phone.
                        aIndex = i + 1;
                    }   
                }
                catch (Exception e)
                {
                    // Errors from the web service calls end the page: they are logged with the
                    // stack trace and mark the datasource as failed.
                    FireLogEvent(TDatasourceLogLevelEnum.Error, $"Exception while getting records: {e.Message}");
                    FireLogEvent(TDatasourceLogLevelEnum.Error, $"Stacktrace: {e.StackTrace}");
                    Failed = true;
                    return false;
                }
                
                return true;
            }
            catch (Exception e)
            {
                // Catches anything thrown outside the inner block, such as in the aIndex check,
                // logging it at Info level.
                FireLogEvent(TDatasourceLogLevelEnum.Info, "Exception in AddDatasourceRowsContacts: e=" + e.Message);
                Failed = true;
                return false;
            }
        }



        /// <summary>
        /// Builds a person row, or returns null to skip it. A null argument makes ToString throw,
        /// which the catch logs and turns into null.
        /// </summary>
        protected string[] ContactRecordPerson(object aPhoneID, string aPhoneNr, object aIdentifier, object aContactFirstName, object aContactLastName)
        {
            try
            {
                string PhoneID = aPhoneID.ToString();

                string Identifier = aIdentifier.ToString();
                // A row needs both an identifier and a phone number; either being empty drops the
                // contact.
                if ((Identifier == "") || (aPhoneNr == ""))
                {
                    return null;
                }
                string[] Result = new string[4];
                Result[0] = PhoneID;
                Result[1] = aPhoneNr;
                Result[2] = Identifier;
                string ContactLastName = aContactLastName.ToString();
                string ContactFirstName = aContactFirstName.ToString();
                // Display name: first "A" and last "B" give "A B". Last only gives "B", first only
                // gives "A", and both empty give "".
                if (ContactLastName != "")
                {
                    string s = ContactLastName;
                    if (ContactFirstName != "")
                    {
                        s = ContactFirstName + " " + s;
                    }
                    Result[3] = s;
                }
                else
                {
                    Result[3] = ContactFirstName;
                }

                return Result;

            }
            catch (Exception e)
            {
                FireLogEvent(TDatasourceLogLevelEnum.Info, e.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a company row with the same four-column layout as a person row, using the company
        /// name directly as the display name.
        /// </summary>
        protected string[] ContactRecordCompany(object aPhoneID, string aPhoneNr, object aIdentifier, object aContactName)
        {
            try
            {
                string PhoneID = aPhoneID.ToString();

                string Identifier = aIdentifier.ToString();
                string ContactName = aContactName.ToString();

                if ((Identifier == "") || (aPhoneNr == ""))
                {
                    return null;
                }
                string[] Result = new string[4];
                Result[0] = PhoneID;
                Result[1] = aPhoneNr;
                Result[2] = Identifier;
                Result[3] = ContactName;

                return Result;

            }
            catch (Exception e)
            {
                FireLogEvent(TDatasourceLogLevelEnum.Info, e.Message);
                return null;
            }
        }

        /// <summary>
        /// Declares the four columns in the order of the row arrays: index 0 phone ID, 1 number, 2
        /// company or person ID, 3 display name.
        /// </summary>
        protected override void CreateDatasourceFields()
        {
            AddDatasourceField(new TDatasourceField() { Identifier = "Identifier Phone", FieldLabel = "Identifier Phone", FieldType = TDatasourceFieldTypeEnum.String });
            AddDatasourceField(new TDatasourceField() { Identifier = "PhoneNumber", FieldLabel = "PhoneNumber", FieldType = TDatasourceFieldTypeEnum.Phone });
            AddDatasourceField(new TDatasourceField() { Identifier = "Identifier Company or Person", FieldLabel = "Identifier Company or Person", FieldType = TDatasourceFieldTypeEnum.String });
            AddDatasourceField(new TDatasourceField() { Identifier = "DisplayName", FieldLabel = "DisplayName", FieldType = TDatasourceFieldTypeEnum.Name });
        }

        protected override void InitializeDatasource(string aJsonDatasourceSettings, bool aFullImport)
        {
            base.InitializeDatasource(aJsonDatasourceSettings, aFullImport);
            // A JSON text of null deserializes to null and is rejected below. Missing properties
            // just stay null.
            mSettings = JsonConvert.DeserializeObject<TSageCRMDatasourceSettings>(aJsonDatasourceSettings);
            if (mSettings == null)
            {
                throw new ArgumentException("Invalid settings.");
            }
        }

        /// <summary>
        /// Also serves as the logon point. The session created here is the one the row reader
        /// relies on.
        /// </summary>
        protected override int? GetTotal()
        {
            // Get Anzahl datensätze with this query
            Login();
            queryidnodateresult queryresult = CRMService.queryidnodate("", "Phone", false);

            // A result with no records counts as zero phones.
            return queryresult.records?.Length ?? 0;
        }

        protected void Login()
        {
            try
            {
                // Connect to the Server and Login
                CRMService.Url = "http://" + mSettings.ServerName + "/" + mSettings.InstallationFolder + "/eware.dll/WebServices/SOAP";
                // The returned session ID goes into a SessionHeader on the client, so later calls
                // on CRMService carry it.
                WebReferenceSageCRM.logonresult result = CRMService.logon(mSettings.UserName, mSettings.PassWord);

                CRMService.SessionHeaderValue = new WebReferenceSageCRM.SessionHeader();
                CRMService.SessionHeaderValue.sessionId = result.sessionid;

                SID = result.sessionid;
                return;


            }
            catch (Exception e)
            {
                // Logon errors are only logged and not rethrown. GetTotal then goes on to query
                // without a session.
                FireLogEvent(TDatasourceLogLevelEnum.Info, "Error while trying to log in: " + e.Message);
            }
        }
    }
}
