/*
 * Each test runs TDatasourceSageCRM against its own CRMServer on a free loopback port, loaded with
 * a fixed set of companies, persons, phones and phone links. xUnit creates a new instance of this
 * class for every test, so the server, datasource and log list are never shared between tests, and
 * Dispose stops the server afterwards. SetUp builds the JSON settings that point the datasource at
 * that server, optionally with another password. The tests check the field list and total, the
 * refused logon, the rows produced and the Failed flag after the server stops.
 */
using LanteNo;
using SageCRM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

public class TDatasourceSageCRMTests : IDisposable
{
    /// <summary>
    /// Phone 4 is linked only as a Fax and phone 5 has empty parts, so neither yields a row, while
    /// phone 1 is linked to both company 1 and person 1 and so yields two rows.
    /// </summary>
    const string Data = "INSERT INTO Company VALUES (1, 'Acme');" +
        "INSERT INTO Person VALUES (1, 'Jane', 'Doe'), (2, NULL, 'Smith'), (3, 'Max', NULL);" +
        "INSERT INTO Phone VALUES (1, '+44', '20', '1000', NULL), (2, '+44', '20', '2000', NULL), (3, '+44', '20', '3000', NULL), (4, '+44', '20', '4000', NULL), (5, '', '', '', NULL);" +
        "INSERT INTO PhoneLink VALUES (1, 5, 1, 'Business', 1, NULL), (2, 13, 1, 'Business', 1, NULL), (3, 13, 2, 'Mobile', 2, NULL), (4, 13, 3, 'Mobile', 3, NULL), (5, 5, 1, 'Fax', 4, NULL), (6, 5, 1, 'Business', 5, NULL);";

    readonly List<string> mLog = new List<string>();
    readonly TDatasourceSageCRM mDatasource = new TDatasourceSageCRM();
    readonly CRMServer mServer;
    readonly int mPort;

    public TDatasourceSageCRMTests()
    {
        // Port 0 makes the OS pick a free port, and the listener is stopped at once so that
        // CRMServer can take that port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        mPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        mServer = new CRMServer(mPort, "admin", "secret", Data);
        mDatasource.LogEvent += (level, message) => mLog.Add(level + ": " + message);
    }

    public void Dispose()
    {
        mServer.Dispose();
    }

    void SetUp(string aPassWord = "secret")
    {
        mDatasource.Setup("{\"UserName\":\"admin\",\"PassWord\":\"" + aPassWord + "\",\"InstallationFolder\":\"crm\",\"ServerName\":\"localhost:" + mPort + "\"}", true);
    }

    [Fact]
    public void SetUpGivesTheFieldsAndTheTotalAndRefusesNullSettings()
    {
        SetUp();
        Assert.Equal(new[] { "Identifier Phone String", "PhoneNumber Phone", "Identifier Company or Person String", "DisplayName Name" },
            mDatasource.Fields.Select(field => field.Identifier + " " + field.FieldType));
        // Total counts all five phones, including the Fax-only and the empty one, although only
        // four rows are read.
        Assert.Equal(5, mDatasource.Total);
        mServer.Dispose();
        // Same port with no data: an empty Phone table gives a total of 0, not null.
        using (new CRMServer(mPort, "admin", "secret", ""))
        {
            SetUp();
            Assert.Equal(0, mDatasource.Total);
        }
        // The settings text null parses to no object, and Setup refuses it with this message.
        Assert.Equal("Invalid settings.", Assert.Throws<ArgumentException>(() => new TDatasourceSageCRM().Setup("null", true)).Message);
    }

    [Fact]
    public void AWrongPasswordIsLoggedAndSetUpThrows()
    {
        Assert.ThrowsAny<Exception>(() => SetUp("wrong"));
        // The refused logon is logged exactly once, at Info level rather than Error, before the
        // exception leaves Setup.
        Assert.StartsWith("Info: Error while trying to log in: ", mLog.Single());
    }

    [Fact]
    public void RowsAreOnePerCompanyAndPersonOfEachNonFaxPhoneWithANumber()
    {
        SetUp();
        string[] rows = { "1|+44201000|1|Acme", "1|+44201000|1|Jane Doe", "2|+44202000|2|Smith", "3|+44203000|3|Max" };
        Assert.Equal(rows, mDatasource.ReadRows(1000).Select(row => string.Join("|", row)));
        // A request size of 2 makes ReadRows loop, and must give the same rows in the same order
        // as one large request.
        Assert.Equal(rows, mDatasource.ReadRows(2).Select(row => string.Join("|", row)));
        Assert.False(mDatasource.Failed);
    }

    [Fact]
    public void ReadingFromAStoppedServerFails()
    {
        SetUp();
        mServer.Dispose();
        // After the server stops, the failure shows in Failed and the log instead of as an
        // exception from ReadRows.
        Assert.Empty(mDatasource.ReadRows(1000));
        Assert.True(mDatasource.Failed);
        Assert.Contains(mLog, line => line.StartsWith("Error: Exception while getting records: "));
    }
}
