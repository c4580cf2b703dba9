// Small working replacement of the Sage CRM SOAP web service, which can't be had here:
// HTTP on a loopback port, data in SQLite in memory, only the calls the plug-in makes.
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace SageCRM
{
    public class CRMServer : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", T = "http://tempuri.org/type", Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        readonly HttpListener mListener = new HttpListener();
        readonly SqliteConnection mDb = new SqliteConnection("Data Source=:memory:");
        readonly HashSet<string> mSessions = new HashSet<string>();
        readonly string mUserName, mPassWord;

        public CRMServer(int aPort, string aUserName, string aPassWord, string aDataSql)
        {
            mUserName = aUserName;
            mPassWord = aPassWord;
            mDb.Open();
            using (StreamReader schema = new StreamReader(typeof(CRMServer).Assembly.GetManifestResourceStream("SageCRM.schema.sql")))
                Command(schema.ReadToEnd() + aDataSql).ExecuteNonQuery();
            mListener.Prefixes.Add("http://localhost:" + aPort + "/");
            mListener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            mListener.Close();
        }

        static void Main(string[] args)
        {
            using (new CRMServer(int.Parse(args[0]), args[1], args[2], File.ReadAllText(args[3])))
                Thread.Sleep(Timeout.Infinite);
        }

        SqliteCommand Command(string aSql, params object[] aValues)
        {
            SqliteCommand command = new SqliteCommand(aSql, mDb);
            for (int i = 0; i < aValues.Length; i++)
                command.Parameters.AddWithValue("@p" + i, aValues[i]);
            return command;
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = mListener.GetContext(); } catch (Exception) { return; }
                if (!context.Request.Url.AbsolutePath.EndsWith("/eware.dll/WebServices/SOAP"))
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    continue;
                }
                XElement answer;
                try
                {
                    XDocument request = XDocument.Load(context.Request.InputStream);
                    XElement call = request.Root.Element(Soap + "Body").Elements().First();
                    string sessionId = request.Descendants(T + "sessionId").Select(e => e.Value).FirstOrDefault();
                    answer = new XElement(T + (call.Name.LocalName + "Response"), new XElement(T + "result", Answer(call, sessionId)));
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    answer = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message));
                }
                context.Response.ContentType = "text/xml; charset=utf-8";
                using (Stream output = context.Response.OutputStream)
                    new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "xsi", Xsi), new XElement(Soap + "Body", answer)).Save(output);
            }
        }

        List<XElement> Answer(XElement aCall, string aSessionId)
        {
            Func<string, string> arg = name => (string)aCall.Element(T + name) ?? "";
            if (aCall.Name.LocalName == "logon")
            {
                // Only the one user name and password given to the constructor are accepted, while
                // the real CRM web service checks a logon against its own user accounts.
                if (arg("username") != mUserName || arg("password") != mPassWord)
                    throw new UnauthorizedAccessException("Invalid username or password.");
                string sessionId = Guid.NewGuid().ToString();
                mSessions.Add(sessionId);
                return new List<XElement> { new XElement(T + "sessionid", sessionId) };
            }
            if (aSessionId == null || !mSessions.Contains(aSessionId))
                throw new UnauthorizedAccessException("Not logged on.");
            if (aCall.Name.LocalName == "queryrecord")
                return Rows(Command("SELECT " + arg("fieldlist") + " FROM " + arg("entityname") + " WHERE " + arg("queryString") + (arg("orderby") == "" ? "" : " ORDER BY " + arg("orderby"))),
                    r => Enumerable.Range(0, r.FieldCount).Select(i => new XElement(T + "records", new XElement(T + "name", r.GetName(i)), new XElement(T + "value", r[i]))));
            // Only Phone is served by queryidnodate and queryentity here; the real service also
            // answers these calls for other entities such as company or person.
            if (arg("entityname").ToLower() != "phone")
                throw new ArgumentException("Unknown entity: " + arg("entityname"));
            if (aCall.Name.LocalName == "queryidnodate")
                return Rows(Command("SELECT Phon_PhoneId AS id FROM Phone WHERE (@p0 = 'true' OR Phon_Deleted IS NULL)" + (arg("queryString") == "" ? "" : " AND (" + arg("queryString") + ")"), arg("deleted")), Fields);
            if (aCall.Name.LocalName == "queryentity")
                return Rows(Command("SELECT Phon_PhoneId AS phoneid, Phon_CountryCode AS countrycode, Phon_AreaCode AS areacode, Phon_Number AS number, lower((SELECT PLink_Type FROM PhoneLink WHERE PLink_PhoneId = Phon_PhoneId)) AS type FROM Phone WHERE Phon_PhoneId = @p0", arg("id")),
                    r => new object[] { new XAttribute(Xsi + "type", "phone"), Fields(r) });
            throw new ArgumentException("Unknown call: " + aCall.Name.LocalName);
        }

        static List<XElement> Rows(SqliteCommand aCommand, Func<SqliteDataReader, object> aContent)
        {
            List<XElement> rows = new List<XElement>();
            using (SqliteDataReader reader = aCommand.ExecuteReader())
                while (reader.Read())
                    rows.Add(new XElement(T + "records", aContent(reader)));
            return rows;
        }

        static IEnumerable<XElement> Fields(SqliteDataReader aReader)
        {
            return Enumerable.Range(0, aReader.FieldCount).Select(i => new XElement(T + aReader.GetName(i), aReader[i]));
        }
    }
}
